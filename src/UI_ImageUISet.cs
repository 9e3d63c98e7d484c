/*
 * Lets the user pick the image-window layout; OK stores the choice, rearranges the display through
 * the owner, saves the project and closes.
 */
using System;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 显示界面设置：选择八种布局之一
    /// </summary>
    public class UI_ImageUISet : Form
    {
        private C_KTvision c_KTvision1;
        public ListBox lst_fromtype;
        public Button btn_ok;

        public UI_ImageUISet(C_KTvision c_KTvision)
        {
            c_KTvision1 = c_KTvision;
            InitializeComponent();
            // List position and FromType value stand for each other, so the item order must follow
            // the enum order.
            lst_fromtype.SelectedIndex = (int)Project.Instance.FromType;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Project.Instance.FromType = (FromType)lst_fromtype.SelectedIndex;
            c_KTvision1.mainUIOperate.SelecImagewin();
            Project.SaveParam();
            Close();
        }

        private void InitializeComponent()
        {
            this.lst_fromtype = new System.Windows.Forms.ListBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst_fromtype
            // 
            this.lst_fromtype.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_fromtype.Items.AddRange(new object[] {
            "一窗口",
            "二窗口",
            "三窗口",
            "四窗口",
            "六窗口（三列）",
            "六窗口（一大五小）",
            "九窗口",
            "单窗口"});
            this.lst_fromtype.Name = "lst_fromtype";
            // 
            // btn_ok
            // 
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(240, 28);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // UI_ImageUISet
            // 
            this.ClientSize = new System.Drawing.Size(240, 200);
            this.Controls.Add(this.lst_fromtype);
            this.Controls.Add(this.btn_ok);
            this.Name = "UI_ImageUISet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示界面设置";
            this.ResumeLayout(false);
        }
    }
}
