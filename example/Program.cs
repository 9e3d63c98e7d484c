/*
 * Starts a Windows Forms application whose only window holds one C_KTvision control.
 */
using System;
using System.Windows.Forms;
using ZenviNo;

namespace ZenviNoExample
{
    /// <summary>
    /// 示例宿主：窗体上放一个 KT 视觉控件。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "ZenviNo KT视觉", Width = 900, Height = 760 };
            // Docking with Fill makes the control resize with the form's client area.
            form.Controls.Add(new C_KTvision { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
