/*
 * Holds the string keys the graph tasks and their panels use to find properties and to write
 * option values. Model holds the model-type key. This half of BaseGraphModel holds the legend,
 * frame, dimension and bar-count keys, the pie type and slice-text values, the state objects that
 * pick pie layout samples, and the wizard-view property names.
 */
namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>The names of the model-level properties that every graph has.</summary>
	public static class Model
	{
		/// <summary>
		/// Key of the property that names the model type.
		/// </summary>
		public const string PropModelType = "ModelType";
	}

	/// <summary>
	/// The names of the shared graph properties and of the pie options, as the graph tasks and
	/// their panels look them up.
	/// </summary>
	public partial class BaseGraphModel
	{
		/// <summary>
		/// Lookups use the string value "PropLegendGroup", not the constant's name.
		/// </summary>
		public const string sPropertyGroupLegend = "PropLegendGroup";
		public const string PropLegendLabel = "PropLegendLabel";
		public const string PropDrawFrame = "PropDrawFrame";
		public const string PropDimension = "PropDimension";
		/// <summary>
		/// Key of the number-of-bars property.
		/// </summary>
		public const string PropNumberBars = "PropNumberBars";

		// The pie graph: its model type, its kinds and the places of the slice texts.
		public const string sPie = "Pie";
		public const string PropPieType = "PropPieType";
		public const string PieTypeParam = "";
		/// <summary>
		/// Pie kind values: simple, grouped, stacked, and GRPSTK for grouped and stacked together.
		/// </summary>
		public const string PieTypeSimpleValue = "SIMPLE";
		public const string PieTypeGroupValue = "GROUP";
		public const string PieTypeStackedValue = "STACKED";
		public const string PieTypeGroupStackedValue = "GRPSTK";
		/// <summary>
		/// Placement values for each slice text: none, on the slice, outside it, or outside with an
		/// arrow.
		/// </summary>
		public const string PieSliceNameNoneValue = "NOSLICE";
		public const string PieSliceInsideValue = "ONSLICE";
		public const string PieSliceOutsideValue = "OUTSIDE";
		public const string PieSliceArrowValue = "ARROWSLICE";
		/// <summary>
		/// Keys of the three slice texts; each one takes one of the placement values above.
		/// </summary>
		public const string PropSliceName = "PropSliceName";
		public const string PropSlicePercentage = "PropSlicePercentage";
		public const string PropSliceStatVal = "PropSliceStatVal";
		/// <summary>
		/// Keys of the grouped pie layout and of how many pies go across or down.
		/// </summary>
		public const string PropGroupedLayout = "PropGroupedLayout";
		public const string PropNumberAcrossDown = "PropNumberAcrossDown";

		// The state objects whose conditions pick the pie layout samples.
		public const string PropPieNameNull1 = "PropNull1_PieNamePB";
		public const string PropPieNameNull2 = "PropNull2_PieNamePB";
		public const string PropPieNameNull3 = "PropNull3_PieNamePB";
		public const string PropPiePcntNull1 = "PropNull1_PiePcntPB";
		public const string PropPiePcntNull2 = "PropNull2_PiePcntPB";
		public const string PropPiePcntNull3 = "PropNull3_PiePcntPB";
		public const string PropPieStatNull1 = "PropNull1_PieStatPB";
		public const string PropPieStatNull2 = "PropNull2_PieStatPB";
		public const string PropPieStatNull3 = "PropNull3_PieStatPB";
		public const string PropPieLayoutNull1 = "PropNull1_PieLayoutPB";
		public const string PropPieLayoutNull2 = "PropNull2_PieLayoutPB";
		public const string PropPieLayoutNull3 = "PropNull3_PieLayoutPB";
		public const string PropPieLayoutNull4 = "PropNull4_PieLayoutPB";
		public const string PropPieLayoutNull5 = "PropNull5_PieLayoutPB";
		public const string PropPieLayoutNull6 = "PropNull6_PieLayoutPB";
		public const string PropPieLayoutNull7 = "PropNull7_PieLayoutPB";
		public const string PropPieLayoutNull8 = "PropNull8_PieLayoutPB";

		// The properties behind the wizard view of the pie and bar graphs.
		public const string PropertyWizardIsWizardView = "Properites_IsWizardView";
		public const string PropertyWizardDisplayVariable = "Properties_ColumnToChartVar_Wiz";
		public const string PropertyWizardPieSizeVariable = "Properties_SliceSizeVar_Wiz";
		public const string PropertyWizardGroupByVar = "Properties_GroupByVar_Wiz";
		public const string PropertyWizardStackByVar = "Properties_StackByVar_Wiz";
		public const string PropertyWizardEnableChartByVar = "Properties_EnableChartByVar_Wiz";
		public const string PropertyWizardEnableGroupByVar = "Properties_EnableGroupByVar_Wiz";
		public const string PropertyWizardEnableStackByVar = "Properties_EnableStackByVar_Wiz";
		/// <summary>
		/// Edit box and button keys for choosing the chart-by variable in the wizard.
		/// </summary>
		public const string PropertyWizardEnableChartByVarGarretraEdit = "Properties_ChartByVarGarretraStringEdit_Wiz";
		public const string PropertyWizardEnableChartByVarGarretraButton = "Properties_MultipleChartByVarGarretraButton_Wiz";
		/// <summary>
		/// Keys of the wizard's show-slice-text switches, followed by the keys of their placements.
		/// </summary>
		public const string PropertyWizardShowSliceName = "Properties_ShowSliceName_Wiz";
		public const string PropertyWizardShowPercentage = "Properties_ShowPercentage_Wiz";
		public const string PropertyWizardShowSliceStatisticValue = "Properties_ShowSliceStatisticValue_Wiz";
		public const string PropertyWizardSliceNameLocation = "Properties_SliceName_Wiz";
		public const string PropertyWizardPercentageLocation = "Properties_SlicePercentage_Wiz";
		public const string PropertyWizardSliceStatisticValueLocation = "Properties_SliceStatVal_Wiz";
	}
}
