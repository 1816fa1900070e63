/*
 * Formats byte arrays as uppercase hex text for log lines and checksum parsing, and writes the
 * global system settings to Config.ini beside the executable as binary-serialized bytes, not INI
 * text.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevOpt
{
    public class CCommon
    {
        /// <summary>
        /// 字节数组转十六进制字符串（日志用），如 "55 FF 07 F2"
        /// </summary>
        public static string ByteToString(byte[] data, int len)
        {
            StringBuilder sb = new StringBuilder();
            // Only the first len bytes are read, so a len of 0 gives an empty string and a len
            // above data.Length throws.
            for (int i = 0; i < len; i++)
            {
                if (i > 0) sb.Append(' ');
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 从arr[len-1]到arr[0]依次输出两位十六进制，如 [0x04,0x00] -> "0004"
        /// </summary>
        public static string ByteArrToStr(byte[] arr, int len)
        {
            StringBuilder sb = new StringBuilder();
            // Walking from the end undoes GetByteData's reversal, so [0x0A,0x01] gives "010A",
            // which parses in base 16 to 266.
            for (int i = len - 1; i >= 0; i--)
            {
                sb.Append(arr[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 保存系统设置到Config.ini
        /// </summary>
        public static void SaveSystemSet()
        {
            byte[] datas = ObjHelper.SerializeObject(CSysMess.SystemSet);
            File.WriteAllBytes(Application.StartupPath + "\\Config.ini", datas);
        }
    }
}
