/*
 * Defines two panels of the logistic regression dialog: an empty subclass of the common model
 * panel for effects, and a selection panel with fixed-position controls. The smart controls are
 * bound to named state properties in UpdateControlProperties, while the forced-effects
 * CheckedListBox is filled by hand from the option list and writes each check back to that
 * option's Selected flag. The list is refilled whenever properties are bound and whenever the
 * panel gets a parent. Its enabled state follows the option list on every model state change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.LogisticRegression
{
	/// <summary>The model's effects, built from the independent and classification variables.</summary>
	public class ModelEffectsPanel : GARRETRA.EG.Tasks.CommonTaskClasses.ModelPanel
	{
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
			// The layout is in fixed pixels. Method, levels and intercept sit in a left column
			// starting at x 8, and the forced effects sit in a right column starting at x 260.
			Size = new Size(520, 380);
			_method.SetBounds(8, 8, 240, 150);
			_sleLabel.SetBounds(8, 166, 240, 20);
			_sle.SetBounds(8, 188, 100, 22);
			_slsLabel.SetBounds(8, 216, 240, 20);
			_sls.SetBounds(8, 238, 100, 22);
			_intercept.SetBounds(8, 272, 240, 24);
			_forcedLabel.SetBounds(260, 8, 240, 20);
			_forced.SetBounds(260, 30, 240, 230);
			// Without CheckOnClick, the first click on an item only selects it and a second click
			// is needed to check it.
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
			// Removing the handler before adding it keeps exactly one subscription when
			// UpdateControlProperties runs more than once.
			Model.StateChanged -= new StateChangedEventHandler(Model_StateChanged);
			Model.StateChanged += new StateChangedEventHandler(Model_StateChanged);
			ShowForced();
		}

		/// <summary>The forced effects are offered only while a selection method is chosen.</summary>
		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			_forced.Enabled = Model.GetPropertyOptionList("Properties_EffectsToInclude").Enabled;
		}

		/// <summary>Shows the state again each time the dialog puts the panel up.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && Model != null)
				ShowForced();
		}

		private void ShowForced()
		{
			PropertyOptionList list = Model.GetPropertyOptionList("Properties_EffectsToInclude");
			// Clearing first stops the options being listed twice when ShowForced runs again after
			// reparenting.
			_forced.Items.Clear();
			foreach (Option o in list.Options)
				_forced.Items.Add(o, o.Selected);
			_forced.Enabled = list.Enabled;
		}

		private void Forced_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// The items are the Option objects themselves, so e.Index maps straight to its option.
			// NewValue is read because the list's own check state has not changed yet when
			// ItemCheck fires.
			Option o = (Option)_forced.Items[e.Index];
			o.Selected = e.NewValue == CheckState.Checked;
		}
	}
}
