/*
 * Defines the names of the task's stored properties and private helpers that read the task's
 * current state: the time-series and time ID roles and selected property values. The helpers
 * return strings, or a whole percentage, for use elsewhere in the class. Each role helper looks
 * only at the first assigned variable and returns an empty string when the role has none. Time ID
 * names are delegated to TimeIDProperties, which is passed this model.
 */
namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    using System;
    using System.Globalization;
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.Shared.AddIns;
    using GARRETRA.EG.Tasks.CommonTaskClasses;

	public partial class ARIMAForecastingModel : TaskModel
	{

		/// <summary>
		/// Member names serve as string keys into State.Properties through ToString, as in
		/// GetPercent, and GetExistingTimeInterval spells one out as a literal, so renaming a
		/// member changes which property is looked up.
		/// </summary>
		public enum Properties
		{
			Properties_CreateNewTimeID,
			Properties_CreateNewTimeIDName,
			Properties_CreateNewTimeIDMethod,
			Properties_CreateNewTimeIDVarFrag,
			Properties_TimeIDVarFrag,
			Properties_TimeInterval,
			Properties_PerformDifference,
			Properties_DifferencingLags,
			Properties_ShowActualValuesPlot,
			Properties_NumLags,
			Properties_NumLagsFrag,
			Properties_SaveCorrelations,
			Properties_SuppressID,
			Properties_StationarityTests,
			Properties_StationarityTestsFrag,
			Properties_SeasonalLagGarretraLabel,
			Properties_SeasonalLag,
			Properties_AutoregressiveOrdersGarretraLabel,
			Properties_AutoregressiveOrders,
			Properties_AutoregressiveOrdersExampleGarretraLabel,
			Properties_PerformEstimationStep,
			Properties_EstimationFrag,
			Properties_ModelDefinitionGarretraPlainGroupBox,
			Properties_AutoregressiveGarretraPlainGroupBox,
			Properties_ARFactors,
			Properties_MovingAverageGarretraPlainGroupBox,
			Properties_MAFactors,
			Properties_EstimationMethodGarretraLabel,
			Properties_EstimationMethod,
			Properties_MaxIterationsGarretraLabel,
			Properties_MaxIterations,
			Properties_PlotAutocorrelations,
			Properties_DropMeanTerm,
			Properties_SaveParameterEstimates,
			Properties_SaveDiagnosticStatistics,
			Properties_SaveModelEstimates,
			Properties_SpecifyDatasetNames,
			Properties_SuppressDisplayedEstimationOutput,
			Properties_PerformForecastStep,
			Properties_ForecastingFrag,
			Properties_TimeIntervalGarretraPlainGroupBox,
			Properties_TimeUnitsPerIntervalGarretraLabel,
			Properties_TimeUnitsPerInterval,
			Properties_ForecastIntervalsGarretraLabel,
			Properties_ForecastIntervals,
			Properties_ConfidenceLevelGarretraLabel,
			Properties_ConfidenceLevel,
			Properties_ForecastingPlotsGarretraPlainGroupBox,
			Properties_ShowForecastDataPlot,
			Properties_ForecastDataPlotOptionsGarretraPlainGroupBox,
			Properties_IncludeActualAndOneStep,
			Properties_ConfidenceLimitsOfForecasts,
			Properties_ConfidenceLimitsOfPredictions,
			Properties_ShowResidualsPlot,
			Properties_LimitActualDataShown,
			Properties_IntervalsToShow,
			Properties_IntervalsToShowLabel,
			Properties_SaveForecasts,
			Properties_SuppressDisplayedForecastingOutput
		};

		private int GetPercent() 
		{
			// The property must be a PropertyConfidenceLevel; any other type makes the as cast
			// give null, and reading ValueAsString then throws.
			PropertyConfidenceLevel pConfidenceLevel = State.Properties[ARIMAForecastingModel.Properties.Properties_ConfidenceLevel.ToString()] as PropertyConfidenceLevel;
			// The level is parsed with invariant culture, so a "." decimal point is expected in
			// any locale. The result is the level in percent, the suffix of PROC ARIMA's limit
			// variables: "0.95" gives 95 (L95, U95). The cast truncates, so "0.975" gives 97.
			return (int)((Convert.ToDouble(pConfidenceLevel.ValueAsString, NumberFormatInfo.InvariantInfo))*100);
		}

		private string GetTimeSeriesVar()
		{
			Role role = State.Roles["RoleTIMESERIES"];
			// Only the first time-series variable counts; an unassigned role gives an empty string
			// rather than null.
			if(role.Variables.Count > 0)
				return role.Variables[0].CodeStringForStatement;
			return string.Empty;
		}

		private string GetTimeIdVar() 
		{
            // The name comes from TimeIDProperties, which receives the whole model and so can read
            // any of its state.
            return TimeIDProperties.getTimeIDvarName(this);
		}

		private string GetTimeIdVarRaw() 
		{
            // Same source as GetTimeIdVar, through the raw variant of the TimeIDProperties lookup.
            return TimeIDProperties.getTimeIDvarNameRaw(this);
		}

		private string GetTimeIdFormat()
		{
			Role role = State.Roles["RoleTimeID"];
			// Returns the format of the first time ID variable, or empty when no time ID is
			// assigned.
			if(role.Variables.Count > 0)
				return role.Variables[0].Format;
			return string.Empty;
		}

		private string GetStartingTimeInterval() 
		{
			Role role = State.Roles["RoleTimeID"];
			// A starting interval exists only for a new (pseudo) time ID. Any other class, or no
			// time ID at all, yields an empty string.
			if(role.Variables.Count > 0 && role.Variables[0].Class == Variable.VariableClasses.Pseudo) 
			{
				string strName = role.Variables[0].Name;
				// Per-variable property groups are keyed by variable name; a missing group yields
				// an empty string.
				PropertyGroup pg = role.VariableProperties[strName];
				if(pg != null) 
				{
					// The interval text sits in the nested PropStartingGroup group, under
					// PropDateIntervalString.
					return pg.Properties.GetPropertyGroup("PropStartingGroup").GetPropertyString("PropDateIntervalString").Value;
				}
				else
					return string.Empty;
			}
			return string.Empty;
		}

		private string GetExistingTimeInterval() 
		{
			// The literal key matches Properties.Properties_TimeInterval.
			PropertyOptionList pol = State.Properties.GetPropertyOptionList("Properties_TimeInterval");
			// Returns the GARRETRA option text of the selected item, not its display text.
			return pol.Value.GARRETRAOption;
		}

		private string GetTimeIDNoValidityCheck() 
		{
			// Unlike GetTimeIdVar, this reads the role directly and returns the first variable's
			// CodeName, or empty when none is assigned.
			Role role = State.Roles["RoleTimeID"];
			if(role.Variables.Count > 0)
				return role.Variables[0].CodeName;
			return string.Empty;
		}

		/// <summary>
		/// STAThread runs the entry thread in a single-threaded COM apartment; the method body is
		/// empty.
		/// </summary>
		[STAThread]
		static void Main() 
		{
		}
	}
}
