/*
 * Shows an About box. Its caption and labels come from AppCommon.GetText at load, with
 * CSysMess.Ver and CSysMess.VerDate appended after a space, and its single button closes it with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// 关于
    /// </summary>
    public partial class Frm010 : BaseForm
    {
        public Frm010()
        {
            InitializeComponent();
        }

        private void Frm010_Load(object sender, EventArgs e)
        {
            this.Text = AppCommon.GetText("C0020");
            this.lbl_Ver.Text = AppCommon.GetText("C0507") + " " + CSysMess.Ver;
            this.lbl_Date.Text = AppCommon.GetText("C0508") + " " + CSysMess.VerDate;
            this.btn_OK.Text = AppCommon.GetText("C0058");
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
