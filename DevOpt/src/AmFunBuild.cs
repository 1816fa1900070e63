/*
 * Builds command frames for a byte-level device protocol and places them on the transmit queue
 * UsbDataSend.DataList. Every frame starts with 0x55, 0xFF, the two-byte target id and a two-byte
 * command code, each multi-byte field produced by BitConverter. The header is followed either by
 * four zero bytes or by a two-byte payload length, the payload, and a two-byte checksum that
 * CalculateCRC computes over the payload alone. The four zero bytes are exactly length 0 plus the
 * checksum of an empty payload, so both forms share one layout. Almost every builder returns its
 * frame through the ref data parameter and queues it only when the caller's send flag and
 * CSysMess.Dm.Online are both true. SendBroadcast and SendOnlineTest are the exceptions: they
 * queue their frame unconditionally and return nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevOpt
{
    /// <summary>
    /// 构造USB协议数据帧
    /// </summary>
    public class AmFunBuild
    {
        #region 通讯指令

        /// <summary>
        /// Builds a fixed 10-byte frame with target id 0xFFFF and command 0x0003, then queues it.
        /// Unlike the other builders it has no data parameter and no Online test, so the frame is
        /// queued even while CSysMess.Dm.Online is false.
        /// </summary>
        public static void SendBroadcast()
        {
            // The frame is assembled in a growable list and converted to an array only at the end,
            // because the parameterised builders do not know their length until the payload is
            // complete.
            List<byte> lstD = new List<byte>();

            // 0x55 followed by 0xFF opens every frame this class builds, including the addressed
            // ones.
            lstD.Add(0x55);
            lstD.Add(0xff);
            // BitConverter.GetBytes on a ushort emits the host's byte order. On the little-endian
            // machines .NET usually runs on, 0x0003 is written as 03 00, and that order is used
            // for every id, code, length and checksum in this class.
            byte[] B = BitConverter.GetBytes((ushort)0xffff);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0003);
            lstD.AddRange(B);
            // These four zero bytes take the place of the length field (0) and the checksum.
            // CalculateCRC returns 0 for an empty payload because ~(0 - 1) is 0, so this frame has
            // the same layout as a parameterised frame with nothing after the header.
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            // The array is queued directly. No copy is kept, so whatever consumes the queue
            // receives this exact array.
            UsbDataSend.DataList.Enqueue(lstD.ToArray());
        }

        /// <summary>
        /// Same 10-byte shape as SendBroadcast, but addressed to pId and using command 0x0002. For
        /// example, pId 0x0001 gives 55 FF 01 00 02 00 00 00 00 00 on a little-endian host. This
        /// frame also skips the Online test.
        /// </summary>
        public static void SendOnlineTest(ushort pId)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0002);
            lstD.AddRange(B);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            UsbDataSend.DataList.Enqueue(lstD.ToArray());
        }

        /// <summary>
        /// Fixed-form query with command 0x0005 and no parameters. The frame is always written to
        /// data, so a caller can pass send as false just to obtain the bytes without queueing
        /// anything.
        /// </summary>
        public static void PwGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0005);
            lstD.AddRange(B);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            // data is assigned before the send decision, so the caller gets the frame whether or
            // not it is queued.
            data = lstD.ToArray();

            // The frame is queued only when the device flag Online is set and the caller asked to
            // send. If either is false, the only copy of the frame is the one left in data.
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// The payload is the bytes of pw.PwChars and nothing else, so the length field equals
        /// their count. For example, bytes 31 32 33 sum to 0x96, giving length 03 00 and checksum
        /// 0x10000 - 0x96 = 0xFF6A, written as 6A FF.
        /// </summary>
        public static void PwSet(ushort pId, M_Pw pw, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0006);
            lstD.AddRange(B);

            // The payload is collected in its own list because the length and checksum cover only
            // these bytes. Adding header bytes to this list would change both values.
            List<byte> lstDPara = new List<byte>();
            lstDPara.AddRange(pw.PwChars);
            // The count is cast to ushort for a two-byte length field. The same value is then
            // passed as the size of the checksum, so the sum covers the whole payload.
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            // Only the payload is summed. Changing pId or the command code leaves the checksum
            // unchanged, while changing any payload byte alters it.
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Fixed-form frame with command 0x0007 and no parameters, built and optionally queued in
        /// the same way as PwGet.
        /// </summary>
        public static void FacReset(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0007);
            lstD.AddRange(B);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Fixed-form query with command 0x0101. The 10-byte result is identical in shape to
        /// PwGet's, differing only in the code bytes.
        /// </summary>
        public static void PstInfoGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0101);
            lstD.AddRange(B);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload carrying pIndex, giving an 11-byte frame: 6 header bytes, length 01 00,
        /// the index, and a 2-byte checksum. For pIndex 2 the checksum is ~(2 - 1) = 0xFFFE.
        /// </summary>
        public static void PstInfoSet(ushort pId, byte pIndex, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0102);
            lstD.AddRange(B);

            // pIndex is the whole payload, so the length written below is always 1 for this
            // command.
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Same 11-byte layout as PstInfoSet under command 0x0103, with pIndex as the only
        /// parameter.
        /// </summary>
        public static void PstNameGet(ushort pId, byte pIndex, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0103);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Fixed-form query with command 0x0104. Unlike PstNameGet it carries no index, so its
        /// payload length is zero.
        /// </summary>
        public static void PstMultiNameGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0104);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex followed by a name field of exactly 20 UTF-8 bytes, 21 bytes in total,
        /// giving a 31-byte frame.
        /// </summary>
        public static void PstSave(ushort pId,byte pIndex,string pName, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0105);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // The index goes first so that the name always starts at payload offset 1.
            lstDPara.Add(pIndex);
            while (System.Text.Encoding.UTF8.GetByteCount(pName) > 20) pName = pName.Substring(0, pName.Length - 1);
            // The pad width is 20 + chars - bytes characters. Each added space is one UTF-8 byte,
            // so the encoding comes out at exactly 20 bytes. For example, "Rock" (4 chars, 4
            // bytes) pads to 20 chars, and six three-byte characters (6 chars, 18 bytes) pad to 8
            // chars, adding 2 spaces for 20 bytes.
            char[] charArr = pName.PadRight(20 + pName.Length - System.Text.Encoding.UTF8.GetByteCount(pName)).ToArray();
            // The padded text is encoded as UTF-8 into a fixed 20-byte field. An empty name
            // becomes 20 space bytes, so the field width never depends on the input.
            byte[] strNameArr = System.Text.Encoding.UTF8.GetBytes(charArr);
            lstDPara.AddRange(strNameArr);
            // With the one index byte and the 20-byte name, this length is 21 whenever the padding
            // above has produced 20 bytes.
            ushort len = (ushort)lstDPara.Count;

            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Two-byte payload with pIndex followed by flag, under command 0x0108. Both bytes are
        /// copied as given, and flag's values are not interpreted here.
        /// </summary>
        public static void PstCopy(ushort pId, byte pIndex, byte flag, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0108);
            lstD.AddRange(B);

            // The order of pIndex then flag is the wire order, and both bytes are counted in the
            // length (2) and in the checksum.
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(flag);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with pIndex under command 0x0106. The layout is the same as PstInfoSet
        /// and PstDel, and only the code differs.
        /// </summary>
        public static void PstLoad(ushort pId, byte pIndex, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0106);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with pIndex under command 0x0107. It is assembled exactly like PstLoad.
        /// </summary>
        public static void PstDel(ushort pId, byte pIndex, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0107);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);
            
            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Two-byte payload with pIndex then chId, giving a 12-byte frame. For pIndex 1 and chId 3
        /// the sum is 4 and the checksum is 0xFFFC.
        /// </summary>
        public static void ChGainGet(ushort pId, byte pIndex, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0201);
            lstD.AddRange(B);

            // This preset index followed by channel index pair opens the payload of most
            // per-channel commands below. Any added field must go after it to keep that shared
            // prefix.
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex then count, sent as given. Nothing here checks count against any
        /// channel total.
        /// </summary>
        public static void ChGainMultiGet(ushort pId, byte pIndex, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0202);
            lstD.AddRange(B);
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, chId, the bytes of gain.Gain, then Mute and Phase as single bytes.
        /// </summary>
        public static void ChGainSet(ushort pId, byte pIndex, byte chId, P_Gain gain, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0301);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            // BitConverter picks the byte width from Gain's static type. Changing that field's
            // type in P_Gain therefore changes the payload length and shifts Mute and Phase.
            B = BitConverter.GetBytes(gain.Gain);
            lstDPara.AddRange(B);
            // Mute and Phase go through List.Add, so each occupies exactly one byte after the Gain
            // bytes.
            lstDPara.Add(gain.Mute);
            lstDPara.Add(gain.Phase);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, a count byte, then one record per output (Gain bytes, Mute, Phase).
        /// The records are ordered by the keys "Out0", "Out1" and so on.
        /// </summary>
        public static void ChGainMultiSet(ushort pId, byte pIndex, Dictionary<string, P_Gain> gainlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0302);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // pIndex is added before the empty check, but this list is discarded if the method
            // returns early.
            lstDPara.Add(pIndex);

            // The key count is cast to byte. A dictionary with 256 entries casts to 0 and takes
            // the early return, and one with 257 entries casts to 1.
            byte count = (byte)gainlist.Keys.Count;
            // An early return leaves data unassigned, so the caller's previous array (possibly
            // null) stays in place and nothing is queued.
            if (count == 0) return;

            lstDPara.Add(count);
            // The loop runs over index positions rather than enumerating the dictionary, so the
            // byte order depends only on the numeric suffix of each key, not on insertion order.
            for (int i = 0; i < count; i++)
            {
                // Each record is found by a constructed key. The dictionary must hold every key
                // from Out0 to Out(count-1): with keys Out0 and Out2, the lookup of "Out1" throws
                // KeyNotFoundException before data is assigned.
                String name = "Out" + i.ToString();
                B = BitConverter.GetBytes(gainlist[name].Gain);
                lstDPara.AddRange(B);
                lstDPara.Add(gainlist[name].Mute);
                lstDPara.Add(gainlist[name].Phase);
            }

            // The length is taken after the loop, so it equals 2 plus count times the record size.
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Two-byte payload with pIndex then chId under command 0x0401, laid out like ChGainGet.
        /// </summary>
        public static void ChDelayGet(ushort pId, byte pIndex, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0401);
            lstD.AddRange(B);
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();
            
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex then count under command 0x0402. The count is sent as given.
        /// </summary>
        public static void ChDelayMultiGet(ushort pId, byte pIndex, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0402);
            lstD.AddRange(B);
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, chId, the bytes of delay.Time (width set by that field's type), then
        /// Bypass as one byte.
        /// </summary>
        public static void ChDelaySet(ushort pId, byte pIndex, byte chId, P_Delay delay, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0501);
            lstD.AddRange(B);
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            B = BitConverter.GetBytes(delay.Time);
            lstDPara.AddRange(B);
            lstDPara.Add(delay.Bypass);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Multi-output form of ChDelaySet. After pIndex and the count byte, each output
        /// contributes its Time bytes and its Bypass byte, in Out0, Out1, … order.
        /// </summary>
        public static void ChDelayMultiSet(ushort pId, byte pIndex, Dictionary<string, P_Delay> delaylist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0502);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);

            // Same byte cast as the other multi-set builders: 256 entries cast to 0, and a count
            // of 0 returns without assigning data.
            byte count = (byte)delaylist.Keys.Count;
            if (count == 0) return;

            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                // Keys must run contiguously from "Out0". A gap throws KeyNotFoundException on the
                // first missing name.
                String name = "Out" + i.ToString();
                B = BitConverter.GetBytes(delaylist[name].Time);
                lstDPara.AddRange(B);
                lstDPara.Add(delaylist[name].Bypass);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();


            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Writes only the Bypass byte of each output after pIndex and count. For example, four
        /// outputs give a 6-byte payload and a 16-byte frame.
        /// </summary>
        public static void ChDelayMultiBpSet(ushort pId, byte pIndex, Dictionary<string, P_Delay> delaylist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0504);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);

            byte count = (byte)delaylist.Keys.Count;
            if (count == 0) return;

            lstDPara.Add(count);
            // Time is not read at all here. Only the Bypass field of each P_Delay reaches the
            // frame.
            for (int i = 0; i < count; i++)
            {
                String name = "Out" + i.ToString();
                lstDPara.Add(delaylist[name].Bypass);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();


            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex followed by a fixed 0x00. That zero byte is counted in the length (2)
        /// and included in the checksum sum.
        /// </summary>
        public static void ChDelayModeGet(ushort pId, byte pIndex, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0403);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            // This constant byte stays in the same position as in ChDelayModeSet, so both frames
            // share the same first two payload bytes.
            lstDPara.Add(0x00);

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, a fixed 0x00, the bytes of mode.X, the bytes of mode.Y, then Mode as
        /// one byte.
        /// </summary>
        public static void ChDelayModeSet(ushort pId, byte pIndex, P_DelayMode mode, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0503);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(0x00);
            // X and Y are written in that order, each with the width of its declared type.
            B = BitConverter.GetBytes(mode.X);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(mode.Y);
            lstDPara.AddRange(B);
            lstDPara.Add(mode.Mode);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Four-byte payload: pIndex, chId, eqId and a trailing 0x00. For inputs 0, 1, 2 the sum is
        /// 3 and the checksum is 0xFFFD.
        /// </summary>
        public static void ChEqGet(ushort pId, byte pIndex, byte chId, byte eqId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0601);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            lstDPara.Add(eqId);
            // This trailing zero is part of the payload: it raises the length from 3 to 4 but adds
            // nothing to the checksum sum.
            lstDPara.Add(0x00);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, chId, count, then a fixed 0x00, which mirrors the four-byte prefix of
        /// ChEqMultiSet.
        /// </summary>
        public static void ChEqMultiGet(ushort pId, byte pIndex, byte chId, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0602);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            lstDPara.Add(count);
            lstDPara.Add(0x00);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
           
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();


            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is the four-byte prefix (pIndex, chId, eqId, 0x00), then Fc, Gain and Q via
        /// BitConverter, then Type and Bypass as single bytes.
        /// </summary>
        public static void ChEqSet(ushort pId, byte pIndex, byte chId, byte eqId, P_Eq eq, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0701);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            lstDPara.Add(eqId); 
            lstDPara.Add(0x00);
            // Fc, Gain and Q are appended in that order, each at the width of its declared type in
            // P_Eq. The order here defines where Type and Bypass land.
            B = BitConverter.GetBytes(eq.Fc);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(eq.Gain);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(eq.Q);
            lstDPara.AddRange(B);
            lstDPara.Add(eq.Type);
            lstDPara.Add(eq.Bypass);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
           
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Writes all bands of one channel: pIndex, chId, a count byte, 0x00, then one
        /// Fc/Gain/Q/Type/Bypass record per band, keyed by the integers 0 to count-1.
        /// </summary>
        public static void ChEqMultiSet(ushort pId, byte pIndex, byte chId, Dictionary<int, P_Eq> eqlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0702);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);

            // Unlike the string-keyed multi-set builders, there is no early return. An empty
            // dictionary still yields a frame whose payload is pIndex, chId, 0, 0.
            int count = eqlist.Keys.Count;
            // Only the count written on the wire is cast to byte. The loop below uses the full
            // int, so 300 entries write a count byte of 44 followed by 300 records.
            lstDPara.Add((byte)count);
            lstDPara.Add(0x00);
            // Records are fetched by integer key in ascending order. A missing index throws
            // KeyNotFoundException before data is assigned.
            for (int i = 0; i < count; i++)
            {
                B = BitConverter.GetBytes(eqlist[i].Fc);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(eqlist[i].Gain);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(eqlist[i].Q);
                lstDPara.AddRange(B);
                lstDPara.Add(eqlist[i].Type);
                lstDPara.Add(eqlist[i].Bypass);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
              
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Writes only the Bypass byte of each band after pIndex, chId and the count byte. Unlike
        /// ChEqMultiSet, no zero byte follows the count.
        /// </summary>
        public static void ChEqMultiBpSet(ushort pId, byte pIndex, byte chId, Dictionary<int, P_Eq> eqlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0703);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);

            // With no empty check, an empty dictionary produces the 3-byte payload pIndex, chId,
            // 0.
            int count = eqlist.Keys.Count;
            lstDPara.Add((byte)count);
           
            for (int i = 0; i < count; i++)
            {
                // Keys must be the integers 0 to count-1, as in ChEqMultiSet, because each band is
                // looked up by its position.
                lstDPara.Add(eqlist[i].Bypass);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
           
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Two-byte payload with pIndex then chId under command 0x0704. It shares its prefix with
        /// the other per-channel commands.
        /// </summary>
        public static void ChEqReset(ushort pId, byte pIndex, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0704);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
          
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }

        /// <summary>
        /// Two-byte payload with pIndex then chId under command 0x0801, the same shape as ChGainGet
        /// and ChDelayGet.
        /// </summary>
        public static void ChHpGet(ushort pId, byte pIndex, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0801);
            lstD.AddRange(B);
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex then count under command 0x0802.
        /// </summary>
        public static void ChHpMultiGet(ushort pId, byte pIndex, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0802);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, chId, the bytes of hp.Fc, then Type and Bypass as single bytes.
        /// ChLpSet uses the same P_Hlp layout under a different code.
        /// </summary>
        public static void ChHpSet(ushort pId, byte pIndex, byte chId, P_Hlp hp, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0901);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            B = BitConverter.GetBytes(hp.Fc);
            lstDPara.AddRange(B);
            lstDPara.Add(hp.Type);
            lstDPara.Add(hp.Bypass);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Multi-output form of ChHpSet. After pIndex and the count byte, each "OutN" entry
        /// contributes Fc bytes, Type and Bypass.
        /// </summary>
        public static void ChHpMultiSet(ushort pId, byte pIndex, Dictionary<string, P_Hlp> hplist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0902);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);

            // A count of 0, or 256 entries after the byte cast, returns with data unassigned and
            // nothing queued.
            byte count = (byte)hplist.Keys.Count;
            if (count == 0) return;

            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                // Output records are fetched by constructed key, so the keys must be exactly Out0
                // to Out(count-1).
                String name = "Out" + i.ToString();
                B = BitConverter.GetBytes(hplist[name].Fc);
                lstDPara.AddRange(B);
                lstDPara.Add(hplist[name].Type);
                lstDPara.Add(hplist[name].Bypass);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Two-byte payload with pIndex then chId under command 0x0A01.
        /// </summary>
        public static void ChLpGet(ushort pId, byte pIndex,byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0A01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex then count under command 0x0A02.
        /// </summary>
        public static void ChLpMultiGet(ushort pId, byte pIndex, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0A02);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Same field layout as ChHpSet (Fc bytes, Type, Bypass after pIndex and chId), differing
        /// only in command 0x0B01.
        /// </summary>
        public static void ChLpSet(ushort pId, byte pIndex, byte chId, P_Hlp lp, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0B01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            B = BitConverter.GetBytes(lp.Fc);
            lstDPara.AddRange(B);
            lstDPara.Add(lp.Type);
            lstDPara.Add(lp.Bypass);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Multi-output form of ChLpSet. Its per-output record layout and key rules are the same as
        /// ChHpMultiSet, and only the command code 0x0B02 differs.
        /// </summary>
        public static void ChLpMultiSet(ushort pId, byte pIndex, Dictionary<string, P_Hlp> lplist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0B02);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);

            // Count byte and early-return rule are the same as the other string-keyed multi-set
            // builders.
            byte count = (byte)lplist.Keys.Count;
            if (count == 0) return;

            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                String name = "Out" + i.ToString();
                B = BitConverter.GetBytes(lplist[name].Fc);
                lstDPara.AddRange(B);
                lstDPara.Add(lplist[name].Type);
                lstDPara.Add(lplist[name].Bypass);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);

            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload holding chId only. This command family carries no preset index, unlike
        /// the gain, delay, EQ and filter commands.
        /// </summary>
        public static void OutModeGet(ushort pId, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0C01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with count under command 0x0C02, again without a preset index.
        /// </summary>
        public static void OutModeMultiGet(ushort pId, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0C02);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Four-byte payload: chId, Site, Side and Spk, each one byte.
        /// </summary>
        public static void OutModeSet(ushort pId, byte chId, M_OutMode md, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0D01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(chId);
            lstDPara.Add(md.Site);
            lstDPara.Add(md.Side);
            lstDPara.Add(md.Spk);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();


            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is a count byte followed by Site, Side and Spk for each output, with no preset
        /// index. For example, six outputs give 1 + 18 = 19 bytes.
        /// </summary>
        public static void OutModeMultiSet(ushort pId, Dictionary<string, M_OutMode> mdlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0D02);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // Counting starts the payload here, because no pIndex precedes it in this family.
            byte count = (byte)mdlist.Keys.Count;
            if (count == 0) return;
            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                // Outputs are read by the keys "Out0" upward, so a dictionary with any other key
                // naming throws at the first lookup.
                String name = "Out" + i.ToString();
                lstDPara.Add(mdlist[name].Site);
                lstDPara.Add(mdlist[name].Side);
                lstDPara.Add(mdlist[name].Spk);
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with index under command 0x0E01.
        /// </summary>
        public static void BoosterGet(ushort pId, byte index, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0E01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(index);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Empty payload built through the normal path. The length is 0 and CalculateCRC returns 0,
        /// so the 10 bytes match a fixed-form frame exactly.
        /// </summary>
        public static void BoosterMultiGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0E02);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is bt.Index as one byte, then the bytes of bt.Value.
        /// </summary>
        public static void BoosterSet(ushort pId, M_Booster bt, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0F01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(bt.Index);
            B = BitConverter.GetBytes(bt.Value);
            lstDPara.AddRange(B);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is a count byte followed by each entry's Value bytes, for byte keys 0 to
        /// count-1. The entries' Index fields are not written, so only position in the payload
        /// distinguishes them.
        /// </summary>
        public static void BoosterMultiSet(ushort pId, Dictionary<byte, M_Booster> btlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x0F02);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            byte count = (byte)btlist.Keys.Count;
            if (count == 0) return;
            lstDPara.Add(count);
            // The loop variable is a byte compared against a byte count of at most 255, so it
            // always terminates. Each key from 0 upward must exist or the lookup throws.
            for (byte i = 0; i < count; i++)
            {
                B = BitConverter.GetBytes(btlist[i].Value);
                lstDPara.AddRange(B);
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();


            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x1001 and no target channel.
        /// </summary>
        public static void MasterVolGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1001);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is Gain bytes, Mute and Phase, in the same order as the tail of ChGainSet but
        /// without pIndex or chId.
        /// </summary>
        public static void MasterVolSet(ushort pId, M_Gain gain, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1101);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            B = BitConverter.GetBytes(gain.Gain);
            lstDPara.AddRange(B);
            lstDPara.Add(gain.Mute);
            lstDPara.Add(gain.Phase);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x1201.
        /// </summary>
        public static void RemDelayGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1201);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is the bytes of TimeOn followed by the bytes of TimeOff. The combined width
        /// follows the two fields' declared types.
        /// </summary>
        public static void RemDelaySet(ushort pId, M_RemDelay delay, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1301);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            B = BitConverter.GetBytes(delay.TimeOn);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(delay.TimeOff);
            lstDPara.AddRange(B);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x1401.
        /// </summary>
        public static void NoiseGateGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1401);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is the bytes of ng.Thd, then Bypass as one byte.
        /// </summary>
        public static void NoiseGateSet(ushort pId, M_NoiseGate ng, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1501);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            B = BitConverter.GetBytes(ng.Thd);
            lstDPara.AddRange(B);
            lstDPara.Add(ng.Bypass);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x1601.
        /// </summary>
        public static void InsrcGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();
            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1601);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Two-byte payload: InSrc1 then InSrc2.
        /// </summary>
        public static void InsrcSet(ushort pId, M_InSrc src, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1701);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(src.InSrc1);
            lstDPara.Add(src.InSrc2);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();


            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with chId under command 0x1801.
        /// </summary>
        public static void MixGet(ushort pId, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1801);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Empty payload through the normal path, giving the same zero length and zero checksum as
        /// the fixed form.
        /// </summary>
        public static void MixMultiGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1802);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is chId, a count byte, then one Gain byte per input for the keys "In0" to
        /// "In(count-1)".
        /// </summary>
        public static void MixSet(ushort pId, byte chId, Dictionary<string, M_Mix> mixlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1901);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(chId);
            // The byte cast and early return work as in the other multi-set builders: 0 or 256
            // entries leave data untouched.
            byte count = (byte)mixlist.Keys.Count;
            if (count == 0) return;
            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                // Keys here use the "In" prefix, not "Out", so a dictionary keyed like the
                // output-based builders fails at the first lookup.
                String name = "In" + i.ToString();
                lstDPara.Add(mixlist[name].Gain);
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Writes the whole mix matrix: a count of outputs, then for each output its own input
        /// count and one Gain byte per input. For example, two outputs with three inputs each give
        /// 1 + 2 × (1 + 3) = 9 payload bytes.
        /// </summary>
        public static void MixMultiSet(ushort pId, Dictionary<string, Dictionary<string, M_Mix>> mixlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1902);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // An empty outer dictionary returns before data is assigned. An output whose inner
            // dictionary is empty still writes its count byte of 0.
            byte count = (byte)mixlist.Keys.Count;
            if (count == 0) return;
            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                String name = "Out" + i.ToString();
                // Each output carries its own input count, so outputs may have different numbers
                // of inputs. That inner count is also cast to byte.
                byte inCount = (byte)mixlist[name].Keys.Count;
                lstDPara.Add(inCount);
                for (int j = 0; j < inCount; j++)
                {
                    String name_ = "In" + j.ToString();
                    // The inner lookup needs keys "In0" upward within each "OutN" entry, and the
                    // outer lookup needs "Out0" upward. A gap at either level throws
                    // KeyNotFoundException.
                    lstDPara.Add(mixlist[name][name_].Gain);
                }
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x1B01.
        /// </summary>
        public static void MainSrcAttenGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1B01);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with srcAtt.Value under command 0x1C01.
        /// </summary>
        public static void MainSrcAttenSet(ushort pId, M_SrcAtten srcAtt, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1C01);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(srcAtt.Value);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Two-byte payload with pIndex then chId under command 0x2301.
        /// </summary>
        public static void ChCompGet(ushort pId, byte pIndex, byte chId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2301);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex then count under command 0x2302.
        /// </summary>
        public static void ChCompMultiGet(ushort pId, byte pIndex, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2302);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, chId, then the bytes of comp.Thd. No other P_Comp field is written.
        /// </summary>
        public static void ChCompSet(ushort pId, byte pIndex, byte chId, P_Comp comp, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2401);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            lstDPara.Add(chId);
            B = BitConverter.GetBytes(comp.Thd);
            lstDPara.AddRange(B);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is pIndex, a count byte, then each output's Thd bytes in "Out0", "Out1", …
        /// order.
        /// </summary>
        public static void ChCompMultiSet(ushort pId, byte pIndex, Dictionary<string, P_Comp> complist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2402);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(pIndex);
            // A count of 0 (or 256 after the cast) returns without assigning data.
            byte count = (byte)complist.Keys.Count;
            if (count == 0) return;
            lstDPara.Add(count);
            for (int i = 0; i < count; i++)
            {
                String name = "Out" + i.ToString();
                B = BitConverter.GetBytes(complist[name].Thd);
                lstDPara.AddRange(B);
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x1003.
        /// </summary>
        public static void SrcVolGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1003);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is every element of vols.Vols as a two-byte short, with no count prefix, so the
        /// number of values appears only as length / 2. Four values give an 8-byte payload, and an
        /// empty collection yields the same 10 bytes as a fixed-form frame.
        /// </summary>
        public static void SrcVolSet(ushort pId, M_SrcVols vols, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x1103);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // Declaring the loop variable as short converts each element to short, which fixes
            // every value at 2 bytes regardless of the element type.
            foreach (short s in vols.Vols)
            {
                B = BitConverter.GetBytes(s);
                lstDPara.AddRange(B);
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x2501.
        /// </summary>
        public static void FctrLearnGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2501);
            lstD.AddRange(B);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with keynum under command 0x2502.
        /// </summary>
        public static void FctrLearning(ushort pId, byte keynum, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2502);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(keynum);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is the bytes of each BtnStates element in array order, with no count prefix. Its
        /// length is the element count times the element width, and a null array throws
        /// NullReferenceException at Length.
        /// </summary>
        public static void FctrLearnSave(ushort pId, M_Fc fctr, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2601);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // Elements are walked by index, so element 0 always comes first in the payload.
            for (int i = 0; i < fctr.BtnStates.Length; i++)
            {
                byte[] tb = BitConverter.GetBytes(fctr.BtnStates[i]);
                lstDPara.AddRange(tb);
            }
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x2701.
        /// </summary>
        public static void AsternVolGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2701);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with vol.Vol under command 0x2801.
        /// </summary>
        public static void AsternVolSet(ushort pId, M_AsternVol vol, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2801);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(vol.Vol);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x3101.
        /// </summary>
        public static void LoudnessGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x3101);
            lstD.AddRange(B);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);

            data = lstD.ToArray();
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// One-byte payload with count under command 0x3102.
        /// </summary>
        public static void LoudnessMultiGet(ushort pId, byte count, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x3102);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(count);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is InSrc as one byte, then eight values in the order ThrdL, ThrdH, LowFc,
        /// LowGainL, LowGainH, HighFc, HighGainL, HighGainH, each at its declared width. This
        /// sequence is the wire layout, so reordering these lines changes the frame.
        /// </summary>
        public static void LoudnessSet(ushort pId, M_Loudness ld, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x3201);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(ld.InSrc);
            B = BitConverter.GetBytes(ld.ThrdL);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.ThrdH);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.LowFc);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.LowGainL);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.LowGainH);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.HighFc);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.HighGainL);
            lstDPara.AddRange(B);
            B = BitConverter.GetBytes(ld.HighGainH);
            lstDPara.AddRange(B);

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Payload is a count byte followed by one full M_Loudness record per entry, in the same
        /// field order as LoudnessSet. The dictionary keys themselves are not written.
        /// </summary>
        public static void LoudnessMultiSet(ushort pId, Dictionary<byte, M_Loudness> ldlist, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x3202);
            lstD.AddRange(B);

            List<byte> lstDPara = new List<byte>();
            // This uses the entry count directly; like the other builders it casts to byte and
            // returns with data unassigned when the result is 0.
            byte count = (byte)ldlist.Count;
            if (count == 0) return;
            lstDPara.Add(count);
            // Unlike the other multi-set builders, this enumerates the keys instead of looking up
            // 0 to count-1. Records therefore follow Dictionary enumeration order, and the byte
            // keys need not be contiguous.
            foreach (byte k in ldlist.Keys)
            {
                lstDPara.Add(ldlist[k].InSrc);
                B = BitConverter.GetBytes(ldlist[k].ThrdL);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].ThrdH);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].LowFc);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].LowGainL);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].LowGainH);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].HighFc);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].HighGainL);
                lstDPara.AddRange(B);
                B = BitConverter.GetBytes(ldlist[k].HighGainH);
                lstDPara.AddRange(B);
            }

            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            data = lstD.ToArray();

            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);
        }
        /// <summary>
        /// Fixed-form query with command 0x2003.
        /// </summary>
        public static void InSrcLevelGet(ushort pId, bool send, ref byte[] data)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            byte[] B = BitConverter.GetBytes(pId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes((ushort)0x2003);
            lstD.AddRange(B);

            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            lstD.Add(0x00);
            
            data = lstD.ToArray();
            if (CSysMess.Dm.Online && send) UsbDataSend.DataList.Enqueue(data);

        }

        /// <summary>
        /// Sums the first size bytes of frame into a 16-bit accumulator and returns its
        /// two's-complement negation as two bytes. The payload sum plus the returned value is
        /// therefore 0 modulo 65536.
        /// </summary>
        private static byte[] CalculateCRC(byte[] frame, ushort size)
        {
            ushort crc = 0;
            // size must not exceed frame.Length, or indexing throws IndexOutOfRangeException.
            // Every caller passes the payload's own count.
            for (int i = 0; i < size; i++)
            {
                // The compound assignment on a ushort wraps in the default unchecked context. For
                // example, 300 bytes of 0xFF sum to 76500, which is stored as 76500 - 65536 =
                // 10964.
                crc += frame[i];
            }
            // crc - 1 is evaluated as an int, and ~(x - 1) equals -x, so the cast yields 65536 -
            // sum, or 0 when the sum is 0. Sum 4 gives 0xFFFC, and sum 0 gives ~(-1) = 0, the zero
            // checksum that fixed-form frames write.
            crc = (ushort)~(crc-1);

            // The checksum is emitted in host byte order, like the id, command code and length
            // fields.
            return BitConverter.GetBytes(crc);
        }

        #endregion
    }
}
