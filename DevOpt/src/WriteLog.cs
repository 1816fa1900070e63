/*
 * Appends timestamped lines to Log.txt in the program's start-up folder; both writers take the
 * same lock, so entries from different threads do not interleave, and each call opens, appends and
 * closes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DevOpt
{
    /// <summary>
    /// 日志，写在程序目录下的Log.txt
    /// </summary>
    public class WriteLog
    {
        private static object _lck = new object();

        private static string LogFile
        {
            get { return Application.StartupPath + "\\Log.txt"; }
        }

        public static void WriteMessage(string msg)
        {
            lock (_lck)
            {
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine);
            }
        }

        public static void WriteError(string msg, Exception ex)
        {
            lock (_lck)
            {
                // The exception's full text follows on its own lines after the message line.
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine + ex.ToString() + Environment.NewLine);
            }
        }
    }
}
