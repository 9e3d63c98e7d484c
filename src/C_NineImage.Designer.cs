using System.Windows.Forms;
using ChoiceTech.Halcon.Control;
using HalconDotNet;

namespace ZenviNo
{
    public class C_NineImage : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public C_NineImage()
        {
            m_instance = this;

            InitializeComponent();
        }
        public static C_NineImage M_instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new C_NineImage();
                }
                return m_instance;
            }
        }
        private static C_NineImage m_instance = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                #region 组件设计器生成的代码
        private HWindow_Final hWindow_Final1;
        private HWindow_Final hWindow_Final2;
        private HWindow_Final hWindow_Final3;
        private HWindow_Final hWindow_Final4;
        private HWindow_Final hWindow_Final5;
        private HWindow_Final hWindow_Final6;
        private HWindow_Final hWindow_Final7;
        private HWindow_Final hWindow_Final8;
        private HWindow_Final hWindow_Final9;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.hWindow_Final1 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final2 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final3 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final4 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final5 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final6 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final7 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final8 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.hWindow_Final9 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final8, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final9, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(678, 556);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // hWindow_Final1
            // 
            this.hWindow_Final1.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final1.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final1.DefaultText = "";
            this.hWindow_Final1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final1.DrawModel = false;
            this.hWindow_Final1.EditModel = true;
            this.hWindow_Final1.h_Image = null;
            this.hWindow_Final1.Image = null;
            this.hWindow_Final1.Location = new System.Drawing.Point(3, 3);
            this.hWindow_Final1.Name = "hWindow_Final1";
            this.hWindow_Final1.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final1.Operatext = "";
            this.hWindow_Final1.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final1.Resulestrtex = "";
            this.hWindow_Final1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hWindow_Final1.Size = new System.Drawing.Size(220, 179);
            this.hWindow_Final1.TabIndex = 0;
            this.hWindow_Final1.Tag = "1";
            this.hWindow_Final1.TextStr = "1";
            // 
            // hWindow_Final2
            // 
            this.hWindow_Final2.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final2.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final2.DefaultText = "";
            this.hWindow_Final2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final2.DrawModel = false;
            this.hWindow_Final2.EditModel = true;
            this.hWindow_Final2.h_Image = null;
            this.hWindow_Final2.Image = null;
            this.hWindow_Final2.Location = new System.Drawing.Point(229, 3);
            this.hWindow_Final2.Name = "hWindow_Final2";
            this.hWindow_Final2.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final2.Operatext = "";
            this.hWindow_Final2.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final2.Resulestrtex = "";
            this.hWindow_Final2.Size = new System.Drawing.Size(220, 179);
            this.hWindow_Final2.TabIndex = 1;
            this.hWindow_Final2.Tag = "2";
            this.hWindow_Final2.TextStr = "2";
            // 
            // hWindow_Final3
            // 
            this.hWindow_Final3.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final3.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final3.DefaultText = "";
            this.hWindow_Final3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final3.DrawModel = false;
            this.hWindow_Final3.EditModel = true;
            this.hWindow_Final3.h_Image = null;
            this.hWindow_Final3.Image = null;
            this.hWindow_Final3.Location = new System.Drawing.Point(455, 3);
            this.hWindow_Final3.Name = "hWindow_Final3";
            this.hWindow_Final3.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final3.Operatext = "";
            this.hWindow_Final3.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final3.Resulestrtex = "";
            this.hWindow_Final3.Size = new System.Drawing.Size(220, 179);
            this.hWindow_Final3.TabIndex = 2;
            this.hWindow_Final3.Tag = "3";
            this.hWindow_Final3.TextStr = "3";
            // 
            // hWindow_Final4
            // 
            this.hWindow_Final4.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final4.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final4.DefaultText = "";
            this.hWindow_Final4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final4.DrawModel = false;
            this.hWindow_Final4.EditModel = true;
            this.hWindow_Final4.h_Image = null;
            this.hWindow_Final4.Image = null;
            this.hWindow_Final4.Location = new System.Drawing.Point(3, 188);
            this.hWindow_Final4.Name = "hWindow_Final4";
            this.hWindow_Final4.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final4.Operatext = "";
            this.hWindow_Final4.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final4.Resulestrtex = "";
            this.hWindow_Final4.Size = new System.Drawing.Size(220, 179);
            this.hWindow_Final4.TabIndex = 3;
            this.hWindow_Final4.Tag = "4";
            this.hWindow_Final4.TextStr = "4";
            // 
            // hWindow_Final5
            // 
            this.hWindow_Final5.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final5.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final5.DefaultText = "";
            this.hWindow_Final5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final5.DrawModel = false;
            this.hWindow_Final5.EditModel = true;
            this.hWindow_Final5.h_Image = null;
            this.hWindow_Final5.Image = null;
            this.hWindow_Final5.Location = new System.Drawing.Point(229, 188);
            this.hWindow_Final5.Name = "hWindow_Final5";
            this.hWindow_Final5.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final5.Operatext = "";
            this.hWindow_Final5.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final5.Resulestrtex = "";
            this.hWindow_Final5.Size = new System.Drawing.Size(220, 179);
            this.hWindow_Final5.TabIndex = 4;
            this.hWindow_Final5.Tag = "5";
            this.hWindow_Final5.TextStr = "5";
            // 
            // hWindow_Final6
            // 
            this.hWindow_Final6.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final6.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final6.DefaultText = "";
            this.hWindow_Final6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final6.DrawModel = false;
            this.hWindow_Final6.EditModel = true;
            this.hWindow_Final6.h_Image = null;
            this.hWindow_Final6.Image = null;
            this.hWindow_Final6.Location = new System.Drawing.Point(455, 188);
            this.hWindow_Final6.Name = "hWindow_Final6";
            this.hWindow_Final6.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final6.Operatext = "";
            this.hWindow_Final6.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final6.Resulestrtex = "";
            this.hWindow_Final6.Size = new System.Drawing.Size(220, 179);
            this.hWindow_Final6.TabIndex = 5;
            this.hWindow_Final6.Tag = "6";
            this.hWindow_Final6.TextStr = "6";
            // 
            // hWindow_Final7
            // 
            this.hWindow_Final7.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final7.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final7.DefaultText = "";
            this.hWindow_Final7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final7.DrawModel = false;
            this.hWindow_Final7.EditModel = true;
            this.hWindow_Final7.h_Image = null;
            this.hWindow_Final7.Image = null;
            this.hWindow_Final7.Location = new System.Drawing.Point(3, 373);
            this.hWindow_Final7.Name = "hWindow_Final7";
            this.hWindow_Final7.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final7.Operatext = "";
            this.hWindow_Final7.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final7.Resulestrtex = "";
            this.hWindow_Final7.Size = new System.Drawing.Size(220, 180);
            this.hWindow_Final7.TabIndex = 6;
            this.hWindow_Final7.Tag = "7";
            this.hWindow_Final7.TextStr = "7";
            // 
            // hWindow_Final8
            // 
            this.hWindow_Final8.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final8.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final8.DefaultText = "";
            this.hWindow_Final8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final8.DrawModel = false;
            this.hWindow_Final8.EditModel = true;
            this.hWindow_Final8.h_Image = null;
            this.hWindow_Final8.Image = null;
            this.hWindow_Final8.Location = new System.Drawing.Point(229, 373);
            this.hWindow_Final8.Name = "hWindow_Final8";
            this.hWindow_Final8.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final8.Operatext = "";
            this.hWindow_Final8.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final8.Resulestrtex = "";
            this.hWindow_Final8.Size = new System.Drawing.Size(220, 180);
            this.hWindow_Final8.TabIndex = 7;
            this.hWindow_Final8.Tag = "8";
            this.hWindow_Final8.TextStr = "8";
            // 
            // hWindow_Final9
            // 
            this.hWindow_Final9.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final9.ControlVision = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final9.DefaultText = "";
            this.hWindow_Final9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final9.DrawModel = false;
            this.hWindow_Final9.EditModel = true;
            this.hWindow_Final9.h_Image = null;
            this.hWindow_Final9.Image = null;
            this.hWindow_Final9.Location = new System.Drawing.Point(455, 373);
            this.hWindow_Final9.Name = "hWindow_Final9";
            this.hWindow_Final9.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final9.Operatext = "";
            this.hWindow_Final9.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final9.Resulestrtex = "";
            this.hWindow_Final9.Size = new System.Drawing.Size(220, 180);
            this.hWindow_Final9.TabIndex = 8;
            this.hWindow_Final9.Tag = "9";
            this.hWindow_Final9.TextStr = "9";
            // 
            // C_NineImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_NineImage";
            this.Size = new System.Drawing.Size(678, 556);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
