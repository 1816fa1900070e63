/*
 * Tests the mixer page through the running program. OpenMixer selects output 0. Type enters a
 * level through a bar's box. Clicking a route button toggles an input, and Role sets a speaker
 * role on the channel strip. Each test then checks the same change in three places: the model's
 * MixList gain, the page's bars and button tags, and the payload of the last 0x1901 frame. Tests
 * share one program through AppHost, so the last test restores the Out0 role it changed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppClient;
using DevOpt;
using WinCtls;
using Xunit;
using static Tests.AppHost;

namespace Tests
{
    /// <summary>
    /// The mixer page (Frm005, opened with the main window's btn_Mix): its level bars, its route
    /// buttons, and the default mix that Frm004's speaker menu gives an output.
    /// </summary>
    public class MixTests
    {
        /// <summary>
        /// Looked up through AppHost on every use instead of being cached.
        /// </summary>
        static Frm005 Mix { get { return AppHost.Page<Frm005>(); } }

        /// <summary>Opens the mixer from the main window on output 0.</summary>
        static void OpenMixer()
        {
            // Waits first so earlier work is not still running when the page buttons are clicked.
            AppHost.WaitIdle();
            Click(AppHost.Main, "btn_Home");
            Click(AppHost.Main, "btn_Mix");
            // Selects output 0, which every test here reads its gains from.
            Click(Mix, "Out0");
        }

        /// <summary>Types a level into a bar's box: the value, then its ValueChanged, as Enter does.</summary>
        static void Type(MixBar bar, float value)
        {
            AppHost.Ui(() =>
            {
                UpDownText up = Ctl<UpDownText>(bar, "upText");
                up.Value = value;
                // Reads the event's backing delegate through reflection and calls it, so the
                // handlers run as they would after Enter; if no handler is attached, the field is
                // null and the call throws.
                EventHandler h = (EventHandler)typeof(UpDownText)
                    .GetField("ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(up);
                h(up, EventArgs.Empty);
            });
        }

        static byte Gain(string chn, string key)
        {
            // Read inside AppHost.Ui, like every other model and control read in these tests.
            return AppHost.Ui(() => CSysMess.Dm.MixList[chn][key].Gain);
        }

        [Fact]
        public void InputLevel_OnOutput0_IsWrittenToTheModelAndSentAsMixSet()
        {
            OpenMixer();
            // The count is taken before the change so that the wait below can tell when a new
            // frame has gone out.
            int sent = Count(0x1901);
            Type(Ctl<MixBar>(Mix, "In3"), 37);
            AppHost.WaitFor(() => Count(0x1901) > sent);
            AppHost.WaitIdle();

            Assert.Equal(37, Gain("Out0", "In3"));
            byte[] p = LastPayload(0x1901);
            // The frame starts with 0 and the number of inputs in Out0, so with the model's inputs
            // n the first two bytes are {0, n}.
            int n = AppHost.Ui(() => CSysMess.Dm.MixList["Out0"].Count);
            Assert.Equal(new byte[] { 0, (byte)n }, p.Take(2).ToArray());
            // Input gains follow from index 2 in key order, so In3's level sits at index 2 + 3.
            Assert.Equal(37, p[2 + 3]);
            // A tag of 1 marks the route button as on once its level is above zero.
            Assert.Equal(1, AppHost.Ui(() => Convert.ToInt32(Ctl<MyBaseButton>(Mix, "In3").Tag.ToString())));
        }

        [Fact]
        public void RouteButton_TogglesTheInputOnAndOff_AndSendsMixSet()
        {
            OpenMixer();
            // Zeroing In5 first and waiting until no In5 button is tagged "1" makes the first
            // click below turn the route on, whatever state earlier tests left.
            Type(Ctl<MixBar>(Mix, "In5"), 0);
            AppHost.WaitFor(() => AppHost.Ui(() => !Mix.Controls.Find("In5", true).OfType<MyBaseButton>().Any(b => b.Tag.ToString() == "1")));
            AppHost.WaitIdle();

            // Turning a route on sets it to 100, and the model, the bar and the frame byte for In5
            // must all agree.
            Click(Mix, "In5");
            AppHost.WaitIdle();
            Assert.Equal(100, Gain("Out0", "In5"));
            Assert.Equal(100f, AppHost.Ui(() => Ctl<MixBar>(Mix, "In5").Value));
            Assert.Equal(100, LastPayload(0x1901)[2 + 5]);

            // A second click turns the same route off and sends 0 in the same frame position.
            Click(Mix, "In5");
            AppHost.WaitIdle();
            Assert.Equal(0, Gain("Out0", "In5"));
            Assert.Equal(0, LastPayload(0x1901)[2 + 5]);
        }

        [Fact]
        public void SpeakerRoleFromTheChannelStrip_ShowsItsDefaultMixOnTheMixer()
        {
            OpenMixer();
            // The speaker role is set from the main window's home page, so the mixer is left and
            // reopened afterwards.
            Click(AppHost.Main, "btn_Home");
            Role("Out0", "ts_2_3_7");    // centre, full range: half of each source's first pair
            AppHost.WaitIdle();
            Click(AppHost.Main, "btn_Mix");

            Assert.Equal(50, Gain("Out0", "In0"));
            Assert.Equal(50, Gain("Out0", "In1"));
            Assert.Equal(0, Gain("Out0", "In2"));
            AppHost.Ui(() =>
            {
                Assert.Equal("Out0", Mix.Chn);
                foreach (string key in new[] { "In0", "In1", "In2" })
                {
                    Assert.Equal(CSysMess.Dm.MixList["Out0"][key].Gain, Ctl<MixBar>(Mix, key).Value);
                    // Each route button's tag follows its gain: "1" for any gain above zero, "0"
                    // for zero.
                    Assert.Equal(CSysMess.Dm.MixList["Out0"][key].Gain > 0 ? "1" : "0", Ctl<MyBaseButton>(Mix, key).Tag.ToString());
                }
            });
            // Payload bytes 2 to 4 are the gains of In0, In1 and In2: 50, 50 and 0.
            Assert.Equal(new byte[] { 50, 50, 0 }, LastPayload(0x1901).Skip(2).Take(3).ToArray());

            // The program is shared with later tests, so Out0's role is put back before this test
            // ends.
            Click(AppHost.Main, "btn_Home");
            Role("Out0", "ts_0_1_4");    // back to front left tweeter
            AppHost.WaitIdle();
        }
    }
}
