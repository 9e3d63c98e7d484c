using System;
using System.Threading;
using HalconDotNet;

namespace ZenviNo
{
    /// <summary>
    /// 相机基类
    /// </summary>
    [Serializable]
    public abstract class CamerBase
    {
        /// <summary>
        /// 相机名称
        /// </summary>
        public string m_CamName = string.Empty;
        public float m_Gain;
        public float m_ExposeTime;
        public float m_Framerate;

        /// <summary>
        /// 原点与比例
        /// </summary>
        public int OriginX;
        public int OriginY;
        public double ScaleX = 1.0;
        public double ScaleY = 1.0;

        /// <summary>
        /// 图像到达信号
        /// </summary>
        [NonSerialized]
        public ManualResetEvent eventWait = new ManualResetEvent(false);

        /// <summary>
        /// 最近采集的图像
        /// </summary>
        public HImage m_Image;

        /// <summary>
        /// 触发采集一帧，成功时图像放入 m_Image 并置 eventWait
        /// </summary>
        /// <param name="softTrigger">软件触发</param>
        public abstract bool CaptureImage(bool softTrigger);

        public abstract void SetTriggerMode(TRIGGER_MODE mode);
    }
}
