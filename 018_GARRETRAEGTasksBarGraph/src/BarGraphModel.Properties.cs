/*
 * Builds the bar chart's option set on top of the shared graph model. DefineProperties first runs
 * the base definitions and then changes several base properties, fetched by name. It then adds the
 * bar-specific properties to State.Properties. Most added properties carry a condition expression
 * (pBool:, pOpList:, roleCount: and role: terms joined with &, | and !) that ties them to the
 * chosen bar type, the data roles and other settings. Code-fragment properties build the generated
 * statement from literal text and from GARRETRACode calls on other properties. Expressions name
 * properties and option keys as plain strings, so a renamed key is not caught by the compiler.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;

using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Controls;

using GARRETRA.SharedUI.Controls;

namespace GARRETRA.EG.Tasks.BarGraph
{
	public partial class BarGraphModel : BaseGraphModel
	{
		/// <summary>
		/// Builds every bar property in one pass into State.Properties, so later steps can look up
		/// earlier ones by name. The base definitions run first so that base-owned entries such as
		/// ModelType, Prop2D, the axis groups and the legend group exist before this method fetches
		/// and changes them.
		/// </summary>
		override public void DefineProperties()
		{
            // Must stay first. The indexer and GetPropertyGroup lookups further down expect the
            // base entries to be present. A lookup that gives null, or an as-cast onto the wrong
            // type, fails at its first member access.
            base.DefineProperties();

            // The axis-label edits and the PropCodeAxis fragments below fetch
            // PropHorizontalAxisGroup, PropVerticalAxisGroup, PropDepthAxisGroup and
            // PropGroupAxisGroup by name, so these base definitions have to run before those
            // lookups.
            base.DefineGeneralAxisProperties();
            base.DefineHorizontalAxisProperties();
            base.DefineVerticalAxisProperties();
            base.DefineDepthAxisProperties();
            base.DefineGroupAxisProperties();
            base.DefineHorizontalRefLinesProperties();
            base.DefineHorizontalTicksProperties();
            base.DefineVerticalTicksProperties();
            base.DefineDepthTicksProperties();

            // PropLegendGroup and its PropCodeLegend fragment are fetched near the end of this
            // method and given bar-type conditions, so the legend definitions must exist by then.
            base.DefineLegendProperties();

            base.DefineBarSchemeProperties();
           
            base.SetAxisExpressionsForBarGraph();

            // -------------------------------------------------------------
            // Model Type
            // -------------------------------------------------------------        
            PropertyCollection OR_PropertyList = State.Properties;  
            // Sets the base-defined ModelType string to "Bar" for this model. If the entry is
            // missing or is not a PropertyString, the as-cast gives null and the next line throws.
            PropertyString OR_ModelType = OR_PropertyList["ModelType"] as PropertyString;
            OR_ModelType.Value = "Bar";

			// -------------------------------------------------------------
			// Axis labels
			// -------------------------------------------------------------	

			PropertyGroup PatternGroup = OR_PropertyList.GetPropertyGroup("PropHorizontalAxisGroup");
			// Each axis group has a title label and a values label. All eight of these, plus the
			// legend label, get the same DefaultValueFlags value of 15 cast to
			// ControlsWithDefaultValues. A change to that value has to be repeated on all nine
			// labels.
			PropertyRichLabel PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropHorizontalAxis");
            PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;
			// PatternGroupHA is a reused reference. Each assignment replaces it with the next
			// label before that label's flags are set, so no earlier label is touched again.
			PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropHorizontalValuesAxis");
			PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;

			PatternGroup = OR_PropertyList.GetPropertyGroup("PropVerticalAxisGroup");
            PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropVerticalAxis");
            PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;
            PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropVerticalValuesAxis");
            PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;

			PatternGroup = OR_PropertyList.GetPropertyGroup("PropDepthAxisGroup");
            PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropDepthAxis");
            PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;
            PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropDepthValuesAxis");
            PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;

			PatternGroup = OR_PropertyList.GetPropertyGroup("PropGroupAxisGroup");

            PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropGroupAxis");
			PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;
            PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropGroupValuesAxis");
            PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;

			// Only PropLegendLabel is adjusted in the legend group, with the same flags as the
			// axis labels.
			PatternGroup = OR_PropertyList.GetPropertyGroup("PropLegendGroup");
			PatternGroupHA = PatternGroup.GetPropertyRichLabel("PropLegendLabel");
			PatternGroupHA.DefaultValueFlags = (GARRETRALabelWithAttributesControl.ControlsWithDefaultValues)15;

			// -------------------------------------------------------------
			// Add Bar Types
			// -------------------------------------------------------------        
			PropertyOptionList BarTypesList = new PropertyOptionList("PropBarType", this);
			// PropBarType is the main switch of the model. Many condition expressions below test
			// it by option key, as in pOpList:PropBarType.INTERLEAVED. The string keys given to
			// Options.Add therefore have to match those expressions exactly, and renaming a key
			// disables every test that names it.
			BarTypesList.Description.ID = new ResourceID("PropBarType.Description", TaskTranslate);

			//VBAR option
			BarTypesList.Options.Add("SIMPLE_VERTICAL", "VBAR", new ResourceID("PropBarTypes.1", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.SimpleVertical]));
			// Each Add takes an option key, a second text, a display resource and a bitmap. The
			// second text is VBAR for the eight two-dimensional vertical kinds, BLOCK for the four
			// 3D group kinds and HBAR for the seven horizontal kinds, 19 options in all. new
			// Bitmap makes a separate copy of the BarImageList image picked through the
			// BarTypeImageIndexer enum cast to int.
			BarTypesList.Options.Add("GROUPED_VERTICAL", "VBAR", new ResourceID("PropBarTypes.2", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.VerticalGrouped]));
			BarTypesList.Options.Add("STACKED_VERTICAL", "VBAR", new ResourceID("PropBarTypes.3", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.SimpleStacked]));
			BarTypesList.Options.Add("GROUPSTACKED_VERTICAL", "VBAR", new ResourceID("PropBarTypes.4", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.VerticalGroupedStacked]));
			BarTypesList.Options.Add("COLORED_VERTICAL", "VBAR", new ResourceID("PropBarTypes.5", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.ColoredVertical]));
			BarTypesList.Options.Add("GROUPEDCOLORED_VERTICAL", "VBAR", new ResourceID("PropBarTypes.6", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.VerticalGroupedColored]));
            BarTypesList.Options.Add("GROUPEDGROUPED_VERTICAL", "VBAR", new ResourceID("PropBarTypes.7", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.VerticalGroupGrouped]));
            BarTypesList.Options.Add("INTERLEAVED", "VBAR", new ResourceID("PropBarTypes.8", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.VerticalInterleaved]));

			//VBAR3D 
            BarTypesList.Options.Add("3DGROUP_VERTICAL", "BLOCK", new ResourceID("PropBarTypes.9", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.ThreeD]));
            // The four BLOCK keys are the ones that PropBarSize and the four error-bar properties
            // exclude by name. Adding another 3D group kind means extending each of those negated
            // lists as well.
            BarTypesList.Options.Add("3DGROUP_STACK_VERTICAL", "BLOCK", new ResourceID("PropBarTypes.10", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.ThreeDStacked]));
			BarTypesList.Options.Add("3DGROUP_COLOR_VERTICAL", "BLOCK", new ResourceID("PropBarTypes.11", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.ThreeDColoredGrouped]));
            BarTypesList.Options.Add("3DGROUP_VERTICAL_GROUP", "BLOCK", new ResourceID("PropBarTypes.12", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.ThreeDGroupGrouped]));

			//HBAR
            BarTypesList.Options.Add("SIMPLE_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.13", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalSimple]));
            // PropBarShowStats below names exactly these seven horizontal keys in its condition,
            // so a new horizontal kind must also be added there or it will hide that checkbox.
            BarTypesList.Options.Add("GROUPED_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.14", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalGrouped]));
            BarTypesList.Options.Add("STACKED_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.15", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalStack]));
            BarTypesList.Options.Add("GROUPSTACKED_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.16", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalGroupedStacked]));
            BarTypesList.Options.Add("COLORED_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.17", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalColored]));
            BarTypesList.Options.Add("GROUPEDCOLORED_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.18", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalGroupedColored]));
            BarTypesList.Options.Add("GROUPEDGROUPED_HORIZONTAL", "HBAR", new ResourceID("PropBarTypes.19", TaskTranslate), new Bitmap(BarImageList.Images[(int)BarTypeImageIndexer.HorizontalGroupGrouped]));

			// The default is chosen by key rather than by index, so it stays SIMPLE_VERTICAL even
			// if the options are reordered. Value is set before StateChanged is attached a few
			// lines down, so this first assignment cannot reach BarType_Changed.
			BarTypesList.Value = BarTypesList.Options["SIMPLE_VERTICAL"];
			// These flags turn off leading tabs, the trailing line break, acceptance of an empty
			// selection and parameterization for the bar type list.
			BarTypesList.TabCount = 0;
			BarTypesList.AppendCRLF = false;
			BarTypesList.NullSelectionIsValid = false;
			BarTypesList.Parameterizable = false;

			// Every later change of bar type reaches BarType_Changed. The default assigned above
			// happened before this subscription, so it did not trigger the handler.
			BarTypesList.StateChanged += new StateChangedEventHandler(this.BarType_Changed);

			State.Properties.Add(BarTypesList);

            // Five single-fragment properties write the statement keyword, each led by a tab:
            // VBAR, VBAR3D, HBAR, HBAR3D or BLOCK. Each one is gated only by its own condition
            // field of this model: condition2dVert, condition3dVert, condition2dHor,
            // condition3dHor and conditionBlockCode. Those fields decide which keyword reaches the
            // output.
            PropertyCodeFragment Property2DVertCode = new PropertyCodeFragment("PropVert2dCode", this);
            // Fragments[0] is filled without being created here, so the fragment constructor has
            // to supply the slots. The axis fragments below use indexes up to 11, which needs at
            // least twelve slots.
            Property2DVertCode.Fragments[0].Code = "\tVBAR";
            Property2DVertCode.Fragments[0].Condition.SetExpression(condition2dVert, this);
            State.Properties.Add(Property2DVertCode);


            PropertyCodeFragment Property3DVertCode = new PropertyCodeFragment("PropVert3dCode", this);
            Property3DVertCode.Fragments[0].Code = "\tVBAR3D";
            Property3DVertCode.Fragments[0].Condition.SetExpression(condition3dVert, this);
            State.Properties.Add(Property3DVertCode);
            

            PropertyCodeFragment Property2DHorCode = new PropertyCodeFragment("PropHor2dCode", this);
            Property2DHorCode.Fragments[0].Code = "\tHBAR";
            Property2DHorCode.Fragments[0].Condition.SetExpression(condition2dHor, this);
            State.Properties.Add(Property2DHorCode);
            

            PropertyCodeFragment Property3DHorCode = new PropertyCodeFragment("PropHor3dCode", this);
            Property3DHorCode.Fragments[0].Code = "\tHBAR3D";
            Property3DHorCode.Fragments[0].Condition.SetExpression(condition3dHor, this);
            State.Properties.Add(Property3DHorCode);

            PropertyCodeFragment PropertyBlockCode = new PropertyCodeFragment("PropBlockCode", this);
            PropertyBlockCode.Fragments[0].Code = "\tBLOCK";
            PropertyBlockCode.Fragments[0].Condition.SetExpression(conditionBlockCode, this);
            State.Properties.Add(PropertyBlockCode);
            

            // PATTERNID= is written under conditionPatternId and followed by GROUP or MIDPOINT,
            // each under its own condition. The line break is carried by the two suffix fragments,
            // so a prefix written without either suffix leaves the line open.
            PropertyCodeFragment PropBarPatternidCode = new PropertyCodeFragment("PropBarPatternidCode", this);
            PropBarPatternidCode.Fragments[0].Code = "PATTERNID=";
            PropBarPatternidCode.Fragments[0].Condition.SetExpression(conditionPatternId, this);

            PropBarPatternidCode.Fragments[1].Code = "GROUP\r\n";
            PropBarPatternidCode.Fragments[1].Condition.SetExpression(conditionColorGroup, this);

            PropBarPatternidCode.Fragments[2].Code = "MIDPOINT\r\n";
            PropBarPatternidCode.Fragments[2].Condition.SetExpression(conditionMidpoint, this);
            State.Properties.Add(PropBarPatternidCode);
            // end add bar types


            // need to overwrite tick label angle property from BaseGraph
            // because this property doesn't apply
            PropertyGroup PropVertAxisGroup = GetPropertyGroup("PropVerticalAxisGroup");
            // The base defines the vertical tick-label rotation and its label. Here both are
            // re-gated by one expression that needs all three of these: tick marks not turned off,
            // the vertical axis group specified, and at least one variable in the SUM role. Both
            // get the same string, so they enable together, and editing one without the other
            // would split them.
            PropertyNull PropVertLabelRotateLabel = PropVertAxisGroup.GetPropertyNull("PropVerticalLabelRotateLabel");
            PropVertLabelRotateLabel.Condition.SetExpression("(pBool:PropTicksOff=false) & (pBool:PropVerticalSpecifyAxisGroup=true) & (role:RoleSUM.count > 0)", this);

            PropertyOptionList PropVertLabelRotate = PropVertAxisGroup.GetPropertyOptionList("PropVerticalLabelRotate");
            PropVertLabelRotate.Condition.SetExpression("(pBool:PropTicksOff=false) & (pBool:PropVerticalSpecifyAxisGroup=true) & (role:RoleSUM.count > 0)", this);


            // -------------------------------------------------------------
            // Add Group
            // -------------------------------------------------------------  
            PropertyGroup PropVerticalBarGroup = new PropertyGroup("PropVerticalBar", this);
            PropVerticalBarGroup.Description.ID = new ResourceID("PropVerticalBar.Description", TaskTranslate);
            PropVerticalBarGroup.GARRETRAOption = "vbar3d";

            // specify number of bars

            PropertyBool PropSpecifyNumberBars = new PropertyBool("PropSpecifyNumberBars", this);
            PropSpecifyNumberBars.Description.ID = new ResourceID("PropSpecifyNumberBars.Description", TaskTranslate);
            PropSpecifyNumberBars.Value = false;
            PropSpecifyNumberBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropSpecifyNumberBars);

            // The group has an empty option text, no semicolon and a trailing line break, and it
            // wraps the three child properties added to it. Its condition ties it to
            // PropSpecifyNumberBars being true.
            PropertyGroup PropNumberBarsGroup = new PropertyGroup("PropNumberBarsGroup", this);
            PropNumberBarsGroup.Description.ID = new ResourceID("PropNumberBarsGroup.Description", TaskTranslate);
            PropNumberBarsGroup.GARRETRAOption = "";
            PropNumberBarsGroup.AppendCRLF = true;
            PropNumberBarsGroup.AppendSemicolon = false;
            PropNumberBarsGroup.Condition.SetExpression("pBool:PropSpecifyNumberBars=true", this);
            State.Properties.Add(PropNumberBarsGroup);

            // Offers three ways to set the bar count. ONEBAR has the text DISCRETE. ENTERBAR and
            // SPECIFYBAR have empty text and instead enable PropNumberOfBars or PropBarsValue,
            // whose conditions reach these keys through the path
            // pGroup:PropNumberBarsGroup.pOpList:PropNumberBars. The default is Options[0],
            // ONEBAR.
            PropertyOptionList PropNumberBars = new PropertyOptionList("PropNumberBars", this);
            PropNumberBars.Description.ID = new ResourceID("PropNumberBars.Description", TaskTranslate);
            PropNumberBars.StoredProcessDescription.ID = new ResourceID("PropNumberBarsSP.Description", TaskTranslate);
            PropNumberBars.GARRETRAOption = "";
            PropNumberBars.Options.Add("ONEBAR", "DISCRETE", new ResourceID("PropNumberBars.1", TaskTranslate));
            PropNumberBars.Options.Add("ENTERBAR", "", new ResourceID("PropNumberBars.2", TaskTranslate));
            PropNumberBars.Options.Add("SPECIFYBAR", "", new ResourceID("PropNumberBars.3", TaskTranslate));
            PropNumberBars.Value = PropNumberBars.Options[0];
            PropNumberBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            PropNumberBarsGroup.Properties.Add(PropNumberBars);

            // Holds a bar count typed by the user, from 1 through 99, checked as an integer and
            // starting at 1. With option LEVELS and ShowEquals it is written in the form LEVELS=
            // plus the count, for example LEVELS=12. It is active only when ENTERBAR is chosen and
            // is hidden otherwise.
            PropertyInt PropNumberOfBars = new PropertyInt("PropNumberOfBars", this);
            PropNumberOfBars.Description.ID = new ResourceID("PropNumberOfBars.Description", TaskTranslate);
            PropNumberOfBars.HideWhenConditionFalse = true;
            PropNumberOfBars.GARRETRAOption = "LEVELS";
            PropNumberOfBars.Min = 1;
            PropNumberOfBars.Max = 99;
            PropNumberOfBars.Value = 1; 
            PropNumberOfBars.GARRETRAOption = "LEVELS";
            PropNumberOfBars.ShowEquals = true;
            PropNumberOfBars.Validation = Property.ValidationType.Integer;
            PropNumberOfBars.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.ENTERBAR", this);
            PropNumberOfBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            PropNumberBarsGroup.Properties.Add(PropNumberOfBars);


            // Holds a list of midpoints typed by the user, written after MIDPOINTS= and joined
            // with a space delimiter. For the items 10, 20 and 30 the text reads MIDPOINTS=10 20
            // 30. It is active only for SPECIFYBAR.
            PropertyUserItemList PropBarsValue = new PropertyUserItemList("PropBarsValue", this);
            PropBarsValue.Description.ID = new ResourceID("PropBarsValue.Description", TaskTranslate);
            PropBarsValue.GARRETRAOption = "MIDPOINTS";
            PropBarsValue.ShowGARRETRAOption = true;
            PropBarsValue.ShowEquals = true;
            PropBarsValue.Delimiter = ' ';
            PropBarsValue.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.SPECIFYBAR", this);
            PropBarsValue.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            PropNumberBarsGroup.Properties.Add(PropBarsValue);


            // A PropertyNull that has the same SPECIFYBAR condition as PropBarsValue and is hidden
            // whenever that option is not chosen.
            PropertyNull PropExamples = new PropertyNull("PropExamples", this);
            PropExamples.HideWhenConditionFalse = true;
            PropExamples.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.SPECIFYBAR", this);
            PropNumberBarsGroup.Properties.Add(PropExamples);

            // ---
            PropertyBool PropBarColorTexture = new PropertyBool("PropBarColorTexture", this);
            PropBarColorTexture.Description.ID = new ResourceID("PropBarColorTexture.Description", TaskTranslate);
            PropBarColorTexture.TrueDescription.ID = new ResourceID("PropBarColorTexture.TrueDescription", TaskTranslate);
            PropBarColorTexture.FalseDescription.ID = new ResourceID("PropBarColorTexture.FalseDescription", TaskTranslate);
            PropBarColorTexture.Value = true;
            PropBarColorTexture.HideWhenConditionFalse = true; 
            PropBarColorTexture.Condition.SetExpression(conditionChartsColorByChart, this);
            PropBarColorTexture.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarColorTexture); // this controls whether the Bar Schemes or Bar Textures are Edit-able

            // When cleared, its FalseCode writes COUTLINE=SAME. When checked, PropBarOutlineColor
            // below becomes active and writes COUTLINE with the chosen color, black by default.
            // The color's condition needs this flag to be true, so the two do not apply at the
            // same time.
            PropertyBool PropSpecifyOutlineColor = new PropertyBool("PropSpecifyOutlineColor", this);
            PropSpecifyOutlineColor.Description.ID = new ResourceID("PropSpecifyOutlineColor.Description", TaskTranslate);
            PropSpecifyOutlineColor.Value = true;
            PropSpecifyOutlineColor.FalseCode = "COUTLINE=SAME";
            PropSpecifyOutlineColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropSpecifyOutlineColor);

            PropertyColor PropBarOutlineColor = new PropertyColor("PropBarOutlineColor", this);
            PropBarOutlineColor.Description.ID = new ResourceID("PropBarOutlineColor.Description", TaskTranslate);
            PropBarOutlineColor.GARRETRAOption = "COUTLINE";
            PropBarOutlineColor.Value = Color.Black;
            PropBarOutlineColor.AppendCRLF = true;
            PropBarOutlineColor.Condition.SetExpression("pBool:PropSpecifyOutlineColor=true", this);
            PropBarOutlineColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBarOutlineColor);

            // Sets the color of the single pattern, written after PATTERN1 COLOR with an equals
            // sign, a semicolon and a line break. Its condition joins a literal true-test on
            // PropBarColorTexture to the text of conditionChartsColorByChart with &. That field's
            // text must therefore read as a valid operand, and the same joining is repeated for
            // the three texture-side properties.
            PropertyColor PropBarColor = new PropertyColor("PropBarColor", this);
            PropBarColor.Description.ID = new ResourceID("PropBarColor.Description", TaskTranslate);
            PropBarColor.Value = GARRETRAColorSelector.Automatic;
            PropBarColor.GARRETRAOption = "PATTERN1 COLOR";
            PropBarColor.AppendCRLF = true;
            PropBarColor.ShowEquals = true;
            PropBarColor.AppendSemicolon = true;
            PropBarColor.Condition.SetExpression("(pBool:PropBarColorTexture=true) & " +  conditionChartsColorByChart, this);
            PropBarColor.HideWhenConditionFalse = true;
            PropBarColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarColor);

            // Stores the texture image folder, copied from GraphTextureMapLocation when the
            // properties are defined.
            PropertyString PropBarTexturePath = new PropertyString("PropBarTexturePath", this);
            PropBarTexturePath.Description.ID = new ResourceID("PropBarTexturePath.Description", TaskTranslate);
            PropBarTexturePath.Value = GraphTextureMapLocation;
            PropBarTexturePath.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarTexturePath);

            
            // Starts empty. Its value and GraphTextureMapLocation are passed to
            // BarTextureUtility.UpdateTextureState after PropBarTexture has been added, so the
            // list exists by the time that call runs.
            PropertyString PropBarTextureName = new PropertyString("PropBarTextureName", this);
            PropBarTextureName.Description.ID = new ResourceID("PropBarTextureName.Description", TaskTranslate);
            PropBarTextureName.Value = "";
            PropBarTextureName.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarTextureName);

            // A texture list with empty option text. No options are added to it in this method.
            // Changes reach PropBarTexture_Changed, which is attached before the list joins
            // State.Properties.
            PropertyOptionList PropBarTexture = new PropertyOptionList("PropBarTexture", this);
            PropBarTexture.Description.ID = new ResourceID("PropBarTexture.Description", TaskTranslate);
            PropBarTexture.GARRETRAOption = "";   // there is no GARRETRA option for this property
            PropBarTexture.Condition.SetExpression("(pBool:PropBarColorTexture=false) & " + conditionChartsColorByChart, this);
            PropBarTexture.StateChanged += new StateChangedEventHandler(this.PropBarTexture_Changed);
            PropBarTexture.HideWhenConditionFalse = true;
            PropBarTexture.Serializable = false;  // this is serialized by PropBarTextureName above
            PropBarTexture.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarTexture);
            
            // update Bar Texture Label & Value
            BarTextureUtility.UpdateTextureState(this, GraphTextureMapLocation, PropBarTextureName.Value);  

            // Bar texture
            PropertyCodeFragment PropBarTextureCode = new PropertyCodeFragment("PropBarTextureCode", this);
            // Writes PATTERN1 with IMAGE set to a quoted name and COLOR=RED, ending with a
            // semicolon and a line break. The {0} is filled by calling GetQualifiedTextureName on
            // this model through the Parameter, so the name is read when code is generated, not at
            // this point.
            PropBarTextureCode.Fragments[0].Code = "PATTERN1 IMAGE=\"{0}\" COLOR=RED;\r\n";
            PropBarTextureCode.Fragments[0].Parameters[0] = new Parameter(this, "GetQualifiedTextureName");
            PropBarTextureCode.Condition.SetExpression("(pBool:PropBarColorTexture=false) & " + conditionChartsColorByChart, this);
            State.Properties.Add(PropBarTextureCode);

            // A PropertyNull that shares the texture-side condition and is hidden whenever it does
            // not hold.
            PropertyNull PropBarTextureBtn = new PropertyNull("PropBarTextureBtn", this);
            PropBarTextureBtn.Condition.SetExpression("(pBool:PropBarColorTexture=false) & " + conditionChartsColorByChart, this);
            PropBarTextureBtn.HideWhenConditionFalse = true;
            State.Properties.Add(PropBarTextureBtn);


            // A scheme choice whose option texts are all empty, so the selection writes nothing
            // itself. The scheme text comes from PropBarSchemeCode below. The display names come
            // from BaseGraphTaskTranslate rather than TaskTranslate. Resource numbers 13 to 22 are
            // used only in the conditional block further down.
            PropertyOptionList PropBarScheme = new PropertyOptionList("PropBarScheme", this);
            PropBarScheme.Description.ID = new ResourceID("PropScheme.Description", TaskTranslate);
            PropBarScheme.GARRETRAOption = "";   // there is no GARRETRA option for this property
            PropBarScheme.Options.Add("DEFAULT", "", new ResourceID("PropScheme.1", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("SPRING", "", new ResourceID("PropScheme.2", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("FALL", "", new ResourceID("PropScheme.3", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("SOUTHWEST", "", new ResourceID("PropScheme.4", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("BEACH", "", new ResourceID("PropScheme.5", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("MIAMI99", "", new ResourceID("PropScheme.6", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("BRIGHT", "", new ResourceID("PropScheme.7", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("GREYSCALE", "", new ResourceID("PropScheme.8", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("COMMERCE", "", new ResourceID("PropScheme.9", BaseGraphTaskTranslate));

            PropBarScheme.Options.Add("FINANCE", "", new ResourceID("PropScheme.10", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("INDUSTRY", "", new ResourceID("PropScheme.11", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("INTERNATIONAL", "", new ResourceID("PropScheme.12", BaseGraphTaskTranslate));

            PropBarScheme.Options.Add("AUTUMN", "", new ResourceID("PropScheme.23", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("CARNIVAL", "", new ResourceID("PropScheme.24", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("FESTIVAL", "", new ResourceID("PropScheme.25", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("MAGELLAN", "", new ResourceID("PropScheme.26", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("NEON", "", new ResourceID("PropScheme.27", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("OCEAN", "", new ResourceID("PropScheme.28", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("PASTEL", "", new ResourceID("PropScheme.29", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("PICNIC", "", new ResourceID("PropScheme.30", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("PINE", "", new ResourceID("PropScheme.31", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("SEASIDE", "", new ResourceID("PropScheme.32", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("TERRA", "", new ResourceID("PropScheme.33", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("WHEAT", "", new ResourceID("PropScheme.34", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("WOODLAND", "", new ResourceID("PropScheme.35", BaseGraphTaskTranslate));

            PropBarScheme.Options.Add("9.1BRIGHT", "", new ResourceID("PropScheme.36", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1GREYSCALE", "", new ResourceID("PropScheme.37", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1COMMERCE", "", new ResourceID("PropScheme.38", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1INDUSTRY", "", new ResourceID("PropScheme.39", BaseGraphTaskTranslate));

            // The ten schemes from BRICK through COFFEESM are added only when
            // ChartScheme.DoesSchemesDirectoryExist returns true for this model, or when
            // MigratingTaskMode is set. Otherwise the list holds the 28 schemes added above.
            if (ChartScheme.DoesSchemesDirectoryExist(this) || this.MigratingTaskMode)
            {
                PropBarScheme.Options.Add("BRICK", "", new ResourceID("PropScheme.13", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("GRANITE", "", new ResourceID("PropScheme.14", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("MEDICAL", "", new ResourceID("PropScheme.15", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("LEATHER", "", new ResourceID("PropScheme.16", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("COFFEE", "", new ResourceID("PropScheme.17", BaseGraphTaskTranslate));

                PropBarScheme.Options.Add("BRICKSM", "", new ResourceID("PropScheme.18", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("GRANITESM", "", new ResourceID("PropScheme.19", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("MEDICALSM", "", new ResourceID("PropScheme.20", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("LEATHERSM", "", new ResourceID("PropScheme.21", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("COFFEESM", "", new ResourceID("PropScheme.22", BaseGraphTaskTranslate));
            }

            // DEFAULT is picked as index 0, so inserting a scheme ahead of it would change the
            // default. As with the bar type, Value is set before Scheme_Changed is attached, so
            // this assignment does not call it.
            PropBarScheme.Value = PropBarScheme.Options[0];
            PropBarScheme.StateChanged += new StateChangedEventHandler(base.Scheme_Changed);
        
            // The list is hidden, not just disabled, whenever conditionColor does not hold.
            PropBarScheme.Condition.SetExpression(conditionColor, this);
            PropBarScheme.HideWhenConditionFalse = true;
            PropBarScheme.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarScheme);


            // Runs once the scheme list is in State.Properties and before PropBarSchemeCode is
            // created. That fragment fills its {0} from this model's SchemeCode member when code
            // is generated.
            GenerateGARRETRACodeSchemes();

            // Bar Scheme
            PropertyCodeFragment PropBarSchemeCode = new PropertyCodeFragment("PropBarSchemeCode", this);
            // The fragment is a single {0}, so the written text is exactly what SchemeCode
            // supplies. It is gated by conditionChartsColorByScheme, a different field from the
            // conditionChartsColorByChart gate on the color and texture properties.
            PropBarSchemeCode.Fragments[0].Code = "{0}";
            PropBarSchemeCode.Fragments[0].Parameters[0] = new Parameter(this, "SchemeCode");
            PropBarSchemeCode.Condition.SetExpression(conditionChartsColorByScheme, this);
            State.Properties.Add(PropBarSchemeCode);




            // These two strings write no code. ShowEquals, ShowGARRETRAOption, AppendSemicolon and
            // AppendCRLF are all off, and they follow the scheme list's conditionColor for
            // visibility.
            PropertyString PropBarDescriptionLabel = new PropertyString("PropBarDescriptionLabel", this);
            PropBarDescriptionLabel.Description.ID = new ResourceID("PropBarDescriptionLabel.Description", TaskTranslate);
            PropBarDescriptionLabel.Value = string.Empty;
            PropBarDescriptionLabel.AppendCRLF = false;
            PropBarDescriptionLabel.AppendSemicolon = false;
            PropBarDescriptionLabel.ShowEquals = false;
            PropBarDescriptionLabel.ShowGARRETRAOption = false;
            PropBarDescriptionLabel.HideWhenConditionFalse = true;
            PropBarDescriptionLabel.Condition.SetExpression(conditionColor, this);
            PropBarDescriptionLabel.Parameterizable = false;
            State.Properties.Add(PropBarDescriptionLabel);
          
            
            PropertyString PropBarSchemeTitle = new PropertyString("PropBarSchemeTitle", this);
            PropBarSchemeTitle.Description.ID = new ResourceID("PropBarSchemeTitle.Description", TaskTranslate);
            PropBarSchemeTitle.Value = string.Empty;
            PropBarSchemeTitle.AppendCRLF = false;
            PropBarSchemeTitle.AppendSemicolon = false;
            PropBarSchemeTitle.ShowEquals = false;
            PropBarSchemeTitle.ShowGARRETRAOption = false;
            PropBarSchemeTitle.HideWhenConditionFalse = true;
            PropBarSchemeTitle.Condition.SetExpression(conditionColor, this);
            PropBarSchemeTitle.Parameterizable = false;
            State.Properties.Add(PropBarSchemeTitle);




			// Get Size Properties
			PropertyGroup PropNumberPartsGroup = GetPropertyGroup("PropNumberPartsGroup");
			// These base part-count settings and the base PropScheme list are fetched here just to
			// clear Parameterizable. Their values and conditions stay as the base set them.
			PropertyOptionList PropNumberParts = PropNumberPartsGroup.GetPropertyOptionList("PropNumberParts");
			PropertyInt PropNumberOfParts = PropNumberPartsGroup.GetPropertyInt("PropNumberOfParts");
            PropertyUserItemList PropPartsValue = PropNumberPartsGroup.GetPropertyUserItemList("PropPartsValue");

            PropertyBool PropSpecifyNumberParts = GetPropertyBool("PropSpecifyNumberParts");


			PropNumberParts.Parameterizable = false;
			PropNumberOfParts.Parameterizable = false;
			PropPartsValue.Parameterizable = false;
			PropSpecifyNumberParts.Parameterizable = false;

			// The base PropScheme list is kept but made non-parameterizable. The bar scheme choice
			// is PropBarScheme above.
			PropertyOptionList PropSchemeFound = GetPropertyOptionList("PropScheme");
			PropSchemeFound.Parameterizable = false;

            // A 2D/3D toggle active while conditionNoBlock holds. Its option text is empty and its
            // FalseCode is 3D, with no line break in either state. Clearing it therefore appends
            // 3D to the current line. No TrueCode is set.
            PropertyBool PropBar2D = new PropertyBool("PropBar2D", this);
            PropBar2D.Description.ID = new ResourceID("PropBar2D.Description", TaskTranslate);
            PropBar2D.StoredProcessDescription.ID = new ResourceID("PropBar2DSP.Description", TaskTranslate);
            PropBar2D.GARRETRAOption = "";
            PropBar2D.FalseCode = "3D";
            PropBar2D.TabCount = 0;
            PropBar2D.AppendCRLFWhenFalse = false;
            PropBar2D.AppendCRLFWhenTrue = false;
            PropBar2D.Condition.SetExpression(conditionNoBlock, this);
            PropBar2D.HideWhenConditionFalse = true;
            PropBar2D.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBar2D);


            // Adds a tab-indented CLIPREF line whenever conditionMake2D holds. Its gate is that
            // field, not PropBar2D directly.
            PropertyCodeFragment Property2dCode = new PropertyCodeFragment("PropBar2dCode", this);
            Property2dCode.Fragments[0].Code = "\tCLIPREF\r\n";
            Property2dCode.Condition.SetExpression(conditionMake2D, this);
            State.Properties.Add(Property2dCode);


            // Writes SHAPE= plus the option text and a line break, for example SHAPE=CYLINDER. It
            // is enabled only while PropBar2D is false, the state in which that toggle writes 3D.
            // BLOCK is the default.
            PropertyOptionList PropBarShape = new PropertyOptionList("PropBarShape", this);
            PropBarShape.Description.ID = new ResourceID("PropBarShape.Description", TaskTranslate);
            PropBarShape.GARRETRAOption = "SHAPE";
            PropBarShape.ShowEquals = true;
            PropBarShape.AppendCRLF = true;
            PropBarShape.ShowGARRETRAOption = true;
            PropBarShape.Options.Add("BLOCK", "BLOCK", new ResourceID("BarShape.1", TaskTranslate));
            PropBarShape.Options.Add("CYLINDER", "CYLINDER", new ResourceID("BarShape.2", TaskTranslate));
            PropBarShape.Options.Add("HEXAGON", "HEXAGON", new ResourceID("BarShape.3", TaskTranslate));
            PropBarShape.Options.Add("PRISM", "PRISM", new ResourceID("BarShape.4", TaskTranslate));
            PropBarShape.Options.Add("STAR", "STAR", new ResourceID("BarShape.5", TaskTranslate));
            PropBarShape.Condition.SetExpression("pBool:PropBar2D=false", this);
            PropBarShape.Value = PropBarShape.Options[0];
            PropBarShape.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBarShape);


            // Add Bar Order

            PropertyString PropBarOrderLabel = new PropertyString("PropBarOrderLabel", this);
            PropBarOrderLabel.Description.ID = new ResourceID("PropBarOrderLabel.Description", TaskTranslate);
            PropBarOrderLabel.Condition.SetExpression(conditionNoBlock, this);
            PropBarOrderLabel.Parameterizable = false;
            State.Properties.Add(PropBarOrderLabel);


            // AUTOMATIC has empty text. ASCENDING and DESCENDING write their own keyword, because
            // the list's option name is empty.
            PropertyOptionList PropBarOrder = new PropertyOptionList("PropBarOrder", this);
            PropBarOrder.Description.ID = new ResourceID("PropBarOrder.Description", TaskTranslate);
            PropBarOrder.GARRETRAOption = "";
            PropBarOrder.Options.Add("AUTOMATIC", "", new ResourceID("BarOrder.1", TaskTranslate));
            PropBarOrder.Options.Add("ASCENDING", "ASCENDING", new ResourceID("BarOrder.2", TaskTranslate));
            PropBarOrder.Options.Add("DESCENDING", "DESCENDING", new ResourceID("BarOrder.3", TaskTranslate));
            PropBarOrder.Value = PropBarOrder.Options[0];
            PropBarOrder.Condition.SetExpression(conditionNoBlock, this);
            PropBarOrder.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBarOrder);


            // Bar width from 1 to 100, default 25, written with WIDTH and an equals sign, as in
            // WIDTH=25. It is enabled and shown only while PropBarSize is on WIDTH.
            PropertyInt PropBarWidth = new PropertyInt("PropBarWidth", this);
            PropBarWidth.Description.ID = new ResourceID("PropBarWidth.Description", TaskTranslate);
            PropBarWidth.Min = 1;
            PropBarWidth.Max = 100;
            PropBarWidth.Value = 25;
            PropBarWidth.Condition.SetExpression("(pOpList:PropBarSize.WIDTH)", this);
            PropBarWidth.HideWhenConditionFalse = true;
            PropBarWidth.GARRETRAOption = "WIDTH";
            PropBarWidth.ShowGARRETRAOption = true;
            PropBarWidth.AppendCRLF = true;
            PropBarWidth.ShowEquals = true;
            PropBarWidth.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBarWidth);

            // Bar gap from 0 to 100, default 12, written as SPACE=12 at the default. It is active
            // only while PropBarSize is on SPACE. Zero is allowed here, while the width starts at
            // 1.
            PropertyInt PropBarSpace = new PropertyInt("PropBarSpace", this);
            PropBarSpace.Description.ID = new ResourceID("PropBarSpace.Description", TaskTranslate);
            PropBarSpace.Min = 0;
            PropBarSpace.Max = 100;
            PropBarSpace.Value = 12;
            PropBarSpace.Condition.SetExpression("(pOpList:PropBarSize.SPACE)", this);
            PropBarSpace.HideWhenConditionFalse = true;
            PropBarSpace.ShowGARRETRAOption = true;
            PropBarSpace.GARRETRAOption = "SPACE";
            PropBarSpace.AppendCRLF = true;
            PropBarSpace.ShowEquals = true;
            PropBarSpace.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBarSpace);


            // Bar size is turned off for the four 3D group types. AUTOMATIC writes nothing. WIDTH
            // and SPACE hand code generation to their related int property through GARRETRACode,
            // and MutuallyExclusive keeps only one of them active.
            PropertyOptionList PropBarSize = new PropertyOptionList("PropBarSize", this);
            PropBarSize.Description.ID = new ResourceID("PropBarSize.Description", TaskTranslate);
            PropBarSize.Condition.SetExpression("((!pOpList:PropBarType.3DGROUP_VERTICAL) & (!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
                "(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & (!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP))", this);
            PropBarSize.GARRETRAOption = "";
            PropBarSize.Options.Add("AUTOMATIC", "", new ResourceID("PropBarSize.1", TaskTranslate));
            PropBarSize.Options.Add("WIDTH", "", new ResourceID("PropBarSize.2", TaskTranslate));
            PropBarSize.Options.Add("SPACE", "", new ResourceID("PropBarSize.3", TaskTranslate));
            PropBarSize.Value = PropBarSize.Options[0];
            PropBarSize.ShowGARRETRAOption = true;
            // The options are linked by index: 1 is WIDTH and 2 is SPACE, matching the Add order
            // above. Reordering those Add calls would attach the wrong int property to each
            // option.
            PropBarSize.Options[1].RelatedObject = PropBarWidth;
            PropBarSize.Options[1].RelatedObjectGARRETRACodeMethod = "GARRETRACode";
            PropBarSize.Options[2].RelatedObject = PropBarSpace;
            PropBarSize.Options[2].RelatedObjectGARRETRACodeMethod = "GARRETRACode";
            PropBarSize.MutuallyExclusive = true;
            PropBarSize.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Options", TaskTranslate);
            State.Properties.Add(PropBarSize);


			// Copies PropBar2D's value into the base Prop2D once, when the properties are defined.
			// PropBar2D has no Value assigned in this method, so the copy takes the value it
			// starts with. The direct cast throws InvalidCastException if Prop2D exists under
			// another type.
			PropertyBool Prop2D = (PropertyBool)OR_PropertyList["Prop2D"];
			Prop2D.Value = PropBar2D.Value;

            // Fetches the axis groups once for the PropCodeAxis fragments. Each as-cast gives null
            // if the entry is not a PropertyGroup.
            PropertyGroup HorPropertyGroup = OR_PropertyList["PropHorizontalAxisGroup"] as PropertyGroup;
            PropertyGroup VertPropertyGroup = OR_PropertyList["PropVerticalAxisGroup"] as PropertyGroup;
            PropertyGroup DepthPropertyGroup = OR_PropertyList["PropDepthAxisGroup"] as PropertyGroup;
            PropertyGroup GroupPropertyGroup = OR_PropertyList["PropGroupAxisGroup"] as PropertyGroup;

            PropertyColor HorMinorAxisTicksColor = OR_PropertyList["PropHorizontalMajorTicksGroup"] as PropertyColor;
            PropertyGroup VertMajorAxisTicksGroup = OR_PropertyList["PropVerticalMajorTicksGroup"] as PropertyGroup;

            PropertyColor HorMajorAxisTicksColor = OR_PropertyList["PropHorizontalMinorTicksGroup"] as PropertyColor;
            PropertyGroup VertMinorAxisTicksGroup = OR_PropertyList["PropVerticalMinorTicksGroup"] as PropertyGroup;

            PropertyGroup VertPropertyGroupText = OR_PropertyList["PropVerticalAxisGroup"] as PropertyGroup;
            PropertyGroup HorPropertyGroupText = OR_PropertyList["PropHorizontalAxisGroup"] as PropertyGroup;
            PropertyGroup VertMajorAxisTicksGroupText = OR_PropertyList["PropVerticalMajorTicksGroup"] as PropertyGroup;
            PropertyGroup HorMajorAxisTicksGroupText = OR_PropertyList["PropHorizontalMajorTicksGroup"] as PropertyGroup;
            PropertyGroup VertMinorAxisTicksGroupText = OR_PropertyList["PropVerticalMinorTicksGroup"] as PropertyGroup;
            PropertyGroup HorMinorAxisTicksGroupText = OR_PropertyList["PropHorizontalMinorTicksGroup"] as PropertyGroup;

           DepthPropertyGroup.Condition.SetExpression(conditionBlock, this);  // Don't allow the user to specify the depth axis if the chart is not a "3D" type bar chart 

            // Builds the AXIS1 statement for non-horizontal charts. In index order it writes the
            // Axis1 header, then the vertical title label, color, style and width. Next come the
            // RAXIS=AXIS1 line and the major and minor tick settings, then a semicolon and line
            // break, then the vertical values label. Each {0} is filled by calling GARRETRACode on
            // the property bound to that slot.
            PropertyCodeFragment PropCodeAxis1 = new PropertyCodeFragment("PropCodeAxis1", this);
            PropCodeAxis1.Fragments[0].Code = "Axis1\r\n";
            PropCodeAxis1.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis1.Fragments[1].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyRichLabel("PropVerticalAxis"), "GARRETRACode");
            PropCodeAxis1.Fragments[2].Code = "{0}";
            PropCodeAxis1.Fragments[2].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyColor("PropVerticalAxisColor"), "GARRETRACode");
            PropCodeAxis1.Fragments[3].Code = "{0}";
            PropCodeAxis1.Fragments[3].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyOptionList("PropVerticalAxisStyle"), "GARRETRACode");
            PropCodeAxis1.Fragments[4].Code = "{0}";
            PropCodeAxis1.Fragments[4].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyInt("PropVerticalAxisWidth"), "GARRETRACode");
            PropCodeAxis1.Fragments[5].Code = "\tRAXIS=AXIS1\r\n";
            PropCodeAxis1.Fragments[6].Code = "{0}";
            PropCodeAxis1.Fragments[6].Parameters[0] = new Parameter(GetPropertyBool("PropVerticalMajorTicks"), "GARRETRACode");
            PropCodeAxis1.Fragments[7].Code = "{0}";
            PropCodeAxis1.Fragments[7].Parameters[0] = new Parameter(VertMajorAxisTicksGroup, "GARRETRACode");
            PropCodeAxis1.Fragments[8].Code = "{0}";
            PropCodeAxis1.Fragments[8].Parameters[0] = new Parameter(GetPropertyBool("PropVerticalMinorTicks"), "GARRETRACode");
            PropCodeAxis1.Fragments[9].Code = "{0}";
            PropCodeAxis1.Fragments[9].Parameters[0] = new Parameter(VertMinorAxisTicksGroup, "GARRETRACode");
            PropCodeAxis1.Fragments[10].Code = ";\r\n";
            PropCodeAxis1.Fragments[11].Code = "{0}\r\n";
            PropCodeAxis1.Fragments[11].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyRichLabel("PropVerticalValuesAxis"), "GARRETRACode");
            // Active under conditionNoHor. Horizontal charts use PropCodeAxis1H instead.
            PropCodeAxis1.Condition.SetExpression(conditionNoHor, this);
            State.Properties.Add(PropCodeAxis1);
            // Builds the AXIS2 statement from the horizontal axis group and binds it with
            // MAXIS=AXIS2. Unlike AXIS1 it has no tick fragments, so its semicolon sits at index 6
            // and its values label at index 7.
            PropertyCodeFragment PropCodeAxis2 = new PropertyCodeFragment("PropCodeAxis2", this);
            PropCodeAxis2.Fragments[0].Code = "Axis2\r\n";
            PropCodeAxis2.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis2.Fragments[1].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyRichLabel("PropHorizontalAxis"), "GARRETRACode");
            PropCodeAxis2.Fragments[2].Code = "{0}";
            PropCodeAxis2.Fragments[2].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyColor("PropHorizontalAxisColor"), "GARRETRACode");
            PropCodeAxis2.Fragments[3].Code = "{0}";
            PropCodeAxis2.Fragments[3].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyOptionList("PropHorizontalAxisStyle"), "GARRETRACode");
            PropCodeAxis2.Fragments[4].Code = "{0}";
            PropCodeAxis2.Fragments[4].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyInt("PropHorizontalAxisWidth"), "GARRETRACode");
            // Only the title slot of this fragment is conditional. The horizontal title label is
            // written only when at least one variable is in RoleCHART, while the rest of the
            // statement does not depend on that role.
            PropCodeAxis2.Fragments[1].Condition.SetExpression("roleCount:RoleCHART>0", this);
            PropCodeAxis2.Fragments[5].Code = "\tMAXIS=AXIS2\r\n";
            PropCodeAxis2.Fragments[6].Code = ";\r\n";
            PropCodeAxis2.Fragments[7].Code = "{0}\r\n";
            PropCodeAxis2.Fragments[7].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyRichLabel("PropHorizontalValuesAxis"), "GARRETRACode");
            PropCodeAxis2.Condition.SetExpression(conditionNoHor, this);
            State.Properties.Add(PropCodeAxis2);
            // Builds AXIS3 from the depth axis group, bound with GAXIS=AXIS3, with no values
            // label. It is gated by conditionBlock, the same field placed on the depth group a few
            // lines above.
            PropertyCodeFragment PropCodeAxis3 = new PropertyCodeFragment("PropCodeAxis3", this);
            PropCodeAxis3.Fragments[0].Code = "Axis3\r\n";
            PropCodeAxis3.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis3.Fragments[1].Parameters[0] = new Parameter(DepthPropertyGroup.GetPropertyRichLabel("PropDepthAxis"), "GARRETRACode");
            PropCodeAxis3.Fragments[2].Code = "{0}";
            PropCodeAxis3.Fragments[2].Parameters[0] = new Parameter(DepthPropertyGroup.GetPropertyColor("PropDepthAxisColor"), "GARRETRACode");
            PropCodeAxis3.Fragments[3].Code = "{0}";
            PropCodeAxis3.Fragments[3].Parameters[0] = new Parameter(DepthPropertyGroup.GetPropertyOptionList("PropDepthAxisStyle"), "GARRETRACode");
            PropCodeAxis3.Fragments[4].Code = "{0}";
            PropCodeAxis3.Fragments[4].Parameters[0] = new Parameter(DepthPropertyGroup.GetPropertyInt("PropDepthAxisWidth"), "GARRETRACode");
            PropCodeAxis3.Fragments[5].Code = "\tGAXIS=AXIS3\r\n";
            PropCodeAxis3.Fragments[6].Code = ";\r\n";
            PropCodeAxis3.Condition.SetExpression(conditionBlock, this);
            State.Properties.Add(PropCodeAxis3);

            // For horizontal charts the bindings are swapped. The vertical settings still form
            // AXIS1 but are bound with MAXIS. PropCodeAxis2H binds AXIS2 from the horizontal
            // settings with RAXIS and carries the tick fragments that AXIS1 carries in the
            // non-horizontal layout.
            PropertyCodeFragment PropCodeAxis1H = new PropertyCodeFragment("PropCodeAxis1H", this);
            PropCodeAxis1H.Fragments[0].Code = "Axis1\r\n";
            PropCodeAxis1H.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis1H.Fragments[1].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyRichLabel("PropVerticalAxis"), "GARRETRACode");
            PropCodeAxis1H.Fragments[2].Code = "{0}";
            PropCodeAxis1H.Fragments[2].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyColor("PropVerticalAxisColor"), "GARRETRACode");
            PropCodeAxis1H.Fragments[3].Code = "{0}";
            PropCodeAxis1H.Fragments[3].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyOptionList("PropVerticalAxisStyle"), "GARRETRACode");
            PropCodeAxis1H.Fragments[4].Code = "{0}";
            PropCodeAxis1H.Fragments[4].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyInt("PropVerticalAxisWidth"), "GARRETRACode");
            PropCodeAxis1H.Fragments[5].Code = "\tMAXIS=AXIS1\r\n";
            PropCodeAxis1H.Fragments[6].Code = ";\r\n";
            PropCodeAxis1H.Fragments[7].Code = "{0}\r\n";
            PropCodeAxis1H.Fragments[7].Parameters[0] = new Parameter(VertPropertyGroup.GetPropertyRichLabel("PropVerticalValuesAxis"), "GARRETRACode");
            // Both H fragments are gated by conditionHor.
            PropCodeAxis1H.Condition.SetExpression(conditionHor, this);
            State.Properties.Add(PropCodeAxis1H);

            PropertyCodeFragment PropCodeAxis2H = new PropertyCodeFragment("PropCodeAxis2H", this);
            PropCodeAxis2H.Fragments[0].Code = "Axis2\r\n";
            PropCodeAxis2H.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis2H.Fragments[1].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyRichLabel("PropHorizontalAxis"), "GARRETRACode");
            PropCodeAxis2H.Fragments[2].Code = "{0}";
            PropCodeAxis2H.Fragments[2].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyColor("PropHorizontalAxisColor"), "GARRETRACode");
            PropCodeAxis2H.Fragments[3].Code = "{0}";
            PropCodeAxis2H.Fragments[3].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyOptionList("PropHorizontalAxisStyle"), "GARRETRACode");
            PropCodeAxis2H.Fragments[4].Code = "{0}";
            PropCodeAxis2H.Fragments[4].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyInt("PropHorizontalAxisWidth"), "GARRETRACode");
            PropCodeAxis2H.Fragments[5].Code = "\tRAXIS=AXIS2\r\n";
            PropCodeAxis2H.Fragments[6].Code = "{0}";
            PropCodeAxis2H.Fragments[6].Parameters[0] = new Parameter(GetPropertyBool("PropHorizontalMajorTicks"), "GARRETRACode");
            PropCodeAxis2H.Fragments[7].Code = "{0}";
            // The tick slots here use HorMajorAxisTicksGroupText and HorMinorAxisTicksGroupText,
            // which are the PropertyGroup lookups of the horizontal major and minor tick groups.
            PropCodeAxis2H.Fragments[7].Parameters[0] = new Parameter(HorMajorAxisTicksGroupText, "GARRETRACode");
            PropCodeAxis2H.Fragments[8].Code = "{0}";
            PropCodeAxis2H.Fragments[8].Parameters[0] = new Parameter(GetPropertyBool("PropHorizontalMinorTicks"), "GARRETRACode");
            PropCodeAxis2H.Fragments[9].Code = "{0}";
            PropCodeAxis2H.Fragments[9].Parameters[0] = new Parameter(HorMinorAxisTicksGroupText, "GARRETRACode");
            PropCodeAxis2H.Fragments[10].Code = ";\r\n";
            PropCodeAxis2H.Fragments[11].Code = "{0}\r\n";
            PropCodeAxis2H.Fragments[11].Parameters[0] = new Parameter(HorPropertyGroup.GetPropertyRichLabel("PropHorizontalValuesAxis"), "GARRETRACode");
            PropCodeAxis2H.Condition.SetExpression(conditionHor, this);
            State.Properties.Add(PropCodeAxis2H);

            // Uses the same GAXIS=AXIS3 binding as PropCodeAxis3, but builds it from the group
            // axis settings and ends with the group values label at index 7. It is gated by
            // conditionGroupVar.
            PropertyCodeFragment PropCodeAxis3G = new PropertyCodeFragment("PropCodeAxis3G", this);
            PropCodeAxis3G.Fragments[0].Code = "Axis3\r\n";
            PropCodeAxis3G.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis3G.Fragments[1].Parameters[0] = new Parameter(GroupPropertyGroup.GetPropertyRichLabel("PropGroupAxis"), "GARRETRACode");
            PropCodeAxis3G.Fragments[2].Code = "{0}";
            PropCodeAxis3G.Fragments[2].Parameters[0] = new Parameter(GroupPropertyGroup.GetPropertyColor("PropGroupAxisColor"), "GARRETRACode");
            PropCodeAxis3G.Fragments[3].Code = "{0}";
            PropCodeAxis3G.Fragments[3].Parameters[0] = new Parameter(GroupPropertyGroup.GetPropertyOptionList("PropGroupAxisStyle"), "GARRETRACode");
            PropCodeAxis3G.Fragments[4].Code = "{0}";
            PropCodeAxis3G.Fragments[4].Parameters[0] = new Parameter(GroupPropertyGroup.GetPropertyInt("PropGroupAxisWidth"), "GARRETRACode");
            PropCodeAxis3G.Fragments[5].Code = "\tGAXIS=AXIS3\r\n";
            PropCodeAxis3G.Fragments[6].Code = ";\r\n";
            PropCodeAxis3G.Fragments[7].Code = "{0}\r\n";
            PropCodeAxis3G.Fragments[7].Parameters[0] = new Parameter(GroupPropertyGroup.GetPropertyRichLabel("PropGroupValuesAxis"), "GARRETRACode");
            PropCodeAxis3G.Condition.SetExpression(conditionGroupVar, this);
            State.Properties.Add(PropCodeAxis3G);

            // add Bar Legend code
            PropertyGroup PropLegendGroup = GetPropertyGroup("PropLegendGroup");
            // The base legend fragment and its group get the same new condition: the legend must
            // be on and the bar type must be one of five stacked kinds. For example,
            // GROUPED_VERTICAL with the legend on disables both, while STACKED_HORIZONTAL enables
            // them. The two strings must be edited together.
            PropertyCodeFragment PropCodeLegend = PropLegendGroup.GetPropertyCodeFragment("PropCodeLegend");
            PropCodeLegend.Condition.SetExpression("(pBool:PropShowLegend=true)& " +
                "((pOpList:PropBarType.STACKED_VERTICAL) | (pOpList:PropBarType.STACKED_HORIZONTAL) | " +
                "(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | (pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
                "(pOpList:PropBarType.3DGROUP_STACK_VERTICAL))", this);
            PropLegendGroup.Condition.SetExpression("(pBool:PropShowLegend=true) & " +
                "((pOpList:PropBarType.STACKED_VERTICAL) | (pOpList:PropBarType.STACKED_HORIZONTAL) | " +
                "(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | (pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
                "(pOpList:PropBarType.3DGROUP_STACK_VERTICAL))", this);

            // Writes TYPE= plus the short text, for example TYPE=FREQ or TYPE=CPCT. SUM and MEAN
            // are enabled only with at least one RoleSUM variable, and the four frequency and
            // percentage options only with none. All six are off for INTERLEAVED. The default is
            // index 2, FREQUENCY. Disabled options stay visible because HideWhenConditionFalse is
            // false.
            PropertyOptionList PropBarStatistics = new PropertyOptionList("PropBarStatistics", this);
            PropBarStatistics.Description.ID = new ResourceID("PropBarStatistics.Description", TaskTranslate);
            PropBarStatistics.GARRETRAOption = "TYPE";
            PropBarStatistics.ShowEquals = true;
            PropBarStatistics.ShowGARRETRAOption = true;
            PropBarStatistics.Options.Add("SUM", "SUM", new ResourceID("BarStatistic.1", TaskTranslate));
            PropBarStatistics.Options.Add("MEAN", "MEAN", new ResourceID("BarStatistic.2", TaskTranslate));
            PropBarStatistics.Options.Add("FREQUENCY", "FREQ", new ResourceID("BarStatistic.3", TaskTranslate));
            PropBarStatistics.Options.Add("CUMULATIVEFREQUENCY", "CFREQ", new ResourceID("BarStatistic.4", TaskTranslate));
            PropBarStatistics.Options.Add("PERCENTAGE", "PCT", new ResourceID("BarStatistic.5", TaskTranslate));
            PropBarStatistics.Options.Add("CUMULATIVEPERCENTAGE", "CPCT", new ResourceID("BarStatistic.6", TaskTranslate));
            PropBarStatistics.Value = PropBarStatistics.Options[2];
            // The option conditions are set by index, and the trailing notes name the option at
            // each index. The Add order above must therefore stay as it is.
            PropBarStatistics.Options[0].Condition.SetExpression("(roleCount:RoleSUM>0) & (!pOpList:PropBarType.INTERLEAVED)", this); // SUM
            PropBarStatistics.Options[1].Condition.SetExpression("(roleCount:RoleSUM>0) & (!pOpList:PropBarType.INTERLEAVED)", this); // MEAN
            PropBarStatistics.Options[2].Condition.SetExpression("(roleCount:RoleSUM=0) & (!pOpList:PropBarType.INTERLEAVED)", this); // FREQ
            PropBarStatistics.Options[3].Condition.SetExpression("(roleCount:RoleSUM=0) & (!pOpList:PropBarType.INTERLEAVED)", this); // CFREQ
            PropBarStatistics.Options[4].Condition.SetExpression("(roleCount:RoleSUM=0) & (!pOpList:PropBarType.INTERLEAVED)", this); // PCT
            PropBarStatistics.Options[5].Condition.SetExpression("(roleCount:RoleSUM=0) & (!pOpList:PropBarType.INTERLEAVED)", this); // CPCT
            PropBarStatistics.HideWhenConditionFalse = false;
            PropBarStatistics.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarStatistics);

            // Offered only when the type is neither INTERLEAVED nor one of the four 3D group
            // kinds, and the statistic is MEAN or PERCENTAGE. The three properties after it repeat
            // the same expression with pBool:PropErrorBars=true in front. All four copies must be
            // kept in step. Example: GROUPED_VERTICAL with MEAN enables it, while SUM or
            // 3DGROUP_VERTICAL disables it.
            PropertyBool PropErrorBars = new PropertyBool("PropErrorBars", this);
            PropErrorBars.Description.ID = new ResourceID("PropErrorBars.Description", TaskTranslate);
            PropErrorBars.Value = false;
            PropErrorBars.GARRETRAOption = "";
            PropErrorBars.HideWhenConditionFalse = false;
            PropErrorBars.Condition.SetExpression("(!(pOpList:PropBarType.INTERLEAVED) & "+
                "!(pOpList:PropBarType.3DGROUP_VERTICAL) &"+
                "!(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " + 
                "!(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)) & "+
                "(pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBars);

            // Writes ERRORBAR= followed by BARS (the default), BOTH or TOP, then a line break.
            PropertyOptionList PropErrorBarType = new PropertyOptionList("PropErrorBarType", this);
            PropErrorBarType.Description.ID = new ResourceID("PropErrorBarType.Description", TaskTranslate);
            PropErrorBarType.GARRETRAOption = "ERRORBAR";
            PropErrorBarType.ShowGARRETRAOption = true;
            PropErrorBarType.ShowEquals = true;
            PropErrorBarType.AppendCRLF = true;
            PropErrorBarType.Options.Add("BARS", "BARS", new ResourceID("ErrorBarType.1", TaskTranslate));
            PropErrorBarType.Options.Add("BOTH", "BOTH", new ResourceID("ErrorBarType.2", TaskTranslate));
            PropErrorBarType.Options.Add("TOP", "TOP", new ResourceID("ErrorBarType.3", TaskTranslate));
            PropErrorBarType.Value = PropErrorBarType.Options[0];
            PropErrorBarType.Condition.SetExpression("pBool:PropErrorBars=true & " +
                "(!(pOpList:PropBarType.INTERLEAVED) & "+
                "!(pOpList:PropBarType.3DGROUP_VERTICAL) &" +
                "!(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)) & " +
                "(pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBarType.HideWhenConditionFalse = false;
            PropErrorBarType.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBarType);

            // Sets the confidence level under option CLM, checked as an integer from 50 to 99 and
            // starting at 95.
            PropertyInt PropErrorBarCLM = new PropertyInt("PropErrorBarCLM", this);
            PropErrorBarCLM.Description.ID = new ResourceID("PropErrorBarCLM.Description", TaskTranslate);
            PropErrorBarCLM.HideWhenConditionFalse = false;
            PropErrorBarCLM.GARRETRAOption = "CLM";
            PropErrorBarCLM.Min = 50;
            PropErrorBarCLM.Max = 99;
            PropErrorBarCLM.Value = 95;
            PropErrorBarCLM.Validation = Property.ValidationType.Integer;
            PropErrorBarCLM.Condition.SetExpression("pBool:PropErrorBars=true & " +
                "(!(pOpList:PropBarType.INTERLEAVED) & " +
                "!(pOpList:PropBarType.3DGROUP_VERTICAL) &" +
                "!(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)) & " +
                "(pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBarCLM.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBarCLM);

            // Sets the error bar color under CERROR, starting at the automatic color choice and
            // followed by a line break.
            PropertyColor PropErrorBarColor = new PropertyColor("PropErrorBarColor", this);
            PropErrorBarColor.Description.ID = new ResourceID("PropErrorBarColor.Description", TaskTranslate);
            PropErrorBarColor.Value = GARRETRAColorSelector.Automatic;
            PropErrorBarColor.GARRETRAOption = "CERROR";
            PropErrorBarColor.AppendCRLF = true;
            PropErrorBarColor.Condition.SetExpression(
                "pBool:PropErrorBars=true & " +
                "(!(pOpList:PropBarType.INTERLEAVED) & " +
                "!(pOpList:PropBarType.3DGROUP_VERTICAL) &" +
                "!(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
                "!(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)) & " +
                "(pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBarColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBarColor);

            // Each of these three flags writes a bare keyword only when checked: MISSING, NOZERO
            // or G100. All three are disabled for INTERLEAVED but stay visible. G100 also needs at
            // least one RoleGROUP variable.
            PropertyBool PropBarMissingValues = new PropertyBool("PropBarMissingValues", this);
            PropBarMissingValues.Description.ID = new ResourceID("PropBarMissingValues.Description", TaskTranslate);
            PropBarMissingValues.Value = false;
            PropBarMissingValues.TrueCode = "MISSING";
            PropBarMissingValues.HideWhenConditionFalse = false;
            PropBarMissingValues.Condition.SetExpression("(!pOpList:PropBarType.INTERLEAVED)", this);
            PropBarMissingValues.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarMissingValues);

            PropertyBool PropBarSkipZero = new PropertyBool("PropBarSkipZero", this);
            PropBarSkipZero.Description.ID = new ResourceID("PropBarSkipZero.Description", TaskTranslate);
            PropBarSkipZero.Value = false;
            PropBarSkipZero.TrueCode = "NOZERO";
            PropBarSkipZero.HideWhenConditionFalse = false;
            PropBarSkipZero.Condition.SetExpression("(!pOpList:PropBarType.INTERLEAVED)", this);
            PropBarSkipZero.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarSkipZero);

            PropertyBool PropBarCalcPercent = new PropertyBool("PropBarCalcPercent", this);
            PropBarCalcPercent.Description.ID = new ResourceID("PropBarCalcPercent.Description", TaskTranslate);
            PropBarCalcPercent.StoredProcessDescription.ID = new ResourceID("PropBarCalcPercentSP.Description", TaskTranslate);
            PropBarCalcPercent.Value = false;
            PropBarCalcPercent.TrueCode = "G100";
            PropBarCalcPercent.HideWhenConditionFalse = false;
            PropBarCalcPercent.Condition.SetExpression("(!pOpList:PropBarType.INTERLEAVED) & " +
                "(roleCount:RoleGROUP>0)", this);
            PropBarCalcPercent.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarCalcPercent);

            // Works the other way round from the flags above. It starts checked and writes NOSTATS
            // only when cleared. It is shown only for the seven horizontal bar types and is hidden
            // for every vertical and 3D kind.
            PropertyBool PropBarShowStats = new PropertyBool("PropBarShowStats", this);
            PropBarShowStats.Description.ID = new ResourceID("PropBarShowStats.Description", TaskTranslate);
            PropBarShowStats.Value = true;
            PropBarShowStats.FalseCode = "NOSTATS";
            PropBarShowStats.HideWhenConditionFalse = true;
            PropBarShowStats.Condition.SetExpression("(pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
                "(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
                "(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
                "(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
                "(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
                "(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
                "(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL)", this);
            PropBarShowStats.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarShowStats);

            // A checkbox for added statistics, gated by conditionAdditionalStats. PropAddStats
            // below follows a separate field, conditionAdditionalStatsCB.
            PropertyBool PropBarAdditionalStats = new PropertyBool("PropBarAdditionalStats", this);
            PropBarAdditionalStats.Description.ID = new ResourceID("PropBarAdditionalStats.Description", TaskTranslate);
            PropBarAdditionalStats.StoredProcessDescription.ID = new ResourceID("PropBarAdditionalStatsSP.Description", TaskTranslate);
            PropBarAdditionalStats.Value = false;
            PropBarAdditionalStats.GARRETRAOption = "";
            PropBarAdditionalStats.HideWhenConditionFalse = false;
            PropBarAdditionalStats.Condition.SetExpression(conditionAdditionalStats, this);
            PropBarAdditionalStats.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarAdditionalStats);

            // Has the same six statistics and texts as PropBarStatistics, but its option name is
            // empty and its default is index 4, PERCENTAGE. Only SUM and MEAN get per-option
            // conditions here, so the other four options do not depend on RoleSUM.
            PropertyOptionList PropAddStats = new PropertyOptionList("PropAddStats", this);
            PropAddStats.Description.ID = new ResourceID("PropAddStats.Description", TaskTranslate);
            PropAddStats.GARRETRAOption = "";
            PropAddStats.Options.Add("SUM", "SUM", new ResourceID("BarStatistic.1", TaskTranslate));
            PropAddStats.Options.Add("MEAN", "MEAN", new ResourceID("BarStatistic.2", TaskTranslate));
            PropAddStats.Options.Add("FREQUENCY", "FREQ", new ResourceID("BarStatistic.3", TaskTranslate));
            PropAddStats.Options.Add("CUMULATIVEFREQUENCY", "CFREQ", new ResourceID("BarStatistic.4", TaskTranslate));
            PropAddStats.Options.Add("PERCENTAGE", "PCT", new ResourceID("BarStatistic.5", TaskTranslate));
            PropAddStats.Options.Add("CUMULATIVEPERCENTAGE", "CPCT", new ResourceID("BarStatistic.6", TaskTranslate));
            PropAddStats.Value = PropAddStats.Options[4];
            PropAddStats.Options[0].Condition.SetExpression("(roleCount:RoleSUM>0) & (!pOpList:PropBarType.INTERLEAVED)", this); // SUM
            PropAddStats.Options[1].Condition.SetExpression("(roleCount:RoleSUM>0) & (!pOpList:PropBarType.INTERLEAVED)", this); // MEAN
            PropAddStats.Condition.SetExpression(conditionAdditionalStatsCB, this);
            PropAddStats.HideWhenConditionFalse = false;
            PropAddStats.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropAddStats);
            #region Wizard properties

            // Add the Wizard Properties

            PropertyBool Properites_IsWizardView = new PropertyBool("Properites_IsWizardView", this);
            Properites_IsWizardView.StateChanged += new StateChangedEventHandler(this.WizardIsWizardViewChanged);
            Properites_IsWizardView.Value = false;
            Properites_IsWizardView.Parameterizable = false;
            State.Properties.Add(Properites_IsWizardView);

            // A horizontal orientation choice that is disabled for 3DGROUP_STACK_VERTICAL.
            // FalseWhenDisabled makes it read as false while it is disabled.
            PropertyBool Properties_HorizontalChart_Wiz = new PropertyBool("Properties_HorizontalChart_Wiz", this);
            Properties_HorizontalChart_Wiz.Description.ID = new ResourceID("PropHorizontalChartWiz.Description", TaskTranslate);
            Properties_HorizontalChart_Wiz.StateChanged += new StateChangedEventHandler(this.WizardHorizontalOrientationChanged);
            Properties_HorizontalChart_Wiz.Value = false;
            Properties_HorizontalChart_Wiz.FalseWhenDisabled = true;
            Properties_HorizontalChart_Wiz.Condition.SetExpression("(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL)", this);
            Properties_HorizontalChart_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_HorizontalChart_Wiz);

            // Picks the variable for bar height or length. The list is filled from the model's
            // variables, restricted to numeric ones, and is MutuallyExclusive.
            PropertyOptionList Properties_BarHeightOrLengthVar_Wiz = new PropertyOptionList("Properties_BarHeightOrLengthVar_Wiz", this);
            Properties_BarHeightOrLengthVar_Wiz.Description.ID = new ResourceID("PropBarHeightOrLengthVarWiz.Description", TaskTranslate);
            Properties_BarHeightOrLengthVar_Wiz.MutuallyExclusive = true;
            Properties_BarHeightOrLengthVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardBarHeightOrLengthVarChanged);
            Properties_BarHeightOrLengthVar_Wiz.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
            Properties_BarHeightOrLengthVar_Wiz.Options.VariableFilter = Variable.Groups.NUMERIC;
            Properties_BarHeightOrLengthVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_BarHeightOrLengthVar_Wiz);


            // Picks the bars variable from the same variables, with no type filter.
            PropertyOptionList Properties_BarsVar_Wiz = new PropertyOptionList("Properties_BarsVar_Wiz", this);
            Properties_BarsVar_Wiz.Description.ID = new ResourceID("PropBarsVarWiz.Description", TaskTranslate);
            Properties_BarsVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardBarsVarChanged);
            Properties_BarsVar_Wiz.MutuallyExclusive = true;
            Properties_BarsVar_Wiz.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
            Properties_BarsVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_BarsVar_Wiz);


            // Each optional wizard role (group, depth, stack and chart-by) pairs an enable flag
            // with dependent controls. The variable list and its reset-label button test that flag
            // through pBool expressions. The group and depth flags also set FalseWhenDisabled.
            PropertyBool Properties_EnableGroupByVar_Wiz = new PropertyBool("Properties_EnableGroupByVar_Wiz", this);
            Properties_EnableGroupByVar_Wiz.Description.ID = new ResourceID("PropEnableGroupByVarWiz.Description", TaskTranslate);
            Properties_EnableGroupByVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardEnableGroupByVarChanged);
            Properties_EnableGroupByVar_Wiz.Value = false;
            Properties_EnableGroupByVar_Wiz.FalseWhenDisabled = true;
            Properties_EnableGroupByVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_EnableGroupByVar_Wiz);

            PropertyOptionList Properties_GroupByVar_Wiz = new PropertyOptionList("Properties_GroupByVar_Wiz", this);
            Properties_GroupByVar_Wiz.Description.ID = new ResourceID("PropGroupByVarWiz.Description", TaskTranslate);
            Properties_GroupByVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardGroupByVarChanged);
            Properties_GroupByVar_Wiz.MutuallyExclusive = true;
            Properties_GroupByVar_Wiz.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
            // Uses the bare pBool:Properties_EnableGroupByVar_Wiz form, with no =true, as the test
            // of the flag.
            Properties_GroupByVar_Wiz.Condition.SetExpression("pBool:Properties_EnableGroupByVar_Wiz", this);
            Properties_GroupByVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_GroupByVar_Wiz);

            PropertyBool Properties_EnableDepthVar_Wiz = new PropertyBool("Properties_EnableDepthVar_Wiz", this);
            Properties_EnableDepthVar_Wiz.Description.ID = new ResourceID("PropEnableDepthVarWiz.Description", TaskTranslate);
            Properties_EnableDepthVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardEnableDepthVarChanged);
            Properties_EnableDepthVar_Wiz.Value = false;
            Properties_EnableDepthVar_Wiz.FalseWhenDisabled = true;
            Properties_EnableDepthVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_EnableDepthVar_Wiz);

            PropertyOptionList Properties_DepthVar_Wiz = new PropertyOptionList("Properties_DepthVar_Wiz", this);
            Properties_DepthVar_Wiz.Description.ID = new ResourceID("PropDepthVarWiz.Description", TaskTranslate);
            Properties_DepthVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardDepthVarChanged);
            Properties_DepthVar_Wiz.MutuallyExclusive = true;
            Properties_DepthVar_Wiz.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
            Properties_DepthVar_Wiz.Condition.SetExpression("(pBool:Properties_EnableDepthVar_Wiz)", this);
            Properties_DepthVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_DepthVar_Wiz);

            PropertyBool Properties_EnableStackByVar_Wiz = new PropertyBool("Properties_EnableStackByVar_Wiz", this);
            Properties_EnableStackByVar_Wiz.Description.ID = new ResourceID("PropEnableStackByVarWiz.Description", TaskTranslate);
            Properties_EnableStackByVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardEnableStackVarChanged);
            Properties_EnableStackByVar_Wiz.Value = false;
            Properties_EnableStackByVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_EnableStackByVar_Wiz);

            PropertyOptionList Properties_StackByVar_Wiz = new PropertyOptionList("Properties_StackByVar_Wiz", this);
            Properties_StackByVar_Wiz.Description.ID = new ResourceID("PropStackByVarWiz.Description", TaskTranslate);
            Properties_StackByVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardStackByVarChanged);
            Properties_StackByVar_Wiz.MutuallyExclusive = true;
            Properties_StackByVar_Wiz.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
            Properties_StackByVar_Wiz.Condition.SetExpression("(pBool:Properties_EnableStackByVar_Wiz)", this);
            Properties_StackByVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_StackByVar_Wiz);

            // Chart-by has no variable list. Its flag instead gates a string edit and a
            // PropertyNull button.
            PropertyBool Properties_EnableChartByVar_Wiz = new PropertyBool("Properties_EnableChartByVar_Wiz", this);
            Properties_EnableChartByVar_Wiz.Description.ID = new ResourceID("PropEnableChartByVarWiz.Description", TaskTranslate);
            Properties_EnableChartByVar_Wiz.Value = false;
            Properties_EnableChartByVar_Wiz.StateChanged += new StateChangedEventHandler(this.WizardEnableChartByVarChanged);
            Properties_EnableChartByVar_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_EnableChartByVar_Wiz);

            PropertyString Properties_ChartByVarGarretraStringEdit_Wiz = new PropertyString("Properties_ChartByVarGarretraStringEdit_Wiz", this);
            Properties_ChartByVarGarretraStringEdit_Wiz.Description.ID = new ResourceID("PropChartByVarGarretraStringEdit_Wiz.Description", TaskTranslate);
            Properties_ChartByVarGarretraStringEdit_Wiz.Condition.SetExpression("pBool:Properties_EnableChartByVar_Wiz", this);
            Properties_ChartByVarGarretraStringEdit_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_ChartByVarGarretraStringEdit_Wiz);

            PropertyNull Properties_MultipleChartByVarGarretraButton_Wiz = new PropertyNull("Properties_MultipleChartByVarGarretraButton_Wiz", this);
            Properties_MultipleChartByVarGarretraButton_Wiz.Description.ID = new ResourceID("PropMultipleChartByVarGarretraButtonWiz.Description", TaskTranslate);
            Properties_MultipleChartByVarGarretraButton_Wiz.Condition.SetExpression("pBool:Properties_EnableChartByVar_Wiz", this);        
            State.Properties.Add(Properties_MultipleChartByVarGarretraButton_Wiz);

            PropertyNull Properties_GroupByResetLabelGarretraButton_Wiz = new PropertyNull("Properties_GroupByResetLabelGarretraButton_Wiz", this);
            Properties_GroupByResetLabelGarretraButton_Wiz.Description.ID = new ResourceID("PropGroupByResetLabelGarretraButtonWiz.Description", TaskTranslate);
            Properties_GroupByResetLabelGarretraButton_Wiz.Condition.SetExpression("pBool:Properties_EnableGroupByVar_Wiz", this);
            State.Properties.Add(Properties_GroupByResetLabelGarretraButton_Wiz);

            PropertyNull Properties_DepthResetLabelGarretraButton_Wiz = new PropertyNull("Properties_DepthResetLabelGarretraButton_Wiz", this);
            Properties_DepthResetLabelGarretraButton_Wiz.Description.ID = new ResourceID("PropDepthResetLabelGarretraButtonWiz.Description", TaskTranslate);
            Properties_DepthResetLabelGarretraButton_Wiz.Condition.SetExpression("pBool:Properties_EnableDepthVar_Wiz", this);
            State.Properties.Add(Properties_DepthResetLabelGarretraButton_Wiz);

            PropertyNull Properties_StackByResetLabelGarretraButton_Wiz = new PropertyNull("Properties_StackByResetLabelGarretraButton_Wiz", this);
            Properties_StackByResetLabelGarretraButton_Wiz.Description.ID = new ResourceID("PropStackByResetLabelGarretraButtonWiz.Description", TaskTranslate);
            Properties_StackByResetLabelGarretraButton_Wiz.Condition.SetExpression("pBool:Properties_EnableStackByVar_Wiz", this);
            State.Properties.Add(Properties_StackByResetLabelGarretraButton_Wiz);

            // Sets how bars are colored in the wizard. ALLBARSTHESAME, the default picked by key,
            // and BARCATEGORY have no option condition. GROUPVARIABLE, DEPTHVARIABLE and
            // STACKINGVARIABLE each need their matching enable flag. The whole list also follows
            // conditionColorBy_Wiz. Example: with only the stack flag on, three of the five
            // options are enabled.
            PropertyOptionList Properties_ColorBarsBy_Wiz = new PropertyOptionList("Properties_ColorBarsBy_Wiz", this);
            Properties_ColorBarsBy_Wiz.Description.ID = new ResourceID("PropColorBarsBy_Wiz.Description", TaskTranslate);
            Properties_ColorBarsBy_Wiz.StateChanged += new StateChangedEventHandler(this.WizardColorBarsByChanged);
            Properties_ColorBarsBy_Wiz.Options.Add("ALLBARSTHESAME", "", new ResourceID("PropColorBarsBy_Wiz.ALLBARSTHESAME", TaskTranslate));
            Properties_ColorBarsBy_Wiz.Options.Add("BARCATEGORY", "", new ResourceID("PropColorBarsBy_Wiz.BARCATEGORY", TaskTranslate));
            Properties_ColorBarsBy_Wiz.Options.Add("GROUPVARIABLE", "", new ResourceID("PropColorBarsBy_Wiz.GROUPVARIABLE", TaskTranslate));
            Properties_ColorBarsBy_Wiz.Options.Add("DEPTHVARIABLE", "", new ResourceID("PropColorBarsBy_Wiz.DEPTHVARIABLE", TaskTranslate));
            Properties_ColorBarsBy_Wiz.Options.Add("STACKINGVARIABLE", "", new ResourceID("PropColorBarsBy_Wiz.STACKINGVARIABLE", TaskTranslate));
            Properties_ColorBarsBy_Wiz.Options["GROUPVARIABLE"].Condition.SetExpression("pBool:Properties_EnableGroupByVar_Wiz", this);
            Properties_ColorBarsBy_Wiz.Options["DEPTHVARIABLE"].Condition.SetExpression("pBool:Properties_EnableDepthVar_Wiz", this);
            Properties_ColorBarsBy_Wiz.Options["STACKINGVARIABLE"].Condition.SetExpression("pBool:Properties_EnableStackByVar_Wiz", this);
            Properties_ColorBarsBy_Wiz.Value = Properties_ColorBarsBy_Wiz.Options["ALLBARSTHESAME"];
            Properties_ColorBarsBy_Wiz.Condition.SetExpression(conditionColorBy_Wiz, this);
            Properties_ColorBarsBy_Wiz.Parameterizable = false;
            State.Properties.Add(Properties_ColorBarsBy_Wiz);
             #endregion 
		}
	}
}
