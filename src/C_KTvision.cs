/*
 * A WinForms control that shows what vision jobs produce: images and overlays in HALCON windows,
 * result text, and a table of numeric results in a list view. The constructor hooks its private
 * handlers into static callbacks of Cthread, VisionOperate and Solution, so running jobs push
 * their data here. Each handler then routes that data by UNbinding. It goes either to
 * hWindow_Final1, and only for the job selected in Cthreadname, or through mainUIOperate to the
 * panel1 window numbered by the operator's OperateImnum. Operators live in
 * cloneobject.visionOperates, and most callbacks identify one by a 1-based number passed as text.
 * Load must run before the toolbar and the result table work, because it takes the main form and
 * creates the list view group that show_DataView fills.
 */
using ChoiceTech.Halcon.Control;
using HalconDotNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZenviNo
{
    public class C_KTvision : UserControl
    {
        #region 图像更新事件和数据

        /// <summary>
        /// Signature of Alineimage: a display window number, taken from an operator's OperateImnum,
        /// and the image to show in that window.
        /// </summary>
        public delegate void showImage(int index, HImage Input);

        /// <summary>
        /// The event is static, so a handler added here receives images from every instance of this
        /// control. ShowDataxld raises it with the operator's stored himage before any overlay is
        /// drawn.
        /// </summary>
        public static event showImage Alineimage;

        /// <summary>
        /// Signature of Showxld: window number, the object to draw, a HALCON color name, and a
        /// label. The object is a single HXLDCont, a List&lt;HXLD&gt; or a List&lt;HRegion&gt;,
        /// which is why it is typed dynamic. The label is XLD, XLD数组 or Region数组.
        /// </summary>
        public delegate void showxld(int index, dynamic xld, string color, string xldname);

        /// <summary>
        /// Raised by ShowDataxld twice for the crosshair contours. It is then raised once per
        /// contour or region list, before this control draws the items itself.
        /// </summary>
        public static event showxld Showxld;

        /// <summary>
        /// Signature of Showstr: the operator index exactly as showstring received it, and the
        /// result text.
        /// </summary>
        public delegate void showstr(int jobindex, string str);

        /// <summary>
        /// Raised by showstring before this control updates its own display, so subscribers see
        /// every string, even ones the display ignores.
        /// </summary>
        public static event showstr Showstr;

        #endregion 图像更新事件和数据

        #region 字段
        /// <summary>
        /// Set in design mode, or when the wiring in the constructor throws. Load then returns at
        /// once and the control stays inert.
        /// </summary>
        private bool m_IsDesign = false;

        /// <summary>
        /// Chooses the display target in every handler. When true, the default, output goes to
        /// hWindow_Final1, and only for the job selected in Cthreadname. When false, output goes
        /// through mainUIOperate into the windows of panel1.
        /// </summary>
        internal bool UNbinding = true;

        /// <summary>
        /// The operator set. visionOperates is indexed from 0, while the image and data callbacks
        /// pass 1-based numbers as strings. The constructor and OpenScheme replace the whole object
        /// when they load a saved set.
        /// </summary>
        public Cloneobject  cloneobject;

        /// <summary>
        /// Lock held by show_DataView while it rebuilds listView1.
        /// </summary>
        object obj = new object();

        /// <summary>
        /// Main form, assigned from F_Main.M_instance in Load. toolStripButton1_Click depends on
        /// Load having run.
        /// </summary>
        private F_Main frm;

        /// <summary>
        /// Last image passed to Showimage or Show.
        /// </summary>
        internal HImage intputimage;

        /// <summary>
        /// Draws into the windows of panel1 when UNbinding is false. Created in the constructor and
        /// recreated on demand by Showimage and Show.
        /// </summary>
        internal MainUIOperate mainUIOperate;

        /// <summary>
        /// Operator run by toolStripButton2. Set by Selectoperarun, or else set to the first
        /// operator on the first click.
        /// </summary>
        internal VisionOperate Operatetool;

        /// <summary>
        /// Toggled by sToolStripMenuItem_Click; switching it on also signals AutoResetEvent.
        /// </summary>
        public bool ThreadStatus = false;

        /// <summary>
        /// Becomes false after a click in the grid and true again when a cell is left.
        /// </summary>
        public bool m_showtext = true;

        /// <summary>
        /// Starts unsignaled. Each Set releases at most one waiting thread, and the event then
        /// resets itself.
        /// </summary>
        [NonSerialized]
        private AutoResetEvent AutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Column-major table built by show_DataView. There is one list per shown value column, and
        /// each list holds that field for every result, in result order.
        /// </summary>
        List<List<string>> resuleteme = new List<List<string>>();

        /// <summary>
        /// Row-major table derived from resuleteme. Entry j holds every shown value of result j.
        /// </summary>
        List<List<string>> resulelase;

        /// <summary>
        /// resule0 to resule12 are the row buffers for results 0 to 12. show_DataView clears and
        /// refills them on each call and stores these same list objects in resulelase.
        /// </summary>
        List<string> resule0 = new List<string>();

        List<string> resule1 = new List<string>();

        List<string> resule2 = new List<string>();

        List<string> resule3 = new List<string>();

        List<string> resule4 = new List<string>();

        List<string> resule5 = new List<string>();

        List<string> resule6 = new List<string>();
        List<string> resule7 = new List<string>();

        List<string> resule8 = new List<string>();

        List<string> resule9 = new List<string>();

        List<string> resule10 = new List<string>();

        List<string> resule11 = new List<string>();

        List<string> resule12 = new List<string>();

        private IContainer components = null;

        private ToolStrip miniToolStrip;

        private SplitContainer splitContainer1;

        internal Panel panel1;

        internal C_NineImage c_NineImage1;

        internal C_SixImaget c_SixImaget1;

        internal C_SixImageo c_SixImageo1;

        internal C_FourImage c_FourImage1;

        internal C_ThreeImage c_ThreeImage1;

        internal C_TwoImage c_TwoImage1;

        internal C_OneImage c_OneImage1;

        internal HWindow_Final hWindow_Final1;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripButton1;

        public ToolStripComboBox Cthreadname;

        private ToolStripButton toolStripButton2;

        private ToolStripButton toolStripButton5;

        private ToolStripButton toolStripButton6;

        private Panel panel2;

        private ListView listView1;

        private ToolStrip toolStrip2;

        private ToolStripButton toolStripButton4;

        public ToolStripTextBox lbl_output;

        #endregion 字段


        #region 方法

        /// <summary>
        ///  判断是否设计模式。
        /// </summary>
        public static bool IsDesignMode()
        {
            // Two checks: LicenseManager reports Designtime while a designer hosts the control,
            // and a process named devenv is also treated as design time. Either one keeps the
            // runtime wiring in the constructor from running.
            bool returnFlag = false;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                returnFlag = true;
            }
            else if (Process.GetCurrentProcess().ProcessName == "devenv")
            {
                returnFlag = true;
            }
            return returnFlag;
        }

        /// <summary>
        /// Outside design mode this creates mainUIOperate, points the static hooks at this
        /// instance's handlers and loads the saved operator set. An exception anywhere in that
        /// wiring marks the control as design-only, so Load later does nothing.
        /// </summary>
        public C_KTvision()
        {
            InitializeComponent();

            if (!IsDesignMode())
            {
                try
                {
                    mainUIOperate = new MainUIOperate(this);
                    // Mainshow refreshes the job selector and outmes writes the status line.
                    // Showimage, ShowData and Datalist carry images, overlays and result tables.
                    // Solution's hooks carry result strings and job images by job name.
                    // ClearWindow alone is subscribed with +=, so each constructed instance adds
                    // one more handler.
                    Cthread.Mainshow = Upadatext;
                    Cthread.outmes = OutputMsg;
                    VisionOperate.Showimage = this.Showimage;
                    VisionOperate.ShowData = ShowDataxld;
                    VisionOperate.Datalist = show_DataView;
                    Solution.Showstr = showstring;
                    VisionOperate.ClearWindow += VisionOperate_ClearWindow;
                    Solution.CShow = Show;
                    // cloneobject has no field initializer and InitializeComponent does not set
                    // it, so a fresh set is always created here before the saved one is tried.
                    if (cloneobject == null)
                        cloneobject = new Cloneobject();
                    // Cloneobject.Instance is a shared object separate from cloneobject; this only
                    // makes sure its operator list exists.
                    if (Cloneobject.Instance.visionOperates == null)
                        Cloneobject.Instance.visionOperates = new List<VisionOperate>();
                    try
                    {
                        // The saved operator set is named after the program title. If it is
                        // missing, the freshly created Cloneobject stays in use. A failed load
                        // shows 加载项目失败, logs the error and gives an empty set.
                        string path = string.Format(Configuration.Systempath + @"\KinTai\Vision\Config\Project\MainOpera\{0}.zalbeto", Project.Instance.configuration.ProgramTitle);
                        if (File.Exists(path))
                        {
                            cloneobject = Cloneobject.LoadProject(this, path);
                        }
                    }
                    catch
                    {
                    }
                }
                catch (Exception)
                {
                    m_IsDesign = true;
                }
            }
            else
            {
                m_IsDesign = true;
            }
        }

        /// <summary>
        /// Adds an operator with the given name unless one with that name is already in the list.
        /// The empty-list branch gives the same result the lookup would, because FirstOrDefault
        /// returns null on an empty list.
        /// </summary>
        public void NewViperator(string operaname)
        {
            if (cloneobject.visionOperates.Count > 0)//如果集合中不为空
            {
                VisionOperate vision = cloneobject.visionOperates.FirstOrDefault(c => c.Operatename == operaname);//遍历集合元素
                if (vision == null)
                    cloneobject.visionOperates.Add(new VisionOperate(this, operaname));
            }
            else
            {
                cloneobject.visionOperates.Add(new VisionOperate(this, operaname));
            }
        }

        /// <summary>
        /// Handler for VisionOperate.ClearWindow; value is the 1-based operator number, passed on
        /// unchanged to ClearSelectWindow.
        /// </summary>
        private void VisionOperate_ClearWindow(string value)
        {
            ClearSelectWindow(value);
        }

        /// <summary>
        /// Empties the operator list but keeps the list object, so later Add calls and NewViperator
        /// still work.
        /// </summary>
        public void ClearAllopera()
        {
            if (cloneobject.visionOperates != null)
                cloneobject.visionOperates.Clear();
        }

        /// <summary>
        /// Here index is used directly as a 0-based position in visionOperates, unlike the
        /// string-numbered callbacks. In panel1 mode the text goes to the operator's window only
        /// when Updatawind is set. In single-window mode it goes to the result label of
        /// hWindow_Final1, only for the selected job.
        /// </summary>
        private void showstring(int index, string color, string str)
        {
            Showstr?.Invoke(index, str);
            if (!UNbinding)
            {
                if (cloneobject.visionOperates[index].Updatawind)
                    mainUIOperate.SelectString(panel1, index, color, str);
            }
            else
            {
                Cthread mThread = Cthread.FindJobByID(cloneobject.visionOperates[index].JobID);
                if (mThread != null)
                {
                    if (Cthreadname.Text == mThread.jobName)
                    {
                        // Only the exact text "OK" is shown in green; any other text, including
                        // "ok" or an empty string, is shown in red.
                        if (str == "OK")
                        {
                            hWindow_Final1.Resulestr.ForeColor = Color.Green;
                            hWindow_Final1.Resulestrtex = str;
                        }
                        else
                        {
                            hWindow_Final1.Resulestr.ForeColor = Color.Red;
                            hWindow_Final1.Resulestrtex = str;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears every HALCON window in each of the seven layout controls, reached through their
        /// static M_instance, and then clears the single window. Controls are matched by the full
        /// name of their exact type, so a subclass of HWindow_Final would not match.
        /// </summary>
        void Clearwin()
        {
            foreach (Control i in C_OneImage.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            foreach (Control i in C_TwoImage.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            foreach (Control i in C_ThreeImage.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            foreach (Control i in C_FourImage.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            foreach (Control i in C_SixImageo.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            foreach (Control i in C_SixImaget.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            foreach (Control i in C_NineImage.M_instance.tableLayoutPanel1.Controls)
            {
                if (i.GetType().ToString() == "ChoiceTech.Halcon.Control.HWindow_Final")
                {
                    ((HWindow_Final)i).ClearWindow();
                }
            }
            hWindow_Final1.ClearWindow();
        }

        /// <summary>
        /// prjname is the 1-based operator number as text, so "3" selects visionOperates[2]. Text
        /// that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        private void Showimage(string prjname, HImage img)
        {
            intputimage = img;
            // The image size is read before the mode branch because the crosshair lines below span
            // the whole image.
            img.GetImageSize(out int width, out int height);
            if (!UNbinding)
            {
                if (mainUIOperate == null)
                    mainUIOperate = new MainUIOperate(this);
                // Operators with Updatawind off are skipped in this mode; OperateImnum, as text,
                // picks the window in panel1.
                if (cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].Updatawind)
                {
                    int operateImnum = cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].OperateImnum;
                    mainUIOperate.SelectHWshowImage(panel1, intputimage, operateImnum.ToString());
                    if (cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].Showorigin)
                    {
                        // Draws a red crosshair at the operator's origin. cont1 spans rows 0 to
                        // height at column OringinY, and cont2 spans columns 0 to width at row
                        // OringinX. For a 640x480 image with OringinX 100 and OringinY 200, cont1
                        // runs from (0,200) to (480,200) and cont2 from (100,0) to (100,640).
                        HXLDCont cont1 = new HXLDCont();
                        cont1.GenContourPolygonXld(new HTuple(0).TupleConcat(height), new HTuple(cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].OringinY).TupleConcat(cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].OringinY));
                        HXLDCont cont2 = new HXLDCont();
                        cont2.GenContourPolygonXld(new HTuple(cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].OringinX).TupleConcat(cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].OringinX), new HTuple(0).TupleConcat(width));
                        mainUIOperate.SelectDispobj(panel1, cont1, operateImnum.ToString(), "red");
                        mainUIOperate.SelectDispobj(panel1, cont2, operateImnum.ToString(), "red");
                    }
                }
            }
            else
            {
                // In single-window mode the image is shown only when the operator's job, found by
                // JobID, has the name selected in Cthreadname; otherwise it is only stored in
                // intputimage.
                Cthread mThread = Cthread.FindJobByID(cloneobject.visionOperates[Convert.ToInt32(prjname) - 1].JobID);
                if (mThread != null)
                {
                    if (Cthreadname.Text == mThread.jobName)
                    {
                        hWindow_Final1.HobjectToHimage(intputimage);
                    }
                }
            }
        }

        /// <summary>
        /// Like Showimage but keyed by job name, and no crosshair is drawn. In panel1 mode the
        /// window comes from the job's imageWindowName. In single-window mode the name must equal
        /// Cthreadname.Text.
        /// </summary>
        private void Show(string prjname, HImage img)
        {
            intputimage = img;
            if (!UNbinding)
            {
                if (mainUIOperate == null)
                    mainUIOperate = new MainUIOperate(this);
                // The job is looked up by name and used directly, so prjname must name a loaded
                // job.
                var s = Cthread.FindJobByName(prjname).imageWindowName;
                mainUIOperate.SelectHWshowImage(panel1, intputimage, s);
            }
            else
            {
                if (Cthreadname.Text == prjname)
                {
                    hWindow_Final1.HobjectToHimage(intputimage);
                }
            }
        }

        /// <summary>
        /// Removes jobs that were created for operators. For each id in jobidlist it looks up the
        /// operator with that Cyclejobid and the job with that ProjectID. An operator in Edit mode
        /// has its job and tab removed, its id dropped from the list and Changejobid reset.
        /// </summary>
        public void ClearDemoJoe()
        {
            for (int i = 0; i < Project.Instance.jobidlist.Count; i++)
            {
                var vision = cloneobject.visionOperates.FirstOrDefault(c => c.Cyclejobid == Project.Instance.jobidlist[i]);
                var mThread = Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.ProjectInfo.ProjectID == Project.Instance.jobidlist[i]);
                if (vision != null)
                {
                    if (vision.RunMode == RunMode.Edit)
                    {
                        if (mThread != null)
                        {
                            var oldname = mThread.jobName;
                            Cthread.RemoveJobByID(Project.Instance.jobidlist[i]);
                            int t = 0;
                            // Searches the tabs for the removed job's name and stops at the first
                            // match.
                            while (t < UI_Job.M_instance.tbc_jobs.TabPages.Count)
                            {
                                if (UI_Job.M_instance.tbc_jobs.TabPages[t].Text == oldname)
                                {
                                    UI_Job.M_instance.tbc_jobs.TabPages.Remove(UI_Job.M_instance.tbc_jobs.TabPages[t]);
                                    // Picks the tab that takes the removed one's place. Removing
                                    // index 2 of 3 tabs leaves 2, so t equals the count and tab 1
                                    // is selected. Removing index 0 of 3 selects the new tab 0.
                                    // Removing the only tab sets the index to -1.
                                    if (t == UI_Job.M_instance.tbc_jobs.TabPages.Count)
                                        UI_Job.M_instance.tbc_jobs.SelectedIndex = t - 1;
                                    else
                                        UI_Job.M_instance.tbc_jobs.SelectedIndex = t;
                                    break;
                                }
                                t++;
                            }
                        }
                        // The decrement keeps the loop on the entry that slides into position i
                        // after RemoveAt; without it the next id would be skipped.
                        Project.Instance.jobidlist.RemoveAt(i--);
                        vision.Changejobid = false;
                    }
                }
                else
                {
                    // Reached when no operator has this Cyclejobid; the id stays in the list for
                    // the step below.
                    UI_Out.M_instance.Output("流程正在执行，不支持清除", Color.Red);
                }
            }
            // Ids left after the loop belong to operators not in Edit mode or to no operator.
            // These are not removed one by one. Instead every operator's Changejobid is reset, and
            // both the id list and the whole operator set are emptied.
            if (Project.Instance.jobidlist.Count > 0)
            {
                foreach (VisionOperate vision in cloneobject.visionOperates)
                {
                    vision.Changejobid = false;
                }
                Project.Instance.jobidlist.Clear();
                cloneobject.visionOperates.Clear();
            }
            // Then every job whose ProjectName starts with "*" is removed together with its tab,
            // using the same tab selection rule as above.
            if (Project.Instance.curEngine.L_jobList.Count > 0)
            {
                for (int i = 0; i < Project.Instance.curEngine.L_jobList.Count; i++)
                {
                    if (Project.Instance.curEngine.L_jobList[i].ProjectInfo.ProjectName.StartsWith("*"))
                    {
                        var mThread = Project.Instance.curEngine.L_jobList[i];
                        if (mThread != null)
                        {
                            var oldname = mThread.jobName;
                            Cthread.RemoveJobByName(oldname);
                            for (int t = 0; t < UI_Job.M_instance.tbc_jobs.TabPages.Count; t++)
                            {
                                if (UI_Job.M_instance.tbc_jobs.TabPages[t].Text == oldname)
                                {
                                    UI_Job.M_instance.tbc_jobs.TabPages.Remove(UI_Job.M_instance.tbc_jobs.TabPages[t]);
                                    if (t == UI_Job.M_instance.tbc_jobs.TabPages.Count)
                                        UI_Job.M_instance.tbc_jobs.SelectedIndex = t - 1;
                                    else
                                        UI_Job.M_instance.tbc_jobs.SelectedIndex = t;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// visionoperatorid is 1-based text. In panel1 mode mainUIOperate clears the operator's
        /// window, given the operator's stored himage and window number. The crosshair is then
        /// drawn again when Showorigin is set. In single-window mode hWindow_Final1 is just
        /// cleared.
        /// </summary>
        private void ClearSelectWindow(string visionoperatorid)
        {
            if (!UNbinding)
            {
              
                    mainUIOperate.ClearSelectWindow(panel1, cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].himage, cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OperateImnum.ToString());
                    if (cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].Showorigin)
                    {
                        cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].himage.GetImageSize(out int width, out int height);
                        HXLDCont cont1 = new HXLDCont();
                        cont1.GenContourPolygonXld(new HTuple(0).TupleConcat(height), new HTuple(cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OringinY).TupleConcat(cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OringinY));
                        HXLDCont cont2 = new HXLDCont();
                        cont2.GenContourPolygonXld(new HTuple(cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OringinX).TupleConcat(cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OringinX), new HTuple(0).TupleConcat(width));
                        mainUIOperate.SelectDispobj(panel1, cont1, cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OperateImnum.ToString(), "red");
                        mainUIOperate.SelectDispobj(panel1, cont2, cloneobject.visionOperates[Convert.ToInt32(visionoperatorid) - 1].OperateImnum.ToString(), "red");
                    }
               
            }
            else
            {
                hWindow_Final1.ClearWindow();
            }
        }

        /// <summary>
        /// Clears every panel1 window or the single window, depending on UNbinding.
        /// </summary>
        public void ClearAllWindow()
        {
            if (!UNbinding)
            {
                mainUIOperate.ClearWindow(panel1);
            }
            else
            {
                hWindow_Final1.ClearWindow();
            }
        }

        /// <summary>
        /// Sets the Solution and Cthread flags, then shows and activates the main form. frm is
        /// assigned only in Load, so this needs Load to have completed.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Solution.starfrom = true;
            Solution.Openfromed = true;
            Cthread.h_kvisionrun = false;
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// Refills the job selector with job names in L_jobList order.
        /// </summary>
        private void Upadatext()
        {
            Cthreadname.Items.Clear();
            for (int i = 0; i < Project.Instance.curEngine.L_jobList.Count; i++)
            {
                Cthreadname.Items.Add(Project.Instance.curEngine.L_jobList[i].jobName);
            }
        }

        public void CreateScheme(int id, string solutename)
        {
            cloneobject.SaveOperate(this);
            Solution.CloneSolute(id, solutename);
            cloneobject.SaveOperate(this);
        }

        public void DeleteScheme(int solutionid)
        {
            Solution.DeleteSolute(solutionid);
            cloneobject.DeleteOperate(solutionid);
        }

        /// <summary>
        /// Example: for solution 12, files named 12^a and 12 both match, while 120^a does not.
        /// Project files are processed first, then the operator files.
        /// </summary>
        public void OpenScheme(int solutionid)
        {
            // The solution id is read from each file name as the characters before the first '^',
            // whatever the length of the directory prefix.
            var files = Directory.GetFiles(Configuration.Systempath + @"\KinTai\Vision\Config\Project\Vision");
            for (int i = 0; i < files.Length; i++)
            {
                string s = Path.GetFileName(files[i]).Split('^')[0];
                if (s == solutionid.ToString())
                {
                    // After each project load, a form is created for every tool of every job
                    // through the plugin registry, keyed by the tool's PluginName, and bound to
                    // that tool through ModuleObjBase.
                    Project.LoadProject(files[i]);
                    for (int j = 0; j < Project.Instance.curEngine.L_jobList.Count; j++)
                    {
                        for (int k = 0; k < Project.Instance.curEngine.L_jobList[j].L_toolList.Count; k++)
                        {
                            PluginsInfo pluginsInfo = PluginSerice.s_PluginDic[Project.Instance.curEngine.L_jobList[j].L_toolList[k].ModuleParam.PluginName];
                            UI_Base toolform = (UI_Base)pluginsInfo.ModuleObjType.Assembly.CreateInstance(pluginsInfo.ModuleFormType.FullName);
                            toolform.ModuleObjBase = Project.Instance.curEngine.L_jobList[j].L_toolList[k];
                        }
                    }
                }
            }
            // Same id parsing as above, for the MainOpera directory. The loaded operator set
            // replaces cloneobject.
            var files1 = Directory.GetFiles(Configuration.Systempath + @"\KinTai\Vision\Config\Project\MainOpera");
            for (int i = 0; i < files1.Length; i++)
            {
                string s = Path.GetFileName(files1[i]).Split('^')[0];
                if (s == solutionid.ToString())
                {
                    // When several operator files match, each load replaces cloneobject, so the
                    // last match in directory order is kept.
                    cloneobject = Cloneobject.LoadProject(this, files1[i]);
                }
            }
        }
        #endregion 方法

        #region 事件
        /// <summary>
        /// Does nothing in design mode or after failed wiring. Otherwise it runs Program.Main,
        /// fills the job selector, takes and initializes the main form, creates the list view group
        /// and lets mainUIOperate select the image windows. Any exception is logged, and the
        /// remaining steps are skipped.
        /// </summary>
        private void C_KTvision_Load(object sender, EventArgs e)
        {
            if (IsDesignMode() || m_IsDesign)
                return;
            try
            {
                Program.Main();
                Cthreadname.Items.Clear();
                for (int i = 0; i < Project.Instance.curEngine.L_jobList.Count; i++)
                {
                    Cthreadname.Items.Add(Project.Instance.curEngine.L_jobList[i].jobName);
                }
                // Shows the engine's stored job name; Cthreadname_SelectedIndexChanged writes
                // later choices back to the engine.
                Cthreadname.Text = Project.Instance.curEngine.Selectjobname;
                frm = F_Main.M_instance;
                frm.F_Mainload();
                // show_DataView puts every row into Groups[0], so this group must exist before the
                // first result table arrives.
                AddTwoGroups();
                mainUIOperate.SelecImagewin();
                // The operator set is written right after startup only when its file is missing, so
                // the file exists; a file that failed to load is not overwritten by the empty set.
                if (!File.Exists(string.Format(Configuration.Systempath + @"\KinTai\Vision\Config\Project\MainOpera\{0}.zalbeto", Project.Instance.configuration.ProgramTitle)))
                    cloneobject.SaveOperate(this);
            }
            catch (Exception ex)
            {
                Log.SaveError(ex);
            }
        }

        /// <summary>
        /// Keeps the engine's selected job name in step with the selector.
        /// </summary>
        private void Cthreadname_SelectedIndexChanged(object sender, EventArgs e)
        {
            Project.Instance.curEngine.Selectjobname = Cthreadname.Text;
        }

        /// <summary>
        /// Runs the chosen operator once, on the job whose ProjectName equals the selector text.
        /// Without a prior Selectoperarun the first operator is used, so the operator list must not
        /// be empty and the selector must name an existing project.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (Operatetool == null)
            {
                Operatetool = cloneobject.visionOperates[0];
            }
            Operatetool.RunOnce(Project.Instance.curEngine.L_jobList.FirstOrDefault(c => c.ProjectInfo.ProjectName == Cthreadname.Text).ProjectInfo.ProjectID);
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread it queues itself with BeginInvoke and
        /// returns without waiting. The text is the time plus four spaces, such as "14:05:09
        /// done". Red is shown as black text on a red background, and any other color as text in
        /// that color on white.
        /// </summary>
        public void OutputMsg(string msg, Color color)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, Color>(OutputMsg), msg, color);
                return;
            }
            try
            {
                this.lbl_output.Text = DateTime.Now.ToString("HH:mm:ss") + "    " + msg;
                if (color == Color.Red)
                {
                    this.lbl_output.ForeColor = Color.Black;
                    this.lbl_output.BackColor = color;
                }
                else
                {
                    this.lbl_output.ForeColor = color;
                    this.lbl_output.BackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                Log.SaveError(ex);
            }
        }

        /// <summary>
        /// operatename is the 1-based operator number as text, and jobnum is a job's ProjectID.
        /// First the operator's stored image and crosshair go to the Alineimage and Showxld
        /// subscribers. Then each tool of the matching job is asked for its output types, and every
        /// list-typed output is drawn.
        /// </summary>
        void ShowDataxld(string operatename, int jobnum)
        {
            int index = cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum;
            Alineimage?.Invoke(index, cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].himage);
            cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].himage.GetImageSize(out int width, out int height);
            HXLDCont cont1 = new HXLDCont();
            cont1.GenContourPolygonXld(new HTuple(0).TupleConcat(height), new HTuple(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OringinY).TupleConcat(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OringinY));
            HXLDCont cont2 = new HXLDCont();
            cont2.GenContourPolygonXld(new HTuple(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OringinX).TupleConcat(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OringinX), new HTuple(0).TupleConcat(width));
            Showxld?.Invoke(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum, cont2, "red", "XLD");
            Showxld?.Invoke(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum, cont1, "red", "XLD");
            foreach (Cthread mThread in Project.Instance.curEngine.L_jobList)
            {
                if (mThread.ProjectInfo.ProjectID == jobnum)
                {
                    List<string> outtype = new List<string>();
                    List<string> showtype = new List<string>();
                    foreach (ToolBase tool in mThread.L_toolList)
                    {
                        // outtype and showtype come back as parallel lists: showtype[i] is passed
                        // with outtype[i] when that output's data is fetched.
                        mThread.GetOutDataType(tool.ModuleParam.ModuleName, out outtype, out showtype);
                        for (int i = 0; i < outtype.Count; i++)
                        {
                            // A contour list goes to Showxld once as a whole, in blue. Each
                            // contour is then drawn here: in the single window only for the
                            // selected job, or in the operator's panel1 window when Updatawind is
                            // set.
                            if (outtype[i] == "轮廓数组")
                            {
                                List<HXLD> xLD = (List<HXLD>)mThread.GeOutPutlistdataByName(tool.ModuleParam.ModuleName, outtype[i], showtype[i]);
                                Showxld?.Invoke(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum, xLD, "blue", "XLD数组");
                                for (int j = 0; j < xLD.Count; j++)
                                {
                                    if (UNbinding)
                                    {
                                        Cthread mThread1 = Cthread.FindJobByID(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].JobID);
                                        if (mThread1 != null)
                                        {
                                            if (Cthreadname.Text == mThread1.jobName)
                                            {
                                                hWindow_Final1.DispObj(xLD[j], "blue");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].Updatawind)
                                        {
                                            int listIndex = cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum;
                                            mainUIOperate.SelectDispobj(panel1, xLD[j], listIndex.ToString(), "blue");
                                        }
                                    }
                                }
                            }
                            else if (outtype[i] == "矩形数组")
                            {
                                // Region lists follow the same path as contour lists, in green.
                                List<HRegion> xLD = (List<HRegion>)mThread.GeOutPutlistdataByName(tool.ModuleParam.ModuleName, outtype[i], showtype[i]);
                                Showxld?.Invoke(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum, xLD, "green", "Region数组");
                                for (int j = 0; j < xLD.Count; j++)
                                {
                                    if (UNbinding)
                                    {
                                        Cthread mThread1 = Cthread.FindJobByID(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].JobID);
                                        if (mThread1 != null)
                                        {
                                            if (Cthreadname.Text == mThread1.jobName)
                                            {
                                                hWindow_Final1.DispObj(xLD[j], "green");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].Updatawind)
                                        {
                                            int listIndex = cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].OperateImnum;
                                            mainUIOperate.SelectDispobj(panel1, xLD[j], listIndex.ToString(), "green");
                                        }
                                    }
                                }
                            }
                            else if (outtype[i] == "String数组")
                            {
                                // String lists are drawn only in the single window, whatever
                                // UNbinding is, and only for the selected job.
                                string[] xLD = (string[])mThread.GeOutPutlistdataByName(tool.ModuleParam.ModuleName, outtype[i], showtype[i]);
                                for (int j = 0; j < xLD.Length; j++)
                                {
                                    // Each string must contain "(row,col)". For "(120.7,300)A" the
                                    // row is "120.7" and the column "300", and the int cast
                                    // truncates them to 120 and 300. The whole string is then
                                    // written at that point with size 100.
                                    int leftIndex = xLD[j].IndexOf("(");
                                    int commaIndex = xLD[j].IndexOf(",");
                                    int RightIndex = xLD[j].IndexOf(")");
                                    string row = xLD[j].Substring(leftIndex + 1, commaIndex - leftIndex - 1);
                                    string col = xLD[j].Substring((commaIndex + 1), (RightIndex - commaIndex - 1));
                                    Cthread mThread1 = Cthread.FindJobByID(cloneobject.visionOperates[Convert.ToInt32(operatename) - 1].JobID);
                                    if (mThread1 != null)
                                    {
                                        if (Cthreadname.Text == mThread1.jobName)
                                        {
                                            hWindow_Final1.ShowString((int)Convert.ToDouble(row), (int)Convert.ToDouble(col), "green", 100, "mono", xLD[j]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shuts the application down. With saveWhenExit set, running jobs are switched to Edit and
        /// stopped, operators are set to Edit, and parameters, the operator set and the dock layout
        /// are saved without asking. Otherwise a confirm box appears, and any answer but OK cancels
        /// the exit.
        /// </summary>
        public void FromClose()
        {
            try
            {
                if (Project.Instance.configuration.saveWhenExit)
                {
                    try
                    {
                        foreach (Cthread mThread1 in Project.Instance.curEngine.L_jobList)
                        {
                            if (mThread1.RunMode != RunMode.Edit)
                            {
                                mThread1.RunMode = RunMode.Edit;
                                mThread1.Stop();
                            }
                        }
                        foreach (VisionOperate mthread in cloneobject.visionOperates)
                        {
                            mthread.RunMode = RunMode.Edit;
                        }
                    }
                    catch
                    {

                    }
                    Project.SaveParam();
                    cloneobject.SaveOperate(this);
                    // A layout file that does not exist falls back to 常规布局.config beside the
                    // executable, and that path is written into the configuration before saving.
                    if (!File.Exists(Project.Instance.configuration.layoutFilePath))
                        Project.Instance.configuration.layoutFilePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\常规布局.config";
                    F_Main.M_instance.dockPanel1.SaveAsXml(Project.Instance.configuration.layoutFilePath);
                }
                else
                {
                    UI_ConfirmBox.Instance.lbl_info.Text = "\r\n确定要退出吗？";
                    UI_ConfirmBox.Instance.ShowDialog();
                    if (UI_ConfirmBox.Instance.Result != ConfirmBoxResult.OK)
                    {
                        return;
                    }
                }
                // From here the exit goes ahead: the dock layout is also written to
                // DockPanel.config, the job window is hidden, and after a 100 ms pause the vision
                // program is disposed.
                Machine.willExit = true;
                string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
                F_Main.M_instance.dockPanel1.SaveAsXml(configFile);
                UI_Job.M_instance.Hide();
                Thread.Sleep(100);

                try
                {
                    Solution.DisposeVisionProgram();
                    System.Windows.Forms.Application.DoEvents();
                    // DoEvents first processes pending messages; Kill then ends the process at
                    // once, so no closing handlers or later code run.
                    Process.GetCurrentProcess().Kill();
                }
                catch (Exception ex)
                {
                    Log.SaveError(ex);
                }
            }
            catch (Exception ex)
            {
                Log.SaveError(ex);
            }
        }

        /// <summary>
        /// Toggles ThreadStatus. Switching it on signals AutoResetEvent, recreating it if it is
        /// null, which wakes one waiting thread; switching it off sends no signal.
        /// </summary>
        private void sToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ThreadStatus)
            {
                ThreadStatus = true;
                if (AutoResetEvent == null)
                {
                    AutoResetEvent = new AutoResetEvent(false);
                }
                AutoResetEvent.Set();
            }
            else
                ThreadStatus = false;
        }

        /// <summary>
        /// m_showtext is false from a grid click until a cell is left, when dataGridView1_CellLeave
        /// sets it back.
        /// </summary>
        private void dataGridView1_Click(object sender, EventArgs e)
        {
            m_showtext = false;
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            m_showtext = true;
        }

        /// <summary>
        /// The button text holds the state: "折叠" collapses the result pane and hides the list, any
        /// other text expands it, and the text flips each time.
        /// </summary>
        private void toolStripButton4_Click_2(object sender, EventArgs e)
        {
            if (toolStripButton4.Text == "折叠")
            {
                splitContainer1.Panel2Collapsed = true;
                listView1.Visible = false;
                toolStripButton4.Text = "展开";
            }
            else
            {
                splitContainer1.Panel2Collapsed = false;
                listView1.Visible = true;
                toolStripButton4.Text = "折叠";
            }
        }

        /// <summary>
        /// Opens the display layout dialog modally, passing this control to it.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            UI_ImageUISet uI_ImageUISet = new UI_ImageUISet(this);
            uI_ImageUISet.ShowDialog();
        }

        /// <summary>
        /// operaid is a 0-based index into visionOperates; the chosen operator is the one
        /// toolStripButton2 runs.
        /// </summary>
        public void Selectoperarun(int operaid)
        {
            Operatetool = cloneobject.visionOperates[operaid];
        }

        /// <summary>
        /// Opens the operator settings dialog modally, passing this control to it.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            UI_Operateset uI_ImageUISet = new UI_Operateset(this);
            uI_ImageUISet.ShowDialog();
        }

        /// <summary>
        /// Rebuilds listView1 as a table with one row per result and a name column. A value column
        /// is added for each field that is nonzero in the last result, or for str, non-empty.
        /// Invoke runs the work on the UI thread and the caller waits for it; the rebuild holds
        /// lock(obj).
        /// </summary>
        public void show_DataView(string str, List<CommonResult> commonResults)
        {
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    lock (obj)
                    {
                        if (listView1 != null)
                            listView1.Clear();
                        listView1.View = View.Details;
                        // lastIndex is the index of the last result. With an empty list it is -1: the
                        // view is cleared, no column is found, and nothing is added.
                        int lastIndex = commonResults.Count - 1;
                        //显示的列数
                        int shownColumns = 0;
                        // xian marks which entries of bt become columns; entry 0, the name column,
                        // is always shown.
                        bool[] xian = new bool[14] { true, false, false, false, false, false, false, false, false, false, false, false, false, false };
                        string[] bt = new string[14] { "操作类名称", "X坐标", "Y坐标", "角度", "最小分数", "缩放比例", "像素比例", "原点X坐标", "原点Y坐标", "半径", "圆度", "直径", "距离", "检测结果" };
                        if (resuleteme != null)
                            resuleteme = new List<List<string>>();
                        else
                            resuleteme.Clear();
                        if (lastIndex >= 0)
                        {
                            // Only the last result decides whether a field gets a column: if the
                            // field is 0 there, the column is hidden even when earlier results
                            // hold other values. A shown field is collected from every result, in
                            // order.
                            if (commonResults[lastIndex].Q_Y != 0)
                            {
                                shownColumns++;
                                xian[1] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Q_Y.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Q_X != 0)
                            {
                                shownColumns++;
                                xian[2] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Q_X.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Q_Angle != 0)
                            {
                                shownColumns++;
                                xian[3] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Q_Angle.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Q_Socre != 0)
                            {
                                shownColumns++;
                                xian[4] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Q_Socre.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Q_Scale != 0)
                            {
                                shownColumns++;
                                xian[5] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Q_Scale.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Q_Pscale != 0)
                            {
                                shownColumns++;
                                xian[6] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Q_Pscale.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Image_piX != 0)
                            {
                                shownColumns++;
                                xian[7] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Image_piX.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Image_piY != 0)
                            {
                                shownColumns++;
                                xian[8] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Image_piY.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Radius != 0)
                            {
                                shownColumns++;
                                xian[9] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Radius.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Circular != 0)
                            {
                                shownColumns++;
                                xian[10] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Circular.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Diameter != 0)
                            {
                                shownColumns++;
                                xian[11] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Diameter.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].Distance != 0)
                            {
                                shownColumns++;
                                xian[12] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].Distance.ToString());
                                }
                                resuleteme.Add(s);
                            }
                            if (commonResults[lastIndex].str != String.Empty)
                            {
                                shownColumns++;
                                xian[13] = true;
                                List<string> s = new List<string>();
                                for (int a = 0; a < lastIndex + 1; a++)
                                {
                                    s.Add(commonResults[a].str);
                                }
                                resuleteme.Add(s);
                            }
                        }
                        if (shownColumns > 0)
                        {
                            // The width left after 25 pixels is shared between the name column and
                            // the value columns: a 640-pixel list with 2 value columns gives
                            // (640-25)/3 = 205.
                            int columnWidth = (listView1.Width - 25) / (shownColumns + 1);
                            // The first row is added now, labeled str; further rows are added as
                            // needed below.
                            listView1.Items.Add(str);
                            if (resule0 == null)
                                resule0 = new List<string>();
                            else resule0.Clear();
                            if (resule1 == null)
                                resule1 = new List<string>();
                            else resule1.Clear();
                            if (resule2 == null)
                                resule2 = new List<string>();
                            else resule2.Clear();
                            if (resule3 == null)
                                resule3 = new List<string>();
                            else resule3.Clear();
                            if (resule4 == null)
                                resule4 = new List<string>();
                            else resule4.Clear();
                            if (resule5 == null)
                                resule5 = new List<string>();
                            else resule5.Clear();
                            if (resule6 == null)
                                resule6 = new List<string>();
                            else resule6.Clear();
                            if (resule7 == null)
                                resule7 = new List<string>();
                            else resule7.Clear();
                            if (resule8 == null)
                                resule8 = new List<string>();
                            else resule8.Clear();
                            if (resule9 == null)
                                resule9 = new List<string>();
                            else resule9.Clear();
                            if (resule10 == null)
                                resule10 = new List<string>();
                            else resule10.Clear();
                            if (resule11 == null)
                                resule11 = new List<string>();
                            else resule11.Clear();
                            if (resule12 == null)
                                resule12 = new List<string>();
                            else resule12.Clear();
                            for (int i = 0; i < 14; i++)
                            {
                                if (xian[i])
                                {
                                    listView1.Columns.Add(bt[i], columnWidth, HorizontalAlignment.Left);
                                    // The transpose below already takes every shown column, so it runs
                                    // once, at the first value column (the name column is the other).
                                    if (i > 0 && listView1.Columns.Count == 2)
                                    {
                                        if (resulelase == null)
                                            resulelase = new List<List<string>>();
                                        else resulelase.Clear();
                                        // Transposes resuleteme into the row buffers: value k of
                                        // column j goes to the buffer of result k. With 2 results
                                        // and columns X and Radius, resule0 becomes [x0, r0] and
                                        // resule1 [x1, r1]. Results from index 13 on have no
                                        // buffer and get no row values.
                                        for (int j = 0; j < shownColumns; j++)
                                        {
                                            for (int k = 0; k < lastIndex + 1; k++)
                                            {
                                                switch (k)
                                                {
                                                    case 0:
                                                        resule0.Add(resuleteme[j][0]);
                                                        break;

                                                    case 1:
                                                        resule1.Add(resuleteme[j][1]);
                                                        break;

                                                    case 2:
                                                        resule2.Add(resuleteme[j][2]);
                                                        break;

                                                    case 3:
                                                        resule3.Add(resuleteme[j][3]);
                                                        break;

                                                    case 4:
                                                        resule4.Add(resuleteme[j][4]);
                                                        break;

                                                    case 5:
                                                        resule5.Add(resuleteme[j][5]);
                                                        break;

                                                    case 6:
                                                        resule6.Add(resuleteme[j][6]);
                                                        break;

                                                    case 7:
                                                        resule7.Add(resuleteme[j][7]);
                                                        break;

                                                    case 8:
                                                        resule8.Add(resuleteme[j][8]);
                                                        break;

                                                    case 9:
                                                        resule9.Add(resuleteme[j][9]);
                                                        break;

                                                    case 10:
                                                        resule10.Add(resuleteme[j][10]);
                                                        break;

                                                    case 11:
                                                        resule11.Add(resuleteme[j][11]);
                                                        break;

                                                    case 12:
                                                        resule12.Add(resuleteme[j][12]);
                                                        break;
                                                }
                                            }
                                        }
                                        // Only the buffers of existing results go into resulelase,
                                        // in result order.
                                        for (int a = 0; a < lastIndex + 1; a++)
                                        {
                                            switch (a)
                                            {
                                                case 0:
                                                    resulelase.Add(resule0);
                                                    break;

                                                case 1:
                                                    resulelase.Add(resule1);
                                                    break;

                                                case 2:
                                                    resulelase.Add(resule2);
                                                    break;

                                                case 3:
                                                    resulelase.Add(resule3);
                                                    break;

                                                case 4:
                                                    resulelase.Add(resule4);
                                                    break;

                                                case 5:
                                                    resulelase.Add(resule5);
                                                    break;

                                                case 6:
                                                    resulelase.Add(resule6);
                                                    break;

                                                case 7:
                                                    resulelase.Add(resule7);
                                                    break;

                                                case 8:
                                                    resulelase.Add(resule8);
                                                    break;

                                                case 9:
                                                    resulelase.Add(resule9);
                                                    break;

                                                case 10:
                                                    resulelase.Add(resule10);
                                                    break;

                                                case 11:
                                                    resulelase.Add(resule11);
                                                    break;

                                                case 12:
                                                    resulelase.Add(resule12);
                                                    break;
                                            }
                                        }
                                        // Row j gets result j's values as subitems after its
                                        // label. Rows not yet in the view are added with the label
                                        // str, so every row has the same label, and every row is
                                        // put into the single group.
                                        for (int j = 0; j < resulelase.Count; j++)
                                        {
                                            for (int k = 0; k < resulelase[j].Count; k++)
                                            {
                                                if (listView1.Items.Count < j + 1)
                                                    listView1.Items.Add(str);
                                                listView1.Items[j].SubItems.Add(resulelase[j][k], Color.Red, Color.Red, this.Font);
                                                listView1.Items[j].Group = listView1.Groups[0];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                Log.SaveError(ex);
            }
        }

        /// <summary>
        /// Creates the one centered group that show_DataView assigns each row to; it must run
        /// before the first table is built.
        /// </summary>
        private void AddTwoGroups()
        {
            //定义ListView组
            ListViewGroup group1 = new ListViewGroup();
            //设置组头（该组标题）
            group1.Header = "数据显示";
            //设置组头居中对齐
            group1.HeaderAlignment = HorizontalAlignment.Center;
            //组列表中添加组
            listView1.Groups.Add(group1);
            //设置显示组
            listView1.ShowGroups = true;
        }
        #endregion 事件

        #region 组件设计器生成的代码

        /// <summary>
        /// The designer components are disposed only on an explicit Dispose; base disposal runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a horizontal split with the image area above the result list, and
        /// toolStrip2 with the collapse button and the status text docked at the bottom. Inside
        /// panel1 the seven layout controls and hWindow_Final1 all fill the same area below
        /// toolStrip1.
        /// </summary>
        private void InitializeComponent()
        {
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hWindow_Final1 = new ChoiceTech.Halcon.Control.HWindow_Final();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.Cthreadname = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.lbl_output = new System.Windows.Forms.ToolStripTextBox();
            this.c_NineImage1 = new ZenviNo.C_NineImage();
            this.c_SixImaget1 = new ZenviNo.C_SixImaget();
            this.c_SixImageo1 = new ZenviNo.C_SixImageo();
            this.c_FourImage1 = new ZenviNo.C_FourImage();
            this.c_ThreeImage1 = new ZenviNo.C_ThreeImage();
            this.c_TwoImage1 = new ZenviNo.C_TwoImage();
            this.c_OneImage1 = new ZenviNo.C_OneImage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "新项选择";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackColor = System.Drawing.Color.White;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.miniToolStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.miniToolStrip.ShowItemToolTips = false;
            this.miniToolStrip.Size = new System.Drawing.Size(634, 25);
            this.miniToolStrip.Stretch = true;
            this.miniToolStrip.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(640, 615);
            this.splitContainer1.SplitterDistance = 518;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.c_NineImage1);
            this.panel1.Controls.Add(this.c_SixImaget1);
            this.panel1.Controls.Add(this.c_SixImageo1);
            this.panel1.Controls.Add(this.c_FourImage1);
            this.panel1.Controls.Add(this.c_ThreeImage1);
            this.panel1.Controls.Add(this.c_TwoImage1);
            this.panel1.Controls.Add(this.c_OneImage1);
            this.panel1.Controls.Add(this.hWindow_Final1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 518);
            this.panel1.TabIndex = 1;
            // 
            // hWindow_Final1
            // 
            this.hWindow_Final1.BackColor = System.Drawing.Color.Transparent;
            this.hWindow_Final1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hWindow_Final1.ControlVision = ChoiceTech.Halcon.Control.IsVision.No;
            this.hWindow_Final1.DefaultText = "";
            this.hWindow_Final1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWindow_Final1.DrawModel = false;
            this.hWindow_Final1.EditModel = true;
            this.hWindow_Final1.h_Image = null;
            this.hWindow_Final1.Image = null;
            this.hWindow_Final1.Location = new System.Drawing.Point(0, 25);
            this.hWindow_Final1.Name = "hWindow_Final1";
            this.hWindow_Final1.Size = new System.Drawing.Size(640, 493);
            this.hWindow_Final1.TabIndex = 1;
            this.hWindow_Final1.TextStr = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.Cthreadname,
            this.toolStripButton2,
            this.toolStripButton5,
            this.toolStripButton6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ForeColor = System.Drawing.Color.White;
            this.toolStripButton1.Image = global::ZenviNo.Properties.Resources.Product1;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "编辑流程";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Cthreadname
            // 
            this.Cthreadname.BackColor = System.Drawing.Color.White;
            this.Cthreadname.Name = "Cthreadname";
            this.Cthreadname.Size = new System.Drawing.Size(121, 25);
            this.Cthreadname.SelectedIndexChanged += new System.EventHandler(this.Cthreadname_SelectedIndexChanged);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.BackColor = System.Drawing.Color.White;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.ForeColor = System.Drawing.Color.White;
            this.toolStripButton2.Image = global::ZenviNo.Properties.Resources.运行;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "执行一次";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::ZenviNo.Properties.Resources._6显示图像;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "显示界面设置";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::ZenviNo.Properties.Resources.项目管理;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton6.Text = "操作类设置";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 93);
            this.panel2.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(640, 93);
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.lbl_output});
            this.toolStrip2.Location = new System.Drawing.Point(0, 615);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip2.ShowItemToolTips = false;
            this.toolStrip2.Size = new System.Drawing.Size(640, 25);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "执行日志";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStripButton4.Image = global::ZenviNo.Properties.Resources.折叠;
            this.toolStripButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "折叠";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_2);
            // 
            // lbl_output
            // 
            this.lbl_output.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lbl_output.AutoSize = false;
            this.lbl_output.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_output.Enabled = false;
            this.lbl_output.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lbl_output.Name = "lbl_output";
            this.lbl_output.ReadOnly = true;
            this.lbl_output.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_output.Size = new System.Drawing.Size(500, 25);
            this.lbl_output.Text = "输出";
            // 
            // c_NineImage1
            // 
            this.c_NineImage1.BackColor = System.Drawing.Color.Black;
            this.c_NineImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_NineImage1.Location = new System.Drawing.Point(0, 25);
            this.c_NineImage1.Name = "c_NineImage1";
            this.c_NineImage1.Size = new System.Drawing.Size(640, 493);
            this.c_NineImage1.TabIndex = 8;
            // 
            // c_SixImaget1
            // 
            this.c_SixImaget1.BackColor = System.Drawing.Color.Black;
            this.c_SixImaget1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_SixImaget1.Location = new System.Drawing.Point(0, 25);
            this.c_SixImaget1.Name = "c_SixImaget1";
            this.c_SixImaget1.Size = new System.Drawing.Size(640, 493);
            this.c_SixImaget1.TabIndex = 7;
            // 
            // c_SixImageo1
            // 
            this.c_SixImageo1.BackColor = System.Drawing.Color.Black;
            this.c_SixImageo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_SixImageo1.Location = new System.Drawing.Point(0, 25);
            this.c_SixImageo1.Name = "c_SixImageo1";
            this.c_SixImageo1.Size = new System.Drawing.Size(640, 493);
            this.c_SixImageo1.TabIndex = 6;
            // 
            // c_FourImage1
            // 
            this.c_FourImage1.BackColor = System.Drawing.Color.Black;
            this.c_FourImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_FourImage1.Location = new System.Drawing.Point(0, 25);
            this.c_FourImage1.Name = "c_FourImage1";
            this.c_FourImage1.Size = new System.Drawing.Size(640, 493);
            this.c_FourImage1.TabIndex = 5;
            // 
            // c_ThreeImage1
            // 
            this.c_ThreeImage1.BackColor = System.Drawing.Color.Black;
            this.c_ThreeImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_ThreeImage1.Location = new System.Drawing.Point(0, 25);
            this.c_ThreeImage1.Name = "c_ThreeImage1";
            this.c_ThreeImage1.Size = new System.Drawing.Size(640, 493);
            this.c_ThreeImage1.TabIndex = 4;
            // 
            // c_TwoImage1
            // 
            this.c_TwoImage1.BackColor = System.Drawing.Color.Black;
            this.c_TwoImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_TwoImage1.Location = new System.Drawing.Point(0, 25);
            this.c_TwoImage1.Name = "c_TwoImage1";
            this.c_TwoImage1.Size = new System.Drawing.Size(640, 493);
            this.c_TwoImage1.TabIndex = 3;
            // 
            // c_OneImage1
            // 
            this.c_OneImage1.BackColor = System.Drawing.Color.Black;
            this.c_OneImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_OneImage1.Location = new System.Drawing.Point(0, 25);
            this.c_OneImage1.Name = "c_OneImage1";
            this.c_OneImage1.Size = new System.Drawing.Size(640, 493);
            this.c_OneImage1.TabIndex = 2;
            // 
            // C_KTvision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Name = "C_KTvision";
            this.Size = new System.Drawing.Size(640, 640);
            this.Load += new System.EventHandler(this.C_KTvision_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 组件设计器生成的代码
    }
}
