using System;
using System.Drawing;
using System.Reflection;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// The task model that the graph tasks derive from: the properties every graph shares (chart
	/// size and background, titles, chart tips), and the axis, tick, reference line, grid, legend
	/// and scheme properties a graph task defines by calling the Define* methods it needs. Each
	/// property writes its own option of the graph statements; the task puts them in order.
	/// </summary>
	public partial class BaseGraphModel : TaskModel
	{
		/// <summary>The base graph's own texts (descriptions of the shared properties).</summary>
		[NonSerialized]
		public static TaskResourceManager BaseGraphTaskTranslate;

		static BaseGraphModel()
		{
			Assembly assembly = typeof(BaseGraphModel).Assembly;
			BaseGraphTaskTranslate = TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".Translate", assembly);
		}

		public BaseGraphModel()
			: base()
		{
		}

		/// <summary>A shared property's description, from the base graph's texts.</summary>
		protected static ResourceID BaseText(string key)
		{
			return new ResourceID(key, BaseGraphTaskTranslate);
		}

		internal static ResourceID Text(string key)
		{
			return BaseText(key);
		}

		/// <summary>Prepares an option written on its own line inside a statement.</summary>
		private static T Option<T>(T p, string option, string description) where T : Property
		{
			p.GARRETRAOption = option;
			p.ShowGARRETRAOption = option != null && option.Length > 0;
			p.ShowEquals = true;
			p.TabCount = 1;
			p.AppendCRLF = true;
			p.Description.ID = BaseText(description);
			return p;
		}

		private PropertyBool Flag(string name, PropertyGroup group, bool value, string trueCode, string falseCode, string description)
		{
			PropertyBool p = group != null ? new PropertyBool(name, group) : new PropertyBool(name, this);
			Option(p, string.Empty, description);
			p.Value = value;
			p.TrueCode = trueCode;
			p.FalseCode = falseCode;
			return p;
		}

		private void Add(Property p, PropertyGroup group)
		{
			if (group != null)
				group.Properties.Add(p);
			else
				State.Properties.Add(p);
		}

		#region Properties every graph has

		/// <summary>
		/// ModelType (the kind of graph, set by the task), the 2D flag, the chart size and
		/// background (GOPTIONS) and the chart tips.
		/// </summary>
		public override void DefineProperties()
		{
			base.DefineProperties();

			PropertyString modelType = new PropertyString("ModelType", this);
			modelType.SuppressCode = true;
			modelType.Parameterizable = false;
			State.Properties.Add(modelType);

			PropertyBool prop2D = Flag("Prop2D", null, true, null, null, "Prop2D.Description");
			State.Properties.Add(prop2D);

			PropertyBool customChart = Flag("PropCustomChart", null, false, "GOPTIONS", null, "PropCustomChart.Description");
			customChart.TabCount = 0;
			State.Properties.Add(customChart);

			PropertyInt width = Option(new PropertyInt("PropCustomWidth", this), "XPIXELS", "PropCustomWidth.Description");
			width.Min = 1;
			width.Max = 4000;
			width.Value = 640;
			width.Condition.SetExpression("pBool:PropCustomChart", this);
			State.Properties.Add(width);

			PropertyInt height = Option(new PropertyInt("PropCustomHeight", this), "YPIXELS", "PropCustomHeight.Description");
			height.Min = 1;
			height.Max = 4000;
			height.Value = 480;
			height.AppendSemicolon = true;
			height.Condition.SetExpression("pBool:PropCustomChart", this);
			State.Properties.Add(height);

			PropertyColor background = Option(new PropertyColor("PropBackgroundColor", this), "GOPTIONS CBACK", "PropBackgroundColor.Description");
			background.TabCount = 0;
			background.AppendSemicolon = true;
			State.Properties.Add(background);

			PropertyBool chartTips = Flag("PropChartTips", null, false, null, null, "PropChartTips.Description");
			State.Properties.Add(chartTips);

			PropertyString chartTipString = Option(new PropertyString("PropChartTipString", this), "HTML", "PropChartTipString.Description");
			chartTipString.Condition.SetExpression("pBool:PropChartTips", this);
			State.Properties.Add(chartTipString);
		}

		/// <summary>The graph's title (TITLE) and footnote (FOOTNOTE, the host's default).</summary>
		public override void DefineTitles()
		{
			base.DefineTitles();

			TitleSection title = new TitleSection("TitleGraph", this);
			title.GARRETRAOption = "TITLE";
			title.Description.ID = BaseText("TitleGraph.Description");
			title.TaskDefault.ID = BaseText("TitleGraph.Default");
			State.Titles.Add(title);

			TitleSection footnote = new TitleSection("Footnote", this);
			footnote.GARRETRAOption = "FOOTNOTE";
			footnote.Description.ID = BaseText("Footnote.Description");
			footnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.Footnote;
			State.Titles.Add(footnote);
		}

		/// <summary>
		/// A graph task keeps its option pages in step with its state (a change of plot type
		/// shows one page and hides another), so its views are made with the state, once its
		/// dependencies are set.
		/// </summary>
		public override void DefineStateObjectDependencies()
		{
			base.DefineStateObjectDependencies();
			EnsureViews();
		}

		/// <summary>
		/// A task sets its pages from its state as it makes them, so after a saved state is
		/// restored its views are made again.
		/// </summary>
		protected override void OnXmlStateChanged(EventArgs e)
		{
			Views.Clear();
			DefineViews();
			base.OnXmlStateChanged(e);
		}

		#endregion

		#region Axes

		/// <summary>
		/// Ticks off (NOAXIS), the frame (FRAME/NOFRAME) and its colour (CFRAME).
		/// </summary>
		public void DefineGeneralAxisProperties()
		{
			State.Properties.Add(Flag("PropTicksOff", null, false, "NOAXIS", null, "PropTicksOff.Description"));
			DefineFrame();

			// The frame of a chart whose axes a task draws itself: fragment 0 (the default frame)
			// writes nothing, fragment 1 turns the frame off; the task sets when each applies.
			PropertyCodeFragment frameCode = new PropertyCodeFragment("DrawFrameCode", this);
			frameCode.Fragments[0].Code = string.Empty;
			frameCode.Fragments[1].Code = "\tNOFRAME\r\n";
			State.Properties.Add(frameCode);
		}

		/// <summary>The frame (FRAME/NOFRAME) and its colour (CFRAME).</summary>
		private void DefineFrame()
		{
			State.Properties.Add(Flag("PropDrawFrame", null, true, "FRAME", "NOFRAME", "PropDrawFrame.Description"));
			PropertyColor frameColor = Option(new PropertyColor("PropFrameColor", this), "CFRAME", "PropFrameColor.Description");
			frameColor.Condition.SetExpression("pBool:PropDrawFrame", this);
			State.Properties.Add(frameColor);
		}

		/// <summary>
		/// The options of one AXIS statement, in the group Prop{axis}AxisGroup: its label (LABEL=),
		/// the label of its values (VALUE=), reversal (a PLOT option), colour, line style and
		/// width; and the Prop{axis}SpecifyAxisGroup switch with the log scale it turns on.
		/// </summary>
		private void DefineAxis(string axis, string reverseCode)
		{
			PropertyGroup group = new PropertyGroup("Prop" + axis + "AxisGroup", this);
			group.Description.ID = BaseText("AxisGroup.Description");

			PropertyRichLabel label = Option(new PropertyRichLabel("Prop" + axis + "Axis", group), "LABEL", "AxisLabel.Description");
			label.AppendCRLF = false;
			group.Properties.Add(label);
			group.Properties.Add(Option(new PropertyRichLabel("Prop" + axis + "ValuesAxis", group), "VALUE", "AxisValues.Description"));
			group.Properties.Add(Flag("Prop" + axis + "ReverseAxis", group, false, reverseCode, null, "AxisReverse.Description"));
			group.Properties.Add(Option(new PropertyColor("Prop" + axis + "AxisColor", group), "COLOR", "AxisColor.Description"));

			// A solid line is the axis's own style, so it writes no code. The old states' styles
			// keep their line codes: no line (0), dots (34), dots and dashes (41).
			PropertyOptionList style = Option(new PropertyOptionList("Prop" + axis + "AxisStyle", group), "STYLE", "AxisStyle.Description");
			style.Options.Add("SOLID", "", BaseText("LineStyle.Solid"));
			style.Options.Add("DASHED", "2", BaseText("LineStyle.Dashed"));
			style.Options.Add("DOTTED", "3", BaseText("LineStyle.Dotted"));
			style.Options.Add("NONE", "0", BaseText("LineStyle.None"));
			style.Options.Add("DOTS", "34", BaseText("LineStyle.Dots"));
			style.Options.Add("DOTS_DASHES", "41", BaseText("LineStyle.DotsDashes"));
			style.Value = style.Options["SOLID"];
			group.Properties.Add(style);

			PropertyInt width = Option(new PropertyInt("Prop" + axis + "AxisWidth", group), "WIDTH", "AxisWidth.Description");
			width.Min = 1;
			width.Max = 20;
			width.Value = 1;
			group.Properties.Add(width);

			// The angle of the axis label: as the graph places it, across the axis (A=90) or
			// along it (A=0).
			PropertyNull rotateLabel = new PropertyNull("Prop" + axis + "LabelRotateLabel", group);
			rotateLabel.Description.ID = BaseText("AxisLabelRotate.Description");
			group.Properties.Add(rotateLabel);
			PropertyOptionList rotate = Option(new PropertyOptionList("Prop" + axis + "LabelRotate", group), string.Empty, "AxisLabelRotate.Description");
			rotate.Options.Add("DEFAULT", "", BaseText("LabelRotate.Default"));
			rotate.Options.Add("ROTATE90", "LABEL=(A=90)", BaseText("LabelRotate.90"));
			rotate.Options.Add("ROTATE0", "LABEL=(A=0)", BaseText("LabelRotate.0"));
			rotate.Value = rotate.Options["DEFAULT"];
			group.Properties.Add(rotate);

			// The states in which the axis page shows its first or second sample picture (the
			// task sets when).
			group.Properties.Add(new PropertyNull("PropNull1_" + axis + "PB", group));
			group.Properties.Add(new PropertyNull("PropNull2_" + axis + "PB", group));
			State.Properties.Add(group);

			State.Properties.Add(Flag("Prop" + axis + "SpecifyAxisGroup", null, false, null, null, "AxisSpecify.Description"));

			PropertyGroup values = new PropertyGroup("Prop" + axis + "SpecifyValueAxisGroup", this);
			values.Description.ID = BaseText("AxisScale.Description");
			PropertyOptionList logBase = Option(new PropertyOptionList("Prop" + axis + "LogBase", values), "LOGBASE", "AxisLogBase.Description");
			logBase.Options.Add("NONE", "", BaseText("LogBase.None"));
			logBase.Options.Add("10", "10", BaseText("LogBase.10"));
			logBase.Options.Add("2", "2", BaseText("LogBase.2"));
			logBase.Options.Add("E", "E", BaseText("LogBase.E"));
			logBase.Value = logBase.Options["NONE"];
			values.Properties.Add(logBase);
			PropertyOptionList logStyle = Option(new PropertyOptionList("Prop" + axis + "LogStyle", values), "LOGSTYLE", "AxisLogStyle.Description");
			logStyle.Options.Add("EXPAND", "EXPAND", BaseText("LogStyle.Expand"));
			logStyle.Options.Add("POWER", "POWER", BaseText("LogStyle.Power"));
			logStyle.Value = logStyle.Options["EXPAND"];
			logStyle.Condition.SetExpression("!pGroup:Prop" + axis + "SpecifyValueAxisGroup.pOpList:Prop" + axis + "LogBase.NONE", this);
			values.Properties.Add(logStyle);
			values.Condition.SetExpression("pBool:Prop" + axis + "SpecifyAxisGroup", this);
			State.Properties.Add(values);
		}

		public void DefineHorizontalAxisProperties()		{ DefineAxis("Horizontal", "HREVERSE"); }
		public void DefineVerticalAxisProperties()			{ DefineAxis("Vertical", "VREVERSE"); }
		public void DefineVerticalRightAxisProperties()		{ DefineAxis("VerticalRight", "VREVERSE"); }
		public void DefineDepthAxisProperties()				{ DefineAxis("Depth", null); }
		public void DefineGroupAxisProperties()				{ DefineAxis("Group", null); }

		/// <summary>
		/// The ticks of one axis: major ticks on or off (MAJOR=NONE) with the values they stand
		/// at (ORDER=), their number and colour and a log scale, minor ticks on or off
		/// (MINOR=NONE) with their number and colour, and whether the axis starts at zero.
		/// </summary>
		private void DefineTicks(string axis, string zeroCode)
		{
			State.Properties.Add(Flag("Prop" + axis + "MajorTicks", null, true, null, "MAJOR=NONE", "MajorTicks.Description"));
			MinorTicksPropertyGroup major = new MinorTicksPropertyGroup("Prop" + axis + "MajorTicksGroup", this, "MAJOR");
			major.Description.ID = BaseText("MajorTicksGroup.Description");
			// Whether the ticks stand at the values given (USE, or SPECIFY as old states name it) or where the graph puts them.
			PropertyOptionList tickOption = Option(new PropertyOptionList("Prop" + axis + "TickOption", major), string.Empty, "TickOption.Description");
			tickOption.Options.Add("AUTOMATIC", "", BaseText("TickOption.Auto"));
			tickOption.Options.Add("USE", "", BaseText("TickOption.Use"));
			tickOption.Options.Add("LOG", "", BaseText("TickOption.Log"));
			tickOption.Options.Add("SPECIFY", "", BaseText("TickOption.Specify"));
			tickOption.Value = tickOption.Options["AUTOMATIC"];
			major.Properties.Add(tickOption);
			PropertyUserItemList values = Option(new PropertyUserItemList("Prop" + axis + "SpecifyValue", major), "ORDER", "TickValues.Description");
			values.ShowParenthesis = true;
			values.Condition.SetExpression("pGroup:Prop" + axis + "MajorTicksGroup.pOpList:Prop" + axis + "TickOption.USE | pGroup:Prop" + axis + "MajorTicksGroup.pOpList:Prop" + axis + "TickOption.SPECIFY", this);
			major.Properties.Add(values);
			// The number of major ticks (0: as the graph places them) and their colour: MAJOR=(NUMBER=n COLOR=c).
			PropertyInt count = Option(new PropertyInt("Prop" + axis + "MajorTicksCount", major), "NUMBER", "MajorTicksCount.Description");
			count.Min = 0;
			count.Max = 99;
			major.Properties.Add(count);
			major.Properties.Add(Option(new PropertyColor("Prop" + axis + "MajorColor", major), "COLOR", "TicksColor.Description"));
			// A logarithmic axis (the tick option LOG): its base (LOGBASE=) and how its values are written (LOGSTYLE=).
			PropertyOptionList logBase = Option(new PropertyOptionList("Prop" + axis + "LogBase", major), "LOGBASE", "AxisLogBase.Description");
			logBase.Options.Add("", "", BaseText("LogBase.None"));
			logBase.Options.Add("LOGBASE10", "10", BaseText("LogBase.10"));
			logBase.Options.Add("LOGBASE2", "2", BaseText("LogBase.2"));
			logBase.Options.Add("E", "E", BaseText("LogBase.E"));
			logBase.Options.Add("PI", "PI", BaseText("LogBase.PI"));
			logBase.Value = logBase.Options["LOGBASE10"];
			logBase.Condition.SetExpression("pGroup:Prop" + axis + "MajorTicksGroup.pOpList:Prop" + axis + "TickOption.LOG", this);
			major.Properties.Add(logBase);
			PropertyOptionList logStyle = Option(new PropertyOptionList("Prop" + axis + "LogStyle", major), "LOGSTYLE", "AxisLogStyle.Description");
			logStyle.Options.Add("VALUESBASE", "EXPAND", BaseText("LogStyle.Expand"));
			logStyle.Options.Add("VALUESPOWER", "POWER", BaseText("LogStyle.Power"));
			logStyle.Value = logStyle.Options["VALUESBASE"];
			logStyle.Condition.SetExpression("pGroup:Prop" + axis + "MajorTicksGroup.pOpList:Prop" + axis + "TickOption.LOG", this);
			major.Properties.Add(logStyle);
			major.Condition.SetExpression("pBool:Prop" + axis + "MajorTicks", this);
			State.Properties.Add(major);

			// The minor ticks group follows the flag only while the flag is on (its axis drawn).
			PropertyBool minorTicks = Flag("Prop" + axis + "MinorTicks", null, true, null, "MINOR=NONE", "MinorTicks.Description");
			minorTicks.FalseWhenDisabled = true;
			State.Properties.Add(minorTicks);
			MinorTicksPropertyGroup minor = new MinorTicksPropertyGroup("Prop" + axis + "MinorTicksGroup", this);
			minor.Description.ID = BaseText("MinorTicksGroup.Description");
			PropertyInt number = Option(new PropertyInt("Prop" + axis + "MinorTicksNumber", minor), "NUMBER", "MinorTicksNumber.Description");
			number.Min = 0;
			number.Max = 99;
			number.Value = 1;
			minor.Properties.Add(number);
			minor.Properties.Add(Option(new PropertyColor("Prop" + axis + "MinorColor", minor), "COLOR", "TicksColor.Description"));
			minor.Condition.SetExpression("pBool:Prop" + axis + "MinorTicks", this);
			State.Properties.Add(minor);

			if (zeroCode != null)
				State.Properties.Add(Flag("Prop" + axis + "TickZero", null, false, zeroCode, null, "TickZero.Description"));
		}

		public void DefineHorizontalTicksProperties()		{ DefineTicks("Horizontal", "HZERO"); }
		public void DefineVerticalTicksProperties()			{ DefineTicks("Vertical", "VZERO"); }
		public void DefineVerticalRightTicksProperties()	{ DefineTicks("VerticalRight", "VZERO"); }
		public void DefineDepthTicksProperties()			{ DefineTicks("Depth", null); }

		/// <summary>Grid lines at every major tick (AUTOHREF AUTOVREF).</summary>
		public void DefineGridProperties()
		{
			State.Properties.Add(Flag("PropDisplayGridLines", null, false, "AUTOHREF AUTOVREF", null, "PropDisplayGridLines.Description"));
		}

		/// <summary>
		/// Reference lines drawn across one axis: Prop{axis}SpecifyLineRef turns them on;
		/// the group holds whether they stand at given values or at every tick (AUTO{ref}), their
		/// colour (C{ref}) and line style (L{ref}); Prop{axis}RefValue holds the values ({ref}=).
		/// Vertical lines stand at values of the horizontal axis (HREF), horizontal lines at values
		/// of a vertical axis (VREF).
		/// </summary>
		private void DefineRefLines(string axis, string refOption)
		{
			State.Properties.Add(Flag("Prop" + axis + "SpecifyLineRef", null, false, null, null, "SpecifyLineRef.Description"));

			PropertyGroup group = new PropertyGroup("Prop" + axis + "RefLinesGroup", this);
			group.Description.ID = BaseText("RefLinesGroup.Description");
			group.Properties.Add(Flag("Prop" + axis + "RefSpecify", group, true, null, "AUTO" + refOption, "RefSpecify.Description"));
			group.Properties.Add(Option(new PropertyColor("Prop" + axis + "RefColor", group), "C" + refOption, "RefColor.Description"));
			PropertyOptionList style = Option(new PropertyOptionList("Prop" + axis + "RefStyle", group), "L" + refOption, "RefStyle.Description");
			style.Options.Add("DEFAULT", "", BaseText("LineStyle.Default"));
			style.Options.Add("SOLID", "1", BaseText("LineStyle.Solid"));
			style.Options.Add("DASHED", "2", BaseText("LineStyle.Dashed"));
			style.Options.Add("DOTTED", "3", BaseText("LineStyle.Dotted"));
			style.Options.Add("DOTS", "34", BaseText("LineStyle.Dots"));
			style.Options.Add("DOTS_DASHED", "41", BaseText("LineStyle.DotsDashes"));
			style.Value = style.Options["DEFAULT"];
			group.Properties.Add(style);
			group.Condition.SetExpression("pBool:Prop" + axis + "SpecifyLineRef", this);
			State.Properties.Add(group);

			PropertyUserItemList values = Option(new PropertyUserItemList("Prop" + axis + "RefValue", this), refOption, "RefValue.Description");
			values.Condition.SetExpression("pBool:Prop" + axis + "SpecifyLineRef & pGroup:Prop" + axis + "RefLinesGroup.pBool:Prop" + axis + "RefSpecify", this);
			State.Properties.Add(values);
		}

		public void DefineHorizontalRefLinesProperties()	{ DefineRefLines("Horizontal", "VREF"); }
		public void DefineVerticalRefLinesProperties()		{ DefineRefLines("Vertical", "HREF"); }
		public void DefineVerticalRightRefLinesProperties()	{ DefineRefLines("VerticalRight", "VREF"); }

		/// <summary>
		/// The axis options follow the tick switch: with ticks off (NOAXIS) the axis groups and
		/// the tick options of every defined axis are off.
		/// </summary>
		public void SetAxisExpressions()
		{
			foreach (string axis in new string[] { "Horizontal", "Vertical", "VerticalRight", "Depth", "Group" })
			{
				SetExpressionIfDefined("Prop" + axis + "AxisGroup", "pBool:PropTicksOff=false");
				SetExpressionIfDefined("Prop" + axis + "MajorTicks", "pBool:PropTicksOff=false");
				SetExpressionIfDefined("Prop" + axis + "MinorTicks", "pBool:PropTicksOff=false");
				SetExpressionIfDefined("Prop" + axis + "MajorTicksGroup", "(pBool:PropTicksOff=false) & pBool:Prop" + axis + "MajorTicks");
				SetExpressionIfDefined("Prop" + axis + "MinorTicksGroup", "(pBool:PropTicksOff=false) & pBool:Prop" + axis + "MinorTicks");
				SetExpressionIfDefined("Prop" + axis + "SpecifyAxisGroup", "pBool:PropTicksOff=false");
			}
		}

		/// <summary>SetAxisExpressions for the bar graphs, whose response axis is the vertical one.</summary>
		public void SetAxisExpressionsForBarGraph()
		{
			SetAxisExpressions();
		}

		private void SetExpressionIfDefined(string name, string expression)
		{
			if (State.Properties.Contains(name))
				State.Properties[name].Condition.SetExpression(expression, this);
		}

		#endregion

		#region Legend and BY

		/// <summary>The legend (LEGEND) and, in its group, its label, position and frame.</summary>
		public void DefineLegendProperties()
		{
			State.Properties.Add(Flag("PropShowLegend", null, false, "LEGEND", null, "PropShowLegend.Description"));

			LegendPropertyGroup group = new LegendPropertyGroup(sPropertyGroupLegend, this);
			group.Description.ID = BaseText("PropLegendGroup.Description");
			PropertyCodeFragment statement = new PropertyCodeFragment("PropCodeLegend", group);
			statement.Fragments[0].Code = "LEGEND1\r\n";
			statement.Fragments[1].Code = ";\r\n";
			group.Properties.Add(statement);
			group.Properties.Add(Option(new PropertyRichLabel(PropLegendLabel, group), "LABEL", "PropLegendLabel.Description"));
			PropertyOptionList position = Option(new PropertyOptionList("PropPosition", group), "POSITION", "PropPosition.Description");
			// Around the graph clockwise from the top (the wizard offers the four sides, at the even
			// indexes), then inside it; the outside places are named by the old states' position codes.
			string[] names = { "5", "7", "6", "4", "3", "2", "1", "8" };
			string[] places = { "TOP CENTER", "TOP RIGHT", "MIDDLE RIGHT", "BOTTOM RIGHT", "BOTTOM CENTER", "BOTTOM LEFT", "MIDDLE LEFT", "TOP LEFT" };
			for (int i = 0; i < places.Length; i++)
				position.Options.Add(names[i], "(" + places[i] + " OUTSIDE)", BaseText("Position." + places[i]));
			foreach (string place in new string[] { "TOP LEFT", "TOP CENTER", "TOP RIGHT", "MIDDLE LEFT", "MIDDLE CENTER", "MIDDLE RIGHT", "BOTTOM LEFT", "BOTTOM CENTER", "BOTTOM RIGHT" })
				position.Options.Add("INSIDE " + place, "(" + place + " INSIDE)", BaseText("Position.Inside " + place));
			position.Value = position.Options["3"];
			group.Properties.Add(position);
			PropertyOptionList frame = Option(new PropertyOptionList("PropLegendFrameStyle", group), string.Empty, "PropLegendFrameStyle.Description");
			frame.Options.Add("NONE", "", BaseText("LegendFrame.None"));
			frame.Options.Add("LINE", "FRAME", BaseText("LegendFrame.Line"));
			frame.Options.Add("BLOCK", "FRAME", BaseText("LegendFrame.Block"));
			frame.Options.Add("SHADOW", "FRAME", BaseText("LegendFrame.Shadow"));
			frame.Value = frame.Options["NONE"];
			group.Properties.Add(frame);
			PropertyColor frameColor = Option(new PropertyColor("PropLegendFrameColor", group), "CFRAME", "PropLegendFrameColor.Description");
			frameColor.Condition.SetExpression("!pGroup:" + sPropertyGroupLegend + ".pOpList:PropLegendFrameStyle.NONE", this);
			group.Properties.Add(frameColor);
			group.Properties.Add(Option(new PropertyColor("PropLegendBackgroundColor", group), "CBACK", "PropLegendBackgroundColor.Description"));
			PropertyColor blockColor = Option(new PropertyColor("PropLegendBlockColor", group), "CBLOCK", "PropLegendBlockColor.Description");
			blockColor.Condition.SetExpression("pGroup:" + sPropertyGroupLegend + ".pOpList:PropLegendFrameStyle.BLOCK", this);
			group.Properties.Add(blockColor);
			PropertyColor shadowColor = Option(new PropertyColor("PropLegendShadowColor", group), "CSHADOW", "PropLegendShadowColor.Description");
			shadowColor.Condition.SetExpression("pGroup:" + sPropertyGroupLegend + ".pOpList:PropLegendFrameStyle.SHADOW", this);
			group.Properties.Add(shadowColor);

			// The layout of the legend's entries: so many across (ACROSS=) or down (DOWN=).
			group.Properties.Add(Flag("PropSpecifyLegendLayout", group, false, null, null, "PropSpecifyLegendLayout.Description"));
			PropertyBool across = Flag("PropLegendLayout", group, true, null, null, "PropLegendLayout.Description");
			across.TrueDescription.ID = BaseText("PropLegendLayout.Across");
			across.FalseDescription.ID = BaseText("PropLegendLayout.Down");
			group.Properties.Add(across);
			PropertyInt number = new PropertyInt("PropLegendLayoutNumber", group);
			number.Description.ID = BaseText("PropLegendLayoutNumber.Description");
			number.Min = 1;
			number.Max = 99;
			number.Value = 1;
			group.Properties.Add(number);
			PropertyCodeFragment layout = new PropertyCodeFragment("PropLegendLayoutCode", group);
			layout.Fragments[0].Code = "\tACROSS={0}\r\n";
			layout.Fragments[0].Parameters[0] = new Parameter(number, "ValueAsString");
			layout.Fragments[0].Condition.SetExpression("pGroup:" + sPropertyGroupLegend + ".pBool:PropLegendLayout", this);
			layout.Fragments[1].Code = "\tDOWN={0}\r\n";
			layout.Fragments[1].Parameters[0] = new Parameter(number, "ValueAsString");
			layout.Fragments[1].Condition.SetExpression("!pGroup:" + sPropertyGroupLegend + ".pBool:PropLegendLayout", this);
			layout.Condition.SetExpression("pGroup:" + sPropertyGroupLegend + ".pBool:PropSpecifyLegendLayout", this);
			group.Properties.Add(layout);
			group.Condition.SetExpression("pBool:PropShowLegend", this);
			State.Properties.Add(group);
		}

		/// <summary>The same axes for every BY group (UNIFORM), while BY variables are assigned.</summary>
		public void DefineByVarProperties()
		{
			PropertyBool uniform = Flag("PropUniformBy", null, false, "UNIFORM", null, "PropUniformBy.Description");
			uniform.TabCount = 0;
			uniform.AppendCRLF = false;
			uniform.AppendSpace = true;
			uniform.Condition.SetExpression("roleCount:RoleBY > 0", this);
			State.Properties.Add(uniform);
		}

		#endregion

		/// <summary>The graph tasks' code leaves its procedure open: it is closed here, before the task's end code.</summary>
		public override string TaskCodeEnd()
		{
			return "RUN; QUIT;\r\n" + base.TaskCodeEnd();
		}
	}


	/// <summary>
	/// The legend options: the statement LEGEND1 ... ; whose start and end are the fragments of
	/// its PropCodeLegend member (whose condition turns the whole statement on and off).
	/// </summary>
	public class LegendPropertyGroup : PropertyGroup
	{
		public LegendPropertyGroup(string name, TaskModel model) : base(name, model) {}

		public override string GARRETRACode()
		{
			PropertyCodeFragment statement = Properties.GetPropertyCodeFragment("PropCodeLegend");
			if (!Enabled || !statement.Enabled)
				return string.Empty;
			System.Text.StringBuilder code = new System.Text.StringBuilder(statement.GARRETRACode(0));
			// The number of entries is written only by the layout code (ACROSS=n, DOWN=n).
			foreach (Property p in Properties)
			{
				if (p != statement && p.Name != "PropLegendLayoutNumber")
					code.Append(p.GARRETRACode());
			}
			code.Append(statement.GARRETRACode(1));
			return code.ToString();
		}
	}


	/// <summary>
	/// The minor tick options of an axis: MINOR=(NUMBER=n COLOR=c), from the group's NUMBER and
	/// COLOR members; as the major ticks group, MAJOR=(...) (a number of 0 left out), then the
	/// code of its other members.
	/// </summary>
	public class MinorTicksPropertyGroup : PropertyGroup
	{
		private string _keyword = "MINOR";

		public MinorTicksPropertyGroup(string name, TaskModel model) : base(name, model) {}

		public MinorTicksPropertyGroup(string name, TaskModel model, string keyword) : base(name, model)
		{
			_keyword = keyword;
		}

		public override string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			string number = string.Empty;
			string color = string.Empty;
			System.Text.StringBuilder other = new System.Text.StringBuilder();
			foreach (Property p in Properties)
			{
				if (p.Enabled && p is PropertyInt)
					number = p.ValueAsString;
				else if (p.Enabled && p is PropertyColor)
					color = p.ValueAsString;
				else
					other.Append(p.GARRETRACode());
			}
			if (_keyword == "MAJOR" && number == "0")
				number = string.Empty;
			string ticks = ((number.Length > 0 ? "NUMBER=" + number : "") + (color.Length > 0 ? " COLOR=" + color : "")).Trim();
			if (ticks.Length == 0)
				return other.ToString();
			return "\t" + _keyword + "=(" + ticks + ")\r\n" + other.ToString();
		}
	}
}
