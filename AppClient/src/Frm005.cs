using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOpt;
using WinCtls;

namespace AppClient
{
    /// <summary>
    /// 混音混频: the inputs routed to one output (mix_In) and one level bar per input.
    /// </summary>
    public partial class Frm005 : BaseForm, IForm, ILangForm
    {
        private string _chn = "Out0";
        public string Chn
        {
            get { return _chn; }
            set { _chn = value; }
        }
        public Frm005()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one output button and one MixBar per input of the product. The constructor runs
        /// before CSysMess.Dm exists, so this is done here.
        /// </summary>
        public void InitilFrom()
        {
            _chn = "Out0";
            if (pnl_Mix.Controls.Count == CSysMess.Dm.MixList.Count + CSysMess.Dm.MixList["Out0"].Count + 4)
                return;
            for (int k = pnl_Mix.Controls.Count - 1; k >= 0; k--)
            {
                Control c = pnl_Mix.Controls[k];
                if (c is MixBar || c.Name.StartsWith("Out")) pnl_Mix.Controls.Remove(c);
            }
            int i = 0;
            foreach (string key in CSysMess.Dm.MixList.Keys)
            {
                MyBaseButton btn = new MyBaseButton();
                btn.Name = key;
                btn.Location = new Point(20, 40 + 36 * i++);
                btn.Size = new Size(160, 27);
                btn.ShowNice = true;
                btn.Radius = 2;
                btn.BaseColor = Color.FromArgb(0, 16, 31);
                btn.InnerBorderColor = Color.FromArgb(83, 87, 93);
                btn.ForeColor = Color.DarkGray;
                btn.TabStop = false;
                btn.Click += new EventHandler(btn_Out_Click);
                pnl_Mix.Controls.Add(btn);
            }
            i = 0;
            foreach (string key in CSysMess.Dm.MixList["Out0"].Keys)
            {
                MixBar bar = new MixBar();
                bar.Name = key;
                bar.Location = new Point(290, 37 + 36 * i++);
                bar.Size = new Size(606, 33);
                bar.MaxValue = 100;
                bar.MinValue = 0;
                bar.MouseWheelIncrement = 1;
                bar.LeftRightKeyIncrement = 1;
                bar.UpDownKeyIncrement = 1;
                bar.ValueChanged += new EventHandler(bar_ValueChanged);
                pnl_Mix.Controls.Add(bar);
            }
            // The route buttons In0..In11 stand beside the bars of the same inputs.
            mix_In.ShowNum = CSysMess.Dm.MixList["Out0"].Count;
            foreach (Control btn in mix_In.Controls)
                btn.Text = "In" + (int.Parse(btn.Name.Replace("In", "")) + 1).ToString();
            SetLanguage();
        }

        /// <summary>
        /// Shows the mix of output _chn: its route buttons and the level of every input.
        /// </summary>
        public void RefreshForm()
        {
            foreach (string key in CSysMess.Dm.MixList.Keys)
            {
                MyBaseButton btn = pnl_Mix.Controls[key] as MyBaseButton;
                if (btn == null)
                    return;
                M_OutMode om = CSysMess.Dm.OutModeList[key];
                btn.Text = "CH " + (int.Parse(key.Replace("Out", "")) + 1).ToString() + "  " + AppCommon.SetOutName(om.Site, om.Side, om.Spk);
                btn.BaseColor = key == _chn ? Color.FromArgb(150, 15, 118, 211) : Color.FromArgb(0, 16, 31);
            }
            mix_In.OutKey = _chn;
            mix_In.RouteList.Clear();
            foreach (string key in CSysMess.Dm.MixList[_chn].Keys)
            {
                MixBar bar = pnl_Mix.Controls[key] as MixBar;
                if (bar == null)
                    return;
                bar.Value = CSysMess.Dm.MixList[_chn][key].Gain;
                if (CSysMess.Dm.MixList[_chn][key].Gain > 0)
                    mix_In.RouteList.Add(key + "-" + _chn);
            }
            RefreshRoute();
        }

