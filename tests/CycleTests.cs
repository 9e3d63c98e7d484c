/*
 * Exercises the cyclic run of a vision operator and the job editor on the shared UI host. Starting
 * a cycle copies the job under a '*'-prefixed name, a second start is refused, stopping halts
 * image delivery, and ClearDemoJoe removes the copy from the combo and the editor tabs. The class
 * also checks that an unreadable or unsavable operator-set file gives a load-failure box and an
 * empty set, and leaves the file untouched. FromClose is run in child processes to see whether
 * closing saves and exits or returns. Image folder, Project.Instance and the operator set are
 * shared with the other 'ui' classes, so each test resets what it relies on first.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZenviNo.Tests
{
    /// <summary>
    /// Joins the 'ui' collection, so xUnit hands this class the same Host as the other UI classes
    /// and runs them one after another rather than in parallel.
    /// </summary>
    [Collection("ui")]
    public class CycleTests
    {
        private readonly Host host;

        public CycleTests(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// Reads the job names in the combo on the UI thread; a running cycle's copy shows up here
        /// as '*op1'.
        /// </summary>
        private string[] Combo() => host.Ui(() => host.Control.Cthreadname.Items.Cast<string>().ToArray());

        /// <summary>
        /// Returns the captions of the job editor singleton's tabs, one per job opened in it.
        /// </summary>
        private string[] Tabs() => host.Ui(() => UI_Job.M_instance.tbc_jobs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());

        [Fact]
        public void RunCycleCopiesJobRefusesSecondStartStopsFlushesAndClears()
        {
            // Two files in the Image folder, while the wait below needs three Alineimage events.
            Host.SetImages(Host.Blobs(10, 20, 30), Host.Blobs(60, 100, 20));
            VisionOperate op = host.ResetOp1();
            int images = 0;
            // Counts every image announced through the static Alineimage event; it is unsubscribed
            // before the final comparison so it stops counting.
            C_KTvision.showImage counter = (i, img) => images++;
            C_KTvision.Alineimage += counter;
            // RunCycle(0) registers the copied job as '*op1' next to '流程1' before the call
            // returns, which the combo check relies on.
            host.Ui(() => op.RunCycle(0));
            Assert.Equal(new[] { "流程1", "*op1" }, Combo());
            host.Wait(() => images >= 3);
            // A second start while the cycle runs must be refused, and the refusal must be the
            // last output line.
            host.Ui(() => op.RunCycle(0));
            Assert.EndsWith("流程正在运行，请勿重复开启", host.LastOutput());
            host.Ui(() => op.RunStop());
            // Counts are taken one 300 ms pause after the stop and compared after a second pause;
            // any change means frames kept coming.
            Thread.Sleep(300);
            int stopped = images;
            Thread.Sleep(300);
            C_KTvision.Alineimage -= counter;
            Assert.Equal(stopped, images);

            // Kept so that after Flushedjob the job under '*op1' can be shown to be a new object
            // with the same ProjectID.
            Cthread copy = Cthread.FindJobByName("*op1");
            host.Ui(() => op.Flushedjob());
            Assert.NotSame(copy, Cthread.FindJobByName("*op1"));
            Assert.Equal(copy.ProjectInfo.ProjectID, Cthread.FindJobByName("*op1").ProjectInfo.ProjectID);

            // Opens the editor so the copy gets its own tab, which ClearDemoJoe must then remove
            // along with the combo entry.
            host.Click("toolStripButton1");
            Assert.Contains("*op1", Tabs());
            host.Ui(() => host.Control.ClearDemoJoe());
            Assert.Equal(new[] { "流程1" }, Combo());
            Assert.Equal(new[] { "流程1" }, Tabs());

            // 退出时操作类转为编辑（FromClose）：按记下的 id 清除复制的流程及其页（不在第一页），操作类保留
            op = host.ResetOp1();
            // Start and stop at once, so the copy exists but no run is active when the editor is
            // shown.
            host.Ui(() => op.RunCycle(0));
            host.Ui(() => op.RunStop());
            host.Ui(() => F_Main.M_instance.Hide());
            host.Click("toolStripButton1");
            Assert.Equal(new[] { "流程1", "*op1" }, Tabs());
            // Set directly instead of through RunStop; afterwards jobidlist must be empty and the
            // same operator instance must be the only one left.
            op.RunMode = RunMode.Edit;
            host.Ui(() => host.Control.ClearDemoJoe());
            Assert.Equal(new[] { "流程1" }, Combo());
            Assert.Equal(new[] { "流程1" }, Tabs());
            Assert.Empty(Project.Instance.jobidlist);
            Assert.Same(op, host.Control.cloneobject.visionOperates.Single());
            host.Ui(() => F_Main.M_instance.Hide());
        }

        [Fact]
        public void EditorListsJobToolsAndRunsJobContinuously()
        {
            Host.SetImages(Host.Blobs(10, 20, 30));
            host.ResetOp1();
            host.Click("toolStripButton1");
            Assert.True(host.Ui(() => F_Main.M_instance.Visible));
            Assert.Equal(new[] { "流程1" }, Tabs());
            Assert.Equal(new[] { "采集图像1", "斑点分析1" }, host.Ui(() => UI_Job.M_instance.tbc_jobs.TabPages[0].Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray()));
            host.Ui(() => host.Control.hWindow_Final1.ClearWindow());
            host.Ui(() => UI_Job.M_instance.btn_runLoop.PerformClick());
            Assert.Equal(RunMode.Cycle, Cthread.FindJobByName("流程1").RunMode);
            host.Wait(() => host.Control.hWindow_Final1.h_Image != null);
            host.Ui(() => UI_Job.M_instance.btn_runLoop.PerformClick());
            Assert.Equal(RunMode.Edit, Cthread.FindJobByName("流程1").RunMode);
            Assert.Equal("连续运行", host.Ui(() => UI_Job.M_instance.btn_runLoop.Text));
            host.Ui(() => F_Main.M_instance.Close());
            Assert.False(host.Ui(() => F_Main.M_instance.Visible || F_Main.M_instance.IsDisposed));
        }

        [Fact]
        public void CorruptOrForeignOperatorSetShowsLoadFailureGivesEmptySetAndKeepsFile()
        {
            // Relative to the host's temp working directory: MainOpera folder, current scheme
            // title, .zalbeto extension.
            string path = @".\KinTai\Vision\Config\Project\MainOpera\" + Project.Instance.configuration.ProgramTitle + ".zalbeto";
            host.ResetOp1();
            // Replaces the saved set with plain text that cannot be read as one, then starts a
            // control that loads it.
            File.WriteAllText(path, "坏文件");
            host.Restart();
            Assert.Equal("加载项目失败", host.Ui(() => UI_MessageBox.Instance.lbl_info.Text));
            Assert.True(host.Ui(() => UI_MessageBox.Instance.Visible));
            Assert.Empty(host.Control.cloneobject.visionOperates);
            // The failed load must neither delete nor overwrite the file.
            Assert.Equal("坏文件", File.ReadAllText(path));
            host.Ui(() => UI_MessageBox.Instance.Hide());

            // 操作类集合里有项目不保存的类型：不读入
            VisionOperate op = host.ResetOp1();
            // A StringBuilder in the private lockobje field gives the operator a member of a type
            // the project does not save.
            typeof(VisionOperate).GetField("lockobje", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(op, new System.Text.StringBuilder("外来类型"));
            host.Ui(() => host.Control.cloneobject.SaveOperate(host.Control));
            host.Restart();
            Assert.True(host.Ui(() => UI_MessageBox.Instance.Visible));
            Assert.Empty(host.Control.cloneobject.visionOperates);
            host.Ui(() => UI_MessageBox.Instance.Hide());
        }

        /// <summary>
        /// 在子进程里启动控件并调用 FromClose
        /// </summary>
        private static (bool returned, bool exited, string dir) Close(string mode)
        {
            // The folder name is fixed per mode, so it is reused across runs and the files the
            // child writes can be checked afterwards.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zenvino-close-" + mode)).FullName;
            // Runs the test executable under mono with 'close' and the mode as arguments, with its
            // standard output captured.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "ZenviNo.Tests.exe") + "\" close " + mode)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process child = Process.Start(info))
            {
                // Waits up to 30 s and kills a child still running; 'returned' in its output means
                // FromClose came back instead of ending the process.
                bool exited = child.WaitForExit(30000);
                if (!exited) child.Kill();
                return (child.StandardOutput.ReadToEnd().Contains("returned"), exited, dir);
            }
        }

        [Fact]
        public void FromCloseSavesAndExitsOrAsksFirst()
        {
            // Both layout files beside the executable are deleted first, so finding them
            // afterwards shows the 'save' close wrote them.
            string layout = Path.Combine(Application.StartupPath, "常规布局.config");
            string dock = Path.Combine(Application.StartupPath, "DockPanel.config");
            File.Delete(layout);
            File.Delete(dock);
            // 'save' must end the process inside FromClose and leave the layout files, the default
            // scheme's operator set and Project.dat.
            var save = Close("save");
            Assert.True(save.exited);
            Assert.False(save.returned);
            Assert.True(File.Exists(layout) && File.Exists(dock));
            Assert.True(File.Exists(Path.Combine(save.dir, "KinTai/Vision/Config/Project/MainOpera/1^默认方案.zalbeto")));
            Assert.True(File.Exists(Path.Combine(save.dir, "KinTai/Vision/Config/Project/Project.dat")));

            // With 'cancel' FromClose returns and the child exits on its own; with 'ok' the
            // process ends without returning.
            var cancel = Close("cancel");
            Assert.True(cancel.exited && cancel.returned);
            var ok = Close("ok");
            Assert.True(ok.exited);
            Assert.False(ok.returned);
        }
    }
}
