/*
 * Runs vision operations, one per camera slot. A VisionOperate starts a background thread in
 * Createopera, and that thread sleeps on an AutoResetEvent until RunOnce or RunCycle sets
 * m_ThreadStatus and signals it; it then runs a Cthread job, collects the job's results, converts
 * the selected result list into scaled coordinates and pushes the image and data out through
 * static delegates. Operations live in Cloneobject.visionOperates and find themselves by position
 * there, so Show, GetAllResults and Changeresule read and write the entry at _index. Cycle mode
 * runs a clone of the chosen job under a free ID, which RunStop or Flushedjob later delete or
 * rebuild. Cloneobject saves, loads and deep-copies the whole list with BinaryFormatter, after
 * which NonSerialized fields are rebuilt on demand.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using HalconDotNet;
using System.Runtime.InteropServices;

namespace ZenviNo
{
    /// <summary>
    /// 操作类
    /// </summary>
    [Serializable]
    public class VisionOperate
    {
        /// <summary>
        /// Back-reference to the owning C_KTvision, whose cloneobject.visionOperates list is
        /// indexed by _index throughout; it is not serialized, so LoadProject reassigns it after
        /// deserializing.
        /// </summary>
        [NonSerialized]
        public C_KTvision c_KTvision1;

        #region 实例
        /// <summary>
        /// 实时显示图片委托
        /// </summary>
        public static Action<string, HImage> Showimage;
        /// <summary>
        /// 显示
        /// </summary>
        public static Action<string, int> ShowData;
        /// <summary>
        /// Raised from GetAllResults with the operation name and the scaled copy of the selected
        /// result list; it is static, so one set of subscribers serves every operation.
        /// </summary>
        internal static Action<string, List<CommonResult>> Datalist;

        /// <summary>
        /// 图像比例
        /// </summary>
        [NonSerialized]
        public static ImageScale ImageScaleX;
        /// <summary>
        /// These static scale and origin delegates take a camera index and a value; GetscaleX,
        /// GetoriginY and the other relays below pass Project callbacks on to them unchanged.
        /// </summary>
        [NonSerialized]
        public static ImageScale ImageScaleY;
        [NonSerialized]
        public static ImageOrigin ImageOriginX;
        [NonSerialized]
        public static ImageOrigin ImageOriginY;

        //运行线程
        [NonSerialized]
        private Thread m_Thread = null;
        /// <summary>
        /// Thread started by CreateTd, which runs CheckStates once and then ends; m_Thread holds
        /// the long-lived Run loop.
        /// </summary>
        [NonSerialized]
        private Thread m_Thd = null;
        /// <summary>
        /// Static callback raised by Run with this operation's index, with RunState.Run before a
        /// pass and RunState.Stop after it.
        /// </summary>
        [NonSerialized]
        public static Status States = null;
        #endregion

        #region 属性

        private bool _showorigin = true;

        /// <summary>
        /// X轴原点
        /// </summary>
        private int _OringinX = 0;

        /// <summary>
        /// Y轴原点
        /// </summary>
        private int _OringinY = 0;

        /// <summary>
        /// X轴比例
        /// </summary>
        private double _ScaleX = 1.0;

        /// <summary>
        /// Y轴比例
        /// </summary>
        private double _ScaleY = 1.0;
        /// <summary>
        /// Chooses which job ID the Run loop executes: Once uses JobID and drops back to Stop after
        /// one pass, while any other mode uses Cyclejobid.
        /// </summary>
        internal RunMode RunMode { get; set; }= RunMode.Stop;
        /// <summary>
        /// Key into a job's ResultsDic naming the result list that GetAllResults converts and
        /// publishes; it is set through GetSelectresult.
        /// </summary>
        private string _Modelname;
        /// <summary>
        /// ID of the job the cycle loop runs, which is normally the copy created in RunCycle rather
        /// than the job the user picked.
        /// </summary>
        public int Cyclejobid = 0;
        /// <summary>
        /// ID of the source job the cycle copy was cloned from; Flushedjob clones from it again.
        /// </summary>
        private int Copycycleid = 0;
        /// <summary>
        /// Image source used by CaptureImage and passed to the job on each run; new operations
        /// start with the folder source.
        /// </summary>
        private ImageSourceMode _Camerselect = ImageSourceMode.Folder;
        private string _Operatename = string.Empty;
        /// <summary>
        /// Job run by RunOnce and read by GetImageH.
        /// </summary>
        public int JobID = 0;
        public bool Updatawind = true;
        /// <summary>
        /// Position of this operation's device in the current engine's g_AcqDeviceList; Show and
        /// the Get getters check the list is longer than this first, while CaptureImage and
        /// Set_Camertype index it directly.
        /// </summary>
        private int _CamerID = 0;
        /// <summary>
        /// Position of this operation in cloneobject.visionOperates; display keys are built as
        /// _index + 1.
        /// </summary>
        private int _index = 0;
        private int _OperateImnum = 1;
        private CamerBase m_AcqDevice;
        /// <summary>
        /// Filled by Show from the last displayed image; m_camerwh holds the same pair formatted as
        /// width*height.
        /// </summary>
        internal int m_Width = 0;
        internal int m_Height = 0;
        /// <summary>
        /// Camera settings copied from the acquisition device in Show, or set to zero when the
        /// source is not a camera.
        /// </summary>
        internal float m_ExposeTime = 0;
        internal float m_Framerate = 0;
        internal float m_Gain = 0;
        internal string m_camerwh = string.Empty;
        internal string m_Camertype = string.Empty;
        /// <summary>
        /// When true, RunCycle reuses the existing cycle copy instead of cloning again, and RunStop
        /// keeps that copy; RunCycle sets it after cloning and clears it if the copy has
        /// disappeared.
        /// </summary>
        internal bool Changejobid = false;
        #endregion

        /// <summary>
        /// Last image captured or shown for this operation; Run reads it from the list entry at
        /// _index before raising Showimage.
        /// </summary>
        [NonSerialized]
        public HImage himage;
        [DllImport("Kernel32.dll", EntryPoint = "CopyMemory")]
        private static extern void CopyMemory(int dest, int source, int size);
       
        //通讯线程
        [NonSerialized]
        private bool m_ThreadStatus = false;
        /// <summary>
        /// Run waits on this event whenever m_ThreadStatus is false, and RunOnce and RunCycle set
        /// the flag and then signal it. Because it is NonSerialized and field initializers do not
        /// run during binary deserialization, it comes back null, so each method that uses it
        /// recreates it on demand.
        /// </summary>
        [NonSerialized]
        private AutoResetEvent m_AutoResetEvent = new AutoResetEvent(false);

        private object lockobje = new object();
        // 外部函数会使用的一些变量

        private RunState RunState = RunState.Waiting;
        /// <summary>
        /// Image paths found in the Image folder, rebuilt on every folder capture;
        /// currentImageIndex walks through this list.
        /// </summary>
        private List<string> L_imageFiles = new List<string>();
        private int currentImageIndex = 0;
        /// <summary>
        /// Every result list of the last job read, in ResultsDic value order; GetAllResults clears
        /// and refills it.
        /// </summary>
        public List<List<CommonResult>> ALLcommonResults = new List<List<CommonResult>>();
        /// <summary>
        /// The selected result list after conversion to scaled units.
        /// </summary>
        public List<CommonResult> MoudelResults = new List<CommonResult>();
        /// <summary>
        /// The new operation takes the current list count as its index and camera ID, so it must be
        /// appended to visionOperates right after construction for _index to point at itself. For
        /// example, with two operations present the new one gets _index 2, CamerID 2 and
        /// OperateImnum 3.
        /// </summary>
        public VisionOperate(C_KTvision c_KTvision, string operatname)
        {
            // Set before Createopera because the callbacks registered there read c_KTvision1.
            c_KTvision1 = c_KTvision;
            // Createopera starts the Run thread before _index is assigned below; that thread only
            // blocks on the event until a run method signals it, so it reads the final index.
            Createopera();
            _index = c_KTvision.cloneobject.visionOperates.Count;
            CamerID = c_KTvision.cloneobject.visionOperates.Count;
            _OperateImnum = CamerID + 1;
            _Operatename = operatname;
            
        }
        /// <summary>
        /// 创建操作
        /// </summary>
        public void Createopera()
        {
            // These assignments replace the static callbacks rather than adding to them, so after
            // several operations are created or loaded only the last one's methods are registered;
            // Show and GetSelectresult therefore find their target operation by index.
            Project.ImageScalesX = GetscaleX;
            Project.ImageOriginsX = GetoriginX;
            Project.ImageScalesY = GetscaleY;
            Project.ImageOriginsY = GetoriginY;
            Solution.Show = Show;
            Project.Resultcom = GetSelectresult;
            // Each call starts another background Run thread for this object.
            CreateThread();
        }
        /// <summary>
        /// 操作名称
        /// </summary>
        public string Operatename
        {
            get { return _Operatename; }
        }

   
   
        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// 视野源
        /// </summary>
        public ImageSourceMode Camerselect
        {
            get { return _Camerselect; }
            set { _Camerselect = value; }
        }


        /// <summary>
        /// 横向偏移
        /// </summary>
        public int OringinX
        {
            get { return _OringinX; }
            set { _OringinX = value; }
        }

        /// <summary>
        /// 纵向偏移
        /// </summary>
        public int OringinY
        {
            get { return _OringinY; }
            set { _OringinY = value; }
        }

        /// <summary>
        /// X轴比例
        /// </summary>
        public double ScaleX
        {
            get { return _ScaleX; }
            set { _ScaleX = value; }
        }

        /// <summary>
        /// Y轴比例
        /// </summary>
        public double ScaleY
        {
            get { return _ScaleY; }
            set { _ScaleY = value; }
        }

        public int CamerID
        {
            get { return _CamerID; }
            set { _CamerID = value; }
        }

        public int OperateImnum
        {
            get { return _OperateImnum; }
            set { _OperateImnum = value; }
        }

        /// <summary>
        /// 是否显示图像原点
        /// </summary>
        public bool Showorigin
        {
            get { return _showorigin; }
            set { _showorigin = value; }
        }

        public static event DispImage ClearWindow;

        /// <summary>
        /// Setting this to false makes the next RunCycle clone a fresh copy and lets RunStop delete
        /// the current one.
        /// </summary>
        public void Updatajob(bool value)
        {
            Changejobid = value;
        }

        /// <summary>
        /// Runs CheckStates once on a background thread, which refreshes results and raises
        /// ShowData without running the job.
        /// </summary>
        internal void CreateTd()
        {
            m_Thd = new Thread(CheckStates);
            m_Thd.IsBackground = true;
            m_Thd.Start();
        }
        #region 线程调度
        /// <summary>
        /// 创建线程
        /// </summary>
        internal void CreateThread()
        {

            // A background thread, so it does not keep the process alive at exit; it loops for the
            // object's lifetime.
            m_Thread = new Thread(Run);
            m_Thread.IsBackground = true;
            m_Thread.Start();

        }

        public RunState GetRunstate()
        {
            return RunState;
        }

        /// <summary>
        /// Worker loop. While m_ThreadStatus is false it blocks on the event; once the flag is set
        /// it runs the job for the current mode, collects results and shows the image, and in Once
        /// mode it clears itself back to waiting. In Cycle mode the flag stays true, so passes
        /// repeat back to back with a 1 ms sleep between them until RunStop clears it.
        /// </summary>
        internal void Run()
        {
            try
            {

                //进入线程
                while (true)
                {
                    Thread.Sleep(1);
                    //线程挂起
                    if (!m_ThreadStatus)
                    {
                        if (m_AutoResetEvent == null)
                        {
                            m_AutoResetEvent = new AutoResetEvent(false);
                        }
                        // An AutoResetEvent releases one wait per Set, so a Set made while the
                        // thread is busy lets exactly one later wait pass.
                        m_AutoResetEvent.WaitOne();
                    }
                    else
                    {
                        RunState = RunState.Run;
                        States?.Invoke(_index, RunState.Run);
                        //执行任务前，获取job指针
                       
                        if (RunMode == RunMode.Once)
                        {
                            // Jobs are looked up by ID on every pass, so a job removed or replaced
                            // by RunStop or Flushedjob is picked up on the next iteration.
                            Cthread currentJob = Cthread.FindJobByID(JobID);
                            //如果没有这个job，那么停止本次运行，线程等待下一次
                            if (currentJob == null)
                            {
                                // RunStop clears m_ThreadStatus, so the continue goes back to
                                // waiting.
                                RunStop();
                                continue;
                            }
                            // Runs the job synchronously on this thread with this operation's
                            // index and image source.
                            currentJob.Run(_index, Camerselect);
                        }
                        else
                        {
                            // Any mode other than Once runs Cyclejobid, so a pass that starts
                            // before RunCycle has stored RunMode.Cycle still runs the cycle copy
                            // but skips the result step below.
                            Cthread currentJob = Cthread.FindJobByID(Cyclejobid);
                            //如果没有这个job，那么停止本次运行，线程等待下一次
                            if (currentJob == null)
                            {
                                RunStop();
                                continue;
                            }
                            currentJob.Run(_index, Camerselect);
                        }
                        // If the mode was switched to Stop while the job ran, results and display
                        // are skipped for this pass.
                        if (RunMode !=RunMode.Stop)
                        {
                            if (RunMode == RunMode.Cycle)
                            {
                                Cthread job = Cthread.FindJobByID(Cyclejobid);
                                //如果没有这个job，那么停止本次运行，线程等待下一次
                                if (job == null)
                                {
                                    RunStop();
                                    continue;
                                }
                                //获取输出列表
                                GetAllResults(Cyclejobid);
                                // The image is read from the list entry at _index, which Show
                                // fills, not from this object's own field.
                                if (this.c_KTvision1.cloneobject.visionOperates[_index].himage != null && this.c_KTvision1.cloneobject.visionOperates[_index].himage.IsInitialized())
                                {
                                    // Display keys are one-based: the operation at _index 0 shows
                                    // in window "1".
                                    Showimage?.Invoke((_index + 1).ToString(), this.c_KTvision1.cloneobject.visionOperates[_index].himage);
                                    ShowData?.Invoke((_index + 1).ToString(), Cyclejobid);

                                }
                            }
                            else
                            {
                                Cthread job = Cthread.FindJobByID(JobID);
                                //如果没有这个job，那么停止本次运行，线程等待下一次
                                if (job == null)
                                {
                                    RunStop();
                                    continue;
                                }
                                //获取输出列表
                                GetAllResults(JobID);
                                //输出图像
                                if (this.c_KTvision1.cloneobject.visionOperates[_index].himage != null && this.c_KTvision1.cloneobject.visionOperates[_index].himage.IsInitialized())
                                {
                                    Showimage?.Invoke((_index + 1).ToString(), this.c_KTvision1.cloneobject.visionOperates[_index].himage);
                                    ShowData?.Invoke((_index + 1).ToString(), JobID);

                                }

                            }
                        }                     
                        // Once mode switches itself off after a single pass and resets the loop
                        // button; the button update goes through BeginInvoke when called off the
                        // UI thread.
                        if (RunMode == RunMode.Once)
                        {
                            RunMode = RunMode.Stop;
                            if (UI_Job.M_instance.InvokeRequired)
                                UI_Job.M_instance.BeginInvoke(new Action(() => UI_Job.M_instance.btn_runLoop.Text = "连续运行"));
                            else
                                UI_Job.M_instance.btn_runLoop.Text = "连续运行";
                            // RunMode is already Stop here, so RunStop only clears the flag and
                            // the button and deletes no job.
                            this.RunStop();
                        }


                        // Reported for every pass that reaches this point, including Once passes
                        // that have just stopped.
                        RunState = RunState.Stop;
                        States?.Invoke(_index, RunState.Stop);
                    }

                }
            }
            catch (Exception e)
            {
                // An exception ends the loop: the thread exits after logging, and this object gets
                // no further passes until Createopera starts a new thread.
                Log.SaveError(e);
            }

        }
        /// <summary>
        /// 状态监控
        /// </summary>
        private void CheckStates()
        {
            
            // Chooses the job with the same Cycle-or-other test as Run and does the same result
            // collection and data notification, but does not run the job or show the image.
            if (RunMode == RunMode.Cycle)
            {
                Cthread job = Cthread.FindJobByID(Cyclejobid);
                //如果没有这个job，那么直接返回
                if (job == null)
                    return;
                //获取输出列表
                GetAllResults(Cyclejobid);               
                ShowData?.Invoke((_index + 1).ToString(), Cyclejobid);
            }
            else
            {
                Cthread job = Cthread.FindJobByID(JobID);
                //如果没有这个job，那么直接返回
                if (job == null)
                    return;
                //获取输出列表
                GetAllResults(JobID);
                ShowData?.Invoke((_index + 1).ToString(), JobID);
            }

        }
        /// <summary>
        /// 原图显示
        /// </summary>
        /// <param name="index"></param>
        /// <param name="img"></param>
        private void Show(int index, HImage img)
        {
            //Solution.Show 只指向最后创建的操作类：别的操作类的图像交给它自己记录
            if (c_KTvision1.cloneobject.visionOperates[index] != this)
            {
                // The forwarded call runs the target's own Show, where this equality test passes.
                c_KTvision1.cloneobject.visionOperates[index].Show(index, img);
                return;
            }
            if (img != null)
            {
                // From here index refers to this object, so the list entry and this are the same;
                // the image is stored by reference.
                c_KTvision1.cloneobject.visionOperates[index].himage = img;
                // Width and height go into this object's fields first and are then copied into the
                // list entry; for example, a 2448x2048 frame gives m_camerwh "2448*2048".
                img.GetImageSize(out m_Width, out m_Height);
                c_KTvision1.cloneobject.visionOperates[index].m_Width = m_Width;
                c_KTvision1.cloneobject.visionOperates[index].m_Height = m_Height;
                c_KTvision1.cloneobject.visionOperates[index].m_camerwh = m_Width.ToString() + "*" + m_Height.ToString();
                if (c_KTvision1.cloneobject.visionOperates[index].Camerselect == ImageSourceMode.Camer)
                {
                    // Device settings are copied only when CamerID is inside the device list;
                    // otherwise the previous values stay.
                    if (Project.Instance.curEngine.g_AcqDeviceList.Count > CamerID)
                    {
                        m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
                        m_Camertype = m_AcqDevice.m_CamName;
                        m_Gain = m_AcqDevice.m_Gain;
                        m_ExposeTime = m_AcqDevice.m_ExposeTime;
                        m_Framerate = m_AcqDevice.m_Framerate;

                    }
                }else
                {
                    // Folder and local sources set the device fields to empty and zero.
                    m_Camertype = string.Empty;
                    m_Gain = 0;
                    m_ExposeTime = 0;
                    m_Framerate = 0;
                }
            }
        }
        /// <summary>
        /// Uses this operation's own index as the camera index.
        /// </summary>
        private void GetoriginX(int value)
        {
            ImageOriginX?.Invoke(_index, value);
        }
        /// <summary>
        /// Each of these four getters refreshes the stored value from the device at CamerID when
        /// that device exists and otherwise returns the last stored value; for example, with an
        /// empty device list GetoX returns OringinX unchanged, which is 0 on a new operation.
        /// </summary>
        public int GetoX()
        {
            if (Project.Instance.curEngine.g_AcqDeviceList.Count > CamerID)
            {
                m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
                OringinX = m_AcqDevice.OriginX;
            }
            return OringinX;
        }
        public int GetoY()
        {
            if (Project.Instance.curEngine.g_AcqDeviceList.Count > CamerID)
            {
                m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
                OringinY = m_AcqDevice.OriginY;
            }
            return OringinY;
        }
        public double GetSx()
        {
            if (Project.Instance.curEngine.g_AcqDeviceList.Count > CamerID)
            {
                m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
                ScaleX = m_AcqDevice.ScaleX;
            }
            return ScaleX;
        }
        public double GetSy()
        {
            if (Project.Instance.curEngine.g_AcqDeviceList.Count > CamerID)
            {
                m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
                ScaleY = m_AcqDevice.ScaleY;
            }
            return ScaleY;
        }
        /// <summary>
        /// 选择结果
        /// </summary>
        /// <param name="operateid"></param>
        /// <param name="modelname"></param>
        private void GetSelectresult(int operateid,string modelname)
        {
            // Writes to the operation at operateid rather than to this, because only the last
            // created operation is registered as Project.Resultcom.
            c_KTvision1.cloneobject.visionOperates[operateid]._Modelname = modelname;
        }
        /// <summary>
        /// Passes the caller's camera index on unchanged, as do the Y and scale relays below.
        /// </summary>
        private void GetoriginX(int cameridex,int value)
        {
            ImageOriginX?.Invoke(cameridex,value);
        }
        private void GetoriginY(int cameridex, int value)
        {
            ImageOriginY?.Invoke(cameridex, value);
        }
        private void GetscaleX(int cameridex, double value)
        {
            ImageScaleX?.Invoke(cameridex, value);
        }
        private void GetscaleY(int cameridex, double value)
        {
            ImageScaleY?.Invoke(cameridex, value);
        }

        /// <summary>
        /// 采集图像
        /// </summary>
        /// <param name="res">采集到的位图</param>
        public void CaptureImage(out Bitmap res)
        {
            
            // Recreated when missing, for example on an object that was neither constructed with
            // an image nor passed through OnDeserializing.
            if (himage == null) himage = new HImage();
            switch (Camerselect)
            {
                // Local reads one fixed file under the application's Image folder on every
                // capture.
                case ImageSourceMode.Local:

                    himage.ReadImage(Application.StartupPath + @"\Image\image.png");

                    break;
                case ImageSourceMode.Folder:
                    #region 从文件夹选择图像
                    string imageFileDir = Application.StartupPath + "\\Image" ;// 获得文件夹
                    string[] imageFilesArry = new string[0];//文件夹下所有文件全名数组
                    try
                    {
                        // A missing or invalid folder leaves the array empty, so the code below
                        // finds no images.
                        imageFilesArry = System.IO.Directory.GetFiles(imageFileDir);
                    }
                    catch
                    {
                        UI_Out.M_instance.OutputMsg("路径不合法（错误代码：10106）", Color.Red);
                    }
                    if(L_imageFiles == null) L_imageFiles = new List<string>();
                    L_imageFiles.Clear();
                    // Only the listed extensions in all-lower or all-upper case are kept; a
                    // mixed-case name such as .Jpg is skipped.
                    for (int i = 0; i < imageFilesArry.Length; i++)
                    {
                        FileInfo fi = new FileInfo(imageFilesArry[i]);
                        if (fi.Extension == ".jpg" || fi.Extension == ".bmp" || fi.Extension == ".png" || fi.Extension == ".tif"
                            || fi.Extension == ".JPG" || fi.Extension == ".BMP" || fi.Extension == ".PNG" || fi.Extension == ".TIF")
                            L_imageFiles.Add(imageFilesArry[i]);
                    }
                    // The index advances before the read, so with three files the captures read
                    // indices 1, 2, 0, 1 and so on; the list is rebuilt on each call, so adding or
                    // removing files changes what each index points to.
                    currentImageIndex++;
                    if (currentImageIndex > L_imageFiles.Count - 1)
                        currentImageIndex = 0;
                    // With no files the index resets to 0 and the read below throws, and the catch
                    // turns that into a null result.
                    if (L_imageFiles.Count == 0)
                    {
                        UI_Out.M_instance.OutputMsg("图像路径下无有效图像文件", Color.Black);
                    }
                    try
                    {
                        himage.ReadImage(L_imageFiles[currentImageIndex]);
                    }
                    catch
                    {
                        UI_Out.M_instance.OutputMsg("读取照片失败", Color.Red);
                        res = null;
                        return;
                    }
                    break;
                    #endregion
                case ImageSourceMode.Camer:
                    // Indexes the device list directly by CamerID, so an out-of-range ID throws
                    // here.
                    m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
                    // Resetting before the trigger means the WaitOne below waits for this
                    // capture's signal rather than an earlier one.
                    m_AcqDevice.eventWait.Reset();
                    if (!m_AcqDevice.CaptureImage(true))
                    {
                        UI_Out.M_instance.OutputMsg("触发失败", Color.Red);
                        res = null;
                        return;
                    }
                    // Takes the device's image object by reference; it is shown and converted only
                    // after the device signals eventWait.
                    himage = m_AcqDevice.m_Image;
                    m_AcqDevice.eventWait.WaitOne();
                    break;

            }
            // Every successful path reaches here; failed folder reads and failed triggers return
            // earlier with res set to null.
            Showimage?.Invoke((_index + 1).ToString(), himage);

            // The conversion takes only the first channel and shows it as 8-bit grey.
            res = HObjectbmp(himage);
        }
        /// <summary>
        /// 清除窗口
        /// </summary>
        public void ClearSelectWindow()
        {
            ClearWindow?.Invoke((1 + _index).ToString());
        }
        /// <summary>
        /// Passes the trigger mode straight to the device at CamerID without a range check.
        /// </summary>
        public void Set_Camertype(TRIGGER_MODE tRIGGER_MODE)
        {
            m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList[CamerID];
            m_AcqDevice.SetTriggerMode(tRIGGER_MODE);
        }

      

        /// <summary>
        /// 核工作空间序号
        /// </summary>
        public int Jobnumber()
        {
            // Falls back to an empty Solution when no engine in L_engineList shares curEngine's
            // scheme name; otherwise the last engine found under that name is used.
            Solution tempengine = new Solution();
            foreach (Solution flow in Project.Instance.L_engineList)
            {
                if (Project.Instance.curEngine.schemeName == flow.schemeName)
                {
                    tempengine = Project.Instance.FindEngineByName(flow.schemeName);
                }
            }
            return tempengine.L_jobList.Count;
        }

        /// <summary>
        /// 获取结果    
        /// </summary>
        private void GetResults(int JobID)
        {
            // Only empties MoudelResults; GetAllResults is what fills the result lists.
            if (MoudelResults == null) MoudelResults = new List<CommonResult>();
            if (MoudelResults.Count > 0) MoudelResults.Clear();

            //获得到任务
            Cthread job = Cthread.FindJobByID(JobID);
            //如果没有这个job，那么直接返回
            if (job == null)
                return;
        }
        /// <summary>
        /// 从工作空间获取对应的输出图像
        /// </summary>
        /// <param name="Modelname">输出名称</param>
        /// <param name="res">输出图像</param>
        public void GetImageH(string Modelname,out Bitmap res)
        {
            // Reads from JobID, the job of the last single run, not the cycle copy; a missing job
            // makes the next line throw.
            Cthread job = Cthread.FindJobByID(JobID);
            // Looks up an output of image type by name and casts it to HImage.
            HImage outputobject = (HImage)job.GeOutPutdataByName(Modelname, DataType.Image.ToString(), "图像");

            res = HObjectbmp(outputobject);
        }
        private Bitmap HObjectbmp(HImage image)
        {
            // GetImagePointer1 returns the address of the image's first channel without copying;
            // the bytes are copied out below while the HImage is still alive.
            HOperatorSet.GetImagePointer1(image, out HTuple ptr, out HTuple pointType, out HTuple tpwidth, out HTuple tpheight);
            IntPtr point = ptr;
            // Assumes one byte per pixel; for example, a 640x480 byte image copies 307200 bytes.
            int imageSize = (int)(tpwidth * tpheight);
            byte[] rawValues = new byte[imageSize];    //定义byte数组存储原始数据                      
            Marshal.Copy(point, rawValues, 0, imageSize);//从point复制后数据   
            if (point != IntPtr.Zero)
            {
                point = IntPtr.Zero;
            }
            Bitmap bitmap = ToGrayBitmap(rawValues, (int)tpwidth, (int)tpheight);
            return bitmap;
        }
        /// <summary>
        /// 灰度图
        /// </summary>
        /// <param name="rawValues"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Bitmap ToGrayBitmap(byte[] rawValues, int width, int height)
        {
            // Rows of an 8-bit indexed bitmap are padded to a multiple of four bytes, so rows are
            // copied one at a time and the padding is skipped.
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            int stride = bmpData.Stride;
            // For example, width 637 gives stride 640 and offset 3, while width 640 gives offset
            // 0.
            int offset = stride - width;
            IntPtr iptr = bmpData.Scan0;  //获取bmpData的内存起始位置的指针
            int scanBytes = stride * height;//用stride宽度，表示这是内存区域的大小
            int posScan = 0, posReal = 0;//目标数组和源数组的位置
            Byte[] pixelValues = new byte[scanBytes];  //为目标数组分配内存
            ColorPalette cp;

            // The outer loop walks rows (x up to height) and the inner loop walks columns,
            // matching the row-major source.
            for (int x = 0; x < height; x++)
            {
                for (int y = 0; y < width; y++)
                {
                    pixelValues[posScan++] = rawValues[posReal++];
                }
                posScan += offset;
            }
            // Copies the whole padded buffer, stride times height bytes, in one call.
            System.Runtime.InteropServices.Marshal.Copy(pixelValues, 0, iptr, scanBytes);//将content数组拷贝到iptr中，用于初始化bmp
            bmp.UnlockBits(bmpData);  //解锁内存区域
                                      //修改生成位图的索引表，从伪彩修改为灰度
            using (Bitmap bmp1 = new Bitmap(1, 1, PixelFormat.Format8bppIndexed))
            {
                // ColorPalette has no public constructor, so a palette is taken from a throwaway
                // 1x1 indexed bitmap.
                cp = bmp1.Palette;
            }
            // Maps index i to the grey colour (i, i, i), so pixel values show as grey levels from
            // 0 black to 255 white.
            for (int i = 0; i < 256; i++)
            {
                cp.Entries[i] = Color.FromArgb(i, i, i);
            }
            // The Palette property returns a copy, so the edited palette must be assigned back to
            // take effect.
            bmp.Palette = cp;
            return bmp;
        }
        #endregion

        #region 线程调用方法

        /// <summary>
        /// 启动线程
        /// </summary>
        private void Start(int jobid)
        {

            // Signals the loop without changing RunMode, so the pass runs whichever job the
            // current mode selects.
            m_ThreadStatus = true;
            if (m_AutoResetEvent == null)
            {
                m_AutoResetEvent = new AutoResetEvent(false);
            }
            UI_Job.M_instance.btn_runLoop.Text = "停止运行";
            m_AutoResetEvent.Set();
            JobID = jobid;
        }
        /// <summary>
        /// 运行一次
        /// </summary>
        /// <param name="jobid">任务id</param>
        public void RunOnce(int jobid)
        {
            // JobID and the flag are set before the signal, and RunMode is set to Once just before
            // Set so the woken thread runs JobID.
            JobID = jobid;
            m_ThreadStatus = true;

            if (m_AutoResetEvent == null)
            {
                m_AutoResetEvent = new AutoResetEvent(false);
            }
            // Unlike RunStop, this sets the button text directly without checking InvokeRequired.
            UI_Job.M_instance.btn_runLoop.Text = "停止运行";
            RunMode = RunMode.Once;
            m_AutoResetEvent.Set();
        }
        /// <summary>
        /// 运行循环
        /// </summary>
        /// <param name="jobid">任务id</param>
        public void RunCycle(int jobid)
        {
            // Starts continuous running only from Stop. On the first start, or when the cycle copy
            // is gone, it clones the chosen job under a free ID, names the copy "*" plus the
            // operation name and starts its thread; later starts with Changejobid true reuse that
            // copy.
            try
            {
                if (RunMode ==RunMode.Stop)
                {
                    // Checks whether the previous cycle copy still exists; if it does not,
                    // Changejobid is cleared so a new copy is made.
                    Cthread tempjob = Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.ProjectInfo.ProjectID == Cyclejobid);
                    if (tempjob==null)
                    {
                        Changejobid = false;
                    }
                    if (!Changejobid)
                    {
                        //运行循环
                        Copycycleid = jobid;
                        // For example, with job IDs 0, 1 and 2 present and jobid 1, Changenum
                        // returns 3.
                        int newjobid = Changenum(jobid);
                        if (Project.Instance.jobidlist ==null)Project.Instance.jobidlist =new List<int>();
                        // The new ID is recorded in the project's ID list; RunStop and Flushedjob
                        // remove it again.
                        Project.Instance.jobidlist.Add(newjobid);
                        // The two are equal only when no job uses jobid itself; then no copy is
                        // made and the loop runs that ID directly.
                        if (jobid != newjobid)
                        {
                            Cthread copyj = Cthread.ObjectCopier.Clone(Cthread.FindJobByID(jobid));
                            copyj.jobName = "*" + this.Operatename;
                            copyj.ProjectInfo.ProjectID = newjobid;
                            copyj.ProjectInfo.ProjectName = "*" + this.Operatename;
                            // Every tool in the copy gets the new name and ID, so its module
                            // parameters refer to the copy.
                            for (int i = 0; i < copyj.L_toolList.Count; i++)
                            {
                                copyj.L_toolList[i].jobName = "*" + this.Operatename;
                                copyj.L_toolList[i].ModuleParam.ProjectID = newjobid;
                            }
                            // The copy joins the engine's job list, where FindJobByID and
                            // Changenum see it, and its own thread is started.
                            Project.Instance.curEngine.L_jobList.Add(copyj);
                            copyj.CreateThread();
                        }
                        Cyclejobid = newjobid;
                        m_ThreadStatus = true;

                        if (m_AutoResetEvent == null)
                        {
                            m_AutoResetEvent = new AutoResetEvent(false);
                        }
                        UI_Job.M_instance.btn_runLoop.Text = "停止运行";
                        m_AutoResetEvent.Set();
                        // RunMode is stored after the Set, which is why the loop treats any mode
                        // other than Once as a cycle run.
                        RunMode = RunMode.Cycle;
                        Changejobid = true;
                    }
                    else
                    {
                        m_ThreadStatus = true;

                        if (m_AutoResetEvent == null)
                        {
                            m_AutoResetEvent = new AutoResetEvent(false);
                        }
                        UI_Job.M_instance.btn_runLoop.Text = "停止运行";
                        m_AutoResetEvent.Set();
                        RunMode = RunMode.Cycle;
                    }
                }
                else
                {
                    // A second start while running only prints a warning.
                    UI_Out.M_instance.Output("流程正在运行，请勿重复开启", Color.Red);
                }

            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }
        }
        /// <summary>
        /// Rebuilds the cycle copy from its source job while keeping the copy's name and ID: it
        /// deletes the copy, closes its tab, then clones Copycycleid again and registers the new
        /// copy under the old name and ID, so the running loop picks it up on its next lookup.
        /// </summary>
        public void Flushedjob()
        {
            //运行循环

            Cthread tempjob = Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.ProjectInfo.ProjectID == Cyclejobid);
            Cthread Copytempjob = Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.ProjectInfo.ProjectID == Copycycleid);
            // Nothing happens unless both the copy and the source are still in the job list.
            if (tempjob == null) return;
            if (Copytempjob == null) return;
            string jobname = tempjob.jobName;
            int projectid = tempjob.ProjectInfo.ProjectID;
            Project.Instance.jobidlist.Remove(Cyclejobid);
            Cthread.RemoveJobByID(Cyclejobid);
            //关闭所有预览

            for (int i = 0; i < UI_Job.M_instance.tbc_jobs.TabPages.Count; i++)
            {
                // Tabs are matched by job name, and only the first match is closed.
                if (UI_Job.M_instance.tbc_jobs.TabPages[i].Text == jobname)
                {
                    UI_Job.M_instance.tbc_jobs.TabPages.Remove(UI_Job.M_instance.tbc_jobs.TabPages[i]);
                    // After removal, i equals Count only when the last tab was removed, so
                    // selection moves to the new last tab; otherwise the tab that slid into
                    // position i is selected.
                    if (i == UI_Job.M_instance.tbc_jobs.TabPages.Count)
                        UI_Job.M_instance.tbc_jobs.SelectedIndex = i - 1;
                    else
                        UI_Job.M_instance.tbc_jobs.SelectedIndex = i;
                    break;
                }
            }
            // Adds back the ID removed above.
            Project.Instance.jobidlist.Add(Cyclejobid);
            Cthread copyj = Cthread.ObjectCopier.Clone(Cthread.FindJobByID(Copycycleid));
            copyj.jobName = jobname;
            copyj.ProjectInfo.ProjectID = projectid;
            copyj.ProjectInfo.ProjectName = jobname;
            for (int i = 0; i < copyj.L_toolList.Count; i++)
            {
                copyj.L_toolList[i].jobName = jobname;
                copyj.L_toolList[i].ModuleParam.ProjectID = projectid;
            }
            Project.Instance.curEngine.L_jobList.Add(copyj);
            copyj.CreateThread();
            // The same value as before, since projectid was read from the old copy.
            Cyclejobid = projectid;
        }
        /// <summary>
        /// 找合适的jobid,jobid从各个流程开始，依次+1
        /// </summary>
        /// <param name="jobid"></param>
        /// <returns></returns>
      
        private int Changenum(int jobid)
        {
            // Returns the smallest ID at or above jobid that no job in curEngine uses, restarting
            // the scan after each increase. For example, with IDs {1, 2, 4} and jobid 1: 1 is
            // taken so it tries 2, 2 is taken so it tries 3, and 3 is free, so it returns 3.
            bool isprojectid;
            int newprojectid = jobid;
            while (true)
            {
                isprojectid = true;
                foreach (Cthread cthread in Project.Instance.curEngine.L_jobList)
                {
                    if (cthread.ProjectInfo.ProjectID == newprojectid)
                    {
                        newprojectid += 1;
                        isprojectid = false;
                        break;
                    }
                }
                if (isprojectid)
                {
                    break;
                }

            }
            return newprojectid;
        }
        /// <summary>
        /// 线程停止
        /// </summary>
        public void RunStop()
        {
            // Clearing the flag lets the current pass finish, after which the loop waits on the
            // event.
            m_ThreadStatus = false;
            if (UI_Job.M_instance.InvokeRequired)
                UI_Job.M_instance.BeginInvoke(new Action(() => UI_Job.M_instance.btn_runLoop.Text = "连续运行"));
            else
                UI_Job.M_instance.btn_runLoop.Text = "连续运行";
            // Deletes the cycle copy only when Changejobid is false, waiting 100 ms before
            // removing it.
            if (RunMode == RunMode.Cycle && !Changejobid)
            {
                Thread.Sleep(100);
                Project.Instance.jobidlist.Remove(Cyclejobid);
                Cthread.RemoveJobByID(Cyclejobid);
            }
            // Set last; the Once branch in Run sets Stop itself before calling here, so that path
            // never deletes a job.
            RunMode = RunMode.Stop;
        }
        /// <summary>
        /// 获取结果    
        /// </summary>
        private void GetAllResults(int JobID)
        {
            // Refills ALLcommonResults from the job's ResultsDic. When a model name is selected
            // and present as a key, it deep-copies that list, converts it and raises Datalist.
            // With a missing job, ALLcommonResults is left empty and MoudelResults keeps its
            // previous contents.
            if (ALLcommonResults == null)
            {
                ALLcommonResults = new List<List<CommonResult>>();
            }
            if (ALLcommonResults.Count > 0) ALLcommonResults.Clear();
            if (MoudelResults == null) MoudelResults = new List<CommonResult>();
            //获得到任务
            Cthread job = Cthread.FindJobByID(JobID);
            //如果没有这个job，那么直接返回
            if (job == null)
                return;

            foreach (List<CommonResult> result in job.ResultsDic.Values.ToList())
            {
                ALLcommonResults.Add(result);
            }
            // The selection is read from the list entry at _index while the key lookup uses this
            // object's field; the two match when the list entry is this.
            if (this.c_KTvision1.cloneobject.visionOperates[_index]._Modelname != null)
            {
                if (job.ResultsDic.ContainsKey(_Modelname))
                {
                    // The deep copy leaves the job's own results in pixel units, and only the copy
                    // is converted.
                    MoudelResults = Cloneobject.DeepCopy(job.ResultsDic[_Modelname]);
                    Changeresule(MoudelResults);
                    Datalist?.Invoke(c_KTvision1.cloneobject.visionOperates[_index].Operatename, MoudelResults);
                }
            }

        }
        /// <summary>
        /// Converts each entry in place using the settings of the entry at _index: positions
        /// subtract that axis's origin and then multiply by its scale, and lengths multiply by
        /// ScaleX only. For example, Q_X 150 with OringinX 100 and ScaleX 0.05 gives 2.5, and
        /// Radius 20 gives 1.0.
        /// </summary>
        private void Changeresule(List<CommonResult> commonResults)
        {
            for (int i = 0; i < commonResults.Count; i++)
            {
                // When called from GetAllResults, commonResults is the same list as MoudelResults,
                // so each field is read before being overwritten in the same statement.
                MoudelResults[i].Q_X = (commonResults[i].Q_X - this.c_KTvision1.cloneobject.visionOperates[_index].OringinX) * this.c_KTvision1.cloneobject.visionOperates[_index].ScaleX;
                MoudelResults[i].Q_Y = (commonResults[i].Q_Y - this.c_KTvision1.cloneobject.visionOperates[_index].OringinY) * this.c_KTvision1.cloneobject.visionOperates[_index].ScaleY;
                MoudelResults[i].Radius = commonResults[i].Radius * this.c_KTvision1.cloneobject.visionOperates[_index].ScaleX;
                MoudelResults[i].Distance = commonResults[i].Distance * this.c_KTvision1.cloneobject.visionOperates[_index].ScaleX;
                MoudelResults[i].Diameter = commonResults[i].Diameter * this.c_KTvision1.cloneobject.visionOperates[_index].ScaleX;
                MoudelResults[i].Circular = commonResults[i].Circular;//圆度无量纲，不按比例换算
            }
        }
        #endregion // 线程调用方法
        #region 序列化和反序列化
        //反序列化之后被调用的方法
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
        }

        //反序列化之前被调用的方法
        [System.Runtime.Serialization.OnDeserializing]
        internal void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {

            // Runs before field data is restored; himage is NonSerialized, so this gives a
            // deserialized object a non-null image.
            if (himage == null) himage = new HImage();
        }

        #endregion
    }

    /// <summary>
    /// 项目
    /// </summary>
    [Serializable]
    public class Cloneobject
    {

        //需要序列化的视觉流程
        public List<VisionOperate> visionOperates = new List<VisionOperate>();

        /// <summary>
        /// 项目实例
        /// </summary>
        static Cloneobject _instance;

        /// 项目实例
        public static Cloneobject Instance
        {
            // Created on first read; LoadProject replaces it with the deserialized project.
            get
            {
                if (_instance == null)
                    _instance = new Cloneobject();
                return _instance;
            }
            set { _instance = value; }
        }


        /// <summary>
        /// 对象深拷贝
        /// </summary>
        public static T DeepCopy<T>(T obj)
        {
            // Round-trips the object through BinaryFormatter in memory, so T and everything it
            // references must be serializable; NonSerialized fields come back with default values
            // and no constructors run.
            object retval;
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter
                formatter = new System.Runtime.Serialization.Formatters.
                Binary.BinaryFormatter();
                //序列化成流
                formatter.Serialize(ms, obj);
                // Rewinds the stream so deserialization reads from the start of what was just
                // written.
                ms.Seek(0, SeekOrigin.Begin);
                //反序列化成对象
                retval = formatter.Deserialize(ms);
            }
            return (T)retval;
        }
   


        /// <summary>
        /// 保存操作类
        /// </summary>
        /// <param name="c_KTvision"></param>
        public void SaveOperate(C_KTvision c_KTvision)
        {
            // Serializes the whole Cloneobject, with all its operations, into MainOpera under the
            // program title; FileMode.Create overwrites an earlier save with the same title. Any
            // failure, including a directory that could not be created, is logged rather than
            // thrown.
            try
            {
                if (!Directory.Exists(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera"))
                {
                    try
                    {
                        Directory.CreateDirectory(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera");
                    }
                    catch
                    { }
                }
                System.Runtime.Serialization.IFormatter formatter = new
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (Stream stream = new FileStream(string.Format(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera\\{0}.zalbeto", Project.Instance.configuration.ProgramTitle), System.IO.FileMode.Create,
                    System.IO.FileAccess.Write, System.IO.FileShare.Delete))
                {
                    formatter.Serialize(stream, this);
                    stream.Close();
                }
                UI_Out.M_instance.OutputMsg("保存操作类成功", Color.Black);
            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }

        }

        /// <summary>
        /// 工作流程保存操作类
        /// </summary>
        /// <param name="operaid"></param>
        /// <param name="operaname"></param>
        public void SaveOperate(int operaid, string operaname)
        {
            // Writes the same file under the program title as the overload above.
            try
            {
                if (!Directory.Exists(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera"))
                {
                    try
                    {
                        Directory.CreateDirectory(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera");
                    }
                    catch
                    { }
                }
                System.Runtime.Serialization.IFormatter formatter = new
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (Stream stream = new FileStream(string.Format(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera\\{0}.zalbeto", Project.Instance.configuration.ProgramTitle), System.IO.FileMode.Create,
                    System.IO.FileAccess.Write, System.IO.FileShare.Delete))
                {
                    formatter.Serialize(stream, this);
                    stream.Close();
                }
                UI_Out.M_instance.OutputMsg("保存操作类成功", Color.Black);
            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }

        }


        /// <summary>
        /// 删除操作类
        /// </summary>
        /// <param name="operaid"></param>
        public void DeleteOperate(int operaid)
        {
            try
            {
                // Deletes every file whose name before the first '^' equals operaid, for example a
                // name starting "3^" for id 3; a name without '^' is compared as a whole.
                String[] names = Directory.GetFiles(Configuration.Systempath + "\\KinTai\\Vision\\Config\\Project\\MainOpera");
                for (int i = 0; i < names.Length; i++)
                {
                    string index = Path.GetFileName(names[i]).Split('^')[0]; //文件名中^之前的序号
                    if (index == operaid.ToString())
                    {
                        // Clears read-only and other attributes first so File.Delete can remove
                        // the file.
                        File.SetAttributes(names[i], FileAttributes.Normal);
                        File.Delete(names[i]);
                    }
                }

            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }

        }

        /// <summary>
        /// 加载操作类
        /// </summary>
        /// <returns></returns>
        internal static Cloneobject LoadProject(C_KTvision c_KTvision, string path)
        {
            // Replaces the singleton with the deserialized project, then calls Createopera on each
            // operation and reattaches the NonSerialized owner reference. Createopera starts each
            // operation's Run thread and registers the static callbacks again, so the last
            // operation in the list ends up registered.
            try
            {
                System.Runtime.Serialization.IFormatter formatter = new
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // Types are resolved through ProjectBinder during deserialization.
                formatter.Binder = new ProjectBinder();
                using (Stream stream = new FileStream(path, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    _instance = (Cloneobject)formatter.Deserialize(stream);
                    stream.Close();
                }
                if (_instance.visionOperates != null)
                {
                    if (_instance.visionOperates.Count > 0)
                    {
                        for (int i = 0; i < _instance.visionOperates.Count; i++)
                        {
                            _instance.visionOperates[i].Createopera();
                            _instance.visionOperates[i].c_KTvision1 = c_KTvision;
                        }
                    }
                }
                else
                {
                    // A file holding a null list still yields an empty list.
                    _instance.visionOperates = new List<VisionOperate>();
                }
                return _instance;
            }
            catch (Exception e)
            {
                // A new empty project is returned without being stored as the singleton.
                UI_MessageBox.Instance.MessageBoxShow("加载项目失败", TipType.Error);
                Log.SaveError(e);

                //返回一个空的项目
                return new Cloneobject();
            }
        }
    }

}
