/*
 * Runs a single operator once and checks what reaches the screen. That covers the image and
 * overlays in the single window or one pane of the nine-pane layout, the point labels, the result
 * table with coordinates converted by origin and scale, and the OK/NG text and color. It also
 * covers failures: a blank image gives red NG and no rows, an empty folder gives NG plus an output
 * message, and an unknown job id leaves the operator able to run again. Overlay and label lists
 * are read from HWindow_Final's private fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ChoiceTech.Halcon.Control;
using HalconDotNet;
using Xunit;

namespace ZenviNo.Tests
{
    [Collection("ui")]
    public class RunTests
    {
        private readonly Host host;

        public RunTests(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// Each row becomes its subitem texts: operator name, then the two converted coordinates.
        /// </summary>
        private string[][] Table() => host.Ui(() => Host.Field<ListView>(host.Control, "listView1").Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());

        /// <summary>
        /// Every drawn object with its color, in drawing order.
        /// </summary>
        private static List<KeyValuePair<HObject, Color>> Objects(HWindow_Final window) => Host.Field<List<KeyValuePair<HObject, Color>>>(window, "objects");

        /// <summary>
        /// Keeps only each label's text, dropping its position and color.
        /// </summary>
        private static string[] Strings(HWindow_Final window) => Host.Field<List<Tuple<int, int, Color, string>>>(window, "strings").Select(s => s.Item4).ToArray();

        [Fact]
        public void RunOnceShowsImageOverlaysResultTableOkAndLog()
        {
            Host.SetImages(Host.Blobs(10, 20, 30));
            VisionOperate op = host.ResetOp1();
            // With origin (10, 5) and scales (2, 0.5), the blob at row 24.5, column 34.5 gives X =
            // (34.5 − 5) × 0.5 = 14.75 and Y = (24.5 − 10) × 2 = 29.
            op.OringinX = 10;
            op.OringinY = 5;
            op.ScaleX = 2;
            op.ScaleY = 0.5;
            string shown = null;
            // Keeps the last string raised through the static Showstr event.
            C_KTvision.showstr handler = (i, s) => shown = s;
            C_KTvision.Showstr += handler;
            // 流程编辑窗体打开着，跨线程访问控件时抛出：运行线程只能经界面线程改按钮和日志
            host.Click("toolStripButton1");
            // With the check on, touching a control from the run thread throws; finally turns it
            // off again even when the run fails.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                host.RunOnce(op);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                host.Ui(() => F_Main.M_instance.Hide());
            }
            C_KTvision.Showstr -= handler;
            HWindow_Final window = host.Control.hWindow_Final1;
            window.h_Image.GetImageSize(out int width, out int height);
            Assert.Equal(new[] { 160, 120 }, new[] { width, height });
            // One region then one contour for the single blob.
            Assert.Equal(new[] { "HRegion", "HXLDCont" }, Objects(window).Select(o => o.Key.GetType().Name).ToArray());
            // The label is the centre as (row, column): a 30-pixel square at row 10, column 20
            // spans rows 10–39 and columns 20–49.
            Assert.Equal("(24.50,34.50)", Strings(window).Single());
            // X 坐标列取 Q_Y（列），Y 坐标列取 Q_X（行），都按原点和比例换算
            Assert.Equal(new[] { new[] { "op1", "14.75", "29" } }, Table());
            // 状态监控再取一次结果，不重复换算
            host.Ui(() => Host.Field<ListView>(host.Control, "listView1").Items.Clear());
            // After the table is cleared, CreateTd must refill it on its own; waiting for a row
            // keeps the check from racing the monitor.
            op.CreateTd();
            host.Wait(() => Table().Length > 0);
            Assert.Equal(new[] { new[] { "op1", "14.75", "29" } }, Table());
            Assert.Equal("OK", shown);
            Assert.Equal(Color.Green, window.Resulestr.ForeColor);
            Assert.Contains("流程1 执行OK", host.Control.lbl_output.Text);

            // b.png's squares are centred at (69.5, 109.5) and (17, 17); only these labels remain,
            // and the table then holds two rows.
            Host.SetImages(Host.Blobs(10, 20, 30), Host.Blobs(60, 100, 20, 10, 10, 15));
            host.RunOnce(op);
            Assert.Equal(new[] { "(17.00,17.00)", "(69.50,109.50)" }, Strings(window));
            Assert.Equal(2, Table().Length);

            // 第二个操作类（Index 1，流程 0）执行一次：单窗口显示它自己的图像和 NG
            VisionOperate op2 = host.Ui(() =>
            {
                // A second operator at index 1 with the same result module, selected so the
                // run-once button runs op2.
                host.Control.NewViperator("op2");
                Project.Resultcom(1, "斑点分析1");
                host.Control.Selectoperarun(1);
                return host.Control.cloneobject.visionOperates[1];
            });
            // An image with no squares, so op2 finds no blob.
            Host.SetImages(Host.Blobs());
            host.RunOnce(op2);
            Assert.Same(op2.himage, window.h_Image);
            Assert.Equal("NG", window.Resulestrtex);
            Assert.Equal(Color.Red, window.Resulestr.ForeColor);
        }

        [Fact]
        public void RunOnceInNinePanesGoesToOperatorsPane()
        {
            Host.SetImages(Host.Blobs(10, 20, 30));
            VisionOperate op = host.ResetOp1(FromType.Ninefrom);
            // Pane tags run from '1' to '9'; 5 must send the result to the pane tagged '5' only.
            op.OperateImnum = 5;
            host.RunOnce(op);
            HWindow_Final[] panes = host.Ui(() => C_NineImage.M_instance.tableLayoutPanel1.Controls.OfType<HWindow_Final>().ToArray());
            HWindow_Final pane = panes.Single(p => (string)p.Tag == "5");
            Assert.NotNull(pane.h_Image);
            Assert.Equal("OK", pane.Resulestrtex);
            Assert.Equal("op1", pane.Operatext);
            Assert.All(panes.Where(p => p != pane), p => Assert.Null(p.h_Image));
            // 原点十字（红）、区域（绿）、轮廓（蓝）；panel1 里七个布局控件都匹配，所以每个图形画了七次
            Assert.Equal(new[] { "Red", "Green", "Blue" }, Objects(pane).Select(o => o.Value.Name).Distinct().ToArray());
            // Clears every pane so later tests find no images left in the nine-pane layout.
            host.Ui(() => host.Control.ClearAllWindow());
        }

        [Fact]
        public void NoShapeGivesRedNgEmptyFolderGivesMessageAndMissingJobKeepsOperatorReady()
        {
            // A blank image gives no blob, so red NG and no table row.
            Host.SetImages(Host.Blobs());
            VisionOperate op = host.ResetOp1();
            host.RunOnce(op);
            Assert.Equal("NG", host.Control.hWindow_Final1.Resulestrtex);
            Assert.Equal(Color.Red, host.Control.hWindow_Final1.Resulestr.ForeColor);
            Assert.Empty(Table());

            Host.SetImages();
            // Blanked so the NG checked below comes from this run.
            host.Ui(() => host.Control.hWindow_Final1.Resulestrtex = "");
            host.RunOnce(op);
            Assert.Equal("NG", host.Control.hWindow_Final1.Resulestrtex);
            Assert.EndsWith("图像路径下无有效图像文件", host.LastOutput());

            // 流程 id 已不存在：这次不运行，运行线程留着，下一次照常执行
            host.Ui(() => op.RunOnce(99));
            host.Wait(() => op.RunMode == RunMode.Stop);
            Host.SetImages(Host.Blobs(10, 20, 30));
            host.RunOnce(op);
            Assert.Equal("OK", host.Control.hWindow_Final1.Resulestrtex);
        }
    }
}
