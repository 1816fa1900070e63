/*
 * Main window of a USB-connected DSP client. It embeds the Frm005, Frm011 and Frm001 pages in
 * pnl_Main, registers them in AppCommon.OpenForm, and switches between them from the toolbar.
 * Device transfers are paced by replies: a batch of packets waits in _datalist, one packet at a
 * time is placed on UsbDataSend.DataList, and each reply handled in DataReceived sends the next
 * one. The tm timer broadcasts until a device answers, a broadcast reply with comId 3 rebuilds the
 * device model and starts a full read, and tm_OnlineTest pings while the device is online. File
 * menu handlers write and read serialized DevFactory archives, either for one preset or for the
 * whole unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Collections;
using DevOpt;
using WinCtls;

namespace AppClient
{
    public partial class FrmMain : BaseForm, ILangForm
    {
        /// <summary>
        /// Captured once in FrmMain_Load and used as the divisor in FrmMain_Resize, so this is the
        /// baseline width rather than the live one; for example, a baseline of 1280 resized to 1920
        /// gives a NewX of 1.5.
        /// </summary>
        private float X;				// 当前窗体宽度
        /// <summary>
        /// Baseline height paired with X; FrmMain_Resize divides the new Height by it to get NewY.
        /// </summary>
        private float Y;				// 当前窗体高度
        /// <summary>
        /// Holds "ms" only until InitilFrom overwrites it with CSysMess.SystemSet.DelayUnit.
        /// </summary>
        private string _delayUnit = "ms"; //延时单位
        /// <summary>
        /// Target file for a whole-unit archive. ts_SaveAll_Click sets it, and DataReceived reads
        /// it when the last user preset has arrived, because that save finishes asynchronously.
        /// </summary>
        private string _savePath = "";
        /// <summary>
        /// Archive being built or loaded. Each save or load handler replaces it, and during a
        /// whole-unit save DataReceived fills Presets[_presetId] as each preset finishes reading.
        /// </summary>
        private DevFactory _fac = new DevFactory();

        /// <summary>
        /// Packets still waiting to go to the device. Only one packet at a time is moved to
        /// UsbDataSend.DataList, and a Count of zero in DataReceived means the current batch is
        /// finished.
        /// </summary>
        private Queue<byte[]> _datalist = new Queue<byte[]>();
        /// <summary>
        /// Product id used to build the default device model at load. It is also restored when a
        /// broadcast reply names a product that has no model.
        /// </summary>
        private ushort proid = 61959;
        /// <summary>
        /// Page currently shown in pnl_Main: 1 is Frm001, 2 is Frm005 and 3 is Frm011. Each page
        /// button returns early if its page is already shown.
        /// </summary>
        private int page = 1;

        /// <summary>
        /// True while a queued transfer is running. DataReceived ignores non-broadcast replies when
        /// it is false, and tm_OnlineTest skips its ping while it is true so that pings do not
        /// interleave with the batch.
        /// </summary>
        private bool _isRead = false;
        /// <summary>
        /// Marks a whole-unit save. When the queue empties, DataReceived stores the preset just
        /// read and moves on to the next valid preset instead of finishing.
        /// </summary>
        private bool _isSave = false;
        /// <summary>
        /// User preset now being read during a whole-unit save. ts_SaveAll_Click sets it to the
        /// first valid preset from index 2 upward, and DataReceived advances it.
        /// </summary>
        private byte _presetId = 2;
        /// <summary>
        /// True only while the Frm012 modal dialog is open; it suppresses the online-test ping.
        /// </summary>
        private bool _fcLearning = false;
        /// <summary>
        /// Maps each reverse-volume byte to its display text. The keys come from the pMenu item
        /// names, for example 0, 25, 33, 50 and 75.
        /// </summary>
        private Dictionary<byte, string> _dicVol = new Dictionary<byte, string>();

        public FrmMain()
        {
            // Runs before the designer controls and the embedded pages are created, so settings,
            // the text table and the device tables already exist when those pages are constructed.
            InitiSys();
            InitializeComponent();

            // These events come from the USB layer. Each handler marshals its work onto the UI
            // thread with Invoke before touching controls or CSysMess.Dm.
            UsbDataSend.DataReceived += DataReceived;
            UsbDataSend.DevLeaved += DevLeaved;
            UsbDataSend.OnDeviceArrived += OnDeviceArrived;
            try
            {
                // Uses main.ico beside the executable if it exists, and otherwise clears the icon.
                // The empty catch lets a bad icon file fail silently instead of stopping startup.
                string ipath = Application.StartupPath + "\\main.ico";
                if (!File.Exists(ipath))
                {
                    this.Icon = null;
                }
                else
                {
                    Icon ic = new Icon(ipath);
                    this.Icon = ic;
                }
            }
            catch { }

            try
            {
                // Scale factors are reset to 1 so the pages built below lay out at their unscaled
                // size; FrmMain_Resize updates them later.
                AppCommon.NewX = 1;
                AppCommon.NewY = 1;
                // Each page is a non-top-level form docked into pnl_Main and registered under its
                // type name, so other handlers look it up by that key. Calling Show and then
                // setting Visible to false creates the page but leaves it hidden.
                Frm005 f005 = new Frm005();
                f005.TopLevel = false;
                f005.FormBorderStyle = FormBorderStyle.None;
                f005.Dock = DockStyle.Fill;
                f005.BackColor = Color.Transparent;
                f005.Top = 1;
                f005.Left = 1;
                AppCommon.OpenForm.Add("Frm005", f005);
                pnl_Main.Controls.Add(f005);
                f005.Show();
                f005.Visible = false;

                Frm011 f011 = new Frm011();
                f011.TopLevel = false;
                f011.FormBorderStyle = FormBorderStyle.None;
                f011.Dock = DockStyle.Fill;
                f011.BackColor = Color.Transparent;
                f011.Top = 1;
                f011.Left = 1;
                AppCommon.OpenForm.Add("Frm011", f011);
                pnl_Main.Controls.Add(f011);
                f011.Show();
                f011.Visible = false;

                // Frm001 is added last and brought to the front without being hidden, which makes
                // it the starting page and matches the initial value page = 1.
                Frm001 f001 = new Frm001();
                f001.TopLevel = false;
                f001.FormBorderStyle = FormBorderStyle.None;
                f001.Dock = DockStyle.Fill;
                f001.BackColor = Color.Transparent;
                AppCommon.OpenForm.Add("Frm001", f001);
                pnl_Main.Controls.Add(f001);
                f001.Show();
                f001.BringToFront();

            }
            catch (Exception ex)
            {
                // A failure while building the pages is logged and shown, but construction still
                // continues.
                WriteLog.WriteError("FrmMain异常1", ex);
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化系统文本与参数
        /// </summary>
        private void InitiSys()
        {
            try
            {
                // On first run on this machine, detected when the stored machine address differs
                // from the current one, the language is chosen from the installed UI culture:
                // zh-CN gives L001 and anything else gives L003. The choice is then saved.
                AppCommon.InitiSystemSet();

                string iMac = ComputerMess.GetMacAddress();
                if (CSysMess.SystemSet.Mac != iMac)//第一次启动，需增加设备文本路径和语言设置
                {
                    string uiCulture = System.Globalization.CultureInfo.InstalledUICulture.Name; //当前系统语言环境
                    CSysMess.SystemSet.SysLang = uiCulture == "zh-CN" ? "L001" : "L003";

                    CSysMess.SysLang = CSysMess.SystemSet.SysLang;
                    CSysMess.SystemSet.Mac = iMac;
                    CCommon.SaveSystemSet();
                }
                // Preset admin rights never carry over between runs.
                CSysMess.IsAdmin = false;
                CSysMess.Ver = "v 6.1.1";
                CSysMess.VerDate = "2024-10-10";

                // The device list, text table and speaker table are each read from an embedded XML
                // resource, and only the first table of each is kept.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(Properties.Resources.devs);
                MemoryStream sr = new MemoryStream(bytes);
                DataSet ds = new DataSet();
                ds.ReadXml(sr);
                AppCommon.DeviceDt = ds.Tables[0];

                bytes = System.Text.Encoding.UTF8.GetBytes(Properties.Resources.lan);
                sr = new MemoryStream(bytes);
                ds = new DataSet();
                ds.ReadXml(sr);
                ds.Tables[0].Columns.Add("SelectBox");
                DataView dv = new DataView(ds.Tables[0]);
                // Only rows for the current language are kept, so GetText sees one language at a
                // time. btn_Lang_Click repeats this same load and filter.
                dv.RowFilter = "langid='" + CSysMess.SysLang + "'";
                CSysMess.TextDt = dv.ToTable();

                bytes = System.Text.Encoding.UTF8.GetBytes(Properties.Resources.spkset);
                sr = new MemoryStream(bytes);
                ds = new DataSet();
                ds.ReadXml(sr);
                AppCommon.SpkSetDt = ds.Tables[0];
                sr.Dispose();
                ControlMess.AppColor = Color.Black;
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the constructor then continues to
                // InitializeComponent.
                WriteLog.WriteError("InitiSys异常", ex);
                MessageBox.Show(ex.ToString());
            }
        }

        #region 窗口操作

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Resize += FrmMain_Resize;

            //初始化设备
            CSysMess.Dm = AppCommon.InlitDevMess(proid);
            // InlitDevMess builds the default device model for proid, and the ProId field is then
            // stamped explicitly.
            CSysMess.Dm.DevInfo.ProId = proid;
            InitilFrom();

            // Mixing defaults are applied to every output channel in the freshly built model.
            foreach (string chn in CSysMess.Dm.OutModeList.Keys)
            {
                AppCommon.SetMixDefault(chn);
            }

            // Builds _dicVol from the pMenu items. ts_0 maps to the localized mute text, and every
            // other item parses the number after "ts_", so ts_33 becomes key 33 with text "1/3".
            // An item named any other way would throw in byte.Parse. Each item also gets
            // item_Click.
            foreach (ToolStripMenuItem mi in pMenu.Items)
            {
                if (mi.Name == "ts_0")
                {
                    _dicVol.Add(0, AppCommon.GetText("C0125"));
                }
                else
                {
                    byte val = byte.Parse(mi.Name.Replace("ts_", ""));
                    _dicVol.Add(val, mi.Text);
                }
                mi.Click += item_Click;
            }

            //刷新界面功能
            RefreshForm();
            // Sending starts first, and tm then begins polling for a device. tm_OnlineTest is only
            // subscribed here; it is enabled later, when the first full read completes.
            UsbDataSend.SendStart();
            tm.Elapsed += tm_Elapsed;
            tm.Enabled = true;
            tm_OnlineTest.Elapsed += tm_OnlineTest_Elapsed;
            // The designer sets AutoReset to false on both timers, so these lines make them repeat
            // until disabled.
            tm.AutoReset = true;
            tm_OnlineTest.AutoReset = true;
            AppCommon.LrLink = false;

            // The baseline size is taken after the layout has been built.
            X = this.Width;        //获取窗体的宽度  
            Y = this.Height;       //获取窗体的高度     

            AppCommon.SetTag(this);
            AppCommon.SetMenuTag(pMenu_Adv);
            AppCommon.SetMenuTag(pMenu_File);
            AppCommon.SetMenuTag(pMenu_Delay);
            AppCommon.SetMenuTag(pMenu);

            SetLanguage();
        }

        /// <summary>
        /// 初始所有窗体
        /// </summary>
        public void InitilFrom()
        {
            // Re-initialises every registered page that implements IForm, rebuilds the output
            // table, and shows the reverse-volume button and the learning item only for product id
            // 61964. DataReceived calls this again after each successful broadcast reply.
            _delayUnit = CSysMess.SystemSet.DelayUnit;
            foreach (string frm in AppCommon.OpenForm.Keys)
            {
                if (!(AppCommon.OpenForm[frm] is IForm))
                {
                    continue;
                }
                IForm iform = AppCommon.OpenForm[frm] as IForm;

                iform.InitilFrom();
            }

            InitiOutTable();

            // Visibility and enablement both follow the product id, so these controls are hidden
            // for any other id.
            btn_Dc.Visible = CSysMess.Dm.DevInfo.ProId == 61964;

            ts_Learn.Visible = CSysMess.Dm.DevInfo.ProId == 61964;
            ts_Learn.Enabled = CSysMess.Dm.DevInfo.ProId == 61964;
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshForm()
        {
            // Output modes are refreshed before the pages so that the pages redraw with current
            // names. This method then refreshes the reverse-volume text, the source labels and
            // button permissions.
            AppCommon.RefreshOutMode();

            foreach (string frm in AppCommon.OpenForm.Keys)
            {
                if (!(AppCommon.OpenForm[frm] is IForm))
                {
                    continue;
                }
                IForm iform = AppCommon.OpenForm[frm] as IForm;

                iform.RefreshForm();
            }

            // A volume of 0 shows the mute text. Any other value shows the prefix, the fraction
            // and a suffix; for example, Vol 50 gives C0126 + " 1/2 " + C0127.
            if (CSysMess.Dm.AsternVol.Vol == 0)
            {
                btn_Dc.Text = AppCommon.GetText("C0126") + " " + AppCommon.GetText("C0125");
            }
            else
            {
                btn_Dc.Text = AppCommon.GetText("C0126") + " " + _dicVol[CSysMess.Dm.AsternVol.Vol] + " " + AppCommon.GetText("C0127");
            }
            RefreshInSrc();

            //登录控制判断
            if (CSysMess.Dm.PstInfo.Current <= 4 && !CSysMess.PresetAdmin && CSysMess.Dm.Online)
            {
                btn_Delay_Link.Enabled = false;
                btn_Delay_Link.Enabled = false;
                btn_DefOut.Enabled = false;
                btn_ClearOut.Enabled = false;
                btn_Mix.Enabled = false;
            }
            else
            {
                btn_Delay_Link.Enabled = true;
                btn_Delay_Link.Enabled = true;
                btn_DefOut.Enabled = true;
                btn_ClearOut.Enabled = true;
                btn_Mix.Enabled = true;
            }
        }

        /// <summary>
        /// 刷新音源
        /// </summary>
        public void RefreshInSrc()
        {
            try
            {
                // The C0030 text holds id:name pairs separated by semicolons; for example,
                // "0:A;1:B" becomes {0:A, 1:B}. The labels then pick the names for InSrc1 and
                // InSrc2. A parse failure or a missing key is swallowed and leaves both labels
                // unchanged.
                string hText = AppCommon.GetText("C0030");
                string[] hText1 = hText.Split(new char[] { ';' });
                Dictionary<byte, string> dicSrc = new Dictionary<byte, string>();
                foreach (string key in hText1)
                {
                    string[] keys = key.Split(new char[] { ':' });
                    dicSrc.Add(byte.Parse(keys[0]), keys[1]);
                }

                btn_mSrc.Text = dicSrc[CSysMess.Dm.InSrc.InSrc1];
                btn_sSrc.Text = dicSrc[CSysMess.Dm.InSrc.InSrc2];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始输出表
        /// </summary>
        private void InitiOutTable()
        {
            // The table is rebuilt from scratch on every call, with one row per output channel.
            // The text column is derived from Site, Side and Spk by SetOutName.
            AppCommon.OutSetDt = new DataTable();
            AppCommon.OutSetDt.Columns.Add("chn", typeof(string));
            AppCommon.OutSetDt.Columns.Add("text", typeof(string));
            AppCommon.OutSetDt.Columns.Add("Site", typeof(byte));
            AppCommon.OutSetDt.Columns.Add("Side", typeof(byte));
            AppCommon.OutSetDt.Columns.Add("Spk", typeof(byte));

            foreach (string key in CSysMess.Dm.OutModeList.Keys)
            {
                DataRow dr = AppCommon.OutSetDt.NewRow();
                dr["chn"] = key;
                dr["Site"] = CSysMess.Dm.OutModeList[key].Site;
                dr["Side"] = CSysMess.Dm.OutModeList[key].Side;
                dr["Spk"] = CSysMess.Dm.OutModeList[key].Spk;
                dr["text"] = AppCommon.SetOutName(CSysMess.Dm.OutModeList[key].Site, CSysMess.Dm.OutModeList[key].Side, CSysMess.Dm.OutModeList[key].Spk);
                AppCommon.OutSetDt.Rows.Add(dr);
            }
            // AcceptChanges marks every new row as Unchanged, so any later edits show up in the
            // row state as modifications.
            AppCommon.OutSetDt.AcceptChanges();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono's Application.Exit raises FormClosing again
            try
            {
                // Both timers are stopped before the sender stops and the port closes, so no tick
                // can try to use a closed port. Application.Exit still runs if anything throws.
                this.tm.Enabled = false;
                this.tm_OnlineTest.Enabled = false;
                UsbDataSend.SendStop();
                UsbDataSend.CloseUSB();
                Application.Exit();
            }
            catch
            {
                Application.Exit();
            }
        }

        #endregion 窗口操作

        #region USB所有通讯

        private void btn_Connect_Click(object sender, EventArgs e)
        {
            // Clicking while online forces the offline state, stops polling and drops preset
            // admin. Clicking while offline only restarts polling; the actual connection happens
            // when DataReceived handles the broadcast reply.
            if (CSysMess.Dm == null) return;
            if (CSysMess.Dm.Online)
            {
                CSysMess.Dm.Online = false;
                btn_Connect.BaseColor = Color.FromArgb(200, 237, 42, 42);
                btn_Connect.Text = AppCommon.GetText("C0003");
                tm.Enabled = false;
                CSysMess.PresetAdmin = false;
            }
            else
            {
                tm.Enabled = true;
            }
        }

        //定时联机
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer stops itself once the device is online. Otherwise it reopens USB if there
            // is no port or device, clears pending packets so they cannot answer out of turn, and
            // sends a broadcast whose reply arrives with comId 3.
            if (CSysMess.Dm == null) return;
            if (CSysMess.Dm.Online)
            {
                tm.Enabled = false;
            }
            else
            {
                if (UsbDataSend.UsbPort == null || UsbDataSend.UsbPort.SpecifiedDevice == null)
                {
                    UsbDataSend.USBConect();
                }

                UsbDataSend.DataList.Clear();
                AmFunBuild.SendBroadcast();
            }
        }

        //在线测试
        private void tm_OnlineTest_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Pings are sent only while online and idle, never during a queued transfer or
                // while learning is in progress.
                if (!CSysMess.Dm.Online) return;
                if (_fcLearning || _isRead) return;
                AmFunBuild.SendOnlineTest(CSysMess.Dm.DevInfo.ProId);
            }
            catch (Exception ex)
            {
                WriteLog.WriteError("tm_OnlineTest_Elapsed", ex);
            }
        }

        private void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            try
            {
                // This callback comes from the USB layer. Before the window handle exists it is
                // dropped, because Invoke needs the handle.
                if (!this.IsHandleCreated) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    // A broadcast reply rebuilds the model for the product id now in DevInfo. If
                    // no model exists for that id, the previous model is restored with the default
                    // product id. If a model exists, the device is marked online, the pages are
                    // re-initialised and a full read of all device data starts.
                    if (comId == 3) //广播应答
                    {
                        // The clone is taken first so that a failed model lookup can put back the
                        // previous state.
                        DevMess oldDev = (DevMess)CSysMess.Dm.Clone();
                        M_Info info = CSysMess.Dm.DevInfo;

                        CSysMess.Dm = AppCommon.InlitDevMess(info.ProId);
                        if (CSysMess.Dm == null)
                        {
                            CSysMess.Dm = oldDev;
                            CSysMess.Dm.DevInfo.ProId = proid;
                        }
                        else
                        {
                            CSysMess.Dm.Online = true;
                            CSysMess.Dm.DevInfo = info;

                            InitilFrom();

                            UsbDataSend.DataList.Clear();
                            this.btn_Connect.BaseColor = Color.FromArgb(200, 0, 192, 0);
                            btn_Connect.Text = AppCommon.GetText("C0004");
                            // Maximum is set to the number of packets in the batch. The first
                            // packet is sent here, and every later packet is sent from the else
                            // branch below as its predecessor's reply arrives.
                            _datalist = AppCommon.GetDevAllData(0);

                            AppCommon.SetBar(this);
                            FrmBar bar = this.Controls["FrmBar"] as FrmBar;
                            bar.Maximum = _datalist.Count;

                            _isRead = true;
                            UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
                            bar.BarValue += 1;
                        }
                    }
                    else //接收数据
                    {
                        // Outside a transfer, ordinary replies are ignored. While the queue still
                        // has packets, each reply advances the bar and sends the next packet. Once
                        // the queue is empty, the save or the read is completed.
                        if (!_isRead) return;
                        FrmBar bar = this.Controls["FrmBar"] as FrmBar;
                        if (_datalist.Count == 0)
                        {
                            // Stores the live state as preset _presetId, then looks for the next
                            // preset after it with Valids[i] == 1. For example, if presets 2 and 4
                            // are valid, finishing 2 skips 3 and queues the reads for 4.
                            if (_isSave)
                            {
                                this._fac.Presets[_presetId] = AppCommon.BuildPreset();
                                this._fac.PresetNames[_presetId] = CSysMess.Dm.PstNames[_presetId];
                                bool ok = false;
                                for (int i = _presetId + 1; i < CSysMess.Dm.PstInfo.Valids.Length; i++)
                                {
                                    if (CSysMess.Dm.PstInfo.Valids[i] != 1) continue;
                                    _presetId = (byte)i;
                                    _datalist = AppCommon.GetDevPresetData(_presetId);
                                    UsbDataSend.DataList.Enqueue(_datalist.Dequeue());

                                    bar.BarValue += 1;
                                    ok = true;
                                    break;
                                }

                                if (!ok)
                                {
                                    // Ended before SaveFac's modal box: a late reply while it is open must not save again.
                                    _isRead = false;
                                    _isSave = false;
                                    SaveFac(_fac, _savePath);
                                    if (bar != null) bar.BarValue = bar.Maximum;
                                    if (bar != null) bar.Close();

                                    // Slot 0 was built from the live settings before the reads
                                    // began, so loading it back returns the model to those
                                    // settings after each user-preset read has replaced them.
                                    AppCommon.TbCurrPreset(_fac.Presets[0]);
                                }

                            }
                            else
                            {
                                // Normal end of a read or write batch: the bar closes, both flags
                                // clear, pings start, and the form refreshes with the new data.
                                if (bar != null) bar.BarValue = bar.Maximum;
                                if (bar != null) bar.Close();
                                _isRead = false;
                                _isSave = false;
                                this.tm_OnlineTest.Enabled = true;
                                // An empty device password grants preset admin automatically. An
                                // existing admin grant is never revoked at this point.
                                string pw = CSysMess.Dm.DevPw.GetPw();
                                if (!CSysMess.PresetAdmin)
                                    CSysMess.PresetAdmin = pw == "";
                                RefreshForm();
                            }
                        }
                        else
                        {
                            bar.BarValue += 1;
                            UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Exceptions raised inside the invoked block are logged only, so the transfer
                // stops without any message to the user.
                WriteLog.WriteError("DataReceived异常", ex);
            }
        }

        /// <summary>
        /// USB断开
        /// </summary>
        private void DevLeaved(byte[] write, byte[] recdata, ushort comId)
        {
            // On USB removal the device is marked offline, the button turns red, polling restarts
            // so a replug reconnects, pings stop, and preset admin is dropped.
            try
            {
                if (!this.IsHandleCreated) return;
                this.Invoke(new MethodInvoker(() =>
                    {
                        if (CSysMess.Dm == null) return;
                        CSysMess.Dm.Online = false;
                        this.btn_Connect.BaseColor = Color.FromArgb(200, 237, 42, 42);
                        btn_Connect.Text = AppCommon.GetText("C0003");
                        this.tm.Enabled = true; //自动检查USB连接
                        this.tm_OnlineTest.Enabled = false;
                        CSysMess.PresetAdmin = false;
                    }));
            }
            catch (Exception ex)
            {
                WriteLog.WriteError("DevLeaved异常", ex);
            }
        }

        /// <summary>
        /// USB连接成功
        /// </summary>
        private void OnDeviceArrived()
        {
            // Re-enables polling, so plugging a device in leads to a broadcast and then a full
            // read.
            this.Invoke(new MethodInvoker(() =>
            {
                this.tm.Enabled = true; //自动检查USB连接
            }));
        }

        #endregion USB所有通讯

        #region 界面按钮

        /// <summary>
        /// 设置语言
        /// </summary>
        public void SetLanguage()
        {
            // Every text here is pulled again from the current language table. The language button
            // shows the name of the other language, since clicking it switches to that language.
            RefreshInSrc();
            btn_Lang.Text = CSysMess.SysLang == "L001" ? "English" : "简体中文";
            btn_Connect.Text = CSysMess.Dm.Online ? AppCommon.GetText("C0004") : AppCommon.GetText("C0003");
            btn_File.Text = AppCommon.GetText("C0014");
            btn_File.Refresh();
            btn_Adv.Text = AppCommon.GetText("C0015");
            btn_Adv.Refresh();

            ts_Reset.Text = AppCommon.GetText("C0016");
            ts_SaveAll.Text = AppCommon.GetText("C0017");
            ts_LoadAll.Text = AppCommon.GetText("C0018");
            btn_Update.Text = AppCommon.GetText("C0019");
            ts_Load.Text = AppCommon.GetText("C0007");
            ts_Save.Text = AppCommon.GetText("C0006");
            ts_0.Text = AppCommon.GetText("C0125");
            btn_About.Text = AppCommon.GetText("C0020");
            myLable2.Text = AppCommon.GetText("C0005");
            myLable3.Text = AppCommon.GetText("C0010");
            btn_DefOut.Text = AppCommon.GetText("C0011");
            btn_ClearOut.Text = AppCommon.GetText("C0012");
            btn_Mix.Text = AppCommon.GetText("C0027");

            btn_Logoin.Text = AppCommon.GetText("C0074");
            btn_EditPw.Text = AppCommon.GetText("C0075");

            ts_ms.Text = AppCommon.GetText("C0038");
            ts_cm.Text = AppCommon.GetText("C0039");
            ts_inch.Text = AppCommon.GetText("C0040");
            btn_Home.Text = AppCommon.GetText("C0028");
            btn_Delay_Link.Text = AppCommon.GetText("C0110");
            ts_Learn.Text = AppCommon.GetText("C0116");

            // Uses the same volume-to-text rule as RefreshForm and item_Click.
            if (CSysMess.Dm.AsternVol.Vol == 0)
            {
                btn_Dc.Text = AppCommon.GetText("C0126") + " " + AppCommon.GetText("C0125");
            }
            else
            {
                btn_Dc.Text = AppCommon.GetText("C0126") + " " + _dicVol[CSysMess.Dm.AsternVol.Vol] + " " + AppCommon.GetText("C0127");
            }

            foreach (Form iForm in Application.OpenForms)
            {
                if (!(iForm is ILangForm))
                {
                    continue;
                }

                // FrmMain is skipped because it is already being updated here, and calling its own
                // SetLanguage would recurse without end.
                if (iForm is FrmMain)
                {
                    continue;
                }
                ILangForm ilang = iForm as ILangForm;
                ilang.SetLanguage();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // While online, the user chooses whether to save: Yes stores the current preset under
            // its name before closing, No closes without saving, and Cancel keeps the window open.
            // When offline, the window closes directly.
            if (CSysMess.Dm.Online)
            {
                DialogResult drs = AppCommon.ShowYesNoCancelAndQuestion("M0014");
                if (drs == DialogResult.Yes)
                {
                    byte[] datas = null;
                    AmFunBuild.PstSave(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.PstInfo.Current
                        , CSysMess.Dm.PstNames[CSysMess.Dm.PstInfo.Current], true, ref datas);
                    // The pause gives the save command time to go out before FormClosing stops the
                    // sender and closes USB.
                    Thread.Sleep(100);
                }
                else if (drs == DialogResult.Cancel)
                {
                    return;
                }
            }

            this.Close();
        }

        /// <summary>
        /// 窗口菜单
        /// </summary>
        private void btn_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btn_Adv_Click(object sender, EventArgs e)
        {
            // Drops the menu directly below the button, one pixel lower, with an offset of -1
            // pixel to the left.
            pMenu_Adv.Show(this.btn_Adv, -1, btn_Adv.Height + 1);
        }

        private void btn_File_Click(object sender, EventArgs e)
        {
            pMenu_File.Show(btn_File, -1, btn_File.Height + 1);
        }

        /// <summary>
        /// 恢复出厂值
        /// </summary>
        private void ts_Reset_Click(object sender, EventArgs e)
        {
            // Asks first and acts only while online. It reuses an existing progress bar or creates
            // one centred on the form, queues the factory-reset command and then reads of all data
            // for preset 1, and lets DataReceived pace the rest of the batch.
            if (AppCommon.ShowYesNoQuestion("M0002") != DialogResult.Yes) return;
            if (!CSysMess.Dm.Online) return;
            FrmBar bar = null;
            if (this.Controls.ContainsKey("FrmBar"))
            {
                bar = this.Controls["FrmBar"] as FrmBar;
            }
            else
            {
                bar = new FrmBar();
                bar.ProStyle = FrmBar.Style.ProcessBar;
                bar.TopLevel = false;
                bar.FormBorderStyle = FormBorderStyle.None;
                bar.Show();
                // The bar is centred on the form; for example, a 1280-wide form and a 400-wide bar
                // give a Left of 440.
                bar.Top = (this.Height - bar.Height) / 2;
                bar.Left = (this.Width - bar.Width) / 2;
                this.Controls.Add(bar);
                bar.BringToFront();
            }

            byte presetId = 1;
            byte[] datas = null;
            AmFunBuild.FacReset(CSysMess.Dm.DevInfo.ProId, false, ref datas);
            _datalist.Enqueue(datas);

            Queue<byte[]> dataList = AppCommon.GetDevAllData(presetId);
            while (dataList.Count > 0)
            {
                _datalist.Enqueue(dataList.Dequeue());
            }
            // Maximum includes the reset command, so the bar counts every queued packet.
            bar.Maximum = _datalist.Count;
            CSysMess.Dm.PstInfo.Current = presetId;

            _isRead = true;
            UsbDataSend.DataList.Enqueue(_datalist.Dequeue());

        }

        #region 存数操作

        /// <summary>
        /// 单个PC存档
        /// </summary>
        private void ts_Save_Click(object sender, EventArgs e)
        {
            // Works only while online, and the locked presets below 5 also require preset admin.
            // The extension is the device unit followed by "Set"; for example, a unit of ABC gives
            // *.ABCSet.
            if (!CSysMess.Dm.Online) return;
            if (CSysMess.Dm.PstInfo.Current < 5 && !CSysMess.PresetAdmin)
            {
                AppCommon.ShowTips("M0016"); //请切换到用户预设界面操作
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string fex = CSysMess.Dm.DevUnit + "Set";
            saveFileDialog.Filter = fex + " files(*." + fex + ")|*." + fex;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            string savePath = saveFileDialog.FileName;

            // Builds a one-preset archive from the live model and writes it at once, with no
            // device transfer involved.
            _fac = new DevFactory();
            _fac.DevUint = CSysMess.Dm.DevUnit;
            _fac.PresetNames = new string[1];
            _fac.Presets = new DevPreset[1];
            _fac.ProId = CSysMess.Dm.DevInfo.ProId;
            _fac.McuPreset = AppCommon.BuildMcuPreset();
            _fac.Presets[0] = AppCommon.BuildPreset();
            _fac.PresetNames[0] = CSysMess.Dm.DevUnit;

            SaveFac(_fac, savePath);
        }

        private void SaveFac(DevFactory fac, string path)
        {
            try
            {
                // The serialized archive overwrites any existing file at the path. Success shows
                // M0006, and any failure shows the exception text without rethrowing it.
                byte[] datas = ObjHelper.SerializeObject(fac);
                FileStream fs = new FileStream(path, FileMode.Create);
                fs.Write(datas, 0, datas.Length);
                fs.Flush();
                fs.Close();
                AppCommon.ShowTips("M0006");
            }
            catch (Exception ex)
            {
                AppCommon.ShowTips(ex.ToString());
            }
        }

        /// <summary>
        /// 单个PC调档
        /// </summary>
        private void ts_Load_Click(object sender, EventArgs e)
        {
            // Reads the archive, leaves silently if its product id differs from the device, and
            // asks for confirmation. It then loads slot 0 and the MCU part into the live model and
            // queues writes of all data to the device.
            if (!CSysMess.Dm.Online) return;
            if (!CSysMess.PresetAdmin && CSysMess.Dm.PstInfo.Current < 5)
            {
                AppCommon.ShowTips("M0016"); //请切换到用户预设界面操作
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string fex = CSysMess.Dm.DevUnit + "Set";
            openFileDialog.Filter = fex + " files(*." + fex + ")|*." + fex;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            string filePath = openFileDialog.FileName;
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    byte[] datas = new byte[fs.Length];
                    // The whole file is read in a single Read call, with the length cast to int.
                    fs.Read(datas, 0, (int)fs.Length);
                    fs.Close();
                    _fac = (DevFactory)ObjHelper.DeserializeObject(datas);

                    if (CSysMess.Dm.DevInfo.ProId != _fac.ProId) return;
                    if (AppCommon.ShowYesNoQuestion("M0005") != DialogResult.Yes) return;

                    // The current state is snapshotted into TempPreset and TempMcu before the file
                    // overwrites the live model.
                    AppCommon.TempPreset = AppCommon.BuildPreset();
                    AppCommon.TempMcu = AppCommon.BuildMcuPreset();
                    AppCommon.TbCurrPreset(_fac.Presets[0]);
                    AppCommon.TbCurrMcuPreset(_fac.McuPreset);

                    _datalist = AppCommon.SetDevAllData(0);
                    AppCommon.SetBar(this);
                    FrmBar bar = this.Controls["FrmBar"] as FrmBar;
                    bar.Maximum = _datalist.Count;

                    _isRead = true;
                    UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
                    // The form refreshes right away with the loaded values while the write packets
                    // are still being paced out by replies.
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                AppCommon.ShowTips(ex.ToString());
            }
        }

        #endregion 存数操作

        #region PC整机存档操作

        /// <summary>
        /// PC整机存档
        /// </summary>
        private void ts_SaveAll_Click(object sender, EventArgs e)
        {
            // Slots 0 and 1 are both filled from the live state, and the header fields come from
            // the model. The user presets from index 2 upward are read from the device one at a
            // time, and the finished archive is written in DataReceived once no valid preset
            // remains.
            if (!CSysMess.Dm.Online) return;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string fex = CSysMess.Dm.DevUnit + "Sets";
            saveFileDialog.Filter = fex + " files(*." + fex + ")|*." + fex;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            _savePath = saveFileDialog.FileName;
            _fac = new DevFactory();
            _fac.DevUint = CSysMess.Dm.DevUnit;
            _fac.PresetNames = new string[CSysMess.Dm.PstNames.Length];
            _fac.Presets = new DevPreset[CSysMess.Dm.PstInfo.Valids.Length];
            _fac.ProId = CSysMess.Dm.DevInfo.ProId;
            _fac.Presets[0] = AppCommon.BuildPreset();
            _fac.Presets[1] = AppCommon.BuildPreset();
            _fac.PresetNames[0] = CSysMess.Dm.PstNames[0];
            _fac.PresetNames[1] = CSysMess.Dm.PstNames[1];
            _fac.CurrentPreset = CSysMess.Dm.PstInfo.Current;
            _fac.BootPreset = CSysMess.Dm.PstInfo.StartUp;
            _fac.Pw = CSysMess.Dm.DevPw.PwChars;
            _fac.McuPreset = AppCommon.BuildMcuPreset();

            Queue<byte[]> dataList = new Queue<byte[]>();
            this._datalist.Clear();
            int presetCount = 0;
            for (byte presetId = 2; presetId < CSysMess.Dm.PstInfo.Valids.Length; presetId++)
            {
                if (CSysMess.Dm.PstInfo.Valids[presetId] != 1) continue;
                // Only the first valid preset's reads are queued here; DataReceived queues each
                // later preset when the previous one finishes. presetCount still counts every
                // valid preset.
                if (dataList.Count == 0)
                {
                    dataList = AppCommon.GetDevPresetData(presetId);
                    this._presetId = presetId;
                }
                presetCount++;
            }
            if (dataList.Count == 0)
            {
                // No user preset to read: the two fixed presets above are the whole archive.
                SaveFac(_fac, _savePath);
                return;
            }
            while (dataList.Count > 0) this._datalist.Enqueue(dataList.Dequeue()); //第一个预设

            AppCommon.SetBar(this);
            FrmBar bar = this.Controls["FrmBar"] as FrmBar;
            // Assumes every preset takes the same number of packets; for example, 20 packets times
            // 3 valid presets gives a Maximum of 60.
            bar.Maximum = _datalist.Count * presetCount;

            _isRead = true;
            _isSave = true;
            // Clearing the send queue first stops stale packets from producing replies that would
            // advance this sequence.
            UsbDataSend.DataList.Clear();
            UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
            // Set to 1 to count the packet that has just been handed to the sender.
            bar.BarValue = 1;
        }

        /// <summary>
        /// PC整机调档
        /// </summary>
        private void ts_LoadAll_Click(object sender, EventArgs e)
        {
            // Applies the archive's password and current preset to the model. For each stored user
            // preset it queues four packets in order: a copy command, the preset data, a save
            // command and a second copy command. It then queues writes for slot 0 and the MCU
            // part, followed by the password.
            if (!CSysMess.Dm.Online) return;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string fex = CSysMess.Dm.DevUnit + "Sets";
            openFileDialog.Filter = fex + " files(*." + fex + ")|*." + fex;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            string filePath = openFileDialog.FileName;
            if (!File.Exists(filePath)) return;

            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    byte[] datas = new byte[fs.Length];
                    fs.Read(datas, 0, (int)fs.Length);
                    fs.Close();
                    _fac = (DevFactory)ObjHelper.DeserializeObject(datas);
                    if (CSysMess.Dm.DevInfo.ProId != _fac.ProId) return;

                    string oldPw = CSysMess.Dm.DevPw.GetPw();
                    CSysMess.Dm.DevPw.PwChars = _fac.Pw;
                    CSysMess.Dm.PstInfo.Current = _fac.CurrentPreset;

                    AppCommon.SetBar(this);
                    FrmBar bar = this.Controls["FrmBar"] as FrmBar;

                    byte[] datas1 = null;
                    for (int i = 2; i < _fac.Presets.Length; i++)
                    {
                        // Empty slots are skipped, so an archive from ts_SaveAll_Click replays
                        // only the presets that were valid when it was read.
                        if (_fac.Presets[i] == null) continue;
                        CSysMess.Dm.PstNames[i] = _fac.PresetNames[i];
                        // Preset i is loaded into the live model before its data packets are built
                        // on the next lines.
                        AppCommon.TbCurrPreset(_fac.Presets[i]);

                        //先把目标预设copy到预设1，然后发送预设1的预设数据，再把预设1保存到目标预设
                        AmFunBuild.PstCopy(CSysMess.Dm.DevInfo.ProId, (byte)i, 1, false, ref datas1);
                        _datalist.Enqueue(datas1);

                        Queue<byte[]> dataList = AppCommon.SetDevPresetData((byte)i);
                        while (dataList.Count > 0) _datalist.Enqueue(dataList.Dequeue());

                        AmFunBuild.PstSave(CSysMess.Dm.DevInfo.ProId, (byte)i, CSysMess.Dm.PstNames[i], false, ref datas1);
                        _datalist.Enqueue(datas1);

                        AmFunBuild.PstCopy(CSysMess.Dm.DevInfo.ProId, (byte)i, 2, false, ref datas1);
                        _datalist.Enqueue(datas1);
                    }

                    // After the loop the live model ends at slot 0 and the MCU settings from the
                    // file.
                    AppCommon.TbCurrPreset(_fac.Presets[0]);
                    AppCommon.TbCurrMcuPreset(_fac.McuPreset);
                    Queue<byte[]> dataList1 = AppCommon.SetDevAllData(0);
                    while (dataList1.Count > 0) _datalist.Enqueue(dataList1.Dequeue());

                    // The password command is queued last, and Maximum covers the whole batch.
                    AmFunBuild.PwSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.DevPw, false, ref datas1);
                    _datalist.Enqueue(datas1);
                    bar.Maximum = _datalist.Count;

                    _isRead = true;
                    UsbDataSend.DataList.Enqueue(_datalist.Dequeue());

                    // If the archive changed the device password, preset admin is dropped.
                    if (oldPw != CSysMess.Dm.DevPw.GetPw())
                        CSysMess.PresetAdmin = false;
                }
            }
            catch (Exception ex)
            {
                AppCommon.ShowTips(ex.ToString());
            }
        }

        #endregion PC整机存档操作

        /// <summary>
        /// 固件升级
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // USB is shut down and polling stops while the modal updater owns the device.
                // Sending and polling restart afterwards, so the device reconnects through a
                // broadcast.
                UsbDataSend.SendStop();
                UsbDataSend.CloseUSB();

                CSysMess.Dm.Online = false;
                this.btn_Connect.BaseColor = Color.FromArgb(200, 237, 42, 42);
                this.btn_Connect.Text = AppCommon.GetText("C0003");
                this.tm.Enabled = false;

                FirmwareUpdate.UpdateFrm frm = new FirmwareUpdate.UpdateFrm();
                frm.ExitApp = true;
                frm.Lang = CSysMess.SystemSet.SysLang;
                frm.ShowDialog();
                frm.Dispose();

                frm.Dispose();
                UsbDataSend.SendStart();
                this.tm.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion 界面按钮

        /// <summary>
        /// 主源设置
        /// </summary>
        private void btn_mSrc_Click(object sender, EventArgs e)
        {
            Frm008 f8 = new Frm008();
            // The picker opens just below the button in screen coordinates. IsMain selects whether
            // it edits the main source or the mixing source.
            f8.Location = btn_mSrc.PointToScreen(new Point(0, btn_mSrc.Height + 1));
            f8.IsMain = true;
            f8.TextEx = AppCommon.GetText("C0031");
            f8.ShowDialog();
        }

        private void btn_sSrc_Click(object sender, EventArgs e)
        {
            Frm008 f8 = new Frm008();
            f8.Location = btn_sSrc.PointToScreen(new Point(0, btn_sSrc.Height + 1));
            f8.IsMain = false;
            f8.TextEx = AppCommon.GetText("C0032");
            f8.ShowDialog();
        }

        #region 功能区按钮

        /// <summary>
        /// 默认输出
        /// </summary>
        private void btn_DefOut_Click(object sender, EventArgs e)
        {
            // Works on the registered Frm004 page: it applies the default outputs and then redraws
            // that page.
            Frm004 f4 = AppCommon.OpenForm["Frm004"] as Frm004;
            f4.DefaultOut();
            f4.RefreshForm();
        }

        /// <summary>
        /// 清空输出
        /// </summary>
        private void btn_ClearOut_Click(object sender, EventArgs e)
        {
            // Clears the outputs on the registered Frm004 page and then redraws it.
            Frm004 f4 = AppCommon.OpenForm["Frm004"] as Frm004;
            f4.ClearOut();
            f4.RefreshForm();
        }

        /// <summary>
        /// 混音混频
        /// </summary>
        private void btn_Mix_Click(object sender, EventArgs e)
        {
            // Switching pages hides every control in pnl_Main, shows and refreshes the target
            // page, marks the active button red and the others dark gray, and records the new page
            // number.
            if (page == 2) return;
            Frm005 frm005;
            foreach (Control ctl in pnl_Main.Controls)
                ctl.Visible = false;
            frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
            frm005.Visible = true;
            frm005.RefreshForm();
            frm005.BringToFront();

            btn_Mix.ForeColor = Color.Red;
            btn_Home.ForeColor = Color.DarkGray;
            btn_Delay_Link.ForeColor = Color.DarkGray;

            page = 2;
        }

        /// <summary>
        /// 延时联调
        /// </summary>
        private void btn_Delay_Link_Click(object sender, EventArgs e)
        {
            if (page == 3) return;
            Frm011 frm011;
            foreach (Control ctl in pnl_Main.Controls)
                ctl.Visible = false;
            frm011 = AppCommon.OpenForm["Frm011"] as Frm011;
            frm011.Visible = true;
            // Frm011 gets an explicit dark background each time it is shown, replacing the
            // transparent one set in the constructor.
            frm011.BackColor = Color.FromArgb(0, 16, 31);
            frm011.RefreshForm();
            frm011.BringToFront();

            btn_Delay_Link.ForeColor = Color.Red;
            btn_Mix.ForeColor = Color.DarkGray;
            btn_Home.ForeColor = Color.DarkGray;

            page = 3;
        }

        #endregion 功能区按钮

        /// <summary>
        /// 主页
        /// </summary>
        private void btn_Home_Click(object sender, EventArgs e)
        {
            // Same page-switch steps as btn_Mix_Click, with Frm001 as page 1.
            if (page == 1) return;
            Frm001 frm001;
            foreach (Control ctl in pnl_Main.Controls)
                ctl.Visible = false;
            frm001 = AppCommon.OpenForm["Frm001"] as Frm001;
            frm001.Visible = true;
            frm001.RefreshForm();
            frm001.BringToFront();

            btn_Home.ForeColor = Color.Red;
            btn_Delay_Link.ForeColor = Color.DarkGray;
            btn_Mix.ForeColor = Color.DarkGray;

            page = 1;
        }

        /// <summary>
        /// 窗体变化
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            // Scaling is skipped while minimized. The ratios are taken against the baseline X and
            // Y, then applied to every control, the four menus and the Frm002 page.
            if (this.WindowState == FormWindowState.Minimized)
                return;
            float newX = (this.Width) / X;
            AppCommon.NewX = newX;
            float newY = this.Height / Y;
            AppCommon.NewY = newY;
            AppCommon.SetControls(newX, newY, this);

            AppCommon.SetMenuSize(pMenu_File, 10);
            AppCommon.SetMenuSize(pMenu_Delay, 5);
            AppCommon.SetMenuSize(pMenu_Adv, 11);
            AppCommon.SetMenuSize(pMenu, 11);

            Frm002 frm002 = AppCommon.OpenForm["Frm002"] as Frm002;
            frm002.SetControl();
            frm002.RefreshForm();
        }

        /// <summary>
        /// 窗体最大化
        /// </summary>
        private void btn_Max_Click(object sender, EventArgs e)
        {
            // The button's Selected state decides: selected maximizes the window and unselected
            // restores it.
            if (this.btn_Max.Selected) //最大化到全屏
            {
                WindowState = FormWindowState.Maximized;
            }
            else //不是全屏
            {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        private void btn_Lang_Click(object sender, EventArgs e)
        {
            // Toggles between L001 and L003 and saves the choice. It then reloads the text table
            // filtered for the new language, refreshes the output names and updates every open
            // form through SetLanguage.
            if (CSysMess.SysLang == "L001")
            {
                CSysMess.SysLang = "L003";
            }
            else
            {
                CSysMess.SysLang = "L001";
            }
            CSysMess.SystemSet.SysLang = CSysMess.SysLang;
            CCommon.SaveSystemSet();

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(Properties.Resources.lan);
            MemoryStream sr = new MemoryStream(bytes);
            DataSet ds = new DataSet();
            ds.ReadXml(sr);
            ds.Tables[0].Columns.Add("SelectBox");
            DataView dv = new DataView(ds.Tables[0]);
            dv.RowFilter = "langid='" + CSysMess.SysLang + "'";
            CSysMess.TextDt = dv.ToTable();

            AppCommon.RefreshOutMode();
            SetLanguage();
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void btn_About_Click(object sender, EventArgs e)
        {
            Frm010 frm010 = new Frm010();
            frm010.ShowDialog();
        }

        /// <summary>
        /// 登录
        /// </summary>
        private void btn_Logoin_Click(object sender, EventArgs e)
        {
            // Logs in only once per session; an OK result from Frm007 grants preset admin, and
            // RefreshForm then unlocks the output buttons.
            if (CSysMess.PresetAdmin) return;
            Frm007 f7 = new Frm007();
            f7.ShowDialog();
            if (f7.DialogResult != DialogResult.OK) return;
            CSysMess.PresetAdmin = true;
            RefreshForm();
        }

        /// <summary>
        /// 方控学习
        /// </summary>
        private void ts_Learn_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the flag stays true exactly as long as the dialog is open, and
            // tm_OnlineTest pings are held off for that time.
            this._fcLearning = true;
            Frm012 f12 = new Frm012();
            f12.ShowDialog();
            this._fcLearning = false;
        }


        /// <summary>
        /// 倒车音量
        /// </summary>
        private void btn_Dc_Click(object sender, EventArgs e)
        {
            // Opens the volume menu directly below the button.
            this.pMenu.Show(this.btn_Dc, 0, this.btn_Dc.Height + 1);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        private void btn_EditPw_Click(object sender, EventArgs e)
        {
            Frm007a f7 = new Frm007a();
            f7.ShowDialog();
            // The form is refreshed only when the password dialog returns OK.
            if (f7.DialogResult != DialogResult.OK) return;
            RefreshForm();
        }

        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = sender as ToolStripMenuItem;
            // The volume is parsed from the item name; for example, ts_75 gives 75. The model and
            // the button text always update, but the command goes to the device only while online.
            byte val = byte.Parse(itm.Name.Replace("ts_", ""));
            CSysMess.Dm.AsternVol.Vol = val;
            if (CSysMess.Dm.AsternVol.Vol == 0)
            {
                this.btn_Dc.Text = AppCommon.GetText("C0126") + " " + AppCommon.GetText("C0125");
            }
            else
            {
                this.btn_Dc.Text = AppCommon.GetText("C0126") + " " + _dicVol[CSysMess.Dm.AsternVol.Vol] + " " + AppCommon.GetText("C0127");
            }

            if (!CSysMess.Dm.Online) return;
            byte[] datas = null;
            AmFunBuild.AsternVolSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.AsternVol, true, ref datas);
        }
    }
}
