/*
 * Turns on visual styles, then runs the message loop on an STA thread with UpdateFrm as the main
 * form.
 */
using System;
using System.Windows.Forms;

namespace FirmwareUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpdateFrm());
        }
    }
}
