/*
 * A modal password prompt. On load it replaces its designer caption, label and button texts with
 * strings from AppCommon.GetText. OK checks the typed text against the device password kept in
 * CSysMess.Dm.DevPw, and the caller learns the outcome from DialogResult: OK on a match, Cancel
 * from the close button.
 */
using System;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// 管理员登录
    /// </summary>
    public partial class Frm007 : BaseForm
    {
        public Frm007()
        {
            InitializeComponent();
        }

        private void Frm007_Load(object sender, EventArgs e)
        {
            this.Text = AppCommon.GetText("C0074");
            this.lbl_Pw.Text = AppCommon.GetText("C0500");
            this.btn_OK.Text = AppCommon.GetText("C0058");
            this.btn_Close.Text = AppCommon.GetText("C0062");
        }

        /// <summary>
        /// OK only when the box equals the device password; otherwise a message and the dialog stays.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // An empty box gets its own warning and returns before the stored password is read or
            // compared.
            if (txt_Pw.Text == "")
            {
                AppCommon.ShowWarning("C0501");
                return;
            }
            if (txt_Pw.Text != CSysMess.Dm.DevPw.GetPw())
            {
                AppCommon.ShowWarning("C0502");
                // After a wrong entry the dialog stays open with the whole text selected, so the
                // next keystroke replaces it.
                txt_Pw.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
