/*
 * Builds the Correlations task's results page and binds its controls to the task state. The
 * designer code reads each control's position, size, tab order and text from the panel's
 * resources. The printed-results group box holds the result choices, the show-best check box and
 * its number field, and the scatter-plot check box sits beside that group. UpdateControlProperties
 * then links each control to its own task-state property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.Correlations
{
	/// <summary>
	/// The Results panel for the Correlations task: the printed results and the scatter plots.
	/// </summary>
	public class ResultsPanel : TaskPanel
	{
		private GARRETRACheckedGroupBox showResultsCtl;
		private GARRETRACheckBoxGroup resultsToDisplayCtl;
		private GARRETRACheckBox showBestCtl;
		private GARRETRANumericEdit bestCtl;
		private GARRETRACheckBox createScatterPlotsCtl;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ResultsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This runs after InitializeComponent, so it replaces the title that was read from the
			// resources.
			Title = TaskString("Title.Results");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsPanel));
			this.showResultsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.resultsToDisplayCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.showBestCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.bestCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.createScatterPlotsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.showResultsCtl.SuspendLayout();
			this.SuspendLayout();
			// 
			// showResultsCtl
			// 
			this.showResultsCtl.AutoEnableDisable = false;
			this.showResultsCtl.Checked = true;
			this.showResultsCtl.Controls.Add(this.bestCtl);
			this.showResultsCtl.Controls.Add(this.showBestCtl);
			this.showResultsCtl.Controls.Add(this.resultsToDisplayCtl);
			this.showResultsCtl.Location = ((System.Drawing.Point)(resources.GetObject("showResultsCtl.Location")));
			this.showResultsCtl.Name = "showResultsCtl";
			this.showResultsCtl.Size = ((System.Drawing.Size)(resources.GetObject("showResultsCtl.Size")));
			this.showResultsCtl.TabIndex = ((int)(resources.GetObject("showResultsCtl.TabIndex")));
			this.showResultsCtl.Text = resources.GetString("showResultsCtl.Text");
			// 
			// resultsToDisplayCtl
			// 
			this.resultsToDisplayCtl.AutoEnableDisable = false;
			this.resultsToDisplayCtl.Location = ((System.Drawing.Point)(resources.GetObject("resultsToDisplayCtl.Location")));
			this.resultsToDisplayCtl.Name = "resultsToDisplayCtl";
			this.resultsToDisplayCtl.Size = ((System.Drawing.Size)(resources.GetObject("resultsToDisplayCtl.Size")));
			this.resultsToDisplayCtl.TabIndex = ((int)(resources.GetObject("resultsToDisplayCtl.TabIndex")));
			this.resultsToDisplayCtl.Text = resources.GetString("resultsToDisplayCtl.Text");
			// 
			// showBestCtl
			// 
			this.showBestCtl.Location = ((System.Drawing.Point)(resources.GetObject("showBestCtl.Location")));
			this.showBestCtl.Name = "showBestCtl";
			this.showBestCtl.Size = ((System.Drawing.Size)(resources.GetObject("showBestCtl.Size")));
			this.showBestCtl.TabIndex = ((int)(resources.GetObject("showBestCtl.TabIndex")));
			this.showBestCtl.Text = resources.GetString("showBestCtl.Text");
			// 
			// bestCtl
			// 
			this.bestCtl.Location = ((System.Drawing.Point)(resources.GetObject("bestCtl.Location")));
			this.bestCtl.Name = "bestCtl";
			this.bestCtl.Size = ((System.Drawing.Size)(resources.GetObject("bestCtl.Size")));
			this.bestCtl.TabIndex = ((int)(resources.GetObject("bestCtl.TabIndex")));
			// 
			// createScatterPlotsCtl
			// 
			this.createScatterPlotsCtl.Location = ((System.Drawing.Point)(resources.GetObject("createScatterPlotsCtl.Location")));
			this.createScatterPlotsCtl.Name = "createScatterPlotsCtl";
			this.createScatterPlotsCtl.Size = ((System.Drawing.Size)(resources.GetObject("createScatterPlotsCtl.Size")));
			this.createScatterPlotsCtl.TabIndex = ((int)(resources.GetObject("createScatterPlotsCtl.TabIndex")));
			this.createScatterPlotsCtl.Text = resources.GetString("createScatterPlotsCtl.Text");
			// 
			// ResultsPanel
			// 
			this.Controls.Add(this.createScatterPlotsCtl);
			this.Controls.Add(this.showResultsCtl);
			this.Name = "ResultsPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.showResultsCtl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Panel class overrides

		/// <summary>
		/// Update the panel's various controls with the current values
		/// from the task state.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection properties = Model.State.Properties;

			showResultsCtl.Property = (TaskStateObject)properties["Properties_ShowResults"];
			resultsToDisplayCtl.Property = (TaskStateObject)properties["Properties_ResultsToDisplay"];
			// Unlike the other keys, this one has no Properties_ prefix; it must match the state's
			// property name exactly as written.
			showBestCtl.Property = (TaskStateObject)properties["Show_Best"];
			bestCtl.Property = (TaskStateObject)properties["Properties_Best"];
			createScatterPlotsCtl.Property = (TaskStateObject)properties["Properties_CreateScatterPlots"];
		}

		#endregion

	}
}
