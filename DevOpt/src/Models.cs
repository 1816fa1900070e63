/*
 * Defines the serializable records that together form a device state: identity and password,
 * preset bookkeeping, per-channel DSP settings and whole-unit settings. Most records offer Copy, a
 * member-wise clone, and because their fields are value types the copy shares no data with the
 * original. M_SrcVols also clones its array. Field types follow the byte widths that AmAnalFun
 * reads for them, such as short for two-byte signed values and byte for single-byte flags.
 */
using System;
using System.Text;

namespace DevOpt
{
    /// <summary>
    /// 设备信息
    /// </summary>
    [Serializable]
    public class M_Info
    {
        public ushort ProId { get; set; }
    }

    /// <summary>
    /// 设备密码
    /// </summary>
    [Serializable]
    public class M_Pw
    {
        public M_Pw()
        {
            // Starting with an empty array lets GetPw return an empty string before any password
            // reply arrives. AnalPw later replaces the whole array with the reply's data bytes.
            PwChars = new byte[0];
        }

        public byte[] PwChars { get; set; }

        public string GetPw()
        {
            // Only trailing zero bytes are removed, so a zero in the middle stays; for example, 31
            // 32 00 00 gives "12". Bytes above 0x7F decode as '?'.
            return Encoding.ASCII.GetString(PwChars).TrimEnd('\0');
        }
    }

    /// <summary>
    /// 预设信息
    /// </summary>
    [Serializable]
    public class P_Info
    {
        public P_Info()
        {
            // There are eight slots, one flag per preset. AnalPstInfo copies exactly Valids.Length
            // bytes and requires two more data bytes than that, so resizing this array changes the
            // reply length it accepts.
            Valids = new byte[8];
        }

        public byte Current { get; set; }
        public byte StartUp { get; set; }
        public byte[] Valids { get; set; }
    }

    /// <summary>
    /// 通道增益
    /// </summary>
    [Serializable]
    public class P_Gain
    {
        public short Gain { get; set; }
        public byte Mute { get; set; }
        public byte Phase { get; set; }

        /// <summary>
        /// Every field is a value type, so this member-wise copy can be edited without affecting
        /// the original; the other single-level Copy methods below work the same way.
        /// </summary>
        public P_Gain Copy()
        {
            return (P_Gain)MemberwiseClone();
        }
    }

    /// <summary>
    /// 主音量
    /// </summary>
    [Serializable]
    public class M_Gain
    {
        public short Gain { get; set; }
        public byte Mute { get; set; }
        public byte Phase { get; set; }

        public M_Gain Copy()
        {
            return (M_Gain)MemberwiseClone();
        }
    }

    /// <summary>
    /// 通道延时
    /// </summary>
    [Serializable]
    public class P_Delay
    {
        public ushort Time { get; set; }
        public byte Bypass { get; set; }

        public P_Delay Copy()
        {
            return (P_Delay)MemberwiseClone();
        }
    }

    /// <summary>
    /// 延时模式
    /// </summary>
    [Serializable]
    public class P_DelayMode
    {
        public short X { get; set; }
        public short Y { get; set; }
        public byte Mode { get; set; }

        public P_DelayMode Copy()
        {
            return (P_DelayMode)MemberwiseClone();
        }
    }

    /// <summary>
    /// EQ
    /// </summary>
    [Serializable]
    public class P_Eq
    {
        public ushort Fc { get; set; }
        public short Gain { get; set; }
        public short Q { get; set; }
        public byte Type { get; set; }
        public byte Bypass { get; set; }

        public P_Eq Copy()
        {
            return (P_Eq)MemberwiseClone();
        }
    }

    /// <summary>
    /// 高通/低通
    /// </summary>
    [Serializable]
    public class P_Hlp
    {
        public ushort Fc { get; set; }
        public byte Type { get; set; }
        public byte Bypass { get; set; }

        public P_Hlp Copy()
        {
            return (P_Hlp)MemberwiseClone();
        }
    }

    /// <summary>
    /// 压限
    /// </summary>
    [Serializable]
    public class P_Comp
    {
        public short Thd { get; set; }

        public P_Comp Copy()
        {
            return (P_Comp)MemberwiseClone();
        }
    }

    /// <summary>
    /// 输出工作模式
    /// </summary>
    [Serializable]
    public class M_OutMode
    {
        public byte Site { get; set; }
        public byte Side { get; set; }
        public byte Spk { get; set; }

