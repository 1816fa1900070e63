using System;
using System.Collections.Generic;
using System.Text;

namespace DevOpt
{
    /// <summary>
    /// 解析下位机应答数据帧。The data starts at frame byte 8 and its length is in frame bytes 6-7,
    /// big-endian. A reply to a Get carries the payload that the matching Set builder of AmFunBuild
    /// writes, field for field and low byte first, and is read into CSysMess.Dm whatever the preset
    /// index in it. A reply shorter than its layout changes nothing; channels, bands, inputs and
    /// keys that the model does not have are skipped.
    /// </summary>
    public static class AmAnalFun
    {
        #region 字段读取

        static int DataLen(byte[] f) { return (f[6] << 8) | f[7]; }
        static byte ByteAt(byte[] f, int k) { return f[8 + k]; }
        static short ShortAt(byte[] f, int k) { return BitConverter.ToInt16(f, 8 + k); }
        static ushort UShortAt(byte[] f, int k) { return BitConverter.ToUInt16(f, 8 + k); }
        static string Out(int ch) { return "Out" + ch.ToString(); }

        static T Get<TK, T>(Dictionary<TK, T> list, TK key) where T : class
        {
            T v = null;
            if (list != null) list.TryGetValue(key, out v);
            return v;
        }

        /// <summary>
        /// The record count at data byte at, records of size bytes from data byte first; 0 when the
        /// data does not hold them all.
        /// </summary>
        static int Count(byte[] f, int at, int first, int size)
        {
            int len = DataLen(f);
            if (len <= at) return 0;
            int n = ByteAt(f, at);
            return len < first + n * size ? 0 : n;
        }

        static void SetGain(byte[] f, int k, P_Gain g)
        {
            if (g == null) return;
            g.Gain = ShortAt(f, k);
            g.Mute = ByteAt(f, k + 2);
            g.Phase = ByteAt(f, k + 3);
        }

        static void SetDelay(byte[] f, int k, P_Delay d)
        {
            if (d == null) return;
            d.Time = UShortAt(f, k);
            d.Bypass = ByteAt(f, k + 2);
        }

        static void SetEq(byte[] f, int k, P_Eq e)
        {
            if (e == null) return;
            e.Fc = UShortAt(f, k);
            e.Gain = ShortAt(f, k + 2);
            e.Q = ShortAt(f, k + 4);
            e.Type = ByteAt(f, k + 6);
            e.Bypass = ByteAt(f, k + 7);
        }

        static void SetHlp(byte[] f, int k, P_Hlp h)
        {
            if (h == null) return;
            h.Fc = UShortAt(f, k);
            h.Type = ByteAt(f, k + 2);
            h.Bypass = ByteAt(f, k + 3);
        }

        static void SetOutMode(byte[] f, int k, M_OutMode m)
        {
            if (m == null) return;
            m.Site = ByteAt(f, k);
            m.Side = ByteAt(f, k + 1);
            m.Spk = ByteAt(f, k + 2);
        }

        static void SetMix(byte[] f, int k, int n, Dictionary<string, M_Mix> mixes)
        {
            if (mixes == null) return;
            for (int i = 0; i < n; i++)
            {
                M_Mix m = Get(mixes, "In" + i.ToString());
                if (m != null) m.Gain = ByteAt(f, k + i);
            }
        }

        static void SetShorts(byte[] f, short[] v)
        {
            if (DataLen(f) < 2 * v.Length) return;
            for (int i = 0; i < v.Length; i++) v[i] = ShortAt(f, 2 * i);
        }

