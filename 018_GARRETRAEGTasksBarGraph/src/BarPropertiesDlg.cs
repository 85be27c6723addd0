/*
 * A task properties page for a bar graph. It binds a sort-order radio group to the model's
 * PropBarOrder property and keeps two radio buttons in step with the PropSpecifyNumberBars flag.
 * Each time the page becomes visible, the buttons are reloaded from the model. When the user
 * toggles them, the handler writes the choice back to the model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.SharedUI.Controls;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.BarGraph
{
  /// <summary>
  /// Class for containing the various controls for a properties page of the task. 
  /// </summary>
  public class BarPropertiesDlg : TaskPanel
  {
    /// <summary>
    /// Necessary designer variable.  
    /// </summary>
    private System.ComponentModel.Container components = null;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup SortBarsGarretraRadioButtonGroup;
    private System.Windows.Forms.GroupBox VariableTypeGroupBox;
    private System.Windows.Forms.RadioButton DiscreteRadioButton;
    private System.Windows.Forms.RadioButton ContinuousRadioButton;

    /// <summary>
    /// Default constructor
    /// </summary>
    public BarPropertiesDlg()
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
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
		/// <summary>
		/// Apart from names, Checked, ShowImages and a few style flags, every layout and text value
		/// is read from the resource file, keyed by control name.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarPropertiesDlg));
			this.SortBarsGarretraRadioButtonGroup = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this.VariableTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.DiscreteRadioButton = new System.Windows.Forms.RadioButton();
			this.ContinuousRadioButton = new System.Windows.Forms.RadioButton();
			this.VariableTypeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SortBarsGarretraRadioButtonGroup
			// 
			this.SortBarsGarretraRadioButtonGroup.AccessibleDescription = resources.GetString("SortBarsGarretraRadioButtonGroup.AccessibleDescription");
			this.SortBarsGarretraRadioButtonGroup.AccessibleName = resources.GetString("SortBarsGarretraRadioButtonGroup.AccessibleName");
			this.SortBarsGarretraRadioButtonGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Anchor")));
			this.SortBarsGarretraRadioButtonGroup.AutoEnableDisable = false;
			this.SortBarsGarretraRadioButtonGroup.AutoScroll = ((bool)(resources.GetObject("SortBarsGarretraRadioButtonGroup.AutoScroll")));
			this.SortBarsGarretraRadioButtonGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SortBarsGarretraRadioButtonGroup.AutoScrollMargin")));
			this.SortBarsGarretraRadioButtonGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SortBarsGarretraRadioButtonGroup.AutoScrollMinSize")));
			this.SortBarsGarretraRadioButtonGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SortBarsGarretraRadioButtonGroup.BackgroundImage")));
			this.SortBarsGarretraRadioButtonGroup.Checked = true;
			this.SortBarsGarretraRadioButtonGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Dock")));
			this.SortBarsGarretraRadioButtonGroup.Enabled = ((bool)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Enabled")));
			this.SortBarsGarretraRadioButtonGroup.Font = ((System.Drawing.Font)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Font")));
			this.SortBarsGarretraRadioButtonGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SortBarsGarretraRadioButtonGroup.ImeMode")));
			this.SortBarsGarretraRadioButtonGroup.Location = ((System.Drawing.Point)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Location")));
			this.SortBarsGarretraRadioButtonGroup.Name = "SortBarsGarretraRadioButtonGroup";
			this.SortBarsGarretraRadioButtonGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SortBarsGarretraRadioButtonGroup.RightToLeft")));
			this.SortBarsGarretraRadioButtonGroup.ShowImages = true;
			this.SortBarsGarretraRadioButtonGroup.Size = ((System.Drawing.Size)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Size")));
			this.SortBarsGarretraRadioButtonGroup.SubLabel = resources.GetString("SortBarsGarretraRadioButtonGroup.SubLabel");
			this.SortBarsGarretraRadioButtonGroup.TabIndex = ((int)(resources.GetObject("SortBarsGarretraRadioButtonGroup.TabIndex")));
			this.SortBarsGarretraRadioButtonGroup.Text = resources.GetString("SortBarsGarretraRadioButtonGroup.Text");
			this.SortBarsGarretraRadioButtonGroup.ThemesEnabled = true;
			this.SortBarsGarretraRadioButtonGroup.UsePropertyText = false;
			this.SortBarsGarretraRadioButtonGroup.Visible = ((bool)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Visible")));
			// 
			// VariableTypeGroupBox
			// 
			this.VariableTypeGroupBox.AccessibleDescription = resources.GetString("VariableTypeGroupBox.AccessibleDescription");
			this.VariableTypeGroupBox.AccessibleName = resources.GetString("VariableTypeGroupBox.AccessibleName");
			this.VariableTypeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VariableTypeGroupBox.Anchor")));
			this.VariableTypeGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VariableTypeGroupBox.BackgroundImage")));
			this.VariableTypeGroupBox.Controls.Add(this.DiscreteRadioButton);
			this.VariableTypeGroupBox.Controls.Add(this.ContinuousRadioButton);
			this.VariableTypeGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VariableTypeGroupBox.Dock")));
			this.VariableTypeGroupBox.Enabled = ((bool)(resources.GetObject("VariableTypeGroupBox.Enabled")));
			this.VariableTypeGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.VariableTypeGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("VariableTypeGroupBox.Font")));
			this.VariableTypeGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VariableTypeGroupBox.ImeMode")));
			this.VariableTypeGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("VariableTypeGroupBox.Location")));
			this.VariableTypeGroupBox.Name = "VariableTypeGroupBox";
			this.VariableTypeGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VariableTypeGroupBox.RightToLeft")));
			this.VariableTypeGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("VariableTypeGroupBox.Size")));
			this.VariableTypeGroupBox.TabIndex = ((int)(resources.GetObject("VariableTypeGroupBox.TabIndex")));
			this.VariableTypeGroupBox.TabStop = false;
			this.VariableTypeGroupBox.Text = resources.GetString("VariableTypeGroupBox.Text");
			this.VariableTypeGroupBox.Visible = ((bool)(resources.GetObject("VariableTypeGroupBox.Visible")));
			// 
			// DiscreteRadioButton
			// 
			this.DiscreteRadioButton.AccessibleDescription = resources.GetString("DiscreteRadioButton.AccessibleDescription");
			this.DiscreteRadioButton.AccessibleName = resources.GetString("DiscreteRadioButton.AccessibleName");
			this.DiscreteRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DiscreteRadioButton.Anchor")));
			this.DiscreteRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("DiscreteRadioButton.Appearance")));
			this.DiscreteRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DiscreteRadioButton.BackgroundImage")));
			this.DiscreteRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DiscreteRadioButton.CheckAlign")));
			this.DiscreteRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DiscreteRadioButton.Dock")));
			this.DiscreteRadioButton.Enabled = ((bool)(resources.GetObject("DiscreteRadioButton.Enabled")));
			this.DiscreteRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DiscreteRadioButton.FlatStyle")));
			this.DiscreteRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("DiscreteRadioButton.Font")));
			this.DiscreteRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("DiscreteRadioButton.Image")));
			this.DiscreteRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DiscreteRadioButton.ImageAlign")));
			this.DiscreteRadioButton.ImageIndex = ((int)(resources.GetObject("DiscreteRadioButton.ImageIndex")));
			this.DiscreteRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DiscreteRadioButton.ImeMode")));
			this.DiscreteRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("DiscreteRadioButton.Location")));
			this.DiscreteRadioButton.Name = "DiscreteRadioButton";
			this.DiscreteRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DiscreteRadioButton.RightToLeft")));
			this.DiscreteRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("DiscreteRadioButton.Size")));
			this.DiscreteRadioButton.TabIndex = ((int)(resources.GetObject("DiscreteRadioButton.TabIndex")));
			this.DiscreteRadioButton.Text = resources.GetString("DiscreteRadioButton.Text");
			this.DiscreteRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DiscreteRadioButton.TextAlign")));
			this.DiscreteRadioButton.Visible = ((bool)(resources.GetObject("DiscreteRadioButton.Visible")));
			this.DiscreteRadioButton.CheckedChanged += new System.EventHandler(this.DiscreteRadioButton_CheckedChanged);
			// 
			// ContinuousRadioButton
			// 
			this.ContinuousRadioButton.AccessibleDescription = resources.GetString("ContinuousRadioButton.AccessibleDescription");
			this.ContinuousRadioButton.AccessibleName = resources.GetString("ContinuousRadioButton.AccessibleName");
			this.ContinuousRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ContinuousRadioButton.Anchor")));
			this.ContinuousRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ContinuousRadioButton.Appearance")));
			this.ContinuousRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ContinuousRadioButton.BackgroundImage")));
			this.ContinuousRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ContinuousRadioButton.CheckAlign")));
			this.ContinuousRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ContinuousRadioButton.Dock")));
			this.ContinuousRadioButton.Enabled = ((bool)(resources.GetObject("ContinuousRadioButton.Enabled")));
			this.ContinuousRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ContinuousRadioButton.FlatStyle")));
			this.ContinuousRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("ContinuousRadioButton.Font")));
			this.ContinuousRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("ContinuousRadioButton.Image")));
			this.ContinuousRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ContinuousRadioButton.ImageAlign")));
			this.ContinuousRadioButton.ImageIndex = ((int)(resources.GetObject("ContinuousRadioButton.ImageIndex")));
			this.ContinuousRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ContinuousRadioButton.ImeMode")));
			this.ContinuousRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("ContinuousRadioButton.Location")));
			this.ContinuousRadioButton.Name = "ContinuousRadioButton";
			this.ContinuousRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ContinuousRadioButton.RightToLeft")));
			this.ContinuousRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("ContinuousRadioButton.Size")));
			this.ContinuousRadioButton.TabIndex = ((int)(resources.GetObject("ContinuousRadioButton.TabIndex")));
			this.ContinuousRadioButton.Text = resources.GetString("ContinuousRadioButton.Text");
			this.ContinuousRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ContinuousRadioButton.TextAlign")));
			this.ContinuousRadioButton.Visible = ((bool)(resources.GetObject("ContinuousRadioButton.Visible")));
			// 
			// BarPropertiesDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.VariableTypeGroupBox);
			this.Controls.Add(this.SortBarsGarretraRadioButtonGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BarPropertiesDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.BarPropertiesDlg_VisibleChanged);
			this.VariableTypeGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    #endregion

    protected override void OnModelChanged(EventArgs e)
    {
      base.OnModelChanged (e);

      PropertyCollection props = this.Model != null ? this.Model.State.Properties : null;
      // When no model is attached, the group's Property is set to null, which unbinds it instead
      // of leaving it tied to the old model's property.
      SortBarsGarretraRadioButtonGroup.Property  = this.Model != null ? props["PropBarOrder"] : null;
    }

    /// <summary>
    /// Reads Model without a null check, so it must only run while a model is attached, as it does
    /// when called from the visibility handler.
    /// </summary>
    public void UpdateRadioButtonsFromModelProperties() 
    {
      PropertyBool   specifyProp = Model.GetPropertyBool ("PropSpecifyNumberBars");

      
      PropertyGroup numBarsGroup = Model.GetPropertyGroup ("PropNumberBarsGroup");
      PropertyOptionList numBarsListProp = numBarsGroup.GetPropertyOptionList ("PropNumberBars");


      DiscreteRadioButton.CheckedChanged -= new System.EventHandler(this.DiscreteRadioButton_CheckedChanged);
      // A false flag selects Continuous and a true flag selects Discrete, so exactly one button is
      // checked after loading.
      if (!specifyProp.Value) 

	  {
        DiscreteRadioButton.Checked   = false;
        ContinuousRadioButton.Checked = true;
      } 
	  else 
	  {
        DiscreteRadioButton.Checked   = true;
        ContinuousRadioButton.Checked = false;
      }
      DiscreteRadioButton.CheckedChanged += new System.EventHandler(this.DiscreteRadioButton_CheckedChanged);
    }

    /// <summary>
    /// Only the discrete button has a handler, but both buttons share the group box, so checking
    /// Continuous unchecks Discrete and this still runs. The handler is detached while
    /// UpdateRadioButtonsFromModelProperties sets Checked, so loading from the model does not
    /// write back to the model.
    /// </summary>
    private void DiscreteRadioButton_CheckedChanged(object sender, System.EventArgs e)
    {
      PropertyBool specifyProp = Model.GetPropertyBool ("PropSpecifyNumberBars");  
      
      PropertyGroup  numBarsGroup    = Model.GetPropertyGroup ("PropNumberBarsGroup");
      PropertyOptionList numBarsListProp = numBarsGroup.GetPropertyOptionList ("PropNumberBars");

      // 	Save changes to the model
      if (((RadioButton)sender).Checked) 
	  {
        specifyProp.Value  = true;
        // Each switch to Discrete overwrites any earlier number-of-bars choice with the first
        // option.
        numBarsListProp.Value  = numBarsListProp.Options[0]; // Default to the first option.
      } 
	  else 
	  {
        // Selecting Continuous only clears the flag and leaves the number-of-bars option as it
        // was.
        specifyProp.Value = false;
      } 
    }

    private void BarPropertiesDlg_VisibleChanged(object sender, System.EventArgs e)
    {
      // VisibleChanged also fires when the page is hidden. Reloading only on show picks up model
      // changes made while the page was away.
      if ( this.Visible )
      {
        UpdateRadioButtonsFromModelProperties();
      }
    }
  }
}
