/*
 * Lets the user pick or drop a .bin file, strips its 16-byte header, and sends the rest to a USB
 * device through the static UsbDataSend frame queue. The chosen file path is saved in config.xml,
 * and the language code is saved in Update.XML. Start enqueues an opening request, and each device
 * reply then reaches DevRecData, which moves the transfer forward. On the first reply it builds
 * the whole frame queue: a request, the 512-byte blocks and an end frame. Every later reply sends
 * one more frame, and an empty queue after the build means the update is done. Device callbacks
 * are run on the UI thread with Invoke, and _tempList, _addData and _isUpdating carry the state
 * between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.IO;
using WinCtls;

namespace FirmwareUpdate
{
    public partial class UpdateFrm : Form
    {
        /// <summary>
        /// Product id taken from the first two bytes of the file header, in the machine's byte
        /// order, and passed to every BuildFrame call.
        /// </summary>
        private ushort proId;

        /// <summary>
        /// 由主程序打开：关闭时只关闭本窗体，不退出程序
        /// </summary>
        public bool ExitApp { get; set; }
        /// <summary>
        /// 系统配置文件
        /// </summary>
        private DataTable dt = null;

        /// <summary>
        /// 串口信息
        /// </summary>
        private DataTable landt = null;

        /// <summary>
        /// When true, btn_Ok_Click asks a yes/no question (C0009) before it starts.
        /// </summary>
        private bool _del = false;
        /// <summary>
        /// Holds the file contents after the 16-byte header. It stays null until a file has been
        /// read, and while it is null, Start only shows C0008.
        /// </summary>
        private byte[] _binData = null;
        private string[] _portList = null;
        private ManualResetEvent manualReset = new ManualResetEvent(false);
        private int _num = 0;
        private bool _stop = true;
        /// <summary>
        /// Holds the frames still to send, one per device reply. DevRecData fills it on the first
        /// reply and then drains it. OnDeviceRemoved treats a nonempty queue as a run in progress.
        /// </summary>
        private Queue<byte[]> _tempList = new Queue<byte[]>();
        /// <summary>
        /// True until this run's frame queue has been built. Once it is false, a reply that finds
        /// the queue empty counts as the end of the transfer.
        /// </summary>
        private bool _addData = true;
        private bool _online = false;
        /// <summary>
        /// True while replies are being handled without error. It makes Start do nothing, so a
        /// running transfer is not restarted.
        /// </summary>
        private bool _isUpdating = false;

        /// <summary>
        /// 语言设置
        /// </summary>
        public string Lang
        {
            // Stores the language code and writes it into Update.XML when that file exists;
            // otherwise it resets dt to the default settings. All errors are ignored.
            set
            {
                CCommon.LangType = value;
                try
                {
                    string path = Application.StartupPath + "\\Update.XML";
                    if (!File.Exists(path))
                    {
                        InitiTable();
                    }
                    else
                    {
                        ReadXmlTable(path);
                    }
                }
                catch
                {
                }
            }
        }

        public UpdateFrm()
        {
            InitializeComponent();
            // Comes after InitializeComponent because the controls must exist before the drag-drop
            // handlers are attached.
            BindingDrop(this);
            try
            {
                string path = Application.StartupPath + "\\Update.XML";

                if (!File.Exists(path))
                {
                    InitiTable();
                }
                else
                {
                    // With no language set, an installed UI culture of zh-CN selects L001 and
                    // anything else, such as en-US, selects L003. ReadXmlTable then saves the
                    // choice.
                    if (CCommon.LangType == null || CCommon.LangType == "")
                    {
                        string lang = System.Globalization.CultureInfo.InstalledUICulture.Name;
                        CCommon.LangType = lang == "zh-CN" ? "L001" : "L003";
                    }
                    ReadXmlTable(path);

                    // Table 0 of Update.XML goes into dt only until Load replaces dt from
                    // config.xml or with defaults. Table 1 is handed to CCommon.LangDt.
                    DataSet ds = new DataSet();
                    ds.ReadXml(path);
                    dt = ds.Tables[0];
                    CCommon.LangDt = ds.Tables[1];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void UpdateFrm_Load(object sender, EventArgs e)
        {
            //打包用
            try
            {
                string path = Application.StartupPath + "\\config.xml";

                if (!File.Exists(path))
                {
                    InitiTable();
                }
                else
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(path);
                    dt = ds.Tables[0];
                }

                // Loads the file remembered in config.xml, so Start works without picking the file
                // again.
                ReadBinMess();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            //打包用

            SetLang();

            // Starts the sender, then subscribes to replies and device removal. FormClosing
            // removes both handlers.
            UsbDataSend.SendStart();
            UsbDataSend.DevRecData += new UsbDataSend.RecEvents(DevRecData);
            UsbDataSend.OnDeviceRemoved += new UsbDataSend.RemovedEvents(OnDeviceRemoved);
        }

        /// <summary>
        /// 拖动
        /// </summary>
        private void BindingDrop(Control p)
        {
            p.AllowDrop = true;
            p.DragDrop += new DragEventHandler(c_DragDrop);
            p.DragEnter += new DragEventHandler(c_DragEnter);

            // Every control in the tree ends up with AllowDrop and both handlers exactly once:
            // containers get them at the top of their own recursive call, and leaf controls get
            // them here.
            foreach (Control c in p.Controls)
            {
                if (c.Controls.Count > 0)
                {
                    BindingDrop(c);
                }
                else
                {
                    c.AllowDrop = true;
                    c.DragDrop += new DragEventHandler(c_DragDrop);
                    c.DragEnter += new DragEventHandler(c_DragEnter);
                }
            }
        }

        /// <summary>
        /// 读取程序文件
        /// </summary>
        private void ReadBinMess()
        {
            // Any failure here is swallowed. Once the text box shows a new file, _binData holds
            // that file's data or nothing.
            try
            {
                string path = dt.Rows[0]["filepath"].ToString();
                string name = dt.Rows[0]["filename"].ToString();
                // Empty fields, as InitiTable writes them, or a missing file leave both the text
                // box and _binData unchanged.
                if (path == "" || name == "") return;
                if (!File.Exists(path)) return;
                txt_BinPath.Text = path;
                _binData = null;

                using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Only the first two bytes of the 16-byte header are used.
                    byte[] Head = new byte[16];
                    fs.Read(Head, 0, Head.Length);
                    proId = BitConverter.ToUInt16(Head, 0);

                    // A 1,040-byte file gives a 1,024-byte payload. A file shorter than 16 bytes
                    // gives a negative size, which throws, and _binData stays null.
                    byte[] payload = new byte[fs.Length - 16];
                    fs.Position = 16;
                    fs.Read(payload, 0, payload.Length);
                    _binData = payload;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        private void InitiTable()
        {
            // Default settings: a single row with COM1, 115200 and empty file fields. The empty
            // fields make ReadBinMess return early. They are written to config.xml only when it
            // is missing.
            dt = new DataTable();
            dt.Columns.Add("ports");
            dt.Columns.Add("brate");
            dt.Columns.Add("filename");
            dt.Columns.Add("filepath");

            DataRow dr = dt.NewRow();
            dr["ports"] = "COM1";

            dr["brate"] = 115200;
            dr["filename"] = "";
            dr["filepath"] = "";
            dt.Rows.Add(dr);

            string path = Application.StartupPath + "\\config.xml";
            if (File.Exists(path)) return;
            DataSet ds = new DataSet();
            ds.Tables.Add(dt.Copy());
            // FileMode.Create writes a new config.xml; one that exists keeps the chosen file. The
            // file is written in GB2312 with 6-space indentation.
            FileStream fstream = new FileStream(path, FileMode.Create);
            XmlTextWriter objxmlTextWriter = new XmlTextWriter(fstream, Encoding.GetEncoding("gb2312"));
            objxmlTextWriter.Formatting = Formatting.Indented;
            objxmlTextWriter.Indentation = 6;
            objxmlTextWriter.WriteStartDocument();
            ds.WriteXml(objxmlTextWriter);
            objxmlTextWriter.Close();
            fstream.Close();
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void btn_BinPath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = "bin";
                dialog.Filter = "Files(*.bin)|*.bin";
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == DialogResult.Cancel) return;

                // Row 0 must be updated first because ReadBinMess takes the path from dt, not from
                // the dialog.
                dt.Rows[0]["filepath"] = dialog.FileName;
                dt.Rows[0]["filename"] = dialog.SafeFileName;
                ReadBinMess();

                // Writes the whole settings row back to config.xml, GB2312 and indented as in
                // InitiTable, so the file is reloaded at the next start.
                string path = Application.StartupPath + "\\config.xml";
                DataSet ds = new DataSet();
                ds.Tables.Add(dt.Copy());
                FileStream fstream = new FileStream(path, FileMode.Create);
                XmlTextWriter objxmlTextWriter = new XmlTextWriter(fstream, Encoding.GetEncoding("gb2312"));
                objxmlTextWriter.Formatting = Formatting.Indented;
                objxmlTextWriter.Indentation = 6;
                objxmlTextWriter.WriteStartDocument();
                ds.WriteXml(objxmlTextWriter);
                objxmlTextWriter.Close();
                fstream.Close();
            }
            catch (Exception _ex)
            {
                MessageBox.Show(_ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region "button"
        /// <summary>
        /// 更新参数
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (_isUpdating) return;
            if (_binData == null)
            {
                CCommon.ShowTips("C0008");
                return;
            }

            if (_del)
            {
                if (CCommon.ShowYesNoQuestion("C0009") != DialogResult.Yes) return;
            }
            _tempList.Clear();
            // Each reply that sends a queued frame adds 512 to the bar. For a 2,000-byte payload
            // there are 4 blocks and 6 frames; the first frame adds nothing and the other five add
            // 2,560, which stays below the maximum of 3,536 until completion sets the bar full.
            pBar.Maximum = _binData.Length+ 512 * 3;
            pBar.Value = 0;
            _online = false;
            _stop = false;
            _num = 0;
            _addData = true;
            bool isUsb = false;
            try
            {
                // Any exception counts as not connected, and Start then returns without a message.
                isUsb = UsbDataSend.USBConect();
            }
            catch { }
            if (!isUsb) return;
            // The opening request uses AskEnd 0xAA, the erase flag and the size in bytes. Its
            // reply makes DevRecData build the queue, whose own opening request carries the block
            // count instead.
            W_Ask wa = new W_Ask();
            wa.AskEnd = 0xAA;
            wa.PresetErase = 1;
            wa.Size = (ushort)_binData.Length;
            byte[] frame = BuildFrame.BuildAsk(wa, proId);
            UsbDataSend.DevFrameList.Enqueue(frame);      
        }

        /// <summary>
        /// 关闭软件
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            UsbDataSend.SendStart();
            UsbDataSend.CloseUSB();

            // When ExitApp is false the process ends at once; when it is true only this form
            // closes.
            if (!ExitApp)
            {
                Environment.Exit(0);
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region USB数据响应
        private void OnDeviceRemoved()
        {
            // Invoke needs a window handle, so events that arrive before the handle is created are
            // dropped.
            if (!this.IsHandleCreated) return;

            this.Invoke(new MethodInvoker(() =>
            {
                _isUpdating = false;
                bool isUsb = false;
                try
                {
                    DateTime _timeo = DateTime.Now;
                    // Blocks the UI thread for up to 7 seconds. Each attempt closes the device
                    // before reopening it.
                    while (_timeo.AddMilliseconds(7000) > DateTime.Now)
                    {
                        UsbDataSend.CloseUSB();
                        isUsb = UsbDataSend.USBConect();
                        if (isUsb) break;
                        Thread.Sleep(2);
                    }
                }
                catch { }
                if (!isUsb)
                {
                    return;
                }
                // Sends a fresh opening request. Because _tempList is kept, the device's reply
                // resumes with the next queued frame.
                if (_tempList.Count>0)
                {
                    W_Ask wa = new W_Ask();
                    wa.AskEnd = 0xAA;
                    wa.PresetErase = 1;
                    wa.Size = (ushort)_binData.Length;
                    byte[] frame = BuildFrame.BuildAsk(wa, proId);
                    UsbDataSend.DevFrameList.Enqueue(frame);
                }
            }));
        }

        /// <summary>
        /// Handles one device reply on the UI thread and moves the transfer forward by exactly one
        /// step.
        /// </summary>
        private void DevRecData(byte[] returndata)
        {
            if (!this.IsHandleCreated) return;
            this.Invoke(new MethodInvoker(() =>
            {
                _online = true;
                _stop = true;
                _num = 0;
                // Byte 8 of the reply is the device error code; any nonzero value stops the
                // update, and Start may be pressed again.
                if (returndata[8] > 0)//ErrCode
                {
                    _isUpdating = false;
                    CCommon.ShowTips("C0016");//固件升级失败！
                    return;
                }

                _isUpdating = true;
                if (_tempList.Count == 0)
                {
                    if (_addData)
                    {
                        // Waits one second, then reconnects for up to 7 seconds before queueing
                        // the data. Both steps block the UI thread.
                        Thread.Sleep(1000);

                        DateTime _timeo = DateTime.Now;
                        bool isUsb = false;
                        while (_timeo.AddMilliseconds(7000) > DateTime.Now)
                        {
                            UsbDataSend.CloseUSB();
                            isUsb = UsbDataSend.USBConect();
                            if (isUsb) break;
                            Thread.Sleep(2);
                        }

                        if (!isUsb)
                        {
                            _isUpdating = false;
                            _addData = false;
                            return;
                        }

                        _addData = false;

                        // Rounds up: 1,300 bytes gives 2 full blocks plus 1, so 3 blocks.
                        int blockCount = _binData.Length / 512;
                        if (_binData.Length % 512 != 0) blockCount += 1;

                        W_Ask wa = new W_Ask();
                        wa.AskEnd = 0xAA;
                        wa.PresetErase = 1;
                        wa.Size = (ushort)blockCount;
                        byte[] frame = BuildFrame.BuildAsk(wa, proId);
                        _tempList.Enqueue(frame);
                        // Blocks are numbered from 1. The last one is zero-padded: for 1,300
                        // bytes, block 3 copies 276 bytes and the rest stay 0.
                        for (int i = 0; i < blockCount; i++)
                        {
                            byte[] BlockBuff = new byte[512];
                            Array.Copy(_binData, 512 * i, BlockBuff, 0, Math.Min(512, _binData.Length - 512 * i));
                            W_Block wb = new W_Block();
                            wb.BlockDatas = BlockBuff;
                            wb.CurrentNum = (ushort)(i + 1);
                            wb.Size = (ushort)blockCount;
                            frame = BuildFrame.BuildBlock(wb, proId);
                            _tempList.Enqueue(frame);
                        }

                        // The end frame uses AskEnd 0x55 and carries the byte length.
                        W_Ask endAsk = new W_Ask();
                        endAsk.AskEnd = 0x55;
                        endAsk.PresetErase = 1;
                        endAsk.Size = (ushort)_binData.Length;
                        frame = BuildFrame.BuildAsk(endAsk, proId);
                        _tempList.Enqueue(frame);                        
                        // Sends only the first frame here; each later reply sends the next one, so
                        // the device's replies set the pace.
                        UsbDataSend.DevFrameList.Enqueue(_tempList.Dequeue());
                    }
                    else
                    {
                        // The queue is empty and already built, so this reply answered the end
                        // frame and the update succeeded.
                        _isUpdating = false;
                        pBar.Value = pBar.Maximum;
                        CCommon.ShowTips("C0014");
                    }
                }
                else
                {
                    pBar.Value += 512;
                    UsbDataSend.DevFrameList.Enqueue(_tempList.Dequeue());
                }
            }));
        }
        #endregion

        #region "DragDrop"
        private void c_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used.
            string filePath = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            string dirPath = Path.GetDirectoryName(filePath);
            string fileName = filePath.Replace(dirPath + "\\", "");
            // A name without ".bin" gets message C0015, and the settings stay unchanged.
            if (!fileName.Contains(".bin"))
            {
                CCommon.ShowTips("C0015");//文件类型错误！
                return;
            }

            txt_BinPath.Text = filePath;

            dt.Rows[0]["filepath"] = filePath;
            dt.Rows[0]["filename"] = fileName;
            ReadBinMess();

            string path = Application.StartupPath + "\\config.xml";
            DataSet ds = new DataSet();
            ds.Tables.Add(dt.Copy());
            // Saves the settings the same way btn_BinPath_Click does; a failure shows a message
            // box.
            try
            {
                using (FileStream fstream = new FileStream(path, FileMode.Create))
                {
                    XmlTextWriter objxmlTextWriter = new XmlTextWriter(fstream, Encoding.GetEncoding("gb2312"));
                    objxmlTextWriter.Formatting = Formatting.Indented;
                    objxmlTextWriter.Indentation = 6;
                    objxmlTextWriter.WriteStartDocument();
                    ds.WriteXml(objxmlTextWriter);
                    objxmlTextWriter.Close();
                    fstream.Close();
                }
            }
            catch (Exception _ex)
            {
                MessageBox.Show(_ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void c_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop shows the link cursor; the extension is checked only when the file is
            // dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion

        /// <summary>
        /// 关闭子窗体
        /// </summary>
        private void UpdateFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // Mono's Application.Exit raises FormClosing again
            // Stops sending, closes the device and drops the device callbacks before the form goes away.
            UsbDataSend.SendStop();
            UsbDataSend.CloseUSB();
            UsbDataSend.DevRecData -= DevRecData;
            UsbDataSend.OnDeviceRemoved -= OnDeviceRemoved;
            // When standalone, this ends the application; the FormClosing that Application.Exit
            // raises again returns at the first check.
            if (!ExitApp) Application.Exit();
        }

        /// <summary>
        /// 保存修改后的语言
        /// </summary>
        private static void ReadXmlTable(string path)
        {
            // Rewrites the whole file with CCommon.LangType in the langtype column of table 0, row
            // 0. A file missing that row or column throws, and the error is shown in a message
            // box.
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(path);
                ds.Tables[0].Rows[0]["langtype"] = CCommon.LangType;

                FileStream fstream = new FileStream(path, FileMode.Create);
                XmlTextWriter objxmlTextWriter = new XmlTextWriter(fstream, Encoding.GetEncoding("gb2312"));
                objxmlTextWriter.Formatting = Formatting.Indented;
                objxmlTextWriter.Indentation = 6;
                objxmlTextWriter.WriteStartDocument();

                ds.WriteXml(objxmlTextWriter);

                objxmlTextWriter.Close();
                fstream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 装载窗体语言
        /// </summary>
        private void SetLang()
        {
            // Runs from Load, after the constructor has set CCommon.LangType and, when Update.XML
            // exists, CCommon.LangDt.
            this.Text = CCommon.GetText("C0001");
            lbl_FileText.Text = CCommon.GetText("C0002");
            lbl_Proess.Text = CCommon.GetText("C0003");
            btn_Ok.Text = CCommon.GetText("C0004");
            btn_Close.Text = CCommon.GetText("C0005");
        }
    }
}
