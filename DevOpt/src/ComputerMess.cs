/*
 * Returns the hex digits of the physical address of the first non-loopback network interface that
 * has one, or an empty string.
 */
using System;
using System.Net.NetworkInformation;

namespace DevOpt
{
    /// <summary>
    /// 本机信息
    /// </summary>
    public class ComputerMess
    {
        /// <summary>
        /// 第一块非回环网卡的MAC地址
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Interfaces that report an empty address are skipped as well, so the search
                // continues to the next one.
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                string mac = ni.GetPhysicalAddress().ToString();
                if (mac != "") return mac;
            }
            return "";
        }
    }
}
