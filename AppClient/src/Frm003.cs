/*
 * A side panel for one output channel that shows and edits that channel's high-pass and low-pass
 * filters (frequency, filter type, slope or OFF), four booster gains, the noise gate threshold, a
 * remote delay, the EQ mode, reset and bypass, and hardware presets. Each edit first updates the
 * shared model in CSysMess.Dm and then sends a packet through AmFunBuild. When
 * AppCommon.FindOtherChannel returns a linked channel, that channel gets a copy of the same filter
 * and its own packet. InitilFrom must fill the type and slope lists before RefreshForm or any
 * filter handler runs, because the stored filter Type bytes are indexes into hltpList. Frequency,
 * booster and delay edits are held back by 150 ms timers whose SynchronizingObject is this form,
 * so their Elapsed handlers run on the UI thread. Loading a preset sends a queue of packets one at
 * a time, and DataReceived sends the next packet each time a reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using DevOpt;
using WinCtls;

namespace AppClient
{
    public partial class Frm003 : AppClient.BaseForm, IForm, ILangForm
    {
        /// <summary>
        /// The name of the output channel this panel edits, in the form "Out" plus a number, for
        /// example "Out2". Handlers turn it into the device channel byte by removing "Out".
        /// </summary>
        public string Chn
        {
            get { return _chn; }
            // Setting the channel redraws every control from the model at once, so InitilFrom must
            // already have run.
            set { _chn = value; RefreshForm(); }
        }
        string _chn = "Out0";
        /// <summary>
        /// True while Frm002 is in the mode that btn_Geq selects. It only changes in the two mode
        /// button handlers.
        /// </summary>
        bool _isGeq = false;
        /// <summary>
        /// Cached by SetBypass. btn_Bypass_Click reads it to decide whether the next click turns
        /// bypass on or off.
        /// </summary>
        bool _allbp = false;

        /// <summary>
        /// Every filter kind the device accepts, as "Type_Slope" strings. A filter's Type byte is
        /// its index in this list, so the order must match the device table.
        /// </summary>
        List<string> hltpList = new List<string>();
        /// <summary>
        /// The slope parts of the hltpList entries, one list per filter type, in table order. They
        /// are used to check and offer the slopes allowed for the selected type.
        /// </summary>
        List<string> bwList = new List<string>();
        List<string> lwList = new List<string>();
        List<string> bsList = new List<string>();
        /// <summary>
        /// The second '|' section of the device's typelist column. It is loaded here and not used
        /// elsewhere in this panel.
        /// </summary>
        List<string> EqhltpList = new List<string>();
        /// <summary>
        /// Maps a filter type key (ButterWorth, Bessel, Linkwitz) to the text shown for it in the
        /// current language.
        /// </summary>
        Dictionary<string, string> _dicTypeList = new Dictionary<string, string>();


        public Frm003()
        {
            InitializeComponent();

            AppCommon.SetMenuTag(this.pMenu_Type);

            // The designer gives these fields one decimal place. Setting Places to 0 here
            // overrides that, so booster gains and frequencies show as whole numbers.
            this.upTxt_1.Places = 0;
            this.upTxt_2.Places = 0;
            this.upTxt_3.Places = 0;
            this.upTxt_0.Places = 0;

            // Every button in the save and load panels shares one handler. The preset number is
            // read back from each button's name.
            foreach (Control v in this.pnl_Save.Controls)
            {
                if (v is MyBaseButton == false) continue;
                MyBaseButton mbtn = v as MyBaseButton;
                mbtn.Click += new EventHandler(btn_Save_Click);
            }

            foreach (Control v in this.pnl_Load.Controls)
            {
                if (v is MyBaseButton == false) continue;
                MyBaseButton mbtn = v as MyBaseButton;
                mbtn.Click += new EventHandler(btn_Load_Click);
            }

            foreach (ToolStripMenuItem item in pMenu_Type.Items)
                item.Click += new EventHandler(type_Click);

            // The handler is attached to a static event, so the event keeps this form referenced.
            // Replies drive the preset-load queue in DataReceived.
            DevOpt.UsbDataSend.DataReceived += new UsbDataSend.IoEvents(DataReceived);

            this.upTxt_H.Places = 0;
            this.upTxt_L.Places = 0;
        }

        /// <summary>
        /// Rebuilds the filter type and slope lists from the device table row that matches the
        /// connected product id, and resets the panel to Out0. If no row matches, the lists stay
        /// empty.
        /// </summary>
        public void InitilFrom()
        {
            _chn = "Out0";

            hltpList.Clear();
            bwList.Clear();
            lwList.Clear();
            bsList.Clear();

            DataRow[] rows = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            if (rows.Length == 0) return;

            // The typelist column holds sections separated by '|', after removing newlines. The
            // first section is the comma-separated filter list, for example "A_x,A_y,B_x".
            string[] vs = rows[0]["typelist"].ToString().Replace("\n", "").Split('|');
            string[] er = vs[0].Split(',');
            hltpList = er.ToList();

            EqhltpList = vs[1].Split(',').ToList();

            foreach (string r in er)
            {
                // Each entry is split at '_' into type and slope. A "Bessel_x" entry adds "x" to
                // bsList. Entries with any other type name go only into hltpList.
                string[] _e = r.Split('_');
                if (_e[0].Equals("ButterWorth"))
                {
                    bwList.Add(_e[1]);
                }
                else if (_e[0].Equals("Bessel"))
                {
                    bsList.Add(_e[1]);
                }
                else if (_e[0].Equals("Linkwitz"))
                {
                    lwList.Add(_e[1]);
                }
            }

            _dicTypeList.Clear();
            // The localized C0094 text has the form "key|text;key|text". Dictionary.Add throws on
            // a repeated key, which is why the dictionary is cleared first.
            string dtl = AppCommon.GetText("C0094");
            er = dtl.Split(';');
            foreach (string _e in er)
            {
                string[] _r = _e.Split('|');
                _dicTypeList.Add(_r[0], _r[1]);
            }
        }

        /// <summary>
        /// Copies the model into every control: booster gains, delay, preset highlight, filter
        /// settings, EQ bypass state and noise gate. It also decides whether the lbl_Qx overlay
        /// covers the panel.
        /// </summary>
        public void RefreshForm()
        {

            upTxt_0.Value = CSysMess.Dm.BoosterList[0].Value;
            upTxt_1.Value = CSysMess.Dm.BoosterList[1].Value;
            upTxt_2.Value = CSysMess.Dm.BoosterList[2].Value;
            upTxt_3.Value = CSysMess.Dm.BoosterList[3].Value;

            TimeOn.Value = CSysMess.Dm.RemDelay.TimeOn;

            // The button named p_N or l_N turns red when N is the current preset. For example,
            // with Current 3 the buttons p_3 and l_3 turn red and the rest turn dark gray.
            foreach (Control v in this.pnl_Save.Controls)
            {
                if (v is MyBaseButton == false) continue;
                MyBaseButton mbtn = v as MyBaseButton;
                byte id = byte.Parse(mbtn.Name.Replace("p_", ""));
                mbtn.ForeColor = CSysMess.Dm.PstInfo.Current == id ? Color.Red : Color.DarkGray;
            }

            foreach (Control v in this.pnl_Load.Controls)
            {
                if (v is MyBaseButton == false) continue;
                MyBaseButton mbtn = v as MyBaseButton;
                byte id = byte.Parse(mbtn.Name.Replace("l_", ""));
                mbtn.ForeColor = CSysMess.Dm.PstInfo.Current == id ? Color.Red : Color.DarkGray;
            }

            // Each stored Type byte is an index into hltpList. Index 2 of "A_x,A_y,B_x" gives
            // "B_x", so the type key is "B" and the slope text is "x".
            string _hltype = hltpList[CSysMess.Dm.HpList[_chn].Type];
            string _lltype = hltpList[CSysMess.Dm.LpList[_chn].Type];

            string[] _h = _hltype.Split('_');
            string[] _l = _lltype.Split('_');

            type_H.Par = _h[0];
            type_L.Par = _l[0];
            type_H.Text = _dicTypeList[_h[0]];
            type_L.Text = _dicTypeList[_l[0]];

            solpe_H.Text = _h[1];
            solpe_L.Text = _l[1];

            RefreshFc();

            SetBypass();

            upTxt_Ng.Value = CSysMess.Dm.NoiseGate.Thd;

            // For a non-admin user with a preset numbered 4 or lower, an online device puts lbl_Qx
            // over the filter area and everything down to the save and load panel. This blocks the
            // controls beneath it.
            if (CSysMess.Dm.PstInfo.Current > 4 || CSysMess.PresetAdmin)
            {
                lbl_Qx.Visible = false;
            }
            else
            {
                if (CSysMess.Dm.Online)
                {
                    lbl_Qx.Parent = this;
                    lbl_Qx.Left = myPanel3.Left;
                    lbl_Qx.Top = myPanel3.Top;
                    lbl_Qx.Width = myPanel3.Width;
                    // The overlay stops 3 pixels above myPanel1. With the designer sizes (634
                    // form, 181 panel) it is 450 pixels tall.
                    lbl_Qx.Height = this.Height - myPanel1.Height - 3;
                    lbl_Qx.Visible = true;
                    lbl_Qx.BringToFront();
                }
                else
                {
                    lbl_Qx.Visible = false;
                }
            }
        }

        /// <summary>
        /// Redraws only the filter controls. A bypassed filter (Bypass not 0) shows "OFF" in place
        /// of its slope, and the frequency boxes take each filter's Fc.
        /// </summary>
        public void RefreshFc()
        {
            string _hltype = hltpList[CSysMess.Dm.HpList[_chn].Type];
            string _lltype = hltpList[CSysMess.Dm.LpList[_chn].Type];
            string[] _h = _hltype.Split('_');
            string[] _l = _lltype.Split('_');

            type_H.Par = _h[0];
            type_L.Par = _l[0];
            type_H.Text = _dicTypeList[_h[0]];
            type_L.Text = _dicTypeList[_l[0]];

            if (CSysMess.Dm.HpList[_chn].Bypass == 0)
            {
                solpe_H.Text = _h[1];
                solpe_H.Refresh();
            }
            else
            {
                solpe_H.Text = "OFF";
                solpe_H.Refresh();
            }

            if (CSysMess.Dm.LpList[_chn].Bypass == 0)
            {
                solpe_L.Text = _l[1];
                solpe_L.Refresh();
            }
            else
            {
                solpe_L.Text = "OFF";
                solpe_L.Refresh();
            }

            upTxt_H.Value = CSysMess.Dm.HpList[_chn].Fc;
            upTxt_L.Value = CSysMess.Dm.LpList[_chn].Fc;
        }

        /// <summary>
        /// Red means every EQ band on this channel is bypassed. A single active band turns the
        /// button gray. If the channel has no bands, the loop never runs and the button stays red.
        /// </summary>
        public void SetBypass()
        {
            _allbp = true;
            // The bands are read by integer index 0..Count-1, so this relies on the band keys
            // running from zero without gaps.
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                if (CSysMess.Dm.EqList[_chn][i].Bypass == 1) continue;
                _allbp = false;
                break;
            }

            btn_Bypass.ForeColor = _allbp ? Color.Red : Color.DarkGray;
        }

        /// <summary>
        /// Shared by both frequency boxes. A box whose name contains "H" edits the high-pass
        /// filter, and any other box edits the low-pass filter. The two cutoffs cannot cross.
        /// </summary>
        void upTxt_ValueChanged(object sender, EventArgs e)
        {
            UpDownText upText = sender as UpDownText;
            string chn = AppCommon.FindOtherChannel(_chn);
            if (upText.Name.Contains("H"))
            {
                // The high-pass cutoff cannot exceed the low-pass cutoff. With the low-pass at
                // 5000 Hz, typing 6000 in the high-pass box puts it back to 5000.
                if (Convert.ToUInt16(upText.Value) > CSysMess.Dm.LpList[_chn].Fc) 
                    upText.Value = CSysMess.Dm.LpList[_chn].Fc;
                CSysMess.Dm.HpList[_chn].Fc = Convert.ToUInt16(upText.Value);
                // A high-pass at the 20 Hz floor is treated as off (Bypass 1). Any value above 20
                // turns it back on.
                CSysMess.Dm.HpList[_chn].Bypass = CSysMess.Dm.HpList[_chn].Fc <= 20 ? (byte)1 : (byte)0;

                if (chn != "") CSysMess.Dm.HpList[chn] = CSysMess.Dm.HpList[_chn].Copy();
                if (tmHlp.Enabled && tmHlp.HlpfType != "H") tmHlp_Elapsed(tmHlp, null); // the pending low-pass goes first
                tmHlp.HlpfType = "H";
            }
            else
            {
                // This is the mirror rule. With the high-pass at 300 Hz, a low-pass entry of 100
                // becomes 300.
                if (Convert.ToUInt16(upText.Value) < CSysMess.Dm.HpList[_chn].Fc) 
                    upText.Value = CSysMess.Dm.HpList[_chn].Fc;
                CSysMess.Dm.LpList[_chn].Fc = Convert.ToUInt16(upText.Value);
                // A low-pass at the 20000 Hz ceiling is treated as off.
                CSysMess.Dm.LpList[_chn].Bypass = CSysMess.Dm.LpList[_chn].Fc >= 20000 ? (byte)1 : (byte)0;

                if (chn != "") CSysMess.Dm.LpList[chn] = CSysMess.Dm.LpList[_chn].Copy();
                if (tmHlp.Enabled && tmHlp.HlpfType != "L") tmHlp_Elapsed(tmHlp, null); // the pending high-pass goes first
                tmHlp.HlpfType = "L";
            }

            // Frm002 is taken from the open form table and redrawn through RefreshHlp, so that
            // form must already be open.
            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.RefreshHlp();
            RefreshFc();
            // The device write is deferred to tmHlp (150 ms) so that fast spinning does not send
            // one packet per step. HlpfType picks which side the tick sends; a change to the other
            // side sends the pending one at once.
            tmHlp.Enabled = true;
        }

        /// <summary>
        /// Sends the filter named by HlpfType for this channel, then copies it to the linked
        /// channel and sends it again under that channel's number. The timer is turned off first,
        /// so each burst of edits sends once.
        /// </summary>
        private void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tmHlp.Enabled = false;
            byte[] write = null;
            byte localchn = byte.Parse(_chn.Replace("Out", ""));
            string chn = AppCommon.FindOtherChannel(_chn);
            if (tmHlp.HlpfType == "H")
            {
                AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[_chn], true, ref write);
                if (chn != "")
                {
                    CSysMess.Dm.HpList[chn] = CSysMess.Dm.HpList[_chn].Copy();
                    localchn = byte.Parse(chn.Replace("Out", ""));
                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[chn], true, ref write);
                }
            }
            else
            {
                AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[_chn], true, ref write);
                if (chn != "")
                {
                    CSysMess.Dm.LpList[chn] = CSysMess.Dm.LpList[_chn].Copy();
                    localchn = byte.Parse(chn.Replace("Out", ""));
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[chn], true, ref write);
                }
            }
        }

        /// <summary>
        /// Opens the filter type menu below the HP or LP type button.
        /// </summary>
        private void btn_type_Click(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;

            // The menu opens just below the button that was clicked. type_Click reads the menu's
            // Tag to tell whether HP or LP was meant (Mono leaves SourceControl null after Show).
            pMenu_Type.Tag = btn;
            pMenu_Type.Show(btn, 0, btn.Height + 1);//show列出下拉菜单
        }

        /// <summary>
        /// Applies the type picked from pMenu_Type to the filter whose button opened the menu. The
        /// handler works out the matching hltpList index, turns the filter on, and sends it for
        /// this channel and any linked channel.
        /// </summary>
        void type_Click(object sender, EventArgs e)
        {
            string chn = AppCommon.FindOtherChannel(_chn);
            byte[] write = null;
            byte localchn = byte.Parse(_chn.Replace("Out", ""));

            ToolStripMenuItem type = sender as ToolStripMenuItem;

            MyBaseButton ctlButton = pMenu_Type.Tag as MyBaseButton;
            ctlButton.Text = _dicTypeList[type.Name];
            ctlButton.Par = type.Name;

            List<string> Sloplist = new List<string>();
            if (type.Name == "ButterWorth")
            {
                Sloplist = bwList;
            }
            else if (type.Name == "Bessel")
            {
                Sloplist = bsList;
            }
            else if (type.Name == "Linkwitz")
            {
                Sloplist = lwList;
            }

            if (ctlButton.Name.Contains("H") == true)
            {
                // If the current slope text is not valid for the new type, the first slope of that
                // type is used. For example, moving to a type whose list is "x,y" while "z" is
                // shown changes the slope to "x".
                int index = Sloplist.IndexOf(solpe_H.Text);
                if (index < 0) solpe_H.Text = Sloplist[0];

                string hltype = type.Name + "_" + solpe_H.Text;
                int t = hltpList.IndexOf(hltype);
                CSysMess.Dm.HpList[_chn].Type = (byte)t;
                // Choosing a type always turns the filter on, even if its slope showed "OFF".
                CSysMess.Dm.HpList[_chn].Bypass = 0;
                AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[_chn], true, ref write);

                if (chn != "")
                {
                    CSysMess.Dm.HpList[chn] = CSysMess.Dm.HpList[_chn].Copy();
                    localchn = byte.Parse(chn.Replace("Out", ""));
                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[chn], true, ref write);
                }
            }
            else
            {
                int index = Sloplist.IndexOf(solpe_L.Text);
                if (index < 0) solpe_L.Text = Sloplist[0];

                string lltype = type.Name + "_" + solpe_L.Text;
                int t = hltpList.IndexOf(lltype);
                CSysMess.Dm.LpList[_chn].Bypass = 0;
                CSysMess.Dm.LpList[_chn].Type = (byte)t;
                AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[_chn], true, ref write);

                if (chn != "")
                {
                    CSysMess.Dm.LpList[chn] = CSysMess.Dm.LpList[_chn].Copy();
                    localchn = byte.Parse(chn.Replace("Out", ""));
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[chn], true, ref write);
                }
            }

            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.RefreshHlp();
        }

        /// <summary>
        /// Builds the slope menu fresh on each click. It always starts with "OFF" and then lists
        /// the slopes of the type stored in the button's Par for that side.
        /// </summary>
        private void btn_slope_Click(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;

            List<string> sloplist = new List<string>();
            if (btn.Name.Contains("H"))
            {
                if (type_H.Par.ToString() == "ButterWorth")
                {
                    sloplist = bwList;
                }
                else if (type_H.Par.ToString() == "Bessel")
                {
                    sloplist = bsList;
                }
                else if (type_H.Par.ToString() == "Linkwitz")
                {
                    sloplist = lwList;
                }
            }
            else
            {
                if (type_L.Par.ToString() == "ButterWorth")
                {
                    sloplist = bwList;
                }
                else if (type_L.Par.ToString() == "Bessel")
                {
                    sloplist = bsList;
                }
                else if (type_L.Par.ToString() == "Linkwitz")
                {
                    sloplist = lwList;
                }
            }

            pMenu_Solpe.Items.Clear();
            // The height starts at 5 and grows by each item's height. The items are 101 by 22
            // scaled by AppCommon.NewX and NewY, so at scale 1 with two slopes the menu is 5 +
            // 3×22 = 71 pixels tall.
            this.pMenu_Solpe.Height = 5;
            ToolStripMenuItem off = new ToolStripMenuItem();
            off.AutoSize = false;
            off.Size = new System.Drawing.Size((int)(101 * AppCommon.NewX), (int)(22 * AppCommon.NewY));
            off.Font = new System.Drawing.Font(off.Font.Name, 9 * AppCommon.NewY, off.Font.Style, off.Font.Unit);
            off.Name = "OFF";
            off.Text = "OFF";
            off.Click += new System.EventHandler(this.slope_Click);
            this.pMenu_Solpe.Height += off.Height;
            this.pMenu_Solpe.Items.Add(off);

            foreach (string v in sloplist)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Name = v;
                item.Text = v;
                item.Size = new System.Drawing.Size((int)(101 * AppCommon.NewX), (int)(22 * AppCommon.NewY));
                item.Font = new System.Drawing.Font(item.Font.Name, 9 * AppCommon.NewY, item.Font.Style, item.Font.Unit);
                item.Click += new System.EventHandler(this.slope_Click);
                this.pMenu_Solpe.Items.Add(item);
                this.pMenu_Solpe.Height += item.Height;
                this.pMenu_Solpe.Width = item.Width+1;
            }

            pMenu_Solpe.Tag = btn;
            pMenu_Solpe.Show(btn, 0, btn.Height + 1);//show列出下拉菜单
        }

        /// <summary>
        /// Applies the chosen slope to the filter whose button opened the slope menu. "OFF" only
        /// sets Bypass and keeps the stored Type, so choosing a slope later turns the filter back
        /// on with that slope.
        /// </summary>
        void slope_Click(object sender, EventArgs e)
        {
            string chn = AppCommon.FindOtherChannel(_chn);
            byte[] write = null;
            byte localchn = byte.Parse(_chn.Replace("Out", ""));

            ToolStripMenuItem slope = sender as ToolStripMenuItem;
            MyBaseButton ctlButton = pMenu_Solpe.Tag as MyBaseButton;

            ctlButton.Text = slope.Name;

            if (ctlButton.Name.Contains("H") == true)
            {
                if (slope.Name == "OFF")
                {
                    CSysMess.Dm.HpList[_chn].Bypass = 1;
                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[_chn], true, ref write);
                }
                else
                {
                    // The type key in Par and the chosen slope form the "Type_Slope" key. Its
                    // position in hltpList becomes the stored Type byte.
                    string hltype = type_H.Par.ToString() + "_" + ctlButton.Text;
                    int t = hltpList.IndexOf(hltype);
                    CSysMess.Dm.HpList[_chn].Type = (byte)t;
                    CSysMess.Dm.HpList[_chn].Bypass = 0;
                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[_chn], true, ref write);
                }

                if (chn != "")
                {
                    CSysMess.Dm.HpList[chn] = CSysMess.Dm.HpList[_chn].Copy();
                    localchn = byte.Parse(chn.Replace("Out", ""));
                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.HpList[chn], true, ref write);
                }
            }
            else
            {
                if (slope.Name == "OFF")
                {
                    CSysMess.Dm.LpList[_chn].Bypass = 1;
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[_chn], true, ref write);
                }
                else
                {
                    string lltype = type_L.Par.ToString() + "_" + ctlButton.Text;
                    int t = hltpList.IndexOf(lltype);
                    CSysMess.Dm.LpList[_chn].Type = (byte)t;
                    CSysMess.Dm.LpList[_chn].Bypass = 0;
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[_chn], true, ref write);
                }


                if (chn != "")
                {
                    CSysMess.Dm.LpList[chn] = CSysMess.Dm.LpList[_chn].Copy();
                    localchn = byte.Parse(chn.Replace("Out", ""));
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, localchn, CSysMess.Dm.LpList[chn], true, ref write);
                }
            }
            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.RefreshHlp();
        }

        /// <summary>
        /// Asks the M0004 question and resets the EQ through Frm002 only when the user answers Yes.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0004") != DialogResult.Yes) return;

            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.ResetEq();
        }

        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            // If every band is now bypassed, the click turns bypass off for all bands. Otherwise
            // it turns bypass on. SetBypass then reads the model again to colour the button.
            bool bp = !_allbp;
            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.BypassEq(bp);
            SetBypass();
        }

        /// <summary>
        /// Switches Frm002 back to the mode that btn_Peq stands for, without asking. Clicking while
        /// already in that mode does nothing.
        /// </summary>
        private void btn_Peq_Click(object sender, EventArgs e)
        {
            if (_isGeq == false) return;
            _isGeq = false;
            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.SetEqMode(_isGeq);
            btn_Peq.ForeColor = Color.Red;
            btn_Geq.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// Entering the other EQ mode needs a Yes to question M0011. The red text marks the active
        /// mode button.
        /// </summary>
        private void btn_Geq_Click(object sender, EventArgs e)
        {
            if (_isGeq == true) return;
            if (AppCommon.ShowYesNoQuestion("M0011") != DialogResult.Yes) return;
            _isGeq = true;
            Frm002 f = AppCommon.OpenForm["Frm002"] as Frm002;
            f.SetEqMode(_isGeq);
            btn_Geq.ForeColor = Color.Red;
            btn_Peq.ForeColor = Color.DarkGray;
        }
        /// <summary>
        /// The noise gate is sent on every change with no timer. The designer limits the value to
        /// -120..-60 dB before it is cast to short.
        /// </summary>
        private void upTxt_Ng_ValueChanged(object sender, EventArgs e)
        {
            CSysMess.Dm.NoiseGate.Thd = (short)upTxt_Ng.Value;
            byte[] write = null;
            AmFunBuild.NoiseGateSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.NoiseGate, true, ref write);
        }

        void bass_ValueChanged(object sender, EventArgs e)
        {
            UpDownText upText = sender as UpDownText;
            // The booster index comes from the box name, so "upTxt_2" edits BoosterList[2].
            byte ch = Convert.ToByte(upText.Name.Split('_')[1]);
            CSysMess.Dm.BoosterList[ch].Value = Convert.ToInt16(upText.Value.ToString());
            // The booster write is deferred for 150 ms. Only the last-changed booster index is
            // remembered for the tick, so a pending other booster is sent first.
            if (tm_Booster.Enabled && tm_Booster.Channel != ch.ToString()) tm_Booster_Elapsed(tm_Booster, null);
            tm_Booster.Channel = ch.ToString();
            tm_Booster.Enabled = true;
        }

        /// <summary>
        /// Sends only the booster whose index bass_ValueChanged stored in Channel.
        /// </summary>
        private void tm_Booster_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm_Booster.Enabled = false;
            byte[] write = null;
            byte ch = Convert.ToByte(tm_Booster.Channel);
            AmFunBuild.BoosterSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.BoosterList[ch], true, ref write);
        }

        /// <summary>
        /// Saves the device's current state as preset N, where N comes from the button name. The
        /// button text is stored as the preset name.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (CSysMess.Dm.Online == false) return;

            MyBaseButton mybtn = sender as MyBaseButton;
            byte _id = byte.Parse(mybtn.Name.Replace("p_",""));
            // Access rules: preset 1 is open to everyone, presets 2–4 need PresetAdmin, and
            // presets 5 and up need PresetAdmin unless the current preset is already 5 or higher.
            // A non-admin on preset 6 can save to p_5, but on preset 3 they cannot.
            if (_id > 1 && _id < 5 && !CSysMess.PresetAdmin)
            {
                AppCommon.ShowTips("M0016");
                return;
            }
            else if (_id>=5 && !CSysMess.PresetAdmin && CSysMess.Dm.PstInfo.Current < 5)
            {
                AppCommon.ShowTips("M0016");
                return;
            }

            // Overwriting a slot that is already valid needs a Yes to M0010.
            if (CSysMess.Dm.PstInfo.Valids[_id] == 1)
            {
                if (AppCommon.ShowYesNoQuestion("M0010") != DialogResult.Yes) return;
            }
            byte[] write = null;
            AmFunBuild.PstSave(CSysMess.Dm.DevInfo.ProId, _id, mybtn.Text, true, ref write);

            // The local preset table is updated to match what was sent. RefreshForm then
            // highlights the new current preset.
            CSysMess.Dm.PstInfo.Valids[_id] = 1;
            CSysMess.Dm.PstNames[_id] = mybtn.Text;
            CSysMess.Dm.PstInfo.Current = _id;

            RefreshForm();
        }

        private void btn_Load_Click(object sender, EventArgs e)
        {
            MyBaseButton mybtn = sender as MyBaseButton;
            byte _id = byte.Parse(mybtn.Name.Replace("l_",""));
            if (CSysMess.Dm.Online == false) return;
            // Cancelling still refreshes the form, so the highlight goes back to the current
            // preset.
            if (AppCommon.ShowYesNoQuestion("M0005") != DialogResult.Yes)
            {
                RefreshForm();
                return;
            }
            else CallPreset(_id);
        }

        /// <summary>
        /// Starts loading preset id from the device. It reuses the FrmBar on the main form or
        /// creates one, queues the packets, and sends only the first. DataReceived sends the rest.
        /// </summary>
        private void CallPreset(byte id)
        {
            if (CSysMess.Dm.Online == false) return;

            FrmBar bar = null;
            FrmMain f = FindMain();
            if (f.Controls.ContainsKey("FrmBar"))
            {
                bar = f.Controls["FrmBar"] as FrmBar;
            }
            else
            {
                bar = new FrmBar();
                bar.ProStyle = FrmBar.Style.ProcessBar;
                bar.TopLevel = false;
                bar.FormBorderStyle = FormBorderStyle.None;
                bar.Show();
                bar.Top = (f.Height - bar.Height) / 2;
                bar.Left = (f.Width - bar.Width) / 2;
                f.Controls.Add(bar);
                bar.BringToFront();
            }

            _datalist = AppCommon.GetDevPresetData(id);
            byte[] write = null;
            // The load command is built with false, and its bytes are queued after the preset
            // data. It is therefore sent last.
            AmFunBuild.PstLoad(CSysMess.Dm.DevInfo.ProId, id, false, ref write);
            _datalist.Enqueue(write);

            // The bar's maximum is the total packet count. With three data packets plus the load
            // packet it is 4, and after the first one is sent three remain.
            bar.Maximum = _datalist.Count;
            CSysMess.Dm.PstInfo.Current = id;
            _isRead = true;
            UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
        }

        /// <summary>
        /// The control's Name selects which RemDelay field changes. The packet is sent by tm_Rem
        /// 150 ms after the last edit.
        /// </summary>
        private void rem_ValueChanged(object sender, EventArgs e)
        {
            UpDownText upText = sender as UpDownText;
            switch (upText.Name)
            {
                case "TimeOff":
                    CSysMess.Dm.RemDelay.TimeOff = (short)upText.Value;
                    break;
                case "TimeOn":
                    CSysMess.Dm.RemDelay.TimeOn = (short)upText.Value;
                    break;
            }

            tm_Rem.Channel = "Out";
            tm_Rem.Enabled = true;
        }

        private void tm_Rem_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm_Rem.Enabled = false;
            byte[] write = null;
            AmFunBuild.RemDelaySet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.RemDelay, true, ref write);
        }

        /// <summary>
        /// Returns the first open form named "FrmMain", or null if there is none.
        /// </summary>
        private FrmMain FindMain()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name != "FrmMain") continue;
                else
                {
                    return f as FrmMain;
                }
            }
            return null;
        }

        bool _isRead = false;
        Queue<byte[]> _datalist = new Queue<byte[]>();
        /// <summary>
        /// Runs for every USB reply but acts only while a preset load is under way. Each reply
        /// advances the bar and sends the next queued packet. When the queue is empty, the handler
        /// closes the bar and refreshes the main form.
        /// </summary>
        private void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            if (this.IsHandleCreated == false) return;
            if (_isRead == false) return;

            // Invoke moves the work to the UI thread, which owns the bar, the queue steps and the
            // main form.
            this.Invoke(new MethodInvoker(() => 
            {
                FrmMain f = FindMain();
                FrmBar bar = f.Controls["FrmBar"] as FrmBar;

                if (bar == null) return;
                if (_datalist.Count == 0)
                {
                    _isRead = false;
                    bar.BarValue = bar.Maximum;
                    bar.Close();
                    f.RefreshForm();       
                }
                else
                {
                    // With a maximum of 4 and 2 packets left, the bar shows 2 before the next
                    // packet is sent.
                    bar.BarValue = bar.Maximum - _datalist.Count;
                    UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
                }
            }));
        }

        /// <summary>
        /// Sets every label and button text from the text table by key. It also rebuilds the type
        /// name map, so type_H.Par and type_L.Par must already hold type keys.
        /// </summary>
        public void SetLanguage()
        {
            myLable3.Text = AppCommon.GetText("C0054");
            myLable4.Text = AppCommon.GetText("C0055");
            myLable6.Text = AppCommon.GetText("C0080");
            myLable8.Text = AppCommon.GetText("C0081");
            myLable7.Text = AppCommon.GetText("C0082");
            myLable1.Text = AppCommon.GetText("C0083");
            btn_Geq.Text = AppCommon.GetText("C0001");
            btn_Peq.Text = AppCommon.GetText("C0002");
            myLable21.Text = AppCommon.GetText("C0056");
            myLable22.Text = AppCommon.GetText("C0095");
            btn_Reset.Text = AppCommon.GetText("C0008");
            btn_Bypass.Text = AppCommon.GetText("C0009");
            myLable11.Text = AppCommon.GetText("C0084");
            myLable13.Text = AppCommon.GetText("C0085");
            myLable17.Text = AppCommon.GetText("C0085");
            myLable14.Text = AppCommon.GetText("C0086");
            myLable18.Text = AppCommon.GetText("C0086");
            myLable16.Text = AppCommon.GetText("C0084");
            myLable22.Text = AppCommon.GetText("C0057");
            myLable12.Text = AppCommon.GetText("C0108");
            myLable15.Text = AppCommon.GetText("C0109");

            _dicTypeList.Clear();
            string dtl = AppCommon.GetText("C0094");
            string[] er = dtl.Split(';');
            foreach (string _e in er)
            {
                string[] _r = _e.Split('|');
                _dicTypeList.Add(_r[0], _r[1]);
            }

            // The Par values and item names are the language-independent keys, so the type buttons
            // and menu items can be relabelled without losing the selection.
            type_H.Text = _dicTypeList[type_H.Par.ToString()];
            type_L.Text = _dicTypeList[type_L.Par.ToString()];
            ButterWorth.Text = _dicTypeList[ButterWorth.Name];
            Bessel.Text = _dicTypeList[Bessel.Name];
            Linkwitz.Text = _dicTypeList[Linkwitz.Name];
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. Windows paints the form and its children through
                // one off-screen buffer, which reduces flicker when many controls redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void Frm003_Resize(object sender, EventArgs e)
        {
            // Only the type menu is resized here. The slope menu is sized from AppCommon.NewX and
            // NewY each time btn_slope_Click builds it.
            AppCommon.SetMenuSize(pMenu_Type, 5);
        }
    }
}
