/*
 * Lets the user teach the device the steering-wheel keys one at a time and then save them.
 * Frm012_Load builds a name, state and learn button for each entry of Dm.Fctr.BtnStates, shows
 * their states and asks the device for its learned keys. A learn click sends FctrLearning and
 * holds _learnKey until UsbDataSend reports 0x2502 or a learn failure; both arrive through its
 * events and are moved onto the UI thread. Save sends the whole Fctr block and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevOpt;
using WinCtls;

namespace AppClient
{
    /// <summary>
    /// 方控学习: one row per steering-wheel key of Dm.Fctr.BtnStates (non-zero = learned).
    /// </summary>
    public partial class Frm012 : BaseForm
    {
        /// <summary>
        /// The key being learned, -1 when none. Only one FctrLearning is in flight at a time.
        /// </summary>
        private int _learnKey = -1;

        public Frm012()
        {
            InitializeComponent();
            // Both handlers are removed in Frm012_FormClosing, so a closed form stops receiving
            // device answers.
            UsbDataSend.DataReceived += DataReceived;
            UsbDataSend.FctrLearnFail += LearnFail;
        }

        private void Frm012_Load(object sender, EventArgs e)
        {
            this.Text = AppCommon.GetText("C0116");
            this.btn_Save.Text = AppCommon.GetText("C0515");
            this.btn_Close.Text = AppCommon.GetText("C0062");
            this.lbl_Tip.Text = "";
            // Two columns of rows: key name, state, learn button.
            int rows = (CSysMess.Dm.Fctr.BtnStates.Length + 1) / 2;
            for (int i = 0; i < CSysMess.Dm.Fctr.BtnStates.Length; i++)
            {
                // Rows fill the first column before the second: with 5 keys rows is 3, so key 3
                // lands at x 215, y 10 and key 4 at y 38.
                int x = 10 + (i / rows) * 205;
                int y = 10 + (i % rows) * 28;
                MyLable lbl = new MyLable();
                lbl.Name = "lbl_Key" + i;
                lbl.Text = AppCommon.GetText("C0509") + " " + (i + 1);
                lbl.ForeColor = Color.DarkGray;
                lbl.BackColor = Color.Transparent;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lbl.SetBounds(x, y, 60, 23);
                MyLable sta = new MyLable();
                sta.Name = "lbl_State" + i;
                sta.ForeColor = Color.DarkGray;
                sta.BackColor = Color.Transparent;
                sta.TextAlign = ContentAlignment.MiddleLeft;
                sta.SetBounds(x + 60, y, 80, 23);
                MyBaseButton btn = new MyBaseButton();
                btn.Name = "btn_Learn" + i;
                btn.Tag = i;
                btn.Text = AppCommon.GetText("C0510");
                btn.ShowNice = true;
                btn.Radius = 2;
                btn.BaseColor = Color.FromArgb(0, 16, 31);
                btn.InnerBorderColor = Color.FromArgb(83, 87, 93);
                btn.ForeColor = Color.DarkGray;
                btn.UseVisualStyleBackColor = false;
                btn.SetBounds(x + 140, y, 55, 23);
                btn.Click += learn_Click;
                Controls.Add(lbl);
                Controls.Add(sta);
                Controls.Add(btn);
            }
            RefreshKeys();
            byte[] datas = null;
            // Sent once the rows exist, because RefreshKeys, which DataReceived calls on 0x2501,
            // needs every lbl_State control by name.
            AmFunBuild.FctrLearnGet(CSysMess.Dm.DevInfo.ProId, true, ref datas);
        }

        private void RefreshKeys()
        {
            for (int i = 0; i < CSysMess.Dm.Fctr.BtnStates.Length; i++)
            {
                // Any non-zero state counts as learned; the index must stay below the count of
                // rows built in Frm012_Load.
                Controls["lbl_State" + i].Text = AppCommon.GetText(CSysMess.Dm.Fctr.BtnStates[i] != 0 ? "C0511" : "C0512");
            }
        }

        /// <summary>
        /// Asks the device to learn one key; the device answers 0x2502 once the key was pressed,
        /// or UsbDataSend raises FctrLearnFail after its 10 s timeout.
        /// </summary>
        private void learn_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a key is learning; _learnKey returns to -1 only on a 0x2502
            // answer or a learn failure.
            if (_learnKey >= 0) return;
            _learnKey = (int)((MyBaseButton)sender).Tag;
            lbl_Tip.Text = Controls["lbl_Key" + _learnKey].Text + ": " + AppCommon.GetText("C0513");
            byte[] datas = null;
            AmFunBuild.FctrLearning(CSysMess.Dm.DevInfo.ProId, (byte)_learnKey, true, ref datas);
        }

        void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            // Device events can come before the handle exists or after it is gone, when
            // BeginInvoke would throw, so they are dropped.
            if (!IsHandleCreated) return;
            // Runs on the UI thread, so _learnKey and the labels are only touched there; _learnKey
            // is read when the delegate runs, not when the event arrived.
            BeginInvoke((MethodInvoker)(() =>
            {
                if (comId == 0x2502 && _learnKey >= 0)
                {
                    // Only the model in memory is marked learned; it is sent as one block when
                    // btn_Save_Click calls FctrLearnSave.
                    CSysMess.Dm.Fctr.BtnStates[_learnKey] = 1;
                    _learnKey = -1;
                    lbl_Tip.Text = "";
                    RefreshKeys();
                }
                else if (comId == 0x2501)
                {
                    // Redraws from BtnStates as they stand; this handler does not change the
                    // array.
                    RefreshKeys();
                }
            }));
        }

        void LearnFail(byte[] write, byte[] recdata, ushort comId)
        {
            if (!IsHandleCreated) return;
            BeginInvoke((MethodInvoker)(() =>
            {
                // Frees the form for another learn click; the key keeps its previous state.
                _learnKey = -1;
                lbl_Tip.Text = AppCommon.GetText("C0514");
            }));
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            byte[] datas = null;
            // Sends the whole Fctr block, including keys learned in this session, then closes with
            // OK.
            AmFunBuild.FctrLearnSave(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.Fctr, true, ref datas);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Frm012_FormClosing(object sender, FormClosingEventArgs e)
        {
            UsbDataSend.DataReceived -= DataReceived;
            UsbDataSend.FctrLearnFail -= LearnFail;
        }
    }
}
