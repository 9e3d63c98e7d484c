/*
 * Shared enumerations, delegate signatures and the CommonResult record used by jobs, tools,
 * cameras and display layouts.
 */
using System;

namespace ZenviNo
{
    /// <summary>
    /// 运行模式
    /// </summary>
    public enum RunMode
    {
        /// <summary>
        /// Edit is the default for a new job and the only value that ends a job's loop; Stop, Once
        /// and Cycle all keep CreateThread's loop running.
        /// </summary>
        Edit,
        Stop,
        Once,
        Cycle
    }

    /// <summary>
    /// 运行状态
    /// </summary>
    public enum RunState
    {
        Waiting,
        Run,
        Stop
    }

    /// <summary>
    /// 图像源
    /// </summary>
    public enum ImageSourceMode
    {
        Folder,
        Local,
        Camer
    }

    /// <summary>
    /// 显示界面布局
    /// </summary>
    public enum FromType
    {
        OneFrom,
        TwoFrom,
        ThreeFrom,
        FourFrom,
        SixfromO,
        SixfromT,
        Ninefrom,
        NineOne
    }

    /// <summary>
    /// 相机触发模式
    /// </summary>
    public enum TRIGGER_MODE
    {
        连续采集,
        软件触发,
        硬件触发
    }

    /// <summary>
    /// 工具输出类型，成员名即类型标签
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// The summary says member names serve as output type tags, so renaming a member changes
        /// the text that output lookups compare against.
        /// </summary>
        Image,
        轮廓数组,
        矩形数组,
        String数组
    }

    public enum TipType
    {
        Info,
        Warn,
        Error
    }

    public enum ConfirmBoxResult
    {
        OK,
        Cancel
    }

    public delegate void ImageScale(int cameridex, double value);

    public delegate void ImageOrigin(int cameridex, int value);

    public delegate void Status(int index, RunState state);

    public delegate void DispImage(string value);

    /// <summary>
    /// 模块结果
    /// </summary>
    [Serializable]
    public class CommonResult
    {
        /// <summary>
        /// Numeric fields default to 0 and str to an empty string, so a result that was never
        /// filled in reads as zeros rather than null.
        /// </summary>
        public double Q_X;
        public double Q_Y;
        public double Q_Angle;
        public double Q_Socre;
        public double Q_Scale;
        public double Q_Pscale;
        public double Image_piX;
        public double Image_piY;
        public double Radius;
        public double Circular;
        public double Diameter;
        public double Distance;
        public string str = "";
    }
}
