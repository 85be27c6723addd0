using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.CommonTaskClasses;

#pragma warning disable 1591

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{	
	/// <summary>
	/// GeneralizedLinearModels ResidualPlots Panel
	/// </summary>
	public partial class ResidualPlotsPanel : PlotsPanel
	{
		//declarations for controls
		GARRETRACheckBoxGroup 	_ResidualPlots;
		/// <summary>
		/// Bound to the Pearson residual plots property, not a separate random-effects key.
		/// </summary>
		GARRETRACheckBoxGroup 	_RandomResidualPlots;

		private System.ComponentModel.IContainer components = null;

		public ResidualPlotsPanel()
		{
			InitializeComponent();	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is null unless designer code creates a container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Control Properties Updating Functions

		/// <summary>
		/// Updates the settings for all controls in this panel with information from the corresponding
		/// TaskState properties.
		/// </summary>
		/// <remarks>Called automatically from the base class after the task state is initialized.</remarks>
		protected override void UpdateControlProperties()
		{
			// Reads from this panel's own property group rather than Model.State, so Property must
			// be set before the base class calls this.
			PropertyCollection props = Property.Properties;
			_ResidualPlots.Property = (TaskStateObject)props["Properties_PredictedResidualPlots"]; 
			_RandomResidualPlots.Property = (TaskStateObject)props["Properties_PearsonResidualPlots"]; 
		}

		#endregion
	
	}
}
#pragma warning restore