        // InSrc, ThrdL, ThrdH, LowFc, LowGainL, LowGainH, HighFc, HighGainL, HighGainH (17 B)
        static void SetLoudness(byte[] f, int k)
        {
            M_Loudness ld = Get(CSysMess.Dm.LoudnesList, ByteAt(f, k));
            if (ld == null) return;
            ld.ThrdL = ShortAt(f, k + 1);
            ld.ThrdH = ShortAt(f, k + 3);
            ld.LowFc = UShortAt(f, k + 5);
            ld.LowGainL = ShortAt(f, k + 7);
            ld.LowGainH = ShortAt(f, k + 9);
            ld.HighFc = UShortAt(f, k + 11);
            ld.HighGainL = ShortAt(f, k + 13);
            ld.HighGainH = ShortAt(f, k + 15);
        }

        // pIndex, then n bytes of name (PstSave: 20 chars padded with spaces, UTF-8)
        static void SetName(byte[] f, int k, int n)
        {
            string[] names = CSysMess.Dm.PstNames;
            int i = ByteAt(f, k);
            if (names != null && i < names.Length)
                names[i] = Encoding.UTF8.GetString(f, 8 + k + 1, n).Trim(' ', '\0');
        }

        #endregion

        #region 设备与预设

        //产品ID，低字节在前
        public static void AnalInfo(byte[] frame)
        {
            if (DataLen(frame) < 2) return;
            CSysMess.Dm.DevInfo.ProId = UShortAt(frame, 0);
        }

        //密码字节
        public static void AnalPw(byte[] frame)
        {
            byte[] pw = new byte[DataLen(frame)];
            Array.Copy(frame, 8, pw, 0, pw.Length);
            CSysMess.Dm.DevPw.PwChars = pw;
        }

        //Current, StartUp, then one flag per preset (1 = used)
        public static void AnalPstInfo(byte[] frame)
        {
            P_Info info = CSysMess.Dm.PstInfo;
            if (DataLen(frame) < 2 + info.Valids.Length) return;
            info.Current = ByteAt(frame, 0);
            info.StartUp = ByteAt(frame, 1);
            Array.Copy(frame, 10, info.Valids, 0, info.Valids.Length);
        }

        //pIndex, name
        public static void AnalPstName(byte[] frame)
        {
            if (DataLen(frame) < 21) return;
            SetName(frame, 0, DataLen(frame) - 1);
        }

        //(pIndex, 20-byte name) records, as many as the data holds
        public static void AnalPstNames(byte[] frame)
        {
            for (int k = 0; k + 21 <= DataLen(frame); k += 21)
                SetName(frame, k, 20);
        }

        #endregion

        #region 通道参数

        //pIndex, ch, Gain, Mute, Phase
        public static void AnalChGain(byte[] frame)
        {
            if (DataLen(frame) < 6) return;
            SetGain(frame, 2, Get(CSysMess.Dm.ChGainList, Out(ByteAt(frame, 1))));
        }

        //pIndex, count, count x {Gain, Mute, Phase}
        public static void AnalChGains(byte[] frame)
        {
            int n = Count(frame, 1, 2, 4);
            for (int i = 0; i < n; i++)
                SetGain(frame, 2 + 4 * i, Get(CSysMess.Dm.ChGainList, Out(i)));
        }

        //pIndex, ch, Time, Bypass
        public static void AnalChDelay(byte[] frame)
        {
            if (DataLen(frame) < 5) return;
            SetDelay(frame, 2, Get(CSysMess.Dm.DelayList, Out(ByteAt(frame, 1))));
        }

        //pIndex, count, count x {Time, Bypass}
        public static void AnalChDelays(byte[] frame)
        {
            int n = Count(frame, 1, 2, 3);
            for (int i = 0; i < n; i++)
                SetDelay(frame, 2 + 3 * i, Get(CSysMess.Dm.DelayList, Out(i)));
        }

        //pIndex, 0, X, Y, Mode
        public static void AnalChDelayMode(byte[] frame)
        {
            if (DataLen(frame) < 7) return;
            P_DelayMode mode = CSysMess.Dm.DelayMode;
            mode.X = ShortAt(frame, 2);
            mode.Y = ShortAt(frame, 4);
            mode.Mode = ByteAt(frame, 6);
        }

