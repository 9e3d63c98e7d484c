// 替身（stand-in）：MVTec HALCON 的 HalconDotNet 程序集不可得（无包源，原生运行库需许可证）。
// 这里只实现本项目调用的成员，在 8 位灰度图像上真实计算：读图、取尺寸与像素指针、
// 阈值分割、连通区域、区域重心与外轮廓、多边形轮廓。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("ChoiceTech.Halcon.Control")]

namespace HalconDotNet
{
    /// <summary>
    /// 元组：数值或指针的序列。
    /// </summary>
    [Serializable]
    public class HTuple
    {
        internal readonly object[] data;

        public HTuple(params object[] values) { data = values; }
        public HTuple(int value) : this((object)value) { }

        public int Length => data.Length;

        public double this[int index] => Convert.ToDouble(data[index]);

        public HTuple TupleConcat(HTuple other) => new HTuple(data.Concat(other.data).ToArray());

        public static implicit operator HTuple(int value) => new HTuple(value);
        public static implicit operator HTuple(IntPtr value) => new HTuple((object)value);
        public static implicit operator IntPtr(HTuple t) => (IntPtr)t.data[0];
        public static explicit operator int(HTuple t) => Convert.ToInt32(t.data[0]);

        public static HTuple operator *(HTuple a, HTuple b) =>
            new HTuple(a.data.Select((v, i) => (object)(Convert.ToDouble(v) * Convert.ToDouble(b.data[i]))).ToArray());
    }

    [Serializable]
    public class HObject
    {
    }

    /// <summary>
    /// 8 位灰度图像。
    /// </summary>
    [Serializable]
    public class HImage : HObject
    {
        internal byte[] pixels;
        internal int width, height;
        [NonSerialized]
        private GCHandle handle;

        public HImage() { }

        ~HImage()
        {
            if (handle.IsAllocated)
                handle.Free();
        }

