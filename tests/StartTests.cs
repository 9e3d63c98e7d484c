/*
 * Checks the control's start-up state and its toolbar. The job combo shows '流程1', a saved operator
 * set is loaded by the next control, and choosing a job sets Selectjobname. The fold button
 * collapses and restores the result panel, the display dialog switches among eight layouts and
 * writes the choice to Project.dat, and the operator dialog adds, selects, runs and clears
 * operators. Dialogs open through Host.OpenDialog so their modal loop keeps running while the test
 * drives them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChoiceTech.Halcon.Control;
using Xunit;

namespace ZenviNo.Tests
{
    [Collection("ui")]
    public class StartTests
    {
        private readonly Host host;

        public StartTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void StartShowsJobAndSavesOperatorSetThatTheNextControlLoads()
        {
            // Checked before ResetOp1, so the list and text are what the control itself holds.
            Assert.Equal(new[] { "流程1" }, host.Ui(() => host.Control.Cthreadname.Items.Cast<string>().ToArray()));
            Assert.Equal("流程1", host.Ui(() => host.Control.Cthreadname.Text));
            host.ResetOp1();
            host.Ui(() => host.Control.cloneobject.SaveOperate(host.Control));
            // Relative to the temp working directory: MainOpera folder, current scheme title,
            // .zalbeto.
            string path = @".\KinTai\Vision\Config\Project\MainOpera\" + Project.Instance.configuration.ProgramTitle + ".zalbeto";
            Assert.True(File.Exists(path));
            host.Restart();
            Assert.Equal("op1", host.Control.cloneobject.visionOperates.Single().Operatename);
        }

        [Fact]
        public void ChoosingJobInComboSetsSelectjobname()
        {
            // Cleared first, and the selection moves off index 0 and back, so the change fires
            // even if index 0 was already selected.
            Project.Instance.curEngine.Selectjobname = "";
            host.Ui(() =>
            {
                host.Control.Cthreadname.SelectedIndex = -1;
                host.Control.Cthreadname.SelectedIndex = 0;
            });
            Assert.Equal("流程1", Project.Instance.curEngine.Selectjobname);
        }

        [Fact]
        public void FoldHidesResultPanelAndUnfoldBringsItBack()
        {
            SplitContainer split = Host.Field<SplitContainer>(host.Control, "splitContainer1");
            // The same button toggles, so two clicks must show the panel again.
            host.Click("toolStripButton4");
            Assert.True(host.Ui(() => split.Panel2Collapsed));
            host.Click("toolStripButton4");
            Assert.False(host.Ui(() => split.Panel2Collapsed));
        }

        /// <summary>
        /// Each case pairs a FromType with the layout field that must become visible and its pane
        /// count; NineOne uses the single hWindow_Final1.
        /// </summary>
        [Theory]
        [InlineData(FromType.OneFrom, "c_OneImage1", 1)]
        [InlineData(FromType.TwoFrom, "c_TwoImage1", 2)]
        [InlineData(FromType.ThreeFrom, "c_ThreeImage1", 3)]
        [InlineData(FromType.FourFrom, "c_FourImage1", 4)]
        [InlineData(FromType.SixfromO, "c_SixImageo1", 6)]
        [InlineData(FromType.SixfromT, "c_SixImaget1", 6)]
        [InlineData(FromType.Ninefrom, "c_NineImage1", 9)]
        [InlineData(FromType.NineOne, "hWindow_Final1", 1)]
        public void DisplaySettingsSwitchesLayoutAndKeepsIt(FromType fromType, string shown, int panes)
        {
            UI_ImageUISet dialog = host.OpenDialog<UI_ImageUISet>("toolStripButton5");
            host.Ui(() =>
            {
                // The list index is cast as the enum value, so the list order must match FromType.
                dialog.lst_fromtype.SelectedIndex = (int)fromType;
                dialog.btn_ok.PerformClick();
            });
            Control layout = Host.Field<Control>(host.Control, shown);
            Assert.True(host.Ui(() => layout.Visible));
            // Every HWindow_Final under the layout, tags sorted; apart from NineOne they must run
            // from '1' to the pane count.
            string[] tags = host.Ui(() => Panes(layout).Select(p => (string)p.Tag).OrderBy(t => t).ToArray());
            if (fromType != FromType.NineOne)
                Assert.Equal(Enumerable.Range(1, panes).Select(i => i.ToString()).ToArray(), tags);
            // UNbinding is true only for the single-window layout.
            Assert.Equal(fromType == FromType.NineOne, host.Control.UNbinding);
            // The chosen FromType must already be in Project.dat, read back as a Project with
            // BinaryFormatter.
            using (Stream stream = File.OpenRead(@".\KinTai\Vision\Config\Project\Project.dat"))
                Assert.Equal(fromType, ((Project)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream)).FromType);
        }

        /// <summary>
        /// A window counts as one pane and is not searched further; any other control yields its
        /// children's panes.
        /// </summary>
        private static HWindow_Final[] Panes(Control c) =>
            c is HWindow_Final w ? new[] { w } : c.Controls.Cast<Control>().SelectMany(Panes).ToArray();

        [Fact]
        public void OperatorSettingsAddsOnceClearsAndChoosesResultModule()
        {
            host.ResetOp1();
            UI_Operateset dialog = host.OpenDialog<UI_Operateset>("toolStripButton6");
            host.Ui(() =>
            {
                dialog.txt_name.Text = "op2";
                // Adding the same name twice must leave only one op2.
                dialog.btn_add.PerformClick();
                dialog.btn_add.PerformClick();
                dialog.lst_opera.SelectedIndex = 1;
                // The module is picked by its text; running stores it in op2's _Modelname and
                // makes op2 the control's Operatetool.
                dialog.cmb_result.SelectedIndex = dialog.cmb_result.Items.IndexOf("采集图像1");
                dialog.btn_run.PerformClick();
            });
            Assert.Equal(new[] { "op1", "op2" }, host.Ui(() => dialog.lst_opera.Items.Cast<string>().ToArray()));
            Assert.Equal(new[] { "采集图像1", "斑点分析1" }, host.Ui(() => dialog.cmb_result.Items.Cast<string>().ToArray()));
            Assert.Equal("采集图像1", Host.Field<string>(host.Control.cloneobject.visionOperates[1], "_Modelname"));
            Assert.Same(host.Control.cloneobject.visionOperates[1], host.Control.Operatetool);
            // Clear empties the whole set, not only the selected operator.
            host.Ui(() => dialog.btn_clear.PerformClick());
            Assert.Empty(host.Control.cloneobject.visionOperates);
            host.Ui(() => dialog.Close());
        }
    }
}
