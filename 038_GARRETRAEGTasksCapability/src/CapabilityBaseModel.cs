using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.GraphAppearance.QCTasks;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.Capability
{
	/// <summary>
	/// The task model of the capability (distribution) tasks: a graph task (chart size, footnote
	/// from the base graph) that adds the statistics tables of PROC UNIVARIATE and their options,
	/// the distributions that can be fitted (each with its parameters and curve), the plot inset,
	/// the NOPRINT and output table choices, and the title. A task puts the pieces in order.
	/// </summary>
	public class CapabilityBaseModel : BaseGraphModel
	{
		/// <summary>The capability base's own texts.</summary>
		public static TaskResourceManager CapabilityTaskTranslate;

		/// <summary>
		/// The condition under which the inset's appearance options apply: one of the inset
		/// statistics is chosen. A task may extend it before DefineProperties runs.
		/// </summary>
		protected string InsetAppearanceExpression;

		/// <summary>The distribution pages of the open view, each showing one distribution's parameters.</summary>
		protected ArrayList _DistributionPanelArray = new ArrayList();

		/// <summary>The distributions (name of the page, name of the saved choice in old states), in order.</summary>
		internal static readonly string[,] Distributions = new string[,]
		{
			{ "Norm", "Normal" }, { "Log", "Lognormal" }, { "Exp", "Exponential" }, { "Weibull", "Weibull" },
			{ "Beta", "Beta" }, { "Gamma", "Gamma" }, { "Kernel", "Kernel" }
		};

		/// <summary>The statistics that an inset can show (property name, keyword).</summary>
		private static readonly string[] InsetStatistics = { "N", "MEAN", "STD", "MIN", "MAX", "MEDIAN", "SKEWNESS", "KURTOSIS" };

		static CapabilityBaseModel()
		{
			Assembly assembly = typeof(CapabilityBaseModel).Assembly;
			CapabilityTaskTranslate = TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".Translate", assembly);
		}

		public CapabilityBaseModel()
			: base()
		{
			string[] clauses = new string[InsetStatistics.Length];
			for (int i = 0; i < InsetStatistics.Length; i++)
				clauses[i] = "(pGroup:PropInsetGroup.pGroup:PropInsetStats.pBool:Prop" + InsetStatistics[i] + "Inset = true)";
			InsetAppearanceExpression = string.Join(" | ", clauses);
			StateChanged += new StateChangedEventHandler(CapabilityStateChanged);
		}

		internal static ResourceID CapText(string key)
		{
			return new ResourceID(key, CapabilityTaskTranslate);
		}

		private PropertyBool Flag(string name, PropertyGroup group, bool value, string trueCode)
		{
			PropertyBool p = group != null ? new PropertyBool(name, group) : new PropertyBool(name, this);
			p.Description.ID = CapText(name + ".Description");
			p.Value = value;
			p.TrueCode = trueCode;
			p.AppendCRLF = true;
			if (group != null)
				group.Properties.Add(p);
			else
				State.Properties.Add(p);
			return p;
		}

		private static T Option<T>(T p, string option, PropertyGroup group) where T : Property
		{
			p.Description.ID = CapText(p.Name + ".Description");
			p.GARRETRAOption = option;
			p.ShowGARRETRAOption = true;
			p.ShowEquals = true;
			group.Properties.Add(p);
			return p;
		}

		private PropertyGroup Group(string name, string condition)
		{
			PropertyGroup g = new PropertyGroup(name, this);
			g.Description.ID = CapText(name + ".Description");
			g.Condition.SetExpression(condition, this);
			State.Properties.Add(g);
			return g;
		}

		private PropertyConfidenceLevel Level(string name, PropertyGroup group, string option)
		{
			PropertyConfidenceLevel level = Option(new PropertyConfidenceLevel(name, group), option, group);
			level.OnlyAllowValuesInList = false;
			return level;
		}

		private PropertyOptionList Sides(string name, PropertyGroup group)
		{
			PropertyOptionList type = Option(new PropertyOptionList(name, group), "TYPE", group);
			type.Options.Add("TWOSIDED", "TWOSIDED", CapText("Sides.TwoSided"));
			type.Options.Add("LOWER", "LOWER", CapText("Sides.Lower"));
			type.Options.Add("UPPER", "UPPER", CapText("Sides.Upper"));
			type.Value = type.Options[0];
			return type;
		}

		#region Properties

		/// <summary>
		/// The statistics tables (PropReportTables) and their options, NOPRINT, NOPLOT (PropPlot),
		/// the output table choice, the distributions with their parameters and the inset.
		/// </summary>
		public override void DefineProperties()
		{
			base.DefineProperties();

			PropertyReportGroup tables = new PropertyReportGroup("PropReportTables", this);
			tables.Description.ID = CapText("PropReportTables.Description");
			State.Properties.Add(tables);
			Flag("PropMOMENTS", tables, true, null);
			Flag("PropBasicMeasures", tables, true, null);
			Flag("PropCIBASIC", tables, false, null);
			Flag("PropTestsForLocation", tables, true, null);
			Flag("PropQuantiles", tables, true, null);
			Flag("PropEXTREMEOBS", tables, true, null);
			Flag("PropNEXTROBS", tables, false, null);
			Flag("PropNEXTRVAL", tables, false, null);
			Flag("PropFreqTable", tables, false, "FREQ");
			Flag("PropModes", tables, false, "MODES");
			Flag("PropRobustScale", tables, false, "ROBUSTSCALE");
			Flag("PropNormalTable", tables, false, "NORMAL");
			Flag("PropTrimmed", tables, false, null);
			Flag("PropWinsorized", tables, false, null);

			// CIBASIC(TYPE= ALPHA=)
			PropertyGroup basic = Group("PropCIBASICGroup", "pGroup:PropReportTables.pBool:PropCIBASIC");
			basic.GARRETRAOption = "CIBASIC";
			Sides("PropBasicConfidenceType", basic);
			Level("PropBasicConfidenceLevel", basic, "ALPHA");

			// MU0= and LOCCOUNT
			PropertyGroup location = Group("PropTestsForLocationGroup", "pGroup:PropReportTables.pBool:PropTestsForLocation");
			PropertyDouble mu = Option(new PropertyDouble("PropTestsForLocationMU", location), "MU0", location);
			mu.Value = 0;
			Flag("PropLoccount", location, false, "LOCCOUNT");

			// CIPCTLNORMAL(TYPE= ALPHA=) and CIPCTLDF(TYPE= ALPHA=)
			PropertyGroup quantiles = Group("PropQuantilesGroup", "pGroup:PropReportTables.pBool:PropQuantiles");
			Flag("PropQuanNormal", quantiles, false, null);
			PropertyGroup normal = new PropertyGroup("PropQuanNormalGroup", quantiles);
			normal.GARRETRAOption = "CIPCTLNORMAL";
			normal.Condition.SetExpression("pGroup:PropQuantilesGroup.pBool:PropQuanNormal", this);
			quantiles.Properties.Add(normal);
			Sides("PropQuanNormalType", normal);
			Level("PropQuanNormalConfidenceLevel", normal, "ALPHA");
			Flag("PropQuanFree", quantiles, false, null);
			PropertyGroup free = new PropertyGroup("PropQuanFreeGroup", quantiles);
			free.GARRETRAOption = "CIPCTLDF";
			free.Condition.SetExpression("pGroup:PropQuantilesGroup.pBool:PropQuanFree", this);
			quantiles.Properties.Add(free);
			Sides("PropQuanFreeType", free);
			Level("PropQuanFreeConfidenceLevel", free, "ALPHA");

			// TRIMMED=(k) and WINSORIZED=(k) with their confidence limits
			foreach (string kind in new string[] { "Trimmed", "Winsorized" })
			{
				MeansPropertyGroup means = new MeansPropertyGroup("Prop" + kind + "Group", this, kind.ToUpper());
				means.Description.ID = CapText("Prop" + kind + "Group.Description");
				means.Condition.SetExpression("pGroup:PropReportTables.pBool:Prop" + kind, this);
				State.Properties.Add(means);
				PropertyConfidenceLevel share = Level("Prop" + kind + "PercentObs", means, null);
				share.SetPercentValue(10);
				Sides("Prop" + kind + "Type", means);
				Level("Prop" + kind + "ConfidenceLevel", means, "ALPHA");
			}

			// NEXTROBS= and NEXTRVAL=
			foreach (string kind in new string[] { "NEXTROBS", "NEXTRVAL" })
			{
				PropertyGroup extremes = Group("Prop" + kind + "Group", "pGroup:PropReportTables.pBool:Prop" + kind);
				PropertyInt n = Option(new PropertyInt("Prop" + kind + "_N", extremes), kind, extremes);
				n.Min = 0;
				n.Max = 100;
				n.Value = 5;
			}

			Flag("PropNoPrint", null, false, "NOPRINT");
			// NOPLOT: the distributions are fitted without drawing; a task sets when it applies.
			Flag("PropPlot", null, true, "NOPLOT");

			PropertyBool save = Flag("PropSaveOutput", null, false, null);
			save.Parameterizable = false;

			// The distributions that can be fitted, and their parameters and curves.
			for (int i = 0; i < Distributions.GetLength(0); i++)
			{
				string name = Distributions[i, 0];
				if (name == "Kernel")
					continue;
				PropertyBool choice = Flag("PropDist" + name, null, false, null);
				choice.StoredProcessCategory.ID = CapText("storedProcessCategory.Distributions/Summary");
				State.Properties.Add(DistributionGroup.Create(name, this));
			}

			// The inset: a box of statistics drawn on each plot.
			PropertyBool inset = Flag("PropInset", null, false, null);
			InsetPropertyGroup insetGroup = new InsetPropertyGroup("PropInsetGroup", this);
			insetGroup.Description.ID = CapText("PropInsetGroup.Description");
			insetGroup.Condition.SetExpression("pBool:PropInset", this);
			State.Properties.Add(insetGroup);
			PropertyGroup stats = new PropertyGroup("PropInsetStats", insetGroup);
			stats.Description.ID = CapText("PropInsetStats.Description");
			insetGroup.Properties.Add(stats);
			foreach (string statistic in InsetStatistics)
			{
				PropertyBool p = Flag("Prop" + statistic + "Inset", stats, statistic == "N" || statistic == "MEAN" || statistic == "STD", statistic);
				p.Description.ID = CapText("PropInset.Statistic");
				p.Description.ForceToLiteral = statistic;
			}
			PropertyGroup appearance = new PropertyGroup("PropInsetAppearance", insetGroup);
			appearance.Condition.SetExpression(InsetAppearanceExpression, this);
			insetGroup.Properties.Add(appearance);
			PropertyOptionList position = Option(new PropertyOptionList("PropInsetPosition", appearance), "POSITION", appearance);
			foreach (string corner in new string[] { "NE", "NW", "SE", "SW" })
				position.Options.Add(corner, corner, CapText("Position." + corner));
			position.Value = position.Options[0];
			PropertyColor background = Option(new PropertyColor("PropInsetBackground", appearance), "CFILL", appearance);
			background.Value = Color.White;
		}

		/// <summary>The title of the analysis (TitleCapability) before the base graph's footnote.</summary>
		public override void DefineTitles()
		{
			base.DefineTitles();
			// The capability tasks title their output themselves; the graph title gives way to it.
			if (State.Titles.Contains("TitleGraph"))
				State.Titles.Remove(State.Titles["TitleGraph"]);
			TitleSection title = new TitleSection("TitleCapability", this);
			title.GARRETRAOption = "TITLE";
			title.Description.ID = CapText("TitleCapability.Description");
			State.Titles.Insert(0, title);
			SetTitleDefault();
		}

		/// <summary>Sets the default text of the title (a task names its variables in it).</summary>
		protected virtual void SetTitleDefault()
		{
		}

		/// <summary>The output table of the statistics, written while PropSaveOutput is on; the sorted input.</summary>
		public override void DefineOutputDatasets()
		{
			base.DefineOutputDatasets();
			Dataset output = new Dataset("Out", this);
			output.DatasetType = Dataset.DatasetTypes.Output;
			output.Condition.SetExpression("pBool:PropSaveOutput", this);
			output.TabCount = 1;
			State.OutputData.Add(output);

			Dataset sorted = new Dataset("Sorted", this);
			sorted.RootName = "SORTTempTableSorted";
			sorted.AutoName = true;
			sorted.DatasetType = Dataset.DatasetTypes.Temporary;
			State.OutputData.Add(sorted);
		}

		public override void DefineCurrentInputData()
		{
			base.DefineCurrentInputData();
			CurrentInputData.Set(Dataset.States.AfterProc, State.OutputData["Sorted"]);
		}

		#endregion

		#region Validity

		/// <summary>The roles' checks, then the distributions' own check.</summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			base.GARRETRACodeValidity(out isValid, out reason);
			if (isValid)
				GARRETRACodeDistributionValidity(out isValid, out reason);
		}

		/// <summary>Each parameter that a chosen distribution is given is EST or a number.</summary>
		protected virtual void GARRETRACodeDistributionValidity(out bool isValid, out string reason)
		{
			isValid = true;
			reason = string.Empty;
			for (int i = 0; i < Distributions.GetLength(0); i++)
			{
				PropertyBool p = State.Properties["PropDist" + Distributions[i, 0]] as PropertyBool;
				DistributionGroup group = State.Properties["PropMultiDist" + Distributions[i, 0]] as DistributionGroup;
				if (p != null && p.Value && group != null && !group.ParametersValid)
				{
					isValid = false;
					reason = string.Format(CapabilityTaskTranslate.GetString("NOTVALID_DISTPARAMETER"), Distributions[i, 1]);
					return;
				}
			}
		}

		#endregion

		#region Distributions of the analysis variables

		/// <summary>The distribution group of a name saved by an old state ("Normal") or a page ("Norm").</summary>
		private DistributionGroup DistGroup(string dist)
		{
			for (int i = 0; i < Distributions.GetLength(0); i++)
				if (Distributions[i, 0] == dist || Distributions[i, 1] == dist)
					return State.Properties["PropMultiDist" + Distributions[i, 0]] as DistributionGroup;
			return null;
		}

		private void PutParameter(string dist, int spot, XmlNode node)
		{
			DistributionGroup group = DistGroup(dist);
			XmlNode value = node.Attributes.GetNamedItem("Value");
			if (group != null && value != null)
				group.SetParameter(spot, value.Value);
		}

		/// <summary>The first saved parameter of a distribution (its scale, sigma).</summary>
		public void PutInFirstSpotinArray(string dist, XmlNode node)	{ PutParameter(dist, 0, node); }
		/// <summary>The second saved parameter (the threshold or mean, theta).</summary>
		public void PutInSecondSpotinArray(string dist, XmlNode node)	{ PutParameter(dist, 1, node); }
		/// <summary>The third saved parameter (the first shape, alpha).</summary>
		public void PutInThirdSpotinArray(string dist, XmlNode node)	{ PutParameter(dist, 2, node); }
		/// <summary>The fourth saved parameter (the second shape, beta).</summary>
		public void PutInFourthSpotinArray(string dist, XmlNode node)	{ PutParameter(dist, 3, node); }

		public void PutColorInArray(string dist, XmlNode node)
		{
			DistributionGroup group = DistGroup(dist);
			if (group != null)
				XmlNodeValueToPropertyColor(group, group.Name + "Color", node);
		}

		public void PutLineTypeInArray(string dist, XmlNode node)
		{
			DistributionGroup group = DistGroup(dist);
			if (group != null)
				XmlNodeValueToPropertyInt(group, group.Name + "LineType", node);
		}

		public void PutLineWidthInArray(string dist, XmlNode node)
		{
			DistributionGroup group = DistGroup(dist);
			if (group != null)
				XmlNodeValueToPropertyInt(group, group.Name + "LineWidth", node);
		}

		/// <summary>Old states list their tables as chosen; the tables start unchosen.</summary>
		public new void ClearTablesForMigration()
		{
			base.ClearTablesForMigration();
			foreach (Property p in ((PropertyGroup)State.Properties["PropReportTables"]).Properties)
			{
				PropertyBool table = p as PropertyBool;
				if (table != null)
					table.Value = false;
			}
		}

		/// <summary>An analysis variable came or went: the distribution pages show the variables.</summary>
		protected virtual void AdjustDistributionPanels(string varName, bool addVar)
		{
			foreach (NewDistributionPanel panel in _DistributionPanelArray)
				panel.RefreshVariables();
		}

		/// <summary>The kernel options of one analysis variable, added to the distribution's group.</summary>
		public PropertyKernelValueGroup AddKernelPropertyGroup(string varName, string distName)
		{
			PropertyGroup dist = State.Properties["PropMultiDist" + distName] as PropertyGroup;
			if (dist == null)
				return null;
			string name = dist.Name + "_" + varName;
			if (dist.Properties.Contains(name))
				return dist.Properties[name] as PropertyKernelValueGroup;
			PropertyKernelValueGroup group = new PropertyKernelValueGroup(name, dist, varName);
			dist.Properties.Add(group);
			return group;
		}

		public void RemoveKernelPropertyGroup(string varName, string distName)
		{
			PropertyGroup dist = State.Properties["PropMultiDist" + distName] as PropertyGroup;
			if (dist != null && dist.Properties.Contains(dist.Name + "_" + varName))
				dist.Properties.Remove(dist.Properties[dist.Name + "_" + varName]);
		}

		private void CapabilityStateChanged(object sender, StateChangedEventArgs e)
		{
			RoleChangedEventArgs role = e as RoleChangedEventArgs;
			if (role == null || role.Role.Name != "RoleVAR" || role.Variable == null)
				return;
			if (e.EventType == EventTypes.VariableAdded || e.EventType == EventTypes.VariableRemoved)
			{
				AdjustDistributionPanels(role.Variable.Name, e.EventType == EventTypes.VariableAdded);
				SetTitleDefault();
			}
		}

		#endregion

		#region Views

		/// <summary>The dialog of the task; once it is closed its pages are let go (OnViewClosed).</summary>
		public override ShowResult Show(IWin32Window Owner)
		{
			ShowResult result = base.Show(Owner);
			OnViewClosed(new ViewEventArgs(Views.Count > 0 ? Views.ActiveView : null));
			return result;
		}

		protected virtual void OnViewClosed(ViewEventArgs e)
		{
			_DistributionPanelArray.Clear();
		}

		#endregion
	}

	/// <summary>The view a task's dialog showed.</summary>
	public class ViewEventArgs : EventArgs
	{
		private TaskView _view;

		public ViewEventArgs(TaskView view)
		{
			_view = view;
		}

		public TaskView View
		{
			get { return _view; }
		}
	}
}
