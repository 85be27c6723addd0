/*
 * Sets up every option that drives the box-plot graph on top of the shared graph settings, and the
 * code text those options produce. The method first has the base model build its common property
 * groups, then changes some of them: it fixes the model type, sets label defaults, locks the 2D
 * flag and sets when each axis group is shown. It then adds its own properties to
 * State.Properties: the plot style selector, code fragments for a right-hand second plot and three
 * axis statements, box-style options and high-low-style options. Most new properties are shown or
 * hidden by expressions that test the selected plot style, role counts or other flags. Every later
 * lookup is by name, so the groups built at the start must exist before those lines run.
 */
#region Using Statements

using System.Drawing;
using System.Resources;

using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Tasks.TaskSDK;


#endregion

namespace GARRETRA.EG.Tasks.BoxPlotGraph
{
	public partial class BoxPlotGraphModel : BaseGraph.BaseGraphModel
    {    
        /// <summary>
        /// Runs once to fill State.Properties. The order matters: each Get/indexer lookup below
        /// reads a property or group that an earlier step added. If a lookup name has no match, the
        /// `as` casts give null and the next member access throws.
        /// </summary>
        public override void DefineProperties()
        {
            #region Defining Properties from the BaseGraph

            // The base call comes first, because the "ModelType" string and the common groups
            // looked up further down come from the base model and these helper calls.
            base.DefineProperties();
            DefineGeneralAxisProperties();
            DefineHorizontalAxisProperties();
            DefineVerticalAxisProperties();
            DefineVerticalRightAxisProperties();
            DefineGridProperties();
            DefineHorizontalRefLinesProperties();
            DefineVerticalRefLinesProperties();
            DefineVerticalRightRefLinesProperties();
            DefineHorizontalTicksProperties();
            DefineVerticalTicksProperties();
            DefineVerticalRightTicksProperties();
            DefineLegendProperties();
            DefineByVarProperties();
            // Called only after all the Define* calls, so that every axis, tick, grid and legend
            // group already exists when it runs.
            SetAxisExpressions();

            #endregion

            #region Overriding ModelType
			// Reuses the "ModelType" string the base model added and sets it to "BoxPlot". A
			// direct cast is not used, so a missing or differently typed property gives null here
			// and throws on the next line.
			PropertyString modelType = State.Properties["ModelType"] as PropertyString;
			modelType.Value = "BoxPlot";

			// Local alias for State.Properties, used by the lookups below.
			PropertyCollection properties = State.Properties;
			PropertyGroup groupHAxisEx = properties.GetPropertyGroup("PropHorizontalAxisGroup");
			PropertyRichLabel lblHorizontal = groupHAxisEx.GetPropertyRichLabel("PropHorizontalAxis"); 
			// Sets every default-value flag on the horizontal axis label. The same setting is
			// applied to the values label just below, to both vertical and both right-vertical
			// labels, and to the legend label, so all seven rich labels are treated the same.
			lblHorizontal.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;
			lblHorizontal = groupHAxisEx.GetPropertyRichLabel("PropHorizontalValuesAxis");
			lblHorizontal.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;

			PropertyGroup groupVAxisEx = properties.GetPropertyGroup("PropVerticalAxisGroup");
			PropertyRichLabel lblVertical = groupVAxisEx.GetPropertyRichLabel("PropVerticalAxis");
			lblVertical.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;
			lblVertical = groupVAxisEx.GetPropertyRichLabel("PropVerticalValuesAxis");
			lblVertical.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;

			PropertyGroup groupVRAxisEx = properties.GetPropertyGroup("PropVerticalRightAxisGroup");
			PropertyRichLabel lblVerticalRight = groupVRAxisEx.GetPropertyRichLabel("PropVerticalRightAxis");
			lblVerticalRight.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;
			lblVerticalRight = groupVRAxisEx.GetPropertyRichLabel("PropVerticalRightValuesAxis");
			lblVerticalRight.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;

            PropertyGroup groupLegendExProperties = properties.GetPropertyGroup("PropLegendGroup");
            PropertyRichLabel lblPropLegend = groupLegendExProperties.GetPropertyRichLabel("PropLegendLabel");
            lblPropLegend.DefaultValueFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.ALL;

            // "true" makes the 2D flag's condition hold at all times, whatever other properties
            // are set to.
            PropertyBool  prop2D  = (PropertyBool)properties["Prop2D"];
            prop2D.Condition.SetExpression("true", this);
            #endregion

            #region PropBoxPlotType
			// Plot style selector. The other blocks test its key through
			// "pOpList:PropBoxPlotType.<KEY>" expressions, so renaming a key means changing every
			// such expression below.
			PropertyOptionList PropBoxPlotType = new PropertyOptionList("PropBoxPlotType", this);
			PropBoxPlotType.Description.ID = new ResourceID("PropBoxPlotType.Description", TaskTranslate);
			// Each option pairs a key with emitted text, a display label and a copy of an
			// image-list entry taken in order by index, so BoxPlotImageList must hold at least
			// three images. HILO and HILOC both emit "HILO" and differ only in key, label and
			// image.
			PropBoxPlotType.Options.Add("BOXPLOT", "BOX", new ResourceID("BoxPlotType.1", TaskTranslate), new Bitmap(BoxPlotImageList.Images[0]));
			PropBoxPlotType.Options.Add("HILO", "HILO", new ResourceID("BoxPlotType.2", TaskTranslate), new Bitmap(BoxPlotImageList.Images[1]));
			PropBoxPlotType.Options.Add("HILOC", "HILO", new ResourceID("BoxPlotType.3", TaskTranslate), new Bitmap(BoxPlotImageList.Images[2]));
			// Box style is the default. Because NullSelectionIsValid is false, some option must
			// stay selected.
			PropBoxPlotType.Value = PropBoxPlotType.Options["BOXPLOT"];
			// With ShowGARRETRAOption and ShowEquals on, the option keyword, "=" and the chosen
			// option's text are written together. AppendCRLF being false keeps later text on the
			// same line.
			PropBoxPlotType.GARRETRAOption = "SYMBOL1 INTERPOL";
			PropBoxPlotType.ShowGARRETRAOption = true;
			PropBoxPlotType.ShowEquals = true;
			PropBoxPlotType.AppendCRLF = false;
			PropBoxPlotType.NullSelectionIsValid = false;
			PropBoxPlotType.Parameterizable = false;
			// Selecting another style raises StateChanged, which is handled by BoxPlotType_Changed
			// on this model.
			PropBoxPlotType.StateChanged += new GARRETRA.EG.Tasks.TaskSDK.StateChangedEventHandler(this.BoxPlotType_Changed);
			State.Properties.Add(PropBoxPlotType);
            #endregion

            #region PropPlot2Code
			// Second-plot statement for the right-hand vertical axis. Fragment 0 lists the
			// RoleRIGHT variables, then "*", then the RoleHORIZONTAL variables. With y2 on the
			// right and x horizontal it reads "PLOT2 y2 * x /". Fragment 1 adds OVERLAY and the
			// legend flag's code, and fragment 2 closes the statement with ";".
			PropertyCodeFragment PropPlot2Code = new PropertyCodeFragment("PropPlot2Code", this);
			PropPlot2Code.Fragments[0].Code = "PLOT2 {0} * {1} /\r\n ";
			PropPlot2Code.Fragments[0].Parameters[0] = new Parameter(State.Roles["RoleRIGHT"].Variables, "GetVars");
			PropPlot2Code.Fragments[0].Parameters[1] = new Parameter(State.Roles["RoleHORIZONTAL"].Variables, "GetVars");

			PropPlot2Code.Fragments[1].Code = "OVERLAY \r\n {0} \r\n ";
			PropPlot2Code.Fragments[1].Parameters[0] = new Parameter(GetPropertyBool("PropShowLegend"), "GARRETRACode");

			PropPlot2Code.Fragments[2].Code = ";\r\n";

			// The statement is only used when at least one variable is assigned to RoleRIGHT. With
			// no right-hand variable it would have nothing to plot.
			PropPlot2Code.Condition.SetExpression("roleCount:RoleRIGHT>0", this);
			State.Properties.Add(PropPlot2Code);

			// Companion fragment under the same RoleRIGHT condition. It joins, with no separators
			// of its own, the code of the ticks-off flag, the right-vertical reference-line group
			// and the legend flag, in that order.
			PropertyCodeFragment PropPlot2Code2 = new PropertyCodeFragment("PropPlot2Code2", this);
			PropPlot2Code2.Fragments[0].Code = "{0}";
			PropPlot2Code2.Fragments[0].Parameters[0] = new Parameter(GetPropertyBool("PropTicksOff"), "GARRETRACode");
			PropPlot2Code2.Fragments[1].Code="{0}";
			PropPlot2Code2.Fragments[1].Parameters[0] = new Parameter(GetPropertyGroup("PropVerticalRightRefLinesGroup"), "GARRETRACode");
			PropPlot2Code2.Fragments[2].Code="{0}";
			PropPlot2Code2.Fragments[2].Parameters[0] = new Parameter(GetPropertyBool("PropShowLegend"), "GARRETRACode");
			PropPlot2Code2.Condition.SetExpression("roleCount:RoleRIGHT>0", this);
			State.Properties.Add(PropPlot2Code2);

            #endregion
            #region Axis1, Axis2 and Axis3

			// Each axis group is shown only while ticks are not turned off and its role has at
			// least one variable. Horizontal uses RoleHORIZONTAL, vertical uses RoleVERTICAL and
			// right-vertical uses RoleRIGHT.
			PropertyGroup hGroup = properties["PropHorizontalAxisGroup"] as PropertyGroup;
			hGroup.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleHORIZONTAL>0)", this);
			PropertyGroup vGroup = properties["PropVerticalAxisGroup"] as PropertyGroup;
			vGroup.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleVERTICAL>0)", this);
			PropertyGroup vRGroup = properties["PropVerticalRightAxisGroup"] as PropertyGroup;
			vRGroup.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleRIGHT>0)", this);

			// Axis definitions used with the vertical axis. Each line is built from fragments in a
			// fixed order: "Axis1", the axis label's code, "VAXIS=AXIS1", the reverse-axis flag's
			// code and then ";". The values label's code comes after that semicolon, outside the
			// statement.
			PropertyCodeFragment PropCodeAxis1 = new PropertyCodeFragment("PropCodeAxis1",this);
			PropCodeAxis1.Fragments[0].Code ="Axis1\r\n";
			PropCodeAxis1.Fragments[1].Code ="{0}\r\n";
			PropCodeAxis1.Fragments[1].Parameters[0] = new Parameter(vGroup.GetPropertyRichLabel("PropVerticalAxis"), "GARRETRACode");
			PropCodeAxis1.Fragments[2].Code ="\tVAXIS=AXIS1\r\n";
			PropCodeAxis1.Fragments[3].Code ="{0}\r\n";
			PropCodeAxis1.Fragments[3].Parameters[0] = new Parameter(vGroup.GetPropertyBool("PropVerticalReverseAxis"), "GARRETRACode");
			PropCodeAxis1.Fragments[4].Code =";\r\n";
			PropCodeAxis1.Fragments[5].Code ="{0}\r\n";
			PropCodeAxis1.Fragments[5].Parameters[0] = new Parameter(vGroup.GetPropertyRichLabel("PropVerticalValuesAxis"), "GARRETRACode");
			// Matches vGroup's condition, so this code is produced exactly when the vertical axis
			// options are shown.
			PropCodeAxis1.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleVERTICAL > 0)",this);
			State.Properties.Add(PropCodeAxis1);

			// Same layout as Axis1 but for the horizontal axis. It pairs AXIS2 with HAXIS and
			// reads the horizontal group's labels and reverse flag.
			PropertyCodeFragment PropCodeAxis2 = new PropertyCodeFragment("PropCodeAxis2",this);
			PropCodeAxis2.Fragments[0].Code ="Axis2\r\n";
			PropCodeAxis2.Fragments[1].Code ="{0}\r\n";
			PropCodeAxis2.Fragments[1].Parameters[0] = new Parameter(hGroup.GetPropertyRichLabel("PropHorizontalAxis"), "GARRETRACode");
			PropCodeAxis2.Fragments[2].Code ="\tHAXIS=AXIS2\r\n";
			PropCodeAxis2.Fragments[3].Code ="{0}\r\n";
			PropCodeAxis2.Fragments[3].Parameters[0] = new Parameter(hGroup.GetPropertyBool("PropHorizontalReverseAxis"), "GARRETRACode");
			PropCodeAxis2.Fragments[4].Code =";\r\n";
			PropCodeAxis2.Fragments[5].Code ="{0}\r\n";
			PropCodeAxis2.Fragments[5].Parameters[0] = new Parameter(hGroup.GetPropertyRichLabel("PropHorizontalValuesAxis"), "GARRETRACode");
			PropCodeAxis2.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleHORIZONTAL > 0)",this);
			State.Properties.Add(PropCodeAxis2);

			// Same layout again for the right-hand vertical axis. It assigns AXIS3 as VAXIS and
			// depends on RoleRIGHT, like the second-plot fragments above.
			PropertyCodeFragment PropCodeAxis3 = new PropertyCodeFragment("PropCodeAxis3",this);
			PropCodeAxis3.Fragments[0].Code ="Axis3\r\n";
			PropCodeAxis3.Fragments[1].Code ="{0}\r\n";
			PropCodeAxis3.Fragments[1].Parameters[0] = new Parameter(vRGroup.GetPropertyRichLabel("PropVerticalRightAxis"), "GARRETRACode");
			PropCodeAxis3.Fragments[2].Code ="\tVAXIS=AXIS3\r\n";
			PropCodeAxis3.Fragments[3].Code ="{0}\r\n";
			PropCodeAxis3.Fragments[3].Parameters[0] = new Parameter(vRGroup.GetPropertyBool("PropVerticalRightReverseAxis"), "GARRETRACode");
			PropCodeAxis3.Fragments[4].Code =";\r\n";
			PropCodeAxis3.Fragments[5].Code ="{0}\r\n";
			PropCodeAxis3.Fragments[5].Parameters[0] = new Parameter(vRGroup.GetPropertyRichLabel("PropVerticalRightValuesAxis"), "GARRETRACode");
			PropCodeAxis3.Condition.SetExpression("(pBool:PropTicksOff=false) & (roleCount:RoleRIGHT > 0)",this);
			State.Properties.Add(PropCodeAxis3);
            #endregion

            #region Most of PropBoxPlot
			// Box-style toggles. When one is true it writes a single letter (J, T or F) with no
			// option keyword, no tab and no line break, so the letters of all true flags come out
			// one after another on one line. Each toggle is only offered while the BOXPLOT option
			// is selected.
			PropertyBool PropDrawMedianLines = new PropertyBool("PropDrawMedianLines", this);
			PropDrawMedianLines.Description.ID = new ResourceID("PropDrawMedianLines.Description", TaskTranslate);
			PropDrawMedianLines.Value = false;
			PropDrawMedianLines.GARRETRAOption = "";
			PropDrawMedianLines.TrueCode = "J";
			PropDrawMedianLines.AppendCRLFWhenTrue = false;
			PropDrawMedianLines.TabCount = 0;
			PropDrawMedianLines.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT", this);
			PropDrawMedianLines.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropDrawMedianLines);

			// Uses the letter T, like PropDrawHiloTops, and J is shared with the median/mean-line
			// pair. Their conditions test BOXPLOT and its negation, so only one of each pair is
			// offered at a time.
			PropertyBool PropDrawTops = new PropertyBool("PropDrawTops", this);
			PropDrawTops.Description.ID = new ResourceID("PropDrawTops.Description", TaskTranslate);
			PropDrawTops.Value = false;
			PropDrawTops.GARRETRAOption = "";
			PropDrawTops.AppendCRLFWhenTrue = false;
			PropDrawTops.TrueCode = "T";
			PropDrawTops.TabCount = 0;
			PropDrawTops.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT", this);
			PropDrawTops.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropDrawTops);

			PropertyBool PropSpecifyColors = new PropertyBool("PropSpecifyColors", this);
			PropSpecifyColors.Description.ID = new ResourceID("PropSpecifyColors.Description", TaskTranslate);
			PropSpecifyColors.Value = false;
			PropSpecifyColors.GARRETRAOption = "";
			PropSpecifyColors.AppendCRLFWhenTrue = false;
			PropSpecifyColors.TrueCode = "F";
			PropSpecifyColors.TabCount = 0;
			PropSpecifyColors.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT", this);
			PropSpecifyColors.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropSpecifyColors);

			// Caption-only string for the fill color. It has the same condition as the color
			// itself, so the caption and its picker appear and disappear together, and it is
			// excluded from parameters.
			PropertyString PropBoxFillColorLabel = new PropertyString("PropBoxFillColorLabel",this);
			PropBoxFillColorLabel.Description.ID = new ResourceID("PropBoxFillColorLabel.Description",TaskTranslate);
			PropBoxFillColorLabel.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT & pBool:PropSpecifyColors", this);
			PropBoxFillColorLabel.Parameterizable = false;
			State.Properties.Add(PropBoxFillColorLabel);

			// Fill color, default white, written after the CV keyword and ending its line. It is
			// offered only for box style with PropSpecifyColors checked.
			PropertyColor PropBoxFillColor = new PropertyColor("PropBoxFillColor",this);
			PropBoxFillColor.Description.ID = new ResourceID("PropBoxFillColor.Description",TaskTranslate);
			PropBoxFillColor.Value = Color.White;
			PropBoxFillColor.GARRETRAOption = "CV";
			PropBoxFillColor.AppendCRLF = true;
			PropBoxFillColor.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT & pBool:PropSpecifyColors", this);
			PropBoxFillColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropBoxFillColor);

			PropertyString PropOutlineColorLabel = new PropertyString("PropOutlineColorLabel",this);
			PropOutlineColorLabel.Description.ID = new ResourceID("PropOutlineColorLabel.Description",TaskTranslate);
			PropOutlineColorLabel.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT & pBool:PropSpecifyColors", this);
			PropOutlineColorLabel.Parameterizable = false;
			State.Properties.Add(PropOutlineColorLabel);

			// Outline color, default blue, written after the CO keyword. Its condition is the same
			// as the fill color's.
			PropertyColor PropOutlineColor = new PropertyColor("PropOutlineColor",this);
			PropOutlineColor.Description.ID = new ResourceID("PropOutlineColor.Description",TaskTranslate);
			PropOutlineColor.Value = Color.Blue;
			PropOutlineColor.GARRETRAOption = "CO";
			PropOutlineColor.AppendCRLF = true;
			PropOutlineColor.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT & pBool:PropSpecifyColors", this);
			PropOutlineColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropOutlineColor);

			// Whisker length choice. The keyword is empty and ShowEquals is off, so only the
			// chosen option's text is written, e.g. 5PERC gives "05" and HIGHLOW gives "00". The
			// default INTERRANGE (Options[0]) has empty text.
			PropertyOptionList PropWhiskerLength = new PropertyOptionList("PropWhiskerLength",this);
			PropWhiskerLength.Description.ID = new ResourceID("PropWhiskerLength.Description",TaskTranslate);
			PropWhiskerLength.GARRETRAOption = "";
			PropWhiskerLength.ShowEquals = false;
			PropWhiskerLength.TabCount = 0;
			PropWhiskerLength.AppendCRLF = true;
			PropWhiskerLength.Options.Add("INTERRANGE", "", new ResourceID("WhiskerLength.1",TaskTranslate));
			PropWhiskerLength.Options.Add("HIGHLOW", "00", new ResourceID("WhiskerLength.2",TaskTranslate));
			PropWhiskerLength.Options.Add("1PERC", "01", new ResourceID("WhiskerLength.3",TaskTranslate));
			PropWhiskerLength.Options.Add("5PERC", "05", new ResourceID("WhiskerLength.4",TaskTranslate));
			PropWhiskerLength.Options.Add("10PERC", "10", new ResourceID("WhiskerLength.5",TaskTranslate));
			PropWhiskerLength.Options.Add("25PERC", "25", new ResourceID("WhiskerLength.6",TaskTranslate));
			PropWhiskerLength.Value = PropWhiskerLength.Options[0];
			PropWhiskerLength.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT", this);
			PropWhiskerLength.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropWhiskerLength);

			// Picks which family of outlier symbols PropOutlierSymbol offers. It has no condition
			// of its own, and SPECIAL is the default.
			PropertyOptionList PropOutlierType = new PropertyOptionList("PropOutlierType",this);
			PropOutlierType.Description.ID = new ResourceID("PropOutlierType.Description",TaskTranslate);
			PropOutlierType.Options.Add("SPECIAL", "SPECIAL", new ResourceID("OutlierType.1",TaskTranslate));
			PropOutlierType.Options.Add("MARKER", "MARKER", new ResourceID("OutlierType.2",TaskTranslate));
			PropOutlierType.GARRETRAOption = "";
			PropOutlierType.ShowEquals = false;
			PropOutlierType.Value = PropOutlierType.Options["SPECIAL"];
			PropOutlierType.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropOutlierType);

			// Outlier symbol, written as "VALUE=<text>". The first fourteen options write their
			// own names. Eleven of them are tied to the SPECIAL family. NONE, SQUARE and POINT get
			// no condition, so they stay available whichever family is chosen.
			PropertyOptionList PropOutlierSymbol = new PropertyOptionList("PropOutlierSymbol",this);
			PropOutlierSymbol.Description.ID = new ResourceID("PropOutlierSymbol.Description",TaskTranslate);
			PropOutlierSymbol.Options.Add("NONE", "NONE", new ResourceID("OutlierSymbol.1",TaskTranslate));
			PropOutlierSymbol.Options.Add("PLUS", "PLUS", new ResourceID("OutlierSymbol.2",TaskTranslate));
			PropOutlierSymbol.Options.Add("X", "X", new ResourceID("OutlierSymbol.3",TaskTranslate));
			PropOutlierSymbol.Options.Add("STAR", "STAR", new ResourceID("OutlierSymbol.4",TaskTranslate));
			PropOutlierSymbol.Options.Add("SQUARE", "SQUARE", new ResourceID("OutlierSymbol.5",TaskTranslate));
			PropOutlierSymbol.Options.Add("DIAMOND", "DIAMOND", new ResourceID("OutlierSymbol.6",TaskTranslate));
			PropOutlierSymbol.Options.Add("TRIANGLE", "TRIANGLE", new ResourceID("OutlierSymbol.7",TaskTranslate));
			PropOutlierSymbol.Options.Add("HASH", "HASH", new ResourceID("OutlierSymbol.8",TaskTranslate));
			PropOutlierSymbol.Options.Add("Y", "Y", new ResourceID("OutlierSymbol.9",TaskTranslate));
			PropOutlierSymbol.Options.Add("Z", "Z", new ResourceID("OutlierSymbol.10",TaskTranslate));
			PropOutlierSymbol.Options.Add("PAW", "PAW", new ResourceID("OutlierSymbol.11",TaskTranslate));
			PropOutlierSymbol.Options.Add("POINT", "POINT", new ResourceID("OutlierSymbol.12",TaskTranslate));
			PropOutlierSymbol.Options.Add("DOT", "DOT", new ResourceID("OutlierSymbol.13",TaskTranslate));
			PropOutlierSymbol.Options.Add("CIRCLE", "CIRCLE", new ResourceID("OutlierSymbol.14",TaskTranslate));
			PropOutlierSymbol.Options["X"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["DIAMOND"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["TRIANGLE"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["HASH"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["Y"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["Z"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["PAW"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["DOT"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["CIRCLE"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["STAR"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.Options["PLUS"].Condition.SetExpression("pOpList:PropOutlierType.SPECIAL", this);

			// Marker-family symbols write the single letters A through V in the order they are
			// added. All twenty-two are tied to MARKER below. Keys ending in M (DIAMONDM, PLUSM,
			// STARM) keep them separate from the special-family keys DIAMOND, PLUS and STAR.
			PropOutlierSymbol.Options.Add("LEFTTRIANGLE", "A", new ResourceID("OutlierSymbol.15",TaskTranslate));
			PropOutlierSymbol.Options.Add("RIGHTTRIANGLE", "B", new ResourceID("OutlierSymbol.16",TaskTranslate));
			PropOutlierSymbol.Options.Add("UPTRIANGLE", "C", new ResourceID("OutlierSymbol.17",TaskTranslate));
			PropOutlierSymbol.Options.Add("DOWNTRIANGLE", "D", new ResourceID("OutlierSymbol.18",TaskTranslate));
			PropOutlierSymbol.Options.Add("LEFTARROW", "E", new ResourceID("OutlierSymbol.19",TaskTranslate));
			PropOutlierSymbol.Options.Add("RIGHTARROW", "F", new ResourceID("OutlierSymbol.20",TaskTranslate));
			PropOutlierSymbol.Options.Add("UPARROW", "G", new ResourceID("OutlierSymbol.21",TaskTranslate));
			PropOutlierSymbol.Options.Add("DOWNARROW", "H", new ResourceID("OutlierSymbol.22",TaskTranslate));
			PropOutlierSymbol.Options.Add("SMALLLEFTARROW", "I", new ResourceID("OutlierSymbol.23",TaskTranslate));
			PropOutlierSymbol.Options.Add("SMALLRIGHTARROW", "J", new ResourceID("OutlierSymbol.24",TaskTranslate));
			PropOutlierSymbol.Options.Add("SMALLUPARROW", "K", new ResourceID("OutlierSymbol.25",TaskTranslate));
			PropOutlierSymbol.Options.Add("SMALLDOWNARROW", "L", new ResourceID("OutlierSymbol.26",TaskTranslate));
			PropOutlierSymbol.Options.Add("CLUB", "M", new ResourceID("OutlierSymbol.27",TaskTranslate));
			PropOutlierSymbol.Options.Add("HEART", "N", new ResourceID("OutlierSymbol.28",TaskTranslate));
			PropOutlierSymbol.Options.Add("SPADE", "O", new ResourceID("OutlierSymbol.29",TaskTranslate));
			PropOutlierSymbol.Options.Add("DIAMONDM", "P", new ResourceID("OutlierSymbol.30",TaskTranslate));
			PropOutlierSymbol.Options.Add("MAN", "Q", new ResourceID("OutlierSymbol.31",TaskTranslate));
			PropOutlierSymbol.Options.Add("WOMAN", "R", new ResourceID("OutlierSymbol.32",TaskTranslate));
			PropOutlierSymbol.Options.Add("PLUSM", "S", new ResourceID("OutlierSymbol.33",TaskTranslate));
			PropOutlierSymbol.Options.Add("ASTERISK", "T", new ResourceID("OutlierSymbol.34",TaskTranslate));
			PropOutlierSymbol.Options.Add("BOX", "U", new ResourceID("OutlierSymbol.35",TaskTranslate));
			PropOutlierSymbol.Options.Add("STARM", "V", new ResourceID("OutlierSymbol.36",TaskTranslate));
			PropOutlierSymbol.Options["LEFTTRIANGLE"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["RIGHTTRIANGLE"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["UPTRIANGLE"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["DOWNTRIANGLE"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["LEFTARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["RIGHTARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["UPARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["DOWNARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["SMALLLEFTARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["SMALLRIGHTARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["SMALLUPARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["SMALLDOWNARROW"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["CLUB"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["HEART"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["SPADE"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["DIAMONDM"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["MAN"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["WOMAN"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["ASTERISK"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["BOX"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["STARM"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			PropOutlierSymbol.Options["PLUSM"].Condition.SetExpression("pOpList:PropOutlierType.MARKER", this);
			// NONE has no condition, so the default stays valid when the outlier family changes.
			PropOutlierSymbol.Value = PropOutlierSymbol.Options["NONE"];
			PropOutlierSymbol.GARRETRAOption = "VALUE";
			PropOutlierSymbol.ShowGARRETRAOption = true;
			PropOutlierSymbol.ShowEquals = true;
			// Offered while box style is chosen or the SPECIAL family is chosen. With a HILO style
			// and MARKER it is hidden.
			PropOutlierSymbol.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT | pOpList:PropOutlierType.SPECIAL", this);
			PropOutlierSymbol.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropOutlierSymbol);

			// Outlier symbol height, written after the HEIGHT keyword. It is limited to 1 through
			// 99 with integer validation, defaults to 1 and does not add a semicolon.
			PropertyInt PropOutlierHeight = new PropertyInt("PropOutlierHeight",this);
			PropOutlierHeight.Description.ID = new ResourceID("PropOutlierHeight.Description",TaskTranslate);
			PropOutlierHeight.Value = 1;
			PropOutlierHeight.GARRETRAOption = "HEIGHT";
			PropOutlierHeight.AppendCRLF = true;
			PropOutlierHeight.Min = 1;
			PropOutlierHeight.Max = 99;
			PropOutlierHeight.Validation = Property.ValidationType.INT;
			PropOutlierHeight.AppendSemicolon = false;
			PropOutlierHeight.Condition.SetExpression("pOpList:PropBoxPlotType.BOXPLOT", this);
			PropOutlierHeight.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BoxPlot", TaskTranslate);
			State.Properties.Add(PropOutlierHeight);

            #region PropNulls
			// Sixteen placeholder properties, numbered 0 to 15, each given the condition held in
			// the member of the same number, Box0 to Box15. Their names must stay distinct because
			// properties are looked up by name.
			PropertyNull PropNull0_BoxPB = new PropertyNull("PropNull0_BoxPB", this);
			PropNull0_BoxPB.Condition.SetExpression(Box0, this);
			State.Properties.Add(PropNull0_BoxPB);

			PropertyNull PropNull1_BoxPB = new PropertyNull("PropNull1_BoxPB", this);
			PropNull1_BoxPB.Condition.SetExpression(Box1, this);
			State.Properties.Add(PropNull1_BoxPB);

			PropertyNull PropNull2_BoxPB = new PropertyNull("PropNull2_BoxPB", this);
			PropNull2_BoxPB.Condition.SetExpression(Box2, this);
			State.Properties.Add(PropNull2_BoxPB);

			PropertyNull PropNull3_BoxPB = new PropertyNull("PropNull3_BoxPB", this);
			PropNull3_BoxPB.Condition.SetExpression(Box3, this);
			State.Properties.Add(PropNull3_BoxPB);

			PropertyNull PropNull4_BoxPB = new PropertyNull("PropNull4_BoxPB", this);
			PropNull4_BoxPB.Condition.SetExpression(Box4, this);
			State.Properties.Add(PropNull4_BoxPB);

			PropertyNull PropNull5_BoxPB = new PropertyNull("PropNull5_BoxPB", this);
			PropNull5_BoxPB.Condition.SetExpression(Box5, this);
			State.Properties.Add(PropNull5_BoxPB);

			PropertyNull PropNull6_BoxPB = new PropertyNull("PropNull6_BoxPB", this);
			PropNull6_BoxPB.Condition.SetExpression(Box6, this);
			State.Properties.Add(PropNull6_BoxPB);

			PropertyNull PropNull7_BoxPB = new PropertyNull("PropNull7_BoxPB", this);
			PropNull7_BoxPB.Condition.SetExpression(Box7, this);
			State.Properties.Add(PropNull7_BoxPB);

			PropertyNull PropNull8_BoxPB = new PropertyNull("PropNull8_BoxPB", this);
			PropNull8_BoxPB.Condition.SetExpression(Box8, this);
			State.Properties.Add(PropNull8_BoxPB);

			PropertyNull PropNull9_BoxPB = new PropertyNull("PropNull9_BoxPB", this);
			PropNull9_BoxPB.Condition.SetExpression(Box9, this);
			State.Properties.Add(PropNull9_BoxPB);

			PropertyNull PropNull10_BoxPB = new PropertyNull("PropNull10_BoxPB", this);
			PropNull10_BoxPB.Condition.SetExpression(Box10, this);
			State.Properties.Add(PropNull10_BoxPB);

			PropertyNull PropNull11_BoxPB = new PropertyNull("PropNull11_BoxPB", this);
			PropNull11_BoxPB.Condition.SetExpression(Box11, this);
			State.Properties.Add(PropNull11_BoxPB);

			PropertyNull PropNull12_BoxPB = new PropertyNull("PropNull12_BoxPB", this);
			PropNull12_BoxPB.Condition.SetExpression(Box12, this);
			State.Properties.Add(PropNull12_BoxPB);

			PropertyNull PropNull13_BoxPB = new PropertyNull("PropNull13_BoxPB", this);
			PropNull13_BoxPB.Condition.SetExpression(Box13, this);
			State.Properties.Add(PropNull13_BoxPB);

			PropertyNull PropNull14_BoxPB = new PropertyNull("PropNull14_BoxPB", this);
			PropNull14_BoxPB.Condition.SetExpression(Box14, this);
			State.Properties.Add(PropNull14_BoxPB);

			PropertyNull PropNull15_BoxPB = new PropertyNull("PropNull15_BoxPB", this);
			PropNull15_BoxPB.Condition.SetExpression(Box15, this);
			State.Properties.Add(PropNull15_BoxPB);

			#endregion
            #endregion

            #region Most of PropHiLo

			// High-low toggles. Each one writes a single letter (B, T, J or C) inline when true,
			// like the box toggles. All of them are offered only while the selected style is not
			// BOXPLOT, so they apply to both HILO and HILOC.
			PropertyBool PropHiloConnectEmpty = new PropertyBool("PropHiloConnectEmpty", this);
			PropHiloConnectEmpty.Description.ID = new ResourceID("PropHiloConnectEmpty.Description", TaskTranslate);
			PropHiloConnectEmpty.Value = false;
			PropHiloConnectEmpty.GARRETRAOption = "";
			PropHiloConnectEmpty.TrueCode = "B";
			PropHiloConnectEmpty.AppendCRLFWhenTrue = false;
			PropHiloConnectEmpty.TabCount = 0;
			PropHiloConnectEmpty.Condition.SetExpression("!pOpList:PropBoxPlotType.BOXPLOT", this);
			PropHiloConnectEmpty.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/HiLo", TaskTranslate);
			State.Properties.Add(PropHiloConnectEmpty);

			PropertyBool PropDrawHiloTops = new PropertyBool("PropDrawHiloTops", this);
			PropDrawHiloTops.Description.ID = new ResourceID("PropDrawHiloTops.Description", TaskTranslate);
			PropDrawHiloTops.Value = false;
			PropDrawHiloTops.GARRETRAOption = "";
			PropDrawHiloTops.AppendCRLFWhenTrue = false;
			PropDrawHiloTops.TrueCode = "T";
			PropDrawHiloTops.TabCount = 0;
			PropDrawHiloTops.Condition.SetExpression("!pOpList:PropBoxPlotType.BOXPLOT", this);
			PropDrawHiloTops.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/HiLo", TaskTranslate);
			State.Properties.Add(PropDrawHiloTops);

			// Its description resource id is "PropDrawMedianLinesHILO.Description", not one built
			// from this property's name, so renaming the property leaves the resource key
			// unchanged.
			PropertyBool PropDrawHiloMeanLines = new PropertyBool("PropDrawHiloMeanLines", this);
			PropDrawHiloMeanLines.Description.ID = new ResourceID("PropDrawMedianLinesHILO.Description", TaskTranslate);
			PropDrawHiloMeanLines.Value = false;
			PropDrawHiloMeanLines.GARRETRAOption = "";
			PropDrawHiloMeanLines.TrueCode = "J";
			PropDrawHiloMeanLines.AppendCRLFWhenTrue = false;
			PropDrawHiloMeanLines.TabCount = 0;
			PropDrawHiloMeanLines.Condition.SetExpression("!pOpList:PropBoxPlotType.BOXPLOT", this);
			PropDrawHiloMeanLines.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/HiLo", TaskTranslate);
			State.Properties.Add(PropDrawHiloMeanLines);

			// Letter C is written only when this is true, with no line break, so it joins any
			// other true high-low letters on the same line.
			PropertyBool PropHiloCloseValue = new PropertyBool("PropHiloCloseValue", this);
			PropHiloCloseValue.Description.ID = new ResourceID("PropHiloCloseValue.Description", TaskTranslate);
			PropHiloCloseValue.Value = false;
			PropHiloCloseValue.GARRETRAOption = "";
			PropHiloCloseValue.AppendCRLFWhenTrue = false;
			PropHiloCloseValue.TrueCode = "C";
			PropHiloCloseValue.TabCount = 0;
			PropHiloCloseValue.Condition.SetExpression("!pOpList:PropBoxPlotType.BOXPLOT", this);
			PropHiloCloseValue.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/HiLo", TaskTranslate);
			State.Properties.Add(PropHiloCloseValue);


			#region PropNulls
			// Six placeholder properties for the high-low styles, numbered 0 to 5, each given the
			// condition held in HiLo0 to HiLo5 in order, as with the box placeholders.
			PropertyNull PropNull0_HiLoPB = new PropertyNull("PropNull0_HiLoPB", this);
			PropNull0_HiLoPB.Condition.SetExpression(HiLo0, this);
			State.Properties.Add(PropNull0_HiLoPB);

			PropertyNull PropNull1_HiLoPB = new PropertyNull("PropNull1_HiLoPB", this);
			PropNull1_HiLoPB.Condition.SetExpression(HiLo1, this);
			State.Properties.Add(PropNull1_HiLoPB);

			PropertyNull PropNull2_HiLoPB = new PropertyNull("PropNull2_HiLoPB", this);
			PropNull2_HiLoPB.Condition.SetExpression(HiLo2, this);
			State.Properties.Add(PropNull2_HiLoPB);

			PropertyNull PropNull3_HiLoPB = new PropertyNull("PropNull3_HiLoPB", this);
			PropNull3_HiLoPB.Condition.SetExpression(HiLo3, this);
			State.Properties.Add(PropNull3_HiLoPB);

			PropertyNull PropNull4_HiLoPB = new PropertyNull("PropNull4_HiLoPB", this);
			PropNull4_HiLoPB.Condition.SetExpression(HiLo4, this);
			State.Properties.Add(PropNull4_HiLoPB);

			PropertyNull PropNull5_HiLoPB = new PropertyNull("PropNull5_HiLoPB", this);
			PropNull5_HiLoPB.Condition.SetExpression(HiLo5, this);
			State.Properties.Add(PropNull5_HiLoPB);

			#endregion
            #endregion
        }
    }
}
