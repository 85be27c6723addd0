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
	}

	/// <summary>The page of the inset options.</summary>
	public class Inset : PropertyPagePanel
	{
		public Inset() : base("Inset.Title", "PropInset", "PropInsetGroup") {}
	}
}
