/*
 * Shows the settings of one role variable in a single property grid, and gives the class-level
 * setting of the RoleCLASS role a description that names the chosen variable. SetRoleAndVariable
 * rewrites that description and then hands the role and variable to the base panel.
 * UpdateControlProperties lets the base refresh first, then gives the grid the panel's Property
 * when it is a PropertyGroup. The grid and the panel take their layout and look from localized
 * resources in InitializeComponent.
 */
using System;
using GARRETRA.Shared.AddIns;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using System.Resources;
using GARRETRA.Shared;
using System.Runtime.InteropServices.ComTypes;

namespace GARRETRA.EG.Tasks.SummaryTables
{
    /// <summary>
    /// Summary description for ClassRolePropertiesPanel.
    /// </summary>
    public class ClassRolePropertiesPanel : RoleVariablesPropertiesPanel
    {
        private GARRETRAPropertyGrid garretraPropertyGrid1;

        public IWorkspace GARRETRAWorkspace;
        public string CachePath;
        public bool DirtyFlag;

        [DllImport("kernel32.dll")]
        public static extern bool Beep(int frequency, int duration);

        private System.ComponentModel.Container components = null;

        public ClassRolePropertiesPanel(TaskModel model) : base(model)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The panel starts with no workspace and an empty cache path, and it starts marked
            // dirty.
            GARRETRAWorkspace = null;
            CachePath = string.Empty;
            DirtyFlag = true;
        }

        public override void SetRoleAndVariable(Role role, Variable var)
        {
            // Only the role named RoleCLASS gets the custom description; every other role goes
            // straight to the base implementation.
            if (role.Name == "RoleCLASS")
            {
                PropertyGroup variableProps = null;

                // The property group for this variable is looked up by the variable's Name, while
                // the description uses its DisplayString.
                variableProps = (role.VariableProperties[var.Name]);
                if (variableProps.Properties.Contains("ClassLevel"))
                {
                    PropertyGroup classLevelProp = variableProps.Properties["ClassLevel"] as PropertyGroup;
                    // The localized ClassLevel.Description text is a format string, and the
                    // variable's display string fills its placeholder.
                    classLevelProp.Description.ForceToLiteral = String.Format(SummaryTablesModel._Translatable.GetString("ClassLevel.Description"), var.DisplayString);
                }
            }
            // The base call runs after the rewrite, so anything the base panel reads from the role
            // already has the new description.
            base.SetRoleAndVariable(role, var);
        }

        public override void UpdateControlProperties()
        {
            // The base refresh runs first, so the grid gets the Property value that the base
            // update leaves.
            base.UpdateControlProperties();

            PropertyGroup pg = Property as PropertyGroup;
            // If Property is null or is not a PropertyGroup, the grid keeps what it was showing
            // before.
            if (pg != null)
            {
                this.garretraPropertyGrid1.Property = pg;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, but the base disposal
            // runs in both cases.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClassRolePropertiesPanel));
            this.garretraPropertyGrid1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPropertyGrid();
            this.SuspendLayout();
            // 
            // garretraPropertyGrid1
            // 
            this.garretraPropertyGrid1.AccessibleDescription = ((string)(resources.GetObject("garretraPropertyGrid1.AccessibleDescription")));
            this.garretraPropertyGrid1.AccessibleName = ((string)(resources.GetObject("garretraPropertyGrid1.AccessibleName")));
            this.garretraPropertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraPropertyGrid1.Anchor")));
            this.garretraPropertyGrid1.AutoScroll = ((bool)(resources.GetObject("garretraPropertyGrid1.AutoScroll")));
            this.garretraPropertyGrid1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraPropertyGrid1.AutoScrollMargin")));
            this.garretraPropertyGrid1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraPropertyGrid1.AutoScrollMinSize")));
            this.garretraPropertyGrid1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraPropertyGrid1.BackgroundImage")));
            this.garretraPropertyGrid1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraPropertyGrid1.Dock")));
            this.garretraPropertyGrid1.Enabled = ((bool)(resources.GetObject("garretraPropertyGrid1.Enabled")));
            this.garretraPropertyGrid1.Font = ((System.Drawing.Font)(resources.GetObject("garretraPropertyGrid1.Font")));
            this.garretraPropertyGrid1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraPropertyGrid1.ImeMode")));
            this.garretraPropertyGrid1.Location = ((System.Drawing.Point)(resources.GetObject("garretraPropertyGrid1.Location")));
            this.garretraPropertyGrid1.Name = "garretraPropertyGrid1";
            this.garretraPropertyGrid1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraPropertyGrid1.RightToLeft")));
            this.garretraPropertyGrid1.Size = ((System.Drawing.Size)(resources.GetObject("garretraPropertyGrid1.Size")));
            this.garretraPropertyGrid1.TabIndex = ((int)(resources.GetObject("garretraPropertyGrid1.TabIndex")));
            this.garretraPropertyGrid1.Visible = ((bool)(resources.GetObject("garretraPropertyGrid1.Visible")));
            // 
            // ClassRolePropertiesPanel
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.garretraPropertyGrid1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ClassRolePropertiesPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion
    }
}
