/*
 * Sets up startup state. Both tool types are registered under the plugin names the default job
 * refers to. Then either the saved scheme named by the configured program title is loaded, or a
 * default scheme is built, made current and saved; it has one job with an acquisition tool
 * followed by a blob tool. Finally the cameras found are attached to whichever scheme is current.
 */
using System.IO;

namespace ZenviNo
{
    /// <summary>
    /// 平台启动
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 注册工具插件，加载保存的方案（没有时建默认方案：流程1 = 采集图像 → 斑点分析），加入找到的相机
        /// </summary>
        public static void Main()
        {
            PluginSerice.s_PluginDic["采集图像"] = new PluginsInfo { ModuleObjType = typeof(ImageAcquisition), ModuleFormType = typeof(UI_Base) };
            PluginSerice.s_PluginDic["斑点分析"] = new PluginsInfo { ModuleObjType = typeof(BlobAnalysis), ModuleFormType = typeof(UI_Base) };
            Project project = Project.Instance;
            string path = Solution.SolutionPath(project.configuration.ProgramTitle);
            if (File.Exists(path))
            {
                Project.LoadProject(path);
            }
            else
            {
                // The title parts give id and name, so "3^A" yields schemeID 3 and schemeName A,
                // and the default scheme is later saved under that same title.
                string[] title = project.configuration.ProgramTitle.Split('^');
                Solution solution = new Solution { schemeID = int.Parse(title[0]), schemeName = title[1], Selectjobname = "流程1" };
                Cthread job = new Cthread { jobName = "流程1" };
                job.ProjectInfo.ProjectName = "流程1";
                job.L_toolList.Add(new ImageAcquisition { jobName = "流程1", ModuleParam = new ModuleParam { ModuleName = "采集图像1", PluginName = "采集图像" } });
                job.L_toolList.Add(new BlobAnalysis { jobName = "流程1", ModuleParam = new ModuleParam { ModuleName = "斑点分析1", PluginName = "斑点分析" } });
                solution.L_jobList.Add(job);
                project.L_engineList.Add(solution);
                project.curEngine = solution;
                Project.SaveParam();
            }
            project.curEngine.g_AcqDeviceList = FolderCamera.FindCameras();
        }
    }
}
