using System;
using System.Data;

namespace DevOpt
{
    /// <summary>
    /// 系统全局信息
    /// </summary>
    public class CSysMess
    {
        /// <summary>
        /// 当前设备
        /// </summary>
        public static DevMess Dm { get; set; }

        /// <summary>
        /// 系统设置（Config.ini）
        /// </summary>
        public static SystemSet SystemSet { get; set; }

        /// <summary>
        /// 当前语言的文本表
        /// </summary>
        public static DataTable TextDt { get; set; }

        /// <summary>
        /// 语言：L001 中文，L003 英文
        /// </summary>
        public static string SysLang { get; set; }

        public static string Port { get; set; }
        public static int BaudRate { get; set; }

        public static bool IsAdmin { get; set; }
        public static bool PresetAdmin { get; set; }

        public static string Ver { get; set; }
        public static string VerDate { get; set; }
    }
}
