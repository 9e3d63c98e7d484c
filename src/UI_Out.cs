/*
 * Appends timestamped, coloured lines to a list view, and accepts them from any thread by posting
 * the call to the UI thread once the control's handle exists. Output just forwards to OutputMsg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 输出日志，可从任意线程写入
    /// </summary>
    public class UI_Out : UserControl
    {
        private static UI_Out m_instance = null;
        private readonly object sync = new object();
        public ListView listView1;

        public UI_Out()
        {
            // Each construction replaces the shared instance, so M_instance returns the most
            // recently built control, not necessarily the one on screen.
            m_instance = this;
            InitializeComponent();
        }

        public static UI_Out M_instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new UI_Out();
                }
                return m_instance;
            }
        }

        public void Output(string msg, Color color)
        {
            OutputMsg(msg, color);
        }

        public void OutputMsg(string msg, Color color)
        {
            // Before the handle exists, the call cannot be marshalled, so the item is added
            // directly on the calling thread.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action<string, Color>(OutputMsg), msg, color);
                return;
            }
            lock (sync)
            {
                listView1.Items.Add(new ListViewItem(DateTime.Now.ToString("HH:mm:ss") + "    " + msg) { ForeColor = color });
            }
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // UI_Out
            // 
            this.Controls.Add(this.listView1);
            this.Name = "UI_Out";
            this.Size = new System.Drawing.Size(800, 150);
            this.Text = "输出";
            this.ResumeLayout(false);
        }
    }
}
