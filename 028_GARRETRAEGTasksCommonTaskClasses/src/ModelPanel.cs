using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// The model's effects: the model builder over the independent and classification variables,
	/// bound to the state's GLMEffects.
	/// </summary>
	public class ModelPanel : TaskPanel
	{
		private GARRETRAModelBuilder _builder = new GARRETRAModelBuilder();

		public ModelPanel()
		{
			Size = new Size(520, 380);
			_builder.SetBounds(8, 8, 500, 330);
			Controls.Add(_builder);
		}

		protected override void UpdateControlProperties()
		{
			Title = PlotsPropertyGroup.Translate.GetString("ModelPanel.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("ModelPanel.Description");
			_builder.QuantitativeRole = Model.State.Roles["RoleINDEP"];
			_builder.ClassRole = Model.State.Roles["RoleCLASS"];
			_builder.Property = Model.State.Properties["GLMEffects"];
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
