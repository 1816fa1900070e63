/*
 * Describes a preset file. DevFactory carries the product id, unit text, preset names, per-preset
 * DSP parameters, MCU-side settings, current and boot preset indexes and the password bytes. All
 * three classes are [Serializable], so the whole graph can pass through ObjHelper's binary
 * serializer.
 */
using System;

namespace DevOpt
{
    /// <summary>
    /// 一个预设的DSP参数
    /// </summary>
    [Serializable]
    public class DevPreset
    {
        public ushort Proid { get; set; }
        public string DevNmae { get; set; }
        public string Unit { get; set; }
        public P_Gain[] ChGainList { get; set; }
        public P_Delay[] DelayList { get; set; }
        public P_DelayMode DelayMode { get; set; }
        public P_Hlp[] HpList { get; set; }
        public P_Hlp[] LpList { get; set; }
        /// <summary>
        /// Two array indexes replace the output-name and band keys that DevMess.EqList uses for the
        /// same P_Eq records.
        /// </summary>
        public P_Eq[,] EqList { get; set; }
        public P_Comp[] CompList { get; set; }
    }

    /// <summary>
    /// MCU部分的参数
    /// </summary>
    [Serializable]
    public class McuPreset
    {
        public M_InSrc InSrc { get; set; }
        public M_SrcAtten SrcAtten { get; set; }
        public M_Gain MainGain { get; set; }
        public M_NoiseGate NioseGate { get; set; }
        public M_RemDelay RemDelay { get; set; }
        public M_SrcVols SrcVols { get; set; }
        public M_OutMode[] OutModeList { get; set; }
        /// <summary>
        /// A two-index array here stands in for DevMess's nested output and input dictionaries of
        /// M_Mix.
        /// </summary>
        public M_Mix[,] MixerList { get; set; }
        public M_Booster[] BoosterList { get; set; }
        public M_Loudness[] LoudnesList { get; set; }
    }

    /// <summary>
    /// 设备文件（预设文件）
    /// </summary>
    [Serializable]
    public class DevFactory
    {
        public ushort ProId { get; set; }
        public string DevUint { get; set; }
        public string[] PresetNames { get; set; }
        public DevPreset[] Presets { get; set; }
        public McuPreset McuPreset { get; set; }
        public byte CurrentPreset { get; set; }
        public byte BootPreset { get; set; }
        /// <summary>
        /// Raw password bytes in the same form as M_Pw.PwChars.
        /// </summary>
        public byte[] Pw { get; set; }
    }
}
