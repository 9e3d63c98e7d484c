/*
 * Asks for confirmation through one reusable form. Instance creates a new form only after the
 * previous one was disposed. Result is reset to Cancel each time the form is shown, and each
 * button sets it before closing, so closing any other way reads as Cancel.
 */
using System;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 确认框
    /// </summary>
    public class UI_ConfirmBox : Form
    {
        private static UI_ConfirmBox _instance = null;
        public Label lbl_info;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// 用户的选择
        /// </summary>
        public ConfirmBoxResult Result = ConfirmBoxResult.Cancel;

        public UI_ConfirmBox()
        {
            InitializeComponent();
        }

        public static UI_ConfirmBox Instance
        {
            get
            {
                // A disposed form cannot be shown again, so it is replaced.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new UI_ConfirmBox();
                }
                return _instance;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            Result = ConfirmBoxResult.Cancel;
            base.OnShown(e);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Result = ConfirmBoxResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Result = ConfirmBoxResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbl_info = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_info
            // 
            this.lbl_info.Location = new System.Drawing.Point(12, 9);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(276, 60);
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(60, 80);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 28);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(165, 80);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // UI_ConfirmBox
            // 
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.lbl_info);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UI_ConfirmBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "确认";
            this.ResumeLayout(false);
        }
    }
}
