namespace GARRETRA.EG.Tasks.MixedModels
{
 partial class RepeatedEffectsOptions
 {
  private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPropertyGrid _RepeatedEffectsOptions;
  private System.Windows.Forms.Label _RepeatedEffectsOptionsLabel;

  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  #region Component Designer generated code
  /// <summary>
  /// Designer content, don't modify!
  /// </summary>
  private void InitializeComponent()
  {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepeatedEffectsOptions));
      this._RepeatedEffectsOptions = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPropertyGrid();
      this._RepeatedEffectsOptionsLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // _RepeatedEffectsOptions
      //
      this._RepeatedEffectsOptions.AccessibleDescription = resources.GetString("_RepeatedEffectsOptions.AccessibleDescription");
      this._RepeatedEffectsOptions.AccessibleName = resources.GetString("_RepeatedEffectsOptions.AccessibleName");
      this._RepeatedEffectsOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_RepeatedEffectsOptions.Anchor")));
      this._RepeatedEffectsOptions.AutoScroll = ((bool)(resources.GetObject("_RepeatedEffectsOptions.AutoScroll")));
      this._RepeatedEffectsOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_RepeatedEffectsOptions.AutoScrollMargin")));
      this._RepeatedEffectsOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_RepeatedEffectsOptions.AutoScrollMinSize")));
      this._RepeatedEffectsOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_RepeatedEffectsOptions.BackgroundImage")));
      this._RepeatedEffectsOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_RepeatedEffectsOptions.Dock")));
      this._RepeatedEffectsOptions.Enabled = ((bool)(resources.GetObject("_RepeatedEffectsOptions.Enabled")));
      this._RepeatedEffectsOptions.Font = ((System.Drawing.Font)(resources.GetObject("_RepeatedEffectsOptions.Font")));
      this._RepeatedEffectsOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_RepeatedEffectsOptions.ImeMode")));
      this._RepeatedEffectsOptions.Location = ((System.Drawing.Point)(resources.GetObject("_RepeatedEffectsOptions.Location")));
      this._RepeatedEffectsOptions.Name = "_RepeatedEffectsOptions";
      this._RepeatedEffectsOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_RepeatedEffectsOptions.RightToLeft")));
      this._RepeatedEffectsOptions.Size = ((System.Drawing.Size)(resources.GetObject("_RepeatedEffectsOptions.Size")));
      this._RepeatedEffectsOptions.TabIndex = ((int)(resources.GetObject("_RepeatedEffectsOptions.TabIndex")));
      this._RepeatedEffectsOptions.Visible = ((bool)(resources.GetObject("_RepeatedEffectsOptions.Visible")));
      // 
      // _RepeatedEffectsOptionsLabel
      // 
      this._RepeatedEffectsOptionsLabel.AccessibleDescription = resources.GetString("_RepeatedEffectsOptionsLabel.AccessibleDescription");
      this._RepeatedEffectsOptionsLabel.AccessibleName = resources.GetString("_RepeatedEffectsOptionsLabel.AccessibleName");
      this._RepeatedEffectsOptionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_RepeatedEffectsOptionsLabel.Anchor")));
      this._RepeatedEffectsOptionsLabel.AutoSize = ((bool)(resources.GetObject("_RepeatedEffectsOptionsLabel.AutoSize")));
      this._RepeatedEffectsOptionsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_RepeatedEffectsOptionsLabel.Dock")));
      this._RepeatedEffectsOptionsLabel.Enabled = ((bool)(resources.GetObject("_RepeatedEffectsOptionsLabel.Enabled")));
      this._RepeatedEffectsOptionsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_RepeatedEffectsOptionsLabel.Font")));
      this._RepeatedEffectsOptionsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_RepeatedEffectsOptionsLabel.Image")));
      this._RepeatedEffectsOptionsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_RepeatedEffectsOptionsLabel.ImageAlign")));
      this._RepeatedEffectsOptionsLabel.ImageIndex = ((int)(resources.GetObject("_RepeatedEffectsOptionsLabel.ImageIndex")));
      this._RepeatedEffectsOptionsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_RepeatedEffectsOptionsLabel.ImeMode")));
      this._RepeatedEffectsOptionsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_RepeatedEffectsOptionsLabel.Location")));
      this._RepeatedEffectsOptionsLabel.Name = "_RepeatedEffectsOptionsLabel";
      this._RepeatedEffectsOptionsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_RepeatedEffectsOptionsLabel.RightToLeft")));
      this._RepeatedEffectsOptionsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_RepeatedEffectsOptionsLabel.Size")));
      this._RepeatedEffectsOptionsLabel.TabIndex = ((int)(resources.GetObject("_RepeatedEffectsOptionsLabel.TabIndex")));
      this._RepeatedEffectsOptionsLabel.Text = resources.GetString("_RepeatedEffectsOptionsLabel.Text");
      this._RepeatedEffectsOptionsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_RepeatedEffectsOptionsLabel.TextAlign")));
      this._RepeatedEffectsOptionsLabel.Visible = ((bool)(resources.GetObject("_RepeatedEffectsOptionsLabel.Visible")));
      // 
      // RepeatedEffectsOptions
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this._RepeatedEffectsOptionsLabel);
      this.Controls.Add(this._RepeatedEffectsOptions);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "RepeatedEffectsOptions";
      this.PageDescription = resources.GetString("$this.PageDescription");
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.Title = resources.GetString("$this.Title");
      this.ResumeLayout(false);
  }
  #endregion
 }
}
