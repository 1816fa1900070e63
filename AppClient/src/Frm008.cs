/*
 * Builds a popup with one button per input source of the current product; clicking a button stores
 * that source in CSysMess.Dm.InSrc, sends it with AmFunBuild.InsrcSet and refreshes the main
 * window. Frm008_Load reads IsMain and TextEx, so callers must set both before showing the form.
 * Esc or loss of activation closes the popup without changing the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevOpt;
using WinCtls;

namespace AppClient
{
    /// <summary>
    /// 主源/混音源设置: a popup under the source button listing the product's sources.
    /// </summary>
    public partial class Frm008 : BaseForm
    {
        /// <summary>
        /// true chooses InSrc1 (main source), false InSrc2 (mix source, which also offers Off).
        /// </summary>
        public bool IsMain { get; set; }

        /// <summary>
        /// Copied into lbl_Title on load.
        /// </summary>
        public string TextEx { get; set; }

        public Frm008()
        {
            InitializeComponent();
        }

        private void Frm008_Load(object sender, EventArgs e)
        {
            lbl_Title.Text = TextEx;
            // C0030 is parsed as "id:name" pairs separated by ';', e.g. "1:A;2:B" gives
            // {"1":"A","2":"B"}; a repeated id makes Add throw, and an item without ':' makes
            // kv[1] throw.
            Dictionary<string, string> dicSrc = new Dictionary<string, string>();
            foreach (string item in AppCommon.GetText("C0030").Split(';'))
            {
                string[] kv = item.Split(':');
                dicSrc.Add(kv[0], kv[1]);
            }
            byte curr = IsMain ? CSysMess.Dm.InSrc.InSrc1 : CSysMess.Dm.InSrc.InSrc2;
            // Picks the product's row from AppCommon.DeviceDt; des[0] below needs at least one
            // matching row.
            var des = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId + "'");
            int top = lbl_Title.Bottom + 2;
            // The row's insrc column is a comma-separated id list; each id becomes one button in
            // list order and must also be a key of dicSrc.
            foreach (string id in des[0]["insrc"].ToString().Split(','))
            {
                // Id 0 is left out for the main source, so it appears only in the mix-source list.
                if (id == "0" && IsMain) continue;
                MyBaseButton btn = new MyBaseButton();
                btn.Name = "btn_" + id;
                // Tag holds the id as a byte, which src_Click unboxes directly.
                btn.Tag = byte.Parse(id);
                btn.Text = dicSrc[id];
                btn.ShowNice = true;
                btn.Radius = 1;
                btn.InnerBorderColor = Color.FromArgb(83, 87, 93);
                // The button matching the current setting gets a grey base and red text.
                bool sel = (byte)btn.Tag == curr;
                btn.BaseColor = sel ? Color.FromArgb(64, 64, 64) : Color.FromArgb(0, 16, 31);
                btn.ForeColor = sel ? Color.Red : Color.DarkGray;
                btn.UseVisualStyleBackColor = false;
                // lbl_Title is docked at the top and 20 high, so the first button sits at 22; each
                // is 24 high and top then advances by 26.
                btn.SetBounds(2, top, ClientSize.Width - 4, 24);
                btn.Click += src_Click;
                Controls.Add(btn);
                top += 26;
            }
            // The height shrinks or grows to fit the buttons, e.g. three buttons give 22 + 3 × 26
            // = 100.
            ClientSize = new Size(ClientSize.Width, top);
        }

        /// <summary>
        /// Takes the source into the model, sends InsrcSet and shows it on the main window.
        /// </summary>
        private void src_Click(object sender, EventArgs e)
        {
            // The cast must be to byte because Tag was set to a boxed byte.
            byte src = (byte)((MyBaseButton)sender).Tag;
            if (IsMain)
                CSysMess.Dm.InSrc.InSrc1 = src;
            else
                CSysMess.Dm.InSrc.InSrc2 = src;
            byte[] datas = null;
            // The whole InSrc object is sent, so the source not being edited goes out with its
            // current value.
            AmFunBuild.InsrcSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.InSrc, true, ref datas);
            // If FrmMain is not among the open forms, only the model and the device are updated.
            FrmMain fmain = Application.OpenForms["FrmMain"] as FrmMain;
            if (fmain != null) fmain.RefreshInSrc();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Esc is reported as handled after closing; any other key gets the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData != Keys.Escape) return base.ProcessDialogKey(keyData);
            Close();
            return true;
        }

        /// <summary>
        /// Switching to another window (or Esc) closes the popup without a change.
        /// </summary>
        private void Frm008_Deactivate(object sender, EventArgs e)
        {
            Close();
        }
    }
}
