/*
 * Analysis-variable properties that, on each call to AddStatistic, build a single-choice list of
 * summary statistics and append it to the variable's properties. OnAdditionalVarAdded, part of
 * IRoleControlVariableProperties, just delegates to AddStatistic.
 */
using System;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	public class AnalysisVariableProperties : VariableProperties , IRoleControlVariableProperties
	{
		public AnalysisVariableProperties(string name, string varName, TaskModel model) : base(name, varName, model)
		{
		}

		public void AddStatistic()
		{
			// A new list is built on every call, so two calls append two separate statistic lists
			// to Properties.
			PropertyOptionList stat = new PropertyOptionList();
			stat.Model = Model;

			stat.MutuallyExclusive = true;
			// Each option passes its key as both of the first two arguments, and its description
			// resource ID is the key plus ".Description". Sum alone gets the fourth argument true.
			stat.Options.Add("Sum", "Sum", new ResourceID("Sum.Description", Model.Translatable), true);
			stat.Options.Add("Mean", "Mean", new ResourceID("Mean.Description", Model.Translatable));
			stat.Options.Add("N", "N", new ResourceID("N.Description", Model.Translatable));
			stat.Options.Add("RowPctN", "RowPctN", new ResourceID("RowPctN.Description", Model.Translatable));
			stat.Options.Add("ColPctN", "ColPctN", new ResourceID("ColPctN.Description", Model.Translatable));
			stat.Options.Add("PctN", "PctN", new ResourceID("PctN.Description", Model.Translatable));
			stat.Options.Add("RowPctSum", "RowPctSum", new ResourceID("RowPctSum.Description", Model.Translatable));
			stat.Options.Add("ColPctSum", "ColPctSum", new ResourceID("ColPctSum.Description", Model.Translatable));
			stat.Options.Add("PctSum", "PctSum", new ResourceID("PctSum.Description", Model.Translatable));
			stat.Options.Add("Max", "Max", new ResourceID("Max.Description", Model.Translatable));
			stat.Options.Add("Min", "Min", new ResourceID("Min.Description", Model.Translatable));
			stat.Options.Add("Range", "Range", new ResourceID("Range.Description", Model.Translatable));
			stat.Options.Add("Median", "Median", new ResourceID("Median.Description", Model.Translatable));
			stat.Options.Add("NMiss", "NMiss", new ResourceID("NMiss.Description", Model.Translatable));
			stat.Options.Add("Var", "Var", new ResourceID("Var.Description", Model.Translatable));
			stat.Options.Add("StdDev", "StdDev", new ResourceID("StdDev.Description", Model.Translatable));

			// Setting MinSelections to 1 together with MutuallyExclusive means exactly one
			// statistic is expected.
			stat.MinSelections = 1;

			// Nothing removes an earlier list before this add.
			Properties.Add(stat);
		}

		public void OnAdditionalVarAdded()
		{
			AddStatistic();
		}

	}
}
