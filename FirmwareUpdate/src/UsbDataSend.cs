/*
 * A background loop writes queued frames to the HID device one at a time, and a receive handler
 * checks each reply frame. A valid reply sets _resucc, which ends the loop's wait so the next
 * frame can go; without one, the loop moves on after 1000 ms. USBConect must succeed before frames
 * are written, and CloseUSB or removal of the device stops dequeuing.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace FirmwareUpdate
{
    /// <summary>
    /// Sends the queued update frames one at a time: each frame waits for its checksum-valid reply
    /// (or 1000 ms) before the next one is written. A smaller copy of DevOpt.UsbDataSend.
    /// </summary>
    public class UsbDataSend
    {
        private const int USB_VENDOR_ID = 0x19f5;
        private const int USB_PRODUCT_ID = 0x3245;
        static bool _usbConnected = false;
        public static DevOpt.UsbHidPort UsbPort;

        /// <summary>
        /// Frames wait here until Send dequeues them; they stay queued while no device is
        /// connected.
        /// </summary>
        public static Queue<byte[]> DevFrameList = new Queue<byte[]>();
        static bool _resucc = false;
        static bool _stop = false;

        public delegate void RecEvents(byte[] returndata);
        public delegate void RemovedEvents();
        public static event RecEvents DevRecData;
        public static event RemovedEvents OnDeviceRemoved;

        private static void Send()
        {
            while (!_stop)
            {
                if (!_usbConnected || DevFrameList.Count == 0)
                {
                    Thread.Sleep(1);
                    continue;
                }
                byte[] write = DevFrameList.Dequeue();
                // Cleared before writing, so only a reply that arrives after this point ends the
                // wait.
                _resucc = false;
                // A failed write is ignored: the frame is dropped and the loop still waits the
                // full 1000 ms.
                try
                {
                    UsbPort.SpecifiedDevice.WriteData(write);
                }
                catch
                {
                }
                DateTime start = DateTime.Now;
                while (!_resucc && start.AddMilliseconds(1000) > DateTime.Now)
                {
                    Thread.Sleep(1);
                }
            }
        }

        //启动发送
        public static void SendStart()
        {
            _stop = false;
            Thread t = new Thread(Send);
            t.IsBackground = true;
            t.Start();
        }
        //终止发送
        public static void SendStop()
        {
            // The loop sees this only between frames, so a frame already written still waits for
            // its reply or the timeout.
            _stop = true;
        }

        //打开特定的USB设备
        public static bool USBConect()
        {
            CloseUSB();
            UsbPort = new DevOpt.UsbHidPort();
            UsbPort.VendorId = USB_VENDOR_ID;
            UsbPort.ProductId = USB_PRODUCT_ID;
            UsbPort.PreferredInterface = 256;
            UsbPort.CheckDevicePresent();
            // When the device is absent, this returns false with no handlers attached and
            // _usbConnected still false.
            if (UsbPort.SpecifiedDevice == null)// 没找到设备
                return false;
            UsbPort.SpecifiedDevice.DataRecieved +=
            new DevOpt.DataRecievedEventHandler(usb_OnDataRecieved);
            UsbPort.SpecifiedDevice.OnDeviceRemoved +=
            new EventHandler(usb_OnDeviceRemoved);
            _usbConnected = true;
            return true;
        }
        //关闭USB设备
        public static void CloseUSB()
        {
            // Cleared first, so Send stops dequeuing even when no device was open.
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
            CloseUSB();
            if (OnDeviceRemoved != null)
                OnDeviceRemoved();
        }

        /// <summary>
        /// A reply is one whole frame: 55 FF proId cmd, the data length big-endian at bytes 6-7, the
        /// data from byte 8, then the checksum big-endian (two's complement of the data bytes' sum).
        /// </summary>
        static void usb_OnDataRecieved(object sender, DevOpt.DataRecievedEventArgs args)
        {
            byte[] frame = args.data;
            if (frame == null || frame.Length < 10)
                return;
            int len = frame[6] << 8 | frame[7];
            // A frame needs 8 header bytes, len data bytes and 2 checksum bytes; a shorter or
            // mismatched reply is dropped without setting _resucc.
            if (frame.Length < len + 10)
                return;
            ushort sum = 0;
            for (int i = 0; i < len; i++)
            {
                sum += frame[8 + i];
            }
            // The checksum is the two's complement of the sum: data 01 02 sums to 3, giving
            // 0xFFFD, which must arrive as FF FD.
            sum = (ushort)(~sum + 1);
            if (sum != (frame[8 + len] << 8 | frame[9 + len]))
                return;
            _resucc = true;
            if (DevRecData != null)
                DevRecData(frame);
        }
    }
}
