/*
 * Keeps the running user's id in one static field that Main and the tests set, and appends error
 * lines, one per call, to the log beside the executable.
 */
using System;
using System.IO;

namespace FenlaLix.KQ
{
    public class GlobalVar
    {
        /// <summary>
        /// 运行计算的用户
        /// </summary>
        public static string G_UserId = "";

        /// <summary>
        /// 把时间、用户和错误信息追加到程序目录下的 ErrorLog.txt。
        /// </summary>
        public static void writeReturnErrorCode(string strReturnMsg, string strUserId)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + strUserId + "  " + strReturnMsg + Environment.NewLine);
        }
    }
}
