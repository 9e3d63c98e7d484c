/*
 * Shows a message without waiting for the user, through one reusable form kept on top. The title
 * follows the tip type: 错误 for Error, 警告 for Warn and 提示 otherwise.
 */
using System;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 提示框（不阻塞调用者）
    /// </summary>
    public class UI_MessageBox : Form
    {
        private static UI_MessageBox _instance = null;
        public Label lbl_info;

        public UI_MessageBox()
        {
            InitializeComponent();
        }

        public static UI_MessageBox Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new UI_MessageBox();
                }
                return _instance;
            }
        }

        public void MessageBoxShow(string msg, TipType tipType)
        {
            this.Text = tipType == TipType.Error ? "错误" : tipType == TipType.Warn ? "警告" : "提示";
            lbl_info.Text = msg;
            // Show returns at once, so the caller continues while the box stays open.
            Show();
        }

        private void InitializeComponent()
        {
            this.lbl_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_info
            // 
            this.lbl_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI_MessageBox
            // 
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.lbl_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UI_MessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
