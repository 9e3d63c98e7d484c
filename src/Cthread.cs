/*
 * Defines a job: an ordered list of tools run against one image source, with per-run result
 * storage and an optional background loop. Run locks the tool list, clears old results and
 * outputs, then runs the tools in order and folds their success into one OK/NG verdict.
 * CreateThread loops Run on folder images until RunMode becomes Edit, and Stop sets that mode
 * before waiting briefly. Static helpers find or remove jobs in the current engine's job list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace ZenviNo
{
    /// <summary>
    /// 流程信息
    /// </summary>
    [Serializable]
    public class ProjectInfo
    {
        /// <summary>
        /// 流程 id，从 0 开始
        /// </summary>
        public int ProjectID;
        public string ProjectName;
    }

    /// <summary>
    /// 流程
    /// </summary>
    [Serializable]
    public class Cthread
    {
        /// <summary>
        /// 流程列表变化时刷新主界面
        /// </summary>
        public static Action Mainshow;

        /// <summary>
        /// 输出信息
        /// </summary>
        public static Action<string, Color> outmes;

        /// <summary>
        /// KT视觉运行标志，打开流程编辑时置 false
        /// </summary>
        public static bool h_kvisionrun = true;

        public string jobName;

        /// <summary>
        /// 显示窗口（窗口 Tag）
        /// </summary>
        public string imageWindowName = "1";

        public ProjectInfo ProjectInfo = new ProjectInfo();

        public List<ToolBase> L_toolList = new List<ToolBase>();

        public RunMode RunMode = RunMode.Edit;

        /// <summary>
        /// This field is not serialized, so it is null after deserialization. The ResultsDic getter
        /// recreates it on first use.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, List<CommonResult>> m_ResultsDic;

        [NonSerialized]
        private Thread m_Thread;

        /// <summary>
        /// 模块名称 → 模块结果
        /// </summary>
        public Dictionary<string, List<CommonResult>> ResultsDic
        {
            get { return m_ResultsDic ?? (m_ResultsDic = new Dictionary<string, List<CommonResult>>()); }
        }

        /// <summary>
        /// 依次运行工具，结果 OK/NG
        /// </summary>
        /// <param name="operaid">操作类序号，流程自行运行时为 -1</param>
        /// <param name="source">图像源</param>
        public void Run(int operaid, ImageSourceMode source)
        {
            // Concurrent Run calls on the same job wait here, so one run's clearing of results
            // cannot overlap another run's tool execution.
            lock (L_toolList)
            {
                Stopwatch sw = Stopwatch.StartNew();
                ResultsDic.Clear();
                // Outputs left from the previous run are dropped before any tool runs, so the
                // tools start this run with empty outputs.
                foreach (ToolBase tool in L_toolList)
                    tool.L_outputs?.Clear();
                bool ok = true;
                foreach (ToolBase tool in L_toolList)
                {
                    try
                    {
                        // With &= every tool still runs after an earlier failure. The verdict is
                        // NG if any tool returns false or throws: true, false, true gives NG. A
                        // thrown exception is logged and counted as false instead of ending the
                        // loop.
                        ok &= tool.Run(this, operaid, source);
                    }
                    catch (Exception ex)
                    {
                        Log.SaveError(ex);
                        ok = false;
                    }
                }
                // Only runs driven by an operation (operaid 0 or more) update the status display.
                // The job's own loop passes -1, so it only writes the timing message.
                if (operaid >= 0)
                    Solution.Showstr?.Invoke(operaid, ok ? "green" : "red", ok ? "OK" : "NG");
                outmes?.Invoke(string.Format("{0} 执行{1}，耗时 {2} ms", jobName, ok ? "OK" : "NG", sw.ElapsedMilliseconds), ok ? Color.Black : Color.Red);
            }
        }

        /// <summary>
        /// 模块的输出类型标签与显示名称
        /// </summary>
        public void GetOutDataType(string moduleName, out List<string> outtype, out List<string> showtype)
        {
            // The first tool with that module name is used. If there is none, both lists come back
            // empty rather than null, and the two lists stay index-aligned with L_outputs.
            ToolBase tool = L_toolList.FirstOrDefault(t => t.ModuleParam.ModuleName == moduleName);
            List<Tuple<string, string, object>> outputs = tool?.L_outputs ?? new List<Tuple<string, string, object>>();
            outtype = outputs.Select(o => o.Item1).ToList();
            showtype = outputs.Select(o => o.Item2).ToList();
        }

        /// <summary>
        /// 按模块名称、类型标签和显示名称取输出，没有时为 null
        /// </summary>
        public object GeOutPutlistdataByName(string moduleName, string outtype, string showtype)
        {
            ToolBase tool = L_toolList.FirstOrDefault(t => t.ModuleParam.ModuleName == moduleName);
            // The result is null when there is no such tool, no outputs list, or no pair that
            // matches both the type tag and the display name.
            return tool?.L_outputs?.FirstOrDefault(o => o.Item1 == outtype && o.Item2 == showtype)?.Item3;
        }

        public object GeOutPutdataByName(string moduleName, string outtype, string showtype)
        {
            return GeOutPutlistdataByName(moduleName, outtype, showtype);
        }

        /// <summary>
        /// 创建流程自己的运行线程：RunMode 不为 Edit 时循环运行，图像经 Solution.CShow 显示
        /// </summary>
        public void CreateThread()
        {
            // Mainshow is raised even when a loop is already alive; in that case the call then
            // returns without starting a second thread.
            Mainshow?.Invoke();
            if (m_Thread != null && m_Thread.IsAlive)
                return;
            m_Thread = new Thread(() =>
            {
                // RunMode is re-read on each pass, so setting it to Edit ends the thread after the
                // current Run. If RunMode is already Edit, the thread exits at once.
                while (RunMode != RunMode.Edit)
                {
                    Run(-1, ImageSourceMode.Folder);
                    Thread.Sleep(10);
                }
            });
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        /// <summary>
        /// 停止流程线程
        /// </summary>
        public void Stop()
        {
            RunMode = RunMode.Edit;
            // Join is skipped when Stop runs on the loop thread itself, since that thread cannot
            // wait for itself. The one-second timeout lets Stop return while a long Run is still
            // finishing.
            if (m_Thread != null && m_Thread != Thread.CurrentThread)
                m_Thread.Join(1000);
        }

        public static Cthread FindJobByID(int id)
        {
            return Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.ProjectInfo.ProjectID == id);
        }

        public static Cthread FindJobByName(string name)
        {
            return Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.jobName == name);
        }

        public static void RemoveJobByID(int id)
        {
            Remove(FindJobByID(id));
        }

        public static void RemoveJobByName(string name)
        {
            Remove(FindJobByName(name));
        }

        /// <summary>
        /// An unknown id or name makes removal a no-op. Otherwise the job's loop is stopped before
        /// the job leaves the list and the main view is refreshed.
        /// </summary>
        private static void Remove(Cthread job)
        {
            if (job == null)
                return;
            job.Stop();
            Project.Instance.curEngine.L_jobList.Remove(job);
            Mainshow?.Invoke();
        }

        /// <summary>
        /// 对象深拷贝
        /// </summary>
        public static class ObjectCopier
        {
            public static T Clone<T>(T source)
            {
                return Cloneobject.DeepCopy(source);
            }
        }
    }
}
