using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// A panel for a group of options (a plot group): each sub-group of the bound group is a frame
	/// of check boxes, each check box of the group a box, each number an edit box. A derived
	/// panel with controls of its own binds them in its own UpdateControlProperties.
	/// </summary>
	public class PlotsPanel : TaskPanel
	{
		private PropertyGroup	_property;
		private Image			_image;
		protected ImageList		_summaryImageList = new ImageList();
		private FlowLayoutPanel	_layout;

		public PlotsPanel()
		{
			Size = new Size(480, 400);
		}

		/// <summary>The group the panel shows.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PropertyGroup Property
		{
			get { return _property; }
			set { _property = value; }
		}

		/// <summary>The picture shown for the panel in the plots' summary.</summary>
		public Image Image
		{
			get { return _image; }
			set { _image = value; }
		}

		/// <summary>Lays out the controls of the group's members (once).</summary>
		protected override void UpdateControlProperties()
		{
			if (_property == null && Model != null)
				_property = Model.State.Properties["Plots"] as PropertyGroup;
			if (_property == null || _layout != null)
				return;
			_layout = new FlowLayoutPanel();
			_layout.Dock = DockStyle.Fill;
			_layout.FlowDirection = FlowDirection.TopDown;
			_layout.WrapContents = false;
			_layout.AutoScroll = true;
			_layout.Padding = new Padding(8);
			Controls.Add(_layout);
			AddMemberControls(_property, _layout);
		}

		/// <summary>Adds the controls of the group's members to the container.</summary>
		protected void AddMemberControls(PropertyGroup group, Control container)
		{
			foreach (Property p in group.Properties)
				AddControl(p, container);
		}

		/// <summary>
		/// Adds the control of one property: a frame of check boxes for a group, a check box, radio
		/// buttons for a single choice, a checked list for several, an edit box for a number or a
		/// text, the level box for a confidence level, the variables to choose for effects, a title
		/// and its members' controls for a group of other choices. Internal ones (code pieces, not
		/// parameterizable, no text) get none.
		/// </summary>
		protected void AddControl(Property p, Control container)
		{
			int width = Math.Max(300, Width - 40);
			if (p == null || p is PropertyCodeFragment || (!p.Parameterizable && !(p is PropertyBool || p is PropertyGroup)))
				return;
			if (p is PropertyGroup)
			{
				int count = 0;
				foreach (Property member in ((PropertyGroup)p).Properties)
					if (member is PropertyBool)
						count++;
				if (count < ((PropertyGroup)p).Properties.Count)
				{
					// A group of other choices (lists, numbers): its title, then its members' controls.
					if (!p.Description.IsEmpty)
					{
						GARRETRALabel title = new GARRETRALabel();
						title.Width = width;
						title.Property = p;
						container.Controls.Add(title);
					}
					AddMemberControls((PropertyGroup)p, container);
					return;
				}
				if (count == 0)
					return;
				GARRETRACheckBoxGroup frame = new GARRETRACheckBoxGroup();
				frame.Size = new Size(width, 36 + 22 * count);
				frame.Property = p;
				container.Controls.Add(frame);
				return;
			}
			if (p is PropertyBool)
			{
				if (p.Description.IsEmpty)
					return;
				GARRETRACheckBox box = new GARRETRACheckBox();
				box.Width = width;
				box.Property = p;
				container.Controls.Add(box);
				return;
			}
			if (p is PropertyOptionList && ((PropertyOptionList)p).MutuallyExclusive)
			{
				GARRETRARadioButtonGroup radio = new GARRETRARadioButtonGroup();
				radio.Size = new Size(width, 26 + 24 * ((PropertyOptionList)p).Options.Count);
				radio.Property = p;
				container.Controls.Add(radio);
				return;
			}
			GARRETRALabel label = new GARRETRALabel();
			label.Width = width;
			label.Property = p;
			container.Controls.Add(label);
			if (p is PropertyOptionList)
				container.Controls.Add(new GARRETRACollectionEditor.OptionsList((PropertyOptionList)p, width));
			else if (p is PropertyConfidenceLevel)
			{
				GARRETRAConfidenceLevel level = new GARRETRAConfidenceLevel();
				level.Property = p;
				container.Controls.Add(level);
			}
			else if (p is PropertyDouble || p is PropertyInt)
			{
				GARRETRANumericEdit edit = new GARRETRANumericEdit();
				edit.Property = p;
				container.Controls.Add(edit);
			}
			else if (p is PropertyString || p is PropertyUserItemList)
			{
				GARRETRAStringEdit edit = new GARRETRAStringEdit();
				edit.Width = width;
				edit.Property = p;
				container.Controls.Add(edit);
			}
			else if (p is PropertyGLMEffects)
			{
				GARRETRAEffectsChooser effects = new GARRETRAEffectsChooser();
				effects.Width = width;
				effects.Property = p;
				container.Controls.Add(effects);
			}
		}
	}


	/// <summary>
	/// A panel that shows the named properties of the task's state, each with its control; names
	/// the state lacks are left out.
	/// </summary>
	public class StatePropertiesPanel : PlotsPanel
	{
		private string[]		_names;
		private FlowLayoutPanel	_layout;

		public StatePropertiesPanel(string titleKey, params string[] names)
		{
			_names = names;
			Title = Translate(titleKey + ".Title");
			PageDescription = Translate(titleKey + ".Description");
		}

		protected static string Translate(string key)
		{
			return PlotsPropertyGroup.Translate.GetString(key);
		}

		protected override void UpdateControlProperties()
		{
			if (_layout != null)
				return;
			_layout = new FlowLayoutPanel();
			_layout.Dock = DockStyle.Fill;
			_layout.FlowDirection = FlowDirection.TopDown;
			_layout.WrapContents = false;
			_layout.AutoScroll = true;
			_layout.Padding = new Padding(8);
			// Laid out again once shown: a layout made while it is filled, before it has a window, shows no scroll bar.
			_layout.HandleCreated += delegate { _layout.PerformLayout(); };
			Controls.Add(_layout);
			foreach (string name in _names)
				AddControl(Model.State.Properties[name], _layout);
		}

		/// <summary>The container of the controls (after the model is set).</summary>
		protected Control Layout
		{
			get { return _layout; }
		}
	}


	/// <summary>Residual plots of a binary response model.</summary>
	public class ResidualPlotsPanel2 : PlotsPanel
	{
		public ResidualPlotsPanel2()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.ResidualPlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.ResidualPlots.Description");
		}
	}


	/// <summary>Influence plots of a binary response model.</summary>
	public class InfluencePlotsPanel2 : PlotsPanel
	{
		public InfluencePlotsPanel2()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.InfluencePlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.InfluencePlots.Description");
		}
	}


	/// <summary>The ROC curve.</summary>
	public class RocPlotsPanel : PlotsPanel
	{
		public RocPlotsPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.RocPlots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.RocPlots.Description");
		}
	}


	/// <summary>
	/// Predictions: where to predict, what to save and show, the additional data to score and the
	/// table the predictions are saved to.
	/// </summary>
	public class PredictionsPanel : PlotsPanel
	{
		public PredictionsPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.Predictions.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.Predictions.Description");
		}

		protected override void UpdateControlProperties()
		{
			bool first = Controls.Count == 0;
			base.UpdateControlProperties();
			if (!first || Controls.Count == 0 || Model == null)
				return;
			Control layout = Controls[0];
			foreach (string name in new string[] { "AdditionalDataToPredict" })
			{
				if (Model.State.InputData[name] == null)
					continue;
				GARRETRADatasetSelector selector = new GARRETRADatasetSelector();
				selector.Width = Math.Max(300, Width - 40);
				selector.Dataset = Model.State.InputData[name];
				layout.Controls.Add(selector);
			}
			if (Model.State.OutputData["OutDatasets_PredOut"] != null)
			{
				GARRETRADatasetSelector selector = new GARRETRADatasetSelector();
				selector.Width = Math.Max(300, Width - 40);
				selector.Dataset = Model.State.OutputData["OutDatasets_PredOut"];
				layout.Controls.Add(selector);
			}
		}
	}


	/// <summary>
	/// The heading of the plot panels listed under it: for each, its title and how many of its
	/// plots are on.
	/// </summary>
	public class PlotsParentPanel : TaskPanel
	{
		private ArrayList	_panels = new ArrayList();
		private ListBox		_summary = new ListBox();

		public PlotsParentPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.Plots.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.Plots.Description");
			Size = new Size(480, 400);
			_summary.Dock = DockStyle.Fill;
			_summary.IntegralHeight = false;
			Controls.Add(_summary);
		}

		/// <summary>The plot panels listed under this one.</summary>
		public ArrayList Panels
		{
			get { return _panels; }
		}

		protected override void UpdateControlProperties()
		{
			_summary.Items.Clear();
			foreach (TaskPanel panel in _panels)
			{
				PlotsPanel plots = panel as PlotsPanel;
				int on = plots != null && plots.Property != null ? CountOn(plots.Property) : 0;
				_summary.Items.Add(string.Format(PlotsPropertyGroup.Translate.GetString("Panel.Plots.Summary"), panel.Title, on));
			}
		}

		private static int CountOn(PropertyGroup group)
		{
			int count = 0;
			foreach (Property p in group.Properties)
			{
				if (p is PropertyBool && ((PropertyBool)p).Value)
					count++;
				else if (p is PropertyGroup)
					count += CountOn((PropertyGroup)p);
			}
			return count;
		}

		/// <summary>Shows the state again each time the dialog puts the panel up.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && Model != null)
				UpdateControlProperties();
		}
	}
}
