using System;
using System.Collections.Generic;

namespace ZenviNo
{
    /// <summary>
    /// 模块参数
    /// </summary>
    [Serializable]
    public class ModuleParam
    {
        /// <summary>
        /// 模块名称，如 "采集图像1"
        /// </summary>
        public string ModuleName;

        /// <summary>
        /// 插件名称，s_PluginDic 的键
        /// </summary>
        public string PluginName;

        /// <summary>
        /// 所属流程 id
        /// </summary>
        public int ProjectID;
    }

    /// <summary>
    /// 工具基类
    /// </summary>
    [Serializable]
    public abstract class ToolBase
    {
        public ModuleParam ModuleParam = new ModuleParam();

        /// <summary>
        /// 所属流程名称
        /// </summary>
        public string jobName;

        /// <summary>
        /// 输出：类型标签、显示名称、数据
        /// </summary>
        [NonSerialized]
        internal List<Tuple<string, string, object>> L_outputs = new List<Tuple<string, string, object>>();

        /// <summary>
        /// 运行工具，成功返回 true
        /// </summary>
        /// <param name="job">所属流程</param>
        /// <param name="operaid">操作类序号，流程自行运行时为 -1</param>
        /// <param name="source">图像源</param>
        public abstract bool Run(Cthread job, int operaid, ImageSourceMode source);

        protected void SetOutput(DataType type, string name, object value)
        {
            if (L_outputs == null)
                L_outputs = new List<Tuple<string, string, object>>();
            L_outputs.Add(Tuple.Create(type.ToString(), name, value));
        }
    }

    /// <summary>
    /// 插件信息
    /// </summary>
    public class PluginsInfo
    {
        /// <summary>
        /// 工具类型
        /// </summary>
        public Type ModuleObjType;

        /// <summary>
        /// 工具窗体类型
        /// </summary>
        public Type ModuleFormType;
    }

    /// <summary>
    /// 插件服务
    /// </summary>
    public static class PluginSerice
    {
        /// <summary>
        /// 插件名称 → 插件信息
        /// </summary>
        public static Dictionary<string, PluginsInfo> s_PluginDic = new Dictionary<string, PluginsInfo>();
    }
}
