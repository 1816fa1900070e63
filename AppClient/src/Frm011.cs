using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevOpt;
using WinCtls;

namespace AppClient
{
    /// <summary>
    /// 延时联调: one speaker per output on the car, placed by its site and side, with its delay.
    /// </summary>
    public partial class Frm011 : BaseForm, IForm, ILangForm
    {
        public Frm011()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one SpeakControl and one name label per output. The constructor runs before
        /// CSysMess.Dm exists, so this is done here.
        /// </summary>
        public void InitilFrom()
        {
            if (pnl_Car.Controls.Count == CSysMess.Dm.DelayList.Count * 2 + 3)
                return;
            for (int k = pnl_Car.Controls.Count - 1; k >= 0; k--)
            {
                Control c = pnl_Car.Controls[k];
                if (c is SpeakControl || c.Name.StartsWith("lbl_Out")) pnl_Car.Controls.Remove(c);
            }
            foreach (string key in CSysMess.Dm.DelayList.Keys)
            {
                SpeakControl spk = new SpeakControl();
                spk.Name = key;
                spk.Channel = key;
                spk.ValueChanged += new EventHandler(spk_ValueChanged);
                pnl_Car.Controls.Add(spk);
                MyLable lbl = new MyLable();
                lbl.Name = "lbl_" + key;
                lbl.AutoSize = true;
                lbl.BackColor = Color.Transparent;
                lbl.ForeColor = Color.DarkGray;
                pnl_Car.Controls.Add(lbl);
            }
        }

        /// <summary>
        /// Places every output by its role and shows its delay in the unit of the channel strip.
        /// Front and unused speakers stack downwards, rear and sub speakers upwards.
        /// </summary>
        public void RefreshForm()
        {
            string unit = CSysMess.SystemSet.DelayUnit;
            string utext = unit == "ms" ? AppCommon.GetText("C0038") : unit == "cm" ? AppCommon.GetText("C0039") : AppCommon.GetText("C0040");
            lbl_Unit.Text = AppCommon.GetText("C0036") + " (" + utext + ")";
            Dictionary<string, int> slots = new Dictionary<string, int>();
            foreach (string key in CSysMess.Dm.DelayList.Keys)
            {
                SpeakControl spk = pnl_Car.Controls[key] as SpeakControl;
                if (spk == null)
                    return;
                M_OutMode om = CSysMess.Dm.OutModeList[key];
                bool used = om.Spk != 0;
                string slot = used ? om.Site + "_" + om.Side : "off";
                int n = slots.ContainsKey(slot) ? slots[slot] : 0;
                slots[slot] = n + 1;
                int x = 591;
                if (!used) x = 40;
                else if (om.Site == 3 && om.Side == 1) x = 480;
                else if (om.Site == 3 && om.Side == 2) x = 700;
                else if (om.Site != 2 && om.Side == 1) x = 320;
                else if (om.Site != 2 && om.Side == 2) x = 862;
                bool rear = used && (om.Site == 1 || om.Site == 3);
                spk.Location = new Point(x, rear ? 510 - 100 * n : 70 + 100 * n);
                string name = "CH " + (int.Parse(key.Replace("Out", "")) + 1).ToString() + "  " + AppCommon.SetOutName(om.Site, om.Side, om.Spk);
                Control lbl = pnl_Car.Controls["lbl_" + key];
                lbl.Text = name;
                lbl.Location = new Point(x, spk.Bottom + 2);
                spk.ToolTipText = name;
                spk.Speaker = om.Spk;
                spk.SiteY = om.Site;
                spk.SideX = om.Side;
                spk.Used = used;
                spk.Enabled = used;
                spk.Unit = unit;
                spk.Places = unit == "ms" ? 2 : 0;
                float inc = unit == "ms" ? 0.01f : 1f;
                spk.UpDownKeyIncrement = inc;
                spk.LeftRightKeyIncrement = inc;
                spk.MouseWheelIncrement = inc;
                // The channel strip allows 25 ms.
                spk.MaxValue = AppCommon.MsToOther(25f, unit);
                spk.Value = AppCommon.MsToOther(CSysMess.Dm.DelayList[key].Time / 100f, unit);
            }
            // FrmMain's rescaling would move the speakers back to where they stood at start-up,
            // so the page's panel gives up its Tag and is left out of it.
            pnl_Car.Tag = null;
            pnl_Car.Invalidate();
        }

        public void SetLanguage()
        {
            lbl_Title.Text = AppCommon.GetText("C0110");
            lbl_Off.Text = AppCommon.GetText("C0053");
            RefreshForm();
        }

        private void spk_ValueChanged(object sender, EventArgs e)
        {
            SpeakControl spk = sender as SpeakControl;
            CSysMess.Dm.DelayList[spk.Channel].Time = Convert.ToUInt16(AppCommon.OtherToMs(spk.Value, spk.Unit) * 100);
            // Sent 200 ms after the last change, as the channel strip does.
            tm_Delay.Channel = spk.Channel;
            tm_Delay.Enabled = true;
        }

        private void tm_Delay_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm_Delay.Enabled = false;
            byte[] datalist = null;
            byte id = byte.Parse(tm_Delay.Channel.Replace("Out", ""));
            AmFunBuild.ChDelaySet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.DelayList[tm_Delay.Channel], true, ref datalist);
        }

        private void pnl_Car_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(83, 87, 93), 2))
            {
                e.Graphics.DrawRectangle(pen, 300, 50, 678, 560);
            }
            // A disc under each speaker icon: blue when the output is used, grey when it is off.
            foreach (Control c in pnl_Car.Controls)
            {
                SpeakControl spk = c as SpeakControl;
                if (spk == null)
                    continue;
                using (Brush b = new SolidBrush(spk.Used ? Color.FromArgb(15, 118, 211) : Color.FromArgb(64, 64, 64)))
                    e.Graphics.FillEllipse(b, spk.Left + spk.SpkLeft - 14, spk.Top + spk.SpkTop - 14, 28, 28);
            }
        }
    }
}
