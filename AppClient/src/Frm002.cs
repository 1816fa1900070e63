using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using DevOpt;

namespace AppClient
{
    /// <summary>
    /// EQ page: the response curve of the current output above one EqControl per band.
    /// </summary>
    public partial class Frm002 : BaseForm, IForm, ILangForm
    {
        /// <summary>
        /// The output shown ("OutN"). The callers call RefreshForm after setting it.
        /// </summary>
        public string Chn
        {
            get { return _chn; }
            set { _chn = value; }
        }
        string _chn = "Out0";
        bool _isGeq = false;
        List<EqControl> _bars = new List<EqControl>();
        List<string> hltpList = new List<string>();
        string[] _eqfc = new string[0];
        short _eqq = 0;
        // -3 dB frequency of the delay-normalised Bessel low-pass of order n (index n).
        static readonly double[] _bessel3dB = { 1, 1, 1.3617, 1.7557, 2.1139, 2.4274, 2.7034, 2.9517, 3.1796 };
        static readonly int[] _gridFc = { 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000 };

        public Frm002()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the defaults of the connected product and builds one strip per band of Out0.
        /// </summary>
        public void InitilFrom()
        {
            _chn = "Out0";
            DataRow[] rows = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            if (rows.Length == 0) return;
            // The HP/LP part of typelist (before '|'): a position is the filter Type byte.
            hltpList = rows[0]["typelist"].ToString().Replace("\n", "").Split('|')[0].Split(',').ToList();
            _eqfc = rows[0]["eqfc"].ToString().Split(',');
            _eqq = Convert.ToInt16(rows[0]["eqq"].ToString());

            int count = CSysMess.Dm.EqList[_chn].Keys.Count;
            if (_bars.Count != count)
            {
                foreach (EqControl b in _bars)
                {
                    Controls.Remove(b);
                    b.Dispose();
                }
                _bars.Clear();
                for (int i = 0; i < count; i++)
                {
                    EqControl eq = new EqControl();
                    eq.Name = "eq_" + i.ToString();
                    eq.Size = new Size(32, 174);
                    eq.IndexText = (i + 1).ToString();
                    eq.ValueType = EqControl.ChangeType.Gain;
                    eq.TabStop = false;
                    eq.ValueChanged += new EventHandler(eq_ValueChanged);
                    eq.BypassButtonClick += new EventHandler(eq_BypassButtonClick);
                    eq.MouseDown += new MouseEventHandler(eq_MouseDown);
                    // Tag keeps the unscaled geometry, as Frm004 does for its bars, so that
                    // AppCommon.SetControls scales the strip's children on every resize.
                    eq.Tag = eq.Width + ":" + eq.Height + ":0:0:" + eq.Font.Size;
                    AppCommon.SetTag(eq);
                    AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, eq);
                    Controls.Add(eq);
                    _bars.Add(eq);
                }
            }
            SetControl();
        }

        public void RefreshForm()
        {
            for (int i = 0; i < _bars.Count; i++)
            {
                P_Eq p = CSysMess.Dm.EqList[_chn][i];
                _bars[i].DevFc = p.Fc;
                _bars[i].DevQ = p.Q;
                _bars[i].DevGain = p.Gain;
                _bars[i].Bypass = p.Bypass;
                _bars[i].Peq = !_isGeq;
            }
            DrawCurve();
        }

        /// <summary>
        /// Redraws the curve after a change of the high- or low-pass filter.
        /// </summary>
        public void RefreshHlp()
        {
            DrawCurve();
        }

        /// <summary>
        /// Every band back to 0 dB with the product's default frequency and Q.
        /// </summary>
        public void ResetEq()
        {
            SetDefault(true);
        }

