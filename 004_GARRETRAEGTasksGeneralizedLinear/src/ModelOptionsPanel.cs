/*
 * Builds an options panel for a generalized linear model task, with combo boxes for link function
 * and distribution plus four group boxes holding check boxes and a confidence-level selector.
 * InitializeComponent creates the controls and takes their layout and text from the class's
 * resources. The constructor then sets the panel title from a task string. UpdateControlProperties
 * binds each control to an entry in the model's state properties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{
	public class ModelOptionsPanel : TaskPanel
	{
		private GARRETRAPlainGroupBox garretraPlainGroupBox4;
		private GARRETRACheckBox confidenceTwoSidedWaldCheckCtl;
		private GARRETRACheckBox confidenceTwoSidedCheckCtl;
		private GARRETRAPlainGroupBox garretraPlainGroupBox3;
		private GARRETRACheckBox estimateCovarianceCheckCtl;
		private GARRETRACheckBox estimateCorrelationCheckCtl;
		private GARRETRAPlainGroupBox garretraPlainGroupBox2;
		private GARRETRALabel garretraLabel3;
		private GARRETRAConfidenceLevel confidenceLevelComboCtl;
		private GARRETRACheckBox confidencePredictedCheckCtl;
		private GARRETRAPlainGroupBox garretraPlainGroupBox1;
		private GARRETRACheckBox effectsWaldStatCheckCtl;
		private GARRETRACheckBox effectsContrastsCheckCtl;
		private GARRETRACheckBox effectsSequetialAnalysisCheckCtl;
		private GARRETRALabel garretraLabel2;
		private GARRETRAComboBox distributionsComboCtl;
		private GARRETRALabel garretraLabel1;
		private GARRETRAComboBox linkFunctionsComboCtl;

		/// <summary>
		/// Disposed in Dispose only when disposing is true; it stays null unless something assigns
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ModelOptionsPanel()
		{
			InitializeComponent();
			Title = TaskString("ModelOptionsPanel.Title");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelOptionsPanel));
			this.garretraPlainGroupBox4 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.confidenceTwoSidedWaldCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.confidenceTwoSidedCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraPlainGroupBox3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.estimateCovarianceCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.estimateCorrelationCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraPlainGroupBox2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.garretraLabel3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.confidenceLevelComboCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel();
			this.confidencePredictedCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraPlainGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.effectsWaldStatCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.effectsContrastsCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.effectsSequetialAnalysisCheckCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.distributionsComboCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.linkFunctionsComboCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.garretraPlainGroupBox4.SuspendLayout();
			this.garretraPlainGroupBox3.SuspendLayout();
			this.garretraPlainGroupBox2.SuspendLayout();
			this.garretraPlainGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// garretraPlainGroupBox4
			// 
            resources.ApplyResources(this.garretraPlainGroupBox4, "garretraPlainGroupBox4");
			this.garretraPlainGroupBox4.AutoEnableDisable = false;
			this.garretraPlainGroupBox4.Checked = true;
			this.garretraPlainGroupBox4.Controls.Add(this.confidenceTwoSidedWaldCheckCtl);
			this.garretraPlainGroupBox4.Controls.Add(this.confidenceTwoSidedCheckCtl);
			this.garretraPlainGroupBox4.Name = "garretraPlainGroupBox4";
			this.garretraPlainGroupBox4.SubLabel = resources.GetString("garretraPlainGroupBox4.SubLabel");
			// 
			// confidenceTwoSidedWaldCheckCtl
			// 
            resources.ApplyResources(this.confidenceTwoSidedWaldCheckCtl, "confidenceTwoSidedWaldCheckCtl");
			this.confidenceTwoSidedWaldCheckCtl.Name = "confidenceTwoSidedWaldCheckCtl";
			this.confidenceTwoSidedWaldCheckCtl.ThemesEnabled = true;
			// 
			// confidenceTwoSidedCheckCtl
			// 
            resources.ApplyResources(this.confidenceTwoSidedCheckCtl, "confidenceTwoSidedCheckCtl");
			this.confidenceTwoSidedCheckCtl.Name = "confidenceTwoSidedCheckCtl";
			this.confidenceTwoSidedCheckCtl.ThemesEnabled = true;
			// 
			// garretraPlainGroupBox3
			// 
            resources.ApplyResources(this.garretraPlainGroupBox3, "garretraPlainGroupBox3");
			this.garretraPlainGroupBox3.AutoEnableDisable = false;
			this.garretraPlainGroupBox3.Checked = true;
			this.garretraPlainGroupBox3.Controls.Add(this.estimateCovarianceCheckCtl);
			this.garretraPlainGroupBox3.Controls.Add(this.estimateCorrelationCheckCtl);
			this.garretraPlainGroupBox3.Name = "garretraPlainGroupBox3";
			this.garretraPlainGroupBox3.SubLabel = resources.GetString("garretraPlainGroupBox3.SubLabel");
			// 
			// estimateCovarianceCheckCtl
			// 
            resources.ApplyResources(this.estimateCovarianceCheckCtl, "estimateCovarianceCheckCtl");
			this.estimateCovarianceCheckCtl.Name = "estimateCovarianceCheckCtl";
			this.estimateCovarianceCheckCtl.ThemesEnabled = true;
			// 
			// estimateCorrelationCheckCtl
			// 
            resources.ApplyResources(this.estimateCorrelationCheckCtl, "estimateCorrelationCheckCtl");
			this.estimateCorrelationCheckCtl.Name = "estimateCorrelationCheckCtl";
			this.estimateCorrelationCheckCtl.ThemesEnabled = true;
			// 
			// garretraPlainGroupBox2
			// 
            resources.ApplyResources(this.garretraPlainGroupBox2, "garretraPlainGroupBox2");
			this.garretraPlainGroupBox2.AutoEnableDisable = false;
			this.garretraPlainGroupBox2.Checked = true;
			this.garretraPlainGroupBox2.Controls.Add(this.garretraLabel3);
			this.garretraPlainGroupBox2.Controls.Add(this.confidenceLevelComboCtl);
			this.garretraPlainGroupBox2.Controls.Add(this.confidencePredictedCheckCtl);
			this.garretraPlainGroupBox2.Name = "garretraPlainGroupBox2";
			this.garretraPlainGroupBox2.SubLabel = resources.GetString("garretraPlainGroupBox2.SubLabel");
			// 
			// garretraLabel3
			// 
            resources.ApplyResources(this.garretraLabel3, "garretraLabel3");
			this.garretraLabel3.AutoTextMember = "";
			this.garretraLabel3.Name = "garretraLabel3";
			// 
			// confidenceLevelComboCtl
			// 
            resources.ApplyResources(this.confidenceLevelComboCtl, "confidenceLevelComboCtl");
			this.confidenceLevelComboCtl.Name = "confidenceLevelComboCtl";
			// 
			// confidencePredictedCheckCtl
			// 
            resources.ApplyResources(this.confidencePredictedCheckCtl, "confidencePredictedCheckCtl");
			this.confidencePredictedCheckCtl.Name = "confidencePredictedCheckCtl";
			this.confidencePredictedCheckCtl.ThemesEnabled = true;
			// 
			// garretraPlainGroupBox1
			// 
            resources.ApplyResources(this.garretraPlainGroupBox1, "garretraPlainGroupBox1");
			this.garretraPlainGroupBox1.AutoEnableDisable = false;
			this.garretraPlainGroupBox1.Checked = true;
			this.garretraPlainGroupBox1.Controls.Add(this.effectsWaldStatCheckCtl);
			this.garretraPlainGroupBox1.Controls.Add(this.effectsContrastsCheckCtl);
			this.garretraPlainGroupBox1.Controls.Add(this.effectsSequetialAnalysisCheckCtl);
			this.garretraPlainGroupBox1.Name = "garretraPlainGroupBox1";
			this.garretraPlainGroupBox1.SubLabel = resources.GetString("garretraPlainGroupBox1.SubLabel");
			// 
			// effectsWaldStatCheckCtl
			// 
            resources.ApplyResources(this.effectsWaldStatCheckCtl, "effectsWaldStatCheckCtl");
			this.effectsWaldStatCheckCtl.Name = "effectsWaldStatCheckCtl";
			this.effectsWaldStatCheckCtl.ThemesEnabled = true;
			// 
			// effectsContrastsCheckCtl
			// 
            resources.ApplyResources(this.effectsContrastsCheckCtl, "effectsContrastsCheckCtl");
			this.effectsContrastsCheckCtl.Name = "effectsContrastsCheckCtl";
			this.effectsContrastsCheckCtl.ThemesEnabled = true;
			// 
			// effectsSequetialAnalysisCheckCtl
			// 
            resources.ApplyResources(this.effectsSequetialAnalysisCheckCtl, "effectsSequetialAnalysisCheckCtl");
			this.effectsSequetialAnalysisCheckCtl.Name = "effectsSequetialAnalysisCheckCtl";
			this.effectsSequetialAnalysisCheckCtl.ThemesEnabled = true;
			// 
			// garretraLabel2
			// 
            resources.ApplyResources(this.garretraLabel2, "garretraLabel2");
			this.garretraLabel2.AutoTextMember = "";
			this.garretraLabel2.Name = "garretraLabel2";
			// 
			// distributionsComboCtl
			// 
            resources.ApplyResources(this.distributionsComboCtl, "distributionsComboCtl");
			this.distributionsComboCtl.Name = "distributionsComboCtl";
			// 
			// garretraLabel1
			// 
            resources.ApplyResources(this.garretraLabel1, "garretraLabel1");
			this.garretraLabel1.AutoTextMember = "";
			this.garretraLabel1.Name = "garretraLabel1";
			// 
			// linkFunctionsComboCtl
			// 
            resources.ApplyResources(this.linkFunctionsComboCtl, "linkFunctionsComboCtl");
			this.linkFunctionsComboCtl.Name = "linkFunctionsComboCtl";
			// 
			// ModelOptionsPanel
			// 
			this.Controls.Add(this.garretraLabel2);
			this.Controls.Add(this.distributionsComboCtl);
			this.Controls.Add(this.garretraLabel1);
			this.Controls.Add(this.linkFunctionsComboCtl);
			this.Controls.Add(this.garretraPlainGroupBox1);
			this.Controls.Add(this.garretraPlainGroupBox2);
			this.Controls.Add(this.garretraPlainGroupBox3);
			this.Controls.Add(this.garretraPlainGroupBox4);
            resources.ApplyResources(this, "$this");
			this.Name = "ModelOptionsPanel";
			this.garretraPlainGroupBox4.ResumeLayout(false);
			this.garretraPlainGroupBox3.ResumeLayout(false);
			this.garretraPlainGroupBox2.ResumeLayout(false);
			this.garretraPlainGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Link and distribution are looked up in the top-level property collection. Every other
		/// control is bound through the nested "PropModelOptionsGroup" group.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection properties = this.Model.State.Properties;
			// The state must hold a PropertyGroup under this key, because the casts below use
			// modelOptionsGroup without a null check.
			PropertyGroup modelOptionsGroup = (properties["PropModelOptionsGroup"] as PropertyGroup);

			linkFunctionsComboCtl.Property = properties["PropLink"];
			distributionsComboCtl.Property = properties["PropDist"];

			// The key spellings, including "ShowEffectsSequetial", must match the names in the
			// property group exactly.
			effectsSequetialAnalysisCheckCtl.Property = modelOptionsGroup.Properties["ShowEffectsSequetial"];
			effectsWaldStatCheckCtl.Property = modelOptionsGroup.Properties["ShowEffectsWaldStat"];
			effectsContrastsCheckCtl.Property = modelOptionsGroup.Properties["ShowEffectsContrast"];

			estimateCovarianceCheckCtl.Property = modelOptionsGroup.Properties["ShowEstimateCovariance"];
			estimateCorrelationCheckCtl.Property = modelOptionsGroup.Properties["ShowEstimateCorrelation"];

			confidenceTwoSidedCheckCtl.Property = modelOptionsGroup.Properties["ShowConfidenceTwoSided"];
			confidenceTwoSidedWaldCheckCtl.Property = modelOptionsGroup.Properties["ShowConfidenceTwoSidedWald"];
			confidencePredictedCheckCtl.Property = modelOptionsGroup.Properties["ShowConfidencePredicted"];
			confidenceLevelComboCtl.Property = modelOptionsGroup.Properties["ConfidenceLevel"];
		}
	}
}