        public M_OutMode Copy()
        {
            return (M_OutMode)MemberwiseClone();
        }
    }

    /// <summary>
    /// 低音增强
    /// </summary>
    [Serializable]
    public class M_Booster
    {
        public byte Index { get; set; }
        /// <summary>
        /// AnalBooster and AnalBoosters find records by their BoosterList key and never write
        /// Index.
        /// </summary>
        public short Value { get; set; }

        public M_Booster Copy()
        {
            return (M_Booster)MemberwiseClone();
        }
    }

    /// <summary>
    /// 遥控延时
    /// </summary>
    [Serializable]
    public class M_RemDelay
    {
        public short TimeOn { get; set; }
        public short TimeOff { get; set; }

        public M_RemDelay Copy()
        {
            return (M_RemDelay)MemberwiseClone();
        }
    }

    /// <summary>
    /// 噪声门
    /// </summary>
    [Serializable]
    public class M_NoiseGate
    {
        public short Thd { get; set; }
        public byte Bypass { get; set; }

        public M_NoiseGate Copy()
        {
            return (M_NoiseGate)MemberwiseClone();
        }
    }

    /// <summary>
    /// 输入源
    /// </summary>
    [Serializable]
    public class M_InSrc
    {
        public byte InSrc1 { get; set; }
        public byte InSrc2 { get; set; }

        public M_InSrc Copy()
        {
            return (M_InSrc)MemberwiseClone();
        }
    }

    /// <summary>
    /// 混音
    /// </summary>
    [Serializable]
    public class M_Mix
    {
        /// <summary>
        /// SetMix fills this from one unsigned byte per input, so the range is 0 to 255.
        /// </summary>
        public byte Gain { get; set; }

        public M_Mix Copy()
        {
            return (M_Mix)MemberwiseClone();
        }
    }

    /// <summary>
    /// 输入源衰减
    /// </summary>
    [Serializable]
    public class M_SrcAtten
    {
        public byte Value { get; set; }

        public M_SrcAtten Copy()
        {
            return (M_SrcAtten)MemberwiseClone();
        }
    }

    /// <summary>
    /// 输入源音量
    /// </summary>
    [Serializable]
    public class M_SrcVols
    {
        public M_SrcVols()
        {
            // There are ten entries. AnalSrcVol fills them only when the reply holds at least 20
            // data bytes, two per entry, and otherwise leaves all of them unchanged.
            Vols = new short[10];
        }

        public short[] Vols { get; set; }

        public M_SrcVols Copy()
        {
            // MemberwiseClone alone would leave both objects sharing one Vols array, so the array
            // is cloned too, and edits to the copy do not reach the original.
            M_SrcVols c = (M_SrcVols)this.MemberwiseClone();
            c.Vols = (short[])this.Vols.Clone();
            return c;
        }
    }

    /// <summary>
    /// 方向盘按键学习
    /// </summary>
    [Serializable]
    public class M_Fc
    {
        public M_Fc()
        {
            // There are sixteen key states. AnalFctr writes none of them unless the reply carries
            // 32 data bytes, two per state read as unsigned.
            BtnStates = new ushort[16];
        }

        public ushort[] BtnStates { get; set; }
    }

    /// <summary>
    /// 倒车音量
    /// </summary>
    [Serializable]
    public class M_AsternVol
    {
        public byte Vol { get; set; }
    }

    /// <summary>
    /// 响度
    /// </summary>
    [Serializable]
    public class M_Loudness
    {
        /// <summary>
        /// SetLoudness uses the record's first byte only as the LoudnesList key and never writes
        /// InSrc, so this keeps whatever value the record was created with.
        /// </summary>
        public byte InSrc { get; set; }
        public short ThrdL { get; set; }
        public short ThrdH { get; set; }
        public ushort LowFc { get; set; }
        public short LowGainL { get; set; }
        public short LowGainH { get; set; }
        public ushort HighFc { get; set; }
        public short HighGainL { get; set; }
        public short HighGainH { get; set; }

        public M_Loudness Copy()
        {
            return (M_Loudness)MemberwiseClone();
        }
    }

    /// <summary>
    /// 输入源电平
    /// </summary>
    [Serializable]
    public class M_Level
    {
        public M_Level()
        {
            // There are ten entries, filled like SrcVols: AnalInSrcLevels needs 20 data bytes, or
            // it changes nothing.
            Values = new short[10];
        }

        public short[] Values { get; set; }
    }
}
