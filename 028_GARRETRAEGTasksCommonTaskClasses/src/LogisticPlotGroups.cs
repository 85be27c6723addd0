using System;
using System.Text;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// The common part of the diagnostic plot groups of a binary response model: one check box per
	/// statistic and axis, in the group "Properties_&lt;Kind&gt;Plots", each plot the statistic
	/// (a column of the OUTPUT data) against the predicted probability, each independent variable,
	/// or the observation number (_index_). Every plot has its two custom code places,
	/// "Plots_Before_&lt;Kind&gt;&lt;Stat&gt;Vs&lt;Axis&gt;" and
	/// "Plots_&lt;Kind&gt;&lt;Stat&gt;Vs&lt;Axis&gt;_BeforeSemicolon".
	/// </summary>
	public abstract class DiagnosticPlotsPropertyGroup : PlotsPropertyGroup
	{
		/// <summary>The axes a statistic is plotted against, in the order the plots are written.</summary>
		protected static readonly string[] Axes = { "PredY", "Indep", "Case" };

		private string		_kind;
		private string[]	_stats;

		/// <param name="kind">"Residual" or "Influence".</param>
		/// <param name="stats">The statistics' short names (e.g. "Dev").</param>
		protected DiagnosticPlotsPropertyGroup(string name, TaskModel model, string kind, string[] stats) : base(name, model)
		{
			_kind = kind;
			_stats = stats;
			ShowVrefOption = kind == "Residual";

			PropertyGroup group = new PropertyGroup("Properties_" + kind + "Plots", this);
			group.Description.ID = new ResourceID(kind + "Plots.Description", Translate);
			group.Parameterizable = false;
			Properties.Add(group);

			foreach (string stat in stats)
			{
				foreach (string axis in Axes)
				{
					PropertyBool plot = new PropertyBool("Properties_" + stat + "Vs" + axis, group);
					plot.Description.ID = new ResourceID(kind + "." + stat + "Vs" + axis, Translate);
					plot.Parameterizable = false;
					plot.Value = false;
					// A plot that is shut off (e.g. the response is not binary) writes nothing.
					plot.FalseWhenDisabled = true;
					if (axis == "Indep")
						plot.Condition.SetExpression("role:RoleINDEP.count > 0", model);
					group.Properties.Add(plot);

					string piece = kind + stat + "Vs" + axis;
					if (model.State.CustomCode["Plots_Before_" + piece] == null)
					{
						model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_" + piece, model));
						model.State.CustomCode.Add(new CustomCodePiece("Plots_" + piece + "_BeforeSemicolon", model));
					}
				}
			}
		}

		/// <summary>The columns of the OUTPUT data that hold the statistic (several for DFBETAS).</summary>
		protected abstract string[] StatisticColumns(string stat);

		private void AppendPlot(StringBuilder code, string piece)
		{
			CustomCodeCollection custom = Model.State.CustomCode;
			code.Append(GARRETRACode(0));
			code.Append(custom["Plots_Before_" + piece].Code);
			code.Append(GARRETRACode(1));
			code.Append(custom["Plots_" + piece + "_BeforeSemicolon"].Code);
			code.Append(GARRETRACode(2));
		}

		/// <summary>
		/// The RUN groups of the plots that are on: for each statistic, against the predicted
		/// probability, then each independent variable, then the observation number.
		/// </summary>
		public override string GARRETRACode()
		{
			StringBuilder code = new StringBuilder();
			if (!Enabled || Model == null)
				return string.Empty;
			PropertyGroup group = GetPropertyGroup("Properties_" + _kind + "Plots");
			Role dep = Model.State.Roles["RoleDEP"];
			string response = dep != null && dep.Variables.Count > 0 ? dep.Variables[0].CodeStringForLiteralQuoted : string.Empty;
			VarZForCodeStatement = string.Empty;
			foreach (string stat in _stats)
			{
				string statLabel = string.Format(TaskString(_kind + "." + stat + ".Label"), response);
				foreach (string axis in Axes)
				{
					if (!group.GetPropertyBool("Properties_" + stat + "Vs" + axis).Value)
						continue;
					string[] axisVars;
					string[] axisLabels;
					if (axis == "PredY")
					{
						axisVars = new string[] { "_predicted1" };
						axisLabels = new string[] { string.Format(TaskString("Plots.PredictedLabel"), response) };
					}
					else if (axis == "Case")
					{
						axisVars = new string[] { "_index_" };
						axisLabels = new string[] { TaskString("Plots.CaseLabel") };
					}
					else
					{
						VariableCollection indep = Model.State.Roles["RoleINDEP"].Variables;
						axisVars = new string[indep.Count];
						axisLabels = new string[indep.Count];
						for (int i = 0; i < indep.Count; i++)
						{
							axisVars[i] = indep[i].CodeStringForStatement;
							axisLabels[i] = string.Empty;
						}
					}
					foreach (string column in StatisticColumns(stat))
					{
						for (int i = 0; i < axisVars.Length; i++)
						{
							VarXForCodeStatement = column;
							VarXCodeLabel = statLabel;
							VarYForCodeStatement = axisVars[i];
							VarYCodeLabel = axisLabels[i];
							string against = axisLabels[i].Length > 0 ? axisLabels[i] : axisVars[i];
							PlotDescription = string.Format(TaskString("Plots.Description"), statLabel, against);
							_plotsDescriptions.Add(PlotDescription);
							AppendPlot(code, _kind + stat + "Vs" + axis);
						}
					}
				}
			}
			return code.ToString();
		}
	}


	/// <summary>
	/// Residual plots of a binary response model: deviance, Pearson chi-square, and the deletion
	/// differences of deviance and chi-square.
	/// </summary>
	public class ResidualPlotsPropertyGroup2 : DiagnosticPlotsPropertyGroup
	{
		public ResidualPlotsPropertyGroup2(string name, TaskModel model)
			: base(name, model, "Residual", new string[] { "Dev", "Pearson", "DiffDev", "DiffChi" })
		{
		}

		protected override string[] StatisticColumns(string stat)
		{
			switch (stat)
			{
				case "Dev":		return new string[] { "_resdev1" };
				case "Pearson":	return new string[] { "_reschi1" };
				case "DiffDev":	return new string[] { "_difdev1" };
				default:		return new string[] { "_difchisq1" };
			}
		}
	}


	/// <summary>
	/// Influence plots of a binary response model: the standardized changes of the estimates
	/// (one plot per independent variable's DFBETAS column), the leverage and the confidence
	/// interval displacement C.
	/// </summary>
	public class InfluencePlotsPropertyGroup2 : DiagnosticPlotsPropertyGroup
	{
		public InfluencePlotsPropertyGroup2(string name, TaskModel model)
			: base(name, model, "Influence", new string[] { "DFBeta", "Lev", "Ci" })
		{
		}

		/// <summary>DFBETAS: _dfbetas1 to _dfbetasN, one per independent variable (_dfbetas0 is the intercept's).</summary>
		protected override string[] StatisticColumns(string stat)
		{
			switch (stat)
			{
				case "Lev":	return new string[] { "_h1" };
				case "Ci":	return new string[] { "_c1" };
			}
			int count = Model.State.Roles["RoleINDEP"].Variables.Count;
			string[] columns = new string[count];
			for (int i = 0; i < count; i++)
				columns[i] = "_dfbetas" + (i + 1);
			return columns;
		}
	}


	/// <summary>
	/// The ROC curve: a PROC GPLOT of its own over the OUTROC= data of the MODEL statement
	/// (WORK.EGOUTROC), sensitivity against 1 - specificity. ROCEPS is the tolerance with which
	/// the procedure groups predicted probabilities into one point of the curve.
	/// </summary>
	public class RocPlotsPropertyGroup : PlotsPropertyGroup
	{
		public RocPlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			PropertyBool plot = new PropertyBool("PlotRocCurve", this);
			plot.Description.ID = new ResourceID("Roc.PlotRocCurve", Translate);
			plot.Parameterizable = false;
			plot.Value = false;
			plot.FalseWhenDisabled = true;
			Properties.Add(plot);

			PropertyDouble eps = new PropertyDouble("ROCEPS", this);
			eps.Description.ID = new ResourceID("Roc.ROCEPS", Translate);
			eps.Min = 0;
			eps.Max = 1;
			eps.Validation = Property.ValidationType.RangeInclusive;
			eps.Value = 0.0001;
			eps.Condition.SetExpression(string.Format("pGroup:{0}.pBool:PlotRocCurve", name), model);
			Properties.Add(eps);

			foreach (string piece in new string[] { "ProcGPLOT_RocCurve", "RocCurve" })
			{
				if (model.State.CustomCode["Plots_Before_" + piece] == null)
				{
					model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_" + piece, model));
					model.State.CustomCode.Add(new CustomCodePiece("Plots_" + piece + "_BeforeSemicolon", model));
				}
			}
		}

		public override bool UsesOutputData
		{
			get { return false; }
		}

		public override string AnyPlotsGeneratedConditionalSyntax
		{
			get { return string.Format("pGroup:{0}.pBool:PlotRocCurve", Name); }
		}

		public override string GARRETRACode()
		{
			if (!Enabled || Model == null || !GetPropertyBool("PlotRocCurve").Value)
				return string.Empty;
			CustomCodeCollection custom = Model.State.CustomCode;
			StringBuilder code = new StringBuilder();
			code.Append(custom["Plots_Before_ProcGPLOT_RocCurve"].Code);
			code.Append("PROC GPLOT DATA=WORK.EGOUTROC\r\n");
			code.Append(custom["Plots_ProcGPLOT_RocCurve_BeforeSemicolon"].Code);
			code.Append("\t;\r\n");
			VarXForCodeStatement = "_SENSIT_";
			VarXCodeLabel = TaskString("Roc.SensitivityLabel");
			VarYForCodeStatement = "_1MSPEC_";
			VarYCodeLabel = TaskString("Roc.OneMinusSpecificityLabel");
			VarZForCodeStatement = string.Empty;
			_GetInterpol = true;
			PlotDescription = TaskString("Roc.Description");
			_plotsDescriptions.Add(PlotDescription);
			code.Append(GARRETRACode(0));
			code.Append(custom["Plots_Before_RocCurve"].Code);
			code.Append(GARRETRACode(1));
			code.Append(custom["Plots_RocCurve_BeforeSemicolon"].Code);
			code.Append(GARRETRACode(2));
			code.Append("QUIT;\r\nTITLE2;\r\n\r\n");
			return code.ToString();
		}
	}
}
