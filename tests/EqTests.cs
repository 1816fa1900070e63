using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppClient;
using DevOpt;
using Xunit;
using static Tests.AppHost;

namespace Tests
{
    /// <summary>
    /// The EQ page (Frm002 in Frm001's pnl_Eq), driven through its band strips and through the
    /// buttons of Frm003 and Frm004 that reach it, against the stand-in amplifier.
    /// </summary>
    public class EqTests
    {
        static Frm002 Eq { get { return AppHost.Page<Frm002>(); } }

        /// <summary>Types a value into an UpDownText: the value, then its ValueChanged, as Enter does.</summary>
        static void Type(Control up, float value)
        {
            AppHost.Ui(() =>
            {
                ((UpDownText)up).Value = value;
                EventHandler h = (EventHandler)typeof(UpDownText)
                    .GetField("ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(up);
                h(up, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Copies a band of a channel's EQ list from the model, on the UI thread.
        /// </summary>
        static P_Eq Band(string chn, int i)
        {
            return AppHost.Ui(() => CSysMess.Dm.EqList[chn][i].Copy());
        }

        /// <summary>
        /// Channel number taken from the page's channel name, e.g. "Out3" gives 3; byte 1 of each
        /// EQ payload checked here holds it.
        /// </summary>
        static byte Ch { get { return byte.Parse(AppHost.Ui(() => Eq.Chn).Replace("Out", "")); } }

        /// <summary>The home page (Frm001 with the EQ page) in front, as btn_Home shows it.</summary>
        static void Home()
        {
            AppHost.WaitIdle();
            Click(AppHost.Main, "btn_Home");
        }

        /// <summary>The product's default band frequencies and Q (devs: eqfc, eqq).</summary>
        static DataRow Devs()
        {
            // Row of the device table for the current product id; eqfc is a comma list of band
            // frequencies, and eqq is one Q shared by all bands.
            return AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId + "'")[0];
        }

        [Fact]
        public void BandGainEdit_IsSentAsChEqSetAndWrittenToTheModel()
        {
            Home();
            string chn = AppHost.Ui(() => Eq.Chn);
            Type(Ctl(Ctl(Eq, "eq_4"), "upText_Gain"), 6.5f);
            AppHost.WaitIdle();

            // 6.5 dB is stored in hundredths: 650.
            Assert.Equal(650, Band(chn, 4).Gain);
            byte[] p = LastPayload(0x0701);
            // 0x0701 payload: 0, channel, band 4, then Fc as a UInt16 at offset 4 and gain as an
            // Int16 at offset 6.
            Assert.Equal(new byte[] { 0, Ch, 4 }, p.Take(3).ToArray());
            Assert.Equal(Band(chn, 4).Fc, BitConverter.ToUInt16(p, 4));
            Assert.Equal(650, BitConverter.ToInt16(p, 6));
        }

        [Fact]
        public void FcSliderBounds_AreLogScaledLikeItsValue()
        {
            int[] range = AppHost.Ui(() =>
            {
                using (EqControl eq = new EqControl())
                {
                    eq.ValueType = EqControl.ChangeType.Fc;
                    eq.MaxValue = 20000;
                    eq.MinValue = 20;
                    WinCtls.MyNewTrackBar bar = Field<WinCtls.MyNewTrackBar>(eq, "tBar");
                    return new[] { bar.Minimum, bar.Maximum };
                }
            });
            // The slider works on a log scale scaled by 100000: log10(20) = 1.30103 gives 130103,
            // and log10(20000) = 4.30103 gives 430103.
            Assert.Equal(new[] { 130103, 430103 }, range);
        }

        [Fact]
        public void ResetEq_PutsEveryBandBackToItsDefaults_AndSendsThem()
        {
            Home();
            string chn = AppHost.Ui(() => Eq.Chn);
            Type(Ctl(Ctl(Eq, "eq_2"), "upText_Gain"), -4f);
            Type(Ctl(Ctl(Eq, "eq_2"), "upText_Fc"), 777f);
            AppHost.WaitIdle();
            Assert.Equal(777, Band(chn, 2).Fc);

            // 0x0702 frames are counted first, so the test can show that the reset sends exactly
            // one.
            int sent = Count(0x0702);
            // Yes answers the confirmation that btn_Reset asks.
            AppHost.Answer(DialogResult.Yes);
            Click(AppHost.Page<Frm003>(), "btn_Reset");
            AppHost.WaitIdle();

            DataRow row = Devs();
            string[] fcs = row["eqfc"].ToString().Split(',');
            short q = short.Parse(row["eqq"].ToString());
            int n = AppHost.Ui(() => CSysMess.Dm.EqList[chn].Count);
            for (int i = 0; i < n; i++)
            {
                Assert.Equal(0, Band(chn, i).Gain);
                Assert.Equal(ushort.Parse(fcs[i]), Band(chn, i).Fc);
                Assert.Equal(q, Band(chn, i).Q);
            }
            Assert.Equal(sent + 1, Count(0x0702));
            byte[] p = LastPayload(0x0702);
            Assert.Equal(new byte[] { 0, Ch, (byte)n }, p.Take(3).ToArray());
            // Band i's Fc sits at 4 + 8i and its gain at 6 + 8i, so band 2 is read at 20 and 22.
            Assert.Equal(ushort.Parse(fcs[2]), BitConverter.ToUInt16(p, 4 + 2 * 8));
            Assert.Equal(0, BitConverter.ToInt16(p, 6 + 2 * 8));
            Assert.Equal(0f, AppHost.Ui(() => ((EqControl)Ctl(Eq, "eq_2")).Gain));
        }

        [Fact]
        public void BypassAll_ThenOneBandOn_ThenRestore_KeepsFrm003ButtonInStep()
        {
            Home();
            Frm003 f3 = AppHost.Page<Frm003>();
            string chn = AppHost.Ui(() => Eq.Chn);
            int n = AppHost.Ui(() => CSysMess.Dm.EqList[chn].Count);
            Func<bool> red = () => AppHost.Ui(() => Ctl(f3, "btn_Bypass").ForeColor == Color.Red);
            Func<int, bool> all = bp => AppHost.Ui(() => CSysMess.Dm.EqList[chn].Values.All(e => e.Bypass == bp));
            // Starts with no band bypassed and lets Frm003 read that state, so the first click
            // bypasses all bands.
            AppHost.Ui(() => Eq.BypassEq(false));
            AppHost.Ui(() => f3.SetBypass());

            Click(f3, "btn_Bypass");
            AppHost.WaitIdle();
            Assert.True(all(1));
            Assert.True(red());
            byte[] p = LastPayload(0x0703);
            Assert.Equal(new byte[] { 0, Ch, (byte)n }, p.Take(3).ToArray());
            // After the three leading bytes, the 0x0703 payload holds one bypass byte per band.
            Assert.All(p.Skip(3), b => Assert.Equal(1, b));

            // One band switched back on through its own button: the panel button is no longer red.
            Click(Ctl(Eq, "eq_0"), "btn_Bp");
            AppHost.WaitIdle();
            Assert.Equal(0, Band(chn, 0).Bypass);
            // The single-band 0x0701 frame carries the bypass flag at byte 11.
            Assert.Equal(0, LastPayload(0x0701)[11]);
            Assert.False(red());

            Click(f3, "btn_Bypass");   // not all bypassed: bypass all again
            Click(f3, "btn_Bypass");   // all bypassed: restore
            AppHost.WaitIdle();
            Assert.True(all(0));
            Assert.False(red());
            Assert.All(LastPayload(0x0703).Skip(3), b => Assert.Equal(0, b));
        }

        [Fact]
        public void GeqEditsGainOnly_AtDefaultFrequencies_PeqEditsAll()
        {
            Home();
            Frm003 f3 = AppHost.Page<Frm003>();
            string chn = AppHost.Ui(() => Eq.Chn);
            Click(f3, "btn_Peq");
            // Band 7's default frequency from the device table; in PEQ mode the test moves it 11
            // Hz away.
            ushort fc7 = ushort.Parse(Devs()["eqfc"].ToString().Split(',')[7]);
            Type(Ctl(Ctl(Eq, "eq_7"), "upText_Fc"), fc7 + 11);
            Type(Ctl(Ctl(Eq, "eq_7"), "upText_Gain"), 3f);
            AppHost.WaitIdle();
            Assert.Equal(fc7 + 11, Band(chn, 7).Fc);

            // Yes confirms the switch to GEQ. Band 7 goes back to its default Fc, keeps its 3 dB
            // (300) gain, and all bands are sent as 0x0702.
            AppHost.Answer(DialogResult.Yes);
            Click(f3, "btn_Geq");
            AppHost.WaitIdle();
            Assert.False(AppHost.Ui(() => ((EqControl)Ctl(Eq, "eq_7")).Peq));
            Assert.False(AppHost.Ui(() => Ctl(Ctl(Eq, "eq_7"), "upText_Fc").Enabled));
            Assert.Equal(fc7, Band(chn, 7).Fc);
            Assert.Equal(300, Band(chn, 7).Gain);
            Assert.Equal(fc7, BitConverter.ToUInt16(LastPayload(0x0702), 4 + 7 * 8));

            Click(f3, "btn_Peq");
            Assert.True(AppHost.Ui(() => ((EqControl)Ctl(Eq, "eq_7")).Peq));
            Assert.True(AppHost.Ui(() => Ctl(Ctl(Eq, "eq_7"), "upText_Q").Enabled));
        }

        /// <summary>Topmost y of the curve's colour in the column of frequency f, or -1.</summary>
        static int CurveY(double f)
        {
            return AppHost.Ui(() =>
            {
                Bitmap bmp = (Bitmap)((PictureBox)Ctl(Eq, "pic_Curve")).Image;
                // Maps a frequency to the plot's x on a three-decade log axis from 20 Hz, starting
                // at pixel 30 across the width less 34; 100 Hz gives 30 + log10(5)/3 × (w − 34),
                // about 23% of the way.
                int x = 30 + (int)(Math.Log10(f / 20) / 3 * (bmp.Width - 34));
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == Color.FromArgb(0, 192, 0).ToArgb()) return y;
                return -1;
            });
        }

        [Fact]
        public void HighPassChange_RedrawsTheCurveFromTheModel()
        {
            Home();
            Click(Ctl(AppHost.Page<Frm004>(), "Out0"), "btn_Text");   // a channel whose low-pass leaves room
            Frm003 f3 = AppHost.Page<Frm003>();
            string chn = AppHost.Ui(() => Eq.Chn);
            ushort old = AppHost.Ui(() => CSysMess.Dm.HpList[chn].Fc);
            Control upH = Ctl(f3, "upTxt_H");

            Type(upH, 20);      // high-pass off
            int yOff = CurveY(100);
            Type(upH, 1000);    // high-pass on at 1 kHz: 100 Hz falls far down
            int yOn = CurveY(100);
            AppHost.WaitIdle();

            Assert.Equal(1000, AppHost.Ui(() => CSysMess.Dm.HpList[chn].Fc));
            Assert.Equal(0, AppHost.Ui(() => CSysMess.Dm.HpList[chn].Bypass));
            // Moving the high-pass to 1 kHz must drop the curve at 100 Hz by more than 40 pixels.
            Assert.True(yOff >= 0 && yOn > yOff + 40, "curve at 100 Hz: " + yOff + " -> " + yOn);
            // Puts the channel's high-pass back for later tests.
            Type(upH, old);
            AppHost.WaitIdle();
        }

        [Fact]
        public void ChoosingAChannelOnTheStrip_ShowsThatChannelsBands()
        {
            Home();
            Frm004 f4 = AppHost.Page<Frm004>();
            // Distinctive values are written to Out2's band 5 in the model only, with no frame
            // sent, so seeing them on the page shows that it reads the model when the channel
            // changes.
            AppHost.Ui(() => { CSysMess.Dm.EqList["Out2"][5].Gain = -725; CSysMess.Dm.EqList["Out2"][5].Fc = 190; });

            Click(Ctl(f4, "Out2"), "btn_Text");
            Assert.Equal("Out2", AppHost.Ui(() => Eq.Chn));
            Assert.Equal(-725, AppHost.Ui(() => ((EqControl)Ctl(Eq, "eq_5")).DevGain));
            Assert.Equal(190, AppHost.Ui(() => ((EqControl)Ctl(Eq, "eq_5")).DevFc));

            // Switching back to Out0 must replace them with Out0's band 5.
            Click(Ctl(f4, "Out0"), "btn_Text");
            Assert.Equal("Out0", AppHost.Ui(() => Eq.Chn));
            Assert.Equal(AppHost.Ui(() => CSysMess.Dm.EqList["Out0"][5].Gain),
                AppHost.Ui(() => ((EqControl)Ctl(Eq, "eq_5")).DevGain));
        }
    }
}
