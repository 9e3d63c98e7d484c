/*
 * Supplies toolbar icons; each property draws a new 16 by 16 light gray bitmap on every access, so
 * each read returns a separate image.
 */
using System.Drawing;

namespace ZenviNo.Properties
{
    /// <summary>
    /// 工具栏图标（空白占位图：浅灰方块）
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(Color.LightGray);
            return bitmap;
        }

        internal static Bitmap Product1 => Blank();
        internal static Bitmap 运行 => Blank();
        internal static Bitmap _6显示图像 => Blank();
        internal static Bitmap 项目管理 => Blank();
        internal static Bitmap 折叠 => Blank();
    }
}
