/*
 * Builds a task page holding an intercept check box and a model-builder control, with layout and
 * text read from the class's resources. UpdateControlProperties binds the builder to the state's
 * independent and class roles and effects property, and the check box to the intercept property.
 */
#region Using directives

using System.Text;
using System.Drawing;
using System.Windows;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;


#endregion

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{
    public class ModelPanel : TaskPanel
    {
        private GARRETRACheckBox ModelInterceptCtl;
        private GARRETRAModelBuilder glmModelCtl;
        private IContainer components = null;

        public ModelPanel() {
            this.InitializeComponent();
            // InitializeComponent already sets Title from resources, so this later assignment is
            // the value that stays.
            this.Title = base.TaskString("ModelPanel.Title");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(ModelPanel));
            this.ModelInterceptCtl = new GARRETRACheckBox();
            this.glmModelCtl = new GARRETRAModelBuilder();
            base.SuspendLayout();
            this.ModelInterceptCtl.AccessibleDescription = manager.GetString("ModelInterceptCtl.AccessibleDescription");
            this.ModelInterceptCtl.AccessibleName = manager.GetString("ModelInterceptCtl.AccessibleName");
            this.ModelInterceptCtl.Anchor = (AnchorStyles) manager.GetObject("ModelInterceptCtl.Anchor");
            this.ModelInterceptCtl.AutoScroll = (bool) manager.GetObject("ModelInterceptCtl.AutoScroll");
            this.ModelInterceptCtl.AutoScrollMargin = (Size) manager.GetObject("ModelInterceptCtl.AutoScrollMargin");
            this.ModelInterceptCtl.AutoScrollMinSize = (Size) manager.GetObject("ModelInterceptCtl.AutoScrollMinSize");
            this.ModelInterceptCtl.BackgroundImage = (Image) manager.GetObject("ModelInterceptCtl.BackgroundImage");
            this.ModelInterceptCtl.Dock = (DockStyle) manager.GetObject("ModelInterceptCtl.Dock");
            this.ModelInterceptCtl.Enabled = (bool) manager.GetObject("ModelInterceptCtl.Enabled");
            this.ModelInterceptCtl.Font = (Font) manager.GetObject("ModelInterceptCtl.Font");
            this.ModelInterceptCtl.ImeMode = (ImeMode) manager.GetObject("ModelInterceptCtl.ImeMode");
            this.ModelInterceptCtl.Location = (Point) manager.GetObject("ModelInterceptCtl.Location");
            this.ModelInterceptCtl.Name = "ModelInterceptCtl";
            this.ModelInterceptCtl.RightToLeft = (RightToLeft) manager.GetObject("ModelInterceptCtl.RightToLeft");
            this.ModelInterceptCtl.Size = (Size) manager.GetObject("ModelInterceptCtl.Size");
            this.ModelInterceptCtl.TabIndex = (int) manager.GetObject("ModelInterceptCtl.TabIndex");
            this.ModelInterceptCtl.Text = manager.GetString("ModelInterceptCtl.Text");
            this.ModelInterceptCtl.Visible = (bool) manager.GetObject("ModelInterceptCtl.Visible");
            this.glmModelCtl.AccessibleDescription = manager.GetString("glmModelCtl.AccessibleDescription");
            this.glmModelCtl.AccessibleName = manager.GetString("glmModelCtl.AccessibleName");
            this.glmModelCtl.Anchor = (AnchorStyles)manager.GetObject("glmModelCtl.Anchor");
            this.glmModelCtl.AutoScroll = (bool)manager.GetObject("glmModelCtl.AutoScroll");
            this.glmModelCtl.AutoScrollMargin = (Size)manager.GetObject("glmModelCtl.AutoScrollMargin");
            this.glmModelCtl.AutoScrollMinSize = (Size)manager.GetObject("glmModelCtl.AutoScrollMinSize");
            this.glmModelCtl.BackgroundImage = (Image)manager.GetObject("glmModelCtl.BackgroundImage");
            this.glmModelCtl.Cursor = Cursors.Default;
            this.glmModelCtl.Dock = (DockStyle)manager.GetObject("glmModelCtl.Dock");
            this.glmModelCtl.EffectsLabel = manager.GetString("glmModelCtl.EffectsLabel");
            this.glmModelCtl.Enabled = (bool)manager.GetObject("glmModelCtl.Enabled");
            this.glmModelCtl.Font = (Font)manager.GetObject("glmModelCtl.Font");
            this.glmModelCtl.ImeMode = (ImeMode)manager.GetObject("glmModelCtl.ImeMode");
            this.glmModelCtl.Location = (Point)manager.GetObject("glmModelCtl.Location");
            this.glmModelCtl.Name = "glmModelCtl";
            this.glmModelCtl.RightToLeft = (RightToLeft)manager.GetObject("glmModelCtl.RightToLeft");
            this.glmModelCtl.Size = (Size)manager.GetObject("glmModelCtl.Size");
            this.glmModelCtl.TabIndex = (int)manager.GetObject("glmModelCtl.TabIndex");
            this.glmModelCtl.VariablesLabel = manager.GetString("glmModelCtl.VariablesLabel");
            this.glmModelCtl.Visible = (bool)manager.GetObject("glmModelCtl.Visible");
            this.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            this.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScroll = (bool) manager.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size) manager.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size) manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            base.Controls.Add(this.glmModelCtl);
            base.Controls.Add(this.ModelInterceptCtl);
            base.Enabled = (bool) manager.GetObject("$this.Enabled");
            this.Font = (Font) manager.GetObject("$this.Font");
            this.ImeMode = (ImeMode) manager.GetObject("$this.ImeMode");
            base.Location = (Point) manager.GetObject("$this.Location");
            base.Name = "ModelPanel";
            base.PageDescription = manager.GetString("$this.PageDescription");
            this.RightToLeft = (RightToLeft) manager.GetObject("$this.RightToLeft");
            base.Size = (Size) manager.GetObject("$this.Size");
            base.Title = manager.GetString("$this.Title");
            base.ResumeLayout(false);
        }

        protected override void UpdateControlProperties()
        {
            PropertyCollection props = base.Model.State.Properties;

            //Model Builder
            glmModelCtl.QuantitativeRole = base.Model.State.Roles["RoleINDEP"];
            glmModelCtl.ClassRole = base.Model.State.Roles["RoleCLASS"];
            // A stored value of another type makes this cast throw.
            glmModelCtl.Property = (TaskStateObject)props["GLMEffects"];
            ModelInterceptCtl.Property = ((TaskStateObject)props["PropIncludeIntercept"]);
        }
    }
}
