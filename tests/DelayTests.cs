using System;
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
    /// The delay-alignment page (Frm011, opened with the main window's btn_Delay_Link): one
    /// speaker per output with its delay, against the channel strip (Frm004) and the stand-in.
    /// </summary>
    public class DelayTests
    {
        static Frm011 Delay { get { return AppHost.Page<Frm011>(); } }

        /// <summary>
        /// Waits for idle, then clicks btn_Home before btn_Delay_Link, so the delay page always
        /// opens from the home page.
        /// </summary>
        static void OpenDelay()
        {
            AppHost.WaitIdle();
            Click(AppHost.Main, "btn_Home");
            Click(AppHost.Main, "btn_Delay_Link");
        }

        /// <summary>
        /// Finds the strip control named after the channel (e.g. "Out1") on Frm004; callers cast it
        /// to MyNiceTextBar to read its DelayValue.
        /// </summary>
        static Control Bar(string chn)
        {
            return Ctl<MyNiceTextBar>(AppHost.Page<Frm004>(), chn);
        }

        [Fact]
        public void DelayTypedInCm_IsStoredInHundredthsOfMs_SentAsChDelaySet_AndShownOnTheStrip()
        {
            // Keeps the current unit so the last line can put it back for later tests.
            string unit = AppHost.Ui(() => CSysMess.SystemSet.DelayUnit);
            AppHost.Ui(() => CSysMess.SystemSet.DelayUnit = "cm");    // as chosen on the strip's unit menu
            OpenDelay();

            SpeakControl spk = Ctl<SpeakControl>(Delay, "Out1");
            AppHost.Ui(() =>
            {
                UpDownText up = Ctl<UpDownText>(spk, "upText");
                up.Value = 68;    // 68 cm at 340 m/s is 2 ms
                // The private ValueChanged delegate is fetched by reflection and invoked directly,
                // so the page's handler runs as it does after a typed entry.
                EventHandler h = (EventHandler)typeof(UpDownText)
                    .GetField("ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(up);
                h(up, EventArgs.Empty);
            });
            // Waits for a 0x0501 frame with channel 1 in byte 1 and 200 as a little-endian UInt16
            // at offset 2: 68 cm is 2 ms, stored in hundredths of a millisecond, 2 × 100 = 200.
            AppHost.WaitFor(() => { byte[] p = LastPayloadOrNull(); return p != null && p[1] == 1 && BitConverter.ToUInt16(p, 2) == 200; });
            AppHost.WaitIdle();

            Assert.Equal(200, AppHost.Ui(() => CSysMess.Dm.DelayList["Out1"].Time));
            // The first four payload bytes are 0, channel 1, then 200 low byte first (200, 0).
            Assert.Equal(new byte[] { 0, 1, 200, 0 }, LastPayload(0x0501).Take(4).ToArray());
            Click(AppHost.Main, "btn_Home");
            Assert.Equal(200f, AppHost.Ui(() => ((MyNiceTextBar)Bar("Out1")).DelayValue));

            // With the unit switched to ms, the reopened page shows the same stored 200 as 2.
            AppHost.Ui(() => CSysMess.SystemSet.DelayUnit = "ms");
            Click(AppHost.Main, "btn_Delay_Link");
            Assert.Equal(2f, AppHost.Ui(() => spk.Value));
            AppHost.Ui(() => CSysMess.SystemSet.DelayUnit = unit);
        }

        [Fact]
        public void PressOnASpeakersDelayBox_IsOneMouseDown()
        {
            OpenDelay();
            SpeakControl spk = Ctl<SpeakControl>(Delay, "Out1");
            // Counts the MouseDown events that reach the SpeakControl when its inner text box's
            // private txt_MouseDown is invoked once; a single press must arrive exactly once.
            int downs = AppHost.Ui(() =>
            {
                int n = 0;
                MouseEventHandler h = (s, e) => n++;
                spk.MouseDown += h;
                UpDownText up = Ctl<UpDownText>(spk, "upText");
                typeof(UpDownText).GetMethod("txt_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(up, new object[] { up, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                spk.MouseDown -= h;
                return n;
            });
            Assert.Equal(1, downs);
        }

        /// <summary>
        /// Returns the newest 0x0501 payload, or null while no written frame has that command word
        /// (the UInt16 at offset 4); Written is locked while it is scanned.
        /// </summary>
        static byte[] LastPayloadOrNull()
        {
            lock (StandInAmplifier.Written)
                return StandInAmplifier.Written.Any(w => BitConverter.ToUInt16(w, 4) == 0x0501) ? LastPayload(0x0501) : null;
        }

        [Fact]
        public void OutputSetToOff_IsShownAsUnused()
        {
            OpenDelay();
            // Out7 starts in use; setting its role to ts_0 on the home page must disable it here.
            Assert.True(AppHost.Ui(() => Ctl<SpeakControl>(Delay, "Out7").Used));
            Click(AppHost.Main, "btn_Home");
            Role("Out7", "ts_0");
            AppHost.WaitIdle();
            Click(AppHost.Main, "btn_Delay_Link");

            AppHost.Ui(() =>
            {
                SpeakControl spk = Ctl<SpeakControl>(Delay, "Out7");
                Assert.False(spk.Used);
                Assert.False(spk.Enabled);
                // The output's label must contain the page's lbl_Off text.
                Assert.Contains(Ctl<Control>(Delay, "lbl_Off").Text, Ctl<Control>(Delay, "lbl_Out7").Text);
            });

            Click(AppHost.Main, "btn_Home");
            Role("Out7", "ts_3_8_2");    // back to the right sub
            AppHost.WaitIdle();
        }
    }
}
