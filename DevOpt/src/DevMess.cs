/*
 * Holds the connected device's whole parameter set as one serializable object, which the reply
 * parsers update in place through CSysMess.Dm. Per-output entries are keyed "Out" plus the channel
 * number, and a missing key makes the parser skip that channel. Clone gives a deep copy by
 * serializing the whole graph and reading it back.
 */
using System;
using System.Collections.Generic;

namespace DevOpt
{
    /// <summary>
    /// 当前设备的全部参数
    /// </summary>
    [Serializable]
    public class DevMess
    {
        public bool Online { get; set; }
        public string DevName { get; set; }
        public string DevUnit { get; set; }
        public M_Info DevInfo { get; set; }
        public M_Pw DevPw { get; set; }
        public P_Info PstInfo { get; set; }
        public string[] PstNames { get; set; }

        public Dictionary<string, P_Gain> ChGainList { get; set; }
        public Dictionary<string, P_Delay> DelayList { get; set; }
        public P_DelayMode DelayMode { get; set; }
        /// <summary>
        /// The outer key is the output name, and the inner key is the EQ band index, counted from 0
        /// as AnalEqs reads the records.
        /// </summary>
        public Dictionary<string, Dictionary<int, P_Eq>> EqList { get; set; }
        public Dictionary<string, P_Hlp> HpList { get; set; }
        public Dictionary<string, P_Hlp> LpList { get; set; }
        public Dictionary<string, P_Comp> ChCompList { get; set; }

        public Dictionary<string, M_OutMode> OutModeList { get; set; }
        public Dictionary<byte, M_Booster> BoosterList { get; set; }
        public M_Gain MainGain { get; set; }
        public M_RemDelay RemDelay { get; set; }
        public M_NoiseGate NoiseGate { get; set; }
        public M_InSrc InSrc { get; set; }
        /// <summary>
        /// The outer key is the output name, such as "Out0", and the inner key is the input name,
        /// such as "In2".
        /// </summary>
        public Dictionary<string, Dictionary<string, M_Mix>> MixList { get; set; }
        public M_SrcAtten SrcAtten { get; set; }
        public M_Fc Fctr { get; set; }
        public M_AsternVol AsternVol { get; set; }
        public M_SrcVols SrcVols { get; set; }
        public Dictionary<byte, M_Loudness> LoudnesList { get; set; }
        public M_Level Levels { get; set; }

        /// <summary>
        /// 深拷贝
        /// </summary>
        public object Clone()
        {
            // Every type this object refers to must be [Serializable], or serialization throws;
            // callers cast the returned object to DevMess.
            return ObjHelper.DeserializeObject(ObjHelper.SerializeObject(this));
        }
    }
}
