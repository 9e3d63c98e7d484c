// 替身（stand-in）：相机设备。没有真实相机时，每个 Camera\<名称> 文件夹（程序目录下）就是一台相机，
// 每次触发按顺序送出其中的下一幅图像。随主项目编译（派生自主程序集的 CamerBase）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HalconDotNet;

namespace ZenviNo
{
    [Serializable]
    public class FolderCamera : CamerBase
    {
        private readonly string folder;
        private int frame = -1;
        private TRIGGER_MODE mode = TRIGGER_MODE.软件触发;

        public FolderCamera(string folder)
        {
            this.folder = folder;
            m_CamName = Path.GetFileName(folder);
            m_Gain = 1;
            m_ExposeTime = 10000;
            m_Framerate = 30;
        }

        /// <summary>
        /// 查找程序目录下 Camera 文件夹中的相机
        /// </summary>
        public static List<CamerBase> FindCameras()
        {
            string root = Application.StartupPath + @"\Camera";
            if (!Directory.Exists(root))
                return new List<CamerBase>();
            return Directory.GetDirectories(root).OrderBy(d => d).Select(d => (CamerBase)new FolderCamera(d)).ToList();
        }

        public override bool CaptureImage(bool softTrigger)
        {
            // 硬件触发模式下不响应软件触发
            if (softTrigger && mode == TRIGGER_MODE.硬件触发)
                return false;
            string[] files = ImageAcquisition.ImageFiles(folder);
            if (files.Length == 0)
                return false;
            frame = (frame + 1) % files.Length;
            HImage image = new HImage();
            image.ReadImage(files[frame]);
            m_Image = image;
            eventWait.Set();
            return true;
        }

        public override void SetTriggerMode(TRIGGER_MODE mode)
        {
            this.mode = mode;
        }
    }
}