        /// <summary>
        /// MixControl keeps each route in its buttons' Tag (0/1). FrmMain's rescaling reads every
        /// Tag as a geometry string, so the page's panel gives up its Tag and is left out of it.
        /// </summary>
        private void RefreshRoute()
        {
            mix_In.RefreshRoute();
            foreach (MyBaseButton btn in mix_In.Items)
                btn.BaseColor = mix_In.RouteList.Contains(btn.Name + "-" + _chn) ? Color.FromArgb(150, 15, 118, 211) : Color.FromArgb(30, 30, 30);
            pnl_Mix.Tag = null;
        }

        public void SetLanguage()
        {
            lbl_Title.Text = AppCommon.GetText("C0027");
            lbl_Out.Text = AppCommon.GetText("C0450");
            lbl_In.Text = AppCommon.GetText("C0451");
            // C0030 names the sources ("1:High level;2:AUX") and the product's inputs column
            // their inputs ("1:In0,In1,In2,In3|2:In4,In5"): In5 is "AUX 2".
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (string src in AppCommon.GetText("C0030").Split(';'))
            {
                string[] ss = src.Split(':');
                names[ss[0]] = ss[1];
            }
            DataRow[] drs = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            Dictionary<string, string> inNames = new Dictionary<string, string>();
            foreach (string t in drs[0]["inputs"].ToString().Split('|'))
            {
                string[] ss = t.Split(':');
                string[] ins = ss[1].Split(',');
                for (int i = 0; i < ins.Length; i++)
                    inNames[ins[i]] = (names.ContainsKey(ss[0]) ? names[ss[0]] : "") + " " + (i + 1).ToString();
            }
            foreach (Control c in pnl_Mix.Controls)
            {
                if (c is MixBar)
                    ((MixBar)c).IText = inNames.ContainsKey(c.Name) ? inNames[c.Name] : c.Name;
            }
            RefreshForm();
        }

        private void btn_Out_Click(object sender, EventArgs e)
        {
            _chn = (sender as MyBaseButton).Name;
            RefreshForm();
        }

        /// <summary>
        /// A route switched on gets the full level, one switched off gets 0.
        /// </summary>
        private void mix_In_ItemClick(object sender, EventArgs e)
        {
            string key = mix_In.CurrKey;
            byte gain = mix_In.RouteList.Contains(key + "-" + _chn) ? (byte)100 : (byte)0;
            CSysMess.Dm.MixList[_chn][key].Gain = gain;
            (pnl_Mix.Controls[key] as MixBar).Value = gain;
            RefreshRoute();
            byte[] datalist = null;
            AmFunBuild.MixSet(CSysMess.Dm.DevInfo.ProId, byte.Parse(_chn.Replace("Out", "")), CSysMess.Dm.MixList[_chn], true, ref datalist);
        }

        private void bar_ValueChanged(object sender, EventArgs e)
        {
            MixBar bar = sender as MixBar;
            CSysMess.Dm.MixList[_chn][bar.Name].Gain = Convert.ToByte(bar.Value);
            string route = bar.Name + "-" + _chn;
            mix_In.RouteList.Remove(route);
            if (bar.Value > 0)
                mix_In.RouteList.Add(route);
            RefreshRoute();
            // Sent 200 ms after the last move, as the channel faders are.
            tm_Mix.Channel = _chn;
            tm_Mix.Enabled = true;
        }

        private void tm_Mix_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm_Mix.Enabled = false;
            byte[] datalist = null;
            byte ch = byte.Parse(tm_Mix.Channel.Replace("Out", ""));
            AmFunBuild.MixSet(CSysMess.Dm.DevInfo.ProId, ch, CSysMess.Dm.MixList[tm_Mix.Channel], true, ref datalist);
        }
    }
}
