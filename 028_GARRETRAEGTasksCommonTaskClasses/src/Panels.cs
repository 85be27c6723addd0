using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>Observed against predicted values of a linear model.</summary>
	public class PredictedPlotsPanel : PlotsPanel
	{
		public PredictedPlotsPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.PredictedPlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.PredictedPlots.Description");
		}
	}


	/// <summary>Residual plots of a linear model.</summary>
	public class ResidualPlotsPanel : PlotsPanel
	{
		public ResidualPlotsPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.ResidualPlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.LinearResidualPlots.Description");
		}
	}


	/// <summary>Influence plots of a linear model.</summary>
	public class InfluencePlotsPanel : PlotsPanel
	{
		public InfluencePlotsPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.InfluencePlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.LinearInfluencePlots.Description");
		}
	}


	/// <summary>Means plots of a linear model.</summary>
	public class MeansPlotsPanel : PlotsPanel
	{
		public MeansPlotsPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.MeansPlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.MeansPlots.Description");
		}
	}


	/// <summary>The basic statistics of a summary task.</summary>
	public class BasicStatsPanel : StatePropertiesPanel
	{
		public BasicStatsPanel() : base("Panel.BasicStats", "BasicStats", "MaxDec") {}
	}


	/// <summary>The percentiles of a summary task and how they are computed.</summary>
	public class PercentileStatsPanel : StatePropertiesPanel
	{
		public PercentileStatsPanel() : base("Panel.PercentileStats", "Percentiles", "QuantileMethod") {}
	}


	/// <summary>The additional statistics of a summary task and their confidence level.</summary>
	public class AdditionalStatsPanel : StatePropertiesPanel
	{
		public AdditionalStatsPanel() : base("Panel.AdditionalStats", "AdditionalStats", "ConfLevel") {}
	}


	/// <summary>
	/// The forecasting options of a time series task: the time interval, its units, how many
	/// intervals to forecast, and the confidence level. The interval shown is the time ID's own
	/// when the task makes the time ID.
	/// </summary>
	public class ForecastingOptionsPanel : StatePropertiesPanel
	{
		private GARRETRARadioButtonGroup _interval;

		public ForecastingOptionsPanel()
			: base("Panel.ForecastingOptions", "Properties_TimeUnitsPerInterval", "Properties_ForecastIntervals", "Properties_ConfidenceLevel")
		{
		}

		protected override void UpdateControlProperties()
		{
			bool first = Layout == null;
			base.UpdateControlProperties();
			if (!first)
				return;
			_interval = new GARRETRARadioButtonGroup();
			_interval.Size = new Size(Math.Max(300, Width - 40), 340);
			Layout.Controls.Add(_interval);
			Layout.Controls.SetChildIndex(_interval, 0);
			UpdateTimeIntervalProperty();
		}

		/// <summary>
		/// Binds the interval control: to the time ID's start interval when the task makes it from
		/// a start date, to its periodic interval when it makes it from periodic date parts, else to
		/// the task's Properties_TimeInterval.
		/// </summary>
		public void UpdateTimeIntervalProperty()
		{
			if (Model == null || _interval == null)
				return;
			TaskStateObject interval = Model.State.Properties["Properties_TimeInterval"];
			Role timeID = Model.State.Roles["RoleTimeID"];
			if (timeID != null && timeID.Variables.Count > 0)
			{
				PropertyGroup props = timeID.VariableProperties[timeID.Variables[0].Name];
				PropertyOptionList method = props != null ? props.GetPropertyOptionList("PropTimeIDMethod") : null;
				if (method != null && timeID.Variables[0].Class == Variable.VariableClasses.Pseudo)
				{
					if (method.Value == method.Options["STARTING_DATE"])
						interval = props.GetPropertyGroup("PropStartingGroup").GetPropertyOptionList("PropTimeIDInterval");
					else if (props.GetPropertyGroup("PropExistingGroup").GetPropertyBool("PropPeriodic").Value)
						interval = props.GetPropertyGroup("PropExistingGroup").GetPropertyOptionList("PropTimeIDDateInterval");
				}
			}
			_interval.Property = interval;
		}

		/// <summary>Binds the interval again each time the dialog puts the panel up.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null)
				UpdateTimeIntervalProperty();
		}
	}


	/// <summary>
	/// A collection of property groups of one type kept in a group of the state (e.g. the post
	/// hoc tests, each one effect's comparisons): the list of items, Add and Remove, and the
	/// options of the chosen item.
	/// </summary>
	public class PostHocTestsPanel : PlotsPanel
	{
		private Type			_itemType;
		private string			_settingsName;
		private Label			_listLabel = new Label();
		private Label			_optionsLabel = new Label();
		private ListBox			_items = new ListBox();
		private Button			_add = new Button();
		private Button			_remove = new Button();
		private FlowLayoutPanel	_options = new FlowLayoutPanel();

		/// <param name="itemType">The class of the items: a PropertyGroup made with (name, model).</param>
		/// <param name="settingsName">The group of the state that holds the items.</param>
		/// <param name="title">The panel's title.</param>
		public PostHocTestsPanel(Type itemType, string settingsName, string title)
		{
			_itemType = itemType;
			_settingsName = settingsName;
			Title = title;
			Size = new Size(520, 400);
			_listLabel.SetBounds(8, 8, 180, 18);
			_items.SetBounds(8, 28, 180, 300);
			_items.IntegralHeight = false;
			_items.SelectedIndexChanged += new EventHandler(Items_SelectedIndexChanged);
			_add.SetBounds(8, 334, 86, 26);
			_add.Text = PlotsPropertyGroup.Translate.GetString("PostHocTestsPanel.Add");
			_add.Click += new EventHandler(Add_Click);
			_remove.SetBounds(102, 334, 86, 26);
			_remove.Text = PlotsPropertyGroup.Translate.GetString("PostHocTestsPanel.Remove");
			_remove.Click += new EventHandler(Remove_Click);
			_optionsLabel.SetBounds(196, 8, 310, 18);
			_options.SetBounds(196, 28, 316, 332);
			_options.FlowDirection = FlowDirection.TopDown;
			_options.WrapContents = false;
			_options.AutoScroll = true;
			Controls.AddRange(new Control[] { _listLabel, _items, _add, _remove, _optionsLabel, _options });
		}

		/// <summary>The heading of the chosen item's options.</summary>
		public string PropertyGridLabel
		{
			get { return _optionsLabel.Text; }
			set { _optionsLabel.Text = value; }
		}

		/// <summary>The heading of the list of items.</summary>
		public string CollectionItemsListLabel
		{
			get { return _listLabel.Text; }
			set { _listLabel.Text = value; }
		}

		private PropertyGroup Settings
		{
			get { return Model != null ? Model.State.Properties[_settingsName] as PropertyGroup : null; }
		}

		protected override void UpdateControlProperties()
		{
			_items.Items.Clear();
			if (Settings == null)
				return;
			foreach (Property p in Settings.Properties)
				_items.Items.Add(p);
			if (_items.Items.Count > 0)
				_items.SelectedIndex = 0;
		}

		private void Items_SelectedIndexChanged(object sender, EventArgs e)
		{
			_options.Controls.Clear();
			PropertyGroup item = _items.SelectedItem as PropertyGroup;
			if (item != null)
				AddMemberControls(item, _options);
		}

		/// <summary>Adds an item named obj0, obj1, ... (the first name not used).</summary>
		private void Add_Click(object sender, EventArgs e)
		{
			if (Settings == null)
				return;
			int n = 0;
			while (Settings.Properties.Contains("obj" + n))
				n++;
			Property item = (Property)Activator.CreateInstance(_itemType, new object[] { "obj" + n, Model });
			Settings.Properties.Add(item);
			UpdateControlProperties();
			_items.SelectedItem = item;
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			Property item = _items.SelectedItem as Property;
			if (item == null || Settings == null)
				return;
			Settings.Properties.Remove(item);
			UpdateControlProperties();
		}
	}


	/// <summary>
	/// The columns panel of a task view; a task may turn off its label and format edits.
	/// </summary>
	public class ColumnsPanel : TaskPanel
	{
		public bool EditLabelEnabled { get; set; }

		public bool EditFormatEnabled { get; set; }
	}
}
