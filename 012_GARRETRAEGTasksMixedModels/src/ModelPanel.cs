/*
 * Binds a model-builder control and an intercept checkbox to the task's stored roles and
 * properties, after the constructor has laid the controls out from designer resources.
 */
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.MixedModels
{
	public partial class ModelPanel : TaskPanel
	{
		public ModelPanel()
		{
			InitializeComponent();
            // Replaces the title the designer loaded from resources, so this string wins.
            Title = TaskString("ModelPanel.Title");
        }
		
		//Clean up any resources being used.
        protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
		}
		
		#region "Load and save settings"

        protected override void UpdateControlProperties()
		{
			PropertyCollection props = Model.State.Properties;

            // The builder draws its quantitative and class variables from these two roles.
            glmModelCtl.QuantitativeRole = Model.State.Roles["RoleINDEP"];
            glmModelCtl.ClassRole = Model.State.Roles["RoleCLASS"];
            // Throws an InvalidCastException if the stored entry is not a TaskStateObject.
            glmModelCtl.Property = (TaskStateObject)props["GLMEffects"];
            _Intercept.Property = (TaskStateObject)props["PropIncludeIntercept"];
		}
		#endregion
	}
}
