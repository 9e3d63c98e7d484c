/*
 * Provides the one fixture that every 'ui' test class shares. It moves the process into a fresh
 * temp working directory, writes test images, and runs a form holding a C_KTvision on its own STA
 * thread with a message loop. Tests reach the controls only through Ui and Wait, which run code on
 * that thread with Form.Invoke, and through Click and OpenDialog, which press toolbar buttons
 * found by field name via reflection. ResetOp1 and Restart put the control into known states;
 * Restart swaps in a new control so saved data is loaded again. Nothing is disposed, so state
 * carries over between tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZenviNo.Tests
{
    /// <summary>
    /// 宿主：在一个界面线程上把 C_KTvision 放到窗体上，工作目录是新的临时目录。
    /// </summary>
    public sealed class Host : IDisposable
    {
        /// <summary>
        /// Both folders sit beside the executable, not in the temp working directory, so they are
        /// replaced on each use instead of starting empty.
        /// </summary>
        public static readonly string ImageDir = Path.Combine(Application.StartupPath, "Image");
        public static readonly string CameraDir = Path.Combine(Application.StartupPath, "Camera", "Cam0");
        /// <summary>
        /// Assigned on the UI thread; usable only once the constructor's wait has returned.
        /// </summary>
        public Form Form;
        // 换下的控件一直引用着：Mono 终结 ToolStripTextBox 时会抛出 GDI+ 异常并结束进程
        private readonly System.Collections.Generic.List<C_KTvision> retired = new System.Collections.Generic.List<C_KTvision>();
        /// <summary>
        /// Replaced by Restart, so tests must read this field again after a restart instead of
        /// keeping the old reference.
        /// </summary>
        public C_KTvision Control;

        public Host()
        {
            // A new GUID-named directory per process, so the relative Config paths the control
            // writes start empty.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zenvino-" + Guid.NewGuid().ToString("N"))).FullName;
            // a.png gets one 30-pixel square at row 10, column 20; b.png gets two squares.
            SetImages(Blobs(10, 20, 30), Blobs(60, 100, 20, 10, 10, 15));
            if (Directory.Exists(CameraDir)) Directory.Delete(CameraDir, true);
            Directory.CreateDirectory(CameraDir);
            // The camera folder holds one image with a single 10-pixel square at row 5, column 5.
            Blobs(5, 5, 10, 10).Save(Path.Combine(CameraDir, "f1.png"), ImageFormat.Png);
            // Set from Shown, so the constructor returns once Form and Control are assigned and
            // the loop runs; after 30 s it returns anyway.
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Form = new Form { Width = 800, Height = 700 };
                Control = new C_KTvision { Dock = DockStyle.Fill };
                Form.Controls.Add(Control);
                Form.Shown += (s, e) => ready.Set();
                Application.Run(Form);
            });
            // WinForms needs STA; as a background thread it does not keep the process alive when
            // the tests end.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne(30000);
        }

        /// <summary>
        /// 黑底（灰度 bg）上画亮方块，每组 (行, 列, 边长) 一个；灰度 200。
        /// </summary>
        public static Bitmap Blobs(params int[] squares)
        {
            // Fixed 160×120 size, which the run tests assert on the shown image.
            Bitmap bmp = new Bitmap(160, 120, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(20, 20, 20));
                // Only complete (row, column, side) triples are drawn and leftover values are
                // ignored. FillRectangle takes x first, so Blobs(10, 20, 30) fills x 20–49 and y
                // 10–39.
                for (int i = 0; i + 2 < squares.Length; i += 3)
                    g.FillRectangle(new SolidBrush(Color.FromArgb(200, 200, 200)), squares[i + 1], squares[i], squares[i + 2], squares[i + 2]);
            }
            return bmp;
        }

        /// <summary>
        /// Image 文件夹换成这些图像（a.png, b.png …，第一幅也存为 image.png 之外的本地图像另行设置）
        /// </summary>
        public static void SetImages(params Bitmap[] images)
        {
            // The folder is recreated each time, so calling with no images leaves it empty.
            if (Directory.Exists(ImageDir)) Directory.Delete(ImageDir, true);
            Directory.CreateDirectory(ImageDir);
            for (int i = 0; i < images.Length; i++)
                images[i].Save(Path.Combine(ImageDir, (char)('a' + i) + ".png"), ImageFormat.Png);
        }

        /// <summary>
        /// Invoke blocks until f has run on the UI thread and rethrows its exception here, so UI
        /// failures fail the test.
        /// </summary>
        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);

        public void Ui(Action a) => Form.Invoke(a);

        /// <summary>
        /// Finds public or private instance fields by name; a wrong name gives a null FieldInfo and
        /// a NullReferenceException.
        /// </summary>
        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public void Click(string button) => Ui(() => Field<ToolStripButton>(Control, button).PerformClick());

        /// <summary>
        /// 等到条件在界面线程上成立
        /// </summary>
        public void Wait(Func<bool> condition, int ms = 10000)
        {
            // Polls every 20 ms, each check on the UI thread, and fails with '等待超时' once the
            // deadline has passed.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "等待超时");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 在界面线程上打开模态窗体，返回打开后的窗体
        /// </summary>
        public T OpenDialog<T>(string button) where T : Form
        {
            // BeginInvoke queues the click, because a modal dialog would block an Invoke until it
            // closed; the dialog is polled for instead.
            Form.BeginInvoke(new Action(() => Field<ToolStripButton>(Control, button).PerformClick()));
            T dialog = null;
            // Assigns the first open form of type T inside the condition so it can be returned
            // once visible.
            Wait(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault()) != null && dialog.Visible);
            return dialog;
        }

        /// <summary>
        /// 只留一个操作类 op1，结果模块为 斑点分析1，单窗口布局
        /// </summary>
        public VisionOperate ResetOp1(FromType fromType = FromType.NineOne)
        {
            return Ui(() =>
            {
                // The new operator must exist before Selectoperarun(0) and Resultcom(0, …) refer
                // to index 0.
                Control.ClearAllopera();
                Control.NewViperator("op1");
                Control.Selectoperarun(0);
                Project.Resultcom(0, "斑点分析1");
                Project.Instance.FromType = fromType;
                // Applies the window layout for the FromType just set.
                Control.mainUIOperate.SelecImagewin();
                Control.Cthreadname.Text = "流程1";
                return Control.cloneobject.visionOperates[0];
            });
        }

        /// <summary>
        /// 重新启动：换一个新的 C_KTvision（构造时读取保存的操作类，Load 时运行 Program.Main）
        /// </summary>
        public void Restart()
        {
            Ui(() =>
            {
                // The old control is detached but kept in retired, so it is never finalized.
                Form.Controls.Remove(Control);
                // 换下的控件仍订阅 VisionOperate.ClearWindow，让它只清自己的单窗口
                Control.UNbinding = true;
                retired.Add(Control);
                Control = new C_KTvision { Dock = DockStyle.Fill };
                Form.Controls.Add(Control);
            });
            // The new control's combo is filled while it loads; at least one item means later
            // calls see a loaded control.
            Wait(() => Control.Cthreadname.Items.Count > 0);
        }

        /// <summary>
        /// 输出窗口的最后一行
        /// </summary>
        public string LastOutput() => Ui(() => UI_Out.M_instance.listView1.Items.Cast<ListViewItem>().Last().Text);

        /// <summary>
        /// 点 执行一次，等操作类运行完
        /// </summary>
        public void RunOnce(VisionOperate op)
        {
            // Done once both RunMode and run state report Stop, not merely when the button
            // returns.
            Click("toolStripButton2");
            Wait(() => op.RunMode == RunMode.Stop && op.GetRunstate() == RunState.Stop);
        }

        /// <summary>
        /// 窗体不释放（同上），进程结束时一并结束
        /// </summary>
        public void Dispose()
        {
            // Only hides the form; the background UI thread ends with the process.
            Ui(() => Form.Hide());
        }
    }

    /// <summary>
    /// Binds the collection name used by every test class to one shared Host.
    /// </summary>
    [CollectionDefinition("ui")]
    public class UiCollection : ICollectionFixture<Host>
    {
    }
}