        /// <summary>
        /// Every band back to the default frequency and Q (and to 0 dB when gain), sent.
        /// </summary>
        void SetDefault(bool gain)
        {
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                if (gain) CSysMess.Dm.EqList[_chn][i].Gain = 0;
                CSysMess.Dm.EqList[_chn][i].Fc = Convert.ToUInt16(_eqfc[i]);
                CSysMess.Dm.EqList[_chn][i].Q = _eqq;
            }
            SendBands(false);
        }

        /// <summary>
        /// Bypasses every band (true) or switches every band back on (false).
        /// </summary>
        public void BypassEq(bool bypass)
        {
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                CSysMess.Dm.EqList[_chn][i].Bypass = bypass ? (byte)1 : (byte)0;
            }
            SendBands(true);
        }

        /// <summary>
        /// PEQ bands edit gain, frequency and Q; GEQ bands gain only, at the default frequencies
        /// and Q (the switch to GEQ resets them, as M0011 warns).
        /// </summary>
        public void SetEqMode(bool isGeq)
        {
            _isGeq = isGeq;
            if (isGeq) SetDefault(false);
            else RefreshForm();
        }

        /// <summary>
        /// Lays the curve, the row labels and the strips out over the page's current size.
        /// </summary>
        public void SetControl()
        {
            int h = (int)(174 * AppCommon.NewY);
            int lw = (int)(56 * AppCommon.NewX);
            int top = ClientSize.Height - h - 2;
            int w = _bars.Count == 0 ? 0 : (ClientSize.Width - lw - 2) / _bars.Count;
            pic_Curve.SetBounds(2, 2, ClientSize.Width - 4, top - 4);
            pnl_Lbl.SetBounds(0, top, lw, h);
            for (int i = 0; i < _bars.Count; i++)
            {
                _bars[i].SetBounds(lw + i * w, top, w, h);
            }
            DrawCurve();
        }

        void eq_ValueChanged(object sender, EventArgs e)
        {
            EqControl eq = sender as EqControl;
            int i = _bars.IndexOf(eq);
            P_Eq p = CSysMess.Dm.EqList[_chn][i];
            p.Gain = eq.DevGain;
            p.Fc = eq.DevFc;
            p.Q = eq.DevQ;
            p.Bypass = eq.Bypass;

            byte[] write = null;
            AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, byte.Parse(_chn.Replace("Out", "")), (byte)i, p, true, ref write);
            // The linked partner channel follows, as Frm003 does for the filters.
            string chn = AppCommon.FindOtherChannel(_chn);
            if (chn != "")
            {
                CSysMess.Dm.EqList[chn][i] = p.Copy();
                AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, byte.Parse(chn.Replace("Out", "")), (byte)i, CSysMess.Dm.EqList[chn][i], true, ref write);
            }
            DrawCurve();
        }

        void eq_BypassButtonClick(object sender, EventArgs e)
        {
            eq_ValueChanged(sender, e);
            // Frm003's bypass button is red only while every band is bypassed.
            Frm003 f3 = AppCommon.OpenForm["Frm003"] as Frm003;
            f3.SetBypass();
        }

        void eq_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (EqControl b in _bars)
            {
                if (b != sender) b.Activity = false;
            }
        }

        /// <summary>
        /// Sends all bands of the channel (only their bypass flags when bpOnly), and the same to
        /// the linked partner channel.
        /// </summary>
        void SendBands(bool bpOnly)
        {
            byte[] write = null;
            foreach (string chn in new string[] { _chn, AppCommon.FindOtherChannel(_chn) })
            {
                if (chn == "") continue;
                if (chn != _chn)
                {
                    for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
                        CSysMess.Dm.EqList[chn][i] = CSysMess.Dm.EqList[_chn][i].Copy();
                }
                byte ch = byte.Parse(chn.Replace("Out", ""));
                if (bpOnly)
                    AmFunBuild.ChEqMultiBpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.EqList[chn], true, ref write);
                else
                    AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.EqList[chn], true, ref write);
            }
            RefreshForm();
        }

        /// <summary>
        /// The channel's response in dB at f: its EQ bands (peaking) plus its high- and low-pass.
        /// </summary>
        double Response(double f)
        {
            double db = 0;
            foreach (P_Eq p in CSysMess.Dm.EqList[_chn].Values)
            {
                if (p.Bypass == 1 || p.Q <= 0 || p.Fc == 0) continue;
                double w = f / p.Fc;
                double a = Math.Pow(10, p.Gain / 100.0 / 40);
                double q = p.Q / 100.0;
                double x = (1 - w * w) * (1 - w * w);
                db += 10 * Math.Log10((x + Math.Pow(w * a / q, 2)) / (x + Math.Pow(w / (a * q), 2)));
            }
            P_Hlp hp = CSysMess.Dm.HpList[_chn];
            P_Hlp lp = CSysMess.Dm.LpList[_chn];
            if (hp.Bypass == 0) db += FilterDb(hp.Type, hp.Fc / f);
            if (lp.Bypass == 0) db += FilterDb(lp.Type, f / lp.Fc);
            return db;
        }

        /// <summary>
        /// Low-pass magnitude in dB at w = f/fc (fc/f gives the high-pass) for a typelist entry
        /// such as "Linkwitz_24dB/Oct".
        /// </summary>
        double FilterDb(byte type, double w)
        {
            if (type >= hltpList.Count) return 0;
            string[] t = hltpList[type].Split('_');
            int n = int.Parse(t[1].Substring(0, t[1].IndexOf("dB"))) / 6;
            if (t[0] == "Linkwitz")
                return -20 * Math.Log10(1 + Math.Pow(w, n));
            if (t[0] != "Bessel")
                return -10 * Math.Log10(1 + Math.Pow(w, 2 * n));
            // Bessel: theta_n(0) / theta_n(j*w*k), theta_n the reverse Bessel polynomial.
            double wk = w * _bessel3dB[Math.Min(n, 8)];
            double re = 0, im = 0, a0 = 0;
            for (int k = 0; k <= n; k++)
            {
                double a = Fact(2 * n - k) / (Math.Pow(2, n - k) * Fact(k) * Fact(n - k));
                if (k == 0) a0 = a;
                double m = a * Math.Pow(wk, k);
                if (k % 4 == 0) re += m;
                else if (k % 4 == 1) im += m;
                else if (k % 4 == 2) re -= m;
                else im -= m;
            }
            return 20 * Math.Log10(a0 / Math.Sqrt(re * re + im * im));
        }

        static double Fact(int n)
        {
            double r = 1;
            for (int i = 2; i <= n; i++) r *= i;
            return r;
        }

        /// <summary>
        /// Draws the grid and the response curve (20 Hz..20 kHz on a log axis, -20..+20 dB) into
        /// pic_Curve's image.
        /// </summary>
        void DrawCurve()
        {
            int w = pic_Curve.ClientSize.Width;
            int h = pic_Curve.ClientSize.Height;
            if (w < 40 || h < 30 || CSysMess.Dm == null || !CSysMess.Dm.EqList.ContainsKey(_chn)) return;
            int left = 30, bottom = 14;
            int pw = w - left - 4, ph = h - bottom - 6;
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen grid = new Pen(Color.FromArgb(30, 55, 80)))
            using (Pen curve = new Pen(Color.FromArgb(0, 192, 0), 2))
            using (Font ft = new Font("Calibri", 7.5f))
            {
                g.Clear(pic_Curve.BackColor);
                foreach (int fc in _gridFc)
                {
                    float x = left + (float)(Math.Log10(fc / 20.0) / 3 * pw);
                    g.DrawLine(grid, x, 6, x, 6 + ph);
                    string s = fc >= 1000 ? (fc / 1000).ToString() + "k" : fc.ToString();
                    g.DrawString(s, ft, Brushes.DimGray, x - 8, h - bottom);
                }
                for (int db = -20; db <= 20; db += 5)
                {
                    float y = 6 + (20 - db) / 40f * ph;
                    g.DrawLine(grid, left, y, left + pw, y);
                    g.DrawString(db.ToString(), ft, Brushes.DimGray, 2, y - 6);
                }
                PointF[] pts = new PointF[pw + 1];
                for (int i = 0; i <= pw; i++)
                {
                    double db = Response(20 * Math.Pow(1000, i / (double)pw));
                    db = Math.Max(-20, Math.Min(20, db));
                    pts[i] = new PointF(left + i, 6 + (float)((20 - db) / 40 * ph));
                }
                g.DrawLines(curve, pts);
            }
            Image old = pic_Curve.Image;
            pic_Curve.Image = bmp;
            if (old != null) old.Dispose();
        }

        #region ILangForm 成员

        public void SetLanguage()
        {
            lbl_No.Text = AppCommon.GetText("C0400");
            lbl_Fc.Text = AppCommon.GetText("C0401");
            lbl_Q.Text = AppCommon.GetText("C0402");
            lbl_Gain.Text = AppCommon.GetText("C0403");
            lbl_Bp.Text = AppCommon.GetText("C0404");
        }

        #endregion
    }
}
