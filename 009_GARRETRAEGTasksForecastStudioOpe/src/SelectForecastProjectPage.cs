/*
 * Lets the user pick a forecast project from a chosen workspace server and view details about it.
 * On load, the page fills the server combo from the SOAP handler, then LoadForecastProjects sets
 * the server through the model, fetches the project names and each one's LASTUPDATED tag, and
 * fills the list view. Picking a row writes the name into propName and clears earlier series
 * selections. While details are shown, LoadDetailsForProject fetches four tags into properties
 * that OnModelChanged has bound to labels. The two buttons switch propShowDetails and
 * propHideDetails and move controls, and OnDismissing blocks leaving with no name or a locked
 * project.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Utilities;



namespace GARRETRA.EG.Tasks.ForecastStudioOpen
{
	/// <summary>
	/// Summary description for SelectForecastProjectPage.
	/// </summary>
	public class SelectForecastProjectPage : GARRETRA.EG.Tasks.TaskSDK.TaskWizardPage
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel2;
        private GARRETRA.SharedUI.ListViewEx listView1;
        private GARRETRALabel garretraLabel4;
        private GARRETRALabel garretraLabel5;
        private GARRETRALabel garretraLabel6;
        private GARRETRALabel garretraLabel8;
        private GARRETRALabel garretraLabel9;
        private GARRETRALabel garretraLabel10;
        private GARRETRALabel garretraLabel11;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton garretraButton1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton garretraButton2;
        /// <summary>
        /// Project names from the last successful getProjects call; the LASTUPDATED tags are read
        /// back in the same index order.
        /// </summary>
        private string[] straProjects;
        /// <summary>
        /// Records the current sort column and order for the list view; it is replaced on every
        /// column click.
        /// </summary>
        private GARRETRA.SharedUI.ListViewPresentation listVarsPresentation;
        private System.Windows.Forms.ComboBox cmbServers;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel3;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Create a new project selection page.
        /// </summary>
		public SelectForecastProjectPage()
		{
			// [Windows Form Designer][Windows Form Designer generated code]
			InitializeComponent();

			// [Windows Form Designer][Default listview setup]
            listVarsPresentation = new GARRETRA.SharedUI.ListViewPresentation("Main", 0, SortOrder.None);
            // Starts with column 0 and no sort order, matching the Sorting state that
            // listView1_ColumnClick tests first.
            this.listView1.Presentation = listVarsPresentation;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region [Component Designer generated code]
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectForecastProjectPage));
            this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.listView1 = new GARRETRA.SharedUI.ListViewEx();
            this.garretraLabel4 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel5 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel6 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel8 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel9 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel10 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel11 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraButton1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
            this.garretraButton2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
            this.cmbServers = new System.Windows.Forms.ComboBox();
            this.garretraLabel3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.SuspendLayout();
            // 
            // garretraLabel1
            // 
            this.garretraLabel1.AccessibleDescription = resources.GetString("garretraLabel1.AccessibleDescription");
            this.garretraLabel1.AccessibleName = resources.GetString("garretraLabel1.AccessibleName");
            this.garretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel1.Anchor")));
            this.garretraLabel1.AutoScroll = ((bool)(resources.GetObject("garretraLabel1.AutoScroll")));
            this.garretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMargin")));
            this.garretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMinSize")));
            this.garretraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel1.BackgroundImage")));
            this.garretraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel1.Dock")));
            this.garretraLabel1.Enabled = ((bool)(resources.GetObject("garretraLabel1.Enabled")));
            this.garretraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel1.Font")));
            this.garretraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel1.ImeMode")));
            this.garretraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel1.Location")));
            this.garretraLabel1.Name = "garretraLabel1";
            this.garretraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel1.RightToLeft")));
            this.garretraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.Size")));
            this.garretraLabel1.TabIndex = ((int)(resources.GetObject("garretraLabel1.TabIndex")));
            this.garretraLabel1.TabStop = false;
            this.garretraLabel1.Text = resources.GetString("garretraLabel1.Text");
            this.garretraLabel1.Visible = ((bool)(resources.GetObject("garretraLabel1.Visible")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // garretraLabel2
            // 
            this.garretraLabel2.AccessibleDescription = resources.GetString("garretraLabel2.AccessibleDescription");
            this.garretraLabel2.AccessibleName = resources.GetString("garretraLabel2.AccessibleName");
            this.garretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel2.Anchor")));
            this.garretraLabel2.AutoScroll = ((bool)(resources.GetObject("garretraLabel2.AutoScroll")));
            this.garretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMargin")));
            this.garretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMinSize")));
            this.garretraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel2.BackgroundImage")));
            this.garretraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel2.Dock")));
            this.garretraLabel2.Enabled = ((bool)(resources.GetObject("garretraLabel2.Enabled")));
            this.garretraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel2.Font")));
            this.garretraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel2.ImeMode")));
            this.garretraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel2.Location")));
            this.garretraLabel2.Name = "garretraLabel2";
            this.garretraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel2.RightToLeft")));
            this.garretraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.Size")));
            this.garretraLabel2.TabIndex = ((int)(resources.GetObject("garretraLabel2.TabIndex")));
            this.garretraLabel2.TabStop = false;
            this.garretraLabel2.Text = resources.GetString("garretraLabel2.Text");
            this.garretraLabel2.Visible = ((bool)(resources.GetObject("garretraLabel2.Visible")));
            // 
            // listView1
            // 
            this.listView1.AccessibleDescription = resources.GetString("listView1.AccessibleDescription");
            this.listView1.AccessibleName = resources.GetString("listView1.AccessibleName");
            this.listView1.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView1.Alignment")));
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView1.Anchor")));
            this.listView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView1.BackgroundImage")));
            this.listView1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView1.Dock")));
            this.listView1.Enabled = ((bool)(resources.GetObject("listView1.Enabled")));
            this.listView1.Font = ((System.Drawing.Font)(resources.GetObject("listView1.Font")));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView1.ImeMode")));
            this.listView1.LabelWrap = ((bool)(resources.GetObject("listView1.LabelWrap")));
            this.listView1.Location = ((System.Drawing.Point)(resources.GetObject("listView1.Location")));
            this.listView1.Mirrored = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView1.RightToLeft")));
            this.listView1.Size = ((System.Drawing.Size)(resources.GetObject("listView1.Size")));
            this.listView1.Sorter = null;
            this.listView1.TabIndex = ((int)(resources.GetObject("listView1.TabIndex")));
            this.listView1.Text = resources.GetString("listView1.Text");
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Visible = ((bool)(resources.GetObject("listView1.Visible")));
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // garretraLabel4
            // 
            this.garretraLabel4.AccessibleDescription = resources.GetString("garretraLabel4.AccessibleDescription");
            this.garretraLabel4.AccessibleName = resources.GetString("garretraLabel4.AccessibleName");
            this.garretraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel4.Anchor")));
            this.garretraLabel4.AutoScroll = ((bool)(resources.GetObject("garretraLabel4.AutoScroll")));
            this.garretraLabel4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel4.AutoScrollMargin")));
            this.garretraLabel4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel4.AutoScrollMinSize")));
            this.garretraLabel4.AutoTextMember = "Value";
            this.garretraLabel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel4.BackgroundImage")));
            this.garretraLabel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel4.Dock")));
            this.garretraLabel4.Enabled = ((bool)(resources.GetObject("garretraLabel4.Enabled")));
            this.garretraLabel4.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel4.Font")));
            this.garretraLabel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel4.ImeMode")));
            this.garretraLabel4.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel4.Location")));
            this.garretraLabel4.Name = "garretraLabel4";
            this.garretraLabel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel4.RightToLeft")));
            this.garretraLabel4.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel4.Size")));
            this.garretraLabel4.TabIndex = ((int)(resources.GetObject("garretraLabel4.TabIndex")));
            this.garretraLabel4.TabStop = false;
            this.garretraLabel4.Text = resources.GetString("garretraLabel4.Text");
            this.garretraLabel4.Visible = ((bool)(resources.GetObject("garretraLabel4.Visible")));
            // 
            // garretraLabel5
            // 
            this.garretraLabel5.AccessibleDescription = resources.GetString("garretraLabel5.AccessibleDescription");
            this.garretraLabel5.AccessibleName = resources.GetString("garretraLabel5.AccessibleName");
            this.garretraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel5.Anchor")));
            this.garretraLabel5.AutoScroll = ((bool)(resources.GetObject("garretraLabel5.AutoScroll")));
            this.garretraLabel5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel5.AutoScrollMargin")));
            this.garretraLabel5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel5.AutoScrollMinSize")));
            this.garretraLabel5.AutoTextMember = "Value";
            this.garretraLabel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel5.BackgroundImage")));
            this.garretraLabel5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel5.Dock")));
            this.garretraLabel5.Enabled = ((bool)(resources.GetObject("garretraLabel5.Enabled")));
            this.garretraLabel5.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel5.Font")));
            this.garretraLabel5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel5.ImeMode")));
            this.garretraLabel5.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel5.Location")));
            this.garretraLabel5.Name = "garretraLabel5";
            this.garretraLabel5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel5.RightToLeft")));
            this.garretraLabel5.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel5.Size")));
            this.garretraLabel5.TabIndex = ((int)(resources.GetObject("garretraLabel5.TabIndex")));
            this.garretraLabel5.TabStop = false;
            this.garretraLabel5.Text = resources.GetString("garretraLabel5.Text");
            this.garretraLabel5.Visible = ((bool)(resources.GetObject("garretraLabel5.Visible")));
            // 
            // garretraLabel6
            // 
            this.garretraLabel6.AccessibleDescription = resources.GetString("garretraLabel6.AccessibleDescription");
            this.garretraLabel6.AccessibleName = resources.GetString("garretraLabel6.AccessibleName");
            this.garretraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel6.Anchor")));
            this.garretraLabel6.AutoScroll = ((bool)(resources.GetObject("garretraLabel6.AutoScroll")));
            this.garretraLabel6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel6.AutoScrollMargin")));
            this.garretraLabel6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel6.AutoScrollMinSize")));
            this.garretraLabel6.AutoTextMember = "Value";
            this.garretraLabel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel6.BackgroundImage")));
            this.garretraLabel6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel6.Dock")));
            this.garretraLabel6.Enabled = ((bool)(resources.GetObject("garretraLabel6.Enabled")));
            this.garretraLabel6.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel6.Font")));
            this.garretraLabel6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel6.ImeMode")));
            this.garretraLabel6.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel6.Location")));
            this.garretraLabel6.Name = "garretraLabel6";
            this.garretraLabel6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel6.RightToLeft")));
            this.garretraLabel6.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel6.Size")));
            this.garretraLabel6.TabIndex = ((int)(resources.GetObject("garretraLabel6.TabIndex")));
            this.garretraLabel6.TabStop = false;
            this.garretraLabel6.Text = resources.GetString("garretraLabel6.Text");
            this.garretraLabel6.Visible = ((bool)(resources.GetObject("garretraLabel6.Visible")));
            // 
            // garretraLabel8
            // 
            this.garretraLabel8.AccessibleDescription = resources.GetString("garretraLabel8.AccessibleDescription");
            this.garretraLabel8.AccessibleName = resources.GetString("garretraLabel8.AccessibleName");
            this.garretraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel8.Anchor")));
            this.garretraLabel8.AutoScroll = ((bool)(resources.GetObject("garretraLabel8.AutoScroll")));
            this.garretraLabel8.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel8.AutoScrollMargin")));
            this.garretraLabel8.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel8.AutoScrollMinSize")));
            this.garretraLabel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel8.BackgroundImage")));
            this.garretraLabel8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel8.Dock")));
            this.garretraLabel8.Enabled = ((bool)(resources.GetObject("garretraLabel8.Enabled")));
            this.garretraLabel8.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel8.Font")));
            this.garretraLabel8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel8.ImeMode")));
            this.garretraLabel8.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel8.Location")));
            this.garretraLabel8.Name = "garretraLabel8";
            this.garretraLabel8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel8.RightToLeft")));
            this.garretraLabel8.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel8.Size")));
            this.garretraLabel8.TabIndex = ((int)(resources.GetObject("garretraLabel8.TabIndex")));
            this.garretraLabel8.TabStop = false;
            this.garretraLabel8.Text = resources.GetString("garretraLabel8.Text");
            this.garretraLabel8.Visible = ((bool)(resources.GetObject("garretraLabel8.Visible")));
            // 
            // garretraLabel9
            // 
            this.garretraLabel9.AccessibleDescription = resources.GetString("garretraLabel9.AccessibleDescription");
            this.garretraLabel9.AccessibleName = resources.GetString("garretraLabel9.AccessibleName");
            this.garretraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel9.Anchor")));
            this.garretraLabel9.AutoScroll = ((bool)(resources.GetObject("garretraLabel9.AutoScroll")));
            this.garretraLabel9.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel9.AutoScrollMargin")));
            this.garretraLabel9.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel9.AutoScrollMinSize")));
            this.garretraLabel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel9.BackgroundImage")));
            this.garretraLabel9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel9.Dock")));
            this.garretraLabel9.Enabled = ((bool)(resources.GetObject("garretraLabel9.Enabled")));
            this.garretraLabel9.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel9.Font")));
            this.garretraLabel9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel9.ImeMode")));
            this.garretraLabel9.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel9.Location")));
            this.garretraLabel9.Name = "garretraLabel9";
            this.garretraLabel9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel9.RightToLeft")));
            this.garretraLabel9.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel9.Size")));
            this.garretraLabel9.TabIndex = ((int)(resources.GetObject("garretraLabel9.TabIndex")));
            this.garretraLabel9.TabStop = false;
            this.garretraLabel9.Text = resources.GetString("garretraLabel9.Text");
            this.garretraLabel9.Visible = ((bool)(resources.GetObject("garretraLabel9.Visible")));
            // 
            // garretraLabel10
            // 
            this.garretraLabel10.AccessibleDescription = resources.GetString("garretraLabel10.AccessibleDescription");
            this.garretraLabel10.AccessibleName = resources.GetString("garretraLabel10.AccessibleName");
            this.garretraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel10.Anchor")));
            this.garretraLabel10.AutoScroll = ((bool)(resources.GetObject("garretraLabel10.AutoScroll")));
            this.garretraLabel10.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel10.AutoScrollMargin")));
            this.garretraLabel10.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel10.AutoScrollMinSize")));
            this.garretraLabel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel10.BackgroundImage")));
            this.garretraLabel10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel10.Dock")));
            this.garretraLabel10.Enabled = ((bool)(resources.GetObject("garretraLabel10.Enabled")));
            this.garretraLabel10.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel10.Font")));
            this.garretraLabel10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel10.ImeMode")));
            this.garretraLabel10.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel10.Location")));
            this.garretraLabel10.Name = "garretraLabel10";
            this.garretraLabel10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel10.RightToLeft")));
            this.garretraLabel10.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel10.Size")));
            this.garretraLabel10.TabIndex = ((int)(resources.GetObject("garretraLabel10.TabIndex")));
            this.garretraLabel10.TabStop = false;
            this.garretraLabel10.Text = resources.GetString("garretraLabel10.Text");
            this.garretraLabel10.Visible = ((bool)(resources.GetObject("garretraLabel10.Visible")));
            // 
            // garretraLabel11
            // 
            this.garretraLabel11.AccessibleDescription = resources.GetString("garretraLabel11.AccessibleDescription");
            this.garretraLabel11.AccessibleName = resources.GetString("garretraLabel11.AccessibleName");
            this.garretraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel11.Anchor")));
            this.garretraLabel11.AutoScroll = ((bool)(resources.GetObject("garretraLabel11.AutoScroll")));
            this.garretraLabel11.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel11.AutoScrollMargin")));
            this.garretraLabel11.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel11.AutoScrollMinSize")));
            this.garretraLabel11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel11.BackgroundImage")));
            this.garretraLabel11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel11.Dock")));
            this.garretraLabel11.Enabled = ((bool)(resources.GetObject("garretraLabel11.Enabled")));
            this.garretraLabel11.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel11.Font")));
            this.garretraLabel11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel11.ImeMode")));
            this.garretraLabel11.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel11.Location")));
            this.garretraLabel11.Name = "garretraLabel11";
            this.garretraLabel11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel11.RightToLeft")));
            this.garretraLabel11.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel11.Size")));
            this.garretraLabel11.TabIndex = ((int)(resources.GetObject("garretraLabel11.TabIndex")));
            this.garretraLabel11.TabStop = false;
            this.garretraLabel11.Text = resources.GetString("garretraLabel11.Text");
            this.garretraLabel11.Visible = ((bool)(resources.GetObject("garretraLabel11.Visible")));
            // 
            // garretraButton1
            // 
            this.garretraButton1.AccessibleDescription = resources.GetString("garretraButton1.AccessibleDescription");
            this.garretraButton1.AccessibleName = resources.GetString("garretraButton1.AccessibleName");
            this.garretraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraButton1.Anchor")));
            this.garretraButton1.AutoScroll = ((bool)(resources.GetObject("garretraButton1.AutoScroll")));
            this.garretraButton1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraButton1.AutoScrollMargin")));
            this.garretraButton1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraButton1.AutoScrollMinSize")));
            this.garretraButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraButton1.BackgroundImage")));
            this.garretraButton1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraButton1.Dock")));
            this.garretraButton1.Enabled = ((bool)(resources.GetObject("garretraButton1.Enabled")));
            this.garretraButton1.Font = ((System.Drawing.Font)(resources.GetObject("garretraButton1.Font")));
            this.garretraButton1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraButton1.ImeMode")));
            this.garretraButton1.Location = ((System.Drawing.Point)(resources.GetObject("garretraButton1.Location")));
            this.garretraButton1.Name = "garretraButton1";
            this.garretraButton1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraButton1.RightToLeft")));
            this.garretraButton1.Size = ((System.Drawing.Size)(resources.GetObject("garretraButton1.Size")));
            this.garretraButton1.TabIndex = ((int)(resources.GetObject("garretraButton1.TabIndex")));
            this.garretraButton1.Text = resources.GetString("garretraButton1.Text");
            this.garretraButton1.Visible = ((bool)(resources.GetObject("garretraButton1.Visible")));
            this.garretraButton1.Click += new System.EventHandler(this.garretraButton1_Click);
            // 
            // garretraButton2
            // 
            this.garretraButton2.AccessibleDescription = resources.GetString("garretraButton2.AccessibleDescription");
            this.garretraButton2.AccessibleName = resources.GetString("garretraButton2.AccessibleName");
            this.garretraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraButton2.Anchor")));
            this.garretraButton2.AutoScroll = ((bool)(resources.GetObject("garretraButton2.AutoScroll")));
            this.garretraButton2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraButton2.AutoScrollMargin")));
            this.garretraButton2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraButton2.AutoScrollMinSize")));
            this.garretraButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraButton2.BackgroundImage")));
            this.garretraButton2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraButton2.Dock")));
            this.garretraButton2.Enabled = ((bool)(resources.GetObject("garretraButton2.Enabled")));
            this.garretraButton2.Font = ((System.Drawing.Font)(resources.GetObject("garretraButton2.Font")));
            this.garretraButton2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraButton2.ImeMode")));
            this.garretraButton2.Location = ((System.Drawing.Point)(resources.GetObject("garretraButton2.Location")));
            this.garretraButton2.Name = "garretraButton2";
            this.garretraButton2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraButton2.RightToLeft")));
            this.garretraButton2.Size = ((System.Drawing.Size)(resources.GetObject("garretraButton2.Size")));
            this.garretraButton2.TabIndex = ((int)(resources.GetObject("garretraButton2.TabIndex")));
            this.garretraButton2.Text = resources.GetString("garretraButton2.Text");
            this.garretraButton2.Visible = ((bool)(resources.GetObject("garretraButton2.Visible")));
            this.garretraButton2.Click += new System.EventHandler(this.garretraButton2_Click);
            // 
            // cmbServers
            // 
            this.cmbServers.AccessibleDescription = resources.GetString("cmbServers.AccessibleDescription");
            this.cmbServers.AccessibleName = resources.GetString("cmbServers.AccessibleName");
            this.cmbServers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbServers.Anchor")));
            this.cmbServers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbServers.BackgroundImage")));
            this.cmbServers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbServers.Dock")));
            this.cmbServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServers.Enabled = ((bool)(resources.GetObject("cmbServers.Enabled")));
            this.cmbServers.Font = ((System.Drawing.Font)(resources.GetObject("cmbServers.Font")));
            this.cmbServers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbServers.ImeMode")));
            this.cmbServers.IntegralHeight = ((bool)(resources.GetObject("cmbServers.IntegralHeight")));
            this.cmbServers.ItemHeight = ((int)(resources.GetObject("cmbServers.ItemHeight")));
            this.cmbServers.Location = ((System.Drawing.Point)(resources.GetObject("cmbServers.Location")));
            this.cmbServers.MaxDropDownItems = ((int)(resources.GetObject("cmbServers.MaxDropDownItems")));
            this.cmbServers.MaxLength = ((int)(resources.GetObject("cmbServers.MaxLength")));
            this.cmbServers.Name = "cmbServers";
            this.cmbServers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbServers.RightToLeft")));
            this.cmbServers.Size = ((System.Drawing.Size)(resources.GetObject("cmbServers.Size")));
            this.cmbServers.TabIndex = ((int)(resources.GetObject("cmbServers.TabIndex")));
            this.cmbServers.Text = resources.GetString("cmbServers.Text");
            this.cmbServers.Visible = ((bool)(resources.GetObject("cmbServers.Visible")));
            this.cmbServers.SelectedIndexChanged += new System.EventHandler(this.cmbServers_SelectedIndexChanged);
            // 
            // garretraLabel3
            // 
            this.garretraLabel3.AccessibleDescription = resources.GetString("garretraLabel3.AccessibleDescription");
            this.garretraLabel3.AccessibleName = resources.GetString("garretraLabel3.AccessibleName");
            this.garretraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel3.Anchor")));
            this.garretraLabel3.AutoScroll = ((bool)(resources.GetObject("garretraLabel3.AutoScroll")));
            this.garretraLabel3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.AutoScrollMargin")));
            this.garretraLabel3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.AutoScrollMinSize")));
            this.garretraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel3.BackgroundImage")));
            this.garretraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel3.Dock")));
            this.garretraLabel3.Enabled = ((bool)(resources.GetObject("garretraLabel3.Enabled")));
            this.garretraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel3.Font")));
            this.garretraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel3.ImeMode")));
            this.garretraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel3.Location")));
            this.garretraLabel3.Name = "garretraLabel3";
            this.garretraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel3.RightToLeft")));
            this.garretraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.Size")));
            this.garretraLabel3.TabIndex = ((int)(resources.GetObject("garretraLabel3.TabIndex")));
            this.garretraLabel3.TabStop = false;
            this.garretraLabel3.Text = resources.GetString("garretraLabel3.Text");
            this.garretraLabel3.Visible = ((bool)(resources.GetObject("garretraLabel3.Visible")));
            // 
            // SelectForecastProjectPage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.garretraLabel3);
            this.Controls.Add(this.cmbServers);
            this.Controls.Add(this.garretraButton2);
            this.Controls.Add(this.garretraButton1);
            this.Controls.Add(this.garretraLabel11);
            this.Controls.Add(this.garretraLabel10);
            this.Controls.Add(this.garretraLabel9);
            this.Controls.Add(this.garretraLabel8);
            this.Controls.Add(this.garretraLabel6);
            this.Controls.Add(this.garretraLabel5);
            this.Controls.Add(this.garretraLabel4);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.garretraLabel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.garretraLabel1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SelectForecastProjectPage";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.Load += new System.EventHandler(this.SelectForecastProjectPage_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Standard hookup code applies model (i.e. property collection)
        /// to controls.
        /// </summary>
        protected override void OnModelChanged(EventArgs e)
        {
            // The base call runs first so that Model already refers to the new model before the
            // bindings below read it.
            base.OnModelChanged (e);
            // Binds labels and buttons to named task-state properties, so they show and change
            // those values; with no model, every binding is cleared.
            if (Model != null)
            {
                PropertyCollection controlProperties = Model.State.Properties;
                this.garretraLabel4.Property = (TaskStateObject)controlProperties["propDescription"];
                this.garretraLabel5.Property = (TaskStateObject)controlProperties["propVariablesHierarchy"];
                this.garretraLabel6.Property = (TaskStateObject)controlProperties["propClassVars"];
                this.garretraLabel8.Property = (TaskStateObject)controlProperties["propDescriptionLbl"];
                this.garretraLabel9.Property = (TaskStateObject)controlProperties["propVariablesHierarchyLbl"];
                this.garretraLabel10.Property = (TaskStateObject)controlProperties["propClassVarsLbl"];
                this.garretraButton1.Property = (TaskStateObject)controlProperties["propDetails"];
                this.garretraButton2.Property = (TaskStateObject)controlProperties["propHide"];
            }
            else
            {
                this.garretraLabel4.Property = null;
                this.garretraLabel5.Property = null;
                this.garretraLabel6.Property = null;
                this.garretraLabel8.Property = null;
                this.garretraLabel9.Property = null;
                this.garretraLabel10.Property = null;
                this.garretraButton1.Property = null;
                this.garretraButton2.Property = null;
            }

        }

        /// <summary>
        /// Runs on every selection change, including the programmatic selection at the end of
        /// LoadForecastProjects, and settles the details state in one of three ways.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PropertyNull propDetails = Model.State.Properties.GetPropertyNull("propDetails");
            PropertyBool pHide = Model.State.Properties.GetPropertyBool("propHideDetails");
            PropertyBool pShow = Model.State.Properties.GetPropertyBool("propShowDetails");
            PropertyBool pSelectAll = Model.State.Properties.GetPropertyBool("propSelectAll");
            PropertyString pName = Model.State.Properties.GetPropertyString("propName");
            // A new project makes the old series choices and select-all flag meaningless, so they
            // are reset whenever a row is selected.
            if (listView1.SelectedItems.Count > 0)
            {
                pSelectAll.Value = false;
                pName.Value = listView1.SelectedItems[0].Text;
                PropertyOptionList hierarchySelections = Model.State.Properties.GetPropertyOptionList("propSeriesHierarchySelections");
                hierarchySelections.Options.Clear();
                PropertyOptionList seriesList = Model.State.Properties.GetPropertyOptionList("propSeriesList");
                seriesList.Options.Clear();
            }

            // Details stay open across selections: if they were showing, they are fetched again
            // for the new row.
            if (pShow.Value && listView1.SelectedItems.Count > 0)
            {
                propDetails.HideWhenConditionFalse = true;
                LoadDetailsForProject();
            }
            else
                if (listView1.SelectedItems.Count < 1)
            {
                propDetails.HideWhenConditionFalse = false;
                pHide.Value = false;
                return;
            }
                else
            {
                propDetails.HideWhenConditionFalse = true;
                pHide.Value = true;
                return;
            }
        }

        /// <summary>
        /// Fills the server combo once and then loads the projects; if the server names cannot be
        /// fetched, an error box is shown and no projects are loaded.
        /// </summary>
        private void SelectForecastProjectPage_Load(object sender, System.EventArgs e)
        {
            ForecastStudioModel mod = Model as ForecastStudioModel;
            string strKey = mod.getForecastingSessionKey();

            string[] strServers;
            try
            {
                strServers = mod.getSOAPHandler().getWorkspaceServerNames( strKey);

                for (int i = 0; i < strServers.Length; i++)
                    cmbServers.Items.Add(strServers[i]);

            }
            catch (Exception ex)
            {
                EGMessageBox.Show((Model.TaskString("FSAPI.CouldNotgetServers")) + ex.Message, Model.TaskString("FSAPI.BadServerCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // -1 passes no combo index to SetFSServer.
            LoadForecastProjects(-1);
        }

        /// <summary>
        /// iIndex is the combo's selected index, or -1 on first load; it goes to SetFSServer
        /// together with the combo itself.
        /// </summary>
        private void LoadForecastProjects(int iIndex)
        {
            PropertyNull propDetails = Model.State.Properties.GetPropertyNull("propDetails");
            PropertyBool pHide = Model.State.Properties.GetPropertyBool("propHideDetails");
            PropertyBool pShow = Model.GetPropertyBool("propShowDetails");

            PropertyString pName = Model.State.Properties.GetPropertyString("propName");
            Cursor.Current = Cursors.WaitCursor;
            ForecastStudioModel mod = Model as ForecastStudioModel;
            string strKey = mod.getForecastingSessionKey();

            int iChosen;
            try
            {
                // The returned value is used below as the index of the list item to preselect,
                // with -1 meaning none.
                iChosen = mod.SetFSServer(mod.AssignedServer, strKey, cmbServers, iIndex, true);
            }
            catch
            {
                listView1.Clear();
                pName.Value = string.Empty;
                garretraButton2_Click(null, null);
                propDetails.HideWhenConditionFalse = false;
                pHide.Value = false;
                pShow.Value = false;
                return;
            }

            string[] strTagList;
            try
            {
                straProjects = mod.getSOAPHandler().getProjects(strKey);
            }
            catch (Exception ex)
            {
                EGMessageBox.Show((Model.TaskString("FSAPI.CouldNotgetProjects")) + ex.Message, Model.TaskString("FSAPI.BadServerCaption")
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The list is cleared only after this call succeeds, so a failure here leaves the
                // previous project list on screen.
                return;
            }
            listView1.Clear();
            pName.Value = string.Empty;
            // Called directly to collapse the details area and set the show/hide flags as if the
            // hide button had been pressed.
            garretraButton2_Click(null, null);
            propDetails.HideWhenConditionFalse = false;
            pHide.Value = false;
            pShow.Value = false;
            // ListView.Clear removes columns as well as items, so both columns are added again on
            // every load.
            listView1.Columns.Add(Model.TaskString("ListViewColumn.Name"), 300, HorizontalAlignment.Left);
            listView1.Columns.Add(Model.TaskString("ListViewColumn.LastModifiedDate"), 150, HorizontalAlignment.Left);

            string strTagSet = "LASTUPDATED";
            try
            {
                // One request returns LASTUPDATED for all projects in straProjects; on failure the
                // list stays empty with only its headers.
                strTagList = mod.getSOAPHandler().getProjectInfo(strKey, straProjects, strTagSet);
            }
            catch (Exception ex)
            {
                EGMessageBox.Show((Model.TaskString("FSAPI.CouldNotgetProjectInfo")) + ex.Message, Model.TaskString("FSAPI.BadServerCaption")
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int iIndx = 0;
            foreach (string s in straProjects)
            {
                ListViewItem lvi = new ListViewItem(s);
                // Tags are matched to names by position: straProjects[2] gets strTagList[2], and a
                // null tag is shown as an empty cell.
                lvi.SubItems.Add(strTagList[iIndx] == null ? "" : strTagList[iIndx]);
                iIndx++;
                listView1.Items.Add(lvi);
            }

            listView1.SelectedItems.Clear();
            if (iChosen != -1)
            {
                // Selecting the item raises SelectedIndexChanged, which sets propName for the
                // preselected project.
                listView1.Items[iChosen].Selected = true;
                listView1.Items[iChosen].Focused = true;
            }

            Cursor.Current = Cursors.Default;

        }

        /// <remarks>
        /// Must be overriden for cancel check. 
        /// </remarks>
        public override void OnDismissing( SharedUI.PageDismissingEventArgs e )
        {
            // Both checks run, so when the name is empty and the project is also locked, the
            // locked message replaces the first one.
            PropertyCollection controlProperties = Model.State.Properties;
            PropertyString p = controlProperties.GetPropertyString("propName");
            PropertyBool pLocked = controlProperties.GetPropertyBool("propLockedProject");

            string strName = p.ValueAsString;
            if (Model != null)
            {
                if (strName == "")
                {
                    e.Cancel = true;
                    e.CancelMessage = Model.TaskString("NOTVALID_ProjectMustBeSelected");
                }
                if (pLocked.Value)
                {
                    e.Cancel = true;
                    e.CancelMessage = Model.TaskString("NotValidReason.ProjectLocked");
                }
            }
        }

        /// <summary>
        /// Sets the show flag, clears the hide flag, then fetches and lays out details for the
        /// project in propName.
        /// </summary>
        private void garretraButton1_Click(object sender, System.EventArgs e)
        {
            PropertyBool pShow = Model.GetPropertyBool("propShowDetails");
            PropertyBool pHide = Model.GetPropertyBool("propHideDetails");

            pShow.Value = true;
            pHide.Value = false;

            LoadDetailsForProject();
        }

        /// <summary>
        /// Collapses the details area: the lock label moves up to the details button's row, and the
        /// list stretches to stop 8 pixels above that button.
        /// </summary>
        private void garretraButton2_Click(object sender, System.EventArgs e)
        {
            PropertyBool pShow = Model.GetPropertyBool("propShowDetails");
            PropertyBool pHide = Model.GetPropertyBool("propHideDetails");

            pShow.Value = false;
            pHide.Value = true;

            garretraLabel11.Top = garretraButton1.Location.Y;
            listView1.Height = garretraButton1.Location.Y - listView1.Location.Y - 8;
        }

        /// <summary>
        /// Fetches LOCKED, DESCRIPTION, DEPVARS and BYVARS for the project named in propName and
        /// writes them into the properties bound to the labels.
        /// </summary>
        private void LoadDetailsForProject()
        {
            ForecastStudioModel mod = Model as ForecastStudioModel;
            PropertyCollection controlProperties = Model.State.Properties;
            PropertyString pName = controlProperties.GetPropertyString("propName");
            PropertyString pDescription = controlProperties.GetPropertyString("propDescription");
            PropertyString pView = controlProperties.GetPropertyString("propVariablesHierarchy");
            PropertyString pBY = controlProperties.GetPropertyString("propClassVars");

            PropertyBool pLocked = Model.GetPropertyBool("propLockedProject");
            PropertyBool pShow = Model.GetPropertyBool("propShowDetails");
            PropertyBool pHide = Model.GetPropertyBool("propHideDetails");


            string strKey = mod.getForecastingSessionKey();

            string[] strTagSet = { "LOCKED", "DESCRIPTION", "DEPVARS", "BYVARS" };
            string[] strTagList;

            Cursor cur = this.Cursor;
            Cursor.Current = Cursors.WaitCursor;

            // Places the hide button 32 pixels above the first details caption label and shortens
            // the list so it ends 8 pixels above that button.
            garretraButton2.Top = this.garretraLabel8.Location.Y - 32;
            this.garretraLabel11.Top = this.garretraButton2.Location.Y;
            this.listView1.Height = this.garretraButton2.Location.Y - this.listView1.Location.Y - 8;
            // Old values are cleared and the page is repainted before the request, so the previous
            // project's details do not stay visible while it runs.
            pDescription.Value = "";
            pView.Value = "";
            pBY.Value = "";
            this.Refresh();

            pShow.Value = true;
            pHide.Value = false;
            try
            {
                // The result follows the order of strTagSet: index 0 is LOCKED, 1 DESCRIPTION, 2
                // DEPVARS and 3 BYVARS.
                strTagList = mod.getSOAPHandler().getProjectInfo(strKey, pName.ValueAsString, strTagSet);
            }
            catch (Exception ex)
            {
                EGMessageBox.Show((Model.TaskString("FSAPI.CouldNotgetProjectInfo")) + ex.Message, Model.TaskString("FSAPI.BadServerCaption")
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failure an array of four nulls is used, so the fields below come out
                // blank and the project counts as not locked.
                strTagList = new string[4];
            }

            pDescription.Value = strTagList[1] == null ? "" : strTagList[1];
            pView.Value = strTagList[2] == null ? "" : strTagList[2];
            pBY.Value = strTagList[3] == null ? "" : strTagList[3];

            // Only the exact string "true" marks the project as locked; the lock label's
            // visibility is then copied into propLockedProject, which OnDismissing checks.
            garretraLabel11.Visible = ((strTagList[0] == "true") ? true : false);
            pLocked.Value = garretraLabel11.Visible;

            Cursor.Current = cur;
        }

        /// <summary>
        /// Compares the text of one subitem column in reverse order, with y compared to x, for
        /// descending sorts.
        /// </summary>
        private class ListViewItemComparerDescender : IComparer
        {
            private int col;
            public ListViewItemComparerDescender()
            {
                // With no column given, sorting uses column 0, the project name.
                col = 0;
            }

            public ListViewItemComparerDescender(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                // Dates are compared as text, so the order of the last-modified column depends on
                // how the server formats them.
                return String.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
            }
        }

        /// <summary>
        /// Compares the text of one subitem column with String.Compare, x against y, for ascending
        /// sorts.
        /// </summary>
        private class ListViewItemComparerAscender : IComparer
        {
            private int col;
            public ListViewItemComparerAscender()
            {
                col = 0;
            }

            public ListViewItemComparerAscender(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            }
        }

        /// <summary>
        /// Each click flips the order no matter which column is clicked; for example, clicking
        /// column 1 while column 0 is sorted ascending sorts column 1 descending.
        /// </summary>
        private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (listView1.Sorting == SortOrder.Descending || listView1.Sorting == SortOrder.None)
            {
                listView1.Sorting = SortOrder.Ascending;
                // Sorting is set before the custom sorter, and the sorter then decides the item
                // order for the clicked column.
                listView1.ListViewItemSorter = new ListViewItemComparerAscender(e.Column);
                // A new presentation is assigned so the list view records the new sort column and
                // order.
                listVarsPresentation = new GARRETRA.SharedUI.ListViewPresentation("Main", e.Column, SortOrder.Ascending);
                listView1.Presentation = listVarsPresentation;
            }
            else
            {
                listView1.Sorting = SortOrder.Descending;
                listView1.ListViewItemSorter = new ListViewItemComparerDescender(e.Column);
                listVarsPresentation = new GARRETRA.SharedUI.ListViewPresentation("Main", e.Column, SortOrder.Descending);
                listView1.Presentation = listVarsPresentation;
            }
        }

        /// <summary>
        /// Reloads the projects for the newly chosen server unless the model's bIgnoreEvents flag
        /// is set.
        /// </summary>
        private void cmbServers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ForecastStudioModel mod = Model as ForecastStudioModel;
            if (mod.bIgnoreEvents == false)
                LoadForecastProjects(cmbServers.SelectedIndex);
        } 
	}
}
