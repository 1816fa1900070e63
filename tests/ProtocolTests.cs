using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using DevOpt;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The wire protocol through UsbDataSend as the program drives it: the builders enqueue, the
    /// sender writes to the stand-in amplifier, and the replies come back through AmAnalFun into
    /// CSysMess.Dm and out through UsbDataSend.DataReceived.
    /// </summary>
    public class ProtocolTests : IDisposable
    {
        /// <summary>
        /// Filled from the receive side and drained by WaitFor and WaitForQuick; entries with the
        /// wrong id are taken and thrown away.
        /// </summary>
        readonly BlockingCollection<Tuple<ushort, byte[]>> _replies = new BlockingCollection<Tuple<ushort, byte[]>>();
        /// <summary>
        /// The builders hand back through this ref the frame they queued; the write test compares
        /// it with what the amplifier received.
        /// </summary>
        byte[] _data = null;

        public ProtocolTests()
        {
            CSysMess.Dm = NewDm(true);
            // Frames left queued by an earlier test would otherwise be sent and answered during
            // this one.
            UsbDataSend.DataList.Clear();
            UsbDataSend.DataReceived += OnReceived;
            // A failed connect fails the test in its constructor.
            Assert.True(UsbDataSend.USBConect());
            UsbDataSend.SendStart();
        }

        public void Dispose()
        {
            // Unsubscribing first keeps late replies out of a collection that belongs to a
            // finished test.
            UsbDataSend.DataReceived -= OnReceived;
            UsbDataSend.SendStop();
            Thread.Sleep(50); // let the old sender see _stop before another test starts a new one
            UsbDataSend.CloseUSB();
            UsbDataSend.DataList.Clear();
        }

        void OnReceived(byte[] write, byte[] recdata, ushort comId)
        {
            _replies.Add(Tuple.Create(comId, recdata));
        }

        /// <summary>Waits for the reply with this command id and returns its frame (null on timeout).</summary>
        byte[] WaitFor(ushort comId)
        {
            Tuple<ushort, byte[]> r;
            // Each take waits up to 3 s. Unmatched replies are dropped and the wait starts again,
            // so null comes back only after 3 s with no reply at all.
            while (_replies.TryTake(out r, 3000))
                if (r.Item1 == comId) return r.Item2;
            return null;
        }

        static DevMess NewDm(bool online)
        {
            // The model's sizes are part of the tests. Out0 has no EQ bands and Out1 has bands 0
            // and 1. The mix matrix is two by two, and loudness records exist for sources 1 and 2.
            DevMess dm = new DevMess();
            dm.Online = online;
            dm.DevInfo = new M_Info { ProId = 61959 };
            dm.MainGain = new M_Gain();
            dm.Fctr = new M_Fc();
            dm.ChGainList = new Dictionary<string, P_Gain> { { "Out0", new P_Gain() }, { "Out1", new P_Gain() } };
            dm.EqList = new Dictionary<string, Dictionary<int, P_Eq>> {
                { "Out0", new Dictionary<int, P_Eq>() },
                { "Out1", new Dictionary<int, P_Eq> { { 0, new P_Eq() }, { 1, new P_Eq() } } } };
            dm.MixList = new Dictionary<string, Dictionary<string, M_Mix>>();
            for (int o = 0; o < 2; o++)
                dm.MixList.Add("Out" + o, new Dictionary<string, M_Mix> { { "In0", new M_Mix() }, { "In1", new M_Mix() } });
            dm.LoudnesList = new Dictionary<byte, M_Loudness> {
                { 1, new M_Loudness { InSrc = 1 } }, { 2, new M_Loudness { InSrc = 2 } } };
            return dm;
        }

        /// <summary>Raises the device's DataRecieved as the HID library would, one chunk at a time.</summary>
        static void Inject(params byte[][] chunks)
        {
            SpecifiedDevice dev = UsbDataSend.UsbPort.SpecifiedDevice;
            FieldInfo fi = typeof(SpecifiedDevice).GetField("DataRecieved", BindingFlags.Instance | BindingFlags.NonPublic);
            DataRecievedEventHandler h = (DataRecievedEventHandler)fi.GetValue(dev);
            // Each chunk is raised as its own event, as separate HID reports would arrive.
            foreach (byte[] c in chunks)
                h(dev, new DataRecievedEventArgs(c));
        }

        /// <summary>A MasterVolGet reply for gain 0x0102, mute 1, phase 0 (checksum FFFC).</summary>
        static byte[] MainGainReply(byte sumLo)
        {
            // Only the last byte varies. 0xFC completes the checksum given above, and any other
            // value breaks it. Bytes 4 and 5 read little-endian give 0x1001, the reply id the
            // chunk tests wait for.
            return new byte[] { 0x55, 0xFF, 0x07, 0xF2, 0x01, 0x10, 0x00, 0x04, 0x02, 0x01, 0x01, 0x00, 0xFF, sumLo };
        }

        /// <summary>Sends one write so that the sender has a frame in hand, as it always has in use.</summary>
        void OneWrite()
        {
            AmFunBuild.MasterVolSet(CSysMess.Dm.DevInfo.ProId, new M_Gain(), true, ref _data);
            // Waiting for the write's acknowledgement means the frame has been sent before
            // anything is injected.
            Assert.NotNull(WaitFor(0x0001));
        }

        [Fact]
        public void Broadcast_IsAnswered_AndAnalInfoSetsProId()
        {
            // The old value is restored in finally; if it was unset, setting null removes the
            // variable again.
            string old = Environment.GetEnvironmentVariable("DSP_PROID");
            Environment.SetEnvironmentVariable("DSP_PROID", "61964");
            try
            {
                // An offline model with ProId 0 means that 61964 can only have come from the
                // broadcast reply.
                CSysMess.Dm = NewDm(false);
                CSysMess.Dm.DevInfo.ProId = 0;
                AmFunBuild.SendBroadcast();
                Assert.NotNull(WaitFor(0x0003));
                Assert.Equal(61964, CSysMess.Dm.DevInfo.ProId);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DSP_PROID", old);
            }
        }

        [Fact]
        public void Write_IsAcknowledgedWithComId1()
        {
            AmFunBuild.MasterVolSet(CSysMess.Dm.DevInfo.ProId, new M_Gain { Gain = -300, Mute = 1 }, true, ref _data);
            byte[] ack = WaitFor(0x0001);
            Assert.NotNull(ack);
            // An acknowledgement is 10 bytes long.
            Assert.Equal(10, ack.Length);
            // The written-frame list is read under a lock on itself; equality with _data shows the
            // built frame reached the amplifier unchanged.
            lock (StandInAmplifier.Written)
                Assert.Equal(_data, StandInAmplifier.Written.Last());
        }

        [Fact]
        public void MultiGet_AfterMultiSet_FillsModelWithWrittenValues()
        {
            Dictionary<string, P_Gain> gains = new Dictionary<string, P_Gain> {
                { "Out0", new P_Gain { Gain = -1200, Mute = 1, Phase = 0 } },
                { "Out1", new P_Gain { Gain = 350, Mute = 0, Phase = 1 } } };
            AmFunBuild.ChGainMultiSet(CSysMess.Dm.DevInfo.ProId, 0, gains, true, ref _data);
            AmFunBuild.ChGainMultiGet(CSysMess.Dm.DevInfo.ProId, 0, 2, true, ref _data);
            // The set's acknowledgement is skipped by WaitFor; only the get's reply is awaited,
            // since the set is queued before it.
            Assert.NotNull(WaitFor(0x0202));
            P_Gain g0 = CSysMess.Dm.ChGainList["Out0"], g1 = CSysMess.Dm.ChGainList["Out1"];
            // Values are boxed in their exact field types because boxed equality compares types
            // too: an int -1200 would not equal the short.
            Assert.Equal(new object[] { (short)-1200, (byte)1, (byte)0 }, new object[] { g0.Gain, g0.Mute, g0.Phase });
            Assert.Equal(new object[] { (short)350, (byte)0, (byte)1 }, new object[] { g1.Gain, g1.Mute, g1.Phase });
        }

        [Fact]
        public void Get_WithNoDataYet_IsAnsweredAndChangesNothing()
        {
            // Nothing writes FctrLearnSave (0x2601), so FctrLearnGet's reply carries no data. The
            // reply id 0x2501 must reach DataReceived (AnalData's mended case).
            CSysMess.Dm.Fctr.BtnStates[0] = 7;
            // BtnStates[0] is set to 7 beforehand, so a reply that wrote into the model would show
            // up as a changed value.
            AmFunBuild.FctrLearnGet(CSysMess.Dm.DevInfo.ProId, true, ref _data);
            byte[] reply = WaitFor(0x2501);
            Assert.NotNull(reply);
            Assert.Equal(10, reply.Length);
            Assert.Equal(7, CSysMess.Dm.Fctr.BtnStates[0]);
        }

        [Fact]
        public void Reply_WithBadChecksum_IsDropped()
        {
            OneWrite();
            Inject(MainGainReply(0xFD));
            // 300 ms passes with no reply, and the gain keeps the 0 of a new M_Gain.
            Assert.Null(WaitForQuick());
            Assert.Equal(0, CSysMess.Dm.MainGain.Gain);
        }

        [Fact]
        public void Reply_InTwoChunks_IsJoined()
        {
            OneWrite();
            byte[] f = MainGainReply(0xFC);
            // Splits the 14-byte frame after 7 bytes, so the receiver must hold the first half
            // until the second arrives.
            Inject(f.Take(7).ToArray(), f.Skip(7).ToArray());
            Assert.NotNull(WaitFor(0x1001));
            Assert.Equal(0x0102, CSysMess.Dm.MainGain.Gain);
            Assert.Equal(1, CSysMess.Dm.MainGain.Mute);
        }

        [Fact]
        public void Reply_AfterLeadingBytes_IsFoundFromItsHeader()
        {
            OneWrite();
            // Two stray bytes come before the header, and the frame must still be found after
            // them.
            Inject(new byte[] { 0x00, 0x11 }.Concat(MainGainReply(0xFC)).ToArray());
            Assert.NotNull(WaitFor(0x1001));
            Assert.Equal(0x0102, CSysMess.Dm.MainGain.Gain);
        }

        [Fact]
        public void SendStart_Again_LeavesOneSenderThatPairsEachReplyWithItsFrame()
        {
            // Off xunit's context, which would wait for the running worker as an open async operation.
            Thread t = new Thread(UsbDataSend.SendStart);
            t.Start();
            // Join waits until the second SendStart has returned before any frames are queued.
            t.Join();
            BlockingCollection<ushort[]> pairs = new BlockingCollection<ushort[]>();
            // Records bytes 4 and 5 of the written frame as a little-endian id next to the reply's
            // id; equal pairs show that each reply was matched with its own frame.
            UsbDataSend.IoEvents h = (w, r, id) => pairs.Add(new[] { BitConverter.ToUInt16(w, 4), id });
            UsbDataSend.DataReceived += h;
            try
            {
                // Sixty gets, alternating between two commands, so a reply paired with the wrong
                // frame would show as a mismatched pair.
                for (int i = 0; i < 60; i++)
                    if (i % 2 == 0) AmFunBuild.MasterVolGet(CSysMess.Dm.DevInfo.ProId, true, ref _data);
                    else AmFunBuild.RemDelayGet(CSysMess.Dm.DevInfo.ProId, true, ref _data);
                ushort[] p;
                for (int i = 0; i < 60; i++)
                {
                    // Every one of the 60 replies must arrive, each within 3 s.
                    Assert.True(pairs.TryTake(out p, 3000), "reply " + i);
                    Assert.Equal(p[0], p[1]);
                }
            }
            finally
            {
                UsbDataSend.DataReceived -= h;
            }
        }

        byte[] WaitForQuick()
        {
            Tuple<ushort, byte[]> r;
            // Takes whatever comes first within 300 ms, so it can show that nothing arrived.
            return _replies.TryTake(out r, 300) ? r.Item2 : null;
        }

        [Fact]
        public void EqMultiGet_FillsTheBandsTheModelHas()
        {
            Dictionary<int, P_Eq> eqs = new Dictionary<int, P_Eq>();
            for (int i = 0; i < 3; i++)
                eqs.Add(i, new P_Eq { Fc = (ushort)(100 * (i + 1)), Gain = (short)(-50 * i), Q = 70, Type = 1, Bypass = (byte)(i % 2) });
            AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, 0, 1, eqs, true, ref _data);
            AmFunBuild.ChEqMultiGet(CSysMess.Dm.DevInfo.ProId, 0, 1, 31, true, ref _data);
            Assert.NotNull(WaitFor(0x0602));
            Dictionary<int, P_Eq> m = CSysMess.Dm.EqList["Out1"];
            // Three bands were written, but Out1 still holds only its two bands, so the reply
            // fills existing bands and adds none.
            Assert.Equal(2, m.Count);
            Assert.Equal(new object[] { (ushort)200, (short)-50, (short)70, (byte)1, (byte)1 },
                new object[] { m[1].Fc, m[1].Gain, m[1].Q, m[1].Type, m[1].Bypass });
        }

        [Fact]
        public void MixMultiGet_FillsTheMatrix()
        {
            Dictionary<string, Dictionary<string, M_Mix>> mix = new Dictionary<string, Dictionary<string, M_Mix>>();
            for (int o = 0; o < 2; o++)
                mix.Add("Out" + o, new Dictionary<string, M_Mix> {
                    { "In0", new M_Mix { Gain = (byte)(10 + o) } }, { "In1", new M_Mix { Gain = (byte)(20 + o) } } });
            AmFunBuild.MixMultiSet(CSysMess.Dm.DevInfo.ProId, mix, true, ref _data);
            AmFunBuild.MixMultiGet(CSysMess.Dm.DevInfo.ProId, true, ref _data);
            Assert.NotNull(WaitFor(0x1802));
            Dictionary<string, Dictionary<string, M_Mix>> m = CSysMess.Dm.MixList;
            Assert.Equal(new byte[] { 10, 20, 11, 21 },
                new[] { m["Out0"]["In0"].Gain, m["Out0"]["In1"].Gain, m["Out1"]["In0"].Gain, m["Out1"]["In1"].Gain });
        }

        [Fact]
        public void LoudnessMultiGet_FillsEachRecordBySource()
        {
            Dictionary<byte, M_Loudness> lds = new Dictionary<byte, M_Loudness>();
            for (byte s = 1; s <= 2; s++)
                lds.Add(s, new M_Loudness { InSrc = s, ThrdL = (short)(-100 * s), ThrdH = (short)(-10 * s), LowFc = (ushort)(50 * s),
                    LowGainL = (short)s, LowGainH = (short)(2 * s), HighFc = (ushort)(8000 + s), HighGainL = (short)(3 * s), HighGainH = (short)(4 * s) });
            AmFunBuild.LoudnessMultiSet(CSysMess.Dm.DevInfo.ProId, lds, true, ref _data);
            AmFunBuild.LoudnessMultiGet(CSysMess.Dm.DevInfo.ProId, 2, true, ref _data);
            Assert.NotNull(WaitFor(0x3102));
            M_Loudness l = CSysMess.Dm.LoudnesList[2];
            Assert.Equal(new object[] { (short)-200, (short)-20, (ushort)100, (short)2, (short)4, (ushort)8002, (short)6, (short)8 },
                new object[] { l.ThrdL, l.ThrdH, l.LowFc, l.LowGainL, l.LowGainH, l.HighFc, l.HighGainL, l.HighGainH });
            // Record 1 must also carry its own written value, −100, so records are matched by
            // source and not by position.
            Assert.Equal(-100, CSysMess.Dm.LoudnesList[1].ThrdL);
        }
    }
}
