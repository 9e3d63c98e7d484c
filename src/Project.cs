/*
 * Holds the one project object, which keeps configuration, display layout and copied job ids in a
 * binary project file, while schemes have their own files and stay in memory only. Instance reads
 * that file on first use, LoadProject makes a scheme file the current scheme, and SaveParam writes
 * the current scheme and then the project. ProjectBinder restricts the types that either read
 * accepts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using HalconDotNet;

namespace ZenviNo
{
    /// <summary>
    /// 项目：系统配置、显示布局和当前方案
    /// </summary>
    [Serializable]
    public class Project
    {
        public static ImageScale ImageScalesX;
        public static ImageScale ImageScalesY;
        public static ImageOrigin ImageOriginsX;
        public static ImageOrigin ImageOriginsY;

        /// <summary>
        /// 设置操作类的结果模块（操作类序号, 模块名称）
        /// </summary>
        public static Action<int, string> Resultcom;

        private static Project _instance;

        private static string ProjectPath
        {
            get { return Configuration.Systempath + @"\KinTai\Vision\Config\Project\Project.dat"; }
        }

        /// <summary>
        /// 项目实例，首次使用时读取保存的项目设置
        /// </summary>
        public static Project Instance
        {
            get
            {
                if (_instance == null)
                {
                    try
                    {
                        // A missing file, a read error or a rejected type all end with _instance
                        // still null, so defaults are used instead of an exception.
                        if (File.Exists(ProjectPath))
                            using (Stream stream = File.OpenRead(ProjectPath))
                                _instance = (Project)new BinaryFormatter { Binder = new ProjectBinder() }.Deserialize(stream);
                    }
                    catch (Exception ex)
                    {
                        Log.SaveError(ex);
                    }
                    if (_instance == null)
                        _instance = new Project();
                }
                return _instance;
            }
        }

        public Configuration configuration = new Configuration();

        /// <summary>
        /// 显示界面布局
        /// </summary>
        public FromType FromType = FromType.NineOne;

        /// <summary>
        /// Schemes are left out of the project file and are filled in by LoadProject or at startup.
        /// </summary>
        [NonSerialized]
        public List<Solution> L_engineList = new List<Solution>();

        [NonSerialized]
        public Solution curEngine;

        /// <summary>
        /// 连续运行复制出的流程 id
        /// </summary>
        public List<int> jobidlist = new List<int>();

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // BinaryFormatter does not run field initializers, so without this the list would be
            // null after reading.
            L_engineList = new List<Solution>();
        }

        public Solution FindEngineByName(string name)
        {
            return L_engineList.FirstOrDefault(s => s.schemeName == name);
        }

        /// <summary>
        /// 加载方案文件为当前方案
        /// </summary>
        public static void LoadProject(string path)
        {
            Solution solution;
            using (Stream stream = File.OpenRead(path))
                solution = (Solution)new BinaryFormatter { Binder = new ProjectBinder() }.Deserialize(stream);
            Project project = Instance;
            // Cameras are not saved with a scheme, so the new one takes over the previous scheme's
            // list, or an empty list if there was no current scheme.
            solution.g_AcqDeviceList = project.curEngine?.g_AcqDeviceList ?? new List<CamerBase>();
            if (project.curEngine != null)
                foreach (Cthread job in project.curEngine.L_jobList)
                    job.Stop();
            // Removing by id keeps one entry per id, so loading scheme 2 again replaces the
            // earlier scheme 2.
            project.L_engineList.RemoveAll(s => s.schemeID == solution.schemeID);
            project.L_engineList.Add(solution);
            project.curEngine = solution;
            // With the title updated, the next SaveParam writes this scheme back to its own
            // id^name file.
            project.configuration.ProgramTitle = solution.schemeID + "^" + solution.schemeName;
            Cthread.Mainshow?.Invoke();
        }

        /// <summary>
        /// 保存项目设置和当前方案
        /// </summary>
        public static void SaveParam()
        {
            Project project = Instance;
            string solutionPath = Solution.SolutionPath(project.configuration.ProgramTitle);
            // Creating the Vision folder also creates the Project folder above it, where the
            // project file is written next.
            Directory.CreateDirectory(Path.GetDirectoryName(solutionPath));
            using (Stream stream = File.Create(solutionPath))
                new BinaryFormatter().Serialize(stream, project.curEngine);
            using (Stream stream = File.Create(ProjectPath))
                new BinaryFormatter().Serialize(stream, project);
        }
    }

    /// <summary>
    /// 读取项目、方案和操作类文件时只认这些文件里会有的类型：本程序集和 HALCON 的类型、基础类型及其数组和 List，
    /// 其它类型不读入
    /// </summary>
    internal sealed class ProjectBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // A type that cannot be loaded gives null and is refused like a disallowed one.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !Allowed(type))
                throw new SerializationException("文件中有不允许的类型：" + typeName);
            return type;
        }

        private static bool Allowed(Type type)
        {
            // Arrays and List<T> are judged by their element types, so int[] or List<HImage> pass,
            // while any other generic type, such as a Dictionary, is refused.
            if (type.IsArray)
                return Allowed(type.GetElementType());
            if (type.IsGenericType)
                return type.GetGenericTypeDefinition() == typeof(List<>) && type.GetGenericArguments().All(Allowed);
            return type.Assembly == typeof(Project).Assembly || type.Assembly == typeof(HObject).Assembly
                || type.IsPrimitive || type == typeof(string) || type == typeof(object);
        }
    }
}
