/*
 * Provides two job tools. ImageAcquisition reads an image from a fixed file, from the image folder
 * in turn, or from a triggered camera. It publishes the image as output 图像 and passes it to a
 * display callback. BlobAnalysis fetches that output from the job by module name, splits its
 * thresholded pixels into connected regions and stores one result per region in the job's
 * ResultsDic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HalconDotNet;

namespace ZenviNo
{
    /// <summary>
    /// 采集图像：从图像源取一幅图像，输出 Image "图像"
    /// </summary>
    [Serializable]
    public class ImageAcquisition : ToolBase
    {
        /// <summary>
        /// 相机序号（g_AcqDeviceList）
        /// </summary>
        public int CamerIndex = 0;

        private int currentImageIndex = -1;

        /// <summary>
        /// 文件夹下的图像文件，按名称排序
        /// </summary>
        internal static string[] ImageFiles(string dir)
        {
            if (!Directory.Exists(dir))
                return new string[0];
            // Extensions are compared in lower case, so IMG.JPG counts, and files are sorted by
            // full path.
            return Directory.GetFiles(dir).Where(f => new[] { ".jpg", ".bmp", ".png", ".tif" }.Contains(Path.GetExtension(f).ToLower())).OrderBy(f => f).ToArray();
        }

        public override bool Run(Cthread job, int operaid, ImageSourceMode source)
        {
            HImage image = new HImage();
            switch (source)
            {
                case ImageSourceMode.Local:
                    image.ReadImage(Application.StartupPath + @"\Image\image.png");
                    break;
                case ImageSourceMode.Folder:
                    string[] files = ImageFiles(Application.StartupPath + @"\Image");
                    if (files.Length == 0)
                    {
                        UI_Out.M_instance.OutputMsg("图像路径下无有效图像文件", Color.Red);
                        return false;
                    }
                    // Starting from -1, three files give indices 0, 1, 2, 0 and so on; if files
                    // vanish, the modulo still keeps the index inside the new array.
                    currentImageIndex = (currentImageIndex + 1) % files.Length;
                    image.ReadImage(files[currentImageIndex]);
                    break;
                case ImageSourceMode.Camer:
                    List<CamerBase> cameras = Project.Instance.curEngine.g_AcqDeviceList;
                    if (CamerIndex >= cameras.Count)
                    {
                        UI_Out.M_instance.OutputMsg("未找到相机", Color.Red);
                        return false;
                    }
                    CamerBase camera = cameras[CamerIndex];
                    // Reset precedes the trigger so a signal left from an earlier capture cannot
                    // release the WaitOne below.
                    camera.eventWait.Reset();
                    if (!camera.CaptureImage(true))
                    {
                        UI_Out.M_instance.OutputMsg("触发失败", Color.Red);
                        return false;
                    }
                    // WaitOne has no timeout, so the job blocks here until the camera signals.
                    camera.eventWait.WaitOne();
                    image = camera.m_Image;
                    break;
            }
            SetOutput(DataType.Image, "图像", image);
            // An operate number of 0 or more sends the image to that operate; -1 means the job
            // runs by itself, and the image goes out with the job name instead.
            if (operaid >= 0)
                Solution.Show?.Invoke(operaid, image);
            else
                Solution.CShow?.Invoke(job.jobName, image);
            return true;
        }
    }

    /// <summary>
    /// 斑点分析：灰度阈值分割，每个连通区域一个结果（重心 Q_X 行、Q_Y 列）
    /// </summary>
    [Serializable]
    public class BlobAnalysis : ToolBase
    {
        /// <summary>
        /// 输入图像所在模块
        /// </summary>
        public string InputModule = "采集图像1";
        public double MinGray = 128;
        public double MaxGray = 255;

        public override bool Run(Cthread job, int operaid, ImageSourceMode source)
        {
            List<CommonResult> results = new List<CommonResult>();
            List<HRegion> regions = new List<HRegion>();
            List<HXLD> outlines = new List<HXLD>();
            List<string> centres = new List<string>();
            // The list is registered before the input is checked, so even without an image the job
            // holds an empty result for this module.
            job.ResultsDic[ModuleParam.ModuleName] = results;
            HImage image = job.GeOutPutdataByName(InputModule, DataType.Image.ToString(), "图像") as HImage;
            if (image != null && image.IsInitialized())
            {
                // Pixels with gray values from MinGray to MaxGray, 128 to 255 by default, form one
                // region that Connection splits into connected pieces.
                HRegion connected = image.Threshold(MinGray, MaxGray).Connection();
                // HALCON object indices start at 1, hence 1 through CountObj.
                for (int i = 1; i <= connected.CountObj(); i++)
                {
                    HRegion region = connected.SelectObj(i);
                    region.AreaCenter(out double row, out double column);
                    regions.Add(region);
                    outlines.Add(region.GenContourRegionXld("border"));
                    centres.Add(string.Format("({0:F2},{1:F2})", row, column));
                    results.Add(new CommonResult { Q_X = row, Q_Y = column });
                }
            }
            SetOutput(DataType.矩形数组, "区域", regions);
            SetOutput(DataType.轮廓数组, "轮廓", outlines);
            SetOutput(DataType.String数组, "中心", centres.ToArray());
            return results.Count > 0;
        }
    }
}
