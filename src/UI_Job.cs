/*
 * Shows the current scheme's jobs as tabs, each holding a list of its tool module names, and
 * toggles continuous running of the job whose tab is selected.
 */
using System;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 流程：每个流程一个页，列出其工具；连续运行选中的流程
    /// </summary>
    public class UI_Job : UserControl
    {
        private static UI_Job m_instance = null;
        public TabControl tbc_jobs;
        public Button btn_runLoop;

        public UI_Job()
        {
            // A control made with new becomes the one M_instance returns from then on.
            m_instance = this;
            InitializeComponent();
        }

        public static UI_Job M_instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new UI_Job();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// 按当前方案的流程重建页
        /// </summary>
        internal void LoadJobs()
        {
            // Pages are cleared first so repeated calls do not duplicate tabs.
            tbc_jobs.TabPages.Clear();
            foreach (Cthread job in Project.Instance.curEngine.L_jobList)
            {
                TabPage page = new TabPage(job.jobName);
                ListBox tools = new ListBox { Dock = DockStyle.Fill };
                foreach (ToolBase tool in job.L_toolList)
                    tools.Items.Add(tool.ModuleParam.ModuleName);
                page.Controls.Add(tools);
                tbc_jobs.TabPages.Add(page);
            }
        }

        private void btn_runLoop_Click(object sender, EventArgs e)
        {
            // The job is looked up by the tab caption, which LoadJobs set to the job name.
            Cthread job = tbc_jobs.SelectedTab == null ? null : Cthread.FindJobByName(tbc_jobs.SelectedTab.Text);
            if (job == null)
                return;
            // Edit mode means the job is idle, so switching to Cycle and creating a thread starts
            // continuous runs; any other mode stops the job.
            if (job.RunMode == RunMode.Edit)
            {
                job.RunMode = RunMode.Cycle;
                job.CreateThread();
                btn_runLoop.Text = "停止运行";
            }
            else
            {
                job.Stop();
                btn_runLoop.Text = "连续运行";
            }
        }

        private void InitializeComponent()
        {
            this.tbc_jobs = new System.Windows.Forms.TabControl();
            this.btn_runLoop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbc_jobs
            // 
            this.tbc_jobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_jobs.Name = "tbc_jobs";
            // 
            // btn_runLoop
            // 
            this.btn_runLoop.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_runLoop.Name = "btn_runLoop";
            this.btn_runLoop.Size = new System.Drawing.Size(800, 28);
            this.btn_runLoop.Text = "连续运行";
            this.btn_runLoop.Click += new System.EventHandler(this.btn_runLoop_Click);
            // 
            // UI_Job
            // 
            this.Controls.Add(this.tbc_jobs);
            this.Controls.Add(this.btn_runLoop);
            this.Name = "UI_Job";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
        }
    }
}
