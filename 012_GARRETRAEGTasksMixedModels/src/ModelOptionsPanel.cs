/*
 * Builds the model-options page of a task as a Windows Forms panel. The constructor lays out the
 * controls from the panel's localized resources and sets the page title. Later,
 * UpdateControlProperties binds each control to a named entry in the model state's property
 * collection. Group boxes hold the hypothesis-test, parameter-estimate, estimable-function and
 * tuning controls, while the two combo boxes and their labels sit directly on the panel. Binding
 * needs the model state to contain the groups "PropModelOptionsGroup" and "PropAdvancedOptions".
 */
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.MixedModels
{
    public class ModelOptionsPanel : TaskPanel
    {
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox garretraPlainGroupBox1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox interceptCtl;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox showParameterEstimatesCtl;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox confidenceLimitsCtl;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel confidenceLevelCtl;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel label1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel label2;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox _Method;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox _DDFM;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup _HypothesisGroup;
        private System.Windows.Forms.Label label4;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox groupBox2;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _E1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _E3;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _E2;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit _Zeta;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit _Singular;

        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel _ZetaLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox _AdvancedOptions;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ModelOptionsPanel()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The title is looked up in the task's string table after InitializeComponent, so it
            // is set once the controls and the panel's resources are in place.
            Title = TaskString("ModelOptionsPanel.Title");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released, and only on an explicit
            // dispose; base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's position, size and text come from the resource file through
        /// ApplyResources. Layout is suspended while children are added to their containers, then
        /// resumed without forcing an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelOptionsPanel));
            this.garretraPlainGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this._HypothesisGroup = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
            this.interceptCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.showParameterEstimatesCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
            this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.confidenceLimitsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.confidenceLevelCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel();
            this._Method = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this._DDFM = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this.label1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.label2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this._ZetaLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.label4 = new System.Windows.Forms.Label();
            this._Singular = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
            this._Zeta = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
            this.groupBox2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this._E2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._E3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._E1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._AdvancedOptions = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
            this.garretraPlainGroupBox1.SuspendLayout();
            this.showParameterEstimatesCtl.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._AdvancedOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // garretraPlainGroupBox1
            //
            resources.ApplyResources(this.garretraPlainGroupBox1, "garretraPlainGroupBox1");
            this.garretraPlainGroupBox1.AutoEnableDisable = false;
            this.garretraPlainGroupBox1.Checked = true;
            this.garretraPlainGroupBox1.Controls.Add(this._HypothesisGroup);
            this.garretraPlainGroupBox1.Controls.Add(this.interceptCtl);
            this.garretraPlainGroupBox1.Name = "garretraPlainGroupBox1";
            this.garretraPlainGroupBox1.ThemesEnabled = true;
            //
            // _HypothesisGroup
            //
            resources.ApplyResources(this._HypothesisGroup, "_HypothesisGroup");
            this._HypothesisGroup.AutoEnableDisable = false;
            this._HypothesisGroup.Checked = true;
            this._HypothesisGroup.Name = "_HypothesisGroup";
            this._HypothesisGroup.ShowImages = true;
            this._HypothesisGroup.ThemesEnabled = true;
            //
            // interceptCtl
            //
            resources.ApplyResources(this.interceptCtl, "interceptCtl");
            this.interceptCtl.Name = "interceptCtl";
            //
            // showParameterEstimatesCtl
            //
            resources.ApplyResources(this.showParameterEstimatesCtl, "showParameterEstimatesCtl");
            this.showParameterEstimatesCtl.AutoEnableDisable = false;
            this.showParameterEstimatesCtl.Checked = true;
            this.showParameterEstimatesCtl.Controls.Add(this.garretraLabel1);
            this.showParameterEstimatesCtl.Controls.Add(this.confidenceLimitsCtl);
            this.showParameterEstimatesCtl.Controls.Add(this.confidenceLevelCtl);
            this.showParameterEstimatesCtl.Name = "showParameterEstimatesCtl";
            this.showParameterEstimatesCtl.ThemesEnabled = true;
            //
            // garretraLabel1
            //
            resources.ApplyResources(this.garretraLabel1, "garretraLabel1");
            this.garretraLabel1.Name = "garretraLabel1";
            this.garretraLabel1.TabStop = false;
            //
            // confidenceLimitsCtl
            //
            resources.ApplyResources(this.confidenceLimitsCtl, "confidenceLimitsCtl");
            this.confidenceLimitsCtl.Name = "confidenceLimitsCtl";
            this.confidenceLimitsCtl.UsePropertyText = false;
            //
            // confidenceLevelCtl
            //
            resources.ApplyResources(this.confidenceLevelCtl, "confidenceLevelCtl");
            this.confidenceLevelCtl.Name = "confidenceLevelCtl";
            //
            // _Method
            //
            resources.ApplyResources(this._Method, "_Method");
            this._Method.Name = "_Method";
            //
            // _DDFM
            //
            resources.ApplyResources(this._DDFM, "_DDFM");
            this._DDFM.Name = "_DDFM";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.TabStop = false;
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.TabStop = false;
            //
            // _ZetaLabel
            //
            resources.ApplyResources(this._ZetaLabel, "_ZetaLabel");
            this._ZetaLabel.Name = "_ZetaLabel";
            this._ZetaLabel.TabStop = false;
            //
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            //
            // _Singular
            //
            resources.ApplyResources(this._Singular, "_Singular");
            this._Singular.Name = "_Singular";
            //
            // _Zeta
            //
            resources.ApplyResources(this._Zeta, "_Zeta");
            this._Zeta.Name = "_Zeta";
            //
            // groupBox2
            //
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.AutoEnableDisable = false;
            this.groupBox2.Checked = true;
            this.groupBox2.Controls.Add(this._E2);
            this.groupBox2.Controls.Add(this._E3);
            this.groupBox2.Controls.Add(this._E1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.ThemesEnabled = true;
            this.groupBox2.UsePropertyText = false;
            //
            // _E2
            //
            resources.ApplyResources(this._E2, "_E2");
            this._E2.Name = "_E2";
            //
            // _E3
            //
            resources.ApplyResources(this._E3, "_E3");
            this._E3.Name = "_E3";
            //
            // _E1
            //
            resources.ApplyResources(this._E1, "_E1");
            this._E1.Name = "_E1";
            //
            // _AdvancedOptions
            //
            resources.ApplyResources(this._AdvancedOptions, "_AdvancedOptions");
            this._AdvancedOptions.AutoEnableDisable = false;
            this._AdvancedOptions.Checked = true;
            this._AdvancedOptions.Controls.Add(this.label4);
            this._AdvancedOptions.Controls.Add(this._ZetaLabel);
            this._AdvancedOptions.Controls.Add(this._Zeta);
            this._AdvancedOptions.Controls.Add(this._Singular);
            this._AdvancedOptions.Name = "_AdvancedOptions";
            this._AdvancedOptions.ThemesEnabled = true;
            //
            // ModelOptionsPanel
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._AdvancedOptions);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._DDFM);
            this.Controls.Add(this._Method);
            this.Controls.Add(this.showParameterEstimatesCtl);
            this.Controls.Add(this.garretraPlainGroupBox1);
            this.Name = "ModelOptionsPanel";
            this.garretraPlainGroupBox1.ResumeLayout(false);
            this.showParameterEstimatesCtl.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this._AdvancedOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Overriden methods
        /// <summary>
        /// Some controls bind to top-level properties (props) and others to entries inside a
        /// property group. If a group name is missing, the "as" cast gives null and the next
        /// indexer throws NullReferenceException.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection props = this.Model.State.Properties;

            PropertyGroup pg = this.Model.State.Properties["PropModelOptionsGroup"] as PropertyGroup;
            label1.Property = pg.Properties["PropEstimationMethodLabel"];
            label2.Property = pg.Properties["PropDegreesOfFreedomLabel"];

            garretraPlainGroupBox1.Property = pg.Properties["PropHypothesisTestLabel"];
            groupBox2.Property = pg.Properties["PropEstimableFunctionsLabel"];
            interceptCtl.Property = props["Intercept"];
            _HypothesisGroup.Property = props["HypothesisGroup"];
            showParameterEstimatesCtl.Property = pg.Properties["ShowParameterEstimates"];
            confidenceLimitsCtl.Property = pg.Properties["CL"];
            confidenceLevelCtl.Property = pg.Properties["ConfidenceLevel"];
            _Method.Property = props["PropMethod"];
            _DDFM.Property = props["PropDDFM"];

            // pg is reused for the second group. _AdvancedOptions itself binds to the top-level
            // "PropTuningParameters", not to an entry of this group.
            pg = this.Model.State.Properties["PropAdvancedOptions"] as PropertyGroup;
            _E1.Property = pg.Properties["PropE1"];
            _E2.Property = pg.Properties["PropE2"];
            _E3.Property = pg.Properties["PropE3"];
            _ZetaLabel.Property = pg.Properties["PropZetaLabel"];
            _Zeta.Property = pg.Properties["PropZeta"];
            _Singular.Property = pg.Properties["PropSingular"];
            _AdvancedOptions.Property = this.Model.State.Properties["PropTuningParameters"];
        }
        #endregion
    }
}
