/*
 * Builds a bar-chart task. It registers named custom-code insertion points and a temporary
 * "Sorted" output dataset, and maps the task's two input slots. It builds a tabbed view and a
 * four-page wizard, choosing which appearance panels are hidden from the bar type. GARRETRACode
 * then assembles the program text in a fixed order: a sort step, property and axis statements,
 * titles, and one PROC GCHART statement followed by its options. Custom-code pieces are looked up
 * by the same string keys used at registration, and the bar-type option names are repeated across
 * DefineViews and GARRETRACode, so both places must change together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.BarGraph;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Panels;

namespace GARRETRA.EG.Tasks.BarGraph
{
         public partial class BarGraphModel:BaseGraphModel
		{
			public override void DefineTitles ()
			{
				base.DefineTitles ();
			}
			/// <summary>
			/// Fill CustomCode collection with the potential code options.
			/// </summary>
			public override void DefineCustomCode()
			{
				// The base pieces are added first. Each name below is a key that GARRETRACode
				// later reads through State.CustomCode[...], so renaming a piece here means
				// renaming its lookup there.
				base.DefineCustomCode();

				CustomCodePiece BeforeGraphProc = new CustomCodePiece("BeforeGraphProc",this);
				State.CustomCode.Add(BeforeGraphProc);

				CustomCodePiece InGraphProc = new CustomCodePiece("InGraphProc",this);
				State.CustomCode.Add(InGraphProc);

				CustomCodePiece BeforeGraphOptions = new CustomCodePiece("BeforeGraphOptions",this);
				State.CustomCode.Add(BeforeGraphOptions);

				CustomCodePiece InGraphOptions = new CustomCodePiece("InGraphOptions",this);
				State.CustomCode.Add(InGraphOptions);

				CustomCodePiece BeforeGraphSymbol = new CustomCodePiece("BeforeGraphSymbol",this);
				State.CustomCode.Add(BeforeGraphSymbol);

				CustomCodePiece InGraphSymbol = new CustomCodePiece("InGraphSymbol",this);
				State.CustomCode.Add(InGraphSymbol);

				CustomCodePiece BeforeAxis1 = new CustomCodePiece("BeforeAxis1",this);
				State.CustomCode.Add(BeforeAxis1);

				CustomCodePiece InAxis1 = new CustomCodePiece("InAxis1",this);
				State.CustomCode.Add(InAxis1);

				CustomCodePiece BeforeAxis2 = new CustomCodePiece("BeforeAxis2",this);
				State.CustomCode.Add(BeforeAxis2);

				CustomCodePiece InAxis2 = new CustomCodePiece("InAxis2",this);
				State.CustomCode.Add(InAxis2);

				CustomCodePiece BeforeAxis3 = new CustomCodePiece("BeforeAxis3",this);
				// This condition combines a RoleGROUP count test with the four 3D-group bar types.
				// DefineViews uses the same four types to show the depth axis.
				BeforeAxis3.Condition.SetExpression(@"(roleCount:RoleGROUP>0) & ((pOpList:PropBarType.3DGROUP_VERTICAL) | (pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | (pOpList:PropBarType.3DGROUP_STACK_VERTICAL) | (pOpList:PropBarType.3DGROUP_VERTICAL_GROUP))",this);
				State.CustomCode.Add(BeforeAxis3);

				CustomCodePiece InAxis3 = new CustomCodePiece("InAxis3",this);
				// The expression is identical to the one on BeforeAxis3, so keep the two in step.
				InAxis3.Condition.SetExpression(@"(roleCount:RoleGROUP>0) & ((pOpList:PropBarType.3DGROUP_VERTICAL) | (pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | (pOpList:PropBarType.3DGROUP_STACK_VERTICAL) | (pOpList:PropBarType.3DGROUP_VERTICAL_GROUP))",this);
				State.CustomCode.Add(InAxis3);

				CustomCodePiece BeforeLegend = new CustomCodePiece("BeforeLegend",this);
				State.CustomCode.Add(BeforeLegend);
			}

			/// <summary>
			/// Fill InputData collection with the potential data input options.
			/// </summary>
			public override void DefineInputDatasets()
			{
			}

			/// <summary>
			/// Fill OutputData collection with the potential data output options.
			/// </summary>
			public override void DefineOutputDatasets()
			{			
				// AutoName with this root name lets the dataset's name be generated. The "Sorted"
				// key is read by DefineCurrentInputData and by GARRETRACode for the sort step.
				Dataset sorteddata = new Dataset("Sorted",this);
				sorteddata.DatasetType = Dataset.DatasetTypes.Temporary;
				sorteddata.RootName = "SORTTempTableSorted";
				sorteddata.AutoName = true;
				State.OutputData.Add(sorteddata);
			}
			
			
			public override void DefineCurrentInputData()
			{
				// Slot 0 is the active data and slot 1 is the sorted output. The indexer lookup of
				// "Sorted" depends on DefineOutputDatasets having already added that dataset.
				base.DefineCurrentInputData();
				base.CurrentInputData.Set(0,base.ActiveData);
				base.CurrentInputData.Set(1,State.OutputData["Sorted"]);
			}

			/// <summary>
			/// Fill Views collection with the potential dialog layouts.
			/// </summary>
			public override void DefineViews()
			{
				// The second AddPanel argument is the parent page, so pages nest: bar, layout,
				// axes, reference-line, legend, chart-area and advanced pages sit under
				// Appearance, and the axis and tick pages sit under AxesandTicks.
				TaskView View = new TaskView();
				View.AddPanel((IPage)new BarGraphPanel());
				View.AddPanel(TaskView.StandardPanels.Data,10040);
				// Variables assigned to the BY role get their own property panel bound to this
				// model.
				View.SetPropertyControlForRoleVariables(State.Roles["RoleBY"],new ByPropertiesPanel(this));

				BarAppearancePanel Appearance = new BarAppearancePanel();
				View.AddPanel((IPage)Appearance);

				// This page and the later DepthAxis, GroupAxis, tick, RefLines and LegendPanel
				// pages are stored in members rather than locals, so that their Hidden flags can
				// be set further down.
				BarPanel = new BarPanel();
				View.AddPanel((IPage)BarPanel,Appearance);

				BarLayoutPanel BarLayout = new BarLayoutPanel();
				View.AddPanel((IPage)BarLayout,Appearance);
				
				BaseGraph.AxesTicks AxesandTicks = new BaseGraph.AxesTicks();
				View.AddPanel((IPage)AxesandTicks,Appearance);

				GeneralAxis Axis = new GeneralAxis();
				View.AddPanel((IPage)Axis,AxesandTicks);

				HorizontalAxisPage HorizAxis = new HorizontalAxisPage();
				View.AddPanel((IPage)HorizAxis,AxesandTicks);

				VerticalAxisPage VertAxis = new VerticalAxisPage();
				View.AddPanel((IPage)VertAxis,AxesandTicks);

				PropertyGroup HorizGroup = (PropertyGroup)(State.Properties["PropHorizontalAxisGroup"]);
				Property PropNull1_Horizontal = (Property)(HorizGroup.Properties["PropNull1_HorizontalPB"]);
				Property PropNull2_Horizontal = (Property)(HorizGroup.Properties["PropNull2_HorizontalPB"]);

				PropertyGroup VertGroup = (PropertyGroup)(State.Properties["PropVerticalAxisGroup"]);
				Property PropNull1_Vertical = (Property)(VertGroup.Properties["PropNull1_VerticalPB"]);
				Property PropNull2_Vertical = (Property)(VertGroup.Properties["PropNull2_VerticalPB"]);

				// Of each null-property pair, the first is made always active and the second never
				// active, for both the horizontal and vertical axis groups.
				PropNull1_Horizontal.Condition.SetExpression("true",this);
				PropNull2_Horizontal.Condition.SetExpression("false",this);
				PropNull1_Vertical.Condition.SetExpression("true",this);
				PropNull2_Vertical.Condition.SetExpression("false",this);

				DepthAxis = new DepthAxisPage();
				View.AddPanel((IPage)DepthAxis,AxesandTicks);

				GroupAxis = new GroupAxisPage();
				View.AddPanel((IPage)GroupAxis,AxesandTicks);

				HorizontalMajorTicks = new HorizontalTicks();
				View.AddPanel((IPage)HorizontalMajorTicks,AxesandTicks);

				VerticalMajorTicks = new VerticalTicks();
				View.AddPanel((IPage)VerticalMajorTicks,AxesandTicks);	

				HorizontalMinorTicks = new HorizontalMinorTicks();
				View.AddPanel((IPage)HorizontalMinorTicks,AxesandTicks);

				VerticalMinorTicks = new VerticalMinorTicks();
				View.AddPanel((IPage)VerticalMinorTicks,AxesandTicks);

				RefLines = new TaskPanel(TaskString("RefLines"));
				View.AddPanel((IPage)RefLines,Appearance);

				HorizontalRefLines HorizRefLines = new HorizontalRefLines();
				View.AddPanel((IPage)HorizRefLines,RefLines);

				LegendPanel = new GARRETRA.EG.Tasks.GraphAppearance.LegendPanel();
				View.AddPanel((IPage)LegendPanel,Appearance);

				// Visibility is decided once, from the bar type's value at the moment DefineViews
				// runs.
				PropertyOptionList PropType = (PropertyOptionList)(State.Properties["PropBarType"]);
				// These are the seven horizontal bar types. They show only horizontal ticks and
				// reference lines, and never the depth axis.
				if (PropType.Value == PropType.Options["SIMPLE_HORIZONTAL"] || PropType.Value == PropType.Options["GROUPED_HORIZONTAL"] || PropType.Value == PropType.Options["STACKED_HORIZONTAL"] || PropType.Value == PropType.Options["GROUPSTACKED_HORIZONTAL"] || 
					PropType.Value == PropType.Options["COLORED_HORIZONTAL"] || PropType.Value == PropType.Options["GROUPEDCOLORED_HORIZONTAL"] || PropType.Value == PropType.Options["GROUPEDGROUPED_HORIZONTAL"])
				{
					VerticalMajorTicks.Hidden = true;
					VerticalMinorTicks.Hidden = true;

					HorizontalMajorTicks.Hidden = false;
					HorizontalMinorTicks.Hidden = false;

					DepthAxis.Hidden = true;
					RefLines.Hidden = false;
				}
				else
				{
					VerticalMajorTicks.Hidden = false;
					VerticalMinorTicks.Hidden = false;

					HorizontalMajorTicks.Hidden = true;
					HorizontalMinorTicks.Hidden = true;

					// Example: 3DGROUP_STACK_VERTICAL takes the else branch above, so vertical
					// ticks are shown and horizontal ticks hidden. This test then shows the depth
					// axis and hides the reference lines.
					if (PropType.Value == PropType.Options["3DGROUP_VERTICAL"] || 
						PropType.Value == PropType.Options["3DGROUP_COLOR_VERTICAL"] || 
						PropType.Value == PropType.Options["3DGROUP_STACK_VERTICAL"] || 
						PropType.Value == PropType.Options["3DGROUP_VERTICAL_GROUP"])
					{
						DepthAxis.Hidden = false;
						RefLines.Hidden = true;
					}
					else
					{
						DepthAxis.Hidden = true;
						RefLines.Hidden = false;
					}
				}

				// The legend page is shown only for the five stacked types. For example,
				// GROUPSTACKED_HORIZONTAL shows it and SIMPLE_VERTICAL hides it.
				if (PropType.Value != PropType.Options["STACKED_VERTICAL"] && 
					PropType.Value != PropType.Options["STACKED_HORIZONTAL"] && 
					PropType.Value != PropType.Options["GROUPSTACKED_VERTICAL"] && 
					PropType.Value != PropType.Options["GROUPSTACKED_HORIZONTAL"] && 
					PropType.Value != PropType.Options["3DGROUP_STACK_VERTICAL"])
				{
					LegendPanel.Hidden = true;
				}
				else
				{
					LegendPanel.Hidden = false;
				}

				// The group-axis page is shown for the eight grouped types and INTERLEAVED. For
				// example, 3DGROUP_VERTICAL_GROUP is not in this list, so it hides the group axis.
				if (PropType.Value == PropType.Options["GROUPED_VERTICAL"] || 
					PropType.Value == PropType.Options["GROUPSTACKED_VERTICAL"] || 
					PropType.Value == PropType.Options["GROUPEDCOLORED_VERTICAL"] || 
					PropType.Value == PropType.Options["GROUPEDGROUPED_VERTICAL"] || 
					PropType.Value == PropType.Options["INTERLEAVED"] || 
					PropType.Value == PropType.Options["GROUPED_HORIZONTAL"] || 
					PropType.Value == PropType.Options["GROUPSTACKED_HORIZONTAL"] || 
					PropType.Value == PropType.Options["GROUPEDCOLORED_HORIZONTAL"] ||
					PropType.Value == PropType.Options["GROUPEDGROUPED_HORIZONTAL"])
				{
					GroupAxis.Hidden = false;
				}
				else
				{
					GroupAxis.Hidden = true;
				}
				
				// These two pages are added after the visibility logic and are never hidden here.
				// The standard Results panel goes last, and then the view is registered.
				ChartArea ChartArea = new ChartArea();
				View.AddPanel((IPage)ChartArea,Appearance);				

				BarAdvancedPanel = new BarAdvancedPanel();
				View.AddPanel((IPage)BarAdvancedPanel,Appearance);	

				View.AddPanel(TaskView.StandardPanels.Results);
				Views.Add(View);

				// The wizard has four pages in this order: data selection, variable assignment,
				// appearance, and titles and footnotes.
				TaskWizard Wizard = new TaskWizard();
				DataSelectionPanel WizardChartData = new DataSelectionPanel();
				WizardChartData.HelpID = 10041;
				WizardChartData.WizardSummary = TaskTranslate.GetString("DataSelectionPage.WizardSummary");
				Wizard.AddPage(WizardChartData);

				TaskWizardPage AssignCategory = new AssignVariablesPanel();
				AssignCategory.PageDescription = TaskTranslate.GetString("AssignVariablesPanel.PageDescription");
				Wizard.AddPage(AssignCategory);

				TaskWizardPage ChartAppearance = new SpecifyAppearancePanel();
				ChartAppearance.PageDescription = TaskTranslate.GetString("SpecifyAppearancePanel.PageDescription");
				Wizard.AddPage(ChartAppearance);

				TaskWizardPage ChartText = new TitleAndFootnotePanel();
				ChartText.PageDescription = TaskTranslate.GetString("TitleAndFootnotePanel.PageDescription");
				Wizard.AddPage(ChartText);

				// The minimum size is 640 by 475 pixels.
				Wizard.MinimumSize = new Size(640,475);
				Views.Add(Wizard);
			}

			/// <summary>
			/// The current implementation of OnViewOpening sets Boolean property 
			/// Properites_IsWizardView to indicate whether this task was launched
			/// in the task wizard (True) or the task view (False).
			/// </summary>
			/// <param name="e">The System.ComponentModel.CancelEventArgs generated by the event.</param>
			/// <remarks>
			/// <para>Task developers often want to launch a wizard when it is appropriate, or have a task that
			/// optionally uses a wizard when access the task from a menu or design mode.
			/// The "Properites_IsWizardView" Boolean property can be used for this purpose. For example:
			/// <code>PropertyBool IsWizView = (PropertyBool)State.Properties["Properites_IsWizardView"];
			/// if (IsWizView) user code else view code</code></para>
			/// </remarks>
			public override void OnViewOpening(CancelEventArgs e)
			{
				base.OnViewOpening (e);
				PropertyBool IsWizardView = (PropertyBool)GetPropertyBool("Properites_IsWizardView");		
		
				// A null active view, or any view other than the wizard view, sets the flag to
				// false.
				if (Views.ActiveView!=null && Views.ActiveView==Views.WizardView)
					IsWizardView.Value=true;
				else
					IsWizardView.Value=false;
			}

			/// <summary>
			/// Generates the PROC GCHART program code for this task.
			/// </summary>
			/// <returns>A string containing the GARRETRA Program code generated from this task.</returns>
			/// <remarks>Helpers such as TaskCodeStart and TaskCodeEnd make writing this much easier.</remarks>
			public override string GARRETRACode()
			{
				PropertyCollection Properties = State.Properties;
				RoleCollection Roles = State.Roles;
				CustomCodeCollection CustomCodes = State.CustomCode;
				Dataset input = ActiveData;
				// 8192 is only the initial capacity, and the builder grows past it as needed.
				System.Text.StringBuilder sb = new System.Text.StringBuilder(8192);
				
				// Reset dataset state to include all variables
				CurrentInputData.State = Dataset.State.AllVariables;
				
				sb.Append(TaskCodeStart());	// Standard GARRETRA code.
				// The sort step is generated while the input reports all variables. The state is
				// switched to subsetted before any later step reads CurrentInputData.
				sb.Append(this.SortByVariables(this.CurrentInputData,this.State.OutputData["Sorted"]));

				// Reset dataset data state values to the subsetted data
				CurrentInputData.State = Dataset.State.Subsetted;

				sb.Append(Properties["PropCustomChart"].GARRETRACode());
				sb.Append(Properties["PropCustomWidth"].GARRETRACode());
				sb.Append(Properties["PropCustomHeight"].GARRETRACode());
				
				PropertyOptionList BarSchemeProp = Properties.GetPropertyOptionList("PropBarScheme");
				sb.Append(BarSchemeProp.GARRETRACode());
				sb.Append(Properties["PropBarColor"].GARRETRACode());
				sb.Append(Properties["PropBackgroundColor"].GARRETRACode());
				sb.Append(Properties["PropBarTextureCode"].GARRETRACode());

				sb.Append(State.CustomCode["BeforeLegend"].Code);

				// TrimStart with an empty character array strips leading whitespace, so the legend
				// text starts flush.
				sb.Append(Properties["PropLegendGroup"].GARRETRACode().TrimStart(new char[]{}));

				sb.Append(State.CustomCode["BeforeAxis1"].Code);

				// The numbered pieces are emitted in this exact order. Piece 10 is held back until
				// after the InAxis1 custom code, and piece 5 is emitted later among the GCHART
				// options.
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(0));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(2));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(3));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(4));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(6));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(7));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(8));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(9));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(1));
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(11));

				sb.Append(Properties["PropVerticalSpecifyAxisGroup"].GARRETRACode());
				sb.Append(Properties["PropVerticalSpecifyValueAxisGroup"].GARRETRACode());

				PropertyOptionList TypeProp = (PropertyOptionList)Properties["PropBarType"];		
				
				// This test is the exact complement of the one after PropCodeAxis1H, so InAxis1 is
				// appended exactly once. Example: STACKED_VERTICAL appends it here, before
				// PropCodeAxis1 piece 10, while STACKED_HORIZONTAL appends it before
				// PropCodeAxis1H piece 6.
				if (!(TypeProp.Value == TypeProp.Options["SIMPLE_HORIZONTAL"]) 
					& !(TypeProp.Value == TypeProp.Options["GROUPED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["STACKED_HORIZONTAL"]) 
					& !(TypeProp.Value == TypeProp.Options["GROUPSTACKED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["COLORED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["GROUPEDCOLORED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["GROUPEDGROUPED_HORIZONTAL"]))
				{								
					sb.Append(State.CustomCode["InAxis1"].Code);
				}
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(10));
				
				// The H-variant axis uses a shorter piece sequence (0, 2, 3, 4, 1, 7), with piece
				// 6 emitted after the horizontal-only InAxis1 slot.
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(0));
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(2));
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(3));
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(4));
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(1));
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(7));
				
				if (TypeProp.Value == TypeProp.Options["SIMPLE_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["STACKED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPSTACKED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["COLORED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPEDCOLORED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPEDGROUPED_HORIZONTAL"])
				{								
					sb.Append(State.CustomCode["InAxis1"].Code);
				}
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(6));
			
				// Axis 2 mirrors axis 1 with the roles swapped. For non-horizontal types InAxis2
				// goes before PropCodeAxis2 piece 6, and for horizontal types before
				// PropCodeAxis2H piece 10.
				sb.Append(State.CustomCode["BeforeAxis2"].Code);

				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(0));
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(2));
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(3));
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(4));
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(1));
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(7));

				sb.Append(Properties["PropHorizontalSpecifyAxisGroup"].GARRETRACode());
				sb.Append(Properties["PropHorizontalSpecifyValueAxisGroup"].GARRETRACode());

				// Again the complement of the later horizontal test, so InAxis2 is written only
				// once.
				if (!(TypeProp.Value == TypeProp.Options["SIMPLE_HORIZONTAL"]) 
					& !(TypeProp.Value == TypeProp.Options["GROUPED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["STACKED_HORIZONTAL"]) 
					& !(TypeProp.Value == TypeProp.Options["GROUPSTACKED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["COLORED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["GROUPEDCOLORED_HORIZONTAL"])
					& !(TypeProp.Value == TypeProp.Options["GROUPEDGROUPED_HORIZONTAL"]))
				{								
					sb.Append(State.CustomCode["InAxis2"].Code);
				}
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(6));

				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(0));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(2));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(3));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(4));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(6));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(7));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(8));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(9));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(1));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(11));
				
				if (TypeProp.Value == TypeProp.Options["SIMPLE_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["STACKED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPSTACKED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["COLORED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPEDCOLORED_HORIZONTAL"]
					| TypeProp.Value == TypeProp.Options["GROUPEDGROUPED_HORIZONTAL"])
				{								
					sb.Append(State.CustomCode["InAxis2"].Code);
				}
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(10));
				
				// BeforeAxis3 and InAxis3 are appended without a type check here. Their
				// availability is governed by the conditions set in DefineCustomCode.
				sb.Append(State.CustomCode["BeforeAxis3"].Code);

				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(0));
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(2));
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(3));
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(4));
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(1));
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(11));

				sb.Append(Properties["PropGroupSpecifyAxisGroup"].GARRETRACode());
				sb.Append(Properties["PropGroupSpecifyValueAxisGroup"].GARRETRACode());
				
				sb.Append(State.CustomCode["InAxis3"].Code);
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(6));
				
				// PropCodeAxis3G follows the same short piece order as the H-variant axes, with
				// piece 6 last.
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(0));
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(2));
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(3));
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(4));
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(1));
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(7));
				
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(6));

				// Title and footnote statements are written before the procedure so that they are
				// already in place when it runs.
				sb.Append(State.Titles["TitleGraph"].GARRETRACode());
				sb.Append(State.Titles["Footnote"].GARRETRACode());
		
				sb.Append(State.CustomCode["BeforeGraphProc"].Code);
				// CurrentInputData is subsetted at this point. InGraphProc lands inside the PROC
				// statement, before the semicolon appended next.
				sb.Append("PROC GCHART DATA=" + CurrentInputData.GARRETRACode(true) + "\r\n");
				sb.Append(State.CustomCode["InGraphProc"].Code);

				sb.Append(";\r\n");				

				// All four chart-type properties are appended one after another. Each property's
				// own GARRETRACode decides what text it contributes.
				sb.Append(Properties["PropVert2dCode"].GARRETRACode());
				sb.Append(Properties["PropVert3dCode"].GARRETRACode());
				sb.Append(Properties["PropHor2dCode"].GARRETRACode());
				sb.Append(Properties["PropHor3dCode"].GARRETRACode());
				
				sb.Append(Properties["PropBlockCode"].GARRETRACode());

				// The chart variable follows the chart-type text. The " /" that comes next opens
				// the option list, which runs until the semicolon after the reference-line values.
				sb.Append(Roles["RoleCHART"].GARRETRACode(this));
				

				sb.Append(" /\r\n");
				
			
				// BeforeGraphOptions sits just after the slash, ahead of the role options.
				// InGraphOptions sits near the end, just before the reference-line options.
				sb.Append(State.CustomCode["BeforeGraphOptions"].Code);

				sb.Append(Roles["RoleSUM"].GARRETRACode(this));
				sb.Append(Roles["RoleSTACK"].GARRETRACode(this));
				sb.Append(Roles["RoleGROUP"].GARRETRACode(this));
				
				sb.Append(Properties["PropBarShape"].GARRETRACode());
			
				sb.Append(Properties["PropBar2dCode"].GARRETRACode());
		
				sb.Append(Properties["PropBarSize"].GARRETRACode());

				// DrawFrameCode contributes its pieces 0 and 1, in that order.
				sb.Append(Properties["DrawFrameCode"].GARRETRACode(0));
				sb.Append(Properties["DrawFrameCode"].GARRETRACode(1));
				sb.Append(Properties["PropFrameColor"].GARRETRACode());

				sb.Append(Properties["PropBarShowStats"].GARRETRACode());
				sb.Append(Properties["PropNumberBarsGroup"].GARRETRACode());
				sb.Append(Properties["PropBarStatistics"].GARRETRACode());
				sb.Append(Properties["PropBarMissingValues"].GARRETRACode());
				sb.Append(Properties["PropBarSkipZero"].GARRETRACode());
				sb.Append(Properties["PropBarCalcPercent"].GARRETRACode());
				sb.Append(Properties["PropAddStats"].GARRETRACode());
				sb.Append(Properties["PropErrorBarColor"].GARRETRACode());
				sb.Append(Properties["PropErrorBarType"].GARRETRACode());	
				sb.Append(Properties["PropErrorBarCLM"].GARRETRACode());

				sb.Append(Properties["PropShowLegend"].GARRETRACode());

				sb.Append(Properties["PropBarOrder"].GARRETRACode());	
	
				sb.Append(Properties["PropBarOutlineColor"].GARRETRACode());
				sb.Append(Properties["PropSpecifyOutlineColor"].GARRETRACode());

				// Piece 5 of every axis property is emitted here, inside the GCHART option list
				// rather than with that axis's other pieces.
				sb.Append(Properties["PropCodeAxis1"].GARRETRACode(5));					
				sb.Append(Properties["PropCodeAxis1H"].GARRETRACode(5));					
				sb.Append(Properties["PropCodeAxis2"].GARRETRACode(5));
				sb.Append(Properties["PropCodeAxis2H"].GARRETRACode(5));
				sb.Append(Properties["PropCodeAxis3"].GARRETRACode(5));
				sb.Append(Properties["PropCodeAxis3G"].GARRETRACode(5));

				sb.Append(Properties["PropTicksOff"].GARRETRACode());

				// The pattern property contributes its pieces 0, 1 and 2 in order.
				sb.Append(Properties["PropBarPatternidCode"].GARRETRACode(0));
				sb.Append(Properties["PropBarPatternidCode"].GARRETRACode(1));
				sb.Append(Properties["PropBarPatternidCode"].GARRETRACode(2));

				sb.Append(Properties["PropChartTips"].GARRETRACode());
				sb.Append(Properties["PropChartTipString"].GARRETRACode());

				sb.Append(State.CustomCode["InGraphOptions"].Code);

				sb.Append(Properties["PropHorizontalRefLinesGroup"].GARRETRACode());
				sb.Append(Properties["PropHorizontalRefValue"].GARRETRACode());

				// This semicolon closes the chart statement. Format labels and the BY role code
				// follow it as separate statements.
				sb.Append(";\r\n");				

				sb.Append(Roles.FormatLabelCode());
				sb.Append(Roles["RoleBY"].GARRETRACode(this));
				// TaskCodeEnd closes the code that TaskCodeStart opened at the top.
				sb.Append(TaskCodeEnd()); // Standard GARRETRA code.
				return sb.ToString();
			}

			/// <summary>
			/// TaskUnitTestMainEntry
			/// </summary>
			[STAThread]
			static void Main() 
			{
			}
				    
		/// <summary>
		/// The image list holds 64 by 48 images, loaded from the "BarImageList.ImageStream"
		/// resource of this type. It is owned by the components container.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarGraphModel));
			this.BarImageList = new System.Windows.Forms.ImageList(this.components);
			// 
			// BarImageList
			// 
			this.BarImageList.ImageSize = new System.Drawing.Size(64, 48);
			this.BarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BarImageList.ImageStream")));
			this.BarImageList.TransparentColor = System.Drawing.Color.Transparent;

		}
	}
}
