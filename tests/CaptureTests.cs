/*
 * xUnit tests in the shared "ui" collection, using an injected Host fixture, that check how
 * VisionOperate acquires images from a camera, a single local file and a folder, and how the
 * results reach the display panes. Work on controls is passed through host.Ui. Host helpers create
 * blob bitmaps, fill the image folders and read private fields of the display control, such as its
 * strings and objects lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ChoiceTech.Halcon.Control;
using HalconDotNet;
using Xunit;

namespace ZenviNo.Tests
{
    [Collection("ui")]
    public class CaptureTests
    {
        private readonly Host host;

        public CaptureTests(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// Compares only every seventh pixel in each direction and only the red channel, which is
        /// enough for gray images; the captured bitmap must also be 8-bit indexed.
        /// </summary>
        private static void AssertSamePixels(Bitmap expected, Bitmap actual)
        {
            Assert.Equal(expected.Size, actual.Size);
            Assert.Equal(PixelFormat.Format8bppIndexed, actual.PixelFormat);
            for (int y = 0; y < expected.Height; y += 7)
                for (int x = 0; x < expected.Width; x += 7)
                    Assert.Equal(expected.GetPixel(x, y).R, actual.GetPixel(x, y).R);
        }

        [Fact]
        public void CameraSourceRunsOnceAndDrivesCameraValues()
        {
            VisionOperate op = host.ResetOp1();
            op.Camerselect = ImageSourceMode.Camer;
            op.CamerID = 0;
            // Single() also asserts that exactly one acquisition device is registered.
            CamerBase camera = Project.Instance.curEngine.g_AcqDeviceList.Single();
            camera.OriginX = 7;
            camera.ScaleX = 0.25;
            // 后建的 op2 接收图像（Solution.Show），相机数据仍记到 op1 上
            host.Ui(() => host.Control.NewViperator("op2"));
            host.RunOnce(op);
            // Exactly one string must have been drawn on the main pane, and its text must be this
            // formatted coordinate pair.
            Assert.Equal("(9.50,9.50)", host.Ui(() => Host.Field<List<System.Tuple<int, int, Color, string>>>(host.Control.hWindow_Final1, "strings").Single().Item4));
            Assert.Equal("Cam0", op.m_Camertype);
            Assert.Equal(1, op.m_Gain);
            Assert.Equal(7, op.GetoX());
            Assert.Equal(0.25, op.GetSx());

            // In hardware trigger mode a software capture is refused (FolderCamera.CaptureImage
            // returns false), so no bitmap comes back and the last log line is the trigger-failure
            // message.
            host.Ui(() => op.Set_Camertype(TRIGGER_MODE.硬件触发));
            Bitmap none = host.Ui(() => { op.CaptureImage(out Bitmap b); return b; });
            Assert.Null(none);
            Assert.EndsWith("触发失败", host.LastOutput());
            host.Ui(() => op.Set_Camertype(TRIGGER_MODE.软件触发));
            Bitmap frame = host.Ui(() => { op.CaptureImage(out Bitmap b); return b; });
            // After switching back to software trigger, the capture succeeds and must match the
            // camera folder's f1.png at the sampled pixels.
            AssertSamePixels(new Bitmap(Path.Combine(Host.CameraDir, "f1.png")), frame);
        }

        [Fact]
        public void CaptureImageFromLocalAndFolderGivesFileGrayValuesAndEmptyFolderGivesNoImage()
        {
            Bitmap local = Host.Blobs(30, 40, 25), folder = Host.Blobs(70, 90, 12);
            Host.SetImages(folder);
            local.Save(Path.Combine(Host.ImageDir, "image.png"), ImageFormat.Png);
            VisionOperate op = host.ResetOp1();
            op.Camerselect = ImageSourceMode.Local;
            AssertSamePixels(local, host.Ui(() => { op.CaptureImage(out Bitmap b); return b; }));
            Assert.NotNull(host.Control.hWindow_Final1.h_Image);

            File.Delete(Path.Combine(Host.ImageDir, "image.png"));
            op.Camerselect = ImageSourceMode.Folder;
            AssertSamePixels(folder, host.Ui(() => { op.CaptureImage(out Bitmap b); return b; }));

            // After SetImages is called with no images and the op is reset, capture must return
            // null and the log must contain the no-valid-image line.
            Host.SetImages();
            op = host.ResetOp1();
            Assert.Null(host.Ui(() => { op.CaptureImage(out Bitmap b); return b; }));
            Assert.Contains(host.Ui(() => UI_Out.M_instance.listView1.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text).ToArray()), t => t.EndsWith("图像路径下无有效图像文件"));
        }

        [Fact]
        public void GetImageHReturnsAcquiredImageAfterRun()
        {
            Bitmap image = Host.Blobs(10, 20, 30);
            Host.SetImages(image);
            VisionOperate op = host.ResetOp1();
            host.RunOnce(op);
            Bitmap result = host.Ui(() => { op.GetImageH("采集图像1", out Bitmap b); return b; });
            AssertSamePixels(image, result);
        }

        [Fact]
        public void ClearSelectWindowKeepsOriginCrossAndClearAllWindowEmptiesPanes()
        {
            Host.SetImages(Host.Blobs(10, 20, 30));
            VisionOperate op = host.ResetOp1(FromType.Ninefrom);
            host.RunOnce(op);
            // Picks the nine-image pane whose Tag is "1"; Single throws unless exactly one pane
            // has that tag.
            HWindow_Final pane = host.Ui(() => C_NineImage.M_instance.tableLayoutPanel1.Controls.OfType<HWindow_Final>().Single(p => (string)p.Tag == "1"));
            host.Ui(() => op.ClearSelectWindow());
            // ClearSelectWindow must keep the image and leave only red overlays, while the later
            // ClearAllWindow must remove the image itself.
            Assert.NotNull(pane.h_Image);
            Assert.Equal(new[] { "Red" }, Host.Field<List<KeyValuePair<HObject, Color>>>(pane, "objects").Select(o => o.Value.Name).Distinct().ToArray());
            host.Ui(() => host.Control.ClearAllWindow());
            Assert.Null(pane.h_Image);
        }
    }
}
