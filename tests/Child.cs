/*
 * Runs C_KTvision in a form as a separate process and calls FromClose once the form is shown.
 * args[1] chooses whether the configuration is saved on exit and which confirm-box button a 300 ms
 * timer clicks. If control comes back from FromClose, the program prints "returned" and exits with
 * code 3, so the parent can tell whether FromClose ended the process itself.
 */
using System;
using System.Windows.Forms;

namespace ZenviNo.Tests
{
    /// <summary>
    /// 子进程宿主（FromClose 会结束进程，所以不在测试运行器里调用）：
    /// ZenviNo.Tests.exe close save|ok|cancel  —— 在当前目录启动控件并退出。
    /// </summary>
    public static class Child
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Form form = new Form();
            C_KTvision control = new C_KTvision { Dock = DockStyle.Fill };
            form.Controls.Add(control);
            form.Shown += (s, e) =>
            {
                Project.Instance.configuration.saveWhenExit = args[1] == "save";
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s2, e2) =>
                {
                    if (UI_ConfirmBox.Instance.Visible)
                        Host.Field<Button>(UI_ConfirmBox.Instance, args[1] == "ok" ? "btn_ok" : "btn_cancel").PerformClick();
                };
                timer.Start();
                control.FromClose();
                Console.WriteLine("returned");
                Environment.Exit(3);
            };
            Application.Run(form);
            return 0;
        }
    }
}
