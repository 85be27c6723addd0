using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.MixedModels
{
	public partial class ModelPanel
    {
		private GARRETRACheckBox _Intercept;
		private GARRETRAModelBuilder glmModelCtl;
		
		//Required by the Windows Form Designer
		private IContainer components = null;
	
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelPanel));
            this._Intercept = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.glmModelCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAModelBuilder();
            this.SuspendLayout();
            // 
            // _Intercept
            // 
            this._Intercept.AccessibleDescription = resources.GetString("_Intercept.AccessibleDescription");
            this._Intercept.AccessibleName = resources.GetString("_Intercept.AccessibleName");
            this._Intercept.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Intercept.Anchor")));
            this._Intercept.AutoScroll = ((bool)(resources.GetObject("_Intercept.AutoScroll")));
            this._Intercept.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Intercept.AutoScrollMargin")));
            this._Intercept.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Intercept.AutoScrollMinSize")));
            this._Intercept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Intercept.BackgroundImage")));
            this._Intercept.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Intercept.Dock")));
            this._Intercept.Enabled = ((bool)(resources.GetObject("_Intercept.Enabled")));
            this._Intercept.Font = ((System.Drawing.Font)(resources.GetObject("_Intercept.Font")));
            this._Intercept.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Intercept.ImeMode")));
            this._Intercept.Location = ((System.Drawing.Point)(resources.GetObject("_Intercept.Location")));
            this._Intercept.Name = "_Intercept";
            this._Intercept.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Intercept.RightToLeft")));
            this._Intercept.Size = ((System.Drawing.Size)(resources.GetObject("_Intercept.Size")));
            this._Intercept.TabIndex = ((int)(resources.GetObject("_Intercept.TabIndex")));
            this._Intercept.Text = resources.GetString("_Intercept.Text");
            this._Intercept.Visible = ((bool)(resources.GetObject("_Intercept.Visible")));
            // 
            // glmModelCtl
            // 
            this.glmModelCtl.AccessibleDescription = resources.GetString("glmModelCtl.AccessibleDescription");
            this.glmModelCtl.AccessibleName = resources.GetString("glmModelCtl.AccessibleName");
            this.glmModelCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("glmModelCtl.Anchor")));
            this.glmModelCtl.AutoScroll = ((bool)(resources.GetObject("glmModelCtl.AutoScroll")));
            this.glmModelCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("glmModelCtl.AutoScrollMargin")));
            this.glmModelCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("glmModelCtl.AutoScrollMinSize")));
            this.glmModelCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("glmModelCtl.BackgroundImage")));
            this.glmModelCtl.Cursor = System.Windows.Forms.Cursors.Default;
            this.glmModelCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("glmModelCtl.Dock")));
            this.glmModelCtl.Enabled = ((bool)(resources.GetObject("glmModelCtl.Enabled")));
            this.glmModelCtl.Font = ((System.Drawing.Font)(resources.GetObject("glmModelCtl.Font")));
            this.glmModelCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("glmModelCtl.ImeMode")));
            this.glmModelCtl.Location = ((System.Drawing.Point)(resources.GetObject("glmModelCtl.Location")));
            this.glmModelCtl.Name = "glmModelCtl";
            this.glmModelCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("glmModelCtl.RightToLeft")));
            this.glmModelCtl.Size = ((System.Drawing.Size)(resources.GetObject("glmModelCtl.Size")));
            this.glmModelCtl.TabIndex = ((int)(resources.GetObject("glmModelCtl.TabIndex")));
            this.glmModelCtl.Visible = ((bool)(resources.GetObject("glmModelCtl.Visible")));

            // 
            // ModelPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.glmModelCtl);
            this.Controls.Add(this._Intercept);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ModelPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ResumeLayout(false);
        }
    }
}
