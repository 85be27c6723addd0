using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
	#region ARIMA Identification

	/// <summary>
	/// A control panel for GARRETRA.EG.Tasks.ARIMAForecasting.  This panel allows the user to specify the differencing specifications for the ARIMA task.
	/// </summary>
	public class IdentificationDifferencingPanel : TaskPanel
	{
		#region Constructors and Destructors
		
		/// <summary>
		/// Initializes a new instance of the <c>IdentificationDifferencingPanel</c> class and sets its title.
		/// </summary>
		public IdentificationDifferencingPanel() : base()
		{
			InitializeComponent();
			// InitializeComponent already sets Title from the "$this.Title" resource, so this must
			// run after it to replace that value with the task string.
			base.Title = base.TaskString("Title.Differencing");
		}
		
		/// <summary>
		/// Disposes the panel by disposing all disposable controls.
		/// </summary>
		/// <param name="disposing"><c>True</c> if this is called by a user directly, <c>False</c> if this is being called from a finalizer.</param>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null here unless something
			// else sets it.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Always called, on both the dispose and finalizer paths, so the base panel releases
			// its own resources.
			base.Dispose( disposing );
		}
		
		#endregion Constructors and Destructors

		#region Methods
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentificationDifferencingPanel));
			this.PerformDifferenceGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.DifferencingExamplesGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.DifferencingLagsGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
			this.DifferencingLagsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.PerformDifferenceGarretraCheckedGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// PerformDifferenceGarretraCheckedGroupBox
			// 
			resources.ApplyResources(this.PerformDifferenceGarretraCheckedGroupBox, "PerformDifferenceGarretraCheckedGroupBox");
			this.PerformDifferenceGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.PerformDifferenceGarretraCheckedGroupBox.Checked = true;
			this.PerformDifferenceGarretraCheckedGroupBox.Controls.Add(this.DifferencingExamplesGarretraLabel);
			this.PerformDifferenceGarretraCheckedGroupBox.Controls.Add(this.DifferencingLagsGarretraStringEdit);
			this.PerformDifferenceGarretraCheckedGroupBox.Controls.Add(this.DifferencingLagsGarretraLabel);
			this.PerformDifferenceGarretraCheckedGroupBox.Name = "PerformDifferenceGarretraCheckedGroupBox";
			// 
			// DifferencingExamplesGarretraLabel
			// 
			this.DifferencingExamplesGarretraLabel.AutoTextMember = "";
			resources.ApplyResources(this.DifferencingExamplesGarretraLabel, "DifferencingExamplesGarretraLabel");
			this.DifferencingExamplesGarretraLabel.Name = "DifferencingExamplesGarretraLabel";
			// 
			// DifferencingLagsGarretraStringEdit
			// 
			resources.ApplyResources(this.DifferencingLagsGarretraStringEdit, "DifferencingLagsGarretraStringEdit");
			this.DifferencingLagsGarretraStringEdit.Name = "DifferencingLagsGarretraStringEdit";
			// 
			// DifferencingLagsGarretraLabel
			// 
			this.DifferencingLagsGarretraLabel.AutoTextMember = "";
			resources.ApplyResources(this.DifferencingLagsGarretraLabel, "DifferencingLagsGarretraLabel");
			this.DifferencingLagsGarretraLabel.Name = "DifferencingLagsGarretraLabel";
			// 
			// IdentificationDifferencingPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.PerformDifferenceGarretraCheckedGroupBox);
			this.Name = "IdentificationDifferencingPanel";
			this.Title = resources.GetString("$this.Title");
			this.PerformDifferenceGarretraCheckedGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// This method binds each control on the panel to its corresponding element in the task model.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection p = this.Model.State.Properties;
			// The keys must match the names in the task state, and an entry that is not a
			// TaskStateObject makes the cast throw InvalidCastException.
			this.PerformDifferenceGarretraCheckedGroupBox.Property = (TaskStateObject)p["Properties_PerformDifference"];
			this.DifferencingLagsGarretraStringEdit.Property = (TaskStateObject)p["Properties_DifferencingLags"];		}
		#endregion Methods

		private void IntervalsEndpointsEditGarretraButton_Click(object sender, System.EventArgs e)
		{
			EGMessageBox.Show("This option is still in development.\r\nContact Pat Example @ x55501 for more information.", "Internal Development Note");
		}

		#region Variables
		
		/// <summary>
		/// Required by the designer.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox PerformDifferenceGarretraCheckedGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel DifferencingLagsGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit DifferencingLagsGarretraStringEdit;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel DifferencingExamplesGarretraLabel;
		#endregion Variables
	}

	#endregion ARIMA Identification
}
