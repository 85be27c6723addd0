using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.LogisticRegression
{
	/// <summary>
	/// The model's effects: the independent and classification variables on the left; the chosen
	/// ones become a main effect each, or one crossed effect; the effects of the model on the
	/// right, where they can be removed.
	/// </summary>
	public class ModelEffectsPanel : TaskPanel
	{
		private ListBox	_variables = new ListBox();
		private ListBox	_effects = new ListBox();
		private Button	_main = new Button();
		private Button	_cross = new Button();
		private Button	_remove = new Button();

		public ModelEffectsPanel()
		{
			Size = new Size(520, 380);
			_variables.SetBounds(8, 28, 180, 300);
			_variables.SelectionMode = SelectionMode.MultiExtended;
			_variables.IntegralHeight = false;
			_main.SetBounds(196, 100, 90, 26);
			_main.Click += new EventHandler(Main_Click);
			_cross.SetBounds(196, 134, 90, 26);
			_cross.Click += new EventHandler(Cross_Click);
			_remove.SetBounds(196, 168, 90, 26);
			_remove.Click += new EventHandler(Remove_Click);
			_effects.SetBounds(294, 28, 210, 300);
			_effects.IntegralHeight = false;
			Controls.AddRange(new Control[] { _variables, _main, _cross, _remove, _effects });
		}

		private PropertyGLMEffects Effects
		{
			get { return (PropertyGLMEffects)Model.State.Properties["GLMEffects"]; }
		}

		protected override void UpdateControlProperties()
		{
			Title = TaskString("ModelEffectsPanel.Title");
			PageDescription = TaskString("ModelEffectsPanel.Description");
			_main.Text = TaskString("ModelEffectsPanel.Main");
			_cross.Text = TaskString("ModelEffectsPanel.Cross");
			_remove.Text = TaskString("ModelEffectsPanel.Remove");
			_variables.Items.Clear();
			foreach (string role in new string[] { "RoleINDEP", "RoleCLASS" })
				foreach (Variable v in Model.State.Roles[role].Variables)
					_variables.Items.Add(v);
			ShowEffects();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Model != null)
				UpdateControlProperties();
		}

		private void ShowEffects()
		{
			_effects.Items.Clear();
			foreach (PropertyGLMEffects.Effect effect in Effects.Effects)
				_effects.Items.Add(effect);
		}

		/// <summary>True when the variable is a classification variable.</summary>
		private bool IsClass(Variable v)
		{
			return Model.State.Roles["RoleCLASS"].Variables.Contains(v);
		}

		private void Main_Click(object sender, EventArgs e)
		{
			foreach (Variable v in _variables.SelectedItems)
				Effects.Effects.Add(v.Name, IsClass(v));
			ShowEffects();
		}

		private void Cross_Click(object sender, EventArgs e)
		{
			if (_variables.SelectedItems.Count < 2)
				return;
			string[] names = new string[_variables.SelectedItems.Count];
			bool allClass = true;
			for (int i = 0; i < names.Length; i++)
			{
				Variable v = (Variable)_variables.SelectedItems[i];
				names[i] = v.Name;
				allClass &= IsClass(v);
			}
			Effects.Effects.Add(string.Join("*", names), allClass);
			ShowEffects();
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			if (_effects.SelectedIndex < 0)
				return;
			Effects.Effects.RemoveAt(_effects.SelectedIndex);
			ShowEffects();
		}
	}


	/// <summary>
	/// How effects are selected: the method, its significance levels for entry and staying, the
	/// effects always kept in the model, and whether the intercept is fitted.
	/// </summary>
	public class ModelSelectionPanel : TaskPanel
	{
		private GARRETRARadioButtonGroup	_method = new GARRETRARadioButtonGroup();
		private GARRETRALabel				_sleLabel = new GARRETRALabel();
		private GARRETRANumericEdit			_sle = new GARRETRANumericEdit();
		private GARRETRALabel				_slsLabel = new GARRETRALabel();
		private GARRETRANumericEdit			_sls = new GARRETRANumericEdit();
		private GARRETRALabel				_forcedLabel = new GARRETRALabel();
		private CheckedListBox				_forced = new CheckedListBox();
		private GARRETRACheckBox			_intercept = new GARRETRACheckBox();

		public ModelSelectionPanel()
		{
			Size = new Size(520, 380);
			_method.SetBounds(8, 8, 240, 150);
			_sleLabel.SetBounds(8, 166, 240, 20);
			_sle.SetBounds(8, 188, 100, 22);
			_slsLabel.SetBounds(8, 216, 240, 20);
			_sls.SetBounds(8, 238, 100, 22);
			_intercept.SetBounds(8, 272, 240, 24);
			_forcedLabel.SetBounds(260, 8, 240, 20);
			_forced.SetBounds(260, 30, 240, 230);
			_forced.CheckOnClick = true;
			_forced.ItemCheck += new ItemCheckEventHandler(Forced_ItemCheck);
			Controls.AddRange(new Control[] { _method, _sleLabel, _sle, _slsLabel, _sls, _intercept, _forcedLabel, _forced });
		}

		protected override void UpdateControlProperties()
		{
			Title = TaskString("ModelSelectionPanel.Title");
			PageDescription = TaskString("ModelSelectionPanel.Description");
			PropertyCollection props = Model.State.Properties;
			_method.Property = props["Properties_ModelSelectionMethod"];
			_sleLabel.Property = props["Properties_SLE"];
			_sle.Property = props["Properties_SLE"];
			_slsLabel.Property = props["Properties_SLS"];
			_sls.Property = props["Properties_SLS"];
			_forcedLabel.Property = props["Properties_EffectsToInclude"];
			_intercept.Property = props["PropIncludeIntercept"];
			ShowForced();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Model != null)
				ShowForced();
		}

		private void ShowForced()
		{
			PropertyOptionList list = Model.GetPropertyOptionList("Properties_EffectsToInclude");
			_forced.Items.Clear();
			foreach (Option o in list.Options)
				_forced.Items.Add(o, o.Selected);
			_forced.Enabled = list.Enabled;
		}

		private void Forced_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			Option o = (Option)_forced.Items[e.Index];
			o.Selected = e.NewValue == CheckState.Checked;
		}
	}
}