        //pIndex, ch, eqId, 0, Fc, Gain, Q, Type, Bypass
        public static void AnalEq(byte[] frame)
        {
            if (DataLen(frame) < 12) return;
            Dictionary<int, P_Eq> eqs = Get(CSysMess.Dm.EqList, Out(ByteAt(frame, 1)));
            if (eqs != null) SetEq(frame, 4, Get(eqs, (int)ByteAt(frame, 2)));
        }

        //pIndex, ch, count, 0, count x {Fc, Gain, Q, Type, Bypass}
        public static void AnalEqs(byte[] frame)
        {
            int n = Count(frame, 2, 4, 8);
            Dictionary<int, P_Eq> eqs = Get(CSysMess.Dm.EqList, Out(ByteAt(frame, 1)));
            for (int i = 0; eqs != null && i < n; i++)
                SetEq(frame, 4 + 8 * i, Get(eqs, i));
        }

        //pIndex, ch, Fc, Type, Bypass
        public static void AnalChHp(byte[] frame)
        {
            if (DataLen(frame) < 6) return;
            SetHlp(frame, 2, Get(CSysMess.Dm.HpList, Out(ByteAt(frame, 1))));
        }

        //pIndex, count, count x {Fc, Type, Bypass}
        public static void AnalChHps(byte[] frame)
        {
            int n = Count(frame, 1, 2, 4);
            for (int i = 0; i < n; i++)
                SetHlp(frame, 2 + 4 * i, Get(CSysMess.Dm.HpList, Out(i)));
        }

        public static void AnalChLp(byte[] frame)
        {
            if (DataLen(frame) < 6) return;
            SetHlp(frame, 2, Get(CSysMess.Dm.LpList, Out(ByteAt(frame, 1))));
        }

        public static void AnalChLps(byte[] frame)
        {
            int n = Count(frame, 1, 2, 4);
            for (int i = 0; i < n; i++)
                SetHlp(frame, 2 + 4 * i, Get(CSysMess.Dm.LpList, Out(i)));
        }

        //pIndex, ch, Thd
        public static void AnalChComp(byte[] frame)
        {
            if (DataLen(frame) < 4) return;
            P_Comp c = Get(CSysMess.Dm.ChCompList, Out(ByteAt(frame, 1)));
            if (c != null) c.Thd = ShortAt(frame, 2);
        }

        //pIndex, count, count x Thd
        public static void AnalChComps(byte[] frame)
        {
            int n = Count(frame, 1, 2, 2);
            for (int i = 0; i < n; i++)
            {
                P_Comp c = Get(CSysMess.Dm.ChCompList, Out(i));
                if (c != null) c.Thd = ShortAt(frame, 2 + 2 * i);
            }
        }

        #endregion

        #region 整机参数

        //ch, Site, Side, Spk
        public static void AnalOutMode(byte[] frame)
        {
            if (DataLen(frame) < 4) return;
            SetOutMode(frame, 1, Get(CSysMess.Dm.OutModeList, Out(ByteAt(frame, 0))));
        }

        //count, count x {Site, Side, Spk}
        public static void AnalOutModes(byte[] frame)
        {
            int n = Count(frame, 0, 1, 3);
            for (int i = 0; i < n; i++)
                SetOutMode(frame, 1 + 3 * i, Get(CSysMess.Dm.OutModeList, Out(i)));
        }

        //Index, Value
        public static void AnalBooster(byte[] frame)
        {
            if (DataLen(frame) < 3) return;
            M_Booster b = Get(CSysMess.Dm.BoosterList, ByteAt(frame, 0));
            if (b != null) b.Value = ShortAt(frame, 1);
        }

        //count, count x Value (key = i)
        public static void AnalBoosters(byte[] frame)
        {
            int n = Count(frame, 0, 1, 2);
            for (int i = 0; i < n; i++)
            {
                M_Booster b = Get(CSysMess.Dm.BoosterList, (byte)i);
                if (b != null) b.Value = ShortAt(frame, 1 + 2 * i);
            }
        }

