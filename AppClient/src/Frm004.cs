/*
 * Shows one fader strip for the master output and one for each output channel listed in
 * CSysMess.Dm.ChGainList, and turns user actions on those strips into device commands built by
 * AmFunBuild. Gain and delay edits are written to the shared CSysMess.Dm model first and sent when
 * a one-shot timer fires. Mute, phase, solo and speaker-role changes are sent at once. The
 * selected channel is kept in _chn and pushed to Frm002, Frm003 and Frm005 through
 * AppCommon.OpenForm. DefaultOut and ClearOut queue a batch of packets and send one more each time
 * DataReceived fires, advancing the FrmBar progress bar on the main form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevOpt;
using WinCtls;

namespace AppClient
{
    public partial class Frm004 :BaseForm, IForm, ILangForm
    {

        /// <summary>
        /// Set by other forms and by fc_Click through AppCommon.OpenForm; setting it only stores
        /// the name and does not refresh the strips, so callers call RefreshForm themselves when
        /// needed.
        /// </summary>
        public string Chn
        {
            get { return _chn; }
            set { _chn = value; }
        }
        /// <summary>
        /// Last delay unit picked from pMenu_Delay, taken from the item name ("ms", "cm" or
        /// "inch"); only unit_Click writes it.
        /// </summary>
        private string _delayUnit = "ms";
        /// <summary>
        /// Name of the selected output strip, always in the form "Out" plus a number, because
        /// several methods strip "Out" and parse the rest as a byte channel id.
        /// </summary>
        private string _chn = "Out0";
        /// <summary>
        /// Packets waiting to be sent during a DefaultOut or ClearOut batch; DataReceived sends the
        /// next one after each reply.
        /// </summary>
        Queue<byte[]> _datalist = new Queue<byte[]>();
        /// <summary>
        /// True only while a batch from _datalist is in progress; DataReceived ignores incoming
        /// data while it is false.
        /// </summary>
        bool _isRead = false;
        /// <summary>
        /// Hooks the speaker-role menu, the delay-unit menu and the shared USB receive event; the
        /// strips themselves are built later by InitilFrom.
        /// </summary>
        public Frm004()
        {
            InitializeComponent();
            AppCommon.SetMenuTag(Menu_Fc);
            foreach (ToolStripMenuItem item in Menu_Fc.Items)
            {
                // The OFF item has no submenu and its Click goes to ts_0_Click through the
                // designer, so it gets neither the hover check nor fc_Click.
                if (item.Name == "ts_0")
                    continue;
                item.MouseEnter += new EventHandler(item_MouseEnter);
                foreach (ToolStripMenuItem item1 in item.DropDownItems)
                {
                    item1.Click += new EventHandler(fc_Click);
                }
            }
            // UsbDataSend.DataReceived is a static event, so this form receives every reply for as
            // long as the subscription lasts, not only replies to its own packets.
            UsbDataSend.DataReceived += new DevOpt.UsbDataSend.IoEvents(DataReceived);
            // The designer places lbl_Qx inside pnl_G; moving it onto the form keeps it alive when
            // InilitGain clears pnl_G.Controls, and lets it sit over the panel.
            lbl_Qx.Parent = this;
            // The delay-unit items have no submenus; the unit is read from each item's name in
            // unit_Click.
            foreach (ToolStripMenuItem item1 in pMenu_Delay.Items)
                item1.Click += new EventHandler(unit_Click);
    
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all its child windows together with
        /// double buffering, which reduces flicker when many strips repaint at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Resets the selection to the first output before building, so that the Out0 strip starts
        /// active and linked.
        /// </summary>
        public void InitilFrom()
        {
            _chn = "Out0";
            InilitGain();
        }
        /// <summary>
        /// Builds one MyNiceTextBar per output plus a master strip at the left, with a 1-pixel
        /// separator label between neighbouring strips, laid out in design coordinates and then
        /// scaled by AppCommon.NewX/NewY.
        /// </summary>
        private void InilitGain()
        {
            // Skips the rebuild when pnl_G already holds exactly one control more than there are
            // output channels.
            if (pnl_G.Controls.Count == CSysMess.Dm.ChGainList.Keys.Count + 1)
                return;
            pnl_G.Controls.Clear();
            int xindex = 0;
             int tbarWidth = 147; //tBar宽度
            // The strip width depends on the channel count; any count other than 8, 10, 12 or 16
            // keeps 147.
            if (CSysMess.Dm.ChGainList.Keys.Count == 6) tbarWidth = 147;
            if (CSysMess.Dm.ChGainList.Keys.Count == 8) tbarWidth = 114;
            if (CSysMess.Dm.ChGainList.Keys.Count == 10) tbarWidth = 93;
            if (CSysMess.Dm.ChGainList.Keys.Count == 12) tbarWidth = 78;
            if (CSysMess.Dm.ChGainList.Keys.Count == 16) tbarWidth = 60;
            int count = CSysMess.Dm.ChGainList.Keys.Count+1;//控件数量
            int panelWidth = 1060; //高度无要求
            // Both operands are ints, so the division truncates before the result becomes a float.
            // With 6 outputs: count 7, (1060 - 7*147)/8 = 31/8 = 3, and s1 = (1060 - 150*7 - 3)/2
            // = 3.5, which Convert.ToInt32 rounds to 4.
            float s = (panelWidth - count * tbarWidth) / (count + 1);//控件间隔
            float s1 = (panelWidth - (tbarWidth + s) * count - s) / 2;//对称左边
            int s2 = Convert.ToInt32(s);
            int s3 =Convert.ToInt32(s1);
            // Index -1 produces the master strip and indexes 0 to count-1 produce Out0 and onward,
            // so xindex runs from 0 to count.
            for (int i = -1; i < CSysMess.Dm.ChGainList.Keys.Count; i++)
            {
                MyNiceTextBar tBar = new MyNiceTextBar();
                tBar.BackColor = System.Drawing.Color.Transparent;
                tBar.Size = new System.Drawing.Size(tbarWidth, 213);
                // Each strip starts s3 + s2 in from the left and steps by width plus gap. With 6
                // outputs that gives x = 7 + 150*xindex, so the last strip spans 907 to 1054.
                tBar.Location = new System.Drawing.Point (s3+s2+(tBar.Width +s2)*xindex, 3);
                tBar.SetWidth(tbarWidth);
                tBar.MaxValue = 6;
                tBar.MinValue = -60;
                tBar.MuteValue = 0;
                tBar.DelayUnit = CSysMess.SystemSet.DelayUnit;
                tBar.DelayText = AppCommon.GetText("C0036");
                tBar.SoloText = AppCommon.GetText("C0107");
                // The control Name doubles as the dictionary key into ChGainList, DelayList,
                // OutModeList and the other lists, and as the "chn" value in AppCommon.OutSetDt,
                // so it must match those keys exactly.
                string bindex = "Out" + i.ToString();
                tBar.ChText = "CH " + (i + 1).ToString();
                // Only the master strip carries the delay-unit button, and its output label shows
                // the link state held in AppCommon.LrLink.
                if (i == -1)
                {
                    bindex = "Main";
                    tBar.IsMain = true;
                    tBar.OutText = AppCommon.LrLink ? AppCommon.GetText("C0024") : AppCommon.GetText("C0023");
                    tBar.ChText = AppCommon.GetText("C0013");
                    MyBaseButton myDelayButton = new MyBaseButton();
                    // DelayLocal and DelaySize come from the strip, so the button covers the
                    // strip's delay area.
                    myDelayButton.Location = tBar.DelayLocal;
                    myDelayButton.Size = tBar.DelaySize;
                    myDelayButton.Name = "btn_Unit";
                    myDelayButton.ShowNice = true;
                    myDelayButton.Radius = 2;
                    myDelayButton.RoundStyle = RoundStyle.All;
                    myDelayButton.BaseColor = Color.FromArgb(0, 16, 31);
                    myDelayButton.ShowDown = true;
                    if (CSysMess.SystemSet.DelayUnit == "ms")
                    {
                        myDelayButton.Text = AppCommon.GetText("C0038");
                    }
                    else if (CSysMess.SystemSet.DelayUnit == "cm")
                    {
                        myDelayButton.Text = AppCommon.GetText("C0039");
                    }
                    else
                    {
                        myDelayButton.Text = AppCommon.GetText("C0040");
                    }
                    myDelayButton.ForeColor = Color.DarkGray;
                    tBar.DelayText = AppCommon.GetText("C0106");
                    myDelayButton.Click += new EventHandler(btn_Unit_Click);
                    // The Tag records the unscaled width, height, left, top and font size,
                    // colon-separated in that order, before the size and position are multiplied
                    // by NewX and NewY.
                    myDelayButton.Tag = myDelayButton.Width + ":" + myDelayButton.Height + ":" + myDelayButton.Left + ":" + myDelayButton.Top + ":"
                            + myDelayButton.Font.Size;
                    AppCommon.SetTag(myDelayButton);
                    myDelayButton.Width = (int)(myDelayButton.Width * AppCommon.NewX);
                    myDelayButton.Height = (int)(myDelayButton.Height * AppCommon.NewY);
                    myDelayButton.Left = (int)(myDelayButton.Left * AppCommon.NewX);
                    myDelayButton.Top = (int)(myDelayButton.Top * AppCommon.NewY);
                    AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, myDelayButton);
                    tBar.Controls.Add(myDelayButton);
                }
                tBar.Name = bindex;
                tBar.Value = 0;
                tBar.Places = 1;
                tBar.TabIndex = xindex;
                tBar.TabStop = false;
                tBar.TickLargeStep = 1;
                // Only the strip named by _chn starts active, and it starts linked as well.
                tBar.Activity = bindex == _chn ? true : false;
                tBar.Linked = tBar.Activity;
                // Phase, solo, channel-select and delay handlers go only to output strips, so the
                // master strip reacts just to its output-label, mute and fader events.
                if (i != -1)
                {
                    tBar.PhaseButtonClick += new EventHandler(tBar_PhaseButtonClick);
                    tBar.SoloButtonClick += new EventHandler(tBar_SoloButtonClick);
                    tBar.TextButtonClick += new EventHandler(tBar_TextButtonClick);
                    tBar.DelayValueChanged+=new EventHandler(tBar_DelayValueChanged);
                }
                tBar.OutTextButtonClick += new EventHandler(tBar_OutTextButtonClick);
                tBar.MuteButtonClick += new EventHandler(tBar_MuteButtonClick);
                tBar.ValueChanged += new EventHandler(tBar_ValueChanged);
                pnl_G.Controls.Add(tBar);
                // No separator is added after the last strip; with N outputs that gives N
                // separators for N+1 strips.
                if (i != CSysMess.Dm.ChGainList.Keys.Count - 1)
                {
                    Label lbl = new Label();
                    lbl.Height = pnl_G.Height - 2;
                    lbl.Width = 1;
                    lbl.Top = 1;
                    // tBar has not been scaled yet, so the separator is placed in design
                    // coordinates and then scaled by the same factors as the strip.
                    lbl.Left = tBar.Right + 1;
                    lbl.BackColor = Color.FromArgb(20, 20, 20);
                    lbl.Tag = lbl.Width + ":" + lbl.Height + ":" + lbl.Left + ":" + lbl.Top + ":"
                            + lbl.Font.Size;
                    AppCommon.SetTag(lbl);
                    lbl.Width = (int)(lbl.Width * AppCommon.NewX);
                    lbl.Height = (int)(lbl.Height * AppCommon.NewY);
                    lbl.Left = (int)(lbl.Left * AppCommon.NewX);
                    lbl.Top = (int)(lbl.Top * AppCommon.NewY);
                    AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, lbl);
                    pnl_G.Controls.Add(lbl);
                }
                // Same Tag format and scaling as the separator, done after the separator so the
                // separator could still use the unscaled strip edge.
                tBar.Tag = tBar.Width + ":" + tBar.Height + ":" + tBar.Left + ":" + tBar.Top + ":"
                    + tBar.Font.Size;
                AppCommon.SetTag(tBar);
                tBar.Width = (int)(tBar.Width * AppCommon.NewX);
                tBar.Height = (int)(tBar.Height * AppCommon.NewY);
                tBar.Left = (int)(tBar.Left * AppCommon.NewX);
                tBar.Top = (int)(tBar.Top * AppCommon.NewY);
                AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, tBar);
                xindex++;
            }
            // Sized to the unscaled strip width, so tBar_OutTextButtonClick can centre the menu
            // under a strip.
            Menu_Fc.Width = tbarWidth;
            foreach (ToolStripMenuItem item1 in Menu_Fc.Items)
            {
                item1.Width = tbarWidth - 1;
            }
        }
        /// <summary>
        /// Copies gain, mute, phase, delay and output name from the shared model onto the strips,
        /// then shows or hides the lbl_Qx overlay.
        /// </summary>
        public void RefreshForm()
        {
            AppCommon.RefreshOutMode();
            byte chIndex = byte.Parse(_chn.Replace("Out", ""));
            // The master strip is missing until InilitGain has run, and then there is nothing to
            // refresh.
            MyNiceTextBar main = pnl_G.Controls["Main"] as MyNiceTextBar;
            if (main == null)
                return;
            main.DevValue = CSysMess.Dm.MainGain.Gain;
            main.MuteValue = CSysMess.Dm.MainGain.Mute;

            foreach (string key in CSysMess.Dm.ChGainList.Keys)
            {
                // A missing strip stops the whole refresh, so later channels and the lbl_Qx
                // placement are skipped.
                MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                if (bar == null)
                    return;
                bar.DevValue = CSysMess.Dm.ChGainList[key].Gain;
                bar.MuteValue = CSysMess.Dm.ChGainList[key].Mute;
                bar.PhaseValue = CSysMess.Dm.ChGainList[key].Phase;
                // Indexes DelayList with each ChGainList key, so both dictionaries are expected to
                // hold the same channel names.
                bar.DelayValue = CSysMess.Dm.DelayList[key].Time;
                bar.Activity = key == _chn ? true : false;
                // A channel with no row in OutSetDt keeps its current output label.
                DataRow[] rows = AppCommon.OutSetDt.Select("chn='" + key + "'");
                if (rows.Length == 0)
                    continue;
                bar.OutText = rows[0]["text"].ToString();
            }
            // The overlay is hidden when the current preset number is above 4, in preset-admin
            // mode, or when the device is offline; otherwise it covers the output strips.
            if(CSysMess.Dm.PstInfo.Current>4 || CSysMess.PresetAdmin==true || CSysMess.Dm.Online==false)
            {
                lbl_Qx.Visible = false;
            }
            else
            {
                lbl_Qx.Parent = this;
                // The label's parent is the form, so it is placed relative to the form: from 3
                // pixels right of the master strip across the rest of pnl_G's width and over its
                // full height.
                lbl_Qx.Left =main.Right+3;
                lbl_Qx.Top = pnl_G.Top;
                lbl_Qx.Width = pnl_G.Width - main.Width-3;
                lbl_Qx.Height = pnl_G.Height;
                lbl_Qx.Visible = true;
                lbl_Qx.BringToFront();
            }
        }
        /// <summary>
        /// 参数单位转换
        /// </summary>
        public void SetDelayUnit(string unit)
        {
            // Only output strips get the unit; the master strip's unit button text is set in
            // unit_Click and SetLanguage.
            foreach (string key in CSysMess.Dm.ChGainList.Keys)
            {
                MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                if (bar == null)
                    return;
                bar.DelayUnit = unit;
            }
        }

        /// <summary>
        /// Selecting a strip clears every other strip's active mark, makes this strip the current
        /// channel, points Frm002 and Frm003 at it, and redraws the link marks.
        /// </summary>
        private void tBar_TextButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            foreach (string key in CSysMess.Dm.ChGainList.Keys)
            {
                MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                if (bar == null)
                    return;
                bar.Activity = false;
            }
            tbar.Activity = true;
            _chn = tbar.Name;
            // The casts expect AppCommon.OpenForm to already hold Frm002 and Frm003 under those
            // keys.
            Frm002 frm2 = (Frm002)AppCommon.OpenForm["Frm002"];
            frm2.Chn = _chn;
            frm2.RefreshForm();
            Frm003 frm3 = (Frm003)AppCommon.OpenForm["Frm003"];
            frm3.Chn = _chn;
            frm3.RefreshForm();
            SetLink();
        }

        /// <summary>
        /// The strip toggles its own Solo before raising this event. Example: soloing Out0 mutes
        /// Out1 to Out5. Then soloing Out2 unmutes Out2. Releasing Out0 while Out2 is still soloed
        /// mutes Out0. Releasing Out2 then unmutes every output.
        /// </summary>
        private void tBar_SoloButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            // Other soloed strips keep their mute state, so several channels can be soloed
            // together.
            if (tbar.Solo == 1)
            {
                foreach (string key in CSysMess.Dm.ChGainList.Keys)
                {
                    MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                    if (bar == null)
                        return;
                    if (tbar.Name == key)
                        continue;
                    if (bar.Solo != 1)
                        bar.MuteValue = 1;
                }
                tbar.MuteValue = 0;
            }
            else
            {
                // When solo is released, the strip is muted if any other strip is still soloed; if
                // none is, every output is unmuted.
                bool isallmute = true;
                foreach (string key in CSysMess.Dm.ChGainList.Keys)
                {
                    MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                    if (bar == null)
                        return;
                    if (bar.Solo == 1)
                    {
                        isallmute = false;
                        break;
                    }
                }
                if (!isallmute)
                {
                    tbar.MuteValue = 1;
                }
                else
                {
                    foreach (string key in CSysMess.Dm.ChGainList.Keys)
                    {
                        MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                        if (bar == null)
                            return;
                        bar.MuteValue = 0;
                    }
                }

            }
            // After the solo logic, every output's mute is copied into ChGainList and one gain
            // command is sent per channel, not only for the clicked strip.
            byte[] datalist = null;
            foreach (string key in CSysMess.Dm.ChGainList.Keys)
            {
                MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                if (bar == null)
                    return;
                CSysMess.Dm.ChGainList[bar.Name].Mute = bar.MuteValue;
                byte id = byte.Parse(bar.Name.Replace("Out", ""));
                // These handlers pass true and ignore the buffer, while DefaultOut and ClearOut
                // pass false and queue the returned buffer themselves.
                AmFunBuild.ChGainSet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.ChGainList[bar.Name], true, ref datalist);
            }
        }
        /// <summary>
        /// On the master strip the output label toggles the left/right link; on an output strip it
        /// opens the speaker-role menu for that channel.
        /// </summary>
        private void tBar_OutTextButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            if (tbar.Name == "Main")
            {
                // Linking needs an OK from the Frm001a dialog, while unlinking happens directly.
                // The label and colour are then redrawn from AppCommon.LrLink.
                if (!AppCommon.LrLink)
                {
                    Frm001a frm = new Frm001a();
                    frm.ShowDialog();
                    frm.Dispose();
                    if (frm.DialogResult != DialogResult.OK)
                        return;
                }
                else
                {
                    AppCommon.LrLink = false;
                }
                SetLink();
                tbar.OutText = AppCommon.LrLink ? AppCommon.GetText("C0024") : AppCommon.GetText("C0023");
                tbar.OutTextColor = AppCommon.LrLink ? Color.Red : Color.DarkGray;
            }
            else
            {
                // The Tag is how fc_Click, ts_0_Click and item_MouseEnter find the channel the
                // menu was opened for.
                Menu_Fc.Tag = tbar;
                // Centres the menu under the strip, overlapping its bottom edge by 3 pixels.
                Menu_Fc.Show(tbar, (tbar.Width - Menu_Fc.Width) / 2, tbar.Height-3);
            }
        }
        /// <summary>
        /// Stores the delay at once but leaves the device command to tm_Delay, which sends whatever
        /// DelayList holds when it fires, so quick changes do not each produce a command.
        /// </summary>
        private void tBar_DelayValueChanged(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            // Convert.ToUInt16 throws if the delay value is negative or above 65535.
            CSysMess.Dm.DelayList[tbar.Name].Time = Convert.ToUInt16(tbar.DelayValue);
            tm_Delay.Channel = tbar.Name;
            tm_Delay.Enabled = true;
        }
        /// <summary>
        /// For an output strip, the change in gain is also applied to its paired channel from
        /// AppCommon.FindOtherChannel, clamped to the fader range, before tm_Gain sends both.
        /// </summary>
        private void tBar_ValueChanged(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            if (tbar.Name == "Main")
            {
                CSysMess.Dm.MainGain.Gain = tbar.DevValue;
                tm_Gain.Channel = tbar.Name;
                tm_Gain.Enabled = true;
            }
            else
            {
                // Gain is stored in hundredths, as the MinValue*100 and MaxValue*100 bounds below
                // show, and s is the step just made in those units.
                short s = Convert.ToInt16(tbar.DevValue - CSysMess.Dm.ChGainList[tbar.Name].Gain);
                CSysMess.Dm.ChGainList[tbar.Name].Gain = tbar.DevValue;
                string tName=AppCommon.FindOtherChannel(tbar.Name);
                if(tName!="")
                {
                    // The partner stays within -6000 to 600 (MinValue -60, MaxValue 6). Example: a
                    // step of +500 on a partner at 300 would give 800, so the partner is set to
                    // 600 instead.
                    if (CSysMess.Dm.ChGainList[tName].Gain + s < tbar.MinValue * 100)
                    {
                        CSysMess.Dm.ChGainList[tName].Gain = (short)(tbar.MinValue * 100);
                    }
                    else if (CSysMess.Dm.ChGainList[tName].Gain + s > tbar.MaxValue * 100)
                    {
                        CSysMess.Dm.ChGainList[tName].Gain= (short)(tbar.MaxValue * 100);
                    }
                    else
                    {
                        CSysMess.Dm.ChGainList[tName].Gain = (short)(CSysMess.Dm.ChGainList[tName].Gain + s);
                    }
                    MyNiceTextBar tm = pnl_G.Controls[tName] as MyNiceTextBar;
                    if (tm != null)
                    {
                        tm.DevValue = CSysMess.Dm.ChGainList[tName].Gain;
                    }
                }
                // The channel name is saved on the timer so the elapsed handler knows which gain
                // command to build.
                tm_Gain.Channel = tbar.Name;
                tm_Gain.Enabled = true;
            }
        }
        /// <summary>
        /// Mute is sent at once: the master strip through MasterVolSet, an output strip through
        /// ChGainSet with its full gain record.
        /// </summary>
        private void tBar_MuteButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            byte[] datalist=null;
            if (tbar.Name == "Main")
            {
                CSysMess.Dm.MainGain.Mute = tbar.MuteValue;
                AmFunBuild.MasterVolSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.MainGain, true, ref datalist);
            }
            else
            {
                CSysMess.Dm.ChGainList[tbar.Name].Mute = tbar.MuteValue;
                byte id = byte.Parse(tbar.Name.Replace("Out", ""));
                AmFunBuild.ChGainSet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.ChGainList[tbar.Name], true, ref datalist);
            }
        }
        /// <summary>
        /// Phase is sent at once as part of the channel's gain record; only output strips raise
        /// this event.
        /// </summary>
        private void tBar_PhaseButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tbar = sender as MyNiceTextBar;
            CSysMess.Dm.ChGainList[tbar.Name].Phase = tbar.PhaseValue;
            byte[] datalist = null;
            byte id = byte.Parse(tbar.Name.Replace("Out", ""));
            AmFunBuild.ChGainSet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.ChGainList[tbar.Name], true, ref datalist);
       }

        /// <summary>
        /// Sends the gain for the channel saved on tm_Gain, and for an output also its paired
        /// channel, since tBar_ValueChanged changed both.
        /// </summary>
        private void tm_Gain_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabling the timer first makes it fire once per burst of fader changes.
            tm_Gain.Enabled = false;
            byte[] datalist = null;
            if (tm_Gain.Channel == "Main")
            {
                AmFunBuild.MasterVolSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.MainGain, true, ref datalist);
            }
            else
            {
                byte id = byte.Parse(tm_Gain.Channel.Replace("Out", ""));
                AmFunBuild.ChGainSet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.ChGainList[tm_Gain.Channel], true, ref datalist);
                // The pair is looked up again here, so the second command goes to whatever channel
                // is paired at send time.
                string tName=AppCommon.FindOtherChannel(tm_Gain.Channel);
                if (tName != "")
                {
                    id = byte.Parse(tName.Replace("Out", ""));
                    AmFunBuild.ChGainSet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.ChGainList[tName], true, ref datalist);
                }
            }
        }

        /// <summary>
        /// Only the one channel's delay is sent; delay changes are not copied to a paired channel.
        /// </summary>
        private void tm_Delay_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm_Delay.Enabled = false;
            byte[] datalist = null;
            byte id = byte.Parse(tm_Delay.Channel.Replace("Out", ""));
            AmFunBuild.ChDelaySet(CSysMess.Dm.DevInfo.ProId, 0, id, CSysMess.Dm.DelayList[tm_Delay.Channel], true, ref datalist);

        }
        /// <summary>
        /// Applies a speaker role from the submenu: it updates the mode in OutModeList and
        /// OutSetDt, loads high-pass and low-pass defaults for the speaker type from SpkSetDt, and
        /// sends the filters, the mode and the default mix. It then refreshes the other forms and
        /// this one and redraws the link marks.
        /// </summary>
        private void fc_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            MyNiceTextBar tBar = Menu_Fc.Tag as MyNiceTextBar;
            // Item names are "ts_site_x_y". For ts_0_1_4, site is 0, spk is 1 and mode is 4.
            string[] arr = item.Name.Split('_');
            byte sit = byte.Parse(arr[1]);
            byte spk = byte.Parse(arr[2]);
            byte mode = byte.Parse(arr[3]);
            // For ordinary groups the middle field is the side and the last field is the speaker
            // type, giving Side 1 and Spk 4 for ts_0_1_4. The group whose middle field is 8 is
            // reversed, so ts_3_8_1 gives Side 1 and Spk 8.
            CSysMess.Dm.OutModeList[tBar.Name].Side = spk == 8 ? mode : spk;
            CSysMess.Dm.OutModeList[tBar.Name].Site = sit;
            CSysMess.Dm.OutModeList[tBar.Name].Spk = spk == 8 ? spk : mode;
            // Expects OutSetDt to hold a row for the channel, and SpkSetDt below to hold a row for
            // the speaker type; indexing [0] throws if either is missing.
            DataRow[] ros = AppCommon.OutSetDt.Select("chn='" + tBar.Name + "'");
            ros[0]["site"] = CSysMess.Dm.OutModeList[tBar.Name].Site;
            ros[0]["side"] = CSysMess.Dm.OutModeList[tBar.Name].Side;
            ros[0]["spk"] = CSysMess.Dm.OutModeList[tBar.Name].Spk;
            ros[0]["text"] = AppCommon.SetOutName(CSysMess.Dm.OutModeList[tBar.Name].Site,
                CSysMess.Dm.OutModeList[tBar.Name].Side, CSysMess.Dm.OutModeList[tBar.Name].Spk);
            // The hbp, hp and hs columns feed the high-pass bypass, frequency and slope type, and
            // the lbp, lp and ls columns feed the low-pass ones.
            DataRow[] row = AppCommon.SpkSetDt.Select("spk=" + CSysMess.Dm.OutModeList[tBar.Name].Spk.ToString());
            CSysMess.Dm.HpList[tBar.Name].Bypass = Convert.ToByte(row[0]["hbp"].ToString());
            CSysMess.Dm.HpList[tBar.Name].Fc = Convert.ToUInt16(row[0]["hp"].ToString());
            CSysMess.Dm.HpList[tBar.Name].Type = Convert.ToByte(row[0]["hs"].ToString());
            CSysMess.Dm.LpList[tBar.Name].Bypass = Convert.ToByte(row[0]["lbp"].ToString());
            CSysMess.Dm.LpList[tBar.Name].Fc = Convert.ToUInt16(row[0]["lp"].ToString());
            CSysMess.Dm.LpList[tBar.Name].Type = Convert.ToByte(row[0]["ls"].ToString());
            byte[] datalist = null;
            byte ch = byte.Parse(tBar.Name.Replace("Out", ""));
            AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.HpList[tBar.Name], true, ref datalist);
            AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.LpList[tBar.Name], true, ref datalist);
            AmFunBuild.OutModeSet(CSysMess.Dm.DevInfo.ProId, ch, CSysMess.Dm.OutModeList[tBar.Name], true, ref datalist);
            // The mix defaults come back as one buffer and are queued on UsbDataSend directly, and
            // only when the device is online.
            datalist = AppCommon.SetMixDefault(tBar.Name);
            if (CSysMess.Dm.Online)
                UsbDataSend.DataList.Enqueue(datalist);
            Frm003 frm3 = (Frm003)AppCommon.OpenForm["Frm003"];
            frm3.Chn = tBar.Name;
            frm3.RefreshForm();
            Frm002 frm2 = (Frm002)AppCommon.OpenForm["Frm002"];
            frm2.Chn = tBar.Name;
            frm2.RefreshForm();
            // This form is looked up in OpenForm too; when it is the registered instance, this
            // only sets _chn, which is also set two lines below.
            Frm004 frm4 = (Frm004)AppCommon.OpenForm["Frm004"];
            frm4.Chn = tBar.Name;
            Frm005 frm5 = (Frm005)AppCommon.OpenForm["Frm005"];
            frm5.Chn = tBar.Name;
            frm5.RefreshForm();
            _chn = tBar.Name;
            RefreshForm();
            SetLink();
        }
        /// <summary>
        /// OFF resets the channel's mode to 0/0/0, sets both filters to bypass with 20 Hz high-pass
        /// and 20000 Hz low-pass, zeroes every mix gain for the channel and sends all four
        /// commands.
        /// </summary>
        private void ts_0_Click(object sender, EventArgs e)
        {
            MyNiceTextBar tBar = Menu_Fc.Tag as MyNiceTextBar;
            tBar.Linked = false;
            CSysMess.Dm.OutModeList[tBar.Name].Side = 0;
            CSysMess.Dm.OutModeList[tBar.Name].Site = 0;
            CSysMess.Dm.OutModeList[tBar.Name].Spk = 0;
            DataRow[] ros = AppCommon.OutSetDt.Select("chn='" + tBar.Name + "'");
            ros[0]["site"] = CSysMess.Dm.OutModeList[tBar.Name].Site;
            ros[0]["side"] = CSysMess.Dm.OutModeList[tBar.Name].Side;
            ros[0]["spk"] = CSysMess.Dm.OutModeList[tBar.Name].Spk;
            ros[0]["text"] = AppCommon.SetOutName(CSysMess.Dm.OutModeList[tBar.Name].Site,
                CSysMess.Dm.OutModeList[tBar.Name].Side, CSysMess.Dm.OutModeList[tBar.Name].Spk);
            // Same filter values as ClearOut uses for every channel.
            CSysMess.Dm.HpList[tBar.Name].Bypass = 1;
            CSysMess.Dm.HpList[tBar.Name].Fc = 20;
            CSysMess.Dm.HpList[tBar.Name].Type = 1;
            CSysMess.Dm.LpList[tBar.Name].Bypass = 1;
            CSysMess.Dm.LpList[tBar.Name].Fc = 20000;
            CSysMess.Dm.LpList[tBar.Name].Type = 1;
            byte[] datalist = null;
            byte ch = byte.Parse(tBar.Name.Replace("Out", ""));
            // Each mix source feeding this output is set to gain 0 before the whole mix is sent in
            // one MixSet.
            foreach (string key in CSysMess.Dm.MixList[tBar.Name].Keys)
            {
                CSysMess.Dm.MixList[tBar.Name][key].Gain = 0;
            }
            AmFunBuild.MixSet(CSysMess.Dm.DevInfo.ProId, ch, CSysMess.Dm.MixList[tBar.Name], true, ref datalist);
            AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.HpList[tBar.Name], true, ref datalist);
            AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.LpList[tBar.Name], true, ref datalist);
            AmFunBuild.OutModeSet(CSysMess.Dm.DevInfo.ProId, ch, CSysMess.Dm.OutModeList[tBar.Name], true, ref datalist);
            // Unlike fc_Click, this does not call SetLink; the strip was unlinked at the start of
            // the handler.
            Frm003 frm3 = (Frm003)AppCommon.OpenForm["Frm003"];
            frm3.Chn = tBar.Name;
            frm3.RefreshForm();
            Frm002 frm2 = (Frm002)AppCommon.OpenForm["Frm002"];
            frm2.Chn = tBar.Name;
            Frm004 frm4 = (Frm004)AppCommon.OpenForm["Frm004"];
            frm4.Chn = tBar.Name;
            frm2.RefreshForm();
            Frm005 frm5 = (Frm005)AppCommon.OpenForm["Frm005"];
            frm5.Chn = tBar.Name;
            frm5.RefreshForm();
            _chn = tBar.Name;
            RefreshForm();
        }
        /// <summary>
        /// Runs when the pointer enters a top-level role item, before its submenu shows. It marks
        /// roles held by any channel as checked, and enables them only for the channel that holds
        /// them. It then disables roles that clash with what other channels use, through SetLimit.
        /// </summary>
        private void item_MouseEnter(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            MyNiceTextBar tBar = Menu_Fc.Tag as MyNiceTextBar;
            // The parent's name gives the site and the middle field. For ts_0_2, sit is 0 and spk
            // is 2; each child supplies the mode from its last field.
            string[] arr = item.Name.Split('_');
            byte sit = byte.Parse(arr[1]);
            byte spk = byte.Parse(arr[2]);
            DataTable tbl = AppCommon.OutSetDt;
            foreach (ToolStripMenuItem child in item.DropDownItems)
            {
                string[] arr1 = child.Name.Split('_');
                byte mode = byte.Parse(arr1[3]);
                // The search uses the same field swap as fc_Click, so a child matches the row
                // fc_Click would write for it.
                if (sit == 3 && spk == 8)
                {
                    DataRow[] ros = tbl.Select("site=" + sit + " and side=" + mode+" and spk=" + spk);
                    if (ros.Length != 0)
                    {
                        string stemp = ros[0]["chn"].ToString();
                        // A role held by another channel is disabled here, while the channel that
                        // holds it can still pick it again.
                        child.Enabled = stemp == tBar.Name ? true : false;
                    }
                    else
                    {
                        child.Enabled = true;
                    }
                    // Checked is true when any channel holds the role, including another channel,
                    // so an item can be checked and disabled at once.
                    child.Checked = ros.Length == 0 ? false : true;
                }
                else
                {
                    DataRow[] ros = tbl.Select("site="+sit+" and side="+spk+" and spk="+mode);
                    if (ros.Length != 0)
                    {
                        string stemp = ros[0]["chn"].ToString();
                        child.Enabled = stemp == tBar.Name ? true : false;
                    }
                    else
                    {
                        child.Enabled = true;
                    }
                    child.Checked = ros.Length == 0 ? false : true;
                }
                
            }
            // sTmp is the other side of the same site: 2 when hovering side 1, otherwise 1.
            byte sTmp = 1;
            if (spk == 1) sTmp = 2;
            // For the site-2 group, the speaker types used by other channels on the same side
            // limit this channel's choices.
            if (sit == 2)
            {
                DataView dv1 = new DataView(tbl);
                dv1.RowFilter = "site=" + sit + " and side=" + spk + " and chn<>'" + tBar.Name + "'";
                DataTable dt1 = dv1.ToTable();
                foreach (DataRow row in dt1.Rows)
                {
                    byte tmp = Convert.ToByte(row["spk"].ToString());
                    SetLimit(item, tmp);
                }
            }
            else if (sit == 3)
            {
                // s1 is the item name matching this channel's current mode. For a channel at Site
                // 3, Spk 8, Side 1 it is "ts_3_8_1".
                string s1 = "ts_" + CSysMess.Dm.OutModeList[tBar.Name].Site  + "_"+ CSysMess.Dm.OutModeList[tBar.Name].Spk  + "_" + CSysMess.Dm.OutModeList[tBar.Name].Side;
                // When this channel does not hold side 3, any channel holding side 3 disables the
                // side-1 and side-2 items. If two or more channels hold the other sides, only this
                // channel's own item stays enabled and side 3 is disabled.
                if (CSysMess.Dm.OutModeList[tBar.Name].Side != 3)
                {
                    DataRow[] ros1 = tbl.Select("site=3 and spk=8 and side=3");
                    if(ros1.Length!=0)
                    {
                        ts_3_8_1.Enabled = false;
                        ts_3_8_2.Enabled = false;
                    }
                    DataRow[] ros = tbl.Select("site=3 and spk=8 and side<>3");
                    // With a single holder of side 1 or 2, the side-3 item is enabled only if that
                    // holder is this channel.
                    if (ros.Length > 1)
                    {
                        ts_3_8_1.Enabled = ts_3_8_1.Name == s1 ? true : false;
                        ts_3_8_2.Enabled = ts_3_8_2.Name == s1 ? true : false;
                        ts_3_8_3.Enabled = false;
                    }
                    else if (ros.Length != 0)
                    {
                        if (ros[0]["chn"].ToString() == tBar.Name)
                        {
                            ts_3_8_3.Enabled = true;
                        }
                        else
                        {
                            ts_3_8_3.Enabled = false;
                        }
                    }
                }
                else
                {
                    // When this channel's mode is side 3, sides 1 and 2 stay enabled only if
                    // OutSetDt also shows this channel holding side 3.
                    DataRow[] ros1 = tbl.Select("site=3 and spk=8 and side=3");
                    if (ros1.Length != 0)
                    {
                        if (ros1[0]["chn"].ToString() == tBar.Name)
                        {
                            ts_3_8_1.Enabled = true;
                            ts_3_8_2.Enabled = true;
                        }
                        else
                        {
                            ts_3_8_1.Enabled = false;
                            ts_3_8_2.Enabled = false;
                        }
                    }
                    else
                    {
                        DataRow[] ros = tbl.Select("site=3 and spk=8 and side<>3");
                        if (ros.Length > 1)
                        {
                            ts_3_8_1.Enabled = false;
                            ts_3_8_2.Enabled = false;
                        }
                        else if (ros.Length != 0)
                        {
                            ts_3_8_3.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                // For the other sites, every speaker type on the opposite side limits this side.
                // Example: hovering front right with front left set to type 4 disables types 7 and
                // 6.
                DataView dv = new DataView(tbl);
                dv.RowFilter = "site=" + sit + " and side=" + sTmp;
                DataTable dt = dv.ToTable();
                foreach (DataRow row in dt.Rows)
                {
                    byte tmp = Convert.ToByte(row["spk"].ToString());
                    SetLimit(item, tmp);
                }
                DataView dv1 = new DataView(tbl);
                // Then types already used by other channels on the same side limit it further;
                // rows with type 0 are left out.
                dv1.RowFilter = "site=" + sit + " and side=" + spk + " and chn<>'" + tBar.Name + "' and spk<>0";
                DataTable dt1 = dv1.ToTable();
                foreach (DataRow row in dt1.Rows)
                {
                    byte tmp = Convert.ToByte(row["spk"].ToString());
                    SetLimit(item, tmp);
                }
            }
        }
        /// <summary>
        /// Here side is the last field of the item name, which fc_Click stores as Spk for these
        /// groups. usedSpk is the Spk already used by another row. Example: another row with Spk 4
        /// closes choices 7 and 6. This method only disables; nothing here re-enables an item.
        /// </summary>
        private void SetLimit(ToolStripMenuItem pitem,byte usedSpk)
        {
            foreach(ToolStripMenuItem item in pitem.DropDownItems)
            {
                string[] arr = item.Name.Split('_');
                byte side = byte.Parse(arr[3]);
                // Example: usedSpk 7 leaves only item 7; usedSpk 3 closes 2, 6, 1 and 7; a value
                // with no case, such as 0 or 8, changes nothing.
                switch (usedSpk)
                {
                    case 4://高频
                        if (side == 7 || side == 6)
                            item.Enabled = false;
                        break;
                    case 7://全频
                        if(side!=7)
                            item.Enabled = false;
                        break;
                    case 6://中高频
                        if(side==4 || side==2 || side==3 || side==7)
                            item.Enabled = false;
                        break;
                    case 2://中频
                        if(side==6||side==3||side==7) item.Enabled = false;
                        break;
                    case 3://中低频
                        if (side == 2 || side == 6 || side == 1 || side == 7) item.Enabled = false;
                        break;
                     case 1://低频
                        if (side == 3 || side == 7) item.Enabled = false;
                        break;
                }

            }
        }
        /// <summary>
        /// After a yes from the user, sets every output to the device's default mode from DeviceDt
        /// and loads matching filters and mix defaults into the model. It queues the commands in
        /// _datalist and, when online, starts sending them one per reply.
        /// </summary>
        public void DefaultOut()
        {
            if (AppCommon.ShowYesNoQuestion("M0021") != DialogResult.Yes)
                return;
            // The device row's site, side and spk columns are comma-separated lists read in the
            // same order as the HpList keys.
            DataRow[] row = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            if (row.Length == 0)
                return;
            string[] sites = row[0]["site"].ToString().Split(',');
            string[] sides = row[0]["side"].ToString().Split(',');
            string[] spks = row[0]["spk"].ToString().Split(',');
            int index = 0;
            _datalist.Clear();
            byte[] datalist = null;
            byte chId = byte.Parse(_chn.Replace("Out", ""));
            // Entry index of each list goes to the index-th HpList key, so each list needs at
            // least as many entries as there are channels.
            foreach (string key in CSysMess.Dm.HpList.Keys)
            {
                chId= byte.Parse(key.Replace("Out", ""));
                CSysMess.Dm.OutModeList[key].Site =Convert.ToByte( sites[index]);
                CSysMess.Dm.OutModeList[key].Side = Convert.ToByte ( sides[index]);
                CSysMess.Dm.OutModeList[key].Spk = Convert.ToByte(spks[index]);
                AmFunBuild.OutModeSet(CSysMess.Dm.DevInfo.ProId, chId, CSysMess.Dm.OutModeList[key], false, ref datalist);
                // Per channel the queue gets the mode, then the high-pass and low-pass when
                // SpkSetDt has the type, then the mix defaults.
                _datalist.Enqueue(datalist);
                // A speaker type missing from SpkSetDt leaves that channel's filters unchanged and
                // queues no filter packets for it.
                DataRow[] ros = AppCommon.SpkSetDt.Select("spk='" + CSysMess.Dm.OutModeList[key].Spk + "'");
                if (ros.Length != 0)
                {
                    CSysMess.Dm.HpList[key].Type = Convert.ToByte(ros[0]["hs"].ToString());
                    CSysMess.Dm.HpList[key].Bypass = Convert.ToByte(ros[0]["hbp"].ToString());
                    CSysMess.Dm.HpList[key].Fc = Convert.ToUInt16(ros[0]["hp"].ToString());
                    CSysMess.Dm.LpList[key].Type = Convert.ToByte(ros[0]["ls"].ToString());
                    CSysMess.Dm.LpList[key].Bypass = Convert.ToByte(ros[0]["lbp"].ToString());
                    CSysMess.Dm.LpList[key].Fc = Convert.ToUInt16(ros[0]["lp"].ToString());
                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, chId, CSysMess.Dm.HpList[key], false, ref datalist);
                    _datalist.Enqueue(datalist);
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, chId, CSysMess.Dm.LpList[key], false, ref datalist);
                    _datalist.Enqueue(datalist);
                }
                datalist = AppCommon.SetMixDefault(key);
                _datalist.Enqueue(datalist);
                index++;
            }
            // Link state is cleared and the whole main window is redrawn before any packet is
            // sent.
            ClearLink();
            AppCommon.RefreshOutMode();
            FrmMain frm = FindMain();
            frm.RefreshForm();
            // The bar maximum counts the first packet too. Example: 24 queued packets give maximum
            // 24; the first goes out here, and each reply raises the bar by one until the 24th
            // reply finds the queue empty. Offline, the queue is built but not sent.
            if (CSysMess.Dm.Online)
            {
                _isRead = true;
                AppCommon.SetBar(frm);
                FrmBar bar = (FrmBar)frm.Controls["FrmBar"];
                bar.BarValue = 0;
                bar.Maximum = _datalist.Count;
                UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
            }
        }
        /// <summary>
        /// After a yes from the user, resets every output: filters to bypass at 20 Hz and 20000 Hz,
        /// all mix gains to 0 and mode 0/0/0. It queues four packets per channel (mix, high-pass,
        /// low-pass, mode) and, when online, sends them with the same reply-driven batch as
        /// DefaultOut.
        /// </summary>
        public void ClearOut()
        {
            if (AppCommon.ShowYesNoQuestion("M0020") != DialogResult.Yes)
                return;
            _datalist.Clear();
            byte[] datalist = null;
            byte chId = byte.Parse(_chn.Replace("Out", ""));
            foreach (string key in CSysMess.Dm.HpList.Keys)
            {
                chId = byte.Parse(key.Replace("Out", ""));
                CSysMess.Dm.HpList[key].Type = 1;
                CSysMess.Dm.HpList[key].Bypass = 1;
                CSysMess.Dm.HpList[key].Fc = 20;
                CSysMess.Dm.LpList[key].Type = 1;
                CSysMess.Dm.LpList[key].Bypass = 1;
                CSysMess.Dm.LpList[key].Fc = 20000;
                foreach (string key1 in CSysMess.Dm.MixList[key].Keys)
                {
                    CSysMess.Dm.MixList[key][key1].Gain = 0;
                }
                AmFunBuild.MixSet(CSysMess.Dm.DevInfo.ProId, chId, CSysMess.Dm.MixList[key], false, ref datalist);
                _datalist.Enqueue(datalist);
                AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, chId, CSysMess.Dm.HpList[key], false, ref datalist);
                _datalist.Enqueue(datalist);
                AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, chId, CSysMess.Dm.LpList[key], false, ref datalist);
                _datalist.Enqueue(datalist);
                CSysMess.Dm.OutModeList[key].Site = 0;
                CSysMess.Dm.OutModeList[key].Side = 0;
                CSysMess.Dm.OutModeList[key].Spk = 0;
                DataRow[] ros = AppCommon.OutSetDt.Select("chn='" + key + "'");
                // DataTable column lookup by name ignores case when only one column matches, so
                // these reach the same columns fc_Click writes as site, side and spk.
                ros[0]["Site"] = 0;
                ros[0]["Side"] = 0;
                ros[0]["Spk"] = 0;
                ros[0]["text"] = AppCommon.SetOutName(0,0,0);
                AmFunBuild.OutModeSet(CSysMess.Dm.DevInfo.ProId, chId, CSysMess.Dm.OutModeList[key], false, ref datalist);
                _datalist.Enqueue(datalist);
            }
            ClearLink();
            AppCommon.RefreshOutMode();
            FrmMain frm = FindMain();
            frm.RefreshForm();
            // Same progress start as DefaultOut; with 6 channels the bar maximum is 24.
            if (CSysMess.Dm.Online)
            {
                _isRead = true;
                AppCommon.SetBar(frm);
                FrmBar bar = (FrmBar)frm.Controls["FrmBar"];
                bar.BarValue = 0;
                bar.Maximum = _datalist.Count;
                UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
            }
        }
        /// <summary>
        /// Marks the current channel and its pair from AppCommon.FindOtherChannel as linked and
        /// clears the mark on every other output strip. Expects a strip named _chn to exist.
        /// </summary>
        public void SetLink()
        {
            string lName = AppCommon.FindOtherChannel(_chn);
            foreach (string key in CSysMess.Dm.ChGainList.Keys)
            {
                MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                if (bar == null)
                    return;
                bar.Linked = bar.Name == lName ? true : false;
            }
            MyNiceTextBar tBar = pnl_G.Controls[_chn] as MyNiceTextBar;
            tBar.Linked = true;
        }
        /// <summary>
        /// Turns off left/right linking and leaves only the current channel marked as linked.
        /// </summary>
        public void ClearLink()
        {
            AppCommon.LrLink = false;
            foreach (string key in CSysMess.Dm.ChGainList.Keys)
            {
                MyNiceTextBar bar = pnl_G.Controls[key] as MyNiceTextBar;
                if (bar == null)
                    return;
                bar.Linked = bar.Name == _chn ? true : false;
            }
            // LrLink was just set to false, so the master label always ends up as the C0023 text
            // in dark grey here.
            MyNiceTextBar tBar = pnl_G.Controls["Main"] as MyNiceTextBar;
            tBar.OutText = AppCommon.LrLink ? AppCommon.GetText("C0024") : AppCommon.GetText("C0023");
            tBar.OutTextColor = AppCommon.LrLink ? Color.Red : Color.DarkGray;
        }
        /// <summary>
        /// 查找Main
        /// </summary>
        private FrmMain FindMain()
        {
            // Returns the first open form named FrmMain, or null when there is none.
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Name != "FrmMain")
                    continue;
                return fm as FrmMain;
            }
            return null;
        }
        /// <summary>
        /// 读取命令
        /// </summary>
        private void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            // Invoke needs a window handle, and replies that arrive outside a DefaultOut or
            // ClearOut batch are ignored.
            if (!this.IsHandleCreated)
                return;
            if (!_isRead)
                return;
            // The event can be raised off the UI thread; Invoke runs the step on the form's thread
            // and waits for it, so the queue and progress bar are touched from one thread.
            this.Invoke(new MethodInvoker(() =>
            {
                FrmMain frm = FindMain();
                FrmBar bar = (FrmBar)frm.Controls["FrmBar"];
                if (bar == null)
                    return;
                // An empty queue here means the last packet's reply has arrived: the batch flag is
                // cleared, the bar is filled and closed, and the main window is redrawn.
                if (_datalist.Count == 0)
                {
                    _isRead = false;
                    bar.BarValue = bar.Maximum;
                    bar.Close();
                    frm.RefreshForm();
                    return;
                }
                // The bar shows how many packets have been sent before this next one is queued.
                bar.BarValue = bar.Maximum - _datalist.Count;
                UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
            }));
        }

        /// <summary>
        /// Resizes the speaker-role menu whenever the form changes size.
        /// </summary>
        private void Frm004_Resize(object sender, EventArgs e)
        {
            AppCommon.SetMenuSize(Menu_Fc, 5);
        }

        /// <summary>
        /// Reapplies translated texts to the menu, the output strips, the master strip, its unit
        /// button and the delay-unit items.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetMenuText(Menu_Fc);
            if (AppCommon.OutSetDt == null)
                return;
            // Each OutSetDt row is matched to the strip with the same name through its chn column.
            foreach (DataRow ro in AppCommon.OutSetDt.Rows)
            {
                string chn = ro["chn"].ToString();
                MyNiceTextBar bar=pnl_G.Controls[chn] as MyNiceTextBar;
                bar.OutText = ro["text"].ToString();
                bar.DelayText = AppCommon.GetText("C0036");
                bar.SoloText = AppCommon.GetText("C0107");
            }
            MyNiceTextBar bar1 = pnl_G.Controls["Main"] as MyNiceTextBar;
            if (bar1 != null)
            {
                bar1.OutText = AppCommon.LrLink ? AppCommon.GetText("C0024") : AppCommon.GetText("C0023");
                bar1.ChText = AppCommon.GetText("C0013");
                bar1.DelayText = AppCommon.GetText("C0106");
                MyBaseButton  btn=bar1.Controls["btn_Unit"] as MyBaseButton;
                if (CSysMess.SystemSet.DelayUnit == "ms")
                {
                    btn.Text = AppCommon.GetText("C0038");
                }
                else if (CSysMess.SystemSet.DelayUnit == "cm")
                {
                    btn.Text = AppCommon.GetText("C0039");
                }
                else
                {
                    btn.Text = AppCommon.GetText("C0040");
                }
            }
            ts_cm.Text = AppCommon.GetText("C0039");
            ts_inch.Text = AppCommon.GetText("C0040");
            ts_ms.Text = AppCommon.GetText("C0038");
        }

        /// <summary>
        /// Keeps the button in the menu's Tag and opens the menu 1 pixel below it.
        /// </summary>
        private void btn_Unit_Click(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;
            pMenu_Delay.Tag = btn;
             pMenu_Delay.Show(btn,0,btn.Height+1);
        }
        /// <summary>
        /// Item names are ts_ms, ts_cm and ts_inch, so the unit is "ms", "cm" or "inch". Other code
        /// shows C0038 for "ms", C0039 for "cm" and C0040 for anything else, including "inch".
        /// </summary>
        private void unit_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem  item=sender as ToolStripMenuItem ;
            // Tag is the button that opened pMenu_Delay in btn_Unit_Click (Mono leaves
            // SourceControl null after Show).
            MyBaseButton btn = pMenu_Delay.Tag as MyBaseButton ;
            btn.Text = item.Text;
            string[] arr = item.Name.Split('_');
            _delayUnit =arr[1];
            CSysMess.SystemSet.DelayUnit = _delayUnit;
            // The unit is saved to the system settings before the output strips are updated, so it
            // is kept for later sessions.
            CCommon.SaveSystemSet();
            SetDelayUnit(_delayUnit);
        }


    }
}
