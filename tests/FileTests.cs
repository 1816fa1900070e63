/*
 * Drives FrmMain through its file menu (saving and loading one preset, exporting and importing the
 * device's preset archive), the factory reset, the reverse-volume menu, the close button and the
 * window buttons, then checks what reached the amplifier. Each menu action runs on the UI thread
 * through Run, while a DialogScript timer on that same thread answers the modal dialogs the action
 * opens, in order. Frames are compared by id against the chains AppCommon builds, counting only
 * what StandInAmplifier.Written received after a Mark(). Tests that change the connection, the
 * product or the window put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// <summary>[file]: FrmMain's file and options menus and its window buttons.</summary>
    public class FileTests
    {
        /// <summary>
        /// Answers the next modal dialogs in order as a user would: a path is typed into a file
        /// dialog and accepted, a DialogResult closes any other; more are cancelled.
        /// </summary>
        class DialogScript : IDisposable
        {
            /// <summary>
            /// Each answered dialog adds "file" for a file dialog or the form's Name otherwise, so
            /// a test can check which dialogs appeared and in what order.
            /// </summary>
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// Built on the UI thread through AppHost.Ui so that its Tick runs there, where the
            /// modal dialogs pump messages.
            /// </summary>
            readonly Timer _t = AppHost.Ui(() => new Timer { Interval = 50 });

            public DialogScript(params object[] answers)
            {
                // Holds the dialog answered last. A closing dialog can still be open and visible
                // at the next tick, and skipping it keeps one dialog from taking two answers.
                Form last = null;
                _t.Tick += (s, e) =>
                {
                    Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != last);
                    if (dlg == null) return;
                    last = dlg;
                    // A ComboBox in DropDown style, found anywhere in the dialog's control tree,
                    // is what marks a file dialog here; its text is the path box.
                    ComboBox box = Find(dlg).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    Seen.Add(box != null ? "file" : dlg.Name);
                    // Seen.Count is already one past the answer's index. For example, the third
                    // dialog with two answers gets DialogResult.Cancel.
                    object a = Seen.Count <= answers.Length ? answers[Seen.Count - 1] : DialogResult.Cancel;
                    if (!(a is string)) dlg.DialogResult = (DialogResult)a;
                    else
                    {
                        // Only a file dialog can be given a string; for any other dialog, box is
                        // null.
                        box.Text = (string)a;
                        dlg.AcceptButton.PerformClick();
                    }
                };
                // Started on the UI thread too; until Dispose, it keeps answering every new modal
                // dialog.
                AppHost.Ui(() => _t.Start());
            }

            public void Dispose()
            {
                AppHost.Ui(() => _t.Dispose());
            }
        }

        /// <summary>
        /// Depth first, each control followed by all of its descendants, so a control nested inside
        /// panels is still found.
        /// </summary>
        static IEnumerable<Control> Find(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Find(x)));
        }

        static bool BarUp()
        {
            // While a chain of frames is in progress, FrmMain holds the progress bar as a child
            // control named FrmBar.
            return AppHost.Ui(() => AppHost.Main.Controls.ContainsKey("FrmBar"));
        }

        // Runs a on the UI thread; true if the progress bar was up after it.
        static bool Run(Action a)
        {
            // BeginInvoke rather than Invoke: a modal dialog opened by a blocks the UI call until
            // it is answered, and the test thread must not wait inside it.
            bool done = false, bar = false;
            Exception error = null;
            AppHost.Main.BeginInvoke((MethodInvoker)(() =>
            {
                // bar is read right after a returns, so it tells whether a started a chain, not
                // whether that chain has ended.
                try { a(); bar = AppHost.Main.Controls.ContainsKey("FrmBar"); }
                catch (Exception ex) { error = ex; }
                finally { done = true; }
            }));
            AppHost.WaitFor(() => done, 30000);
            // An assertion that fails on the UI thread is rethrown here, so the test fails on its
            // own thread.
            if (error != null) throw error;
            return bar;
        }

        static bool Menu(string button, string item, Action after = null)
        {
            return Run(() =>
            {
                // Read before the click, so a missing field fails before the menu opens.
                ToolStripMenuItem mi = Field<ToolStripMenuItem>(AppHost.Main, item);
                Field<Button>(AppHost.Main, button).PerformClick();
                // Checks that the button opens the dropdown holding the item. The dropdown is
                // closed before the item runs, so the item's handler runs with no menu open.
                Assert.True(mi.Owner.Visible);
                ((ToolStripDropDown)mi.Owner).Close();
                mi.PerformClick();
                // after runs in the same UI call, right after the item's handler returns.
                if (after != null) after();
            });
        }

        static void On(Control c, string name, EventArgs e = null)
        {
            // Calls a protected Control method such as OnClick or OnMouseDown by reflection, as if
            // the event came from the user.
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e ?? EventArgs.Empty });
        }

        // The frames the amplifier got since mark, less heartbeats and broadcasts.
        static List<byte[]> Frames(int mark)
        {
            // Lets queued work finish first, so every frame for the action is written before the
            // list is taken.
            AppHost.WaitIdle();
            // Written is locked because other threads add to it; Skip(mark) drops the frames that
            // came before the mark.
            lock (StandInAmplifier.Written) return StandInAmplifier.Written.Skip(mark).Where(f => Id(f) > 3).ToList();
        }

        static List<ushort> Ids(IEnumerable<byte[]> frames)
        {
            return frames.Select(Id).ToList();
        }

        static string NewFile(string name)
        {
            // A new Guid prefix keeps runs from reusing or overwriting each other's files in the
            // temp folder.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void PresetFileSavesLoadsBackAndRefusesAnotherProduct()
        {
            string path = NewFile("preset");
            string unit = AppHost.Ui(() =>
            {
                // These three values are saved, zeroed below, and must then come back from the
                // file.
                CSysMess.PresetAdmin = true;
                CSysMess.Dm.ChGainList["Out2"].Gain = -345;
                CSysMess.Dm.MainGain.Gain = -1200;
                CSysMess.Dm.SrcVols.Vols[2] = 11;
                return CSysMess.Dm.DevUnit;
            });
            // The file dialog gets the path, and the message box that follows the save is closed
            // with OK.
            using (DialogScript d = new DialogScript(path, DialogResult.OK))
            {
                Menu("btn_File", "ts_Save");
                Assert.Equal(new[] { "file", "FrmMessBox" }, d.Seen);
            }
            // The save appends "." + DevUnit + "Set" to the typed path.
            string file = path + "." + unit + "Set";
            Assert.True(File.Exists(file));

            List<ushort> chain = AppHost.Ui(() =>
            {
                CSysMess.Dm.ChGainList["Out2"].Gain = 0;
                CSysMess.Dm.MainGain.Gain = 0;
                CSysMess.Dm.SrcVols.Vols[2] = 0;
                // The ids a load is expected to send, taken from the chain AppCommon builds for
                // the whole device.
                return Ids(AppCommon.SetDevAllData(0));
            });
            int mark = Mark();
            using (DialogScript d = new DialogScript(file, DialogResult.Yes))
            {
                // True because the load puts up the progress bar while its chain runs; the
                // FrmMessBox answered Yes comes after the file dialog.
                Assert.True(Menu("btn_File", "ts_Load"));
                AppHost.WaitFor(() => !BarUp());
                Assert.Equal(new[] { "file", "FrmMessBox" }, d.Seen);
            }
            List<byte[]> frames = Frames(mark);
            Assert.Equal(chain, Ids(frames));
            // The gain payload starts with 2 bytes, then has 4 bytes per channel with the gain
            // first, so Out2's gain sits at 2 + 4 * 2 = 10.
            Assert.Equal(-345, BitConverter.ToInt16(Data(frames.Last(f => Id(f) == 0x0302)), 2 + 4 * 2));
            Assert.Equal(-1200, BitConverter.ToInt16(Data(frames.Last(f => Id(f) == 0x1101)), 0));
            // Each source volume takes two bytes, so index 2 is at offset 4.
            Assert.Equal(11, BitConverter.ToInt16(Data(frames.Last(f => Id(f) == 0x1103)), 2 * 2));
            // The loaded values also land in the working data, not only in the frames.
            Assert.Equal(new[] { -345, -1200, 11 }, AppHost.Ui(() => new int[] { CSysMess.Dm.ChGainList["Out2"].Gain, CSysMess.Dm.MainGain.Gain, CSysMess.Dm.SrcVols.Vols[2] }));

            // The same preset from another product is refused without a question.
            DevFactory fac = (DevFactory)ObjHelper.DeserializeObject(File.ReadAllBytes(file));
            // Swaps the product id for the other of the two, so the file now names a product other
            // than the connected one.
            fac.ProId = (ushort)(fac.ProId == 61959 ? 61964 : 61959);
            File.WriteAllBytes(file, ObjHelper.SerializeObject(fac));
            mark = Mark();
            using (DialogScript d = new DialogScript(file))
            {
                Menu("btn_File", "ts_Load");
                // Only the file dialog appears: the refusal opens no message box.
                Assert.Equal(new[] { "file" }, d.Seen);
            }
            Assert.Empty(Frames(mark));

            // A file that is not a preset is reported, and nothing is sent.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            using (DialogScript d = new DialogScript(file, DialogResult.OK))
            {
                Menu("btn_File", "ts_Load");
                Assert.Equal(new[] { "file", "FrmMessBox" }, d.Seen);
            }
            // mark was not taken again, so this check covers both refused loads.
            Assert.Empty(Frames(mark));
        }

        [Fact]
        public void DeviceArchiveExportsEveryValidPresetAndImportsThem()
        {
            // Presets 5 and 6 are on the device, whose preset gains read back as -700; the
            // working preset has -100 on Out1.
            AppHost.Ui(() =>
            {
                // Only slots 5 and 6 are marked valid, so the export must read back just those
                // two.
                for (int i = 0; i < 8; i++) CSysMess.Dm.PstInfo.Valids[i] = (byte)(i == 5 || i == 6 ? 1 : 0);
                CSysMess.Dm.PstNames[5] = "5";
                CSysMess.Dm.PstNames[6] = "6";
                CSysMess.Dm.ChGainList["Out1"].Gain = -100;
                byte[] f = null;
                AmFunBuild.ChGainMultiSet(CSysMess.Dm.DevInfo.ProId, 5, CSysMess.Dm.ChGainList.ToDictionary(k => k.Key, k => new P_Gain { Gain = -700 }), true, ref f);
            });

            string file = NewFile("all." + AppHost.Ui(() => CSysMess.Dm.DevUnit) + "Sets");
            // The expected reads: the frames that fetch slot 5 and then slot 6.
            List<ushort> reads = AppHost.Ui(() => Ids(AppCommon.GetDevPresetData(5).Concat(AppCommon.GetDevPresetData(6))));
            int mark = Mark();
            using (DialogScript d = new DialogScript(file, DialogResult.OK))
            {
                // A heartbeat's reply in the chain (the timer firing as it starts) must not end it twice.
                Assert.True(Menu("btn_File", "ts_SaveAll", () => AmFunBuild.SendOnlineTest(CSysMess.Dm.DevInfo.ProId)));
                // The message box only comes at the end of the chain, so both conditions are
                // awaited before the dialogs are checked.
                AppHost.WaitFor(() => d.Seen.Count > 1 && !BarUp());
                AppHost.WaitIdle();
                Assert.Equal(new[] { "file", "FrmMessBox" }, d.Seen);
            }
            Assert.Equal(reads, Ids(Frames(mark)));
            DevFactory fac = (DevFactory)ObjHelper.DeserializeObject(File.ReadAllBytes(file));
            // Index 1 of each preset's gains is Out1. Slots 5 and 6 hold what the device answered,
            // and slot 0 holds the working preset.
            Assert.Equal(new short[] { -700, -700, -100 }, new[] { 5, 6, 0 }.Select(i => fac.Presets[i].ChGainList[1].Gain));
            // Exporting leaves the working values as they were.
            Assert.Equal(-100, AppHost.Ui(() => CSysMess.Dm.ChGainList["Out1"].Gain));

            List<ushort> writes = AppHost.Ui(() =>
            {
                // Zeroed so that the -100 checked at the end can only have come from the archive.
                CSysMess.Dm.ChGainList["Out1"].Gain = 0;
                List<ushort> ids = new List<ushort>();
                foreach (byte i in new byte[] { 5, 6 })
                    ids.AddRange(new ushort[] { 0x0108 }.Concat(Ids(AppCommon.SetDevPresetData(i))).Concat(new ushort[] { 0x0105, 0x0108 }));
                return ids.Concat(Ids(AppCommon.SetDevAllData(0))).Concat(new ushort[] { 0x0006 }).ToList();
            });
            mark = Mark();
            using (new DialogScript(file))
            {
                Assert.True(Menu("btn_File", "ts_LoadAll"));
                AppHost.WaitFor(() => !BarUp());
            }
            List<byte[]> frames = Frames(mark);
            Assert.Equal(writes, Ids(frames));
            List<byte[]> gains = frames.Where(f => Id(f) == 0x0302).ToList();
            // The first payload byte is the slot: 5, 6, then 0 for the working preset. The gain is
            // read at offset 2 + 4, which is channel 1.
            Assert.Equal(new byte[] { 5, 6, 0 }, gains.Select(f => Data(f)[0]));
            Assert.Equal(new short[] { -700, -700, -100 }, gains.Select(f => BitConverter.ToInt16(Data(f), 2 + 4)));
            Assert.Equal(-100, AppHost.Ui(() => CSysMess.Dm.ChGainList["Out1"].Gain));
        }

        [Fact]
        public void FactoryResetAsksThenResetsAndReadsEverythingBack()
        {
            int mark = Mark();
            // Answered No: no progress bar appears and nothing is sent.
            using (new DialogScript(DialogResult.No)) Assert.False(Menu("btn_Adv", "ts_Reset"));
            Assert.Empty(Frames(mark));

            // A reset sends 0x0007, then reads everything back as GetDevAllData(1) builds it.
            List<ushort> expected = AppHost.Ui(() => new ushort[] { 0x0007 }.Concat(Ids(AppCommon.GetDevAllData(1))).ToList());
            using (new DialogScript(DialogResult.Yes))
            {
                Assert.True(Menu("btn_Adv", "ts_Reset"));
                AppHost.WaitFor(() => !BarUp());
            }
            Assert.Equal(expected, Ids(Frames(mark)));
            // After the reset, the current preset is slot 1.
            Assert.Equal(1, AppHost.Ui(() => CSysMess.Dm.PstInfo.Current));
        }

        static void Reconnect()
        {
            // Pending work is allowed to finish before the connection drops.
            AppHost.WaitIdle();
            AppHost.Ui(() =>
            {
                // The connect button toggles: the first click disconnects and the second connects
                // again, so the connect sequence runs anew.
                Field<Button>(AppHost.Main, "btn_Connect").PerformClick();
                Field<Button>(AppHost.Main, "btn_Connect").PerformClick();
            });
            AppHost.WaitFor(() => CSysMess.Dm.Online && !BarUp(), 30000);
        }

        [Fact]
        public void ReverseVolumeMenuSetsAndSendsTheVolume()
        {
            Control dc = Field<Control>(AppHost.Main, "btn_Dc");
            // With DSP_PROID set, the amplifier reports product 61964 on the next connect, and
            // FrmMain then shows btn_Dc; without it, the button is hidden again.
            Environment.SetEnvironmentVariable("DSP_PROID", "61964");
            try
            {
                Reconnect();
                Assert.True(AppHost.Ui(() => dc.Visible));
                int mark = Mark();
                Menu("btn_Dc", "ts_50");
                Assert.Equal(50, AppHost.Ui(() => CSysMess.Dm.AsternVol.Vol));
                // The button's text shows the chosen volume as a fraction.
                Assert.Contains("1/2", AppHost.Ui(() => dc.Text));
                List<byte[]> frames = Frames(mark);
                Assert.Equal(new ushort[] { 0x2801 }, Ids(frames));
                Assert.Equal(new byte[] { 50 }, Data(frames[0]));
            }
            finally
            {
                Environment.SetEnvironmentVariable("DSP_PROID", null);
                // Cleared and reconnected in finally, so even a failure leaves later tests with
                // the amplifier's own product.
                Reconnect();
            }
            Assert.False(AppHost.Ui(() => dc.Visible));
        }

        [Fact]
        public void CloseAsksToSaveThePresetWhileOnline()
        {
            FrmMain main = AppHost.Main;
            // Right after a connect: the preset names are those the amplifier answered.
            Reconnect();
            // Slot 6 is the one the close must save.
            AppHost.Ui(() => CSysMess.Dm.PstInfo.Current = 6);
            Control close = Field<Control>(AppHost.Main, "btn_Close");
            int closing = 0;
            // Counts each FormClosing and cancels it, so the window stays open for the next case.
            FormClosingEventHandler count = (s, e) => { closing++; e.Cancel = true; };
            // FrmMain's own FormClosing stops the USB sender: held back for Yes and No.
            FormClosingEventHandler own = (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), main,
                typeof(FrmMain).GetMethod("FrmMain_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance));
            AppHost.Ui(() => main.FormClosing += count);
            try
            {
                int mark = Mark();
                // Cancel: the window is not closed and nothing is sent.
                using (new DialogScript(DialogResult.Cancel)) Run(() => On(close, "OnClick"));
                Assert.Equal(0, closing);
                Assert.Empty(Frames(mark));

                // A delegate made for the same form and method compares equal, so -= takes off the
                // form's own handler.
                AppHost.Ui(() => main.FormClosing -= own);
                using (new DialogScript(DialogResult.Yes)) Run(() => On(close, "OnClick"));
                Assert.Equal(1, closing);
                List<byte[]> frames = Frames(mark);
                Assert.Equal(new ushort[] { 0x0105 }, Ids(frames));
                // The save frame carries slot 6 and is 21 bytes long.
                Assert.Equal(6, Data(frames[0])[0]);
                Assert.Equal(21, Data(frames[0]).Length);

                mark = Mark();
                // No: the window closes without a save.
                using (new DialogScript(DialogResult.No)) Run(() => On(close, "OnClick"));
                Assert.Equal(2, closing);
                Assert.Empty(Frames(mark));
            }
            finally
            {
                AppHost.Ui(() =>
                {
                    // own is removed before being added back, so exactly one copy is attached
                    // afterwards, whichever step failed.
                    main.FormClosing -= count;
                    main.FormClosing -= own;
                    main.FormClosing += own;
                });
            }
        }

        // The state asked of the window: with no window manager (Xvfb) Mono's WindowState reads
        // back Normal, while its field keeps what was asked.
        static FormWindowState Asked(Form f)
        {
            FieldInfo fi = typeof(Form).GetField("window_state", BindingFlags.NonPublic | BindingFlags.Instance);
            // Without that field, the WindowState property itself is read.
            return fi == null ? f.WindowState : (FormWindowState)fi.GetValue(f);
        }

        [Fact]
        public void WindowButtonsMinimiseMaximiseDragAndResize()
        {
            FrmMain main = AppHost.Main;
            SelectButton max = Field<SelectButton>(AppHost.Main, "btn_Max");
            Control title = Field<Control>(AppHost.Main, "mpnl"), file = Field<Control>(AppHost.Main, "btn_File"), adv = Field<Control>(AppHost.Main, "btn_Adv");
            AppHost.Ui(() =>
            {
                // Minimise, restore by hand, then maximise and restore with the same button, which
                // also reflects its Selected state.
                On(Field<Control>(AppHost.Main, "btn_Min"), "OnClick");
                Assert.Equal(FormWindowState.Minimized, Asked(main));
                main.WindowState = FormWindowState.Normal;
                On(max, "OnClick");
                Assert.True(max.Selected);
                Assert.Equal(FormWindowState.Maximized, Asked(main));
                On(max, "OnClick");
                Assert.Equal(FormWindowState.Normal, Asked(main));
            });

            // Drag the title bar: the window follows with the pointer at the point pressed.
            Point start = AppHost.Ui(() => main.Location);
            Size size = AppHost.Ui(() => main.Size);
            try
            {
                AppHost.Ui(() =>
                {
                    Cursor.Position = new Point(start.X + 300, start.Y + 10);
                    // Pressed at client point (299, 9) with the cursor at start + (300, 10), then
                    // moved to start + (340, 60). The window must end at (start.X + 41, start.Y +
                    // 51), keeping the pressed point under the pointer.
                    On(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 299, 9, 0));
                    Cursor.Position = new Point(start.X + 340, start.Y + 60);
                    MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 0, 339, 59, 0);
                    On(title, "OnMouseMove", at);
                    On(title, "OnMouseUp", at);
                });
                // For example, a start of (100, 50) gives (141, 101).
                Assert.Equal(new Point(start.X + 340 - 299, start.Y + 60 - 9), AppHost.Ui(() => main.Location));

                // A tenth larger: the controls follow.
                int width = AppHost.Ui(() => file.Width), left = AppHost.Ui(() => adv.Left);
                // For example, a width of 1000 becomes 1100.
                AppHost.Ui(() => main.Size = new Size(size.Width * 11 / 10, size.Height * 11 / 10));
                // ±1 allows for rounding in the layout: a 200-pixel button must end between 219
                // and 221.
                Assert.InRange(AppHost.Ui(() => file.Width), width * 11 / 10 - 1, width * 11 / 10 + 1);
                Assert.InRange(AppHost.Ui(() => adv.Left), left * 11 / 10 - 1, left * 11 / 10 + 1);
            }
            finally
            {
                // Size and location are put back for the tests that follow.
                AppHost.Ui(() => { main.Size = size; main.Location = start; });
            }
        }
    }
}
