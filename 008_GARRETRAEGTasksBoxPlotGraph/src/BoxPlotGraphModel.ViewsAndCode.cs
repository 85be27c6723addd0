/*
 * Configures a box-plot graph task and generates its program text. The Define methods register
 * named custom-code insertion points, a temporary "Sorted" output dataset, the two input-data
 * slots, the view's panel tree, and conditions that enable or hide properties. GARRETRACode builds
 * one string in a fixed order. It first emits a sort of the active data into the "Sorted" table.
 * It then points CurrentInputData at that sorted slot and appends symbol, axis, title, PROC GPLOT,
 * PLOT and second-plot fragments, splicing each custom-code piece in at its named point. The
 * "Sorted" dataset and both input slots have to exist before GARRETRACode runs, because it looks
 * them up by key and by slot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.GraphAppearance;

namespace GARRETRA.EG.Tasks.BoxPlotGraph
{
	/// <summary>
	/// Summary description for BoxPlotGraphModel.
	/// </summary>
	public partial class BoxPlotGraphModel : BaseGraph.BaseGraphModel
	{

		/// <summary>
		/// Only forwards to the base title definitions and adds no titles of its own.
		/// </summary>
		public override void DefineTitles()
		{
			base.DefineTitles();
		}

		/// <summary>
		/// Registers the custom-code insertion points after the base ones. Each name given here is
		/// the key that GARRETRACode reads back through CC["..."], so a renamed piece makes that
		/// lookup fail.
		/// </summary>
		public override void DefineCustomCode()
		{
			// The base pieces are added to State.CustomCode before the task-specific pieces below.
			base.DefineCustomCode();

            // Before PROC GPLOT
            CustomCodePiece ccBeforeGPlotStep = new CustomCodePiece("BeforeGraphProc", this);
            State.CustomCode.Add(ccBeforeGPlotStep);

            // In PROC GPLOT
            CustomCodePiece ccInGPlotStep = new CustomCodePiece("InGraphProc", this);
            State.CustomCode.Add(ccInGPlotStep);

            // Before Graph Options
            CustomCodePiece ccBeforeGraphOptions = new CustomCodePiece("BeforeGraphOptions", this);
            State.CustomCode.Add(ccBeforeGraphOptions);

            // In Graph Options
            CustomCodePiece ccInGraphOptions = new CustomCodePiece("InGraphOptions", this);
            State.CustomCode.Add(ccInGraphOptions);

            // Before Symbol
            CustomCodePiece ccBeforeSymbol = new CustomCodePiece("BeforeSymbol", this);
            State.CustomCode.Add(ccBeforeSymbol);

            // In Symbol
            CustomCodePiece ccInSymbol = new CustomCodePiece("InSymbol", this);
            State.CustomCode.Add(ccInSymbol);

            // Before Axis 1 (Vertical Left Axis)
            CustomCodePiece ccBeforeAxis1 = new CustomCodePiece("BeforeAxis1", this);
            State.CustomCode.Add(ccBeforeAxis1);

            // In Axis 1 (Vertical Left Axis)
            CustomCodePiece ccInAxis1 = new CustomCodePiece("InAxis1", this);
            State.CustomCode.Add(ccInAxis1);

            // Before Axis 2 (Horizontal Axis - Categorical)
            CustomCodePiece ccBeforeAxis2 = new CustomCodePiece("BeforeAxis2", this);
            State.CustomCode.Add(ccBeforeAxis2);

            // In Axis 2  (Horizontal Axis - Categorical)
            CustomCodePiece ccInAxis2 = new CustomCodePiece("InAxis2", this);
            State.CustomCode.Add(ccInAxis2);

            // Before Axis 3 (Vertical Right Axis)
            CustomCodePiece ccBeforeAxis3 = new CustomCodePiece("BeforeAxis3", this);
            // Ties this piece to the RoleRIGHT role holding at least one variable.
            // DefineStateObjectDependencies uses the same roleCount test for the right-axis
            // properties.
            ccBeforeAxis3.Condition.SetExpression("roleCount:RoleRIGHT > 0", this);
            State.CustomCode.Add(ccBeforeAxis3);

            // In Axis 3 (Vertical Right Axis)
            CustomCodePiece ccInAxis3 = new CustomCodePiece("InAxis3", this);
            ccInAxis3.Condition.SetExpression("roleCount:RoleRIGHT > 0", this);
            State.CustomCode.Add(ccInAxis3);

            // Before PLOT 2
            CustomCodePiece ccBeforePlot2 = new CustomCodePiece("BeforePlot2", this);
            // The plot-2 pieces carry the same RoleRIGHT condition as the right-axis pieces above.
            ccBeforePlot2.Condition.SetExpression("roleCount:RoleRIGHT > 0", this);
            State.CustomCode.Add(ccBeforePlot2);

            // In PLOT 2
            CustomCodePiece ccInPlot2 = new CustomCodePiece("InPlot2", this);
            ccInPlot2.Condition.SetExpression("roleCount:RoleRIGHT > 0", this);
            State.CustomCode.Add(ccInPlot2);
		}

		public override void DefineOutputDatasets()
		{
			// The name "Sorted" is the key used by DefineCurrentInputData and GARRETRACode, so renaming
			// it here breaks both lookups.
			Dataset sorted = new Dataset("Sorted", this);
			// The dataset is registered as temporary and auto-named, with RootName as the name
			// root.
			sorted.DatasetType = Dataset.DatasetTypes.Temporary;
			sorted.RootName = "SORTTempTableSorted";
			sorted.AutoName = true;
			State.OutputData.Add(sorted);
		}

        public override void DefineCurrentInputData()
        {
            // The base setup runs first, and then both slots are overwritten with the data this
            // task needs.
            base.DefineCurrentInputData();
            // Slot 0 holds the unsorted active data and slot 1 the sorted temporary table. GARRETRACode
            // switches between them through CurrentInputData.State, so both slots must be set
            // before code generation.
            this.CurrentInputData.Set(0, this.ActiveData);
            this.CurrentInputData.Set(1, this.State.OutputData["Sorted"]);
        }

		/// <summary>
		/// Builds the task's view. When AddPanel gets a second panel argument, the new panel is
		/// nested under that parent. Appearance-related pages hang under the appearance panel, tick
		/// and axis pages under axesTicks, and reference-line pages under refLinesPanel. Several
		/// panels are kept in fields instead of locals so they stay reachable after the view is
		/// built.
		/// </summary>
		public override void DefineViews()
		{
            TaskView view = new TaskView();
            view.AddPanel(new BoxPlotGraphPanel());
            view.AddPanel(TaskView.StandardPanels.Data, 10060);
            view.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new BaseGraph.ByVarPropertiesPanel(this));
            BoxPlotAppearancePanel appearance = new BoxPlotAppearancePanel();
            view.AddPanel(appearance);
            this.BoxPlotPanel = new BoxPlotPanel();
            view.AddPanel(this.BoxPlotPanel, appearance);
            this.HiLoPanel = new HiLoPanel();
            view.AddPanel(this.HiLoPanel, appearance);

            // The casts to object make this a reference comparison between the selected option and
            // the "BOXPLOT" option instance, so no overloaded == on the option type is used. If
            // BOXPLOT is selected, only the box-plot panel is visible. Any other option shows only
            // the HiLo panel. The choice is made from the value current when the view is built.
            PropertyOptionList proptypef = this.State.Properties["PropBoxPlotType"] as PropertyOptionList;
            if ((object)proptypef.Value == (object)proptypef.Options["BOXPLOT"])
            {
                this.BoxPlotPanel.Hidden = false;
                this.HiLoPanel.Hidden = true;
            }
            else
            {
                this.BoxPlotPanel.Hidden = true;
                this.HiLoPanel.Hidden = false;
            }
            BaseGraph.AxesTicks axesTicks = new GARRETRA.EG.Tasks.BaseGraph.AxesTicks();
            view.AddPanel(axesTicks, appearance);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.GeneralAxis(), axesTicks);
            view.AddPanel(new BaseGraph.HorizontalAxisPage(), axesTicks);
            view.AddPanel(new BaseGraph.VerticalAxisPage(), axesTicks);
            // The right-axis page and the right-axis tick pages are stored in fields, unlike the
            // left and horizontal pages, which are only passed to AddPanel.
            VerticalRightAxis = new BaseGraph.VerticalRightAxisPage();
            view.AddPanel(VerticalRightAxis, axesTicks);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.HorizontalTicks(), axesTicks);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.VerticalTicks(), axesTicks);
            VerticalRightMajorTicks = new BaseGraph.VerticalRightTicks();
            view.AddPanel(VerticalRightMajorTicks, axesTicks);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.HorizontalMinorTicks(), axesTicks);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.VerticalMinorTicks(), axesTicks);
            this.VerticalRightMinorTicks = new BaseGraph.VerticalRightMinorTicks();
            view.AddPanel(this.VerticalRightMinorTicks, axesTicks);
            // A plain TaskPanel, titled by TaskString("RefLines"), acts only as the parent for the
            // four reference-line pages added after it.
            TaskPanel refLinesPanel = new TaskPanel(TaskString("RefLines"));
            view.AddPanel(refLinesPanel, appearance);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.GeneralRefLines(), refLinesPanel);
            view.AddPanel(new GARRETRA.EG.Tasks.BaseGraph.HorizontalRefLines(), refLinesPanel);
            view.AddPanel(new BaseGraph.VerticalRefLines(), refLinesPanel);
            VerticalRightRefLines = new BaseGraph.VerticalRightRefLines();
            view.AddPanel(VerticalRightRefLines, refLinesPanel);
            GARRETRA.EG.Tasks.GraphAppearance.ChartArea chartPage = new ChartArea();
            view.AddPanel(chartPage, appearance);
            
            // The standard Titles panel is added at top level, after the appearance subtree, and
            // the finished view is then registered.
            view.AddPanel(TaskView.StandardPanels.Titles);
            this.Views.Add(view);
		}

		/// <summary>
		/// Assembles the whole generated program. The order of the Append calls is the order of
		/// statements in the output, so moving a call moves its text. The 8192 passed to
		/// StringBuilder is only the starting capacity; the builder grows as needed.
		/// </summary>
		public override string GARRETRACode()
		{
			PropertyCollection prop = State.Properties;
			RoleCollection role = State.Roles;
			CustomCodeCollection CC = State.CustomCode;
			DatasetCollection dataset = State.OutputData;
			Dataset was = ActiveData;
			System.Text.StringBuilder code = new System.Text.StringBuilder (8192);

			// Slot 0 makes the sort read the unsorted active data. State is then switched to slot
			// 1, so all later input references name the sorted table.
			CurrentInputData.State = 0;
			code.Append(TaskCodeStart());
			//
			// Sort the table
			code.Append(SortByVariables(CurrentInputData, State.OutputData["Sorted"]));
			//
			CurrentInputData.State = 1;
			// From here on CurrentInputData is in slot 1, so the PROC GPLOT DATA= reference
			// further down resolves to the "Sorted" dataset.
			code.Append(prop["PropCustomChart"].GARRETRACode());
			code.Append(prop["PropCustomWidth"].GARRETRACode());
			code.Append(prop["PropCustomHeight"].GARRETRACode());
			code.Append(prop["PropBackgroundColor"].GARRETRACode());

			// Builds the symbol statement. BeforeSymbol goes ahead of all symbol fragments, and
			// InSymbol goes after the last property fragment, just ahead of the semicolon that
			// ends the statement.
			code.Append(CC["BeforeSymbol"].Code);
			code.Append(prop["PropBoxPlotType"].GARRETRACode());
			code.Append(prop["PropDrawTops"].GARRETRACode());
            code.Append(prop["PropDrawMedianLines"].GARRETRACode());
            code.Append(prop["PropDrawHiloTops"].GARRETRACode());
            code.Append(prop["PropDrawHiloMeanLines"].GARRETRACode());
            code.Append(prop["PropHiloCloseValue"].GARRETRACode());
            code.Append(prop["PropHiloConnectEmpty"].GARRETRACode());
			code.Append(prop["PropSpecifyColors"].GARRETRACode());
			code.Append(prop["PropWhiskerLength"].GARRETRACode());
			code.Append(prop["PropBoxFillColor"].GARRETRACode());
            code.Append(prop["PropOutlineColor"].GARRETRACode());
			code.Append(prop["PropOutlierSymbol"].GARRETRACode());
			code.Append(prop["PropOutlierHeight"].GARRETRACode());
			code.Append(CC["InSymbol"].Code);
			/* Finish the symbol statement */
			code.Append(";\r\n");

			code.Append(CC["BeforeAxis1"].Code);
			PropertyGroup axisGroup = GetPropertyGroup("PropVerticalAxisGroup");
			// GARRETRACode(n) on the axis code property emits different fragments depending on the
			// index. Indexes 0, 1 and 4 build the axis statement in this order, and 2 and 3 are
			// used later inside the PLOT options.
			code.Append(prop["PropCodeAxis1"].GARRETRACode(0));
			// Color, style and width come from the vertical axis property group through its typed
			// getters. Each result is cast to Property before its GARRETRACode is called.
			code.Append(((Property)axisGroup.GetPropertyColor("PropVerticalAxisColor")).GARRETRACode());
			code.Append(((Property)axisGroup.GetPropertyOptionList("PropVerticalAxisStyle")).GARRETRACode());
			code.Append(((Property)axisGroup.GetPropertyInt("PropVerticalAxisWidth")).GARRETRACode());
			code.Append(prop["PropVerticalMajorTicks"].GARRETRACode());
			code.Append(prop["PropVerticalMajorTicksGroup"].GARRETRACode());
			code.Append(prop["PropVerticalMinorTicks"].GARRETRACode());
			code.Append(prop["PropVerticalMinorTicksGroup"].GARRETRACode());
			code.Append(prop["PropCodeAxis1"].GARRETRACode(1));
			code.Append(((Property)axisGroup.GetPropertyRichLabel("PropVerticalValuesAxis")).GARRETRACode());
			code.Append(prop["PropVerticalSpecifyAxisGroup"].GARRETRACode());
			code.Append(prop["PropVerticalSpecifyValueAxisGroup"].GARRETRACode());
            // InAxis1 is placed before the index 4 fragment, so custom axis text lands inside the
            // sequence that fragment finishes.
            code.Append(CC["InAxis1"].Code);
            code.Append(prop["PropCodeAxis1"].GARRETRACode(4));

			//
			// Add statements to specify horizontal axis for the box
			//
			code.Append(CC["BeforeAxis2"].Code);
			// axisGroup is reassigned for each axis, so the typed getters that follow read that
			// axis's own group.
			axisGroup = GetPropertyGroup("PropHorizontalAxisGroup");
			code.Append(prop["PropCodeAxis2"].GARRETRACode(0));
			code.Append(((Property)axisGroup.GetPropertyColor("PropHorizontalAxisColor")).GARRETRACode());
			code.Append(((Property)axisGroup.GetPropertyOptionList("PropHorizontalAxisStyle")).GARRETRACode());
			code.Append(((Property)axisGroup.GetPropertyInt("PropHorizontalAxisWidth")).GARRETRACode());
			code.Append(prop["PropHorizontalMajorTicks"].GARRETRACode());
			code.Append(prop["PropHorizontalMajorTicksGroup"].GARRETRACode());
			code.Append(prop["PropHorizontalMinorTicks"].GARRETRACode());
			code.Append(prop["PropHorizontalMinorTicksGroup"].GARRETRACode());
			code.Append(prop["PropCodeAxis2"].GARRETRACode(1));
			code.Append(((Property)axisGroup.GetPropertyRichLabel("PropHorizontalValuesAxis")).GARRETRACode());
			code.Append(prop["PropHorizontalSpecifyAxisGroup"].GARRETRACode());
			code.Append(prop["PropHorizontalSpecifyValueAxisGroup"].GARRETRACode());
            code.Append(CC["InAxis2"].Code);
            code.Append(prop["PropCodeAxis2"].GARRETRACode(4));


			//
			// Add statements to specify vertical axis for the plot2
			//
			code.Append(CC["BeforeAxis3"].Code);
			// In this method the right-axis block is appended whatever the RoleRIGHT count is. The
			// RoleRIGHT condition is attached to the BeforeAxis3 and InAxis3 pieces and to
			// properties in DefineStateObjectDependencies.
			axisGroup = GetPropertyGroup("PropVerticalRightAxisGroup");
			code.Append(prop["PropCodeAxis3"].GARRETRACode(0));
			code.Append(((Property)axisGroup.GetPropertyColor("PropVerticalRightAxisColor")).GARRETRACode());
			code.Append(((Property)axisGroup.GetPropertyOptionList("PropVerticalRightAxisStyle")).GARRETRACode());
			code.Append(((Property)axisGroup.GetPropertyInt("PropVerticalRightAxisWidth")).GARRETRACode());
			code.Append(prop["PropVerticalRightMajorTicks"].GARRETRACode());
			code.Append(prop["PropVerticalRightMajorTicksGroup"].GARRETRACode());
			code.Append(prop["PropVerticalRightMinorTicks"].GARRETRACode());
			code.Append(prop["PropVerticalRightMinorTicksGroup"].GARRETRACode());
			code.Append(prop["PropCodeAxis3"].GARRETRACode(1));
			code.Append(((Property)axisGroup.GetPropertyRichLabel("PropVerticalRightValuesAxis")).GARRETRACode());
			code.Append(prop["PropVerticalRightSpecifyAxisGroup"].GARRETRACode());
			code.Append(prop["PropVerticalRightSpecifyValueAxisGroup"].GARRETRACode());
            code.Append(CC["InAxis3"].Code);
            code.Append(prop["PropCodeAxis3"].GARRETRACode(4));
			//
			// Annotation
			//
			code.Append(State.Titles["TitleGraph"].GARRETRACode());
			code.Append(State.Titles["Footnote"].GARRETRACode());

			code.Append(CC["BeforeGraphProc"].Code);
			// CurrentInputData.GARRETRACode(true) is evaluated while State is 1, so the DATA=
			// value refers to the sorted table.
			code.Append("PROC GPLOT DATA=" + CurrentInputData.GARRETRACode(true) + "\r\n");
			// NOCACHE is added only when the BY role has variables. For example, one BY variable
			// gives a Count of 1, so " NOCACHE " is appended; zero BY variables leave it out. The
			// cast is there to read Count.
			if (((TaskStateObjectCollection)State.Roles["RoleBY"].Variables).Count > 0) {
				code.Append(" NOCACHE ");
			}
			code.Append(prop["PropUniformBy"].GARRETRACode());
			code.Append(CC["InGraphProc"].Code);
			//
			// Body of code
			//        
			code.Append(";\r\n\tPLOT ");
			// Writes the PLOT request as the vertical role's variables, " * ", then the horizontal
			// role's variables, followed by "/" and a line break. With one variable in each role
			// this gives the form PLOT v * h/, and the plot options follow.
			code.Append(role["RoleVERTICAL"].Variables.GetVars());
			code.Append(" * ");
			code.Append(role["RoleHORIZONTAL"].Variables.GetVars() + "/\r\n");
			code.Append(CC["BeforeGraphOptions"].Code);
			// Indexes 2 and 3 of the left and horizontal axis code properties supply their parts
			// of the PLOT options. Indexes 0, 1 and 4 were already used when the axis statements
			// were built.
			code.Append(prop["PropCodeAxis1"].GARRETRACode(2));
			code.Append(prop["PropCodeAxis1"].GARRETRACode(3));
			code.Append(prop["PropCodeAxis2"].GARRETRACode(2));
			code.Append(prop["PropCodeAxis2"].GARRETRACode(3));
			code.Append(prop["PropTicksOff"].GARRETRACode());
			code.Append(prop["PropDisplayGridLines"].GARRETRACode());
			code.Append(prop["PropDrawFrame"].GARRETRACode());
			code.Append(prop["PropFrameColor"].GARRETRACode());
			code.Append(prop["PropHorizontalTickZero"].GARRETRACode());
			code.Append(prop["PropVerticalTickZero"].GARRETRACode());
			code.Append(prop["PropVerticalRefLinesGroup"].GARRETRACode());
			code.Append(prop["PropVerticalRefValue"].GARRETRACode());
			code.Append(prop["PropHorizontalRefLinesGroup"].GARRETRACode());
			code.Append(prop["PropHorizontalRefValue"].GARRETRACode());
			code.Append(prop["PropChartTips"].GARRETRACode());
			code.Append(prop["PropChartTipString"].GARRETRACode());
			code.Append(CC["InGraphOptions"].Code);
			// This semicolon closes the PLOT statement, after InGraphOptions has been spliced in.
			code.Append(";\r\n");

			// code for plot2 output
			code.Append(CC["BeforePlot2"].Code);
			// Indexes 0, 1 and 2 of PropPlot2Code bracket the second-plot text, with InPlot2
			// between indexes 1 and 2. The right-axis index 2 and 3 fragments and the right
			// tick-zero option are appended whatever the RoleRIGHT count is.
			code.Append(prop["PropPlot2Code"].GARRETRACode(0));
			code.Append(prop["PropCodeAxis3"].GARRETRACode(2));
			code.Append(prop["PropCodeAxis3"].GARRETRACode(3));
			code.Append(prop["PropVerticalRightTickZero"].GARRETRACode());
			// Only when RoleRIGHT has variables are the ticks-off option and the right
			// reference-line options appended. In that case PropTicksOff's fragment appears a
			// second time, after its first use in the PLOT options.
			if (((TaskStateObjectCollection)State.Roles["RoleRIGHT"].Variables).Count > 0)
			{
				code.Append(prop["PropTicksOff"].GARRETRACode());
				code.Append(prop["PropVerticalRightRefLinesGroup"].GARRETRACode());
				code.Append(prop["PropVerticalRightRefValue"].GARRETRACode());
			}
			code.Append(prop["PropPlot2Code"].GARRETRACode(1));
			code.Append(CC["InPlot2"].Code);
            code.Append(prop["PropPlot2Code"].GARRETRACode(2));

			// Label formats and BY-group code follow the plot statements, and TaskCodeEnd closes
			// the program text.
			code.Append(State.Roles.FormatLabelCode());
			code.Append(role["RoleBY"].GARRETRACode(this));
			code.Append(TaskCodeEnd());

			return code.ToString();
		}

        [STAThread]
        private static void Main()
        {
        }

        /// <summary>
        /// Creates the components container and an ImageList owned by it, with 64 by 48 pixel
        /// images loaded from the "BoxPlotImageList.ImageStream" resource of this type and a
        /// transparent key color.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BoxPlotGraphModel));
            this.BoxPlotImageList = new System.Windows.Forms.ImageList(this.components);
            this.BoxPlotImageList.ImageSize = new System.Drawing.Size(64, 48);
            this.BoxPlotImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BoxPlotImageList.ImageStream")));
            this.BoxPlotImageList.TransparentColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Returns the number of variables in the vertical role plus the right role, as text. For
        /// example, two RoleVERTICAL variables and one RoleRIGHT variable give "3"; empty roles
        /// give "0".
        /// </summary>
        public string VerticalCount()
        {
            int leftCount = ((TaskStateObjectCollection)State.Roles["RoleVERTICAL"].Variables).Count;
            int rightCount = ((TaskStateObjectCollection)State.Roles["RoleRIGHT"].Variables).Count;
            return (leftCount + rightCount).ToString();
        }

		/// <summary>
		/// Reports exactly what the base validity check returns and adds no task-specific rule.
		/// </summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			base.GARRETRACodeValidity(out isValid, out reason);
		}

        /// <summary>
        /// Attaches enabling conditions to property groups and options. In the expressions, pBool
        /// reads a boolean property and roleCount reads how many variables a role holds. Each axis
        /// group is enabled only when PropTicksOff is false and that axis's role has at least one
        /// variable.
        /// </summary>
        public override void DefineStateObjectDependencies()
        {
            PropertyCollection props = State.Properties;

            PropertyGroup PropHorizontalAxisGroup = (props["PropHorizontalAxisGroup"] as PropertyGroup);
            (PropHorizontalAxisGroup).Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleHORIZONTAL>0)", this);
            // No need to hide the Reverse Axis checkbox when ticks are specified anymore.
            (PropHorizontalAxisGroup.GetPropertyBool("PropHorizontalReverseAxis")).HideWhenConditionFalse = false;

            // The left vertical axis group uses the same pattern as the horizontal group, gated on
            // RoleVERTICAL.
            PropertyGroup PropVAxisG = (props["PropVerticalAxisGroup"] as PropertyGroup);
            PropVAxisG.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleVERTICAL>0)", this);
            // No need to hide the Reverse Axis checkbox when ticks are specified anymore.
            PropVAxisG.GetPropertyBool("PropVerticalReverseAxis").HideWhenConditionFalse = false;

            // The right axis group is gated on RoleRIGHT, the same role test used for the
            // right-axis custom-code pieces.
            PropertyGroup PropVerticalRightAxisGroup = (props["PropVerticalRightAxisGroup"] as PropertyGroup);
            PropVerticalRightAxisGroup.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleRIGHT>0)", this);
            // No need to hide the Reverse Axis checkbox when ticks are specified anymore.
            PropVerticalRightAxisGroup.GetPropertyBool("PropVerticalRightReverseAxis").HideWhenConditionFalse = false;

            //
            // Vertical right ticks
            //
            PropertyBool PropVerticalRightMajorTicks = (PropertyBool)props["PropVerticalRightMajorTicks"];
            // Right major ticks follow the right axis group's rule: ticks not turned off and at
            // least one RoleRIGHT variable.
            PropVerticalRightMajorTicks.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleRIGHT > 0)", this);
            //
            // Horiz ticks
            //
            PropertyBool PropHorizontalMinorTicks = (PropertyBool)props["PropHorizontalMinorTicks"];
            // Minor tick options for each axis use the same PropTicksOff test combined with their
            // own axis role's count.
            PropHorizontalMinorTicks.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleHORIZONTAL>0)", this);
            //
            // Vert ticks
            //
            PropertyBool PropVerticalMinorTicks = (PropertyBool)props["PropVerticalMinorTicks"];
            PropVerticalMinorTicks.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleVERTICAL>0)", this);

            //
            // Vert right ticks
            //
            PropertyBool PropVerticalRightMinorTicks = (PropertyBool)props["PropVerticalRightMinorTicks"];
            PropVerticalRightMinorTicks.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleRIGHT > 0)", this);
            //
            // Tick Zero
            PropertyBool prop = (PropertyBool)props["PropHorizontalTickZero"];
            // A constant "false" condition, combined with HideWhenConditionFalse, keeps the
            // tick-zero options hidden at all times. Their GARRETRACode calls in GARRETRACode still run.
            prop.Condition.SetExpression("false", this);
            prop.HideWhenConditionFalse = true;
            prop = (PropertyBool)props["PropVerticalTickZero"];
            prop.Condition.SetExpression("false", this);
            prop.HideWhenConditionFalse = true;
            prop = (PropertyBool)props["PropVerticalRightTickZero"];
            prop.Condition.SetExpression("false", this);
            prop.HideWhenConditionFalse = true;
            //
            // Refference - right axis
            //
            prop = (PropertyBool)props["PropVerticalRightSpecifyLineRef"];
            // Forms a two-level chain. The right reference-line checkbox depends on RoleRIGHT
            // having variables, and the right reference-line group depends on that checkbox being
            // true.
            prop.Condition.SetExpression("(roleCount:RoleRIGHT>0)", this);
            PropertyGroup pg = (PropertyGroup)props["PropVerticalRightRefLinesGroup"];
            pg.Condition.SetExpression("(pBool:PropVerticalRightSpecifyLineRef=true)", this);

            // The base dependencies are defined after all the task-specific conditions above.
            base.DefineStateObjectDependencies();
        }
	}
}
