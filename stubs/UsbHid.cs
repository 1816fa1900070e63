// Stand-in for the Windows HID helper library (UsbHidPort, SpecifiedDevice, DataRecievedEventArgs,
// DataRecievedEventHandler) and for the amplifier reached through it (StandInAmplifier), neither of
// which is to be had here. Only the members the program calls; see NOTES.md, "The device stand-in".
using System;
using System.Collections.Generic;
using System.Threading;

namespace DevOpt
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class UsbHidPort
    {
        public int VendorId { get; set; }
        public int ProductId { get; set; }
        public int PreferredInterface { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }
        public event EventHandler OnSpecifiedDeviceArrived;

        /// <summary>Finds the stand-in amplifier only under its own vendor and product ids.</summary>
        public void CheckDevicePresent()
        {
            SpecifiedDevice = (VendorId == 0x19F5 && ProductId == 0x3245) ? new SpecifiedDevice() : null;
        }
    }

    public class SpecifiedDevice : IDisposable
    {
        public event DataRecievedEventHandler DataRecieved;
        public event EventHandler OnDeviceRemoved;
        bool _disposed = false;

        /// <summary>Hands the frame to the amplifier, which answers later on another thread.</summary>
        public void WriteData(byte[] data)
        {
            StandInAmplifier.Receive(this, data);
        }

        internal void Answer(byte[] frame)
        {
            DataRecievedEventHandler h = DataRecieved;
            if (!_disposed && h != null)
                h(this, new DataRecievedEventArgs(frame));
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }

    /// <summary>
    /// The amplifier: acknowledges writes (reply id 0x0001, no data) and keeps the last payload of
    /// each write id; answers a Get with its own id and the last payload of the matching Set.
    /// It knows the names of its 8 presets and refuses another product's firmware frames.
    /// </summary>
    public static class StandInAmplifier
    {
        /// <summary>Every frame received, in order. Lock it to read.</summary>
        public static readonly List<byte[]> Written = new List<byte[]>();

        static readonly Dictionary<ushort, byte[]> _payloads = new Dictionary<ushort, byte[]>();

        // The 20-byte name of each preset, as PstSave (0x0105) writes it; spaces until then.
        static readonly byte[][] _names = new byte[8][];

        // The ids that UsbDataSend.AnalData parses (the Gets); any other id is a write.
        static readonly HashSet<ushort> _gets = new HashSet<ushort> {
            0x0005, 0x0101, 0x0103, 0x0104, 0x0201, 0x0202, 0x0401, 0x0402, 0x0403, 0x0601, 0x0602,
            0x0801, 0x0802, 0x0A01, 0x0A02, 0x0C01, 0x0C02, 0x0E01, 0x0E02, 0x1001, 0x1003, 0x1201,
            0x1401, 0x1601, 0x1801, 0x1802, 0x1B01, 0x2003, 0x2301, 0x2302, 0x2501, 0x2701, 0x3101,
            0x3102 };

        internal static void Receive(SpecifiedDevice dev, byte[] frame)
        {
            byte[] copy = (byte[])frame.Clone();
            lock (Written) Written.Add(copy);
            ThreadPool.QueueUserWorkItem(o => dev.Answer(Reply(copy)));
        }

        static byte[] Reply(byte[] frame)
        {
            ushort id = BitConverter.ToUInt16(frame, 4);
            int len = Math.Min(BitConverter.ToUInt16(frame, 6), frame.Length - 8);
            byte[] payload = new byte[Math.Max(len, 0)];
            Array.Copy(frame, 8, payload, 0, payload.Length);

            switch (id)
            {
                case 0x0003:
                    return Frame(0x0003, BitConverter.GetBytes(ProId()));
                case 0x2502:
                    return Frame(0x2502, payload);
                case 0x5001:
                case 0x5002:
                    return Frame(id, new byte[] { (byte)(BitConverter.ToUInt16(frame, 2) == ProId() ? 0 : 1) });
            }
            lock (_payloads)
            {
                if (id == 0x0105 && payload.Length > 0 && payload[0] < _names.Length)
                    _names[payload[0]] = Name(payload);
                if (id == 0x0103 || id == 0x0104)
                    return Frame(id, Names(id == 0x0103 && payload.Length > 0 ? payload[0] : -1));
                if (!_gets.Contains(id))
                {
                    _payloads[id] = payload;
                    return Frame(0x0001, new byte[0]);
                }
                byte[] last;
                _payloads.TryGetValue(SetOf(id), out last);
                return Frame(id, last ?? new byte[0]);
            }
        }

        // The Set whose payload answers a Get (gaps/devopt.md §5).
        static ushort SetOf(ushort get)
        {
            switch (get)
            {
                case 0x0005: return 0x0006;
                case 0x2501: return 0x2601;
                default: return (ushort)(get + 0x100);
            }
        }

        // A PstSave payload's name (after pIndex), cut or padded with spaces to 20 bytes.
        static byte[] Name(byte[] payload)
        {
            byte[] name = new byte[20];
            for (int i = 0; i < name.Length; i++)
                name[i] = i + 1 < payload.Length ? payload[i + 1] : (byte)' ';
            return name;
        }

        // (pIndex, 20-byte name) records: the one preset asked for, or all of them for -1.
        static byte[] Names(int only)
        {
            List<byte> data = new List<byte>();
            for (int i = 0; i < _names.Length; i++)
            {
                if (only >= 0 && i != only) continue;
                data.Add((byte)i);
                data.AddRange(_names[i] ?? Name(new byte[0]));
            }
            return data.ToArray();
        }

        static ushort ProId()
        {
            ushort id;
            return ushort.TryParse(Environment.GetEnvironmentVariable("DSP_PROID"), out id) ? id : (ushort)61959;
        }

        // 55 FF proId(lo,hi) cmd(lo,hi) len(hi,lo) data sum(hi,lo)
        static byte[] Frame(ushort id, byte[] data)
        {
            byte[] f = new byte[data.Length + 10];
            ushort pid = ProId();
            ushort sum = 0;
            foreach (byte b in data) sum += b;
            sum = (ushort)(~sum + 1);
            f[0] = 0x55; f[1] = 0xFF;
            f[2] = (byte)pid; f[3] = (byte)(pid >> 8);
            f[4] = (byte)id; f[5] = (byte)(id >> 8);
            f[6] = (byte)(data.Length >> 8); f[7] = (byte)data.Length;
            Array.Copy(data, 0, f, 8, data.Length);
            f[f.Length - 2] = (byte)(sum >> 8); f[f.Length - 1] = (byte)sum;
            return f;
        }
    }
}
