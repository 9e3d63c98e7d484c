/*
 * Holds the serializable system settings, a static root path, an error log and a process-wide exit
 * flag. Log.SaveError builds its folder from Configuration.Systempath when it is called, so errors
 * go under whatever root that field holds at that moment.
 */
using System;
using System.IO;

namespace ZenviNo
{
    /// <summary>
    /// 系统配置
    /// </summary>
    [Serializable]
    public class Configuration
    {
        /// <summary>
        /// KinTai 目录所在的根（两个字符，方案和操作类文件名中的 id 按此长度定位）
        /// </summary>
        public static string Systempath = "./";

        /// <summary>
        /// 当前方案 "{id}^{名称}"
        /// </summary>
        public string ProgramTitle = "1^默认方案";

        /// <summary>
        /// 退出时保存
        /// </summary>
        public bool saveWhenExit = true;

        /// <summary>
        /// 停靠布局文件
        /// </summary>
        public string layoutFilePath = string.Empty;
    }

    /// <summary>
    /// 日志
    /// </summary>
    public static class Log
    {
        private static readonly object sync = new object();

        public static void SaveError(Exception ex)
        {
            // The lock stops concurrent callers from interleaving their appends. Any failure to
            // create the folder or write the file is swallowed, so logging does not throw back
            // into the caller.
            lock (sync)
            {
                try
                {
                    string dir = Configuration.Systempath + @"\KinTai\Vision\Log";
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(dir + @"\Error.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "    " + ex + Environment.NewLine);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// 机器状态
    /// </summary>
    public static class Machine
    {
        public static bool willExit = false;
    }
}
