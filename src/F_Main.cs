/*
 * Hosts the flow-editing window as one lazily created instance: F_Mainload puts the shared job and
 * output controls on the form and fills the job tabs, the tabs are rebuilt whenever the form
 * becomes visible, and a user close only hides the form unless Machine.willExit is set.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ZenviNo
{
    /// <summary>
    /// 流程编辑窗体。DockPanelSuite 在此没有主题，停靠内容无法显示，
    /// 所以流程（UI_Job）和输出（UI_Out）直接放在窗体上，dockPanel1 只保存布局。
    /// </summary>
    public class F_Main : Form
    {
        private static F_Main m_instance = null;
        public DockPanel dockPanel1;

        public F_Main()
        {
            // A form made with new becomes the one M_instance returns from then on.
            m_instance = this;
            InitializeComponent();
        }

        public static F_Main M_instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new F_Main();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// 放入流程和输出窗口，列出流程
        /// </summary>
        public void F_Mainload()
        {
            UI_Job.M_instance.Dock = DockStyle.Fill;
            UI_Out.M_instance.Dock = DockStyle.Bottom;
            this.Controls.Add(UI_Job.M_instance);
            this.Controls.Add(UI_Out.M_instance);
            UI_Job.M_instance.LoadJobs();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Rebuilding on every show picks up changes to the current scheme made while the form
            // was hidden.
            if (Visible)
                UI_Job.M_instance.LoadJobs();
        }

        /// <summary>
        /// 关闭时只隐藏，程序退出时才真正关闭
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!Machine.willExit && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.SuspendLayout();
            // 
            // dockPanel1
            // 
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(800, 0);
            // 
            // F_Main
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.dockPanel1);
            this.Name = "F_Main";
            this.Text = "流程编辑";
            this.ResumeLayout(false);
        }
    }
}
