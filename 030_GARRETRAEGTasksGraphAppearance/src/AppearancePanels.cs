using System.Text;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.GraphAppearance
{
	/// <summary>The chart area: its size, background colour and chart tips.</summary>
	public class ChartArea : PropertyPagePanel
	{
		public ChartArea() : base("ChartArea.Title", "PropCustomChart", "PropCustomWidth", "PropCustomHeight", "PropBackgroundColor", "PropChartTips", "PropChartTipString") {}
	}

	/// <summary>The legend: shown or not, its label, position and frame.</summary>
	public class LegendPanel : PropertyPagePanel
	{
		public LegendPanel() : base("Legend.Title", "PropShowLegend", BaseGraphModel.sPropertyGroupLegend) {}
	}

	/// <summary>The heading page of a box plot's appearance pages.</summary>
	public class BoxPlotAppearancePanel : PropertyPagePanel
	{
		public BoxPlotAppearancePanel() : base("Appearance.Title") {}
	}

	/// <summary>The kind of box plot (box, high-low, high-low-close).</summary>
	public class BoxPlotGraphPanel : PropertyPagePanel
	{
		public BoxPlotGraphPanel() : base("BoxPlotGraph.Title", "PropBoxPlotType") {}
	}

	/// <summary>The heading page of a bar-line chart's appearance pages.</summary>
	public class BarLineAppearancePanel : PropertyPagePanel
	{
		public BarLineAppearancePanel() : base("Appearance.Title") {}
	}

	/// <summary>The bars of a bar-line chart.</summary>
	public class BarPanel : PropertyPagePanel
	{
		public BarPanel() : base("Bars.Title", "PropBarColorTexture", "PropBarColor", "PropBarTexture", "PropBarScheme") {}
	}
}

namespace GARRETRA.EG.Tasks.GraphAppearance.QCTasks
{
	/// <summary>The inset of a distribution plot: a box of statistics drawn on the plot.</summary>
	public class InsetPropertyGroup : PropertyGroup
	{
		public InsetPropertyGroup(string name, TaskModel model) : base(name, model) {}

		/// <summary>INSET statistics / appearance; (nothing while no statistic is chosen).</summary>
		public override string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			StringBuilder statistics = new StringBuilder();
			StringBuilder options = new StringBuilder();
			foreach (Property p in Properties)
			{
				PropertyGroup group = p as PropertyGroup;
				if (group == null || !group.Enabled)
					continue;
				foreach (Property member in group.Properties)
				{
					string code = member.GARRETRACode().Trim();
					if (code.Length > 0)
						(member is PropertyBool ? statistics : options).Append(" ").Append(code);
				}
			}
			if (statistics.Length == 0)
				return string.Empty;
			return "\tINSET" + statistics.ToString() + (options.Length > 0 ? " /" + options.ToString() : string.Empty) + ";\r\n";
		}
	}

	/// <summary>The plots: histogram, probability, quantile-quantile, box plot and stem-and-leaf, each with its appearance.</summary>
	public class PlotsPanel : PropertyPagePanel
	{
		public PlotsPanel() : base("Plots.Title", "PropHistogram", "HistPlotGroup", "PropProbability", "ProbPlotGroup",
			"PropQuantilesPlot", "QQPlotGroup", "PropBoxplot", "BoxplotGroup", "PropStemAndLeafPlot") {}
	}

	/// <summary>The page of the inset options.</summary>
	public class Inset : PropertyPagePanel
	{
		public Inset() : base("Inset.Title", "PropInset", "PropInsetGroup") {}
	}
}
