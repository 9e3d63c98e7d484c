/*
 * Edits the owner's list of operates. The list box mirrors cloneobject.visionOperates by position,
 * and adding, clearing and choosing the running operate go through the owning control; Save writes
 * them out. Selecting an operate shows it in the property grid and lists its job's modules.
 * Picking a module reports it through Project.Resultcom as that operate's result module.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 操作类设置：添加、清除、选择执行的操作类，编辑其属性和结果模块，保存
    /// </summary>
    public class UI_Operateset : Form
    {
        private C_KTvision c_KTvision1;
        public ListBox lst_opera;
        public TextBox txt_name;
        public Button btn_add;
        public Button btn_clear;
        public Button btn_run;
        public Button btn_save;
        public PropertyGrid propertyGrid1;
        public ComboBox cmb_result;
        private Label lbl_result;

        public UI_Operateset(C_KTvision c_KTvision)
        {
            c_KTvision1 = c_KTvision;
            InitializeComponent();
            LoadOpera();
        }

        private void LoadOpera()
        {
            lst_opera.Items.Clear();
            foreach (VisionOperate opera in c_KTvision1.cloneobject.visionOperates)
                lst_opera.Items.Add(opera.Operatename);
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only names are ignored, and the name is trimmed before use.
            if (txt_name.Text.Trim() == string.Empty)
                return;
            c_KTvision1.NewViperator(txt_name.Text.Trim());
            // The list is rebuilt from the data so its positions keep matching visionOperates.
            LoadOpera();
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            c_KTvision1.ClearAllopera();
            LoadOpera();
            propertyGrid1.SelectedObject = null;
            cmb_result.Items.Clear();
        }

        private void btn_run_Click(object sender, EventArgs e)
        {
            if (lst_opera.SelectedIndex >= 0)
                c_KTvision1.Selectoperarun(lst_opera.SelectedIndex);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            c_KTvision1.cloneobject.SaveOperate(c_KTvision1);
        }

        /// <summary>
        /// 选中操作类：显示属性，列出其流程的模块
        /// </summary>
        private void lst_opera_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_result.Items.Clear();
            if (lst_opera.SelectedIndex < 0)
                return;
            // The list index is used directly as the visionOperates index, which holds because the
            // list is rebuilt after every change.
            VisionOperate opera = c_KTvision1.cloneobject.visionOperates[lst_opera.SelectedIndex];
            propertyGrid1.SelectedObject = opera;
            // If the operate's job id finds no job, the current scheme's first job is used; with
            // no jobs at all the module list stays empty.
            Cthread job = Cthread.FindJobByID(opera.JobID) ?? Project.Instance.curEngine.L_jobList.FirstOrDefault();
            if (job != null)
                foreach (ToolBase tool in job.L_toolList)
                    cmb_result.Items.Add(tool.ModuleParam.ModuleName);
        }

        private void cmb_result_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selections must exist, and the list index is passed on as the operate number
            // with the module name.
            if (lst_opera.SelectedIndex >= 0 && cmb_result.SelectedIndex >= 0)
                Project.Resultcom?.Invoke(lst_opera.SelectedIndex, cmb_result.Text);
        }

        private void InitializeComponent()
        {
            this.lst_opera = new System.Windows.Forms.ListBox();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_run = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.cmb_result = new System.Windows.Forms.ComboBox();
            this.lbl_result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lst_opera
            // 
            this.lst_opera.Location = new System.Drawing.Point(12, 12);
            this.lst_opera.Name = "lst_opera";
            this.lst_opera.Size = new System.Drawing.Size(180, 280);
            this.lst_opera.SelectedIndexChanged += new System.EventHandler(this.lst_opera_SelectedIndexChanged);
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(12, 300);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(180, 21);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(12, 328);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(85, 28);
            this.btn_add.Text = "添加";
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(107, 328);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(85, 28);
            this.btn_clear.Text = "清除全部";
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_run
            // 
            this.btn_run.Location = new System.Drawing.Point(12, 362);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(85, 28);
            this.btn_run.Text = "设为执行";
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(107, 362);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(85, 28);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(204, 12);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(300, 340);
            // 
            // lbl_result
            // 
            this.lbl_result.Location = new System.Drawing.Point(204, 366);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(60, 20);
            this.lbl_result.Text = "结果模块";
            // 
            // cmb_result
            // 
            this.cmb_result.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_result.Location = new System.Drawing.Point(270, 364);
            this.cmb_result.Name = "cmb_result";
            this.cmb_result.Size = new System.Drawing.Size(234, 20);
            this.cmb_result.SelectedIndexChanged += new System.EventHandler(this.cmb_result_SelectedIndexChanged);
            // 
            // UI_Operateset
            // 
            this.ClientSize = new System.Drawing.Size(516, 402);
            this.Controls.Add(this.lst_opera);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.btn_run);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.cmb_result);
            this.Name = "UI_Operateset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "操作类设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
