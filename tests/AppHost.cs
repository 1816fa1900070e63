using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AppClient;
using DevOpt;

namespace Tests
{
    /// <summary>
    /// Runs the main program once per test process, as Program.Main does (new FrmMain and
    /// Application.Run on one UI thread), connected to the stand-in amplifier.
    /// </summary>
    public static class AppHost
    {
        static readonly object _lock = new object();
        static FrmMain _main;
        static Exception _uiError;
        static Thread _ui;

        /// <summary>
        /// The main window; on first access the program is started and this waits until it is
        /// online and the connect read chain has finished (no "FrmBar" left on the window).
        /// </summary>
        public static FrmMain Main
        {
            get
            {
                lock (_lock)
                {
                    if (_main == null) Start();
                }
                return _main;
            }
        }

        static void Start()
        {
            FrmMain main = null;
            Exception error = null;
            ManualResetEvent created = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.ThreadException += (s, e) => _uiError = e.Exception;
                    main = new FrmMain();
                    main.Load += (s, e) => created.Set();
                    Application.Run(main);
                }
                catch (Exception ex)
                {
                    error = ex;
                    created.Set();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            _ui = ui;
            // The test host unloads the test domain at the end: close the program first, or the
            // running message loop keeps the host from ending.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            if (!created.WaitOne(60000) || error != null)
                throw new InvalidOperationException("FrmMain did not start", error);
            _main = main;
            WaitFor(() => CSysMess.Dm != null && CSysMess.Dm.Online && !_main.Controls.ContainsKey("FrmBar"), 60000);
        }

        static void Stop()
        {
            try
            {
                FrmMain main = _main;
                if (main != null && main.IsHandleCreated && _ui.IsAlive)
                    main.Invoke(new MethodInvoker(() => main.Close()));
            }
            catch (Exception)
            {
            }
            _ui.Join(5000);
        }

        /// <summary>Runs a on the UI thread.</summary>
        public static void Ui(Action a)
        {
            Ui<object>(() => { a(); return null; });
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public static T Ui<T>(Func<T> f)
        {
            FrmMain main = Main;
            if (!main.InvokeRequired) return f();
            try
            {
                return (T)main.Invoke(f);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Polls cond on the UI thread until it holds (returns true); throws after ms.</summary>
        public static bool WaitFor(Func<bool> cond, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (true)
            {
                if (Ui(cond)) return true;
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met within " + ms + " ms" + (_uiError == null ? "" : "; UI error: " + _uiError));
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits until the send queue is empty and the amplifier has received no frame for 300 ms,
        /// so that the frame in flight is answered.
        /// </summary>
        public static void WaitIdle()
        {
            FrmMain main = Main;
            DateTime end = DateTime.Now.AddSeconds(30);
            int count = -1;
            DateTime changed = DateTime.Now;
            while (true)
            {
                int now;
                lock (StandInAmplifier.Written) now = StandInAmplifier.Written.Count;
                if (now != count || UsbDataSend.DataList.Count > 0)
                {
                    count = now;
                    changed = DateTime.Now;
                }
                else if ((DateTime.Now - changed).TotalMilliseconds >= 300)
                {
                    return;
                }
                if (DateTime.Now > end) throw new TimeoutException("the device link did not go idle");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Closes the next modal dialog that opens with r. Call it before the click that opens
        /// the dialog.
        /// </summary>
        public static void Answer(DialogResult r)
        {
            Ui(() =>
            {
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = 50;
                t.Tick += (s, e) =>
                {
                    Form dlg = null;
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Modal && f.Visible) dlg = f;
                    }
                    if (dlg == null) return;
                    t.Stop();
                    t.Dispose();
                    dlg.DialogResult = r;
                };
                t.Start();
            });
        }

        /// <summary>The open page or child form of type T.</summary>
        public static T Page<T>() where T : Form
        {
            return Ui(() =>
            {
                foreach (Form f in AppCommon.OpenForm.Values)
                {
                    if (f is T) return (T)f;
                }
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T) return (T)f;
                }
                return Find<T>(_main);
            });
        }

        /// <summary>The control named name (of type T) anywhere under parent.</summary>
        public static T Ctl<T>(Control parent, string name) where T : Control
        {
            return Ui(() => parent.Controls.Find(name, true).OfType<T>().First());
        }

        public static Control Ctl(Control parent, string name)
        {
            return Ctl<Control>(parent, name);
        }

        /// <summary>Clicks the button named name under parent.</summary>
        public static void Click(Control parent, string name)
        {
            Ui(() => Ctl<Button>(parent, name).PerformClick());
        }

        /// <summary>The menu item named name in items or their drop-downs.</summary>
        public static ToolStripItem FindItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem i in items.OfType<ToolStripMenuItem>())
            {
                ToolStripItem found = i.Name == name ? i : FindItem(i.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Gives output chn a speaker role from the channel strip's menu (Frm004.Menu_Fc).</summary>
        public static void Role(string chn, string item)
        {
            Frm004 f4 = Page<Frm004>();
            ContextMenuStrip menu = Field<ContextMenuStrip>(f4, "Menu_Fc");
            Ui(() =>
            {
                Ctl<Button>(Ctl<MyNiceTextBar>(f4, chn), "btn_OutText").PerformClick();
                FindItem(menu.Items, item).PerformClick();
                menu.Close();
            });
        }

        /// <summary>A field of o, public or not.</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>How many frames the stand-in amplifier has received, once the program is idle.</summary>
        public static int Mark()
        {
            WaitIdle();
            lock (StandInAmplifier.Written) return StandInAmplifier.Written.Count;
        }

        /// <summary>The command id of frame f.</summary>
        public static ushort Id(byte[] f)
        {
            return BitConverter.ToUInt16(f, 4);
        }

        /// <summary>The data of frame f.</summary>
        public static byte[] Data(byte[] f)
        {
            return f.Skip(8).Take(BitConverter.ToUInt16(f, 6)).ToArray();
        }

        /// <summary>How many frames with command id cmd the stand-in amplifier has received.</summary>
        public static int Count(ushort cmd)
        {
            lock (StandInAmplifier.Written)
                return StandInAmplifier.Written.Count(w => Id(w) == cmd);
        }

        /// <summary>The data of the last frame with command id cmd that the stand-in received.</summary>
        public static byte[] LastPayload(ushort cmd)
        {
            lock (StandInAmplifier.Written)
                return Data(StandInAmplifier.Written.Last(w => Id(w) == cmd));
        }

        static T Find<T>(Control c) where T : Form
        {
            foreach (Control child in c.Controls)
            {
                if (child is T) return (T)child;
                T found = Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }
    }
}
