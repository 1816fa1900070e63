using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirmwareUpdate;
using Xunit;

namespace Tests
{
    public class FirmwareTests
    {
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Opens the updater in English as the main program does (ExitApp); Update.XML is read from
        /// Application.StartupPath, which under the test host is the host's folder.
        /// </summary>
        static UpdateFrm Open()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update.XML"), Path.Combine(Application.StartupPath, "Update.XML"), true);
            CCommon.LangType = "L003";
            UpdateFrm frm = new UpdateFrm { ExitApp = true };
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Runs start, pumps the UI thread until a message box opens, closes it and returns its
        /// text (Mono's MessageBoxForm keeps it in msgbox_text).
        /// </summary>
        static string NextMessage(Action start)
        {
            string text = null;
            System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer { Interval = 50 };
            tm.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            tm.Start();
            start();
            for (DateTime end = DateTime.Now.AddSeconds(20); text == null && DateTime.Now < end; Thread.Sleep(5))
                Application.DoEvents();
            tm.Dispose();
            return text;
        }

        /// <summary>Writes file as a .bin with product proId in its header and drops it on the updater.</summary>
        static void Drop(UpdateFrm frm, ushort proId, byte[] file)
        {
            file[0] = (byte)proId; file[1] = (byte)(proId >> 8);
            string bin = Path.Combine(Path.GetTempPath(), "fwtest.bin");
            File.WriteAllBytes(bin, file);
            Call(frm, "c_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { bin }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Link));
        }

        /// <summary>
        /// Drops a .bin (16-byte header holding product proId, then the firmware) on the updater,
        /// runs the steps a user takes next, presses Start and returns the message shown and the
        /// updater's frames (0x50xx: the main program may be polling in this process too).
        /// </summary>
        static string Update(ushort proId, byte[] file, out byte[][] sent, params Action<UpdateFrm>[] steps)
        {
            // On the program's one UI thread, as the main window opens it: Mono's forms are not to be made on two threads.
            string message = AppHost.Ui(() =>
            {
                using (UpdateFrm frm = Open())
                {
                    Drop(frm, proId, file);
                    foreach (Action<UpdateFrm> step in steps) step(frm);
                    lock (DevOpt.StandInAmplifier.Written) DevOpt.StandInAmplifier.Written.Clear();
                    string text = NextMessage(() => Call(frm, "btn_Ok_Click", null, EventArgs.Empty));
                    frm.Close();
                    return text;
                }
            });
            lock (DevOpt.StandInAmplifier.Written) sent = DevOpt.StandInAmplifier.Written.Where(f => f[5] == 0x50).ToArray();
            return message;
        }

        [Fact]
        public void DroppedBinIsSentBlockByBlockToSuccess()
        {
            // The amplifier's own product (61959) and 1300 bytes: three blocks, the last zero-padded.
            byte[] file = new byte[16 + 1300];
            for (int i = 16; i < file.Length; i++) file[i] = (byte)(i * 7);
            byte[][] w;
            Assert.Equal("Firmware update succeeded!", Update(61959, file, out w));

            // start ask (bytes), start ask (blocks), blocks 1..3, end ask
            Assert.Equal(new[] { 0x5001, 0x5001, 0x5002, 0x5002, 0x5002, 0x5001 }, w.Select(f => (int)BitConverter.ToUInt16(f, 4)));
            Assert.Equal(new[] { 1, 2, 3 }, w.Skip(2).Take(3).Select(f => (int)BitConverter.ToUInt16(f, 8)));
            Assert.Equal(file.Skip(16).Concat(new byte[3 * 512 - 1300]), w.Skip(2).Take(3).SelectMany(f => f.Skip(12).Take(512)));
        }

        [Fact]
        public void AnotherProductsBinFailsWithNoBlockSent()
        {
            byte[][] w;
            Assert.Equal("Firmware update failed!", Update(61964, new byte[16 + 1300], out w));
            Assert.Equal(new[] { 0x5001 }, w.Select(f => (int)BitConverter.ToUInt16(f, 4)));
        }
    
        [Fact]
        public void AFileThatCannotBeReadLeavesNothingToSend()
        {
            // A good file first, then one shorter than its header: Start must not send the first.
            byte[][] w;
            Assert.Equal("Please choose an update file first!",
                Update(61959, new byte[16 + 1300], out w, frm => Drop(frm, 61959, new byte[8])));
            Assert.Empty(w);
        }

        [Fact]
        public void AnErrorDuringTheTransferLetsTheUserStartAgain()
        {
            // The amplifier answers the start ask, then refuses the next frame (it reports another
            // product while the updater waits before sending the blocks).
            Action<UpdateFrm> failOnce = frm =>
            {
                lock (DevOpt.StandInAmplifier.Written) DevOpt.StandInAmplifier.Written.Clear();
                ThreadPool.QueueUserWorkItem(o =>
                {
                    Func<bool> asked = () => { lock (DevOpt.StandInAmplifier.Written) return DevOpt.StandInAmplifier.Written.Any(f => f[5] == 0x50); };
                    while (!asked()) Thread.Sleep(1);
                    Thread.Sleep(300);
                    Environment.SetEnvironmentVariable("DSP_PROID", "61964");
                });
                Assert.Equal("Firmware update failed!", NextMessage(() => Call(frm, "btn_Ok_Click", null, EventArgs.Empty)));
                Environment.SetEnvironmentVariable("DSP_PROID", null);
            };
            byte[][] w;
            Assert.Equal("Firmware update succeeded!", Update(61959, new byte[16 + 1300], out w, failOnce));
            Assert.Equal(0x5001, BitConverter.ToUInt16(w[0], 4));
        }
    }
}
