/*
 * Panel holding one collection editor for the LSMEANS effect groups, with layout and labels loaded
 * from the panel's resources. After the task state is ready, UpdateControlProperties binds the
 * editor to the LSMEffectsSettings state object and tells it which group type the collection
 * holds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

#pragma warning disable 1591

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{
	/// <summary>
	/// GeneralizedLinearModels PostHocTests Panel
	/// </summary>
	public class PostHocTestsPanel : TaskPanel
	{
		public PostHocTestsPanel()
		{
			//
			// Required designer support
			//
			InitializeComponent();
			
			// Assigned after InitializeComponent, so this task string replaces the title
			// InitializeComponent loaded from resources.
			this.Title = TaskString("PostHocTestsPanel.Title");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Task Control Declarations
		GARRETRACollectionEditor 	effectsCollectionEditorCtl;
		#endregion

		private System.ComponentModel.IContainer components = null;
		#region Designer generated code
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PostHocTestsPanel));
			this.effectsCollectionEditorCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACollectionEditor();
			this.SuspendLayout();
			// 
			// effectsCollectionEditorCtl
			// 
			this.effectsCollectionEditorCtl.AccessibleDescription = ((string)(resources.GetObject("effectsCollectionEditorCtl.AccessibleDescription")));
			this.effectsCollectionEditorCtl.AccessibleName = ((string)(resources.GetObject("effectsCollectionEditorCtl.AccessibleName")));
			this.effectsCollectionEditorCtl.AllowReorder = false;
			this.effectsCollectionEditorCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("effectsCollectionEditorCtl.Anchor")));
			this.effectsCollectionEditorCtl.AutoScroll = ((bool)(resources.GetObject("effectsCollectionEditorCtl.AutoScroll")));
			this.effectsCollectionEditorCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("effectsCollectionEditorCtl.AutoScrollMargin")));
			this.effectsCollectionEditorCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("effectsCollectionEditorCtl.AutoScrollMinSize")));
			this.effectsCollectionEditorCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("effectsCollectionEditorCtl.BackgroundImage")));
			this.effectsCollectionEditorCtl.CollectionItemsListLabel = resources.GetString("effectsCollectionEditorCtl.CollectionItemsListLabel");
			this.effectsCollectionEditorCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("effectsCollectionEditorCtl.Dock")));
			this.effectsCollectionEditorCtl.Enabled = ((bool)(resources.GetObject("effectsCollectionEditorCtl.Enabled")));
			this.effectsCollectionEditorCtl.Font = ((System.Drawing.Font)(resources.GetObject("effectsCollectionEditorCtl.Font")));
			this.effectsCollectionEditorCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("effectsCollectionEditorCtl.ImeMode")));
			this.effectsCollectionEditorCtl.Location = ((System.Drawing.Point)(resources.GetObject("effectsCollectionEditorCtl.Location")));
			this.effectsCollectionEditorCtl.Name = "effectsCollectionEditorCtl";
			this.effectsCollectionEditorCtl.PropertyGridLabel = resources.GetString("effectsCollectionEditorCtl.PropertyGridLabel");
			this.effectsCollectionEditorCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("effectsCollectionEditorCtl.RightToLeft")));
			this.effectsCollectionEditorCtl.Size = ((System.Drawing.Size)(resources.GetObject("effectsCollectionEditorCtl.Size")));
			this.effectsCollectionEditorCtl.TabIndex = ((int)(resources.GetObject("effectsCollectionEditorCtl.TabIndex")));
			this.effectsCollectionEditorCtl.Visible = ((bool)(resources.GetObject("effectsCollectionEditorCtl.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.effectsCollectionEditorCtl});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PostHocTestsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Title = resources.GetString("$this.Title");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		#region Control Properties Updating Functions

		/// <summary>
		/// Updates the settings for all controls in this panel with information from the corresponding
		/// TaskState properties.
		/// </summary>
		/// <remarks>Called automatically from the base class after the task state is initialized.</remarks>
		protected override void UpdateControlProperties()
		{
			PropertyCollection props = Model.State.Properties;
			effectsCollectionEditorCtl.Property = (TaskStateObject)props["LSMEffectsSettings"];
			// Sets LSMeansEffectsPropertyGroup as the editor's collection type, the group that
			// produces one LSMEANS statement.
			this.effectsCollectionEditorCtl.CollectionType = typeof(LSMeansEffectsPropertyGroup);
		}

		#endregion
	
	}
}

#pragma warning restore
