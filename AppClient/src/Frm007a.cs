using System;
using System.Text;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public partial class Frm007a : BaseForm
    {
        public Frm007a()
        {
            InitializeComponent();
        }

        private void Frm007a_Load(object sender, EventArgs e)
        {
            this.Text = AppCommon.GetText("C0075");
            this.lbl_Old.Text = AppCommon.GetText("C0503");
            this.lbl_New.Text = AppCommon.GetText("C0504");
            this.lbl_New2.Text = AppCommon.GetText("C0505");
            this.btn_OK.Text = AppCommon.GetText("C0058");
            this.btn_Close.Text = AppCommon.GetText("C0062");
        }

        /// <summary>
        /// The old password must match and the two new ones agree; then the model takes the new
        /// one (ASCII bytes, as M_Pw.GetPw reads them) and PwSet goes to the device.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (txt_Old.Text != CSysMess.Dm.DevPw.GetPw())
            {
                AppCommon.ShowWarning("C0502");
                return;
            }
            if (txt_New.Text != txt_New2.Text)
            {
                AppCommon.ShowWarning("C0506");
                return;
            }
            CSysMess.Dm.DevPw.PwChars = Encoding.ASCII.GetBytes(txt_New.Text);
            byte[] datas = null;
            AmFunBuild.PwSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.DevPw, true, ref datas);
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
