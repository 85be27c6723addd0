using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// The model's effects: the independent and classification variables on the left; the chosen
	/// ones become a main effect each, or one crossed effect; the effects of the model on the
	/// right, where they can be removed.
	/// </summary>
	public class ModelPanel : TaskPanel
	{
		private ListBox	_variables = new ListBox();
		private ListBox	_effects = new ListBox();
		private Button	_main = new Button();
		private Button	_cross = new Button();
		private Button	_remove = new Button();

		public ModelPanel()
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

		private static string Text(string key)
		{
			return PlotsPropertyGroup.Translate.GetString(key);
		}

		private PropertyGLMEffects Effects
		{
			get { return (PropertyGLMEffects)Model.State.Properties["GLMEffects"]; }
		}

		protected override void UpdateControlProperties()
		{
			Title = Text("ModelPanel.Title");
			PageDescription = Text("ModelPanel.Description");
			_main.Text = Text("ModelPanel.Main");
			_cross.Text = Text("ModelPanel.Cross");
			_remove.Text = Text("ModelPanel.Remove");
			_variables.Items.Clear();
			foreach (string role in new string[] { "RoleINDEP", "RoleCLASS" })
				if (Model.State.Roles[role] != null)
					foreach (Variable v in Model.State.Roles[role].Variables)
						_variables.Items.Add(v);
			ShowEffects();
		}

		/// <summary>Shows the state again each time the dialog puts the panel up.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && Model != null)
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
			return Model.State.Roles["RoleCLASS"] != null && Model.State.Roles["RoleCLASS"].Variables.Contains(v);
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
}