        /// <summary>
        /// 读取图像文件，彩色图按亮度转成灰度。
        /// </summary>
        public void ReadImage(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (Bitmap bmp = new Bitmap(fs))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] bgra = new byte[data.Stride * bmp.Height];
                Marshal.Copy(data.Scan0, bgra, 0, bgra.Length);
                bmp.UnlockBits(data);
                byte[] gray = new byte[bmp.Width * bmp.Height];
                for (int r = 0; r < bmp.Height; r++)
                    for (int c = 0; c < bmp.Width; c++)
                    {
                        int p = r * data.Stride + c * 4;
                        // Colour files become a single gray channel here (0.299 R + 0.587 G +
                        // 0.114 B, rounded), unlike HALCON's read_image, which keeps three
                        // channels for a colour file.
                        gray[r * bmp.Width + c] = (byte)Math.Round(0.114 * bgra[p] + 0.587 * bgra[p + 1] + 0.299 * bgra[p + 2]);
                    }
                if (handle.IsAllocated)
                    handle.Free();
                width = bmp.Width;
                height = bmp.Height;
                pixels = gray;
            }
        }

        public bool IsInitialized() => pixels != null;

        public void GetImageSize(out int width, out int height)
        {
            if (pixels == null)
                throw new InvalidOperationException("图像未初始化");
            width = this.width;
            height = this.height;
        }

        internal IntPtr Pointer()
        {
            if (!handle.IsAllocated)
                handle = GCHandle.Alloc(pixels, GCHandleType.Pinned);
            return handle.AddrOfPinnedObject();
        }

        /// <summary>
        /// 灰度值在 [minGray, maxGray] 内的像素组成一个区域。
        /// </summary>
        public HRegion Threshold(double minGray, double maxGray)
        {
            List<int[]> runs = new List<int[]>();
            for (int r = 0; r < height; r++)
            {
                int start = -1;
                for (int c = 0; c <= width; c++)
                {
                    bool inside = c < width && pixels[r * width + c] >= minGray && pixels[r * width + c] <= maxGray;
                    if (inside && start < 0) start = c;
                    if (!inside && start >= 0)
                    {
                        runs.Add(new[] { r, start, c - 1 });
                        start = -1;
                    }
                }
            }
            return new HRegion(new List<List<int[]>> { runs });
        }
    }

    /// <summary>
    /// 区域：每个对象是一组行程 (行, 起始列, 结束列)。
    /// </summary>
    [Serializable]
    public class HRegion : HObject
    {
        internal List<List<int[]>> objects;

        internal HRegion(List<List<int[]>> objects) { this.objects = objects; }

        public int CountObj() => objects.Count;

        /// <summary>
        /// 取第 index 个对象（从 1 开始）。
        /// </summary>
        public HRegion SelectObj(int index) => new HRegion(new List<List<int[]>> { objects[index - 1] });

        /// <summary>
        /// 8 邻域连通区域，按首个像素的行列顺序排列。
        /// </summary>
        public HRegion Connection()
        {
            Dictionary<long, int> label = new Dictionary<long, int>();
            List<List<int[]>> result = new List<List<int[]>>();
            Dictionary<int, List<int[]>> byRow = objects.SelectMany(o => o).GroupBy(run => run[0]).ToDictionary(g => g.Key, g => g.ToList());
            foreach (int[] seed in byRow.Keys.OrderBy(k => k).SelectMany(k => byRow[k].OrderBy(run => run[1])))
            {
                if (label.ContainsKey(Key(seed))) continue;
                List<int[]> part = new List<int[]>();
                Queue<int[]> queue = new Queue<int[]>();
                label[Key(seed)] = result.Count;
                queue.Enqueue(seed);
                while (queue.Count > 0)
                {
                    int[] run = queue.Dequeue();
                    part.Add(run);
                    foreach (int row in new[] { run[0] - 1, run[0] + 1 })
                    {
                        if (!byRow.TryGetValue(row, out List<int[]> near)) continue;
                        foreach (int[] other in near)
                        {
                            if (other[2] < run[1] - 1 || other[1] > run[2] + 1 || label.ContainsKey(Key(other))) continue;
                            label[Key(other)] = result.Count;
                            queue.Enqueue(other);
                        }
                    }
                }
                result.Add(part.OrderBy(run => run[0]).ThenBy(run => run[1]).ToList());
            }
            return new HRegion(result);
        }

        private static long Key(int[] run) => ((long)run[0] << 32) | (uint)run[1];

        /// <summary>
        /// 第一个对象的面积与重心（行, 列）。
        /// </summary>
        public int AreaCenter(out double row, out double column)
        {
            long area = 0;
            double sumRow = 0, sumCol = 0;
            // Only the first object is measured in this stub, whereas HALCON's area_center returns
            // an area and centre for every region in the object.
            foreach (int[] run in objects[0])
            {
                int n = run[2] - run[1] + 1;
                area += n;
                sumRow += (double)run[0] * n;
                sumCol += (run[1] + run[2]) * n / 2.0;
            }
            row = area > 0 ? sumRow / area : 0;
            column = area > 0 ? sumCol / area : 0;
            return (int)area;
        }

        /// <summary>
        /// 第一个对象的外边界（像素中心，8 邻域跟踪，闭合）。
        /// </summary>
        public HXLDCont GenContourRegionXld(string mode)
        {
            // The mode argument is ignored and only the first object is traced, always through
            // pixel centres, whereas HALCON's gen_contour_region_xld distinguishes 'center',
            // 'border' and 'border_holes' and returns one contour per region.
            HashSet<long> set = new HashSet<long>();
            foreach (int[] run in objects[0])
                for (int c = run[1]; c <= run[2]; c++)
                    set.Add(((long)run[0] << 32) | (uint)c);
            int[] dr = { 0, -1, -1, -1, 0, 1, 1, 1 };
            int[] dc = { 1, 1, 0, -1, -1, -1, 0, 1 };
            List<double> rows = new List<double>(), cols = new List<double>();
            if (objects[0].Count > 0)
            {
                int sr = objects[0][0][0], sc = objects[0][0][1];
                int r = sr, c = sc, dir = 7;
                rows.Add(r); cols.Add(c);
                do
                {
                    int first = dir % 2 == 0 ? (dir + 7) % 8 : (dir + 6) % 8;
                    int k = 0;
                    for (; k < 8; k++)
                    {
                        int d = (first + k) % 8;
                        if (set.Contains(((long)(r + dr[d]) << 32) | (uint)(c + dc[d])))
                        {
                            r += dr[d]; c += dc[d]; dir = d;
                            break;
                        }
                    }
                    if (k == 8) break;
                    rows.Add(r); cols.Add(c);
                } while (r != sr || c != sc);
            }
            HXLDCont cont = new HXLDCont();
            cont.rows = rows.ToArray();
            cont.cols = cols.ToArray();
            return cont;
        }
    }

    /// <summary>
    /// 亚像素轮廓：点列（行, 列）。
    /// </summary>
    [Serializable]
    public class HXLD : HObject
    {
        internal double[] rows = new double[0], cols = new double[0];
    }

    [Serializable]
    public class HXLDCont : HXLD
    {
        public void GenContourPolygonXld(HTuple row, HTuple col)
        {
            rows = Enumerable.Range(0, row.Length).Select(i => row[i]).ToArray();
            cols = Enumerable.Range(0, col.Length).Select(i => col[i]).ToArray();
        }
    }

    public static class HOperatorSet
    {
        /// <summary>
        /// 单通道图像的像素指针、类型和尺寸。
        /// </summary>
        public static void GetImagePointer1(HObject image, out HTuple pointer, out HTuple type, out HTuple width, out HTuple height)
        {
            HImage img = (HImage)image;
            pointer = img.Pointer();
            type = new HTuple("byte");
            width = img.width;
            height = img.height;
        }
    }
}
