/*
 * Defines a scheme: a numbered, named set of jobs stored in its own id^name.solution file, plus
 * static callbacks through which tools pass images and result text to the display. CloneSolute
 * copies the current scheme under a new id and name and makes the copy current. DeleteSolute
 * removes a scheme's files and entry, and DisposeVisionProgram stops every job of every loaded
 * scheme.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HalconDotNet;

namespace ZenviNo
{
    /// <summary>
    /// 方案
    /// </summary>
    [Serializable]
    public class Solution
    {
        /// <summary>
        /// 把图像交给操作类（操作类序号, 图像）
        /// </summary>
        public static Action<int, HImage> Show;

        /// <summary>
        /// 流程自行运行时显示图像（流程名称, 图像）
        /// </summary>
        public static Action<string, HImage> CShow;

        /// <summary>
        /// 显示结果文字（操作类序号, 颜色, 文字）
        /// </summary>
        public static Action<int, string, string> Showstr;

        /// <summary>
        /// 流程编辑窗体已打开
        /// </summary>
        public static bool starfrom = false;
        public static bool Openfromed = false;

        public string schemeName = string.Empty;

        public int schemeID;

        public List<Cthread> L_jobList = new List<Cthread>();

        /// <summary>
        /// 启动时找到的相机
        /// </summary>
        [NonSerialized]
        public List<CamerBase> g_AcqDeviceList = new List<CamerBase>();

        /// <summary>
        /// 选中的流程
        /// </summary>
        public string Selectjobname = string.Empty;

        /// <summary>
        /// 方案文件 "{id}^{名称}.solution"
        /// </summary>
        internal static string SolutionPath(string programTitle)
        {
            // Title 2^Line gives the file Vision\2^Line.solution under the system path.
            return Configuration.Systempath + @"\KinTai\Vision\Config\Project\Vision\" + programTitle + ".solution";
        }

        /// <summary>
        /// 复制当前方案为 id/名称，设为当前方案并保存
        /// </summary>
        public static void CloneSolute(int id, string name)
        {
            Project project = Project.Instance;
            Solution copy = Cloneobject.DeepCopy(project.curEngine);
            copy.schemeID = id;
            copy.schemeName = name;
            // The copy shares the current scheme's camera list object.
            copy.g_AcqDeviceList = project.curEngine.g_AcqDeviceList;
            // Any entry with this id is replaced, so cloning onto id 3 overwrites scheme 3 in
            // memory.
            project.L_engineList.RemoveAll(s => s.schemeID == id);
            project.L_engineList.Add(copy);
            project.curEngine = copy;
            project.configuration.ProgramTitle = id + "^" + name;
            Project.SaveParam();
        }

        /// <summary>
        /// 删除方案文件及其条目
        /// </summary>
        public static void DeleteSolute(int id)
        {
            string dir = Configuration.Systempath + @"\KinTai\Vision\Config\Project\Vision";
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir))
                {
                    // Files are matched by the text before the first ^, so id 1 matches
                    // 1^A.solution but not 12^B.solution.
                    if (Path.GetFileName(file).Split('^')[0] == id.ToString())
                        File.Delete(file);
                }
            }
            // The entry is removed even when no matching file existed.
            Project.Instance.L_engineList.RemoveAll(s => s.schemeID == id);
        }

        /// <summary>
        /// 停止所有流程线程
        /// </summary>
        public static void DisposeVisionProgram()
        {
            // Covers every loaded scheme, not only the current one.
            foreach (Solution solution in Project.Instance.L_engineList)
                foreach (Cthread job in solution.L_jobList)
                    job.Stop();
        }
    }
}
