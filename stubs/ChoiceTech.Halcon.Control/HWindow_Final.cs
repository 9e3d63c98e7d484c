// 替身（stand-in）：第三方 HALCON 显示窗口 HWindow_Final 不可得，这是一个普通的显示控件：
// 按比例显示最后一幅图像，按颜色画 DispObj 给的区域和轮廓，画 ShowString 的文字，
// 以及窗口号（TextStr）、操作类名（Operatext）、结果（Resulestrtex，颜色取 Resulestr.ForeColor）。
// 可从工作线程调用，重绘转到界面线程。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HalconDotNet;

namespace ChoiceTech.Halcon.Control
{
    public enum IsVision
    {
        是,
        No
    }

    public class HWindow_Final : UserControl
    {
        private readonly object sync = new object();
        private Bitmap bitmap;
        private HImage shown;
        private readonly List<KeyValuePair<HObject, Color>> objects = new List<KeyValuePair<HObject, Color>>();
        private readonly List<Tuple<int, int, Color, string>> strings = new List<Tuple<int, int, Color, string>>();
        private string textStr = "", operatext = "";

        /// <summary>
        /// 结果文字的标签，其前景色即结果颜色。
        /// </summary>
        public Label Resulestr = new Label();

        public HWindow_Final()
        {
            DoubleBuffered = true;
        }

        public IsVision ControlVision { get; set; }
        public IsVision Operastrvs { get; set; }
        public IsVision Resulestrs { get; set; }
        public string DefaultText { get; set; }
        public bool DrawModel { get; set; }
        public bool EditModel { get; set; }
        public HImage h_Image { get; set; }
        public Image Image { get; set; }

        public string TextStr
        {
            get { return textStr; }
            set { textStr = value; Redraw(); }
        }

        public string Operatext
        {
            get { return operatext; }
            set { operatext = value; Redraw(); }
        }

        public string Resulestrtex
        {
            get { return Resulestr.Text; }
            set { Resulestr.Text = value; Redraw(); }
        }

        /// <summary>
        /// 显示图像，并清除之前的叠加图形。
        /// </summary>
        public void HobjectToHimage(HImage image)
        {
            lock (sync)
            {
                h_Image = image;
                objects.Clear();
                strings.Clear();
            }
            Redraw();
        }

        public void ClearWindow()
        {
            lock (sync)
            {
                h_Image = null;
                objects.Clear();
                strings.Clear();
            }
            Redraw();
        }

        public void DispObj(HObject obj, string color)
        {
            lock (sync)
                objects.Add(new KeyValuePair<HObject, Color>(obj, Color.FromName(color)));
            Redraw();
        }

        public void ShowString(int row, int col, string color, int size, string font, string text)
        {
            lock (sync)
                strings.Add(Tuple.Create(row, col, Color.FromName(color), text));
            Redraw();
        }

        /// <summary>
        /// 灰度像素转成位图（在界面线程上，libgdiplus 不宜多线程同时使用）
        /// </summary>
        private static Bitmap ToBitmap(HImage image)
        {
            Bitmap bmp = new Bitmap(image.width, image.height, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, image.width, image.height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] rgb = new byte[data.Stride * image.height];
            for (int r = 0; r < image.height; r++)
                for (int c = 0; c < image.width; c++)
                    rgb[r * data.Stride + c * 3] = rgb[r * data.Stride + c * 3 + 1] = rgb[r * data.Stride + c * 3 + 2] = image.pixels[r * image.width + c];
            Marshal.Copy(rgb, 0, data.Scan0, rgb.Length);
            bmp.UnlockBits(data);
            return bmp;
        }

        private void Redraw()
        {
            if (IsHandleCreated)
                BeginInvoke(new Action(Invalidate));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(Color.Black);
            lock (sync)
            {
                if (shown != h_Image)
                {
                    bitmap?.Dispose();
                    bitmap = h_Image == null ? null : ToBitmap(h_Image);
                    shown = h_Image;
                }
                if (bitmap != null)
                {
                    float s = Math.Min((float)ClientSize.Width / bitmap.Width, (float)ClientSize.Height / bitmap.Height);
                    float ox = (ClientSize.Width - bitmap.Width * s) / 2, oy = (ClientSize.Height - bitmap.Height * s) / 2;
                    g.DrawImage(bitmap, ox, oy, bitmap.Width * s, bitmap.Height * s);
                    foreach (KeyValuePair<HObject, Color> item in objects)
                    {
                        if (item.Key is HRegion region)
                        {
                            using (Brush brush = new SolidBrush(Color.FromArgb(128, item.Value)))
                                foreach (List<int[]> part in region.objects)
                                    foreach (int[] run in part)
                                        g.FillRectangle(brush, ox + run[1] * s, oy + run[0] * s, (run[2] - run[1] + 1) * s, Math.Max(s, 1));
                        }
                        else if (item.Key is HXLD xld && xld.rows.Length > 1)
                        {
                            PointF[] points = new PointF[xld.rows.Length];
                            for (int i = 0; i < points.Length; i++)
                                points[i] = new PointF(ox + (float)(xld.cols[i] + 0.5) * s, oy + (float)(xld.rows[i] + 0.5) * s);
                            using (Pen pen = new Pen(item.Value, 1))
                                g.DrawLines(pen, points);
                        }
                    }
                    foreach (Tuple<int, int, Color, string> str in strings)
                        using (Brush brush = new SolidBrush(str.Item3))
                            g.DrawString(str.Item4, Font, brush, ox + str.Item2 * s, oy + str.Item1 * s);
                }
                if (ControlVision == IsVision.是)
                    g.DrawString(textStr, Font, Brushes.Yellow, 2, 2);
                if (Operastrvs == IsVision.是)
                    g.DrawString(operatext, Font, Brushes.Yellow, 2, 2 + Font.Height);
                if (Resulestrs == IsVision.是)
                    using (Brush brush = new SolidBrush(Resulestr.ForeColor))
                        g.DrawString(Resulestr.Text, Font, brush, ClientSize.Width - g.MeasureString(Resulestr.Text, Font).Width - 2, 2);
            }
        }
    }
}
