using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{
	public partial class ResidualPlotsPanel
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._ResidualPlots = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this._RandomResidualPlots = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.SuspendLayout();
			// 
			// _ResidualPlots
			// 
			this._ResidualPlots.Location = new System.Drawing.Point(8, 8);
			this._ResidualPlots.Name = "_ResidualPlots";
			this._ResidualPlots.Size = new System.Drawing.Size(400, 84);
			this._ResidualPlots.TabIndex = 0;
			// 
			// _RandomResidualPlots
			// 
			this._RandomResidualPlots.Location = new System.Drawing.Point(8, 100);
			this._RandomResidualPlots.Name = "_RandomResidualPlots";
			this._RandomResidualPlots.Size = new System.Drawing.Size(400, 84);
			this._RandomResidualPlots.TabIndex = 1;
			// 
			// ResidualPlotsPanel
			// 
			this.Controls.Add(this._ResidualPlots);
			this.Controls.Add(this._RandomResidualPlots);
			this.Name = "ResidualPlotsPanel";
			this.Size = new System.Drawing.Size(480, 400);
			this.Title = PlotsPropertyGroup.Translate.GetString("Panel.ResidualPlots.Title");
			this.ResumeLayout(false);
		}
		#endregion
	}
}
