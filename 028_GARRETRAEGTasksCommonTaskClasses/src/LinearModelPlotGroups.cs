/*
 * Builds the plot options of a linear model's results and writes the plotting code for the chosen
 * ones. Each group's constructor adds its check boxes and option lists, and registers its plots'
 * custom code places in the model's shared CustomCode collection. Its GARRETRACode later reads
 * those choices. For each plot it sets the inherited Var, label, description and symbol fields,
 * then AppendPlot writes the plot with the custom code between three generated pieces. The means
 * group also writes an LSMEANS statement and a DATA step for its least-squares means plots, and
 * recounts its effects whenever they change.
 */
using System;
using System.Text;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// The common part of the plot groups of a linear model with one or more dependent variables:
	/// check boxes in sub-groups, and for dependent variable i the statistic's OUTPUT column
	/// (_&lt;statistic&gt;i, see VariableCollection.BuildOutVarnamesFromCount) plotted against the
	/// predicted values (_predictedi) or each independent variable. Every plot has its custom
	/// code places "Plots_Before_&lt;piece&gt;" and "Plots_&lt;piece&gt;_BeforeSemicolon".
	/// </summary>
	public abstract class LinearModelPlotsPropertyGroup : PlotsPropertyGroup
	{
		protected LinearModelPlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
		}

		/// <summary>Adds a sub-group of check boxes (off, and off while shut off).</summary>
		protected PropertyGroup AddPlotBoxes(string groupName, string[] boxes)
		{
			// Each box sits in its own named sub-group, which the GARRETRACode methods fetch again
			// with GetPropertyGroup by the same groupName.
			PropertyGroup group = new PropertyGroup(groupName, this);
			group.Description.ID = new ResourceID(groupName, Translate);
			group.Parameterizable = false;
			Properties.Add(group);
			foreach (string box in boxes)
			{
				PropertyBool plot = new PropertyBool(box, group);
				plot.Description.ID = new ResourceID(box, Translate);
				plot.Parameterizable = false;
				// Every box starts off, and FalseWhenDisabled makes a box that is shut off by its
				// condition read false, so no plot is written for it.
				plot.Value = false;
				plot.FalseWhenDisabled = true;
				// Boxes whose names end in Indep, such as Properties_OrdVsIndep, are only enabled
				// while the RoleINDEP role holds at least one variable.
				if (box.EndsWith("Indep"))
					plot.Condition.SetExpression("role:RoleINDEP.count > 0", Model);
				group.Properties.Add(plot);
			}
			return group;
		}

		/// <summary>Registers the two custom code places of a plot.</summary>
		protected void AddCustomCode(string piece)
		{
			// Only the first name is checked because both places are added together, so a second
			// group built on the same model adds no duplicate pair.
			if (Model.State.CustomCode["Plots_Before_" + piece] == null)
			{
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_" + piece, Model));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_" + piece + "_BeforeSemicolon", Model));
			}
		}

		/// <summary>Writes one plot in its three pieces with its custom code between them.</summary>
		protected void AppendPlot(StringBuilder code, string piece)
		{
			CustomCodeCollection custom = Model.State.CustomCode;
			// The generated pieces 0, 1 and 2 bracket the two custom places, putting user code
			// before the plot and just before its semicolon. The piece must match a name given to
			// AddCustomCode, or the lookup gives null.
			code.Append(GARRETRACode(0));
			code.Append(custom["Plots_Before_" + piece].Code);
			code.Append(GARRETRACode(1));
			code.Append(custom["Plots_" + piece + "_BeforeSemicolon"].Code);
			code.Append(GARRETRACode(2));
		}

		/// <summary>
		/// The plots of one statistic (its column prefix, e.g. "student") for each dependent
		/// variable: against the predicted values when vsPredicted, against each independent
		/// variable when vsIndependent.
		/// </summary>
		protected void AppendStatisticPlots(StringBuilder code, string stat, string piece, bool vsPredicted, bool vsIndependent)
		{
			// Columns are numbered from 1 by position in RoleDEP: with two dependent variables and
			// stat "student", i = 1 gives _student2, plotted against _predicted2.
			VariableCollection deps = Model.State.Roles["RoleDEP"].Variables;
			for (int i = 0; i < deps.Count; i++)
			{
				string dep = deps[i].CodeStringForLiteralQuoted;
				// The Label.<stat> resource is a format string that takes the dependent variable's
				// quoted name as {0}.
				string statLabel = string.Format(TaskString("Label." + stat), dep);
				VarXForCodeStatement = "_" + stat + (i + 1);
				VarXCodeLabel = statLabel;
				VarZForCodeStatement = string.Empty;
				if (vsPredicted)
				{
					VarYForCodeStatement = "_predicted" + (i + 1);
					VarYCodeLabel = string.Format(TaskString("Label.predicted"), dep);
					PlotDescription = string.Format(TaskString("Plots.Description"), statLabel, VarYCodeLabel);
					_plotsDescriptions.Add(PlotDescription);
					AppendPlot(code, piece + "VsPredY");
				}
				if (vsIndependent)
				{
					// Against an independent variable the axis label is left empty, and the
					// description names the variable by its quoted name instead.
					VarYCodeLabel = string.Empty;
					foreach (Variable v in Model.State.Roles["RoleINDEP"].Variables)
					{
						VarYForCodeStatement = v.CodeStringForStatement;
						PlotDescription = string.Format(TaskString("Plots.Description"), statLabel, v.CodeStringForLiteralQuoted);
						_plotsDescriptions.Add(PlotDescription);
						// One plot per independent variable, and all of them share the same two
						// custom code places of piece + VsIndep.
						AppendPlot(code, piece + "VsIndep");
					}
				}
			}
		}
	}


	/// <summary>
	/// Observed against predicted values, and observed values against each independent
	/// variable, optionally with the confidence limits of the mean or of individual values.
	/// </summary>
	public class PredictedPlotsPropertyGroup : LinearModelPlotsPropertyGroup
	{
		public PredictedPlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			// These box names are the ones GARRETRACode reads, and the custom code names below
			// match its AppendPlot calls.
			AddPlotBoxes("Properties_PredictedPlots", new string[] { "Properties_ObsVsPred", "Properties_ObsVsIndep" });

			// EnableShowLimits is an internal switch: it starts true, is neither saved nor a
			// parameter, and the limits list below is only enabled while it is true.
			PropertyBool enable = new PropertyBool("EnableShowLimits", this);
			enable.Value = true;
			enable.Parameterizable = false;
			enable.Serializable = false;
			Properties.Add(enable);

			PropertyOptionList limits = new PropertyOptionList("Properties_ShowLimits", this);
			limits.Description.ID = new ResourceID("Properties_ShowLimits", Translate);
			// The second argument of each option is its GARRETRAOption, which GARRETRACode copies
			// into SymbolInterpol; None has the empty one.
			limits.Options.Add("ShowLimits_None", string.Empty, new ResourceID("ShowLimits.NONE", Translate));
			limits.Options.Add("ShowLimits_Confidence", "RLCLM", new ResourceID("ShowLimits.CLM", Translate));
			limits.Options.Add("ShowLimits_Prediction", "RLCLI", new ResourceID("ShowLimits.CLI", Translate));
			limits.Value = limits.Options["ShowLimits_None"];
			limits.Condition.SetExpression(string.Format("pGroup:{0}.pBool:EnableShowLimits", name), model);
			Properties.Add(limits);
			AddCustomCode("PredictedObsVsPred");
			AddCustomCode("PredictedObsVsIndep");
		}

		public override string GARRETRACode()
		{
			StringBuilder code = new StringBuilder();
			// The builder is made before the check, but a disabled group or one without a model
			// returns an empty string at once.
			if (!Enabled || Model == null)
				return string.Empty;
			PropertyGroup group = GetPropertyGroup("Properties_PredictedPlots");
			// A disabled limits list counts as no limits, the same as choosing None: both give an
			// empty SymbolInterpol.
			Option limits = GetPropertyOptionList("Properties_ShowLimits").Enabled ? GetPropertyOptionList("Properties_ShowLimits").Value : null;
			// A regression line with its limits joins the observed points (INTERPOL=RLCLM...).
			SymbolInterpol = limits != null ? limits.GARRETRAOption : string.Empty;
			VariableCollection deps = Model.State.Roles["RoleDEP"].Variables;
			for (int i = 0; i < deps.Count; i++)
			{
				string dep = deps[i].CodeStringForLiteralQuoted;
				// Here the dependent variable itself, not an OUTPUT statistic, is the X of each
				// plot.
				VarXForCodeStatement = deps[i].CodeStringForStatement;
				VarXCodeLabel = string.Empty;
				VarZForCodeStatement = string.Empty;
				if (group.GetPropertyBool("Properties_ObsVsPred").Value)
				{
					VarYForCodeStatement = "_predicted" + (i + 1);
					VarYCodeLabel = string.Format(TaskString("Label.predicted"), dep);
					PlotDescription = string.Format(TaskString("Plots.Description"), dep, VarYCodeLabel);
					_plotsDescriptions.Add(PlotDescription);
					AppendPlot(code, "PredictedObsVsPred");
				}
				if (group.GetPropertyBool("Properties_ObsVsIndep").Value)
				{
					VarYCodeLabel = string.Empty;
					foreach (Variable v in Model.State.Roles["RoleINDEP"].Variables)
					{
						VarYForCodeStatement = v.CodeStringForStatement;
						PlotDescription = string.Format(TaskString("Plots.Description"), dep, v.CodeStringForLiteralQuoted);
						_plotsDescriptions.Add(PlotDescription);
						AppendPlot(code, "PredictedObsVsIndep");
					}
				}
			}
			// Cleared after the loop, so the limits choice stays in SymbolInterpol only while this
			// group's plots are written.
			SymbolInterpol = string.Empty;
			return code.ToString();
		}

	}


	/// <summary>Ordinary, standardized and studentized residuals of a linear model.</summary>
	public class ResidualPlotsPropertyGroup : LinearModelPlotsPropertyGroup
	{
		/// <summary>
		/// These are parallel arrays. Stats[s] names the boxes and custom code places, and
		/// Columns[s] gives the OUTPUT column prefix, so Stand pairs with student and Stud with
		/// rstudent; the two orders must stay matched.
		/// </summary>
		private static readonly string[] Stats = { "Ord", "Stand", "Stud" };
		private static readonly string[] Columns = { "residual", "student", "rstudent" };

		public ResidualPlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			// Turns on the base's ShowVrefOption, which the other linear model groups here leave
			// as it is.
			ShowVrefOption = true;
			AddPlotBoxes("Properties_ResidualPredYPlots", new string[] { "Properties_OrdVsPredY", "Properties_StandVsPredY", "Properties_StudVsPredY" });
			AddPlotBoxes("Properties_ResidualIndepPlots", new string[] { "Properties_OrdVsIndep", "Properties_StandVsIndep", "Properties_StudVsIndep" });
			foreach (string stat in Stats)
			{
				// For Stud the places are Plots_Before_ResidualStudVsPredY and
				// Plots_ResidualStudVsPredY_BeforeSemicolon, the same names AppendStatisticPlots
				// builds from "Residual" + Stats[s].
				AddCustomCode("Residual" + stat + "VsPredY");
				AddCustomCode("Residual" + stat + "VsIndep");
			}
		}

		public override string GARRETRACode()
		{
			StringBuilder code = new StringBuilder();
			if (!Enabled || Model == null)
				return string.Empty;
			PropertyGroup predY = GetPropertyGroup("Properties_ResidualPredYPlots");
			PropertyGroup indep = GetPropertyGroup("Properties_ResidualIndepPlots");
			for (int s = 0; s < Stats.Length; s++)
			{
				// Box names are rebuilt from Stats, e.g. Properties_StandVsPredY, and a box that
				// is not found counts as off.
				PropertyBool vsPred = predY.GetPropertyBool("Properties_" + Stats[s] + "VsPredY");
				PropertyBool vsIndep = indep.GetPropertyBool("Properties_" + Stats[s] + "VsIndep");
				// For s = 1 this writes the _student<i> plots under piece ResidualStand.
				AppendStatisticPlots(code, Columns[s], "Residual" + Stats[s], vsPred != null && vsPred.Value, vsIndep != null && vsIndep.Value);
			}
			return code.ToString();
		}
	}


	/// <summary>Influence statistics of a linear model: COVRATIO, DFFITS and leverage.</summary>
	public class InfluencePlotsPropertyGroup : LinearModelPlotsPropertyGroup
	{
		/// <summary>
		/// Same pairing as the residual group: Cov with covratio, Dff with dffits and Lev with h,
		/// giving columns such as _h1.
		/// </summary>
		private static readonly string[] Stats = { "Cov", "Dff", "Lev" };
		private static readonly string[] Columns = { "covratio", "dffits", "h" };

		public InfluencePlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			AddPlotBoxes("Properties_InfluencePredYPlots", new string[] { "Properties_CovVsPredY", "Properties_DffVsPredY", "Properties_LevVsPredY" });
			AddPlotBoxes("Properties_InfluenceIndepPlots", new string[] { "Properties_CovVsIndep", "Properties_DffVsIndep", "Properties_LevVsIndep" });
			foreach (string stat in Stats)
			{
				AddCustomCode("Influence" + stat + "VsPredY");
				AddCustomCode("Influence" + stat + "VsIndep");
			}
		}

		public override string GARRETRACode()
		{
			StringBuilder code = new StringBuilder();
			if (!Enabled || Model == null)
				return string.Empty;
			PropertyGroup predY = GetPropertyGroup("Properties_InfluencePredYPlots");
			PropertyGroup indep = GetPropertyGroup("Properties_InfluenceIndepPlots");
			// The boxes are read without a null check, so each name built here must exist in the
			// groups the constructor made.
			for (int s = 0; s < Stats.Length; s++)
				AppendStatisticPlots(code, Columns[s], "Influence" + Stats[s],
					predY.GetPropertyBool("Properties_" + Stats[s] + "VsPredY").Value, indep.GetPropertyBool("Properties_" + Stats[s] + "VsIndep").Value);
			return code.ToString();
		}
	}


	/// <summary>
	/// Means plots of a linear model: for each classification main effect (and two-way
	/// interaction) the dependent variable's means with their standard error bars, of the
	/// observed data (INTERPOL=STD1MJT) or the least-squares means (LSMEANS ... OUT=), the bars
	/// 1, 2 or 3 standard errors high (StandardErrorBarHeight).
	/// </summary>
	public class MeansPlotsPropertyGroup : LinearModelPlotsPropertyGroup
	{
		/// <summary>
		/// _effects is watched for changes while it is set; _tempMeansOutput names the LSMEANS OUT=
		/// table and must be set before any predicted means code is written.
		/// </summary>
		private PropertyGLMEffects	_effects;
		private TaskDataset			_tempMeansOutput;

		public MeansPlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			// The option names ObservedMeans and PredictedMeans are what Plots compares against.
			PropertyOptionList what = new PropertyOptionList("WhatToPlot", this);
			what.Description.ID = new ResourceID("WhatToPlot", Translate);
			what.Options.Add("ObservedMeans", "ObservedMeans", new ResourceID("WhatToPlot.ObservedMeans", Translate));
			what.Options.Add("PredictedMeans", "PredictedMeans", new ResourceID("WhatToPlot.LSMeans", Translate));
			what.Value = what.Options["ObservedMeans"];
			Properties.Add(what);

			// These boxes are only enabled while the matching count kept by CountEffects is above
			// zero, and FalseWhenDisabled in AddBool makes them read false otherwise.
			AddBool("DependentMeansForMainEffects", string.Format("pGroup:{0}.pInt:OneWayClassificationEffectsCount > 0", name));
			AddBool("DependentMeansForTwoWayEffects", string.Format("pGroup:{0}.pInt:TwoWayClassificationEffectsCount > 0", name));
			AddBool("DisplayInformationalNote", null).Serializable = false;

			PropertyOptionList height = new PropertyOptionList("StandardErrorBarHeight", this);
			height.Description.ID = new ResourceID("StandardErrorBarHeight", Translate);
			// The option names are 1, 2 and 3, and BarHeight returns the name itself, which goes
			// straight into the code as the multiplier.
			foreach (string n in new string[] { "1", "2", "3" })
				height.Options.Add(n, n).Description.ForceToLiteral = n;
			height.Value = height.Options["1"];
			Properties.Add(height);

			// Hidden counts, neither saved nor parameters, that CountEffects rewrites whenever the
			// effects change.
			foreach (string count in new string[] { "OneWayClassificationEffectsCount", "TwoWayClassificationEffectsCount" })
			{
				PropertyInt p = new PropertyInt(count, this);
				p.Parameterizable = false;
				p.Serializable = false;
				Properties.Add(p);
			}
			AddCustomCode("MeansDepVsClass");
			AddCustomCode("MeansDepVsClassTwoWay");
			// The four LSMEANS and predicted GPLOT places are registered as one set, checked by
			// the first name only.
			if (Model.State.CustomCode["BeforeLSMeansPredictedEffectsStmt"] == null)
			{
				Model.State.CustomCode.Add(new CustomCodePiece("BeforeLSMeansPredictedEffectsStmt", Model));
				Model.State.CustomCode.Add(new CustomCodePiece("InLSMeansPredictedEffectsStmtBeforeSemicolon", Model));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_PredictedProcGPLOT", Model));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_PredictedProcGPLOT_BeforeSemicolon", Model));
			}
		}

		/// <summary>The height of the error bars in standard errors.</summary>
		private string BarHeight
		{
			get
			{
				Option o = GetPropertyOptionList("StandardErrorBarHeight").Value;
				// With no option chosen, the bars are one standard error high.
				return o != null ? o.Name : "1";
			}
		}

		private PropertyBool AddBool(string name, string condition)
		{
			PropertyBool p = new PropertyBool(name, this);
			p.Description.ID = new ResourceID(name, Translate);
			p.Parameterizable = false;
			p.FalseWhenDisabled = true;
			if (condition != null)
				p.Condition.SetExpression(condition, Model);
			Properties.Add(p);
			return p;
		}

		/// <summary>The model's effects; the counts of one- and two-way classification effects follow them.</summary>
		public PropertyGLMEffects GLMEffects
		{
			get { return _effects; }
			set
			{
				// Unhooks the old effects before hooking the new ones, so only the current object
				// triggers recounts; setting null leaves both counts at zero.
				if (_effects != null)
					_effects.StateChanged -= new StateChangedEventHandler(Effects_StateChanged);
				_effects = value;
				if (_effects != null)
					_effects.StateChanged += new StateChangedEventHandler(Effects_StateChanged);
				CountEffects();
			}
		}

		/// <summary>The table the least-squares means are written to.</summary>
		public TaskDataset TempMeansOutput
		{
			get { return _tempMeansOutput; }
			set { _tempMeansOutput = value; }
		}

		private void Effects_StateChanged(object sender, StateChangedEventArgs e)
		{
			CountEffects();
		}

		private void CountEffects()
		{
			int one = 0, two = 0;
			if (_effects != null)
			{
				// Only classification effects count, and those with three or more variables fall
				// in neither count and are never plotted.
				foreach (PropertyGLMEffects.Effect e in _effects.Effects)
				{
					if (!e.IsClassEffect)
						continue;
					if (e.Variables.Length == 1)
						one++;
					else if (e.Variables.Length == 2)
						two++;
				}
			}
			GetPropertyInt("OneWayClassificationEffectsCount").Value = one;
			GetPropertyInt("TwoWayClassificationEffectsCount").Value = two;
		}

		/// <summary>The classification effects whose means are plotted (main effects, then two-way ones).</summary>
		private string[] PlottedEffects()
		{
			// Keeps the effects' own order, and the two boxes choose which lengths pass: effects
			// A, B and A*B with only the two-way box on give just A*B.
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			if (_effects != null)
			{
				foreach (PropertyGLMEffects.Effect e in _effects.Effects)
				{
					if (!e.IsClassEffect)
						continue;
					if ((e.Variables.Length == 1 && GetPropertyBool("DependentMeansForMainEffects").Value)
						|| (e.Variables.Length == 2 && GetPropertyBool("DependentMeansForTwoWayEffects").Value))
						list.Add(e.ToCodeString());
				}
			}
			return (string[])list.ToArray(typeof(string));
		}

		private bool Plots(string what)
		{
			Option o = GetPropertyOptionList("WhatToPlot").Value;
			// True only for an enabled group whose chosen option has this name.
			return Enabled && o != null && o.Name == what;
		}

		/// <summary>The LSMEANS statement that writes the least-squares means of the plotted effects.</summary>
		public string LSMeansForPredictedMeansPlots()
		{
			string[] effects = PlottedEffects();
			// No statement is written without the predicted choice, at least one plotted effect
			// and an output table; LSMeansDataStepGARRETRACode reuses this test.
			if (!Plots("PredictedMeans") || effects.Length == 0 || _tempMeansOutput == null)
				return string.Empty;
			CustomCodeCollection custom = Model.State.CustomCode;
			// For example, effects A and A*B with table MEANS give "\tLSMEANS A A*B / STDERR
			// OUT=MEANS" followed by ";", with a custom place before the statement and one before
			// its semicolon.
			return custom["BeforeLSMeansPredictedEffectsStmt"].Code + "\tLSMEANS " + string.Join(" ", effects) + " / STDERR OUT=" + _tempMeansOutput.ShortName
				+ custom["InLSMeansPredictedEffectsStmtBeforeSemicolon"].Code + ";\r\n";
		}

		/// <summary>
		/// The DATA step that gives each least-squares mean its rows BarHeight standard errors below
		/// and above, then the plot of each effect's means with their bars (its rows: its own
		/// variables set, the other plotted ones missing).
		/// </summary>
		public string LSMeansDataStepGARRETRACode()
		{
			// Reusing the LSMEANS test guarantees that _tempMeansOutput is set whenever execution
			// gets past this point.
			if (LSMeansForPredictedMeansPlots().Length == 0)
				return string.Empty;
			string table = _tempMeansOutput.ShortName;
			// Each mean row is written three times, with _mean_ at the mean and then BarHeight
			// standard errors below and above it. With height 2, LSMEAN 10 and STDERR 1.5, the
			// rows hold 10, 7 and 13.
			StringBuilder code = new StringBuilder("DATA " + table + ";\r\n\tSET " + table + ";\r\n\t_mean_ = LSMEAN; OUTPUT;\r\n\t_mean_ = LSMEAN - "
				+ BarHeight + "*STDERR; OUTPUT;\r\n\t_mean_ = LSMEAN + " + BarHeight + "*STDERR; OUTPUT;\r\nRUN;\r\n\r\n");
			CustomCodeCollection custom = Model.State.CustomCode;
			code.Append(custom["Plots_Before_PredictedProcGPLOT"].Code);
			code.Append("PROC GPLOT DATA=").Append(table).Append("\r\n");
			code.Append(custom["Plots_PredictedProcGPLOT_BeforeSemicolon"].Code);
			code.Append("\t;\r\n");
			// The distinct variables of all plotted effects, e.g. A and B for effects A, B and
			// A*B.
			System.Collections.ArrayList all = new System.Collections.ArrayList();
			foreach (string effect in PlottedEffects())
				foreach (string v in effect.Split('*'))
					if (!all.Contains(v))
						all.Add(v);
			VariableCollection deps = Model.State.Roles["RoleDEP"].Variables;
			// Draws the three rows of each mean as a high-low bar with no point symbol; both
			// settings are set to empty and DOT after the loop.
			SymbolInterpol = "HILOCTJ";
			SymbolValue = "NONE";
			foreach (string effect in PlottedEffects())
			{
				string[] vars = effect.Split('*');
				System.Collections.ArrayList where = new System.Collections.ArrayList();
				// For effect A this gives NOT MISSING(A) AND MISSING(B), and for A*B both are NOT
				// MISSING, so each plot keeps only the rows whose set variables are exactly its
				// effect's.
				foreach (string v in all)
					where.Add((Array.IndexOf(vars, v) >= 0 ? "NOT MISSING(" : "MISSING(") + v + ")");
				VarXForCodeStatement = "_mean_";
				VarXCodeLabel = TaskString("WhatToPlot.LSMeans");
				// The effect's first variable is the Y, and for a two-way effect the second
				// becomes the Z.
				VarYForCodeStatement = vars[0];
				VarYCodeLabel = string.Empty;
				VarZForCodeStatement = vars.Length > 1 ? vars[1] : string.Empty;
				// The description names only the first dependent variable, or none when RoleDEP is
				// empty.
				PlotDescription = string.Format(TaskString("MeansPlot.Description"), deps.Count > 0 ? deps[0].CodeStringForLiteralQuoted : string.Empty, effect);
				_plotsDescriptions.Add(PlotDescription);
				code.Append("\tWHERE ").Append(string.Join(" AND ", (string[])where.ToArray(typeof(string)))).Append(";\r\n");
				AppendPlot(code, vars.Length > 1 ? "MeansDepVsClassTwoWay" : "MeansDepVsClass");
			}
			SymbolInterpol = string.Empty;
			SymbolValue = "DOT";
			// Closes the PROC GPLOT opened above and clears TITLE2.
			code.Append("QUIT;\r\nTITLE2;\r\n\r\n");
			return code.ToString();
		}

		public override string AnyPlotsGeneratedConditionalSyntax
		{
			// The expression covers only the observed means choice; the predicted means plots are
			// not part of it.
			get { return string.Format("pGroup:{0}.pOpList:WhatToPlot.ObservedMeans & (pGroup:{0}.pBool:DependentMeansForMainEffects | pGroup:{0}.pBool:DependentMeansForTwoWayEffects)", Name); }
		}

		/// <summary>The observed means plots: each dependent variable against each plotted effect's first variable, grouped by its second.</summary>
		public override string GARRETRACode()
		{
			StringBuilder code = new StringBuilder();
			if (!Plots("ObservedMeans") || Model == null)
				return string.Empty;
			// For example, height 2 gives STD2MJT, which is cleared again once the plots are
			// written.
			SymbolInterpol = "STD" + BarHeight + "MJT";
			foreach (Variable dep in Model.State.Roles["RoleDEP"].Variables)
			{
				// One plot per dependent variable and plotted effect, so 2 dependent variables and
				// 3 effects give 6 plots. Each goes through the MeansDepVsClass or
				// MeansDepVsClassTwoWay places, chosen by the effect's length.
				foreach (string effect in PlottedEffects())
				{
					string[] vars = effect.Split('*');
					VarXForCodeStatement = dep.CodeStringForStatement;
					VarXCodeLabel = string.Empty;
					VarYForCodeStatement = vars[0];
					VarYCodeLabel = string.Empty;
					VarZForCodeStatement = vars.Length > 1 ? vars[1] : string.Empty;
					PlotDescription = string.Format(TaskString("MeansPlot.Description"), dep.CodeStringForLiteralQuoted, effect);
					_plotsDescriptions.Add(PlotDescription);
					AppendPlot(code, vars.Length > 1 ? "MeansDepVsClassTwoWay" : "MeansDepVsClass");
				}
			}
			SymbolInterpol = string.Empty;
			return code.ToString();
		}
	}
}
