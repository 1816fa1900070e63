/*
 * Sends queued command frames to a USB device opened through UsbHidPort, one at a time on a
 * background worker, and pairs each frame with a reply rebuilt from incoming reports. Send
 * dequeues a frame from DataList, writes it, and polls _resucc until a timeout chosen by the
 * command id runs out. Meanwhile usb_OnDataRecieved collects reports in a shared buffer from a
 * 0x55 start byte, verifies the checksum, sets _resucc and hands the frame to AnalData. AnalData
 * parses the frame by command id and raises DataReceived. A missed reply is resent once for
 * commands other than 0x02, 0x03 and 0x2502, and a second miss goes through SetOnlineState, which
 * raises DevLeaved. Nothing is written until USBConect has found the device and SendStart has
 * started the worker; write, timeout, _resucc, buffer and received_count are the static state the
 * two threads share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace DevOpt
{
    public class UsbDataSend
    {
        /// <summary>
        /// Vendor and product ids that USBConect hands to UsbHidPort to pick which device to open.
        /// </summary>
        private const int USB_VENDOR_ID = 0x19f5;
        private const int USB_PRODUCT_ID = 0x3245;
        /// <summary>
        /// True only between a successful USBConect and the next CloseUSB; while it is false, Send
        /// idles in 1 ms sleeps and leaves DataList untouched.
        /// </summary>
        static bool _usbConnected = false;
        public static UsbHidPort UsbPort;

        /// <summary>
        /// Outgoing frames, taken in FIFO order by Send. Each frame needs at least 6 bytes, because
        /// the command id is read from offsets 4 and 5. Producers should enqueue under _lck, since
        /// Send dequeues under that lock and Queue is not thread-safe.
        /// </summary>
        public static Queue<byte[]> DataList = new Queue<byte[]>();
        /// <summary>
        /// Count of valid bytes in buffer. The receive handler adds each report to it and resets it
        /// whenever a frame completes or is discarded. Send also resets it before each write, so
        /// leftover bytes from an earlier reply do not end up in front of the next one.
        /// </summary>
        private static int received_count = 0;
        /// <summary>
        /// Holds one reply frame while it is rebuilt; a reply that would grow past 1024 bytes is
        /// dropped by the overflow check in usb_OnDataRecieved.
        /// </summary>
        private static byte[] buffer = new byte[1024];
        static ManualResetEvent recDone = new ManualResetEvent(false);
        static ManualResetEvent sendSuspend = new ManualResetEvent(false);

        static bool waite = false;//表示用哪种等待方式
        static int timeout = 1000;//表示阻塞模式下的设定超时时间
        static bool _resucc = false;//为了表示数据有没有接受成功
        static byte[] write = null;//把要发送的转台数据保存起来

        static bool waitOne = false; //判断涉及检测的timeout，在检测情况下，将等待方式设为waitOne
        static bool _stop = false; //添加是否关闭后台线程

        //定义事件
        static object _lck = new object();//添加一个同步锁，队列发送数据时进行区分
        static object _sendLck = new object();//one Send loop at a time

        /// <summary>
        /// Command id of the frame Send is currently handling, copied from write.
        /// </summary>
        static ushort _fid = 0;

       
        public delegate void ArrivedEvents();

        /// <summary>
        /// Arguments for the data events: the frame that was sent, the reply frame (null for
        /// DevLeaved and FctrLearnFail, which have no reply) and a command id.
        /// </summary>
        public delegate void IoEvents(byte[] write, byte[] recdata, ushort comId);//声明委托
        /// <summary>
        /// Raised from AnalData, synchronously inside usb_OnDataRecieved, for each reply that
        /// passes the checksum and has a listed id; comId here is the reply's id, not the sent
        /// frame's.
        /// </summary>
        public static event IoEvents DataReceived;//声明事件
        /// <summary>
        /// Raised by SetOnlineState: after two missed replies, a failed write, an exception that
        /// ends Send, or device removal.
        /// </summary>
        public static event IoEvents DevLeaved;//设备异常移除   
        /// <summary>
        /// Forwarded from UsbPort.OnSpecifiedDeviceArrived without any data.
        /// </summary>
        public static event ArrivedEvents OnDeviceArrived;
        /// <summary>
        /// Raised when a 0x2502 frame gets no verified reply within its 10000 ms timeout; that
        /// command is neither resent nor allowed to mark the device offline.
        /// </summary>
        public static event IoEvents FctrLearnFail;//学习失败
        //定义线程
        private static BackgroundWorker _worker;



        /// <summary>
        /// Main loop of the worker thread. It takes one frame at a time from DataList, writes it,
        /// and waits for usb_OnDataRecieved to set _resucc. The wait depends on the command id. A
        /// missing reply is retried once, except for 0x02, 0x03 and 0x2502, and a second miss is
        /// logged and marks the device offline. An exception that escapes the loop is logged and
        /// ends the method, so no more frames go out until SendStart runs again.
        /// </summary>
        private static void Send(BackgroundWorker worker)
        {
            try
            {
                // _stop and the worker's cancellation are only checked here, between frames, so
                // SendStop or a new SendStart takes effect after the current frame's wait, which
                // can last up to two full timeouts.
                while (!_stop && !worker.CancellationPending)
                {

                    //1.为阻塞模式的话，休眠10ms
                    if (waitOne)
                    { Thread.Sleep(10); }
                    else
                    {
                        //2.usb处于关闭或者唤醒中，休眠1ms
                        if (!_usbConnected)
                        {
                            Thread.Sleep(1);
                        }
                        else
                        {
                            //3.无usb设备
                            if (UsbPort == null || UsbPort.SpecifiedDevice == null)
                            {
                                Thread.Sleep(1);
                            }
                            else
                            {
                                //4.发送数据队列为空
                                if (DataList.Count == 0)
                                {
                                    Thread.Sleep(1);
                                }
                                else
                                {
                                    // Dequeue under _lck so that it does not interleave with
                                    // producers that enqueue under the same lock.
                                    lock (_lck)
                                    {
                                        write = DataList.Dequeue();
                                    }

                                    if (write == null)  //出队数据为空
                                    {
                                        Thread.Sleep(1);
                                    }
                                    else
                                    {
                                        // BitConverter reads in machine byte order, so on
                                        // little-endian hardware bytes 4 and 5 holding 0x02 0x01
                                        // give command id 0x0102.
                                        var commandId = BitConverter.ToUInt16(write, 4);
                                        _fid = commandId;


                                        // Picks the reply wait in milliseconds for each attempt;
                                        // for example, a 0x108 frame waits up to 5000 ms, and up
                                        // to about 10000 ms counting its resend.
                                        switch (commandId)
                                        {
                                            case 0x03://检测上下位机连接,150ms内不用再判断
                                                timeout = 150;

                                               // While the device is already marked online, a 0x03
                                               // frame is dropped without being written; the
                                               // continue also skips the 2 ms gap that follows a
                                               // send.
                                               if (CSysMess.Dm != null && CSysMess.Dm.Online) continue;
                                                break;
                                            case 0x02:
                                                timeout = 300;
                                                break;

                                            case 0x106:
                                                timeout = 3000;
                                                break;
                                            case 0x108:
                                                timeout = 5000;
                                                break;

                                            case 0x702:
                                                timeout = 5000;
                                                break;
                                            case 0x1902:
                                                timeout = 5000;
                                                break;
                                            case 0x2502:   //learn_mode
                                                timeout = 10000;
                                                break;
                                            default:
                                                timeout = 1000;
                                                break;
                                        }
                                        // Drop any partial reply bytes still held and clear the
                                        // flag left by an earlier reply, so the wait below starts
                                        // from an empty state.
                                        received_count = 0;
                                        Array.Clear(buffer, 0, buffer.Length);


                                        _resucc = false;
                                        // nodata turns false only when a wait loop sees _resucc.
                                        bool nodata = true;
                                        try
                                        {
                                            if (UsbPort != null && UsbPort.SpecifiedDevice != null)
                                                UsbPort.SpecifiedDevice.WriteData(write);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed write marks the device offline but does not
                                            // skip the wait. The loop below still runs the full
                                            // timeout, and the frame is then handled as
                                            // unanswered.
                                            SetOnlineState();
                                        }


                                        waite = false;
                                        // Polls _resucc every millisecond instead of blocking on
                                        // an event. With timeout 300, the loop gives up once
                                        // DateTime.Now is 300 ms past start.
                                        DateTime start = DateTime.Now;
                                        while (start.AddMilliseconds(timeout) > DateTime.Now)
                                        {
                                            System.Threading.Thread.Sleep(1);
                                            if (_resucc)
                                            {
                                                nodata = false;
                                                break;
                                            }
                                        }

                                        if (!_resucc)
                                        {
                                            // 0x2502 frames are not resent: a miss raises
                                            // FctrLearnFail and moves on to the next frame without
                                            // calling SetOnlineState.
                                            if (commandId == 0x2502)
                                            {
                                                if (nodata && FctrLearnFail != null)
                                                    FctrLearnFail(write, null, commandId);
                                                continue;
                                            }
                                            // Misses for 0x02 and 0x03 are dropped quietly, with
                                            // no resend, no log and no change to the online state.
                                            if (commandId == 0x02 || commandId == 0x03)
                                            {
                                                System.Threading.Thread.Sleep(1);
                                                continue;
                                            }


                                            // Every other command is logged, written a second time
                                            // and waited on for the same timeout.
                                            try
                                            {
                                                String s = CCommon.ByteToString(write, write.Length);
                                                WriteLog.WriteMessage("重发数据：" + s);
                                                if (UsbPort != null && UsbPort.SpecifiedDevice != null)
                                                    UsbPort.SpecifiedDevice.WriteData(write);
                                            }
                                            catch (Exception ex)
                                            {
                                                SetOnlineState();
                                            }

                                            waite = false;
                                            DateTime start2 = DateTime.Now;
                                            while (start2.AddMilliseconds(timeout) > DateTime.Now)  //下位机回应断开上位机sendsuspend的阻碍
                                            {
                                                System.Threading.Thread.Sleep(1);
                                                if (_resucc)
                                                {
                                                    nodata = false;
                                                    break;
                                                }
                                            }
                                        }

                                        //3. 记录发送数据超时
                                        if (!_resucc)
                                        {
                                            // Reached only for commands that were resent: both
                                            // attempts got no reply, so the frame is logged as
                                            // timed out and the device is marked offline.
                                            if (nodata)
                                            {
                                                String s = CCommon.ByteToString(write, write.Length);
                                                WriteLog.WriteMessage("发送数据：" + s + " 接收超时");
                                            }
                                            SetOnlineState();
                                        }

                                        //发送间隔2ms
                                        Thread.Sleep(2);
                                    }


                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log the error and mark the device offline; returning ends the worker, so nothing
                // more is sent until SendStart runs again.
                WriteLog.WriteError("Send异常", ex);
                SetOnlineState();
            }
        }

        //开启后台线程
        private static void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // A new worker waits here until the cancelled one has left its loop.
            lock (_sendLck)
                Send((BackgroundWorker)sender);
        }




        /// <summary>
        /// Copies len bytes starting at startIndex in reverse order. This turns a big-endian field
        /// into low-byte-first order; for example, bytes 0x00 0x04 become 0x04 0x00. Returns null
        /// when the frame is too short.
        /// </summary>
        public static byte[] GetByteData(byte[] frame, int startIndex, int len)
        {
            byte[] des = new byte[len];
            // A 9-byte frame read with startIndex 8 and len 2 needs 10 bytes, so the call returns
            // null; the callers test for that.
            if (frame.Length < startIndex + len)
                return null;
            for (int i = 0; i < len; i++)
            {
                des[len - 1 - i] = frame[startIndex + i];
            }
            return des;
        }
        /// <summary>
        /// Compares the frame's last two bytes with the two's complement of the 16-bit sum of the
        /// data bytes. Bytes 6 and 7 give the data length and the data starts at byte 8, so the
        /// checksum must be the frame's final two bytes. For data 0x01 0x02 the sum is 3 and the
        /// expected value is ~3 + 1 = 0xFFFD. A parse error or a frame that is too short returns
        /// false.
        /// </summary>
        private static bool VerifyCheckSum(byte[] frame)
        {
            try
            {
                byte[] datalen = GetByteData(frame, 6, 2);
                String sdatalen = CCommon.ByteArrToStr(datalen, 2);
                ushort tdatalen = Convert.ToUInt16(sdatalen, 16);
                ushort sum = 0;
                byte[] databuf = GetByteData(frame, 8, tdatalen);
                if (databuf == null)
                    return false;
                for (int i = 0; i < tdatalen; i++)
                {
                    // The ushort sum wraps around: 300 bytes of 0xFF add up to 76500, which is
                    // kept as 76500 - 65536 = 10964.
                    sum += databuf[i];
                }
                sum = (ushort)(~sum + 1);
                byte[] checksum = GetByteData(frame, frame.Length - 2, 2);
                if (checksum == null)
                    return false;
                String tchecksum = CCommon.ByteArrToStr(checksum, 2);
                ushort tsum = Convert.ToUInt16(tchecksum, 16);
                if (sum == tsum)
                    return true;
            }
            catch (Exception ex)
            {
                WriteLog.WriteError("VerifyCheckSum异常", ex);
                return false;
            }
            return false;
        }
        //启动发送
        public static void SendStart()
        {
            //一次仅开启单个线程
            if (_worker != null)
            {
                // Only one sender thread should run. CancelAsync ends the old Send after its current
                // frame, and the new one starts only then; _stop is reset below for the new worker.
                if (_worker.IsBusy) _worker.CancelAsync();
                // Dispose does not stop a running BackgroundWorker. The cancelled Send keeps
                // holding _sendLck until its loop exits.
                _worker.Dispose();
            }
            // _stop is cleared before the new worker runs. An old loop that is still running then
            // stops only through its CancellationPending flag.
            _stop = false;
            _worker = new BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += new DoWorkEventHandler(WorkerDoWork);

            // RunWorkerAsync returns at once and runs WorkerDoWork on a thread-pool thread; frames
            // already in DataList are sent once _usbConnected is true.
            _worker.RunWorkerAsync();
        }
        //终止发送
        public static void SendStop()
        {
            // Any exception from cancelling or disposing is swallowed, so SendStop never throws.
            try
            {
                // Setting _stop ends Send, as CancelAsync does for this worker's loop.
                _stop = true;

                // The field still refers to the disposed worker afterwards; the next SendStart
                // cancels it again if it is busy and then replaces it.
                if (_worker != null)
                {
                    if (_worker.IsBusy) _worker.CancelAsync();
                    _worker.Dispose();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Marks the device offline and raises DevLeaved for the frame in write (command id 0 while
        /// no frame has been sent yet). A frame in write must hold at least 6 bytes, or BitConverter
        /// throws.
        /// </summary>
        public static void SetOnlineState()
        {
            // Called from Send on the worker thread and from usb_OnDeviceRemoved, so DevLeaved
            // handlers can run on either thread.
            if(CSysMess.Dm!=null)
            CSysMess.Dm.Online = false;
            var commandId = write == null ? (ushort)0 : BitConverter.ToUInt16(write, 4);
            if (DevLeaved != null) DevLeaved(write, null, commandId);


        }

        //打开特定的USB设备
        public static bool USBConect()
        {
            // Release any previously opened device first. CloseUSB also clears _usbConnected,
            // which stays false if no device is found below.
            CloseUSB();
            UsbPort = new UsbHidPort();
            UsbPort.VendorId = USB_VENDOR_ID;
            UsbPort.ProductId = USB_PRODUCT_ID;
            UsbPort.PreferredInterface = 256;
            UsbPort.CheckDevicePresent();
            if (UsbPort.SpecifiedDevice == null)// 没找到设备
                return false;
            // Handlers are attached only when a device was found. A failed call leaves UsbPort
            // set, but with no device and no arrival handler, so OnDeviceArrived is not raised for
            // that port.
            UsbPort.SpecifiedDevice.DataRecieved +=
            new DataRecievedEventHandler(usb_OnDataRecieved);
            UsbPort.SpecifiedDevice.OnDeviceRemoved +=
            new EventHandler(usb_OnDeviceRemoved);
            UsbPort.OnSpecifiedDeviceArrived +=
         new EventHandler(OnSpecifiedDeviceArrived);
            // Set last, so Send writes a frame only after replies can reach usb_OnDataRecieved.
            _usbConnected = true;
            return true;
        }
        //关闭USB设备
        public static void CloseUSB()
        {
            // Clearing the flag first makes Send stop taking new frames. When SpecifiedDevice is
            // null, UsbPort is left in place; a port is disposed of and dropped only when it has a
            // device.
            _usbConnected = false;
            if (UsbPort == null)
                return;
            if (UsbPort.SpecifiedDevice == null)
                return;
            UsbPort.SpecifiedDevice.Dispose();
            UsbPort = null;
        }

        static void usb_OnDeviceRemoved(object sender, EventArgs e)
        {
            try
            {
                // Close before SetOnlineState so that Send takes no new frame while the DevLeaved
                // handlers run; any exception, including one from a handler, is swallowed.
                CloseUSB();
                SetOnlineState();

            }
            catch
            {
            }
        }
        static void OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            try
            {
                // Only passes the notification on: it does not reopen the device or set
                // _usbConnected, and exceptions from handlers are swallowed.
                if (OnDeviceArrived != null)
                    OnDeviceArrived();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Rebuilds one reply frame from one or more reports. The first report must contain 0x55:
        /// bytes before it are dropped, and a report without it is ignored. Later reports are
        /// appended whole. A frame is complete once the byte count reaches the data length from
        /// bytes 6 and 7 plus 10 (8 header bytes and 2 checksum bytes). For example, a length of 4
        /// needs 14 bytes; in a 64-byte report holding that frame, the 50 trailing bytes are
        /// discarded when the buffer is cleared.
        /// </summary>
        static void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {

            byte[] recdata = args.data;

            // A null report throws away any partial frame and starts over.
            if (recdata == null)
            {
                String s = CCommon.ByteToString(write, write.Length);
                WriteLog.WriteMessage("设定超时时间：" + timeout.ToString() + "，\n发送数据：" + s + " ，\n下位机返回数据为空");
                Array.Clear(buffer, 0, buffer.Length);
                received_count = 0;
            }
            else
            {
                // If the report would overflow the 1024-byte buffer, everything held so far and
                // this report are dropped. A frame whose declared length plus 10 exceeds 1024 can
                // never complete and ends up here once enough reports arrive.
                if (received_count + recdata.Length > buffer.Length)
                {
                    String s = CCommon.ByteToString(write, write.Length);
                    WriteLog.WriteMessage("设定超时时间：" + timeout.ToString() + "，\n发送：" + s + "，\n接收数据超出范围");
                    Array.Clear(buffer, 0, buffer.Length);
                    received_count = 0;
                }
                else
                {
                    if (received_count == 0)//收到首数据帧判断是不是0x55开头
                    {
                        // Convert.ToByte("55", 16) is 0x55. For a report 0x00 0x55 0x10 …, copying
                        // starts at index 1.
                        int i = Array.IndexOf(recdata, Convert.ToByte("55", 16));//找出0x55的索引
                        if (i >= 0)
                        {
                            Array.Copy(recdata, i, buffer, received_count, recdata.Length - i);
                            received_count += recdata.Length - i;
                        }
                    }
                    else
                    {
                        Array.Copy(recdata, 0, buffer, received_count, recdata.Length);
                        received_count += recdata.Length;
                    }
                    //数据缓冲区buffer在上一句已赋值，接收的数据recdata可以清空
                    Array.Clear(recdata, 0, recdata.Length);
                    //接收数据小于最小数据桢长度10字节则继续等待接收
                    if (received_count < 10)
                    {
                        // Fewer than 10 bytes cannot hold even a frame with no data (8 header
                        // bytes plus 2 checksum bytes), so wait for the next report.
                        return;
                    }
                    //判断数据帧头
                    byte head = buffer[0];
                    if (head != 0x55)
                    {
                        String s = CCommon.ByteToString(write, write.Length);
                        String sb = CCommon.ByteToString(buffer, received_count);
                        WriteLog.WriteMessage("设定超时时间：" + timeout.ToString() + "，\n发送：" + s + "，\n接收：" + sb + ",帧头不正确");
                        Array.Clear(buffer, 0, buffer.Length);
                        received_count = 0;
                    }
                    else
                    {
                        byte[] data_len = GetByteData(buffer, 6, 2);
                        if (data_len == null)
                        {
                            String s = CCommon.ByteToString(write, write.Length);
                            String sb = CCommon.ByteToString(buffer, received_count);
                            WriteLog.WriteMessage("设定超时时间：" + timeout.ToString() + "，\n发送：" + s + "，\n接收：" + sb + ",取出数据长度错误");
                        }
                        else
                        {
                            String sdata_len = CCommon.ByteArrToStr(data_len, 2);
                            ushort tdata_len = Convert.ToUInt16(sdata_len, 16);
                            ushort len = (ushort)(tdata_len + 10);
                            // A partial frame: keep the bytes and return; the next report is
                            // appended after them.
                            if (len > received_count)//等到接收到的字数大于数据长度字节，再处理
                            {
                                return;
                            }
                            //重新整理数据帧
                            byte[] frame = new byte[len];
                            // Copy exactly len bytes, so VerifyCheckSum reads the checksum from
                            // the frame's own last two bytes and not from trailing report bytes.
                            Array.Copy(buffer, 0, frame, 0, len);
                            //数据验证
                            if (VerifyCheckSum(frame))
                            {
                                // The buffer is cleared before AnalData runs, so the next report
                                // starts a new frame even while this one is being parsed.
                                Array.Clear(buffer, 0, buffer.Length);
                                received_count = 0;
                                // Setting _resucc releases the sender's wait. This happens before
                                // parsing, so the next frame may be sent while AnalData is still
                                // running: the reply is paired with the frame sent for it, kept here.
                                byte[] sent = write;
                                _resucc = true;
                                waite = true;
                                AnalData(frame, sent);
                                waite = false;
                            }
                            else
                            {
                                // A frame that fails the checksum is logged and discarded. _resucc
                                // stays false, so Send keeps waiting and may resend.
                                Array.Clear(buffer, 0, buffer.Length);
                                received_count = 0;
                                String sb = CCommon.ByteToString(frame, len);
                                String s = CCommon.ByteToString(write, write.Length);
                                WriteLog.WriteMessage("设定超时时间：" + timeout.ToString() + "，\n发送：" + s + "，\n接收：" + sb + ",数据验证错误");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles a verified reply according to its own command id in bytes 4 and 5, not the id of
        /// the frame that was sent. Most ids go first to the matching AmAnalFun parser and then
        /// raise DataReceived; 0x01 and 0x2502 only raise DataReceived.
        /// </summary>
        private static void AnalData(byte[] recdata, byte[] write)
        {
            var commandId = BitConverter.ToUInt16(recdata, 4);
            switch (commandId)
            {

                case 0x01:
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x03:
                    AmAnalFun.AnalInfo(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x05:
                    AmAnalFun.AnalPw(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x101://电平
                    AmAnalFun.AnalPstInfo(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;

                case 0x103://电平
                    AmAnalFun.AnalPstName(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x104:

                    AmAnalFun.AnalPstNames(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;

                case 0x201://场景触发增益
                    AmAnalFun.AnalChGain(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x202://场景触发增益曲线
                    AmAnalFun.AnalChGains(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x401://场景触发延时
                    AmAnalFun.AnalChDelay(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x402://场景触发延时曲线
                    AmAnalFun.AnalChDelays(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x403://场景触发延时模式
                    AmAnalFun.AnalChDelayMode(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x601://场景触发eq
                    AmAnalFun.AnalEq(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x602://场景触发eq曲线
                    AmAnalFun.AnalEqs(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x801://场景触发高通
                    AmAnalFun.AnalChHp(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x802://场景触发高通曲线
                    AmAnalFun.AnalChHps(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0xA01://场景触发低通
                    AmAnalFun.AnalChLp(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0xA02://场景触发低通曲线
                    AmAnalFun.AnalChLps(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0xC01://场景触发输出模式
                    AmAnalFun.AnalOutMode(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0xC02://场景触发输出模式曲线
                    AmAnalFun.AnalOutModes(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0xE01://场景触发模块放大
                    AmAnalFun.AnalBooster(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0xE02://场景触发模块放大曲线
                    AmAnalFun.AnalBoosters(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1001://主通道增益
                    AmAnalFun.AnalMainGain(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1201://两个输入触发延时
                    AmAnalFun.AnalRemDelay(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1401://噪声门
                    AmAnalFun.AnalNoiseGate(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1601://设定混合器输入源
                    AmAnalFun.AnalInSrc(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1801://自动混合器
                    AmAnalFun.AnalMix(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1802://自动混合器曲线
                    AmAnalFun.AnalMixs(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1B01://#输入通道衰减倍数调节固件指令
                    AmAnalFun.AnalSrcAtten(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x2301:
                    AmAnalFun.AnalChComp(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x2501://表演/场景功能修改固件指令
                    AmAnalFun.AnalFctr(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x2302:
                    AmAnalFun.AnalChComps(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;

                case 0x2502://表演/场景学习
                      if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x2701:
                    AmAnalFun.AnalAsternVol(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x1003://输入电平
                    AmAnalFun.AnalSrcVol(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x3101://响度补偿
                    AmAnalFun.AnalLoudness(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                case 0x3102://多通道输出响度补偿
                    AmAnalFun.AnalMultiLoudness(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
                // Ids are matched exactly. A reply whose id has no case raises nothing, even
                // though it has already set _resucc and released the sender's wait.
                case 0x2003:
                    AmAnalFun.AnalInSrcLevels(recdata);
                    if (DataReceived != null)
                        DataReceived(write, recdata, commandId);
                    break;
            }
        }



    }
}
