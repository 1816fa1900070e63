/*
 * Static helpers for a device-control client. They build the in-memory parameter model (DevMess)
 * for a product from the DeviceDt table, turn the live model in CSysMess.Dm into queues of request
 * packets through AmFunBuild, and snapshot or restore that model as DevPreset and McuPreset
 * objects. The channel dictionaries use the keys "Out0".."OutN-1", and mixer rows also use
 * "In0".."InM-1"; the packet builders, preset builders and restore methods all parse or rebuild
 * those keys, so the key scheme InlitDevMess produces is what the rest depends on. The remaining
 * code handles the UI: text lookup from CSysMess.TextDt, naming of output channels, proportional
 * resizing through Tag strings that SetTag and SetMenuTag record and SetControls and SetMenuSize
 * apply, settings loading, delay-unit conversion and bit-array packing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DevOpt;
using WinCtls;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
namespace AppClient
{
    class AppCommon
    {
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();
        /// <summary>
        /// 控件宽比例
        /// </summary>
        public static float NewX
        {
            get;
            set;
        }
        /// <summary>
        /// 控件高比例
        /// </summary>
        public static float NewY
        {
            get;
            set;
        }
        /// <summary>
        /// 左右通道是否连计
        /// </summary>
        public static bool LrLink { get; set; }
        /// <summary>
        /// Output-channel table read through its chn, Site, Side, spk and text columns by
        /// FindOtherChannel and RefreshOutMode. RefreshOutMode indexes the first match without
        /// checking for it, so every "Out" key needs a row here.
        /// </summary>
        public static DataTable OutSetDt { get; set; }
        /// <summary>
        /// Product table searched by proid. Each row describes one device layout in text columns,
        /// many of them comma lists with one entry per output. InlitDevMess, SetMixDefault,
        /// BuildMcuPreset and TbCurrMcuPreset parse these columns.
        /// </summary>
        public static DataTable DeviceDt { get; set; }
        public static DataTable SpkSetDt { get; set; }
        public static DevPreset TempPreset {
            get;
            set;
        }
        public static McuPreset TempMcu {
            get;
            set;
        }
        /// <summary>
        /// Builds a fresh DevMess for a product id from its DeviceDt row. It returns null when no
        /// row matches. Any parse or index failure is caught below, where it is logged and shown,
        /// and also yields null. The dictionaries are filled with one entry per output, keyed
        /// "Out0".."Out{outnum-1}". Callers must therefore keep outnum consistent with the length
        /// of every per-output comma list in the row. ChCompList is created empty here, so the
        /// compressor packets in the queue builders are skipped for a model built this way.
        /// </summary>
        public static DevMess InlitDevMess(ushort proId) {
            try {
                // The filter string is built from a ushort, so it only ever contains digits. Only
                // the first matching row is used.
                DataRow[] drs = DeviceDt.Select("proid='" + proId.ToString() + "'");
                if (drs.Length == 0) return null;
                //device
                int outNum = int.Parse(drs[0]["outnum"].ToString());
                DevMess dm = new DevMess();
                dm.ChGainList = new Dictionary<string, P_Gain>();
                dm.DelayList = new Dictionary<string, P_Delay>();
                dm.DelayMode = new P_DelayMode();
                dm.DevInfo = new M_Info();
                dm.DevPw = new M_Pw();
                dm.HpList = new Dictionary<string, P_Hlp>();
                dm.InSrc = new M_InSrc();
                dm.InSrc.InSrc1 = 1;
                dm.Fctr = new M_Fc();
                dm.AsternVol = new M_AsternVol();
                dm.SrcAtten = new M_SrcAtten();
                dm.LpList = new Dictionary<string, P_Hlp>();
                dm.MainGain = new M_Gain();
                dm.MixList = new Dictionary<string, Dictionary<string, M_Mix>>();
                dm.NoiseGate = new M_NoiseGate();
                dm.OutModeList = new Dictionary<string, M_OutMode>();
                dm.PstInfo = new P_Info();
                dm.RemDelay = new M_RemDelay();
                dm.EqList = new Dictionary<string, Dictionary<int, P_Eq>>();
                dm.BoosterList = new Dictionary<byte, M_Booster>();
                dm.ChCompList = new Dictionary<string, P_Comp>();
                // PstNames gets one slot per entry of the Valids array of a newly constructed
                // P_Info.
                dm.PstNames = new string[dm.PstInfo.Valids.Length];
                dm.SrcVols = new M_SrcVols();
                dm.LoudnesList = new Dictionary<byte, M_Loudness>();
                dm.SrcVols.Vols = new short[10];
                dm.Levels = new M_Level();
                dm.Levels.Values = new short[10];
                for (int i = 0; i < dm.SrcVols.Vols.Length; i++) {
                    dm.SrcVols.Vols[i] = 0;
                }
                //高通 数据
                string[] hfcS = drs[0]["hfc"].ToString().Split(',');
                string[] hbpS = drs[0]["hbp"].ToString().Split(',');
                string[] htypeS = drs[0]["htype"].ToString().Split(',');

                //低通 数据

                string[] lfcS = drs[0]["lfc"].ToString().Split(',');
                string[] lbpS = drs[0]["lbp"].ToString().Split(',');
                string[] ltypeS = drs[0]["ltype"].ToString().Split(',');


                //噪声门
                string thdS = drs[0]["ngthd"].ToString();
                // The noise gate threshold is a single value for the device, not a per-output
                // list. Convert.ToInt16 throws on empty or out-of-range text.
                dm.NoiseGate.Thd = Convert.ToInt16(thdS);

                //输出工作模式
                string[] siteS = drs[0]["site"].ToString().Split(',');
                string[] sideS = drs[0]["side"].ToString().Split(',');
                string[] spkS = drs[0]["spk"].ToString().Split(',');
                
                //EQ
                string[] fcS = drs[0]["eqfc"].ToString().Split(',');
                string qS = drs[0]["eqq"].ToString();
                string[] eqCountS = drs[0]["eqcount"].ToString().Split(',');

                // First pass: per-output gain, delay, output mode, high-pass, low-pass and EQ
                // entries, all stored under the same "OutN" key so later code can walk them in
                // step.
                for (int i = 0; i < outNum; i++) {
                    // Output index 0 gives the key "Out0", 1 gives "Out1", and so on. Other
                    // methods recover the channel number by stripping "Out" from these keys.
                    string oc = "Out" + i.ToString();
                    #region ChGainList
                    P_Gain gain = new P_Gain();
                    dm.ChGainList.Add(oc, gain);
                    #endregion
                    #region DelayList
                    P_Delay delay = new P_Delay();
                    dm.DelayList.Add(oc, delay);
                    #endregion
                    #region OutModeList
                    M_OutMode om = new M_OutMode();
                    // site, side and spk are parallel per-output lists. These three bytes later
                    // drive SetMixDefault, FindOtherChannel and SetOutName.
                    om.Site = Convert.ToByte(siteS[i]);
                    om.Side = Convert.ToByte(sideS[i]);
                    om.Spk = Convert.ToByte(spkS[i]);
                    dm.OutModeList.Add(oc, om);
                    #endregion
                    #region HPList
                    P_Hlp hlp = new P_Hlp();
                    hlp.Bypass = Convert.ToByte(hbpS[i]);
                    hlp.Fc = Convert.ToUInt16(hfcS[i]);
                    hlp.Type = Convert.ToByte(htypeS[i]);
                    dm.HpList.Add(oc, hlp);
                    #endregion
                    #region LPList
                    P_Hlp lhlp = new P_Hlp();
                    lhlp.Bypass = Convert.ToByte(lbpS[i]);
                    lhlp.Fc = Convert.ToUInt16(lfcS[i]);
                    lhlp.Type = Convert.ToByte(ltypeS[i]);
                    dm.LpList.Add(oc, lhlp);
                    #endregion
                    #region EQList
                    Dictionary<int, P_Eq> eqs = new Dictionary<int, P_Eq>();
                    // eqcount gives each output its own band count. With eqcount "5,5,3", Out2
                    // gets bands 0..2, using fcS[0..2]. A count larger than the length of eqfc
                    // throws and makes the method return null.
                    int count = Convert.ToInt32(eqCountS[i]);
                    for (int eqIndex = 0; eqIndex < count; eqIndex++) {
                        P_Eq eq = new P_Eq();
                        eq.Fc = Convert.ToUInt16(fcS[eqIndex]);
                        eq.Q = Convert.ToInt16(qS);
                        eqs.Add(eqIndex, eq);
                    }
                    dm.EqList.Add(oc, eqs);
                    #endregion
                }
                // btkeys is a comma list of booster indices that are used both as dictionary keys
                // and as the Index field. A repeated key makes Add throw, and the method then
                // returns null.
                string[] bKeyS = drs[0]["btkeys"].ToString().Split(',');
                foreach (string key in bKeyS) {
                    M_Booster mb = new M_Booster();
                    mb.Index = Convert.ToByte(key);
                    dm.BoosterList.Add(Convert.ToByte(key), mb);
                }
                string[] insrcS = drs[0]["insrc"].ToString().Split(',');

                //loudness
                string[] loudnesS = drs[0]["mix"].ToString().Split(',');
                Dictionary<byte, int> loudNessDic = new Dictionary<byte, int>();
                foreach (string loudnesInfo in loudnesS) {
                    string[] infos = loudnesInfo.Split('|');
                    loudNessDic.Add(Convert.ToByte(infos[0]), Convert.ToInt16(infos[1]));
                }
                // Every listed source receives an identical loudness set taken from the
                // single-valued hifc, higainh, higainl, lowfc, lowgainh, lowgainl, hithd and
                // lowthd columns, with only InSrc differing.
                foreach (byte insrcKey in loudNessDic.Keys) {
                    M_Loudness loundnes = new M_Loudness();
                    loundnes.HighFc = ushort.Parse(drs[0]["hifc"].ToString());
                    loundnes.HighGainH = short.Parse(drs[0]["higainh"].ToString());
                    loundnes.HighGainL = short.Parse(drs[0]["higainl"].ToString());
                    loundnes.InSrc = insrcKey;
                    loundnes.LowFc = ushort.Parse(drs[0]["lowfc"].ToString());
                    loundnes.LowGainH = short.Parse(drs[0]["lowgainh"].ToString());
                    loundnes.LowGainL = short.Parse(drs[0]["lowgainl"].ToString());
                    loundnes.ThrdH = short.Parse(drs[0]["hithd"].ToString());
                    loundnes.ThrdL = short.Parse(drs[0]["lowthd"].ToString());
                    dm.LoudnesList.Add(insrcKey, loundnes);
                }

                int inNum = int.Parse(drs[0]["innum"].ToString());
                // mixval lists default mixer gains as "OutX-InY,gain" pairs separated by '|'. For
                // example, "Out0-In0,100|Out1-In1,100" gives those two crosspoints gain 100.
                string[] smixes = drs[0]["mixval"].ToString().Split('|');
                Dictionary<string, byte> MixDefaultValue = new Dictionary<string, byte>();
                foreach (string mix in smixes) {
                    string[] vals = mix.Split(',');
                    MixDefaultValue.Add(vals[0], Convert.ToByte(vals[1]));
                }
                // Second pass: a full outnum × innum matrix. Each output key maps to a dictionary
                // keyed "In0".."In{innum-1}".
                for (int i = 0; i < outNum; i++) {
                    string oc = "Out" + i.ToString();
                    Dictionary<string, M_Mix> mixList = new Dictionary<string, M_Mix>();
                    for (int j = 0; j < inNum; j++) {
                        string ic = "In" + j.ToString();
                        M_Mix mix = new M_Mix();
                        string mc = oc + "-" + ic;
                        // Crosspoints missing from mixval keep the default Gain of a new M_Mix.
                        // Pairs in mixval that name outputs or inputs outside the matrix are
                        // ignored.
                        if (MixDefaultValue.ContainsKey(mc)) {
                            mix.Gain = MixDefaultValue[mc];
                        }
                        mixList.Add(ic, mix);
                    }
                    dm.MixList.Add(oc, mixList);
                }
                dm.DevName = drs[0]["devname"].ToString();
                dm.DevUnit = drs[0]["unit"].ToString();
                return dm;
            }
            catch (Exception ex) {
                WriteLog.WriteError("InlitDevMess异常", ex);
                MessageBox.Show(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 获取所有的设备参数的数据包
        /// </summary>
        /// <param name="pindex">1-10</param>
        /// <returns></returns>
        public static Queue<byte[]> GetDevAllData(byte pindex) {
            // Builds the read requests for the whole current device as one queue, in the order the
            // calls below enqueue them. Global items come first, then preset-indexed channel items
            // for pindex, then the remaining global items. Each AmFunBuild call fills packageData
            // through ref, and the value is enqueued straight after the call. Nothing is sent
            // here.
            Queue<byte[]> qb = new Queue<byte[]>();
            byte[] packageData = null;
            AmFunBuild.PstInfoGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.PstMultiNameGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.PwGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.BoosterMultiGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);

            // The count argument is the number of "OutN" keys in the dictionary, cast to byte.
            AmFunBuild.ChDelayMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.DelayList.Keys.Count, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.ChDelayModeGet(CSysMess.Dm.DevInfo.ProId, pindex, false, ref packageData);
            qb.Enqueue(packageData);
            // The compressor read is skipped when the model has no compressor channels, which is
            // the case for a model built by InlitDevMess.
            if (CSysMess.Dm.ChCompList.Keys.Count > 0) {
                AmFunBuild.ChCompMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.ChCompList.Keys.Count, false, ref packageData);
                qb.Enqueue(packageData);
            }
            foreach (string king in CSysMess.Dm.EqList.Keys) {
                // The channel number comes from the key: "Out3" gives 3. A key whose rest is not a
                // byte number makes byte.Parse throw.
                byte ch = byte.Parse(king.Replace("Out", ""));
                // One EQ read per output. The count argument is the fixed 31, not the size of that
                // output's EQ dictionary.
                AmFunBuild.ChEqMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, ch, 31, false, ref packageData);
                qb.Enqueue(packageData);
            }
            AmFunBuild.ChGainMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.ChGainList.Keys.Count, false, ref packageData);
           
            qb.Enqueue(packageData);
            AmFunBuild.ChHpMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.HpList.Keys.Count, false, ref packageData);
          
            qb.Enqueue(packageData);
            AmFunBuild.ChLpMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.LpList.Keys.Count, false, ref packageData);
           
            qb.Enqueue(packageData);
            AmFunBuild.OutModeMultiGet(CSysMess.Dm.DevInfo.ProId, (byte)CSysMess.Dm.OutModeList.Keys.Count, false, ref packageData);
           
            qb.Enqueue(packageData);
            AmFunBuild.InsrcGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MasterVolGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MixGet(CSysMess.Dm.DevInfo.ProId, 0, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MixMultiGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
           
            qb.Enqueue(packageData);
            AmFunBuild.NoiseGateGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.PwGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.RemDelayGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MainSrcAttenGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.SrcVolGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.FctrLearnGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.AsternVolGet(CSysMess.Dm.DevInfo.ProId, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.LoudnessMultiGet(CSysMess.Dm.DevInfo.ProId, (byte)CSysMess.Dm.LoudnesList.Count, false, ref packageData);
            qb.Enqueue(packageData);
            return qb;
        }
        /// <summary>
        /// 设置从设备的参数
        /// </summary>
        /// <returns></returns>
        public static Queue<byte[]> SetDevAllData(byte pindex) {
            // Write-side counterpart of GetDevAllData. It builds one set-packet per parameter
            // group from the current values in CSysMess.Dm, with the preset-indexed channel groups
            // addressed to pindex. The queue order is the order of the calls below.
            Queue<byte[]> qb = new Queue<byte[]>();
            byte[] packageData = null;
            AmFunBuild.PwSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.DevPw, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.BoosterMultiSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.BoosterList, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.InsrcSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.InSrc, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MainSrcAttenSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.SrcAtten, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MasterVolSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.MainGain, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.MixMultiSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.MixList, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.NoiseGateSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.NoiseGate, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.OutModeMultiSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.OutModeList, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.RemDelaySet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.RemDelay, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.ChDelayMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.DelayList, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.ChDelayModeSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.DelayMode, false, ref packageData);
            qb.Enqueue(packageData);
            // As in the read queue, the compressor packet is only built when ChCompList has
            // entries.
            if (CSysMess.Dm.ChCompList.Keys.Count > 0) {
                AmFunBuild.ChCompMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.ChCompList, false, ref packageData);
                qb.Enqueue(packageData);
            }
            // One EQ write per output, each carrying that output's band dictionary and the channel
            // number parsed from its key.
            foreach (string king in CSysMess.Dm.EqList.Keys) {
                byte ch = byte.Parse(king.Replace("Out", ""));
                AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, ch, CSysMess.Dm.EqList[king], false, ref packageData);
                qb.Enqueue(packageData);
            }
            AmFunBuild.ChGainMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.ChGainList, false, ref packageData);
           
            qb.Enqueue(packageData);
            AmFunBuild.ChHpMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.HpList, false, ref packageData);
         
            qb.Enqueue(packageData);
            AmFunBuild.ChLpMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.LpList, false, ref packageData);
          
            qb.Enqueue(packageData);
            AmFunBuild.SrcVolSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.SrcVols, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.LoudnessMultiSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.LoudnesList, false, ref packageData);
            qb.Enqueue(packageData);
            return qb;
        }
        /// <summary>
        /// 设置Preset的值
        /// </summary>
        /// <returns></returns>
        public static Queue<byte[]> SetDevPresetData(byte pindex) {
            // Builds only the preset-indexed channel groups (delay, delay mode, EQ, gain,
            // high-pass, low-pass and optionally compressor) for pindex. It leaves out the global
            // items that SetDevAllData also sends.
            Queue<byte[]> packHub = new Queue<byte[]>();
            byte[] packageData = null;
            AmFunBuild.ChDelayMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.DelayList, false, ref packageData);
            packHub.Enqueue(packageData);
            AmFunBuild.ChDelayModeSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.DelayMode, false, ref packageData);
            packHub.Enqueue(packageData);
            foreach (string  chKey in CSysMess.Dm.EqList.Keys) {
                byte ch = byte.Parse(chKey.Replace("Out", ""));

                AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, ch, CSysMess.Dm.EqList[chKey], false, ref packageData);
                packHub.Enqueue(packageData);
            }
            AmFunBuild.ChGainMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.ChGainList, false, ref packageData);
            packHub.Enqueue(packageData);
            AmFunBuild.ChHpMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.HpList, false, ref packageData);
            packHub.Enqueue(packageData);
            AmFunBuild.ChLpMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.LpList, false, ref packageData);
            packHub.Enqueue(packageData);

           
            if (CSysMess.Dm.ChCompList.Keys.Count > 0) {
                AmFunBuild.ChCompMultiSet(CSysMess.Dm.DevInfo.ProId, pindex, CSysMess.Dm.ChCompList,false, ref packageData);
                packHub.Enqueue(packageData);
            }
            return packHub;
        }
        public static Queue<byte[]> GetDevPresetData(byte pindex) {
            // Read counterpart of SetDevPresetData for pindex. Unlike the set version, it does not
            // request delay mode or compressor data.
            Queue<byte[]> qb = new Queue<byte[]>();
            byte[] packageData = null;
            AmFunBuild.ChDelayMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.DelayList.Keys.Count, false, ref packageData);
            qb.Enqueue(packageData);
            foreach (string king in CSysMess.Dm.EqList.Keys) {
                byte ch = byte.Parse(king.Replace("Out", ""));
                AmFunBuild.ChEqMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, ch, 31, false, ref packageData);
                qb.Enqueue(packageData);
            }
            AmFunBuild.ChGainMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.ChGainList.Keys.Count, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.ChHpMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.HpList.Keys.Count, false, ref packageData);
            qb.Enqueue(packageData);
            AmFunBuild.ChLpMultiGet(CSysMess.Dm.DevInfo.ProId, pindex, (byte)CSysMess.Dm.LpList.Keys.Count, false, ref packageData);
            qb.Enqueue(packageData);
            return qb;
        }
        /// <summary>
        /// 获取输出通道的默认推荐矩阵
        /// </summary>
        /// <param name="chn"></param>
        /// <returns></returns>
        public static byte[] SetMixDefault(string chn) {
            // Resets one output's mixer row to a recommended routing chosen from its Site and
            // Side, stores it in CSysMess.Dm.MixList, and returns the MixSet packet for that
            // output. It returns null without changing anything when the product has no DeviceDt
            // row. chn must be an existing "OutN" key in both OutModeList and MixList.
            byte[] packageData = null;
            byte ch = byte.Parse(chn.Replace("Out", ""));
            Dictionary<string, byte> mixrecommend = new Dictionary<string, byte>();
            DataRow[] drs = DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            if (drs.Length == 0) return packageData;
            // The inputs column holds '|'-separated entries of the form "key:name,name,...", where
            // the names are mixer input keys such as "In0". A repeated entry key, or an entry
            // without ':', throws here, and this method has no catch.
            string[] inputs = drs[0]["inputs"].ToString().Split('|');
            Dictionary<byte, string> diInput = new Dictionary<byte, string>();
            foreach (string t in inputs) {
                string[] ss = t.Split(':');
                diInput.Add(Convert.ToByte(ss[0]), ss[1]);
            }
            // Site and Side pick which name position in each entry receives gain. Combinations not
            // handled below add nothing, so every crosspoint of the output ends at 0.
            if (CSysMess.Dm.OutModeList[chn].Site == 0) {
                if (CSysMess.Dm.OutModeList[chn].Side == 1)
                {
                    foreach (byte ikey in diInput.Keys)
                    {
                        string[] chs = diInput[ikey].Split(',');
                        mixrecommend.Add(chs[0], 100);
                    }
                }
                else if (CSysMess.Dm.OutModeList[chn].Side == 2) {
                    foreach (byte ikey in diInput.Keys) {
                        string[] chs = diInput[ikey].Split(',');
                        mixrecommend.Add(chs[1], 100);
                    }
                }
            }
            else if (CSysMess.Dm.OutModeList[chn].Site == 1)
            {
                if (CSysMess.Dm.OutModeList[chn].Side == 1)
                {
                    foreach (byte ikey in diInput.Keys)
                    {
                        string[] chs = diInput[ikey].Split(',');
                        // Entries with fewer than four names fall back to positions 0 and 1. Take
                        // "1:In0,In1|2:In2,In3,In4,In5" with Site 1 and Side 2: the first entry
                        // gives In1 and the second gives In5, each at 100.
                        if (chs.Length < 4)
                        {
                            mixrecommend.Add(chs[0], 100);
                        }
                        else
                        {
                            mixrecommend.Add(chs[2], 100);
                        }
                    }
                }
                else if (CSysMess.Dm.OutModeList[chn].Side == 2) {
                    foreach (byte ikey in diInput.Keys) {
                        string[] chs = diInput[ikey].Split(',');
                        if (chs.Length < 4)
                        {
                            mixrecommend.Add(chs[1], 100);
                        }
                        else
                        {
                            mixrecommend.Add(chs[3], 100);
                        }
                      
                    }
                }
            }
            else if (CSysMess.Dm.OutModeList[chn].Site == 2) {
                // For Site 2, both of the first two names of every entry get 50. "1:In0,In1" gives
                // In0=50 and In1=50.
                foreach (byte ikey in diInput.Keys) {
                    string[] chs = diInput[ikey].Split(',');
                    mixrecommend.Add(chs[0], 50);
                    mixrecommend.Add(chs[1], 50);
                }
            }
            else if (CSysMess.Dm.OutModeList[chn].Site == 3) {
                if (CSysMess.Dm.OutModeList[chn].Side == 1) {
                    foreach (byte ikey in diInput.Keys) {
                        string[] chs = diInput[ikey].Split(',');
                        mixrecommend.Add(chs[0], 100);
                    }
                }
                else if (CSysMess.Dm.OutModeList[chn].Side == 2) {
                    foreach (byte ikey in diInput.Keys) {
                        string[] chs = diInput[ikey].Split(',');
                        mixrecommend.Add(chs[1], 100);
                    }
                } else if (CSysMess.Dm.OutModeList[chn].Side == 3) {
                    foreach (byte ikey in diInput.Keys) {
                        string[] chs = diInput[ikey].Split(',');
                        mixrecommend.Add(chs[0], 100);
                        mixrecommend.Add(chs[1], 100);
                    }
                }
            }
            // Every crosspoint of this output is zeroed first, so only recommended inputs end
            // non-zero. mixrecommend.Add above throws if two entries name the same input.
            foreach (string mkey in CSysMess.Dm.MixList[chn].Keys) {
                CSysMess.Dm.MixList[chn][mkey].Gain =0;
                if (mixrecommend.ContainsKey(mkey)) {
                    CSysMess.Dm.MixList[chn][mkey].Gain = mixrecommend[mkey];
                }
            }
            // The packet carries the whole updated row of this output, with the channel number
            // parsed from chn.
            AmFunBuild.MixSet(CSysMess.Dm.DevInfo.ProId, ch, CSysMess.Dm.MixList[chn],false, ref packageData);
            return packageData;
        }
        /// <summary>
        /// 生成当前McuPreset
        /// </summary>
        /// <returns></returns>
        public static McuPreset BuildMcuPreset() {
            // Snapshots the global (non-channel) settings of CSysMess.Dm into a new McuPreset. It
            // indexes the first DeviceDt row without checking, so the product row must exist.
            // TbCurrMcuPreset is the inverse.
            DataRow[] drs = DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            int inNum = int.Parse(drs[0]["innum"].ToString());
            McuPreset prm = new McuPreset();
            prm.InSrc = CSysMess.Dm.InSrc.Copy();
            prm.SrcAtten = CSysMess.Dm.SrcAtten.Copy();
            prm.MainGain = CSysMess.Dm.MainGain.Copy();
            prm.NioseGate = CSysMess.Dm.NoiseGate.Copy();
            prm.RemDelay = CSysMess.Dm.RemDelay.Copy();
            prm.SrcVols = CSysMess.Dm.SrcVols.Copy();
            prm.OutModeList = new M_OutMode[CSysMess.Dm.OutModeList.Keys.Count];
            // The mixer is stored as a [output, input] array. The input dimension comes from innum
            // in DeviceDt, not from the MixList dictionaries.
            prm.MixerList = new M_Mix[CSysMess.Dm.MixList.Keys.Count, inNum];

            prm.BoosterList = new M_Booster[CSysMess.Dm.BoosterList.Keys.Count];
            prm.LoudnesList = new M_Loudness[CSysMess.Dm.LoudnesList.Count];

            int outIndex = 0;
            int mixIndex = 0;
            foreach (string okey in CSysMess.Dm.OutModeList.Keys) {
                prm.OutModeList[outIndex] = CSysMess.Dm.OutModeList[okey].Copy();
                outIndex++;
            }
            // The matrix is filled by rebuilding key names. MixList must therefore have keys
            // "Out0".."Out{n-1}", each with "In0".."In{innum-1}", or the dictionary lookup throws.
            for (byte oi = 0; oi < CSysMess.Dm.MixList.Keys.Count; oi++) {
                byte ii = 0;
                while (ii < inNum) {
                    prm.MixerList[oi, ii] = CSysMess.Dm.MixList["Out" + oi.ToString()]["In" + ii.ToString()].Copy();
                    ii++;
                }
            }
           
            // Boosters are placed at the array index equal to their key value. The keys must be
            // 0..count-1: keys 0, 1 and 2 fill a 3-slot array, but a key of 5 in a 3-slot array
            // throws.
            foreach (byte bkey in CSysMess.Dm.BoosterList.Keys) {
                prm.BoosterList[bkey] = CSysMess.Dm.BoosterList[bkey].Copy();
            }
            outIndex = 0;
            // Loudness entries are stored by position in key enumeration order. TbCurrMcuPreset
            // does not rely on that order, because it restores each entry by its own InSrc.
            foreach (byte lkey in CSysMess.Dm.LoudnesList.Keys) {
                prm.LoudnesList[outIndex] = CSysMess.Dm.LoudnesList[lkey].Copy();
                outIndex++;
            }
            return prm;
        }

        /// <summary>
        /// Snapshots the channel-level settings of CSysMess.Dm into a DevPreset, placing each
        /// dictionary's values into arrays by position in key enumeration order. TbCurrPreset
        /// restores them by position against the ChGainList keys, so all channel dictionaries are
        /// expected to share the same key order.
        /// </summary>
        public static DevPreset BuildPreset() {
            DevPreset dc = new DevPreset();
            dc.ChGainList = new P_Gain[CSysMess.Dm.ChGainList.Keys.Count];
            dc.DelayList = new P_Delay[CSysMess.Dm.DelayList.Keys.Count];
            dc.DevNmae = CSysMess.Dm.DevName;
            dc.HpList = new P_Hlp[CSysMess.Dm.HpList.Keys.Count];
            dc.LpList = new P_Hlp[CSysMess.Dm.LpList.Keys.Count];
            // The second EQ dimension is the band count of "Out0". An output with more bands than
            // Out0 overruns the array below, and fewer bands leave null slots.
            dc.EqList = new P_Eq[CSysMess.Dm.EqList.Keys.Count, CSysMess.Dm.EqList["Out0"].Keys.Count];
            dc.Proid = CSysMess.Dm.DevInfo.ProId;
            dc.CompList = new P_Comp[CSysMess.Dm.ChCompList.Keys.Count];
            dc.Unit = CSysMess.Dm.DevUnit;
            dc.DelayMode = CSysMess.Dm.DelayMode.Copy();
            int index = 0;
            foreach (string gkey in CSysMess.Dm.ChGainList.Keys) {
                dc.ChGainList[index] = CSysMess.Dm.ChGainList[gkey].Copy();
                index++;
            }
            index = 0;
            foreach (string dkey in CSysMess.Dm.DelayList.Keys) {
                dc.DelayList[index] = CSysMess.Dm.DelayList[dkey].Copy();
                index++;
            }
            index = 0;
            foreach (string hkey in CSysMess.Dm.HpList.Keys) {
                dc.HpList[index] = CSysMess.Dm.HpList[hkey].Copy();
                index++;
            }
            index = 0;
            foreach (string lkey in CSysMess.Dm.LpList.Keys) {
                dc.LpList[index] = CSysMess.Dm.LpList[lkey].Copy();
                index++;
            }
            index = 0;
            foreach (string ckey in CSysMess.Dm.ChCompList.Keys) {
                dc.CompList[index] = CSysMess.Dm.ChCompList[ckey].Copy();
                index++;
            }
            // The EQ rows are filled by rebuilding the keys "Out0", "Out1"..., so the EQ keys must
            // run contiguously from 0. Bands are looked up by their int key 0..count-1.
            for (int ki = 0; ki < CSysMess.Dm.EqList.Keys.Count; ki++) {
                int eqindex = 0;
                while(eqindex < CSysMess.Dm.EqList["Out" + ki.ToString()].Keys.Count){
                    dc.EqList[ki, eqindex] = CSysMess.Dm.EqList["Out" + ki.ToString()][eqindex].Copy();
                    eqindex++;
                }
            }
            return dc;
        }
        /// <summary>
        /// 更改当前的值
        /// </summary>
        /// <param name="arc"></param>
        public static void TbCurrPreset(DevPreset arc) {
            // Overwrites the live channel settings with the values of a DevPreset, matching array
            // positions to the ChGainList keys. The preset must come from a device with the same
            // channel layout, since the arrays are indexed without length checks.
            int index = 0;
            // The keys are copied to an array first because assigning through the indexer during a
            // foreach over Keys changes the dictionary and throws InvalidOperationException.
            string[] gkeys = CSysMess.Dm.ChGainList.Keys.ToArray();
            foreach (string gkey in gkeys) {
                CSysMess.Dm.ChGainList[gkey] = arc.ChGainList[index].Copy();
                index++;
            }
            index = 0;
            // Delay, high-pass, low-pass and EQ are all walked with the gain keys, so position i
            // in each preset array is written to the same "OutN" key that gain position i used.
            foreach (string dkey in gkeys) {
                CSysMess.Dm.DelayList[dkey] = arc.DelayList[index].Copy();
                index++;
            }
            index = 0;
            foreach (string hkey in gkeys) {
                CSysMess.Dm.HpList[hkey] = arc.HpList[index].Copy();
                index++;
            }
            index = 0;
            foreach (string lkey in gkeys) {
                CSysMess.Dm.LpList[lkey] = arc.LpList[index].Copy();
                index++;
            }
            CSysMess.Dm.DelayMode = arc.DelayMode.Copy();
            index = 0;
            foreach (string ckey in gkeys) {
                // The band count comes from the live EQ dictionary. The preset's EqList second
                // dimension must be at least that large for every channel.
                for (int i = 0; i < CSysMess.Dm.EqList[ckey].Keys.Count;i++) { 
                     CSysMess.Dm.EqList[ckey][i] = arc.EqList[index,i].Copy();
                }
                index++;
            }
        }

        /// <summary>
        /// Inverse of BuildMcuPreset. It replaces the global settings, boosters, output modes,
        /// mixer matrix and loudness entries in CSysMess.Dm with copies taken from the McuPreset.
        /// </summary>
        public static void TbCurrMcuPreset(McuPreset arc) {
            CSysMess.Dm.InSrc = arc.InSrc.Copy();
            CSysMess.Dm.SrcAtten = arc.SrcAtten.Copy();
            CSysMess.Dm.MainGain = arc.MainGain.Copy();
            CSysMess.Dm.NoiseGate = arc.NioseGate.Copy();
            CSysMess.Dm.RemDelay = arc.RemDelay.Copy();
            CSysMess.Dm.SrcVols = arc.SrcVols.Copy();
            int bb = 0;
            // Boosters are restored by position in key order, while BuildMcuPreset stores them by
            // key value. The two only agree when the keys are 0..n-1 in ascending enumeration
            // order.
            byte[] bkeys = CSysMess.Dm.BoosterList.Keys.ToArray();
            foreach (byte bkey in bkeys) {
                CSysMess.Dm.BoosterList[bkey] = arc.BoosterList[bb].Copy();
                bb++;
            }
            int outIndex = 0;
            string[] okeys = CSysMess.Dm.OutModeList.Keys.ToArray();
            foreach (string okey in okeys) {
                CSysMess.Dm.OutModeList[okey] = arc.OutModeList[outIndex].Copy();
                outIndex++;
            }
            // The matrix bounds come from DeviceDt for the current product, so the preset's
            // MixerList must be at least outnum × innum and MixList must already hold every
            // "OutX"/"InY" key.
            DataRow[] drs = DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            int inNum = int.Parse(drs[0]["innum"].ToString());
            int outNum = int.Parse(drs[0]["outnum"].ToString());
            for (byte oi = 0; oi < outNum; oi++) {
                for (byte ii = 0; ii < inNum; ii++) {
                    CSysMess.Dm.MixList["Out" + oi.ToString()]["In" + ii.ToString()] = arc.MixerList[oi, ii].Copy();
                }
            }
            // Loudness entries are written by their own InSrc. An InSrc absent from the live
            // dictionary is added by the indexer rather than rejected.
            foreach (M_Loudness ml in arc.LoudnesList) {
                CSysMess.Dm.LoudnesList[ml.InSrc] = ml.Copy();
            }
        }

        /// <summary>
        /// 匹配左右声道
        /// </summary>
        /// <returns></returns>
        public static string FindOtherChannel(string schn) {
            // Returns the chn name of the paired left/right output for schn, or "" when channels
            // are not linked or no partner applies. The partner has the same site and spk and the
            // other side: 1 pairs with 2 and 2 pairs with 1.
            string otherKey = "";
            if (!LrLink) return otherKey; 
            DataRow[] drs = OutSetDt.Select("chn='" + schn + "'");
            if (drs.Length == 0) return otherKey;
            byte site = Convert.ToByte(drs[0]["Site"]);
            byte side = Convert.ToByte(drs[0]["Side"]);
            byte spk = Convert.ToByte(drs[0]["spk"]);
            // Rows with spk 255 or side 3 never get a partner. These checks run before nside is
            // computed.
            if(spk==255)return otherKey;
            byte nside = 1;
            if (side == 3) return otherKey;
            // nside starts at 1, so side 2, and any side other than 1 or 3, looks for side 1.
            if (side == 1) nside = 2;
            // For schn with site 0, side 1 and spk 3, this finds the first row with site 0, side 2
            // and spk 3. When several rows match, the first one wins.
            DataRow[] tdrs = OutSetDt.Select("site='" + site.ToString() + "' and side='" + nside.ToString() + "' and spk='" + spk.ToString() + "'");
            if (tdrs.Length == 0) return otherKey;
            otherKey = tdrs[0]["chn"].ToString();
            return otherKey;
        }
      
        /// <summary>
        /// 刷新输出通道的名称
        /// </summary>
        public static void RefreshOutMode() {
            // Copies each output's Site, Side and Spk from OutModeList back into its OutSetDt row
            // and recomputes the row's display text with SetOutName. It does nothing when the
            // table is not loaded.
            if (OutSetDt == null) return;
            foreach (string chn in CSysMess.Dm.OutModeList.Keys) {
                if (!chn.Contains("Out")) continue;
                DataRow[] drs = OutSetDt.Select("chn='" + chn + "'");
                // The first matching row is used without a length check, so every "Out" key needs
                // a row in OutSetDt.
                drs[0]["Site"] = CSysMess.Dm.OutModeList[chn].Site;
                drs[0]["Side"] = CSysMess.Dm.OutModeList[chn].Side;
                drs[0]["Spk"] = CSysMess.Dm.OutModeList[chn].Spk;
                drs[0]["text"] = SetOutName(CSysMess.Dm.OutModeList[chn].Site, CSysMess.Dm.OutModeList[chn].Side, CSysMess.Dm.OutModeList[chn].Spk);
            }
        }

        /// <summary>
        /// 设置进度条位置
        /// </summary>
        /// <param name="p"></param>
        public static void SetBar(Control p) {
            // Embeds a progress-bar FrmBar centred inside p. A control already named "FrmBar" in p
            // is reused, otherwise a new one is created. Reuse therefore depends on the new form's
            // Name being "FrmBar" once it is added.
            FrmBar mb = null;
            if (p.Controls.ContainsKey("FrmBar")) {
                mb = p.Controls["FrmBar"] as FrmBar;
            }
            else {
                mb = new FrmBar();
            }
            mb.ProStyle = FrmBar.Style.ProcessBar;
            // A Form must have TopLevel false before it can be placed in another control's
            // Controls collection.
            mb.TopLevel = false;
            mb.FormBorderStyle = FormBorderStyle.None;
            // Only a newly created bar is shown, centred and added. An existing one keeps its
            // position and only gets its style reset above.
            if (!p.Controls.ContainsKey("FrmBar")) {
                mb.Show();
                mb.Top = (p.Height - mb.Height) / 2;
                mb.Left = (p.Width - mb.Width) / 2;
                p.Controls.Add(mb);
                mb.BringToFront();
            }
        }
        /// <summary>
        /// 初始化系统设置资料
        /// </summary>
        public static void InitiSystemSet()
        {
            // Loads the application settings from Config.ini beside the executable into
            // CSysMess.SystemSet and mirrors the port, baud rate and language code into CSysMess.
            // If the file is absent, it creates default settings and saves them. Any exception is
            // only logged, which can leave SystemSet unset or half-applied.
            try
            {
                string configFile = Application.StartupPath + "\\Config.ini";
                if (File.Exists(configFile))
                {
                    using (FileStream file = new FileStream(configFile, FileMode.Open, FileAccess.Read))
                    {
                        byte[] fileBytes = new byte[file.Length];
                        file.Read(fileBytes, 0, (int)file.Length);
                        file.Close();
                        // The file bytes are deserialized by ObjHelper. If the result is not a
                        // SystemSet, the `as` cast gives null and the next line throws into the
                        // catch below.
                        object deObj = ObjHelper.DeserializeObject(fileBytes);
                        CSysMess.SystemSet = deObj as SystemSet;
                        // AppLanguage 0 selects English, and every other value selects Chinese.
                        if (CSysMess.SystemSet.AppLanguage == 0) LanguageHelper.AppLanguage = LanguageHelper.Language.English;
                        else LanguageHelper.AppLanguage = LanguageHelper.Language.Chinese;
                        CSysMess.Port = CSysMess.SystemSet.Port;
                        CSysMess.BaudRate = CSysMess.SystemSet.BaudRate;
                        CSysMess.SysLang = CSysMess.SystemSet.SysLang;
                    }
                }
                else {
                    // Defaults written when no file exists. After filling them in,
                    // CCommon.SaveSystemSet persists them, so the next start takes the file
                    // branch.
                    CSysMess.SystemSet = new SystemSet();
                    CSysMess.SystemSet.AutoScanDevice = true;
                    CSysMess.SystemSet.AutoSave = false;
                    CSysMess.SystemSet.OpenLastFile = false;
                    CSysMess.SystemSet.BaudRate = 115200;
                    CSysMess.SystemSet.Port = "";
                    CSysMess.SystemSet.AppLanguage = 0;
                    CSysMess.SystemSet.PersonalColor = 12;
                    CSysMess.SystemSet.NetWorkColor = 0;
                    CSysMess.SystemSet.SysLang = "L001";
                    CSysMess.SysLang = CSysMess.SystemSet.SysLang;
                    CSysMess.SystemSet.SendIp = "192.168.10.1";
                    CSysMess.SystemSet.SendPort = 1030;
                    CSysMess.SystemSet.RecPort = 1020;
                    CCommon.SaveSystemSet();
                }
            }
            catch (Exception ex) {
                WriteLog.WriteError("InitiSystemSet", ex);
            }
        }

        //同过Excel作为数据源加载
        public static DataTable LoadDataFromExcel() {
            // Lets the user pick an .xls file and returns the first sheet as a DataTable. It
            // returns null on cancel, on a name without an extension, or on any error, and an
            // error is also reported in a message box.
            try {
                //选择excel文件
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Excel(*.xls)|*.xls";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog.Multiselect = false;
                //显示
                if (dialog.ShowDialog() == DialogResult.Cancel) {
                    return null;
                }
                string file = dialog.FileName;
                string extension = Path.GetExtension(file);
                if (string.IsNullOrEmpty(extension)) {
                    //验证格式
                    return null;
                }
                //.xls  连接字符串
                string strcon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'";
                //创建连接
                DataSet myDataSet = new DataSet();
                // The connection string above reads the workbook through the Jet OLE DB provider,
                // and the using block closes the connection even if Fill throws.
                using (OleDbConnection conn = new OleDbConnection(strcon)) {
                    conn.Open();//打开连接
                    // Only the sheet named Sheet1 is read. A workbook without it makes Fill throw,
                    // and the method returns null through the catch.
                    string strCom = "SELECT * FROM  [Sheet1$]";
                    OleDbDataAdapter myCommand = new OleDbDataAdapter(strCom, conn);
                    myCommand.Fill(myDataSet, "Sheet1");
                    conn.Close();
                }
                // Fill creates the "Sheet1" table on success, so the first table is that sheet.
                if (myDataSet == null || myDataSet.Tables.Count <= 0) return null;
                return myDataSet.Tables[0];
            }
            catch (Exception ex) {
                MessageBox.Show("数据绑定Excel失败!失败原因：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
        }
       
        #region 消息框
        /// <summary>
        /// The five wrappers below open a modal FrmMessBox for a text key. Each one pairs a fixed
        /// second key with a button set and icon, and returns the user's DialogResult.
        /// </summary>
        public static DialogResult ShowTips(string textNo) {
            FrmMessBox fm = new FrmMessBox(textNo, "T0001", MessageBoxButtons.OK,MessageBoxIcon.Information);
            return fm.ShowDialog();
        }
        public static DialogResult ShowWarning(string textNo) {
            FrmMessBox fm = new FrmMessBox(textNo, "T0003", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return fm.ShowDialog();
        }
        public static DialogResult ShowYesNoQuestion(string textNo) {
            FrmMessBox fm = new FrmMessBox(textNo, "T0002", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return fm.ShowDialog();
        }
        public static DialogResult ShowYesNoWarning(string textNo) {
            FrmMessBox fm = new FrmMessBox(textNo, "T0003", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            return fm.ShowDialog();
        }
        public static DialogResult ShowYesNoCancelAndQuestion(string textNo) {
            FrmMessBox fm = new FrmMessBox(textNo, "T0002", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return fm.ShowDialog();
        }
        #endregion
        /// <summary>
        /// 语言设置
        /// </summary>
        public static void InitilSystemSet(Form f) {
            // Administrators get a right-click menu on the form with three entries for editing
            // form, message-box and control texts. Every form, admin or not, then has its texts
            // applied by SetText.
            if (CSysMess.IsAdmin) {
                //语言设置
                if (!CSysMess.IsAdmin) return;
                MyContextMenuStrip mw = new MyContextMenuStrip();
                mw.RadiusStyle = RoundStyle.None;
                mw.ItemRadiusStyle = RoundStyle.None;
                ToolStripMenuItem mi = new ToolStripMenuItem();
                mi.Name = "Form";
                mi.Text = "窗体语言设置";
                mi.Tag = f;
                mi.Click += item_Click;
                mw.Items.Add(mi);
                ToolStripMenuItem mib = new ToolStripMenuItem();
                mib.Name = "FrmMessBox";
                mib.Text = "提示语言设置";
                mib.Tag = f;
                mib.Click += item_Click;
                mw.Items.Add(mib);
                ToolStripMenuItem mit = new ToolStripMenuItem();
                mit.Name = "Control";
                mit.Text = "控件语言设置";
                mit.Tag = f;
                mit.Click += item_Click;
                mw.Items.Add(mit);
                f.ContextMenuStrip = mw;
            }
            // SetText runs for every caller, so forms get their stored texts whether or not the
            // menu was attached.
            SetText(f);
        }

        /// <summary>
        /// Dispatches on the clicked item's Name. "Form" opens the form-level text editor for the
        /// form stored in Tag. Any other item opens FrmLanguageSetb, with the item name as its
        /// scope and a matching title.
        /// </summary>
        static void item_Click(object sender, EventArgs e) {
            ToolStripMenuItem itemmm = sender as ToolStripMenuItem;
            Form f = itemmm.Tag as Form;
            if (itemmm.Name == "Form") {
                FrmLanguageSet fl = new FrmLanguageSet(f);
                fl.ShowDialog();
            }
            else if(itemmm.Name=="FrmMessBox") {
                FrmLanguageSetb fb = new FrmLanguageSetb(itemmm.Name);
                fb.Text = "提示语言设置";
                fb.ShowDialog();
            }
            else {
                FrmLanguageSetb fl = new FrmLanguageSetb(itemmm.Name);
                fl.Text = "控件语言设置";
                fl.ShowDialog();
            }
        }
      
        /// <summary>
        /// Returns the ctext of the first TextDt row whose frm is "Control", whose cname is
        /// textIndex and whose texttype is 2. It returns "" when the table is missing or no row
        /// matches, so unknown keys render as empty text.
        /// </summary>
        public static string GetText(string textIndex) {
            string text="";
            if (CSysMess.TextDt == null) return text;
            DataRow[] drs = CSysMess.TextDt.Select("frm='Control' and cname='" + textIndex + "' and texttype=2");
            if (drs.Length == 0) return text;
            string tname = "ctext";
            text = drs[0][tname].ToString();
            return text;
        }
        /// <summary>
        /// Same lookup as above, but for any frm scope and without the texttype filter. Returns ""
        /// when nothing matches.
        /// </summary>
        public static string GetText(string frm,string textIndex) {
            string text = "";
            if (CSysMess.TextDt == null) return text;
            DataRow[] drs = CSysMess.TextDt.Select("frm='"+frm+"' and cname='" + textIndex + "'");
            if (drs.Length == 0) return text;
            string tname = "ctext";
            text = drs[0][tname].ToString();
            return text;
        }
        /// <summary>
        /// Sets each menu item's text and tooltip from TextDt rows keyed by the form name and item
        /// name. Items without a row keep their text. TextDt must be loaded, because unlike GetText
        /// this method does not check it for null.
        /// </summary>
        public static void SetContextMenuStripText(Form frm, ContextMenuStrip cm) {
            if (cm == null) return;
            foreach (ToolStripItem item in cm.Items) {
                if (item is ToolStripMenuItem) {
                    ToolStripMenuItem mitem = item as ToolStripMenuItem;
                    DataRow[] drs = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + mitem.Name + "'");
                    if (drs.Length == 0) continue;
                    mitem.Text = drs[0]["ctext"].ToString();
                    mitem.ToolTipText= drs[0]["tptext"].ToString();
                }
            }
        }
        /// <summary>
        /// Labels a two-level output-type menu from its item names, which are split on '_'.
        /// Top-level names carry site at part 1 and side at part 2. Child names carry either "8" at
        /// part 2 followed by the side, or the side followed by the spk.
        /// </summary>
        public static void SetMenuText(WinCtls.MyContextMenuStrip menu) {
            byte sitea = 10;
            byte sideb = 10;
            byte spkc = 10;
            // The foreach casts each item to ToolStripMenuItem, so the menu and its drop-downs
            // must contain nothing else, such as separators.
            foreach (ToolStripMenuItem mitem in menu.Items) {
                string[] vals = mitem.Name.Split('_');
                // Names with fewer than three parts get the C0053 text and their drop-downs are
                // left untouched.
                if (vals.Length < 3) {
                    mitem.Text = GetText("C0053");
                    continue;
                }
                else {
                    sitea = Convert.ToByte(vals[1]);
                    sideb = Convert.ToByte(vals[2]);
                    spkc = 10;
                    mitem.Text = SetMenuName(sitea, sideb);
                    foreach (ToolStripMenuItem si in mitem.DropDownItems) {
                        string[] sivals = si.Name.Split('_');
                        sideb = Convert.ToByte(sivals[2]);
                        // For a child named "x_1_8_2", spk becomes 8 and side becomes 2. For
                        // "x_1_2_3", side becomes 2 and spk becomes 3. Both then go to SetName
                        // with the parent's site.
                        if (sideb == 8) {
                            spkc = sideb;
                            sideb = Convert.ToByte(sivals[3]);
                        }
                        else {
                            sideb = Convert.ToByte(sivals[2]);
                            spkc = Convert.ToByte(sivals[3]);
                        }
                        si.Text = SetName(sitea, sideb, spkc);
                    }
                }
            }
        }
        /// <summary>
        /// Joins the site text and the side text. The space is added only when a site text was
        /// found, so an unknown site yields just the side text.
        /// </summary>
        private static string SetMenuName(byte site,byte side) {
            string name = "";
            switch (site) {
                case 0: name += GetText("C0064"); break;
                case 1: name += GetText("C0065"); break;
                case 2: name += GetText("C0066"); break;
                case 3: name += GetText("C0063"); break;
            }
            if (name != "") name += " ";
            switch (side)
            {
                case 1: name += GetText("C0067"); break;
                case 2: name += GetText("C0068"); break;
            }
            return name;
        }
        /// <summary>
        /// Builds a child-item label. The side text is prefixed only when spk is 8, and the spk
        /// text follows. An spk outside the listed cases adds nothing, which leaves "" or the side
        /// text with a trailing space.
        /// </summary>
        private static string SetName(byte site, byte side, byte spk) {
            string name = "";
            if (spk == 8)
            {
                switch (side)
                {
                    case 1: name += GetText("C0044"); break;
                    case 2: name += GetText("C0045"); break;
                }
            }
            // A space is added only after a non-empty side prefix, so ordinary spk values get no
            // leading space.
            if (name != "") name += " ";
                switch (spk)
                {
                    case 1: name += GetText("C0048"); break;
                    case 2: name += GetText("C0047"); break;
                    case 3: name += GetText("C0050"); break;
                    case 4: name += GetText("C0046"); break;
                    case 6: name += GetText("C0049"); break;
                    case 7: name += GetText("C0051"); break;
                    case 8: name += GetText("C0063"); break;
                }
            return name;
        }
        /// <summary>
        /// Builds an output channel's display name from site, side and spk, as used for the text
        /// column in RefreshOutMode. The site text and side text are joined without a separator,
        /// then a space and the spk text follow. For site 1, side 2 and spk 4 the result is
        /// text(C0042)+text(C0045)+" "+text(C0046).
        /// </summary>
        public  static  string SetOutName(byte site,byte side,byte spk)
        {
            string name = "";
            // spk 255 short-circuits to a single text, ignoring site and side.
            if (spk == 255) {
                name = GetText("C0093");
                return name;
            }
            switch (site)
            {
                case 0:
                    name += GetText("C0041");
                    break;
                case 2:
                    name += GetText("C0043");
                    break;
                case 1:
                    name += GetText("C0042");
                    break;
            }
         
            switch (side)
            {
                case 1:
                    name += GetText("C0044");
                    break;
                case 2:
                    name += GetText("C0045");
                    break;
            }
            if (name != "") name += " ";
                switch (spk)
                {
                    // spk 0 assigns instead of appending, so the whole name becomes the C0053 text
                    // and the site and side parts are dropped.
                    case 0:
                        name = GetText("C0053");
                        break;
                    case 1:
                        name += GetText("C0048");
                        break;
                    case 2:
                        name += GetText("C0047");
                        break;
                    case 3:
                        name += GetText("C0050");
                        break;
                    case 4:
                        name += GetText("C0046");
                        break;
                    case 6:
                        name += GetText("C0049");
                        break;
                    case 7:
                        name += GetText("C0051");
                        break;
                    case 8:
                        name += GetText("C0052");
                        break;
                }
            return name;
        }
        /// <summary>
        /// Applies the stored texts in TextDt to a form: its own title first, then every row whose
        /// frm matches the form name. Each row's cname is resolved to a control anywhere in the
        /// form. It returns without changes when TextDt is not loaded.
        /// </summary>
        public static void SetText(Form frm) {
            string tname = "ctext";
            string ttpname = "tptext";
            string lblname = "lbltext";
            if (CSysMess.TextDt == null) return;
            //设置窗体的标题名称
            DataRow[] fdr = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + frm.Name + "'");
            if (fdr.Length != 0) {
                frm.Text = fdr[0][tname].ToString();
            }
           
            DataRow[] drs = CSysMess.TextDt.Select("frm='" + frm.Name + "'");
            foreach (DataRow dr in drs) {
                // Find searches nested containers too. When several controls share a name, only
                // the first found is updated.
                Control[] conds = frm.Controls.Find(dr["cname"].ToString(), true);
                if (conds.Length == 0) {
                    continue;
                }
                Control cond = conds[0];
                // The branches are tested in order and only the first matching type is handled. A
                // MyImageButton also gets a tooltip, and an IText also gets label text. Control
                // types not listed here keep their text.
                if (cond is Form) {
                    Form f = cond as Form;
                    f.Text = dr[tname].ToString();
                }
                else if (cond is WinCtls.MyImageButton) {
                    MyImageButton imb = cond as MyImageButton;
                    imb.Text = dr[tname].ToString();
                    imb.ToolTipText = dr[ttpname].ToString();
                }
                else if (cond is WinCtls.IText) {
                    WinCtls.IText iTxt = cond as IText;
                    iTxt.Text = dr[tname].ToString();
                    iTxt.SetLableText(dr[lblname].ToString());
                }
                else if (cond is Button) {
                    Button btn = cond as Button;
                    btn.Text = dr[tname].ToString();
                }
                else if (cond is System.Windows.Forms.Label) {
                    System.Windows.Forms.Label lbl = cond as System.Windows.Forms.Label;
                    lbl.Text = dr[tname].ToString();
                }
                else if (cond is CheckBox) {
                    CheckBox ck = cond as CheckBox;
                    ck.Text = dr[tname].ToString();
                }
                else if (cond is MenuStrip) {
                    MenuStrip ms = cond as MenuStrip;
                    // Menu strips are handled item by item through separate lookups on each item
                    // name. Only the top items and their direct drop-down items are covered.
                    foreach (ToolStripItem it in ms.Items) {
                        if (it is ToolStripMenuItem) {
                            ToolStripMenuItem mit = it as ToolStripMenuItem;
                            DataRow[] tdrs = CSysMess.TextDt.Select("frm='" + frm.Name + "' and  cname='" + mit.Name + "'");
                            if (tdrs.Length != 0) {
                                mit.Text = tdrs[0][tname].ToString();
                                mit.ToolTipText = tdrs[0][ttpname].ToString();
                            }
                            // Separators are skipped. Deeper sub-menus are not visited.
                            foreach (ToolStripItem it1 in mit.DropDownItems) {
                                if (it1 is ToolStripSeparator) continue;
                                DataRow[] arrs = CSysMess.TextDt.Select("frm='" + frm.Name + "' and  cname='" + it1.Name + "'");
                                if (arrs.Length != 0)
                                {
                                    it1.Text = arrs[0][tname].ToString();
                                    it1.ToolTipText = arrs[0][ttpname].ToString();
                                }
                            }
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// 将ms值按单位换算为其他单位的值
        /// </summary>
        /// <param name="currentV"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static float MsToOther(float currentV, string unit) {
            // Converts a delay in ms to the given unit and rounds the result to 2 decimals. An
            // unknown unit returns the input rounded. OtherToMs is the inverse for the same unit
            // strings.
            float per = 1;
            float val = currentV;
            float comper = 304.8f;//12*2.54*10
            switch (unit) {
                case "ms":
                    per = 1;
                    break;
                case "cm":
                    // 1 ms gives 1/1000*340*100 = 34 cm.
                    val = currentV / 1000 * 340 * 100;
                    break;
                case "ft":
                    // per is the ms value of one foot: 304.8/340 ≈ 0.8965. So 1 ms gives 1/0.8965
                    // ≈ 1.12 ft.
                    per = comper / 340;
                    val = currentV / per;
                    break;
                case "inch":
                    // The cm figure is scaled by 0.3937008: 1 ms gives 34*0.3937008 ≈ 13.39 inch.
                    val = currentV / 1000 * 340 * 100 *(float)0.3937008;
                    break;
            }
            // Rounding happens in double and is then cast back to float, so round trips through
            // OtherToMs can differ by up to about 0.01.
            float res = (float)Math.Round(val, 2);
            return res;
        }
        /// <summary>
        /// 换算为ms值
        /// </summary>
        /// <param name="currentV"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static float OtherToMs(float currentV, string unit) {
            // Converts a value in the given unit back to ms and rounds it to 2 decimals, mirroring
            // MsToOther. An unknown unit returns the input rounded.
            float per = 1;
            float val = currentV;
            float comper = 304.8f;//12*2.54*10
            switch (unit) {
                case "ms":
                    per = 1;
                    break;
                case "cm":
                    // per = 1/3.4/100 ≈ 0.002941, so 34 cm gives 34*10*0.002941 = 1.0 ms, matching
                    // MsToOther's 34 cm per ms.
                    per = (float)(1 / 3.4 / 100);
                    val = currentV * 10 * per;
                    break;
                case "ft":
                    // Multiplies by the same ms-per-foot factor that MsToOther divides by: 1.12 ft
                    // gives ≈ 1.0 ms.
                    per = comper / 340;
                    val = currentV * per;
                    break;
                case "inch":
                    // Undoes the inch path step by step: 13.39 inch ÷ 0.3937008 = 34 cm, then
                    // /100/340*1000 gives 1.0 ms.
                    val = currentV / (float)0.3937008 / 100 / 340 * 1000;
                    break;
            }
            float res = (float)Math.Round(val, 2);
            return res;
        }
        /// <summary>
        /// 将UInt16转换为byte[]数组
        /// </summary>
        /// <param name="ui"></param>
        /// <returns></returns>
        public static byte[] UInt16ToByteArr(ushort ui) {
            // Expands a ushort into 16 bytes, each 0 or 1, with the most significant bit at index
            // 0. The binary string has no leading zeros, so it is right-aligned into the array.
            // For 5 the string is "101", which sets arr[13]=1, arr[14]=0 and arr[15]=1, and the
            // rest stay 0.
            byte[] arr = new byte[16];
            string str = Convert.ToString(ui, 2);
            for (int i = 0; i < str.Length; i++) {
                // Each character of the binary string is '0' or '1', so the parsed byte is always
                // 0 or 1.
                arr[i + 16 - str.Length] = Convert.ToByte(str[i].ToString());
            }
            return arr;
        }
        /// <summary>
        /// 将byte[]数组转换为UInt16
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static ushort ByteArrToUInt16(byte[] arr) {
            // Inverse of UInt16ToByteArr. It concatenates the array's values as decimal text and
            // parses the result as base 2, so index 0 is the most significant bit.
            StringBuilder sb = new StringBuilder();
            foreach (byte b in arr) {
                sb.Append(b);
            }
            // Every element must be 0 or 1 and there must be at most 16 of them. A 2, for example,
            // makes the text invalid base 2 and Convert throws. An empty array gives an empty
            // string, which also throws.
            return Convert.ToUInt16(sb.ToString(), 2);
        }
        /// <summary>
        /// 设置控件大小的比例
        /// </summary>
        /// <param name="newx"></param>
        /// <param name="newy"></param>
        /// <param name="cons"></param>
        public static void SetControls(float newx, float newy, Control cons) {
            // Resizes and repositions every child control recursively from the original geometry
            // stored in its Tag by SetTag. Because it always scales those stored values, repeated
            // calls with new ratios do not compound. Controls with a null Tag, and their children,
            // are skipped.
            foreach (Control con in cons.Controls) {
                if (con.Tag == null) continue;
                // The Tag format is "width:height:left:top:fontSize". With Tag "100:20:10:5:9",
                // newx 1.5 and newy 2, the control becomes 150 wide, 40 high, at left 15 and top
                // 10, with a font size of 18. Fractions are truncated by the int casts.
                string[] tag = con.Tag.ToString().Split(':');
                float ft;
                ft = Convert.ToSingle(tag[0]) * newx;
                con.Width = (int)ft;
                ft = Convert.ToSingle(tag[1]) * newy;
                con.Height = (int)ft;    // 高度  
                ft = Convert.ToSingle(tag[2]) * newx;
                con.Left = (int)ft;
                ft = Convert.ToSingle(tag[3]) * newy;
                con.Top = (int)ft;
                ft = Convert.ToSingle(tag[4]) * newy;
                // The font size is scaled by the vertical ratio only, keeping the original font
                // name, style and unit.
                con.Font = new System.Drawing.Font(con.Font.Name, ft, con.Font.Style, con.Font.Unit);
                // Children are scaled with the same ratios, so nested positions stay relative to
                // their resized parent.
                if (con.Controls.Count > 0) SetControls(newx, newy, con);
            }
        }
        /// <summary>
        /// 设置菜单的大小的大小
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="minHeight"></param>
        public static void SetMenuSize(ContextMenuStrip menu,int minHeight) {
            // Resizes a context menu's items from the geometry SetMenuTag stored, using the static
            // NewX and NewY ratios. Every ToolStripMenuItem must already carry such a Tag, or
            // Tag.ToString() throws.
            menu.AutoSize = false;
            menu.Height = minHeight;
            for (int i = 0; i < menu.Items.Count; i++) {
                if (!(menu.Items[i] is ToolStripMenuItem)) continue;
                ToolStripMenuItem cons = menu.Items[i] as ToolStripMenuItem;
                cons.AutoSize = false;
                // The menu Tag format is "width:height:fontSize". The width scales by NewX, while
                // the height and font scale by NewY.
                string[] tag = cons.Tag.ToString().Split(':');
                float ft;
                ft = Convert.ToSingle(tag[0]) * NewX;
                cons.Width = (int)ft;
                ft = Convert.ToSingle(tag[1]) * NewY;
                cons.Height = (int)ft;    // 高度  
                ft = Convert.ToSingle(tag[2]) * NewY;
                cons.Font = new System.Drawing.Font(cons.Font.Name, ft, cons.Font.Style, cons.Font.Unit);
                // The menu height is minHeight plus the heights of the enabled items. Disabled
                // items are resized but not counted.
                if (cons.Enabled) menu.Height += cons.Height;
                // Width follows each item in turn, so the menu ends one pixel wider than its last
                // menu item.
                menu.Width = cons.Width+1;
            }
        }

        /// <summary>
        ///记录控件的大小比例
        /// </summary>
        /// <param name="cons"></param>
        public static void SetTag(Control cons) {

            // Records each child control's current width, height, left, top and font size in its
            // Tag, recursively, as the base values SetControls scales from. It overwrites any
            // existing Tag, and it must run on the unscaled layout before any SetControls call.
            foreach (Control con in cons.Controls) {
                con.Tag = con.Width.ToString() + ":" + con.Height.ToString() + ":" + con.Left.ToString() + ":" + con.Top.ToString() + ":" + con.Font.Size.ToString();
                if (con.Controls.Count > 0) SetTag(con);
            }
        }
        /// <summary>
        /// Records width, height and font size in the Tag of each ToolStripMenuItem, as SetMenuSize
        /// expects. Other item types get no Tag and are also skipped by SetMenuSize.
        /// </summary>
        public static void SetMenuTag(ContextMenuStrip menu) {
            for (int i = 0; i < menu.Items.Count; i++) {
                if (!(menu.Items[i] is ToolStripMenuItem)) continue;
                ToolStripMenuItem cons = menu.Items[i] as ToolStripMenuItem;
                cons.Tag = cons.Width.ToString() + ":" + cons.Height.ToString() + ":" + cons.Font.Size.ToString();
            }
        }

      
    }
}
