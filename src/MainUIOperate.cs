/*
 * Routes camera images, overlay objects and result text to HWindow_Final panes inside the
 * multi-pane layout chosen by Project.Instance.FromType, and switches which layout fills
 * c_KTvision1.panel1. Each routing method reads FromType again on every call and checks that the
 * passed container holds one of the known layout controls. It then walks the table panels of that
 * layout's static M_instance and picks panes whose Tag string equals the job or image number.
 * SelecImagewin shows the layout from the FromType value at the time it runs, while the routing
 * methods use the FromType value at their own call. The visible layout and the one written to
 * therefore match only if SelecImagewin runs after each FromType change.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ChoiceTech.Halcon.Control;
using HalconDotNet;

namespace ZenviNo
{
	/// <summary>
	/// Holds no state of its own beyond the host reference. Every method takes its target layout
	/// from the shared Project.Instance.FromType, so two calls made around a FromType change can
	/// reach different layouts.
	/// </summary>
	public class MainUIOperate
	{
		/// <summary>
		/// Host vision control from the constructor. SelectString reads its
		/// cloneobject.visionOperates for the operation's image number and name, and SelecImagewin
		/// moves its panel1, hWindow_Final1, layout controls and UNbinding flag. The routing
		/// methods that take a jobname never use it.
		/// </summary>
		C_KTvision c_KTvision1;

		/// <summary>
		/// Keeps only the reference it is given. A null host fails later, when SelectString or
		/// SelecImagewin first dereference it, and not here.
		/// </summary>
		public MainUIOperate(C_KTvision c_KTvision)
		{
			this.c_KTvision1 = c_KTvision;
		}

		//把相机图片显示到对应窗体
		public void SelectHWshowImage(Control control,HImage img,string jobname)
		{
			// Sends img to the pane whose Tag equals jobname in the layout currently selected. If
			// no pane has that Tag, nothing is shown and no error is raised.
			// Project.Instance.FromType picks the layout, not the type of the child found in
			// control. A FromType value with no case below does nothing.
			switch (Project.Instance.FromType)
			{
				// Any of the seven layout type names lets the body run, but the panes written are
				// always those of C_OneImage.M_instance. If control holds two such children, the
				// inner loop runs twice and the same pane is bound twice.
				case FromType.OneFrom:
					foreach (Control ctr in control.Controls)
					{
						// GetType().ToString() gives the full type name, so the match is an exact,
						// case-sensitive string compare. A subclass or a type in another namespace
						// does not pass, even if it derives from one of these layouts.
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// Panes are reached through the static M_instance of the layout class,
							// not through the control found in control.Controls. M_instance must
							// therefore be set before this runs, or the loop header throws.
							foreach (Control ctrtab in C_OneImage.M_instance.tableLayoutPanel1.Controls)
							{
								// The && stops Tag.ToString() from running on non-HWindow_Final
								// children, but any HWindow_Final here needs a non-null Tag. The
								// compare is ordinal, so a jobname of "01" does not reach a pane
								// tagged "1". If several panes share a Tag, each of them receives
								// img.
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// Same routing as OneFrom, but the panes come from the two-pane layout's single
				// table panel.
				case FromType.TwoFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// All panes of this layout sit in tableLayoutPanel1, so no split on
							// jobname is needed here, unlike ThreeFrom and SixfromT.
							foreach (Control ctrtab in C_TwoImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// The three-pane layout spreads its panes over two table panels, so jobname
				// decides which panel is searched before the Tag match.
				case FromType.ThreeFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// Only "1" is searched in tableLayoutPanel1, and every other value
							// goes to tableLayoutPanel2. For example, jobname "3" searches
							// tableLayoutPanel2 and binds there only if a pane there is tagged
							// "3". An unknown value such as "9" also searches tableLayoutPanel2,
							// finds nothing and returns quietly.
							if (jobname=="1")
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel1.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
								
							}
							else
							{
								// The Tag is still checked inside tableLayoutPanel2, so the panel
								// choice narrows the search without replacing the match.
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
							}
							
						}
					}
					break;
				// Four-pane layout, with all panes in tableLayoutPanel1 of C_FourImage.M_instance.
				case FromType.FourFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_FourImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// SixfromO keeps all six panes in one table panel. SixfromT below splits them over
				// three.
				case FromType.SixfromO:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_SixImageo.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// SixfromT spreads six panes over three table panels, and the jobname value picks
				// the panel.
				case FromType.SixfromT:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// Job "1" maps to tableLayoutPanel3, "2" and "3" to tableLayoutPanel4,
							// and "4" to "6" to tableLayoutPanel2. Any other string, such as "7"
							// or "", matches no branch, so nothing is drawn and no error is
							// raised.
							if (jobname=="1" ) 
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel3.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
								
							}
							else if(jobname=="2"||jobname=="3")
							{
								// For jobname "2", only tableLayoutPanel4 is searched. The pane
								// tagged "2" must sit in that panel, or the image is dropped.
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel4.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
							}
							
							else if (jobname=="4"||jobname=="5"||jobname=="6")
							{
								// Covers jobs "4", "5" and "6". A pane with one of these Tags
								// placed in another panel would never be reached.
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
							}
						}
					}
					break;
				// Nine-pane layout, searched only in tableLayoutPanel1 of C_NineImage.M_instance.
				case FromType.Ninefrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// Tag matching is the same as in the other cases, so jobname must
							// equal the pane's Tag string exactly.
							foreach (Control ctrtab in C_NineImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// NineOne bypasses the layouts and looks only at the direct children of control.
				// control must then be the container that holds the single full-size window
				// itself.
				case FromType.NineOne:
					foreach (Control ctr in control.Controls)
					{
						// jobname is not used here. Every HWindow_Final directly inside control
						// gets the same img, and nested ones are not searched.
						if (ctr.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
						{
									((HWindow_Final)ctr).HobjectToHimage(img);
						}
					}
					break;
			}
			
			
		}
		//清除对应窗口图片数据重新绑定
		public void ClearSelectWindow(Control control,HImage img,string jobname)
		{
			// Uses the same routing as SelectHWshowImage but re-binds img to the pane named by
			// jobname. In the multi-pane cases below, ClearWindow runs on that pane before
			// the bind.
			switch (Project.Instance.FromType)
			{
				// OneFrom calls HobjectToHimage without a ClearWindow first, so for this layout
				// the method behaves the same as SelectHWshowImage.
				case FromType.OneFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_OneImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// From here on, each matched pane is cleared and then re-bound. Reversing the two
				// calls would clear the image just bound.
				case FromType.TwoFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_TwoImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).ClearWindow();
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// The jobname split below is the same as in SelectHWshowImage: "1" goes to
				// tableLayoutPanel1 and anything else to tableLayoutPanel2.
				case FromType.ThreeFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// Only the pane whose Tag equals jobname is cleared. Other panes in
							// the same panel keep their current content.
							if (jobname=="1")
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel1.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).ClearWindow();
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
								
							}
							else
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).ClearWindow();
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
							}
							
						}
					}
					break;
				// Four-pane case, clearing and re-binding only the pane tagged jobname.
				case FromType.FourFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_FourImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).ClearWindow();
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// SixfromO single-panel case, with the same clear-then-bind pair per matched pane.
				case FromType.SixfromO:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_SixImageo.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).ClearWindow();
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				// SixfromT case. The mapping is the same as in SelectHWshowImage: "1" goes to
				// tableLayoutPanel3, "2" and "3" to tableLayoutPanel4, and "4" to "6" to
				// tableLayoutPanel2.
				case FromType.SixfromT:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// A jobname outside "1" to "6" enters no branch, so no pane is cleared
							// or bound.
							if (jobname=="1" ) 
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel3.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).ClearWindow();
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
								
							}
							else if(jobname=="2"||jobname=="3")
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel4.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).ClearWindow();
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
							}
							
							else if (jobname=="4"||jobname=="5"||jobname=="6")
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).ClearWindow();
										((HWindow_Final)ctrtab).HobjectToHimage(img);
									}
								}
							}
						}
					}
					break;
				// Nine-pane case: the pane tagged jobname in tableLayoutPanel1 is cleared and
				// re-bound.
				case FromType.Ninefrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_NineImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).ClearWindow();
									((HWindow_Final)ctrtab).HobjectToHimage(img);
								}
							}
						}
					}
					break;
				case FromType.NineOne:
					foreach (Control ctr in control.Controls)
					{
						// In NineOne every HWindow_Final directly inside control is cleared and
						// re-bound, and jobname is not used.
						if (ctr.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
						{
									((HWindow_Final)ctr).ClearWindow();
									((HWindow_Final)ctr).HobjectToHimage(img);
						}
					}
					break;
			}
		}

		//	清除窗口内容
		public void ClearWindow(Control control)
		{
			// Clears every HWindow_Final pane of the current layout without reading any Tag, so
			// there is no jobname and null Tags do not matter here. NineOne and any other value
			// without a case fall through, so in NineOne this call leaves hWindow_Final1 as it is.
			switch (Project.Instance.FromType)
			{
				// The body runs once for each layout-type child of control, so a container with
				// two such children clears the same panes twice. That repeat has no added effect.
				case FromType.OneFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_OneImage.M_instance.tableLayoutPanel1.Controls)
							{
								// Only the type is checked, so every pane in the panel is cleared,
								// whatever its Tag.
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
						}
					}
					break;
				// Two-pane layout: all panes of tableLayoutPanel1 are cleared.
				case FromType.TwoFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_TwoImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
						}
					}
					break;
				// The three-pane layout keeps panes in two panels, so both panels are walked to
				// clear them all.
				case FromType.ThreeFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// First pass: panes in tableLayoutPanel1, which holds the job-"1" pane
							// in the routing methods.
							foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
							// Second pass: panes in tableLayoutPanel2, which holds every other job
							// in the routing methods.
							foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel2.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
						}
					}
					break;
				// Four-pane layout, clearing all panes in its single table panel.
				case FromType.FourFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_FourImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
						}
					}
					break;
				// SixfromO keeps all six panes in tableLayoutPanel1.
				case FromType.SixfromO:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_SixImageo.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
						}
					}
					break;
				// SixfromT needs three passes, one per table panel, to reach all six panes.
				case FromType.SixfromT:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
								// tableLayoutPanel3 holds the job-"1" pane.
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel3.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
									{
										((HWindow_Final)ctrtab).ClearWindow();
									}
								}
								// tableLayoutPanel4 holds the panes for jobs "2" and "3".
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel4.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
									{
										((HWindow_Final)ctrtab).ClearWindow();
									}
								}
							
							// tableLayoutPanel2 holds the panes for jobs "4" to "6".
							foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel2.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
							
						}
					}
					break;
				// Nine-pane layout: every pane in tableLayoutPanel1 is cleared.
				case FromType.Ninefrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_NineImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final")
								{
									((HWindow_Final)ctrtab).ClearWindow();
								}
							}
						}
					}
					break;
			}
		}
		
		#region 选择绑定上图形数据
		//选择绑定上图形数据
		public void SelectDispobj(Control control,HObject obj, string jobname, string color)
		{
			// Draws obj in the given color on the pane tagged jobname, using the same layout and
			// panel routing as SelectHWshowImage. There is no NineOne case, so in that mode
			// nothing is drawn.
			switch (Project.Instance.FromType)
			{
					// OneFrom accepts only a C_OneImage child. The other cases accept any of the
					// seven layout type names.
					case FromType.OneFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage")
						{
							// Panes again come from the static M_instance, not from the matched
							// child control.
							foreach (Control ctrtab in C_OneImage.M_instance.tableLayoutPanel1.Controls)
							{
								// color is passed to DispObj as given. Its format and any check on
								// it are left to HWindow_Final.
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).DispObj(obj, color);
								}
							}
						}
					}
					break;
					// Two-pane case: DispObj goes to the pane in tableLayoutPanel1 whose Tag
					// equals jobname.
					case FromType.TwoFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_TwoImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).DispObj(obj, color);
								}
							}
						}
					}
					break;
					// Three-pane case, with the panel chosen by jobname before the Tag match.
					case FromType.ThreeFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// "1" searches tableLayoutPanel1, and any other jobname searches
							// tableLayoutPanel2. For example, jobname "2" draws on the pane tagged
							// "2" in tableLayoutPanel2.
							if (jobname=="1")
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel1.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).DispObj(obj, color);
									}
								}
								
							}
							else
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).DispObj(obj, color);
									}
								}
							}
							
						}
					}
					break;
					// Four-pane case: only the pane with a matching Tag gets the object.
					case FromType.FourFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_FourImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).DispObj(obj, color);
								}
							}
						}
					}
					break;
					// SixfromO: all candidate panes are in tableLayoutPanel1.
					case FromType.SixfromO:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_SixImageo.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).DispObj(obj, color);
								}
							}
						}
					}
					break;
				// Same three-panel split as in the other SixfromT routes. A jobname outside "1" to
				// "6" draws nothing.
				case FromType.SixfromT:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							// Job "1" is searched only in tableLayoutPanel3.
							if (jobname=="1" ) 
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel3.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).DispObj(obj, color);
									}
								}
								
							}
							else if(jobname=="2"||jobname=="3")
							{
								// Jobs "2" and "3" are searched in tableLayoutPanel4.
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel4.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).DispObj(obj, color);
									}
								}
							}
							
							else if (jobname=="4"||jobname=="5"||jobname=="6")
							{
								// Jobs "4", "5" and "6" are searched in tableLayoutPanel2.
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
									{
										((HWindow_Final)ctrtab).DispObj(obj, color);
									}
								}
							}
						}
					}
					break;
					// Nine-pane case: the pane tagged jobname in tableLayoutPanel1 draws obj.
					case FromType.Ninefrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_TwoImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_ThreeImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_FourImage"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImageo"
						    ||ctr.GetType().ToString()=="ZenviNo.C_SixImaget"
						    ||ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_NineImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==jobname)
								{
									((HWindow_Final)ctrtab).DispObj(obj, color);
								}
							}
						}
					}
					break;
			}
			
		}
 
		/// <summary>
		/// Writes an operation's name and result text onto the pane for that operation's image
		/// number. Green is used for "OK" and red for anything else. The pane is found from the
		/// operation entry at index operaid, not from a jobname passed in.
		/// </summary>
		internal void SelectString(Control control, int operaid ,string color, string resulestr)
		{
			// The pane key is the operation's OperateImnum as a string. For example, an operation
			// with OperateImnum 3 yields op "3", which in SixfromT selects tableLayoutPanel4. Both
			// reads happen before the switch, so they run even when FromType has no case below.
			string op=c_KTvision1.cloneobject.visionOperates[operaid].OperateImnum.ToString();
			// opname becomes the pane's Operatext, so the label shows the operation entry's own
			// name.
			string opname=c_KTvision1.cloneobject.visionOperates[operaid].Operatename;
			// No NineOne case exists, so in that mode the name and result text are never shown.
			switch (Project.Instance.FromType)
			{
				case FromType.OneFrom:
					foreach (Control ctr in control.Controls)
					{
						// Unlike the image routes, each case here accepts only the layout type
						// that matches FromType. If control holds a different layout, nothing is
						// written.
						if (ctr.GetType().ToString()=="ZenviNo.C_OneImage")
						{
							foreach (Control ctrtab in C_OneImage.M_instance.tableLayoutPanel1.Controls)
							{
								// op is matched against the pane Tag in the same way jobname is
								// elsewhere, so OperateImnum must equal the pane's Tag string
								// exactly.
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
								{
									((HWindow_Final)ctrtab).Operatext=opname;
									// The test is an exact, case-sensitive compare, so "ok", "OK "
									// or an empty string all turn the label red. Resulestrtex
									// receives the same resulestr in both branches, and only the
									// color differs.
									if (resulestr=="OK") {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
									else {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
								}
							}
						}
					}
					break;
				// Two-pane case: only a C_TwoImage child lets the write happen.
				case FromType.TwoFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_TwoImage")
						{
							foreach (Control ctrtab in C_TwoImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
								{
									((HWindow_Final)ctrtab).Operatext=opname;
									if (resulestr=="OK") {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
									else {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
								}
							}
						}
					}
					break;
				// Three-pane case: a C_ThreeImage child must be present, then op picks the panel.
				case FromType.ThreeFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_ThreeImage")
						{
							// op "1" goes to tableLayoutPanel1, and all other values go to
							// tableLayoutPanel2. For example, OperateImnum 2 updates the pane
							// tagged "2" in tableLayoutPanel2.
							if (op=="1")
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel1.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
									{
										((HWindow_Final)ctrtab).Operatext=opname;
										if (resulestr=="OK") {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
										else {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
									}
								}
								
							}
							else
							{
								foreach (Control ctrtab in C_ThreeImage.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
									{
										((HWindow_Final)ctrtab).Operatext=opname;
										if (resulestr=="OK") {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
										else {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
									}
								}
							}
							
						}
					}
					break;
				// Four-pane case: the single panel is searched for the pane tagged op.
				case FromType.FourFrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_FourImage")
						{
							foreach (Control ctrtab in C_FourImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
								{
									((HWindow_Final)ctrtab).Operatext=opname;
									if (resulestr=="OK") {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
									else {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
								}
							}
						}
					}
					break;
				// SixfromO case: only a C_SixImageo child triggers the write.
				case FromType.SixfromO:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_SixImageo")
						{
							foreach (Control ctrtab in C_SixImageo.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
								{
									((HWindow_Final)ctrtab).Operatext=opname;
									if (resulestr=="OK") {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
									else {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
								}
							}
						}
					}
					break;
				// SixfromT case: the mapping matches the image routes, so each operation's text
				// lands on the pane that shows its image.
				case FromType.SixfromT:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_SixImaget")
						{
							// op "1" goes to tableLayoutPanel3, "2" and "3" to tableLayoutPanel4,
							// and "4" to "6" to tableLayoutPanel2. OperateImnum 7 or higher
							// reaches no branch, so its result is not shown.
							if (op=="1" ) 
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel3.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
									{
										((HWindow_Final)ctrtab).Operatext=opname;
										if (resulestr=="OK") {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
										else {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
									}
								}
								
							}
							else if(op=="2"||op=="3")
							{
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel4.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
									{
										((HWindow_Final)ctrtab).Operatext=opname;
										if (resulestr=="OK") {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
										else {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
									}
								}
							}
							
							else if (op=="4"||op=="5"||op=="6")
							{
								// For op "5", the pane tagged "5" in tableLayoutPanel2 gets opname
								// and the colored result.
								foreach (Control ctrtab in C_SixImaget.M_instance.tableLayoutPanel2.Controls)
								{
									if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
									{
										((HWindow_Final)ctrtab).Operatext=opname;
										if (resulestr=="OK") {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
										else {
											((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
											((HWindow_Final)ctrtab).Resulestrtex=resulestr;
										}
									}
								}
							}
						}
					}
					break;
				// Nine-pane case: only a C_NineImage child lets the write happen.
				case FromType.Ninefrom:
					foreach (Control ctr in control.Controls)
					{
						if (ctr.GetType().ToString()=="ZenviNo.C_NineImage")
						{
							foreach (Control ctrtab in C_NineImage.M_instance.tableLayoutPanel1.Controls)
							{
								if (ctrtab.GetType().ToString()=="ChoiceTech.Halcon.Control.HWindow_Final"&&ctrtab.Tag.ToString()==op)
								{
									((HWindow_Final)ctrtab).Operatext=opname;
									if (resulestr=="OK") {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Green;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
									else {
										((HWindow_Final)ctrtab).Resulestr.ForeColor=Color.Red;
										((HWindow_Final)ctrtab).Resulestrtex=resulestr;
									}
								}
							}
						}
					}
					break;
			}
		}
		//选择对应窗口添加图片
		internal void Selectwinshow(Control control, string imagewindtab, HImage img)
		{
			foreach (Control ctr in control.Controls)
			{
				if (ctr.GetType().ToString()=="ZenviNo.C_NdividualImage")
				{
				}
			}
			
		
		}
		#endregion
		/// <summary>
		/// 画面切换
		/// </summary>
		public void SelecImagewin()
		{
			// Puts the layout for the current FromType into c_KTvision1.panel1. The chosen layout
			// is shown and docked to fill, and every other layout and the single window are hidden
			// with Dock set to None. A FromType without a case leaves everything as it is.
			switch (Project.Instance.FromType)
			{
				case FromType.OneFrom:
                    // The single full-size window is undocked and hidden in every multi-pane case.
                    // Only NineOne shows it.
                    c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// The selected layout is made visible before it is placed in panel1 and
					// docked.
					c_KTvision1.c_OneImage1.Visible=true;
					// Setting Parent moves the layout into panel1 if it sits in another container.
					c_KTvision1.c_OneImage1.Parent= c_KTvision1.panel1;
					// Fill makes the chosen layout take the whole of panel1.
					c_KTvision1.c_OneImage1.Dock=DockStyle.Fill;
                    // The remaining six layouts are hidden and undocked. Only their Visible and
                    // Dock are changed, not their Parent.
                    c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
                    c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
                    c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
                    c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
                    c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
                    c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
                    // UNbinding is set to false in every multi-pane case.
                    c_KTvision1.UNbinding=false;
					break;
				case FromType.TwoFrom:
                    c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// TwoFrom: the two-pane layout takes panel1, and the others are hidden.
					c_KTvision1.c_TwoImage1.Visible=true;
					c_KTvision1.c_TwoImage1.Parent= c_KTvision1.panel1;
					c_KTvision1.c_TwoImage1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
                    c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
					c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
					c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
					c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
					c_KTvision1.UNbinding=false;
					break;
				case FromType.ThreeFrom:
					c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// ThreeFrom: the three-pane layout takes panel1, and the others are hidden.
					c_KTvision1.c_ThreeImage1.Visible=true;
					c_KTvision1.c_ThreeImage1.Parent= c_KTvision1.panel1;
					c_KTvision1.c_ThreeImage1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
					c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
					c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
					c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
					c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
					c_KTvision1.UNbinding=false;
					break;
				case FromType.FourFrom:
					c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// FourFrom: the four-pane layout takes panel1, and the others are hidden.
					c_KTvision1.c_FourImage1.Visible=true;
					c_KTvision1.c_FourImage1.Parent= c_KTvision1.panel1;
					c_KTvision1.c_FourImage1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
					c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
					c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
					c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
					c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
					c_KTvision1.UNbinding=false;
					break;
				case FromType.SixfromO:
					c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// SixfromO: the single-panel six-pane layout takes panel1.
					c_KTvision1.c_SixImageo1.Visible=true;
					c_KTvision1.c_SixImageo1.Parent= c_KTvision1.panel1;
					c_KTvision1.c_SixImageo1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
					c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
					c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
					c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
					c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
					c_KTvision1.UNbinding=false;
					break;
				case FromType.SixfromT:
					c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// SixfromT: the six-pane layout with three panels takes panel1.
					c_KTvision1.c_SixImaget1.Visible=true;
					c_KTvision1.c_SixImaget1.Parent= c_KTvision1.panel1;
					c_KTvision1.c_SixImaget1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
					c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
					c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
					c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
					c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
					c_KTvision1.UNbinding=false;
					break;
				case FromType.Ninefrom:
					c_KTvision1.hWindow_Final1.Dock = DockStyle.None;
					c_KTvision1.hWindow_Final1.Visible=false;
					// Ninefrom: the nine-pane layout takes panel1.
					c_KTvision1.c_NineImage1.Visible=true;
					c_KTvision1.c_NineImage1.Parent= c_KTvision1.panel1;
					c_KTvision1.c_NineImage1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
					c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
					c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
					c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
					c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
					c_KTvision1.UNbinding=false;
					break;
				// NineOne drops all layouts and shows hWindow_Final1 alone. This matches the
				// NineOne routes, which look for HWindow_Final controls directly inside the passed
				// container.
				case FromType.NineOne:
					// The nine-pane layout is hidden first here, then the other six below, so all
					// seven layouts end up hidden.
					c_KTvision1.c_NineImage1.Dock= DockStyle.None;
					c_KTvision1.c_NineImage1.Visible=false;
					c_KTvision1.hWindow_Final1.Visible=true;
					// hWindow_Final1 is moved into panel1 and filled, in the same way a layout is
					// in the other cases.
					c_KTvision1.hWindow_Final1.Parent= c_KTvision1.panel1;
					c_KTvision1.hWindow_Final1.Dock=DockStyle.Fill;
					c_KTvision1.c_OneImage1.Visible=false;
					c_KTvision1.c_OneImage1.Dock= DockStyle.None;
					c_KTvision1.c_TwoImage1.Visible=false;
					c_KTvision1.c_TwoImage1.Dock= DockStyle.None;
					c_KTvision1.c_FourImage1.Visible=false;
					c_KTvision1.c_FourImage1.Dock= DockStyle.None;
					c_KTvision1.c_SixImageo1.Visible=false;
					c_KTvision1.c_SixImageo1.Dock= DockStyle.None;
					c_KTvision1.c_SixImaget1.Visible=false;
					c_KTvision1.c_SixImaget1.Dock= DockStyle.None;
					c_KTvision1.c_ThreeImage1.Visible=false;
					c_KTvision1.c_ThreeImage1.Dock= DockStyle.None;
					// NineOne is the only case that sets UNbinding to true. Each other case sets
					// it back to false.
					c_KTvision1.UNbinding=true;
					break;
			}
		}
	}
}
