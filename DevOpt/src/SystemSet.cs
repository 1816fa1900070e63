/*
 * Holds the user settings that CCommon.SaveSystemSet serializes to Config.ini: language, serial
 * port, network endpoints, colours, a MAC string and startup options.
 */
using System;

namespace DevOpt
{
    /// <summary>
    /// 系统设置，保存在Config.ini
    /// </summary>
    [Serializable]
    public class SystemSet
    {
        private string _delayUnit = "ms";

        public int AppLanguage { get; set; }
        public string Port { get; set; }
        public int BaudRate { get; set; }
        public string SysLang { get; set; }
        public bool AutoScanDevice { get; set; }
        public bool AutoSave { get; set; }
        public bool OpenLastFile { get; set; }
        public int PersonalColor { get; set; }
        public int NetWorkColor { get; set; }
        public string SendIp { get; set; }
        public int SendPort { get; set; }
        public int RecPort { get; set; }
        public string Mac { get; set; }

        /// <summary>
        /// 延时单位：ms、cm、inch
        /// </summary>
        public string DelayUnit
        {
            // A null field, whether set explicitly or left empty by deserialized data, reads as
            // "ms", so callers never see a null unit.
            get { return _delayUnit ?? "ms"; }
            set { _delayUnit = value; }
        }
    }
}
