/*
 * Creates, opens and deletes schemes through the control and checks the Vision and MainOpera
 * files, the current scheme id and title, and that the operator set follows the scheme. After each
 * switch it runs once and waits for OK. The whole sequence runs with Configuration.Systempath set
 * to the full current directory, put back to './' afterwards.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenviNo.Tests
{
    [Collection("ui")]
    public class SchemeTests
    {
        private readonly Host host;

        public SchemeTests(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// Names from both folders, sorted, so lists taken before and after a delete compare in
        /// order.
        /// </summary>
        private static string[] Files() =>
            Directory.GetFiles("KinTai/Vision/Config/Project/Vision").Concat(Directory.GetFiles("KinTai/Vision/Config/Project/MainOpera"))
                .Select(Path.GetFileName).OrderBy(f => f).ToArray();

        private string[] Operators() => host.Control.cloneobject.visionOperates.Select(o => o.Operatename).ToArray();

        private void RunOnceGivesOk()
        {
            // Blanked so an OK left from an earlier run cannot end the wait.
            host.Ui(() => host.Control.hWindow_Final1.Resulestrtex = "");
            host.Click("toolStripButton2");
            host.Wait(() => host.Control.hWindow_Final1.Resulestrtex == "OK");
            // 结果文字在运行中就到了：等这次运行结束，下一次执行一次才不会在它收尾时丢掉
            host.Wait(() => host.Control.Operatetool.GetRunstate() == RunState.Stop);
        }

        [Fact]
        public void CreateOpenAndDeleteSchemesUnderARootOfAnyLength()
        {
            // 根目录取当前目录的完整路径（同一个文件夹，长度不是两个字符）
            Configuration.Systempath = System.Environment.CurrentDirectory;
            // finally puts back the relative root even when an assertion fails, since the static
            // setting would otherwise reach other tests.
            try
            {
                CreateOpenAndDeleteSchemes();
            }
            finally
            {
                Configuration.Systempath = "./";
            }
        }

        private void CreateOpenAndDeleteSchemes()
        {
            Host.SetImages(Host.Blobs(10, 20, 30));
            host.ResetOp1();
            // Scheme 2 becomes current, and its .solution and .zalbeto files are named
            // '<id>^<name>'.
            host.Ui(() => host.Control.CreateScheme(2, "方案B"));
            Assert.Equal("2^方案B", Project.Instance.configuration.ProgramTitle);
            Assert.Contains("2^方案B.solution", Files());
            Assert.Contains("2^方案B.zalbeto", Files());

            // 新的启动打开方案 2 及其操作类
            host.Restart();
            // A fresh control opens scheme 2 with the saved op1, so the choice was persisted.
            Assert.Equal(2, Project.Instance.curEngine.schemeID);
            Assert.Equal(new[] { "op1" }, Operators());
            RunOnceGivesOk();
            host.Ui(() =>
            {
                // op2 is saved only into scheme 2, so opening scheme 1 must bring back just op1.
                host.Control.NewViperator("op2");
                host.Control.cloneobject.SaveOperate(host.Control);
            });

            host.Ui(() => host.Control.OpenScheme(1));
            Assert.Equal(1, Project.Instance.curEngine.schemeID);
            Assert.Equal("1^默认方案", Project.Instance.configuration.ProgramTitle);
            Assert.Equal(new[] { "op1" }, Operators());
            RunOnceGivesOk();

            string[] before = Files();
            // An unknown id changes no files.
            host.Ui(() => host.Control.DeleteScheme(99));
            Assert.Equal(before, Files());
            host.Ui(() => host.Control.DeleteScheme(2));
            // Deleting scheme 2 removes exactly the '2^' files and its engine entry, while scheme
            // 1 stays usable.
            Assert.Equal(before.Where(f => !f.StartsWith("2^")).ToArray(), Files());
            Assert.Contains("1^默认方案.solution", Files());
            Assert.DoesNotContain(Project.Instance.L_engineList, s => s.schemeID == 2);
            RunOnceGivesOk();
        }
    }
}
