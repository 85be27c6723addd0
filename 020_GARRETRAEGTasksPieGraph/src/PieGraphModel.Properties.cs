/*
 * Defines the editable settings of a pie graph model by building them, in order, into the shared
 * State.Properties collection. The inherited base graph, pie/donut, scheme and legend settings
 * come first. Pie-specific option lists, booleans, an integer, valueless placeholders and a wizard
 * group follow. Several settings carry codes such as PIE3D, SLICE or ACROSS= that are emitted for
 * the chosen value, and Condition expressions tie a setting's availability to another property's
 * current value. Change handlers are attached to the pie type list and to every wizard setting
 * except the chart-by text field and button.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Reflection ;
using System.Resources ;

using GARRETRA.EG.Controls;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.CommonTaskClasses;

#endregion // Using directives

namespace GARRETRA.EG.Tasks.PieGraph
{
  public partial class PieGraphModel : BaseGraphModel 
	{
		/// <summary>
		/// Each call first defines the inherited settings through base.DefineProperties and the
		/// three Define helpers, then adds the pie settings. Most settings go in through
		/// State.Properties.Add. The local properties alias is used only to look up settings this
		/// method does not create, so those must already exist. If one is missing or has another
		/// type, the as cast gives null and the member access after it throws
		/// NullReferenceException.
		/// </summary>
		public override void DefineProperties()
		{
			ResourceManager TranslateTaskResources = new ResourceManager("GARRETRA.EG.Tasks.PieGraph.Translate", Assembly.GetExecutingAssembly());

			PropertyCollection properties = State.Properties ;
			// These four calls must come before the lookups further down, since the legend group,
			// the model type and the draw-frame flag are fetched here but created nowhere in this
			// method.
			base.DefineProperties();
			DefinePieDonutProperties();
			DefinePieSchemeProperties();
			DefineLegendProperties();

			PropertyGroup propLegend = properties.GetPropertyGroup(sPropertyGroupLegend) ;
			// The property is the title of the legend, it can actually be either a label or just text
			PropertyRichLabel legendTitle = propLegend.GetPropertyRichLabel(PropLegendLabel) ;
			// Selects the AllGraphicalAttributes member of the rich label control's
			// ControlsWithDefaultValues flags for the legend title fetched from the legend group.
			legendTitle.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.AllGraphicalAttributes ;

			// the model type has to be overridden
			PropertyString propModelType = State.Properties[Model.PropModelType] as PropertyString ;
			// Assigned after base.DefineProperties has run, so sPie is the value left in the
			// shared model-type string. The as cast yields null if that entry is not a
			// PropertyString.
			propModelType.Value = sPie ;

			// PROPERTY: slice grouping type
			PropertyOptionList propPieType = new PropertyOptionList(PropPieType, this) ;
			propPieType.Description.ID = new ResourceID("PropPieType.Description", TaskTranslate);
			propPieType.GARRETRAOption = PieTypeParam ;
			// Each Add pairs a key constant with the code emitted for it (SIMPLE, GROUP, STACKED
			// or GRPSTK), a resource text and a new Bitmap copied from PieImageList. The image
			// indices 0 to 3 follow the Add order, so PieImageList needs at least four images or
			// the Images indexer throws.
			propPieType.Options.Add(PieTypeSimpleValue, "SIMPLE", new ResourceID("PropPieType.1", TaskTranslate), new Bitmap(PieImageList.Images[0]));
			propPieType.Options.Add(PieTypeGroupValue, "GROUP", new ResourceID("PropPieType.2", TaskTranslate), new Bitmap(PieImageList.Images[1]));
			propPieType.Options.Add(PieTypeStackedValue, "STACKED", new ResourceID("PropPieType.3", TaskTranslate), new Bitmap(PieImageList.Images[2]));
			propPieType.Options.Add(PieTypeGroupStackedValue, "GRPSTK", new ResourceID("PropPieType.4", TaskTranslate), new Bitmap(PieImageList.Images[3]));
			// The default is looked up by its key constant, whereas the lists below pick their
			// defaults by position. NullSelectionIsValid is false for this list only.
			propPieType.Value = propPieType.Options[PieTypeSimpleValue] ;
			propPieType.NullSelectionIsValid = false ;
			propPieType.Parameterizable = false ;
			// The handler is attached after the default has been assigned, so PropPieTypeChanged
			// is not yet subscribed when that assignment happens. The Condition expressions of the
			// group layout flag and the group count below read this list's value.
			propPieType.StateChanged += new StateChangedEventHandler(PropPieTypeChanged) ;
			State.Properties.Add(propPieType) ;

			PropertyOptionList propNumberBars = new PropertyOptionList(PropNumberBars, this) ;
			propNumberBars.Description.ID = new ResourceID("PropNumberBars.Description", TaskTranslate);
			// The empty GARRETRAOption gives no option name to emit with the chosen code. LEVELS=
			// and MIDPOINTS= carry their own equals sign, while DISCRETE has none.
			propNumberBars.GARRETRAOption = "" ;
			propNumberBars.Parameterizable = false ;
			propNumberBars.Options.Add("ONEBAR","DISCRETE", new ResourceID("PropNumberBars.1", TaskTranslate) );
			propNumberBars.Options.Add("ENTERBAR","LEVELS=", new ResourceID("PropNumberBars.2", TaskTranslate) );
			propNumberBars.Options.Add("SPECIFYBAR","MIDPOINTS=", new ResourceID("PropNumberBars.3", TaskTranslate) );
			// Index 0 is the first option added, ONEBAR with code DISCRETE.
			propNumberBars.Value = propNumberBars.Options[0] ;
			propNumberBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propNumberBars) ;

			// PROPERTY : orientation of the plot
			PropertyBool propDimension = new PropertyBool(PropDimension, this) ;
			// The three descriptions come from BaseGraphTaskTranslate, while the stored-process
			// description and category come from TaskTranslate.
			propDimension.Description.ID = new ResourceID("PropDimension.Description", BaseGraphTaskTranslate);
			propDimension.TrueDescription.ID = new ResourceID("PropDimension.TrueDescription", BaseGraphTaskTranslate) ;
			propDimension.FalseDescription.ID = new ResourceID("PropDimension.FalseDescription", BaseGraphTaskTranslate) ;
			propDimension.StoredProcessDescription.ID = new ResourceID("PropDimensionSP.Description", TaskTranslate) ;
			// Defaults to true, so PIE3D is the code until the flag is changed. With
			// FalseWhenDisabled set, the flag reports false when disabled, which selects PIE.
			propDimension.Value = true ;
			propDimension.TrueCode = "PIE3D" ;
			propDimension.FalseCode = "PIE" ;
			propDimension.AppendCRLFWhenFalse = false ;
			propDimension.AppendCRLFWhenTrue = false ;
			propDimension.GARRETRAOption = "" ;
			propDimension.FalseWhenDisabled = true ;
			propDimension.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propDimension) ;

			// PROPERTY : slice name settings
			PropertyOptionList propSliceName = new PropertyOptionList(PropSliceName, this) ;       
			propSliceName.Description.ID = new ResourceID("PropSliceName.Description", TaskTranslate);
			// Unlike the bare-code lists above, ShowEquals and ShowGARRETRAOption are both on
			// here, so the option name SLICE and an equals sign are shown together with the chosen
			// code.
			propSliceName.GARRETRAOption = "SLICE" ;
			propSliceName.ShowEquals = true ;
			propSliceName.ShowGARRETRAOption = true;
			propSliceName.Options.Add(PieSliceNameNoneValue, "NONE", new ResourceID("NameSlice.1", TaskTranslate)) ;
			propSliceName.Options.Add(PieSliceInsideValue, "INSIDE", new ResourceID("NameSlice.2", TaskTranslate)) ;
			propSliceName.Options.Add(PieSliceOutsideValue, "OUTSIDE", new ResourceID("NameSlice.3", TaskTranslate)) ;
			propSliceName.Options.Add(PieSliceArrowValue, "ARROW", new ResourceID("NameSlice.4", TaskTranslate)) ;
			// Index 2 is the third Add, OUTSIDE, so slice names default to outside. The percentage
			// list below defaults to index 0, NONE, and the statistic list again to index 2,
			// OUTSIDE.
			propSliceName.Value = propSliceName.Options[2] ;
			propSliceName.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propSliceName) ;

			// PROPERTY : slice percentage
			PropertyOptionList propSlicePercentage = new PropertyOptionList(PropSlicePercentage, this) ;       
			propSlicePercentage.Description.ID = new ResourceID("PropSlicePercentage.Description", TaskTranslate);
			// Reuses the same four keys, codes and NameSlice texts as the slice name list. Only
			// the option name PERCENT and the default differ, and the statistic list below differs
			// only by VALUE.
			propSlicePercentage.GARRETRAOption = "PERCENT" ;
			propSlicePercentage.ShowEquals = true ;
			propSlicePercentage.ShowGARRETRAOption = true;
			propSlicePercentage.Options.Add(PieSliceNameNoneValue, "NONE", new ResourceID("NameSlice.1", TaskTranslate)) ;
			propSlicePercentage.Options.Add(PieSliceInsideValue, "INSIDE", new ResourceID("NameSlice.2", TaskTranslate)) ;
			propSlicePercentage.Options.Add(PieSliceOutsideValue, "OUTSIDE", new ResourceID("NameSlice.3", TaskTranslate)) ;
			propSlicePercentage.Options.Add(PieSliceArrowValue, "ARROW", new ResourceID("NameSlice.4", TaskTranslate)) ;
			propSlicePercentage.Value = propSlicePercentage.Options[0] ;
			propSlicePercentage.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propSlicePercentage) ;

			// PROPERTY : slice statistic value
			PropertyOptionList propSliceStatVal = new PropertyOptionList(PropSliceStatVal, this) ;       
			propSliceStatVal.Description.ID = new ResourceID("PropSliceStatVal.Description", TaskTranslate);
			propSliceStatVal.GARRETRAOption = "VALUE" ;
			propSliceStatVal.ShowEquals = true ;
			propSliceStatVal.ShowGARRETRAOption = true;
			propSliceStatVal.Options.Add(PieSliceNameNoneValue, "NONE", new ResourceID("NameSlice.1", TaskTranslate)) ;
			propSliceStatVal.Options.Add(PieSliceInsideValue, "INSIDE", new ResourceID("NameSlice.2", TaskTranslate)) ;
			propSliceStatVal.Options.Add(PieSliceOutsideValue, "OUTSIDE", new ResourceID("NameSlice.3", TaskTranslate)) ;
			propSliceStatVal.Options.Add(PieSliceArrowValue, "ARROW", new ResourceID("NameSlice.4", TaskTranslate)) ;
			propSliceStatVal.Value = propSliceStatVal.Options[2] ;
			propSliceStatVal.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propSliceStatVal) ;

			// PROPERTY : Slice forming order
			PropertyBool propGroupedLayout = new PropertyBool(PropGroupedLayout, this) ;
			propGroupedLayout.Description.ID = new ResourceID("PropGroupedLayout.Description", BaseGraphTaskTranslate);
			propGroupedLayout.TrueDescription.ID = new ResourceID("PropGroupedLayout.TrueDescription", BaseGraphTaskTranslate) ;
			propGroupedLayout.FalseDescription.ID = new ResourceID("PropGroupedLayout.FalseDescription", BaseGraphTaskTranslate) ;
			propGroupedLayout.Value = true ;
			// True emits "ACROSS=" and false emits "DOWN=". No option name is set, so only the
			// keyword and its equals sign are written; the number follows it with no tab.
			propGroupedLayout.TrueCode = "ACROSS=" ;
			propGroupedLayout.FalseCode = "DOWN=" ;
			propGroupedLayout.TabCount = 0 ;
			propGroupedLayout.AppendCRLFWhenFalse = false ;
			propGroupedLayout.AppendCRLFWhenTrue = false ;
			// Builds an OR of two pOpList tests on the pie type list: PropPieType, a dot and
			// PieTypeGroupValue, then " | " and the same form with PieTypeGroupStackedValue. The
			// layout choice therefore applies only when the group or grouped-stacked type is
			// selected, not for simple or stacked.
			propGroupedLayout.Condition.SetExpression("pOpList:" + PropPieType + "." + PieTypeGroupValue + " | pOpList:" + PropPieType + "." + PieTypeGroupStackedValue, this) ;
			propGroupedLayout.GARRETRAOption = "" ;
			propGroupedLayout.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propGroupedLayout) ;
		
			// PROPERTY : group number
			PropertyInt propNumberGroup = new PropertyInt(PropNumberAcrossDown, this) ;       
			propNumberGroup.Description.ID = new ResourceID("PropNumberAcrossDown.Description", BaseGraphTaskTranslate);
			// Starts at 1, the lower bound. Min and Max keep the count within 1 to 10, and
			// IntLongValue validation is used for the entered value.
			propNumberGroup.Value = 1 ;
			propNumberGroup.Min = 1 ;
			propNumberGroup.Max = 10 ;
			propNumberGroup.GARRETRAOption = "" ;
			propNumberGroup.TabCount = 0 ;
			propNumberGroup.Validation = PropertyNumericBase.ValidationType.IntLongValue ;
			// Same condition string as the layout flag above, so the count and the ACROSS=/DOWN=
			// choice depend on the same two pie types.
			propNumberGroup.Condition.SetExpression("pOpList:" + PropPieType + "." + PieTypeGroupValue + " | pOpList:" + PropPieType + "." + PieTypeGroupStackedValue, this) ;
			propNumberGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Layout", TaskTranslate);
			State.Properties.Add(propNumberGroup) ;

			// PROPERTY : slice name location
			PropertyNull propNullSliceName1 = new PropertyNull(PropPieNameNull1, this) ;
			// Each PropertyNull is added with only its name. No value, description, code or
			// condition is set on it here. There are three each for slice name, percentage and
			// statistic and eight for layout, seventeen in all.
			State.Properties.Add(propNullSliceName1) ;
			// PROPERTY : slice name location
			PropertyNull propNullSliceName2 = new PropertyNull(PropPieNameNull2, this) ;
			State.Properties.Add(propNullSliceName2) ;
			// PROPERTY : slice name location
			PropertyNull propNullSliceName3 = new PropertyNull(PropPieNameNull3, this) ;
			State.Properties.Add(propNullSliceName3) ;


			// PROPERTY : percentage location
			PropertyNull propNullPcnt1 = new PropertyNull(PropPiePcntNull1, this) ;
			State.Properties.Add(propNullPcnt1) ;
			// PROPERTY : percentage location
			PropertyNull propNullPcnt2 = new PropertyNull(PropPiePcntNull2, this) ;
			State.Properties.Add(propNullPcnt2) ;
			// PROPERTY : percentage location
			PropertyNull propNullPcnt3 = new PropertyNull(PropPiePcntNull3, this) ;
			State.Properties.Add(propNullPcnt3) ;


			// PROPERTY : slice statistic location
			PropertyNull propNullSliceStat1 = new PropertyNull(PropPieStatNull1, this) ;
			State.Properties.Add(propNullSliceStat1) ;
			// PROPERTY : slice statistic location
			PropertyNull propNullSliceStat2 = new PropertyNull(PropPieStatNull2, this) ;
			State.Properties.Add(propNullSliceStat2) ;
			// PROPERTY : slice statistic location
			PropertyNull propNullSliceStat3 = new PropertyNull(PropPieStatNull3, this) ;
			State.Properties.Add(propNullSliceStat3) ;

			// PROPERTY : layout
			PropertyNull propNullLayout1 = new PropertyNull(PropPieLayoutNull1, this) ;
			State.Properties.Add(propNullLayout1) ;
			// PROPERTY : layout
			PropertyNull propNullLayout2 = new PropertyNull(PropPieLayoutNull2, this) ;
			State.Properties.Add(propNullLayout2) ;
			// PROPERTY : layout
			PropertyNull propNullLayout3 = new PropertyNull(PropPieLayoutNull3, this) ;
			State.Properties.Add(propNullLayout3) ;
			// PROPERTY : layout
			PropertyNull propNullLayout4 = new PropertyNull(PropPieLayoutNull4, this) ;
			State.Properties.Add(propNullLayout4) ;
			// PROPERTY : layout
			PropertyNull propNullLayout5 = new PropertyNull(PropPieLayoutNull5, this) ;
			State.Properties.Add(propNullLayout5) ;
			// PROPERTY : layout
			PropertyNull propNullLayout6 = new PropertyNull(PropPieLayoutNull6, this) ;
			State.Properties.Add(propNullLayout6) ;
			// PROPERTY : layout
			PropertyNull propNullLayout7 = new PropertyNull(PropPieLayoutNull7, this) ;
			State.Properties.Add(propNullLayout7) ;
			// PROPERTY : layout
			PropertyNull propNullLayout8 = new PropertyNull(PropPieLayoutNull8, this) ;
			State.Properties.Add(propNullLayout8) ;
		
			// Fetched rather than created, so the draw-frame flag must come from the inherited
			// settings defined above.
			PropertyBool propDrawFrame = properties[PropDrawFrame] as PropertyBool ;
			propDrawFrame.Value = false ;
			// The literal condition false never holds. With HideWhenConditionFalse set, the frame
			// setting stays hidden with the false value assigned just above.
			propDrawFrame.Condition.SetExpression("false", this) ;
			propDrawFrame.HideWhenConditionFalse = true ;

			// WIZARD PROPERTIES:
			PropertyBool propIsWizardView = new PropertyBool(PropertyWizardIsWizardView, this) ;
			// Unlike the pie type list, the handler is subscribed before the default is assigned,
			// so WizardIsWizardViewChanged is already attached when Value is set. The three
			// location lists at the end attach their handlers before their defaults in the same
			// way.
			propIsWizardView.StateChanged +=new StateChangedEventHandler(WizardIsWizardViewChanged);
			propIsWizardView.Value = false;
			propIsWizardView.Parameterizable = false;
			State.Properties.Add(propIsWizardView) ;

			PropertyOptionList propDisplayVariable = new PropertyOptionList(PropertyWizardDisplayVariable, this) ;       
			propDisplayVariable.Description.ID = new ResourceID("PropColumnToChartVar_Wiz.Description", TaskTranslate);
			propDisplayVariable.MutuallyExclusive = true ;
			propDisplayVariable.StateChanged += new StateChangedEventHandler(WizardColumnToChartVarChanged);
			// Options are filled from the model's variable collection rather than added one by
			// one. MutuallyExclusive is set here, as on every variable list in this wizard group.
			propDisplayVariable.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
			propDisplayVariable.Parameterizable = false;
			State.Properties.Add(propDisplayVariable) ;

			PropertyOptionList propChartByVariable = new PropertyOptionList(PropertyWizardPieSizeVariable, this) ;       
			propChartByVariable.Description.ID = new ResourceID("PropSliceSizeVar_Wiz.Description", TaskTranslate);
			propChartByVariable.StateChanged += new StateChangedEventHandler(WizardSliceSizeVarChanged);
			propChartByVariable.MutuallyExclusive = true ;
			// Although stored in propChartByVariable, this list is registered under
			// PropertyWizardPieSizeVariable and reports to WizardSliceSizeVarChanged. The two
			// Variable.Groups flags are combined by bitwise OR into one filter value.
			propChartByVariable.Options.VariableFilter = Variable.Groups.Numeric | Variable.Groups.SummaryStatistics ;
			propChartByVariable.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
			propChartByVariable.Parameterizable = false;
			State.Properties.Add(propChartByVariable) ;

			PropertyBool propGroupByValue = new PropertyBool(PropertyWizardEnableGroupByVar, this) ;
			propGroupByValue.Description.ID = new ResourceID("PropEnableGroupByVarWiz.Description",TaskTranslate);
			propGroupByValue.StateChanged +=new StateChangedEventHandler(WizardEnableGroupByVarChanged);
			propGroupByValue.Value = false;
			// Starts false and reads false while disabled. The group-by variable list below
			// depends on this switch through a pBool test.
			propGroupByValue.FalseWhenDisabled = true;
			propGroupByValue.Parameterizable = false;
			State.Properties.Add(propGroupByValue) ;


			PropertyOptionList propGroupByVariable = new PropertyOptionList(PropertyWizardGroupByVar, this) ;
			propGroupByVariable.Description.ID = new ResourceID("PropGroupByVarWiz.Description", TaskTranslate);
			propGroupByVariable.StateChanged +=new StateChangedEventHandler(WizardGroupByVarChanged);
			propGroupByVariable.MutuallyExclusive = true ;
			propGroupByVariable.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
			// The pBool prefix followed by the switch's name makes the list depend on that
			// boolean's current value.
			propGroupByVariable.Condition.SetExpression("pBool:" + PropertyWizardEnableGroupByVar, this);
			propGroupByVariable.Parameterizable = false;
			State.Properties.Add(propGroupByVariable) ;


			PropertyBool propEnableStackByValue = new PropertyBool(PropertyWizardEnableStackByVar, this) ;
			propEnableStackByValue.Description.ID = new ResourceID("PropEnableStackByVarWiz.Description", TaskTranslate);
			propEnableStackByValue.StateChanged +=new StateChangedEventHandler(WizardEnableStackVarChanged);
			propEnableStackByValue.Value = false ;
			propEnableStackByValue.Parameterizable = false;
			State.Properties.Add(propEnableStackByValue) ;


			PropertyOptionList propStackByVariable = new PropertyOptionList(PropertyWizardStackByVar, this) ;
			propStackByVariable.Description.ID = new ResourceID("PropStackByVarWiz.Description", TaskTranslate);
			propStackByVariable.StateChanged +=new StateChangedEventHandler(WizardStackByVarChanged);
			propStackByVariable.MutuallyExclusive = true ;
			propStackByVariable.Options.StateObjectsToPopulateFrom.Add(State.Model.State.Variables);
			// The same pBool test as for the group-by list, here wrapped in parentheses.
			propStackByVariable.Condition.SetExpression("(pBool:" + PropertyWizardEnableStackByVar + ")", this);
			propStackByVariable.Parameterizable = false;
			State.Properties.Add(propStackByVariable) ;

			PropertyBool propEnableChartByVar = new PropertyBool(PropertyWizardEnableChartByVar, this) ;
			propEnableChartByVar.Description.ID = new ResourceID("PropEnableChartByVarWiz.Description", TaskTranslate);	
			propEnableChartByVar.Value = false;
			propEnableChartByVar.StateChanged +=new StateChangedEventHandler(WizardEnableChartByVarChanged);
			propEnableChartByVar.Parameterizable = false;
			State.Properties.Add(propEnableChartByVar) ;
			 
			// This text field and the button below share the pBool condition on the chart-by
			// switch. Neither has a change handler, unlike the other wizard settings.
			PropertyString propChartByVarGarretraEdit = new PropertyString(PropertyWizardEnableChartByVarGarretraEdit, this) ;
			propChartByVarGarretraEdit.Description.ID = new ResourceID("PropChartByVarGarretraStringEdit_Wiz.Description", TaskTranslate);
			propChartByVarGarretraEdit.Condition.SetExpression("pBool:"+ PropertyWizardEnableChartByVar, this);
			propChartByVarGarretraEdit.Parameterizable = false;
			State.Properties.Add(propChartByVarGarretraEdit) ;


			PropertyNull propChartByVarButton = new PropertyNull(PropertyWizardEnableChartByVarGarretraButton, this) ;
			propChartByVarButton.Description.ID = new ResourceID("PropMultipleChartByVarGarretraButtonWiz.Description", TaskTranslate);
			propChartByVarButton.Condition.SetExpression("pBool:" + PropertyWizardEnableChartByVar, this);
			State.Properties.Add(propChartByVarButton) ;

			PropertyBool wizShowSliceName = new PropertyBool(PropertyWizardShowSliceName, this) ;
			wizShowSliceName.Description.ID = new ResourceID("PropShowSliceNameWiz.Description", TaskTranslate);	
			// Defaults show slice names and statistic values and hide percentages. Each location
			// list at the end is conditioned on its matching show flag.
			wizShowSliceName.Value = true;
			wizShowSliceName.StateChanged +=new StateChangedEventHandler(WizardShowSliceNameWizChanged);
			wizShowSliceName.Parameterizable = false;
			State.Properties.Add(wizShowSliceName) ;

			PropertyBool wizShowPercentage = new PropertyBool(PropertyWizardShowPercentage, this) ;
			wizShowPercentage.Description.ID = new ResourceID("PropShowPercentageWiz.Description", TaskTranslate);
			wizShowPercentage.Value = false;
			wizShowPercentage.StateChanged +=new StateChangedEventHandler(WizardShowPercentageWizChanged);
			wizShowPercentage.Parameterizable = false;
			State.Properties.Add(wizShowPercentage) ;

			PropertyBool wizShowSliceStatisticValue = new PropertyBool(PropertyWizardShowSliceStatisticValue, this) ;
			wizShowSliceStatisticValue.Description.ID = new ResourceID("PropShowSliceStatisticValueWiz.Description", TaskTranslate);
			wizShowSliceStatisticValue.Value = true;
			wizShowSliceStatisticValue.StateChanged +=new StateChangedEventHandler(WizardShowSliceStatisticValueWizChanged);
			wizShowSliceStatisticValue.Parameterizable = false;
			State.Properties.Add(wizShowSliceStatisticValue) ;

			PropertyOptionList propSliceNameLocation = new PropertyOptionList(PropertyWizardSliceNameLocation, this) ;
			propSliceNameLocation.Description.ID = new ResourceID("PropSliceNameWiz.Description", TaskTranslate);	
			// The wizard location lists have no NONE option, since hiding is left to the show
			// flags. With three options, OUTSIDE sits at index 1 here rather than index 2 as in
			// the four-option lists.
			propSliceNameLocation.Options.Add(PieSliceInsideValue, "INSIDE", new ResourceID("NameSlice.2", TaskTranslate));
			propSliceNameLocation.Options.Add(PieSliceOutsideValue, "OUTSIDE", new ResourceID("NameSlice.3", TaskTranslate));
			propSliceNameLocation.Options.Add(PieSliceArrowValue, "ARROW", new ResourceID("NameSlice.4", TaskTranslate));
			propSliceNameLocation.Condition.SetExpression("(pBool:" + PropertyWizardShowSliceName + ")", this);
			propSliceNameLocation.StateChanged +=new StateChangedEventHandler(WizardSliceNameWizChanged);
			propSliceNameLocation.Parameterizable = false;
			State.Properties.Add(propSliceNameLocation) ;
			// Assigned only after the list is added and WizardSliceNameWizChanged is subscribed,
			// so index 1, OUTSIDE, is set on a registered property.
			propSliceNameLocation.Value = propSliceNameLocation.Options[1];

			PropertyOptionList propPercentageLocation = new PropertyOptionList(PropertyWizardPercentageLocation, this) ;
			propPercentageLocation.Description.ID = new ResourceID("PropSlicePercentageWiz.Description", TaskTranslate);	
			propPercentageLocation.Options.Add(PieSliceInsideValue, "INSIDE", new ResourceID("NameSlice.2", TaskTranslate));
			propPercentageLocation.Options.Add(PieSliceOutsideValue, "OUTSIDE", new ResourceID("NameSlice.3", TaskTranslate));
			propPercentageLocation.Options.Add(PieSliceArrowValue, "ARROW", new ResourceID("NameSlice.4", TaskTranslate));
			propPercentageLocation.Condition.SetExpression("(pBool:" + PropertyWizardShowPercentage + ")", this);
			propPercentageLocation.StateChanged +=new StateChangedEventHandler(WizardSlicePercentageWizChanged);
			propPercentageLocation.Parameterizable = false;
			State.Properties.Add(propPercentageLocation) ;
			// Same order as the slice name location: add, then default to index 1, OUTSIDE.
			propPercentageLocation.Value = propPercentageLocation.Options[1];

			PropertyOptionList propSliceStatValLocation = new PropertyOptionList(PropertyWizardSliceStatisticValueLocation, this) ;
			propSliceStatValLocation.Description.ID = new ResourceID("PropSliceStatValWiz.Description", TaskTranslate);	
			propSliceStatValLocation.Options.Add(PieSliceInsideValue, "INSIDE", new ResourceID("NameSlice.2", TaskTranslate));
			propSliceStatValLocation.Options.Add(PieSliceOutsideValue, "OUTSIDE", new ResourceID("NameSlice.3", TaskTranslate));
			propSliceStatValLocation.Options.Add(PieSliceArrowValue, "ARROW", new ResourceID("NameSlice.4", TaskTranslate));
			propSliceStatValLocation.Condition.SetExpression("(pBool:" + PropertyWizardShowSliceStatisticValue + ")", this);
			propSliceStatValLocation.StateChanged +=new StateChangedEventHandler(WizardSliceStatValWizChanged);
			propSliceStatValLocation.Parameterizable = false;
			State.Properties.Add(propSliceStatValLocation) ;
			// Index 1 again selects OUTSIDE, matching the OUTSIDE default of the four-option
			// statistic list above.
			propSliceStatValLocation.Value = propSliceStatValLocation.Options[1];
		}
	}
	#region End class
  #endregion // End class
}