        //Gain, Mute, Phase
        public static void AnalMainGain(byte[] frame)
        {
            if (DataLen(frame) < 4) return;
            M_Gain g = CSysMess.Dm.MainGain;
            g.Gain = ShortAt(frame, 0);
            g.Mute = ByteAt(frame, 2);
            g.Phase = ByteAt(frame, 3);
        }

        //TimeOn, TimeOff
        public static void AnalRemDelay(byte[] frame)
        {
            if (DataLen(frame) < 4) return;
            CSysMess.Dm.RemDelay.TimeOn = ShortAt(frame, 0);
            CSysMess.Dm.RemDelay.TimeOff = ShortAt(frame, 2);
        }

        //Thd, Bypass
        public static void AnalNoiseGate(byte[] frame)
        {
            if (DataLen(frame) < 3) return;
            CSysMess.Dm.NoiseGate.Thd = ShortAt(frame, 0);
            CSysMess.Dm.NoiseGate.Bypass = ByteAt(frame, 2);
        }

        //InSrc1, InSrc2
        public static void AnalInSrc(byte[] frame)
        {
            if (DataLen(frame) < 2) return;
            CSysMess.Dm.InSrc.InSrc1 = ByteAt(frame, 0);
            CSysMess.Dm.InSrc.InSrc2 = ByteAt(frame, 1);
        }

        //ch, count, count x Gain ("In"+i)
        public static void AnalMix(byte[] frame)
        {
            int n = Count(frame, 1, 2, 1);
            if (n > 0) SetMix(frame, 2, n, Get(CSysMess.Dm.MixList, Out(ByteAt(frame, 0))));
        }

        //outCount, per output: inCount, inCount x Gain
        public static void AnalMixs(byte[] frame)
        {
            int len = DataLen(frame);
            if (len < 1) return;
            int k = 1;
            for (int o = 0; o < ByteAt(frame, 0); o++)
            {
                if (k >= len) return;
                k += 1 + ByteAt(frame, k);
            }
            if (k > len) return;
            k = 1;
            for (int o = 0; o < ByteAt(frame, 0); o++)
            {
                SetMix(frame, k + 1, ByteAt(frame, k), Get(CSysMess.Dm.MixList, Out(o)));
                k += 1 + ByteAt(frame, k);
            }
        }

        //Value
        public static void AnalSrcAtten(byte[] frame)
        {
            if (DataLen(frame) < 1) return;
            CSysMess.Dm.SrcAtten.Value = ByteAt(frame, 0);
        }

        //one short per source, all of Vols
        public static void AnalSrcVol(byte[] frame)
        {
            SetShorts(frame, CSysMess.Dm.SrcVols.Vols);
        }

        //one short per key state, all of BtnStates
        public static void AnalFctr(byte[] frame)
        {
            ushort[] st = CSysMess.Dm.Fctr.BtnStates;
            if (DataLen(frame) < 2 * st.Length) return;
            for (int i = 0; i < st.Length; i++) st[i] = UShortAt(frame, 2 * i);
        }

        //Vol
        public static void AnalAsternVol(byte[] frame)
        {
            if (DataLen(frame) < 1) return;
            CSysMess.Dm.AsternVol.Vol = ByteAt(frame, 0);
        }

        //one 17-byte record
        public static void AnalLoudness(byte[] frame)
        {
            if (DataLen(frame) < 17) return;
            SetLoudness(frame, 0);
        }

        //count, count x 17-byte record
        public static void AnalMultiLoudness(byte[] frame)
        {
            int n = Count(frame, 0, 1, 17);
            for (int i = 0; i < n; i++)
                SetLoudness(frame, 1 + 17 * i);
        }

        //one short per source id (hundredths of a dB), all of Values
        public static void AnalInSrcLevels(byte[] frame)
        {
            SetShorts(frame, CSysMess.Dm.Levels.Values);
        }

        #endregion
    }
}
