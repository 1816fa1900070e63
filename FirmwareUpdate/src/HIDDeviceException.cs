/*
 * Defines the exception type for device errors. Every message starts with "Msg:", and
 * GenerateWithWinError also appends the last Win32 error code as eight hex digits.
 */
using System;
using System.Runtime.InteropServices;

namespace FirmwareUpdate
{
    public class HIDDeviceException : ApplicationException
    {
        public HIDDeviceException(string strMessage)
            : base(strMessage)
        {
        }

        /****************************************************************************
         * 函 数 名：
         * 功    能：根据提示信息和Win32中的GetLastError的值构造一个异常
         * 参    数：
         *         @strMessage: 提示信息
        ****************************************************************************/
        public static HIDDeviceException GenerateWithWinError(string strMessage)
        {
            // GetLastWin32Error returns the code saved by the most recent P/Invoke call marked
            // with SetLastError, so call this right after the failing call, before any other
            // interop runs.
            return new HIDDeviceException(string.Format("Msg:{0} WinEr:{1:X8}",
                strMessage, Marshal.GetLastWin32Error()));
        }

        /****************************************************************************
         * 函 数 名：GenerateError
         * 功    能：构造异常
         * 参    数：
         *         @strMessage: 提示信息
        ****************************************************************************/
        public static HIDDeviceException GenerateError(string strMessage)
        {
            return new HIDDeviceException(string.Format("Msg:{0}",
                strMessage));
        }
    }
}
