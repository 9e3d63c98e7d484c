using System.Windows.Forms;
using ChoiceTech.Halcon.Control;

namespace ZenviNo
{
    public class C_SixImageo : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public C_SixImageo()
        {
            m_instance = this;

            InitializeComponent();
        }
        public static C_SixImageo M_instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new C_SixImageo();
                }
                return m_instance;
            }
        }
        private static C_SixImageo m_instance = null;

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
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333F));
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.hWindow_Final6, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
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
            this.hWindow_Final1.Size = new System.Drawing.Size(220, 272);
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
            this.hWindow_Final2.Size = new System.Drawing.Size(220, 272);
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
            this.hWindow_Final3.Size = new System.Drawing.Size(220, 272);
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
            this.hWindow_Final4.Location = new System.Drawing.Point(3, 281);
            this.hWindow_Final4.Name = "hWindow_Final4";
            this.hWindow_Final4.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final4.Operatext = "";
            this.hWindow_Final4.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final4.Resulestrtex = "";
            this.hWindow_Final4.Size = new System.Drawing.Size(220, 272);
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
            this.hWindow_Final5.Location = new System.Drawing.Point(229, 281);
            this.hWindow_Final5.Name = "hWindow_Final5";
            this.hWindow_Final5.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final5.Operatext = "";
            this.hWindow_Final5.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final5.Resulestrtex = "";
            this.hWindow_Final5.Size = new System.Drawing.Size(220, 272);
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
            this.hWindow_Final6.Location = new System.Drawing.Point(455, 281);
            this.hWindow_Final6.Name = "hWindow_Final6";
            this.hWindow_Final6.Operastrvs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final6.Operatext = "";
            this.hWindow_Final6.Resulestrs = ChoiceTech.Halcon.Control.IsVision.是;
            this.hWindow_Final6.Resulestrtex = "";
            this.hWindow_Final6.Size = new System.Drawing.Size(220, 272);
            this.hWindow_Final6.TabIndex = 5;
            this.hWindow_Final6.Tag = "6";
            this.hWindow_Final6.TextStr = "6";
            // 
            // C_SixImageo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_SixImageo";
            this.Size = new System.Drawing.Size(678, 556);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
