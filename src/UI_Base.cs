using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 工具窗体基类
    /// </summary>
    public class UI_Base : Form
    {
        /// <summary>
        /// 窗体绑定的工具
        /// </summary>
        public ToolBase ModuleObjBase { get; set; }
    }
}
