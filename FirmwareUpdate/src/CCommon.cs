/*
 * Looks up interface text by key and current language in a shared table, and shows message boxes
 * built from it. LangType and LangDt must be set before any call, because GetText reads both
 * directly.
 */
using System.Data;
using System.Windows.Forms;

namespace FirmwareUpdate
{
    public class CCommon
    {
        /// <summary>
        /// 语言：L001 中文, L003 English
        /// </summary>
        public static string LangType;
        /// <summary>
        /// Update.XML 的文字表 (cname, ctext, langid)
        /// </summary>
        public static DataTable LangDt;

        public static string GetText(string textIndex)
        {
            // A key with no row for the language yields an empty string, which leaves the box text
            // or title blank; when several rows match, the first one is used.
            DataRow[] drs = LangDt.Select("cname='" + textIndex + "' and langid='" + LangType + "'");
            if (drs.Length == 0) return "";
            return drs[0]["ctext"].ToString();
        }

        #region 消息框
        public static DialogResult ShowTips(string textNo)
        {
            return MessageBox.Show(GetText(textNo), GetText("C0001"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static DialogResult ShowYesNoQuestion(string textNo)
        {
            return MessageBox.Show(GetText(textNo), GetText("C0001"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion
    }
}
