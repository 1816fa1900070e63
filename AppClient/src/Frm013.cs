/*
 * Edits the loudness settings of each input source and shows that source's live input level. On
 * Load it requests the level, starts a 1500 ms polling timer, labels the source buttons from the
 * C0030 text, and fills the fields from CSysMess.Dm for _src. Editing a field writes the scaled
 * value into LoudnesList[_src] and starts a 200 ms timer that sends the whole entry. Device
 * replies with comId 0x2003 refresh the level box. Clicking a source button switches _src and
 * reloads every field. Closing stops polling and unsubscribes.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using WinCtls;
using DevOpt;

namespace AppClient
{
    public partial class Frm013 : BaseForm
    {
        #region 变量

        /// <summary>
        /// Index into Levels.Values and LoudnesList; Load replaces the initial 1 with InSrc1.
        /// </summary>
        private byte _src = 1;
        /// <summary>
        /// Filled once in Load; a duplicate or non-numeric key in the C0030 text throws there.
        /// </summary>
        private Dictionary<byte, string> _dicText = new Dictionary<byte, string>();

        #endregion

        #region 构造函数

        public Frm013()
        {
            InitializeComponent();

            // Zero places makes both frequency boxes show whole hertz, overriding the designer's
            // one place.
            upText_LowFc.Places = 0;
            upText_HighFc.Places = 0;

            // Paired with the removal in Frm013_FormClosing; keep both together so replies never
            // reach a closed form.
            UsbDataSend.DataReceived += DataReceived;
        }
        void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            // Invoke needs a window handle, so replies that arrive before the handle exists are
            // dropped.
            if (!IsHandleCreated) return;
            Invoke((MethodInvoker)(() =>
            {
                if (comId != 0x2003) return;
                // Levels are held in hundredths of a dB, so 1234 shows as 12.34 dB.
                upText_Src_Gain.Value = CSysMess.Dm.Levels.Values[_src] / 100.0f;
            }));
        }
        #endregion

        #region 事件

        private void Frm013_Load(object sender, EventArgs e)
        {
            byte[] value = null;
            // The reply to this request comes back through DataReceived.
            AmFunBuild.InSrcLevelGet(CSysMess.Dm.DevInfo.ProId, true, ref value);
            tm_Src.Enabled = true;

            var dts = AppCommon.GetText("C0030");

            // Entries have the form id:name separated by semicolons; an entry without a colon
            // makes kvarr[1] throw.
            var insarr = dts.Split(';');
            foreach (var insname in insarr)
            {
                var kvarr = insname.Split(':');
                _dicText.Add(byte.Parse(kvarr[0]), kvarr[1]);
            }

            _src = CSysMess.Dm.InSrc.InSrc1;

            RefreshCtr();

            this.Text = AppCommon.GetText("C0136");
            myLable8.Text = AppCommon.GetText("C0138");
            myLable20.Text = AppCommon.GetText("C0139");
            myLable5.Text = AppCommon.GetText("C0140");
            myLable1.Text = AppCommon.GetText("C0141");
            myLable4.Text = AppCommon.GetText("C0142");
            myLable2.Text = AppCommon.GetText("C0143");
            myLable3.Text = AppCommon.GetText("C0144");
            myLable7.Text = AppCommon.GetText("C0145");
            myLable6.Text = AppCommon.GetText("C0146");
            InitiSrc();
        }
        /// <summary>
        /// Gains and thresholds are stored in hundredths of a dB and frequencies in whole hertz, so
        /// only the dB fields are divided by 100.
        /// </summary>
        void RefreshCtr()
        {
            upText_Src_Gain.Value = CSysMess.Dm.Levels.Values[_src] / 100.0f;
            upText_HighFc.Value = CSysMess.Dm.LoudnesList[_src].HighFc;
            upText_LowGainL.Value = CSysMess.Dm.LoudnesList[_src].LowGainL / 100.0f;
            upText_LowGainH.Value = CSysMess.Dm.LoudnesList[_src].LowGainH / 100.0f;
            upText_LowFc.Value = CSysMess.Dm.LoudnesList[_src].LowFc;
            upText_HighGainL.Value = CSysMess.Dm.LoudnesList[_src].HighGainL / 100.0f;
            upText_HighGainH.Value = CSysMess.Dm.LoudnesList[_src].HighGainH / 100.0f;
            upText_ThrdH.Value = CSysMess.Dm.LoudnesList[_src].ThrdH / 100.0f;
            upText_ThrdL.Value = CSysMess.Dm.LoudnesList[_src].ThrdL / 100.0f;
        }

        void upText_ValueChanged(object sender, EventArgs e)
        {
            UpDownText upDown = sender as UpDownText;
            // The control's Name picks the field, and the dB values are scaled back up, so -3.5 dB
            // is stored as -350. The frequency casts truncate, so 1000.7 Hz becomes 1000.
            switch (upDown.Name)
            {
                case "upText_HighFc":
                    CSysMess.Dm.LoudnesList[_src].HighFc = (UInt16)upText_HighFc.Value;
                    break;
                case "upText_LowGainL":
                    CSysMess.Dm.LoudnesList[_src].LowGainL = (Int16)(upText_LowGainL.Value * 100.0f);
                    break;
                case "upText_LowGainH":
                    CSysMess.Dm.LoudnesList[_src].LowGainH = (Int16)(upText_LowGainH.Value * 100.0f);
                    break;
                case "upText_LowFc":
                    CSysMess.Dm.LoudnesList[_src].LowFc = (UInt16)upText_LowFc.Value;
                    break;
                case "upText_HighGainL":
                    CSysMess.Dm.LoudnesList[_src].HighGainL = (Int16)(upText_HighGainL.Value * 100.0f);
                    break;
                case "upText_HighGainH":
                    CSysMess.Dm.LoudnesList[_src].HighGainH = (Int16)(upText_HighGainH.Value * 100.0f);
                    break;
                case "upText_ThrdH":
                    CSysMess.Dm.LoudnesList[_src].ThrdH = (Int16)(upText_ThrdH.Value * 100.0f);
                    break;
                case "upText_ThrdL":
                    CSysMess.Dm.LoudnesList[_src].ThrdL = (Int16)(upText_ThrdL.Value * 100.0f);
                    break;
            }

            // Enabling a timer that is already running does not restart it, so edits made within
            // 200 ms go out in one send.
            tm.Enabled = true;
        }
        void InitiSrc()
        {
            var dts = AppCommon.GetText("C0030");
            var ins = dts.Split(';');
            Dictionary<string, string> dicsrc = new Dictionary<string, string>();
            foreach (var insname in ins)
            {
                var kvarr = insname.Split(':');
                dicsrc.Add(kvarr[0], kvarr[1]);
            }

            pMenu_Src.Height = 3;
            pMenu_Src.Items.Clear();
            pMenu_Src.AutoSize = false;
            // des[0] assumes a device row matches the product id. Its insrc column lists source
            // numbers, and each non-zero number names a btn_N button on pnl.
            var des = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId + "'");
            var estr = des[0]["insrc"].ToString().Split(',');
            foreach (var ev in estr)
            {
                if (ev == "0") continue;
                var btn = pnl.Controls["btn_" + ev] as MyBaseButton;
                btn.Text = dicsrc[ev];
            }
        }
        private void src_Click(object sender, EventArgs e)
        {
            MyBaseButton mbtn = sender as MyBaseButton;
            // The button's name suffix gives the source number, so btn_4 selects source 4.
            _src = byte.Parse(mbtn.Name.Replace("btn_", ""));
            RefreshCtr();
            // Every button is reset to the unselected colours, then the clicked one gets the
            // highlight that the designer gives btn_1.
            foreach (Control item in pnl.Controls)
            {
                MyBaseButton mi = item as MyBaseButton;
                mi.BaseColor = Color.FromArgb(0, 16, 31);
                mi.ForeColor = System.Drawing.Color.DarkGray;
            }

            mbtn.BaseColor = Color.FromArgb(64, 64, 64);
            mbtn.ForeColor = System.Drawing.Color.Red;
        }
        #endregion

        #region 定时事件
        private void tm_Src_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            byte[] value = null;
            // This is the periodic form of the request made in Load; the level box is updated only
            // when the reply reaches DataReceived.
            AmFunBuild.InSrcLevelGet(CSysMess.Dm.DevInfo.ProId, true, ref value);
        }

        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is disabled first so that each burst of edits sends LoudnessSet once.
            tm.Enabled = false;
            byte[] value = null;
            AmFunBuild.LoudnessSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.LoudnesList[_src], true, ref value);
        }
        #endregion

        private void Frm013_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops before unsubscribing, so no new requests are sent as the form closes.
            tm_Src.Enabled = false;
            UsbDataSend.DataReceived -= DataReceived;
        }
    }
}
