/*
 * Copies one side's high-pass, low-pass and EQ settings onto the paired channels of the other side
 * and pushes them to the device. OK updates CSysMess.Dm and builds a queue of command packets.
 * When online, it sends the first packet, and each reply in DataReceived sends the next one and
 * advances pBar until the dialog closes with OK. Offline, it only refreshes the main form and
 * closes. Dispose unsubscribes from UsbDataSend.DataReceived.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using WinCtls;
using System.IO.Ports;
using LibFunBase;
using DevOpt;
using System.Data;

namespace AppClient
{
    public partial class Frm001a : BaseForm
    {
        /// <summary>
        /// Preselects the source side on load: 1 checks rd_Left, 2 checks rd_Right, and any other
        /// value keeps the designer default of rd_Left.
        /// </summary>
        public byte LeftRight { get; set; }
        Queue<byte[]> _datalist = new Queue<byte[]>();
        /// <summary>
        /// True while a transfer runs; it blocks a second OK click and gates DataReceived.
        /// </summary>
        bool _isRead = false;
        public Frm001a()
        {
            InitializeComponent();
            UsbDataSend.DataReceived += new UsbDataSend.IoEvents(DataReceived);
        }
        private void Frm001a_Load(object sender, EventArgs e)
        {
            this.Text = AppCommon.GetText("C0069");
            this.rd_Left.Text = AppCommon.GetText("C0025");
            this.rd_Right.Text = AppCommon.GetText("C0026");
            this.richTextBox1.Text = AppCommon.GetText("C0070");
            this.btn_OK.Text = AppCommon.GetText("C0058");
            this.btn_Close.Text = AppCommon.GetText("C0062");
            if (LeftRight == 1 || LeftRight == 2)
            {
                rd_Left.Checked = (LeftRight == 1 ? true : false);
                rd_Right.Checked = (LeftRight == 2 ? true : false);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (_isRead)
                return;
            _datalist.Clear();
            int leftRight = 1;
            if (rd_Right.Checked)
                leftRight = 2;
            // Side 1 copies left rows, side 2 right rows; rows whose channel has no partner from
            // FindOtherChannel are skipped.
            DataRow[] ros = AppCommon.OutSetDt.Select("side=" + leftRight.ToString());
            AppCommon.LrLink = true;
            byte[] datbuf = null;
            foreach (DataRow row in ros)
            {
                string chn1 = row["chn"].ToString();
                string chn2 = AppCommon.FindOtherChannel(chn1);
                if (chn2 == "")
                {
                    continue;
                }
                // The partner name without its Out prefix is the channel number, e.g. Out3 gives
                // chnId 3.
                byte chnId = byte.Parse(chn2.Replace("Out", ""));
                //HP,LP全部拷贝过去
                CSysMess.Dm.HpList[chn2] = CSysMess.Dm.HpList[chn1].Copy();
                AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0x00, chnId, CSysMess.Dm.HpList[chn2], false, ref datbuf);
                _datalist.Enqueue(datbuf);
                CSysMess.Dm.LpList[chn2] = CSysMess.Dm.LpList[chn1].Copy();
                AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0x00, chnId, CSysMess.Dm.LpList[chn2], false, ref datbuf);
                _datalist.Enqueue(datbuf);
                //EQ需要逐个拷贝过来
                for (int k = 0; (k < CSysMess.Dm.EqList[chn2].Keys.Count); k++)
                {
                    if (CSysMess.Dm.EqList[chn2].Keys.Count <= k)
                        continue;
                    // Copies as many EQ entries as the target holds keys, so the source needs at
                    // least that many.
                    CSysMess.Dm.EqList[chn2][k] = CSysMess.Dm.EqList[chn1][k].Copy();
                }
                AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, 0x00, chnId, CSysMess.Dm.EqList[chn2], false, ref datbuf);
                _datalist.Enqueue(datbuf);
            }
            if (_datalist.Count == 0)
            {
                // LrLink was set before building, so it is cleared again when nothing was queued.
                AppCommon.LrLink = false;
                AppCommon.ShowTips("M0018");
                return;
            }
            // Offline, only the in-memory copy takes effect and the queued packets are never sent.
            if (!CSysMess.Dm.Online)
            {
                InitiRefresh();
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Example: three paired rows queue 9 packets and Maximum is 9. The first packet is
            // sent here, leaving 8, and each of the next 8 replies raises Value and sends one. The
            // 9th reply finds the queue empty and closes the dialog.
            pBar.Maximum = _datalist.Count;
            pBar.Value = 0;
            pBar.Visible = true;
            _isRead = true;
            UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
            return;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            if (!IsHandleCreated)
                return;
            this.Invoke(new MethodInvoker(() =>
            {
                if (!_isRead)
                    return;
                if (_datalist.Count == 0)
                {
                    InitiRefresh();
                    _isRead = false;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    pBar.Value += 1;
                    UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
                }
            }));
        }
        /// <summary>
        /// Refreshes every open form named FrmMain, not only the first.
        /// </summary>
        private static void InitiRefresh()
        {
            foreach (Form fmain in Application.OpenForms)
            {
                if (fmain.Name != "FrmMain")
                    continue;
                FrmMain main = fmain as FrmMain;
                main.RefreshForm();
            }
        }

    }
}
