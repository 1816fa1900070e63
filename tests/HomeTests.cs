/*
 * Exercises the home page: Frm003's filters, boosters, turn-on delay, noise gate and preset
 * buttons, and Frm004's channel strips. Tests type into boxes, click buttons and menu items,
 * answer dialogs, then read the payloads that StandInAmplifier.Written received after a Mark().
 * Each test begins with Home, which leaves the page logged in and unlinked, and many end by
 * undoing what they changed. Sent, Await and AwaitChain wait for frames and pick them by id, while
 * OnDialog and Answer must be set up before the click that opens a dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppClient;
using DevOpt;
using Xunit;
using static Tests.AppHost;

namespace Tests
{
    /// <summary>[home]: the left panel (Frm003) and the channel strip (Frm004) against the stand-in.</summary>
    public class HomeTests
    {
        /// <summary>
        /// Looked up anew through AppHost.Page on every use.
        /// </summary>
        static Frm003 F3 { get { return AppHost.Page<Frm003>(); } }
        static Frm004 F4 { get { return AppHost.Page<Frm004>(); } }
        /// <summary>
        /// Covers both private members and public ones reached by reflection on UpDownText and
        /// ToolStripItem.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A channel strip on Frm004, by name, such as "Out3" or "Main".
        /// </summary>
        static MyNiceTextBar Bar(string name)
        {
            return Ctl<MyNiceTextBar>(F4, name);
        }

        // Types text into an UpDownText and leaves it: its text box is validated.
        static void Type(UpDownText box, string text)
        {
            AppHost.Ui(() =>
            {
                // txt is UpDownText's private inner text box.
                TextBox txt = (TextBox)typeof(UpDownText).GetField("txt", Any).GetValue(box);
                txt.Text = text;
                // Calling the handler directly acts as the box losing focus, which is when its
                // text is taken.
                typeof(UpDownText).GetMethod("txt_Validated", Any).Invoke(box, new object[] { txt, EventArgs.Empty });
            });
        }

        static void Type(Control parent, string box, string text)
        {
            Type(Ctl<UpDownText>(parent, box), text);
        }

        // Opens a menu from its button, hovers the item's group (which sets what may be chosen) and clicks it.
        static void Menu(Control parent, string button, ContextMenuStrip menu, string item)
        {
            AppHost.Ui(() =>
            {
                Ctl<Button>(parent, button).PerformClick();
                // FindItem searches nested items, so an item inside a group can be named directly.
                ToolStripItem it = FindItem(menu.Items, item);
                if (it.OwnerItem != null)
                    typeof(ToolStripItem).GetMethod("OnMouseEnter", Any).Invoke(it.OwnerItem, new object[] { EventArgs.Empty });
                // Fails at once if the hover left the item disabled.
                Assert.True(it.Enabled);
                it.PerformClick();
                // Closed after the click, so the next Menu call opens it afresh.
                menu.Close();
            });
        }

        // Gives output chn a speaker role from its output label's menu.
        static void Role(string chn, string item)
        {
            Menu(Bar(chn), "btn_OutText", Field<ContextMenuStrip>(F4, "Menu_Fc"), item);
            // Lets the frames the role sends be written before the caller reads them.
            AppHost.WaitIdle();
        }

        // Runs a on the next modal dialog once it shows. Call it before the click.
        static void OnDialog(Action<Form> a)
        {
            AppHost.Ui(() =>
            {
                // Created on the UI thread inside AppHost.Ui, so its Tick runs there while the
                // dialog's modal loop pumps messages.
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += (s, e) =>
                {
                    Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dlg == null) return;
                    // Stopped and disposed before a runs, so it handles only the first modal
                    // dialog it sees.
                    t.Stop();
                    t.Dispose();
                    a(dlg);
                };
                t.Start();
            });
        }

        // Answers the next modal dialog with r; the list gets its texts.
        static List<string> Answer(DialogResult r)
        {
            List<string> seen = new List<string>();
            // The label texts are read when the dialog shows, so the list fills only after the
            // click; callers check it after that.
            OnDialog(d => { seen.AddRange(d.Controls.OfType<Label>().Select(l => l.Text)); d.DialogResult = r; });
            return seen;
        }

        // The home page, logged in and unlinked, as another test may have left it otherwise.
        static void Home()
        {
            AppHost.WaitIdle();
            // btn_Home is clicked even if the page is already shown, so it is in front for every
            // test.
            Click(AppHost.Main, "btn_Home");
            if (!AppHost.Ui(() => CSysMess.PresetAdmin)) Login();
            // The Main strip's output label toggles the left-right link, so clicking it while
            // linked unlinks.
            if (AppHost.Ui(() => AppCommon.LrLink)) Click(Bar("Main"), "btn_OutText");
        }

        static void Login()
        {
            // Set before the click, so the login dialog is closed with OK as soon as it shows.
            Answer(DialogResult.OK);
            AppHost.Ui(() => Field<ToolStripMenuItem>(AppHost.Main, "btn_Logoin").PerformClick());
        }

        // The payloads of the frames with id cmd that the stand-in got since mark.
        static List<byte[]> Sent(ushort cmd, int mark)
        {
            lock (StandInAmplifier.Written)
                return StandInAmplifier.Written.Skip(mark).Where(w => Id(w) == cmd).Select(Data).ToList();
        }

        static byte[] Await(ushort cmd, int mark, int n = 1)
        {
            // WaitIdle after the count is reached lets any other frame from the same step land
            // before the last one is taken.
            AppHost.WaitFor(() => Sent(cmd, mark).Count >= n);
            AppHost.WaitIdle();
            // The last match is returned, so a later change overrides an earlier one.
            return Sent(cmd, mark).Last();
        }

        static void AwaitChain()
        {
            // FrmBar is gone once a chain of frames ends; the wait allows up to 30000.
            AppHost.WaitFor(() => !AppHost.Main.Controls.ContainsKey("FrmBar"), 30000);
            AppHost.WaitIdle();
        }

        /// <summary>
        /// Clicking a strip's name makes it the selected channel.
        /// </summary>
        static void Select(string chn) { Click(Bar(chn), "btn_Text"); }

        /// <summary>
        /// Uses BitConverter's byte order, the same as the payloads compared here.
        /// </summary>
        static byte[] Le(short v) { return BitConverter.GetBytes(v); }

        [Fact]
        public void SelectingAChannel_MovesTheLeftPanelAndTheEqPage()
        {
            Home();
            Select("Out6");
            AppHost.Ui(() =>
            {
                Assert.Equal("Out6", AppHost.Page<Frm002>().Chn);
                Assert.Equal(CSysMess.Dm.LpList["Out6"].Fc, Ctl<UpDownText>(F3, "upTxt_L").Value);
                // Out0 and Out6 differ, so the matching value shows the panel really moved to
                // Out6.
                Assert.NotEqual(CSysMess.Dm.LpList["Out0"].Fc, CSysMess.Dm.LpList["Out6"].Fc);
                Assert.True(Bar("Out6").Activity);
            });
            // Out0 is selected again for later tests.
            Select("Out0");
        }

        [Fact]
        public void ChannelGainAndMasterVolume_TypedOnTheStrip_AreSent()
        {
            Home();
            int m = Mark();
            Type(Bar("Out2"), "upDowTxt", "-12.5");
            // Typed in dB and sent in hundredths, so -12.5 becomes -1250, after the two bytes 0, 2
            // that lead Out2's frame.
            Assert.Equal(new byte[] { 0, 2 }.Concat(Le(-1250)), Await(0x0301, m).Take(4));
            Type(Bar("Main"), "upDowTxt", "-20");
            // -20 dB is sent as -2000.
            Assert.Equal(Le(-2000), Await(0x1101, m).Take(2));
            AppHost.Ui(() =>
            {
                Assert.Equal(-2000, CSysMess.Dm.MainGain.Gain);
                // RefreshForm redraws the page from the data, so the bar values come from
                // CSysMess.Dm.
                AppHost.Main.RefreshForm();
                Assert.Equal(-1250, Field<WinCtls.MyNewTrackBar>(Bar("Out2"), "tBar").Value);
                Assert.Equal(-20f, Bar("Main").Value);
            });
        }

        [Fact]
        public void MuteAndPhase_AreSentAtOnce()
        {
            Home();
            int m = Mark();
            Click(Bar("Out4"), "btn_Mute");
            Click(Bar("Out4"), "btn_Phase");
            // Two 0x0301 frames, one per click; the last carries both the mute at byte 4 and the
            // phase at byte 5.
            byte[] p = Await(0x0301, m, 2);
            Assert.Equal(new byte[] { 0, 4, 1, 1 }, new[] { p[0], p[1], p[4], p[5] });
            Click(Bar("Main"), "btn_Mute");
            // The master mute is byte 2 of its frame.
            Assert.Equal(1, Await(0x1101, m)[2]);
            AppHost.Ui(() =>
            {
                Assert.Equal(1, CSysMess.Dm.MainGain.Mute);
                AppHost.Main.RefreshForm();
                Assert.Equal(1, Bar("Out4").MuteValue);
                Assert.Equal(" 180°", Ctl<Button>(Bar("Out4"), "btn_Phase").Text);
            });
            // Clicked again to undo all three for the next tests.
            Click(Bar("Out4"), "btn_Mute");
            Click(Bar("Out4"), "btn_Phase");
            Click(Bar("Main"), "btn_Mute");
            AppHost.WaitIdle();
        }

        [Fact]
        public void Solo_MutesTheOtherChannels_AndUnsoloUnmutesAll()
        {
            Home();
            int m = Mark();
            Click(Bar("Out5"), "btn_Solo");
            // Eight 0x0301 frames, one for each output.
            Await(0x0301, m, 8);
            // Only Out5 keeps mute 0.
            Assert.All(Sent(0x0301, m), p => Assert.Equal(p[1] == 5 ? 0 : 1, p[4]));

            m = Mark();
            Click(Bar("Out5"), "btn_Solo");
            Await(0x0301, m, 8);
            Assert.All(Sent(0x0301, m), p => Assert.Equal(0, p[4]));
            AppHost.Ui(() =>
            {
                Assert.Equal(0, CSysMess.Dm.ChGainList["Out0"].Mute);
                Assert.Equal(0, Bar("Out0").MuteValue);
            });
        }

        [Fact]
        public void ChannelDelay_AndTheUnitMenu_SavedInConfigIni()
        {
            Home();
            ContextMenuStrip units = Field<ContextMenuStrip>(F4, "pMenu_Delay");
            // Falls back to "ms" when no unit was ever saved; this unit is put back at the end.
            string unit = AppHost.Ui(() => CSysMess.SystemSet.DelayUnit) ?? "ms";
            Menu(Bar("Main"), "btn_Unit", units, "ts_ms");
            int m = Mark();
            // A first value ensures the 10 below is a change from whatever the box held.
            Type(Bar("Out3"), "upText_Delay", "0.1");
            Await(0x0501, m);
            m = Mark();
            Type(Bar("Out3"), "upText_Delay", "10");
            // 10 ms is sent as 1000 (E8 03), which is 100 per millisecond.
            Assert.Equal(new byte[] { 0, 3, 0xE8, 0x03 }, Await(0x0501, m).Take(4));

            Menu(Bar("Main"), "btn_Unit", units, "ts_cm");
            AppHost.Ui(() =>
            {
                // The stored time does not change with the unit: 1000 stays, and the box now shows
                // it as 340 cm, at 34 cm per millisecond.
                Assert.Equal(1000, CSysMess.Dm.DelayList["Out3"].Time);
                Assert.Equal("cm", CSysMess.SystemSet.DelayUnit);
                // The unit change is written to Config.ini in the startup folder, which is read
                // back here and deserialized.
                SystemSet saved = (SystemSet)ObjHelper.DeserializeObject(File.ReadAllBytes(Application.StartupPath + "\\Config.ini"));
                Assert.Equal("cm", saved.DelayUnit);
                Assert.Equal(340f, Ctl<UpDownText>(Bar("Out3"), "upText_Delay").Value);
                Assert.Equal(AppCommon.GetText("C0039"), Ctl<Button>(Bar("Main"), "btn_Unit").Text);
            });
            m = Mark();
            Type(Bar("Out3"), "upText_Delay", "34");
            // 34 cm is 1 ms, sent as 100.
            Assert.Equal(new byte[] { 0, 3, 100, 0 }, Await(0x0501, m).Take(4));
            Menu(Bar("Main"), "btn_Unit", units, "ts_" + unit);
        }

        [Fact]
        public void SpeakerRole_SendsItsFilters_OutMode_AndMixDefault_AndOffClearsThem()
        {
            Home();
            int m = Mark();
            Role("Out5", "ts_2_3_1");    // centre woofer
            // A role sends exactly one frame each of 0x0901, 0x0B01, 0x0D01 and 0x1901, and each
            // payload is checked in full.
            Assert.Equal(new byte[] { 0, 5, 20, 0, 1, 1 }, Sent(0x0901, m).Single());
            Assert.Equal(new byte[] { 0, 5, 0xF4, 0x01, 1, 0 }, Sent(0x0B01, m).Single());
            Assert.Equal(new byte[] { 5, 2, 3, 1 }, Sent(0x0D01, m).Single());
            Assert.Equal(new byte[] { 5, 8, 50, 50, 0, 0, 50, 50, 50, 50 }, Sent(0x1901, m).Single());
            AppHost.Ui(() =>
            {
                Assert.Equal(1, CSysMess.Dm.OutModeList["Out5"].Spk);
                Assert.Equal(AppCommon.SetOutName(2, 3, 1), Bar("Out5").OutText);
                // The left panel follows to the channel that was given a role.
                Assert.Equal("Out5", F3.Chn);
                Assert.Equal(500f, Ctl<UpDownText>(F3, "upTxt_L").Value);
            });

            m = Mark();
            // ts_0 clears the role: the mix goes to zeros and the output mode to 0.
            Role("Out5", "ts_0");
            Assert.Equal(new byte[] { 5, 8, 0, 0, 0, 0, 0, 0, 0, 0 }, Sent(0x1901, m).Single());
            Assert.Equal(new byte[] { 0, 5, 0x20, 0x4E, 1, 1 }, Sent(0x0B01, m).Single());
            Assert.Equal(new byte[] { 5, 0, 0, 0 }, Sent(0x0D01, m).Single());
            AppHost.Ui(() => Assert.Equal(AppCommon.GetText("C0053"), Bar("Out5").OutText));
            // Out5 gets ts_1_2_7 back for the tests that follow.
            Role("Out5", "ts_1_2_7");
        }

        [Fact]
        public void LrLink_CopiesRightToLeft_ThenThePairMovesTogether_UntilUnlinked()
        {
            Home();
            Select("Out1");
            // Out1's high-pass is changed first, so the copy to Out0 shows in the frames.
            Type(F3, "upTxt_H", "2500");
            Select("Out0");
            int m = Mark();
            // Set before the click: the link dialog picks the right channel as the source and is
            // accepted.
            OnDialog(d =>
            {
                d.Controls.Find("rd_Right", true).OfType<RadioButton>().First().Checked = true;
                d.Controls.Find("btn_OK", true).OfType<Button>().First().PerformClick();
            });
            Click(Bar("Main"), "btn_OutText");
            // Waits until the link dialog Frm001a has closed.
            AppHost.WaitFor(() => !Application.OpenForms.OfType<Frm001a>().Any());
            AppHost.WaitIdle();
            // Out0 is sent Out1's 2500 (C4 09).
            Assert.Equal(new byte[] { 0, 0, 0xC4, 0x09 }, Sent(0x0901, m).First().Take(4));
            // One 0x0702 frame each for channels 0, 2, 4 and 6.
            Assert.Equal(new byte[] { 0, 2, 4, 6 }, Sent(0x0702, m).Select(p => p[1]));
            AppHost.Ui(() =>
            {
                Assert.True(AppCommon.LrLink);
                Assert.Equal(2500, CSysMess.Dm.HpList["Out0"].Fc);
                Assert.Equal(AppCommon.GetText("C0024"), Bar("Main").OutText);
                Assert.True(Bar("Out1").Linked);
            });

            short g0 = AppHost.Ui(() => CSysMess.Dm.ChGainList["Out0"].Gain);
            short g1 = AppHost.Ui(() => CSysMess.Dm.ChGainList["Out1"].Gain);
            // Any value other than Out0's own, so the change is a real one.
            short to = (short)(g0 == -500 ? -600 : -500);
            // Out1 moves by the same step, clamped to -6000..600. For example, g0 = 0, g1 = -200
            // and to = -500 give want = -700.
            short want = (short)Math.Max(-6000, Math.Min(600, g1 + to - g0));
            m = Mark();
            Type(Bar("Out0"), "upDowTxt", (to / 100f).ToString(CultureInfo.InvariantCulture));
            Await(0x0301, m, 2);
            // Two frames: Out0's gain, then Out1's, each at offset 2.
            Assert.Equal(new[] { to, want }, Sent(0x0301, m).Select(p => BitConverter.ToInt16(p, 2)));
            AppHost.Ui(() => Assert.Equal(want / 100f, Bar("Out1").Value));

            // A second click unlinks.
            Click(Bar("Main"), "btn_OutText");
            AppHost.Ui(() =>
            {
                Assert.False(AppCommon.LrLink);
                Assert.Equal(AppCommon.GetText("C0023"), Bar("Main").OutText);
                Assert.False(Bar("Out1").Linked);
            });
        }

        [Fact]
        public void ClearOutput_AndDefaultOutput_AskFirst_ThenSendEveryOutput()
        {
            Home();
            int m = Mark();
            // Set before the click; No leaves the outputs as they were.
            Answer(DialogResult.No);
            Click(AppHost.Main, "btn_ClearOut");
            AppHost.WaitIdle();
            Assert.Empty(Sent(0x0D01, m));

            List<string> asked = Answer(DialogResult.Yes);
            Click(AppHost.Main, "btn_ClearOut");
            AwaitChain();
            // The question shown is text M0020.
            Assert.Contains(AppHost.Ui(() => AppCommon.GetText("M0020")), asked);
            Assert.Equal(8, Sent(0x0D01, m).Count);
            // For every output, the mode bytes after the channel are zero.
            Assert.All(Sent(0x0D01, m), p => Assert.Equal(new byte[] { 0, 0, 0 }, p.Skip(1)));
            Assert.All(Sent(0x0901, m), p => Assert.Equal(new byte[] { 20, 0, 1, 1 }, p.Skip(2)));
            AppHost.Ui(() => Assert.Equal(AppCommon.GetText("C0053"), Bar("Out7").OutText));

            m = Mark();
            Answer(DialogResult.Yes);
            Click(AppHost.Main, "btn_DefOut");
            AwaitChain();
            // Out0 gets the default output mode and a high-pass at 3000 (B8 0B).
            Assert.Equal(new byte[] { 0, 0, 1, 4 }, Sent(0x0D01, m).First());
            Assert.Equal(new byte[] { 0, 0, 0xB8, 0x0B }, Sent(0x0901, m).First().Take(4));
            Assert.Equal(8, Sent(0x1901, m).Count);
            AppHost.Ui(() =>
            {
                // Out7's speaker becomes 8.
                Assert.Equal(8, CSysMess.Dm.OutModeList["Out7"].Spk);
                Assert.Equal(AppCommon.SetOutName(3, 2, 8), Bar("Out7").OutText);
            });
        }

        [Fact]
        public void HighAndLowPass_FrequencyClampedHpBelowLp_Type_Slope_AndOff()
        {
            Home();
            Select("Out2");
            // The low-pass is set to 2000 first, so a high-pass typed above it is cut down.
            Type(F3, "upTxt_L", "2000");
            int m = Mark();
            Type(F3, "upTxt_H", "5000");
            // 5000 is sent as 2000 (D0 07): the high-pass is held at the low-pass.
            Assert.Equal(new byte[] { 0, 2, 0xD0, 0x07 }, Await(0x0901, m).Take(4));

            ContextMenuStrip types = Field<ContextMenuStrip>(F3, "pMenu_Type");
            ContextMenuStrip slopes = Field<ContextMenuStrip>(F3, "pMenu_Solpe");
            // The slope is set first, so the type change below is sent at 12 dB/Oct.
            Menu(F3, "solpe_H", slopes, "12dB/Oct");
            m = Mark();
            Menu(F3, "type_H", types, "Bessel");
            Assert.Equal(4, Await(0x0901, m)[4]);    // Bessel_12dB/Oct
            Menu(F3, "solpe_H", slopes, "24dB/Oct");
            // The second frame since mark; bytes 4 and 5 are checked.
            Assert.Equal(new byte[] { 5, 0 }, Await(0x0901, m, 2).Skip(4));
            Menu(F3, "solpe_L", slopes, "OFF");
            // OFF sets the low-pass bypass, which is byte 5 of its frame.
            Assert.Equal(1, Await(0x0B01, m)[5]);
            AppHost.Ui(() =>
            {
                Assert.Equal(1, CSysMess.Dm.LpList["Out2"].Bypass);
                F3.RefreshForm();
                Assert.Equal("24dB/Oct", Ctl<Button>(F3, "solpe_H").Text);
                // The box shows the clamped 2000, not the 5000 that was typed.
                Assert.Equal(2000f, Ctl<UpDownText>(F3, "upTxt_H").Value);
                Assert.Equal("OFF", Ctl<Button>(F3, "solpe_L").Text);
            });
            // Setting the role resets Out2's filters for the other tests.
            Role("Out2", "ts_0_1_3");
        }

        [Fact]
        public void Booster_TurnOnDelay_AndNoiseGate_AreSent()
        {
            Home();
            int m = Mark();
            Type(F3, "upTxt_2", "4");
            // Booster 2 is set to 4.
            Assert.Equal(new byte[] { 2, 4, 0 }, Await(0x0F01, m));
            Type(F3, "TimeOn", "1500");
            Assert.Equal(Le(1500), Await(0x1301, m).Take(2));
            Type(F3, "upTxt_Ng", "-100");
            Assert.Equal(Le(-100), Await(0x1501, m).Take(2));
            AppHost.Ui(() =>
            {
                Assert.Equal(4, CSysMess.Dm.BoosterList[2].Value);
                Assert.Equal(1500, CSysMess.Dm.RemDelay.TimeOn);
                Assert.Equal(-100, CSysMess.Dm.NoiseGate.Thd);
                F3.RefreshForm();
                Assert.Equal(4f, Ctl<UpDownText>(F3, "upTxt_2").Value);
            });
        }

        [Fact]
        public void UnderACommaDecimalCulture_ABoxKeepsItsValue_AndLeavingItUnchangedSendsNothing()
        {
            Home();
            // A value with a fraction is given first, so the comma culture has something to
            // misread.
            Type(F3, "upTxt_Ng", "-70.5");
            int m = Mark();
            UpDownText ng = Ctl<UpDownText>(F3, "upTxt_Ng");
            // One call on the UI thread: a culture set there lasts only for that call.
            float value = AppHost.Ui(() =>
            {
                CultureInfo old = System.Threading.Thread.CurrentThread.CurrentCulture;
                try
                {
                    // In de-DE the comma is the decimal separator, while the box's text was
                    // written with a point.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    ng.Places = 1;
                    // The box's own text is typed back, so leaving the box is not a change.
                    Type(ng, Field<TextBox>(ng, "txt").Text);
                    return ng.Value;
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = old;
                }
            });
            // The value survives the round trip, and no noise-gate frame follows.
            Assert.Equal(-70.5f, value);
            AppHost.WaitIdle();
            Assert.Empty(Sent(0x1501, m));
        }

        [Fact]
        public void Presets_SlotsOneToThreeNeedTheLogin_SaveAsksBeforeOverwriting_LoadReadsTheSlot()
        {
            Home();
            // Slots 1 to 3 now behave as they would on a device with a password.
            AppHost.Ui(() => CSysMess.PresetAdmin = false);    // a device with a password
            int m = Mark();
            List<string> told = Answer(DialogResult.OK);
            Click(F3, "p_3");
            AppHost.WaitIdle();
            Assert.Contains(AppHost.Ui(() => AppCommon.GetText("M0016")), told);
            // Refused with message M0016, and no save frame is sent.
            Assert.Empty(Sent(0x0105, m));

            Login();
            // If slot 3 is empty, one save makes it valid, so the next click asks before
            // overwriting.
            if (!AppHost.Ui(() => CSysMess.Dm.PstInfo.Valids[3] == 1)) Click(F3, "p_3");
            m = Mark();
            List<string> asked = Answer(DialogResult.No);
            Click(F3, "p_3");
            // The overwrite question is M0010; answering No sends nothing.
            Assert.Contains(AppHost.Ui(() => AppCommon.GetText("M0010")), asked);
            AppHost.WaitIdle();
            Assert.Empty(Sent(0x0105, m));
            Answer(DialogResult.Yes);
            Click(F3, "p_3");
            byte[] p = Await(0x0105, m);
            Assert.Equal(3, p[0]);
            // The save frame holds slot 3, then its name in 20 ASCII bytes; trimmed, it reads "2".
            Assert.Equal("2", System.Text.Encoding.ASCII.GetString(p, 1, 20).Trim());
            AppHost.Ui(() => Assert.Equal(3, CSysMess.Dm.PstInfo.Current));

            m = Mark();
            Answer(DialogResult.Yes);
            // l_6 loads slot 6 once the question is answered Yes.
            Click(F3, "l_6");
            AwaitChain();
            Assert.Equal(6, Sent(0x0402, m).Single()[0]);
            Assert.Equal(new byte[] { 6 }, Sent(0x0106, m).Single());
            AppHost.Ui(() =>
            {
                Assert.Equal(6, CSysMess.Dm.PstInfo.Current);
                // The loaded slot's button is drawn in red.
                Assert.Equal(System.Drawing.Color.Red, Ctl<Button>(F3, "l_6").ForeColor);
            });
        }

        [Fact]
        public void PresetsOneToThree_NotLoggedIn_LockTheFiltersAndTheChannelBars()
        {
            Home();
            AppHost.Ui(() => CSysMess.PresetAdmin = false);    // a device with a password
            Answer(DialogResult.Yes);
            // Loads slot 2 while not logged in.
            Click(F3, "l_2");
            AwaitChain();
            AppHost.Ui(() =>
            {
                // lbl_Qx shows on both pages to lock them.
                Assert.True(Field<Control>(F3, "lbl_Qx").Visible);
                Assert.True(Field<Control>(F4, "lbl_Qx").Visible);
            });
            // Logging in hides both labels.
            Login();
            AppHost.Ui(() =>
            {
                Assert.False(Field<Control>(F3, "lbl_Qx").Visible);
                Assert.False(Field<Control>(F4, "lbl_Qx").Visible);
            });
        }

        [Fact]
        public void SavingAPresetWhileOffline_SendsNothing()
        {
            Home();
            Button connect = Field<Button>(AppHost.Main, "btn_Connect");
            // One click of the toggle goes offline.
            AppHost.Ui(() => connect.PerformClick());
            int m = Mark();
            Click(F3, "p_6");
            AppHost.WaitIdle();
            // While offline, the save sends nothing.
            Assert.Empty(Sent(0x0105, m));
            AppHost.Ui(() => connect.PerformClick());
            // Waits for the reconnect chain to end, so later tests start online.
            AppHost.WaitFor(() => CSysMess.Dm.Online && !AppHost.Main.Controls.ContainsKey("FrmBar"), 30000);
        }

    }
}
