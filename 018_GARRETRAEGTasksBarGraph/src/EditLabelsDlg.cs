/*
 * A bar-chart task page that lets the user edit the label text for five chart roles: bars, bar
 * height or length, group, depth and stack. Each time the page becomes visible, it reads the
 * current orientation, the axis and legend label properties, and the chosen variable names from
 * the Model, and fills the text boxes from them. Each role's chosen variable name is kept as that
 * role's default. Every text box has a reset button, and that button is enabled only while the
 * box's text differs from the default. Public getters let other code read the edited text and the
 * reset-button states after the user has worked on the page.
 */
using System.Drawing;
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.SharedImages;
using GARRETRA.SharedUI.Controls;

namespace GARRETRA.EG.Tasks.BarGraph
{
    /// <summary>
    /// Task page for editing the labels of the bar chart axes and legend.
    /// </summary>
    public class EditLabelsDlg : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		/// <summary>
		/// Icons whose images are swapped by BarOrientation_Changed_Wiz to match a horizontal or
		/// vertical chart; the designer loads their first images from resources.
		/// </summary>
		private System.Windows.Forms.PictureBox BarsPictureBox;
		private System.Windows.Forms.PictureBox BarHeightOrLengthPictureBox;
		private System.Windows.Forms.PictureBox StackByPictureBox;
		private System.Windows.Forms.PictureBox DepthPictureBox;
		private System.Windows.Forms.PictureBox GroupByPictureBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarHeightOrLengthGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarsGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel GroupByGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel DepthGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel StackByGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox EditLabelsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton StackByResetLabelGarretraButton;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton DepthResetLabelGarretraButton;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton GroupByResetLabelGarretraButton;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton BarHeightOrLengthResetLabelGarretraButton;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton BarsResetLabelGarretraButton;
		private System.Windows.Forms.TextBox StackByValueTextBox;
		private System.Windows.Forms.TextBox DepthValueTextBox;
		private System.Windows.Forms.TextBox GroupByTextBox;
        private TextBox BarHeightOrLengthValueTextBox;
		private TextBox BarsValueTextBox;

        /// <summary>
        /// The per-role defaults are the variable names from the Model's option lists. They are
        /// refreshed on every visibility change and stay empty until the page is first shown with a
        /// Model. The TextChanged handlers compare against them, so they must be set before the
        /// text boxes are filled.
        /// </summary>
        private string _defaultBarsValueText = string.Empty;
        private string _defaultBarHeightOrLengthValueText = string.Empty;
        private string _defaultGroupByText = string.Empty;
        private string _defaultDepthValueText = string.Empty;
        private string _defaultStackByValueText = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds twelve 24x24 icons in a fixed order; BarOrientation_Changed_Wiz picks them by
        /// position, so inserting or reordering entries in LoadIconImages shifts every mapping.
        /// </summary>
        private ImageList _IconImages;

		/// <summary>
		/// The icon list is built after InitializeComponent, so the resource images stay on the
		/// picture boxes until the page is first shown with a Model.
		/// </summary>
		public EditLabelsDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _IconImages = new ImageList();
            this.LoadIconImages();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class still
			// runs on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditLabelsDlg));
			this.BarsPictureBox = new System.Windows.Forms.PictureBox();
			this.BarHeightOrLengthPictureBox = new System.Windows.Forms.PictureBox();
			this.StackByPictureBox = new System.Windows.Forms.PictureBox();
			this.DepthPictureBox = new System.Windows.Forms.PictureBox();
			this.GroupByPictureBox = new System.Windows.Forms.PictureBox();
			this.BarHeightOrLengthGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.BarsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.GroupByGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.DepthGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.StackByGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.EditLabelsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.StackByValueTextBox = new System.Windows.Forms.TextBox();
			this.StackByResetLabelGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.DepthResetLabelGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.GroupByResetLabelGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.BarHeightOrLengthResetLabelGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.BarsResetLabelGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.DepthValueTextBox = new System.Windows.Forms.TextBox();
			this.GroupByTextBox = new System.Windows.Forms.TextBox();
			this.BarHeightOrLengthValueTextBox = new System.Windows.Forms.TextBox();
			this.BarsValueTextBox = new System.Windows.Forms.TextBox();

            this.EditLabelsGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// BarsPictureBox
			// 
			this.BarsPictureBox.AccessibleDescription = resources.GetString("BarsPictureBox.AccessibleDescription");
			this.BarsPictureBox.AccessibleName = resources.GetString("BarsPictureBox.AccessibleName");
			this.BarsPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsPictureBox.Anchor")));
			this.BarsPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsPictureBox.BackgroundImage")));
			this.BarsPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsPictureBox.Dock")));
			this.BarsPictureBox.Enabled = ((bool)(resources.GetObject("BarsPictureBox.Enabled")));
			this.BarsPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("BarsPictureBox.Font")));
			this.BarsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BarsPictureBox.Image")));
			this.BarsPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsPictureBox.ImeMode")));
			this.BarsPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("BarsPictureBox.Location")));
			this.BarsPictureBox.Name = "BarsPictureBox";
			this.BarsPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsPictureBox.RightToLeft")));
			this.BarsPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("BarsPictureBox.Size")));
			this.BarsPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("BarsPictureBox.SizeMode")));
			this.BarsPictureBox.TabIndex = ((int)(resources.GetObject("BarsPictureBox.TabIndex")));
			this.BarsPictureBox.TabStop = false;
			this.BarsPictureBox.Text = resources.GetString("BarsPictureBox.Text");
			this.BarsPictureBox.Visible = ((bool)(resources.GetObject("BarsPictureBox.Visible")));
			// 
			// BarHeightOrLengthPictureBox
			// 
			this.BarHeightOrLengthPictureBox.AccessibleDescription = resources.GetString("BarHeightOrLengthPictureBox.AccessibleDescription");
			this.BarHeightOrLengthPictureBox.AccessibleName = resources.GetString("BarHeightOrLengthPictureBox.AccessibleName");
			this.BarHeightOrLengthPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthPictureBox.Anchor")));
			this.BarHeightOrLengthPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthPictureBox.BackgroundImage")));
			this.BarHeightOrLengthPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthPictureBox.Dock")));
			this.BarHeightOrLengthPictureBox.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthPictureBox.Enabled")));
			this.BarHeightOrLengthPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthPictureBox.Font")));
			this.BarHeightOrLengthPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthPictureBox.Image")));
			this.BarHeightOrLengthPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthPictureBox.ImeMode")));
			this.BarHeightOrLengthPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthPictureBox.Location")));
			this.BarHeightOrLengthPictureBox.Name = "BarHeightOrLengthPictureBox";
			this.BarHeightOrLengthPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthPictureBox.RightToLeft")));
			this.BarHeightOrLengthPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthPictureBox.Size")));
			this.BarHeightOrLengthPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("BarHeightOrLengthPictureBox.SizeMode")));
			this.BarHeightOrLengthPictureBox.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthPictureBox.TabIndex")));
			this.BarHeightOrLengthPictureBox.TabStop = false;
			this.BarHeightOrLengthPictureBox.Text = resources.GetString("BarHeightOrLengthPictureBox.Text");
			this.BarHeightOrLengthPictureBox.Visible = ((bool)(resources.GetObject("BarHeightOrLengthPictureBox.Visible")));
			// 
			// StackByPictureBox
			// 
			this.StackByPictureBox.AccessibleDescription = resources.GetString("StackByPictureBox.AccessibleDescription");
			this.StackByPictureBox.AccessibleName = resources.GetString("StackByPictureBox.AccessibleName");
			this.StackByPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByPictureBox.Anchor")));
			this.StackByPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByPictureBox.BackgroundImage")));
			this.StackByPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByPictureBox.Dock")));
			this.StackByPictureBox.Enabled = ((bool)(resources.GetObject("StackByPictureBox.Enabled")));
			this.StackByPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("StackByPictureBox.Font")));
			this.StackByPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("StackByPictureBox.Image")));
			this.StackByPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByPictureBox.ImeMode")));
			this.StackByPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("StackByPictureBox.Location")));
			this.StackByPictureBox.Name = "StackByPictureBox";
			this.StackByPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByPictureBox.RightToLeft")));
			this.StackByPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("StackByPictureBox.Size")));
			this.StackByPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("StackByPictureBox.SizeMode")));
			this.StackByPictureBox.TabIndex = ((int)(resources.GetObject("StackByPictureBox.TabIndex")));
			this.StackByPictureBox.TabStop = false;
			this.StackByPictureBox.Text = resources.GetString("StackByPictureBox.Text");
			this.StackByPictureBox.Visible = ((bool)(resources.GetObject("StackByPictureBox.Visible")));
			// 
			// DepthPictureBox
			// 
			this.DepthPictureBox.AccessibleDescription = resources.GetString("DepthPictureBox.AccessibleDescription");
			this.DepthPictureBox.AccessibleName = resources.GetString("DepthPictureBox.AccessibleName");
			this.DepthPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthPictureBox.Anchor")));
			this.DepthPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthPictureBox.BackgroundImage")));
			this.DepthPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthPictureBox.Dock")));
			this.DepthPictureBox.Enabled = ((bool)(resources.GetObject("DepthPictureBox.Enabled")));
			this.DepthPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("DepthPictureBox.Font")));
			this.DepthPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DepthPictureBox.Image")));
			this.DepthPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthPictureBox.ImeMode")));
			this.DepthPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("DepthPictureBox.Location")));
			this.DepthPictureBox.Name = "DepthPictureBox";
			this.DepthPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthPictureBox.RightToLeft")));
			this.DepthPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("DepthPictureBox.Size")));
			this.DepthPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("DepthPictureBox.SizeMode")));
			this.DepthPictureBox.TabIndex = ((int)(resources.GetObject("DepthPictureBox.TabIndex")));
			this.DepthPictureBox.TabStop = false;
			this.DepthPictureBox.Text = resources.GetString("DepthPictureBox.Text");
			this.DepthPictureBox.Visible = ((bool)(resources.GetObject("DepthPictureBox.Visible")));
			// 
			// GroupByPictureBox
			// 
			this.GroupByPictureBox.AccessibleDescription = resources.GetString("GroupByPictureBox.AccessibleDescription");
			this.GroupByPictureBox.AccessibleName = resources.GetString("GroupByPictureBox.AccessibleName");
			this.GroupByPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByPictureBox.Anchor")));
			this.GroupByPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByPictureBox.BackgroundImage")));
			this.GroupByPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByPictureBox.Dock")));
			this.GroupByPictureBox.Enabled = ((bool)(resources.GetObject("GroupByPictureBox.Enabled")));
			this.GroupByPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("GroupByPictureBox.Font")));
			this.GroupByPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("GroupByPictureBox.Image")));
			this.GroupByPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByPictureBox.ImeMode")));
			this.GroupByPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("GroupByPictureBox.Location")));
			this.GroupByPictureBox.Name = "GroupByPictureBox";
			this.GroupByPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByPictureBox.RightToLeft")));
			this.GroupByPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("GroupByPictureBox.Size")));
			this.GroupByPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("GroupByPictureBox.SizeMode")));
			this.GroupByPictureBox.TabIndex = ((int)(resources.GetObject("GroupByPictureBox.TabIndex")));
			this.GroupByPictureBox.TabStop = false;
			this.GroupByPictureBox.Text = resources.GetString("GroupByPictureBox.Text");
			this.GroupByPictureBox.Visible = ((bool)(resources.GetObject("GroupByPictureBox.Visible")));
			// 
			// BarHeightOrLengthGarretraLabel
			// 
			this.BarHeightOrLengthGarretraLabel.AccessibleDescription = resources.GetString("BarHeightOrLengthGarretraLabel.AccessibleDescription");
			this.BarHeightOrLengthGarretraLabel.AccessibleName = resources.GetString("BarHeightOrLengthGarretraLabel.AccessibleName");
			this.BarHeightOrLengthGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthGarretraLabel.Anchor")));
			this.BarHeightOrLengthGarretraLabel.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthGarretraLabel.AutoScroll")));
			this.BarHeightOrLengthGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthGarretraLabel.AutoScrollMargin")));
			this.BarHeightOrLengthGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthGarretraLabel.AutoScrollMinSize")));
			this.BarHeightOrLengthGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthGarretraLabel.BackgroundImage")));
			this.BarHeightOrLengthGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthGarretraLabel.Dock")));
			this.BarHeightOrLengthGarretraLabel.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthGarretraLabel.Enabled")));
			this.BarHeightOrLengthGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthGarretraLabel.Font")));
			this.BarHeightOrLengthGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthGarretraLabel.ImeMode")));
			this.BarHeightOrLengthGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthGarretraLabel.Location")));
			this.BarHeightOrLengthGarretraLabel.Name = "BarHeightOrLengthGarretraLabel";
			this.BarHeightOrLengthGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthGarretraLabel.RightToLeft")));
			this.BarHeightOrLengthGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthGarretraLabel.Size")));
			this.BarHeightOrLengthGarretraLabel.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthGarretraLabel.TabIndex")));
			this.BarHeightOrLengthGarretraLabel.TabStop = false;
			this.BarHeightOrLengthGarretraLabel.Text = resources.GetString("BarHeightOrLengthGarretraLabel.Text");
			this.BarHeightOrLengthGarretraLabel.Visible = ((bool)(resources.GetObject("BarHeightOrLengthGarretraLabel.Visible")));
			// 
			// BarsGarretraLabel
			// 
			this.BarsGarretraLabel.AccessibleDescription = resources.GetString("BarsGarretraLabel.AccessibleDescription");
			this.BarsGarretraLabel.AccessibleName = resources.GetString("BarsGarretraLabel.AccessibleName");
			this.BarsGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsGarretraLabel.Anchor")));
			this.BarsGarretraLabel.AutoScroll = ((bool)(resources.GetObject("BarsGarretraLabel.AutoScroll")));
			this.BarsGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsGarretraLabel.AutoScrollMargin")));
			this.BarsGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsGarretraLabel.AutoScrollMinSize")));
			this.BarsGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsGarretraLabel.BackgroundImage")));
			this.BarsGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsGarretraLabel.Dock")));
			this.BarsGarretraLabel.Enabled = ((bool)(resources.GetObject("BarsGarretraLabel.Enabled")));
			this.BarsGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarsGarretraLabel.Font")));
			this.BarsGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsGarretraLabel.ImeMode")));
			this.BarsGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarsGarretraLabel.Location")));
			this.BarsGarretraLabel.Name = "BarsGarretraLabel";
			this.BarsGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsGarretraLabel.RightToLeft")));
			this.BarsGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarsGarretraLabel.Size")));
			this.BarsGarretraLabel.TabIndex = ((int)(resources.GetObject("BarsGarretraLabel.TabIndex")));
			this.BarsGarretraLabel.TabStop = false;
			this.BarsGarretraLabel.Text = resources.GetString("BarsGarretraLabel.Text");
			this.BarsGarretraLabel.UsePropertyText = false;
			this.BarsGarretraLabel.Visible = ((bool)(resources.GetObject("BarsGarretraLabel.Visible")));
			// 
			// GroupByGarretraLabel
			// 
			this.GroupByGarretraLabel.AccessibleDescription = resources.GetString("GroupByGarretraLabel.AccessibleDescription");
			this.GroupByGarretraLabel.AccessibleName = resources.GetString("GroupByGarretraLabel.AccessibleName");
			this.GroupByGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByGarretraLabel.Anchor")));
			this.GroupByGarretraLabel.AutoScroll = ((bool)(resources.GetObject("GroupByGarretraLabel.AutoScroll")));
			this.GroupByGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByGarretraLabel.AutoScrollMargin")));
			this.GroupByGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByGarretraLabel.AutoScrollMinSize")));
			this.GroupByGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByGarretraLabel.BackgroundImage")));
			this.GroupByGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByGarretraLabel.Dock")));
			this.GroupByGarretraLabel.Enabled = ((bool)(resources.GetObject("GroupByGarretraLabel.Enabled")));
			this.GroupByGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("GroupByGarretraLabel.Font")));
			this.GroupByGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByGarretraLabel.ImeMode")));
			this.GroupByGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("GroupByGarretraLabel.Location")));
			this.GroupByGarretraLabel.Name = "GroupByGarretraLabel";
			this.GroupByGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByGarretraLabel.RightToLeft")));
			this.GroupByGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("GroupByGarretraLabel.Size")));
			this.GroupByGarretraLabel.TabIndex = ((int)(resources.GetObject("GroupByGarretraLabel.TabIndex")));
			this.GroupByGarretraLabel.TabStop = false;
			this.GroupByGarretraLabel.Text = resources.GetString("GroupByGarretraLabel.Text");
			this.GroupByGarretraLabel.UsePropertyText = false;
			this.GroupByGarretraLabel.Visible = ((bool)(resources.GetObject("GroupByGarretraLabel.Visible")));
			// 
			// DepthGarretraLabel
			// 
			this.DepthGarretraLabel.AccessibleDescription = resources.GetString("DepthGarretraLabel.AccessibleDescription");
			this.DepthGarretraLabel.AccessibleName = resources.GetString("DepthGarretraLabel.AccessibleName");
			this.DepthGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthGarretraLabel.Anchor")));
			this.DepthGarretraLabel.AutoScroll = ((bool)(resources.GetObject("DepthGarretraLabel.AutoScroll")));
			this.DepthGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthGarretraLabel.AutoScrollMargin")));
			this.DepthGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthGarretraLabel.AutoScrollMinSize")));
			this.DepthGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthGarretraLabel.BackgroundImage")));
			this.DepthGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthGarretraLabel.Dock")));
			this.DepthGarretraLabel.Enabled = ((bool)(resources.GetObject("DepthGarretraLabel.Enabled")));
			this.DepthGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("DepthGarretraLabel.Font")));
			this.DepthGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthGarretraLabel.ImeMode")));
			this.DepthGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("DepthGarretraLabel.Location")));
			this.DepthGarretraLabel.Name = "DepthGarretraLabel";
			this.DepthGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthGarretraLabel.RightToLeft")));
			this.DepthGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("DepthGarretraLabel.Size")));
			this.DepthGarretraLabel.TabIndex = ((int)(resources.GetObject("DepthGarretraLabel.TabIndex")));
			this.DepthGarretraLabel.TabStop = false;
			this.DepthGarretraLabel.Text = resources.GetString("DepthGarretraLabel.Text");
			this.DepthGarretraLabel.UsePropertyText = false;
			this.DepthGarretraLabel.Visible = ((bool)(resources.GetObject("DepthGarretraLabel.Visible")));
			// 
			// StackByGarretraLabel
			// 
			this.StackByGarretraLabel.AccessibleDescription = resources.GetString("StackByGarretraLabel.AccessibleDescription");
			this.StackByGarretraLabel.AccessibleName = resources.GetString("StackByGarretraLabel.AccessibleName");
			this.StackByGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByGarretraLabel.Anchor")));
			this.StackByGarretraLabel.AutoScroll = ((bool)(resources.GetObject("StackByGarretraLabel.AutoScroll")));
			this.StackByGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByGarretraLabel.AutoScrollMargin")));
			this.StackByGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByGarretraLabel.AutoScrollMinSize")));
			this.StackByGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByGarretraLabel.BackgroundImage")));
			this.StackByGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByGarretraLabel.Dock")));
			this.StackByGarretraLabel.Enabled = ((bool)(resources.GetObject("StackByGarretraLabel.Enabled")));
			this.StackByGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("StackByGarretraLabel.Font")));
			this.StackByGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByGarretraLabel.ImeMode")));
			this.StackByGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("StackByGarretraLabel.Location")));
			this.StackByGarretraLabel.Name = "StackByGarretraLabel";
			this.StackByGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByGarretraLabel.RightToLeft")));
			this.StackByGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("StackByGarretraLabel.Size")));
			this.StackByGarretraLabel.TabIndex = ((int)(resources.GetObject("StackByGarretraLabel.TabIndex")));
			this.StackByGarretraLabel.TabStop = false;
			this.StackByGarretraLabel.Text = resources.GetString("StackByGarretraLabel.Text");
			this.StackByGarretraLabel.UsePropertyText = false;
			this.StackByGarretraLabel.Visible = ((bool)(resources.GetObject("StackByGarretraLabel.Visible")));
			// 
			// EditLabelsGarretraPlainGroupBox
			// 
			this.EditLabelsGarretraPlainGroupBox.AccessibleDescription = resources.GetString("EditLabelsGarretraPlainGroupBox.AccessibleDescription");
			this.EditLabelsGarretraPlainGroupBox.AccessibleName = resources.GetString("EditLabelsGarretraPlainGroupBox.AccessibleName");
			this.EditLabelsGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Anchor")));
			this.EditLabelsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.EditLabelsGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("EditLabelsGarretraPlainGroupBox.AutoScroll")));
			this.EditLabelsGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EditLabelsGarretraPlainGroupBox.AutoScrollMargin")));
			this.EditLabelsGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EditLabelsGarretraPlainGroupBox.AutoScrollMinSize")));
			this.EditLabelsGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditLabelsGarretraPlainGroupBox.BackgroundImage")));
			this.EditLabelsGarretraPlainGroupBox.Checked = true;
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.StackByValueTextBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.StackByResetLabelGarretraButton);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarsPictureBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthPictureBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.StackByPictureBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.DepthPictureBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.GroupByPictureBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthGarretraLabel);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarsGarretraLabel);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.GroupByGarretraLabel);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.DepthGarretraLabel);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.StackByGarretraLabel);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.DepthResetLabelGarretraButton);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.GroupByResetLabelGarretraButton);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthResetLabelGarretraButton);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarsResetLabelGarretraButton);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.DepthValueTextBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.GroupByTextBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthValueTextBox);
			this.EditLabelsGarretraPlainGroupBox.Controls.Add(this.BarsValueTextBox);
			this.EditLabelsGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Dock")));
			this.EditLabelsGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Enabled")));
			this.EditLabelsGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Font")));
			this.EditLabelsGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditLabelsGarretraPlainGroupBox.ImeMode")));
			this.EditLabelsGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Location")));
			this.EditLabelsGarretraPlainGroupBox.Name = "EditLabelsGarretraPlainGroupBox";
			this.EditLabelsGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditLabelsGarretraPlainGroupBox.RightToLeft")));
			this.EditLabelsGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.EditLabelsGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Size")));
			this.EditLabelsGarretraPlainGroupBox.SubLabel = resources.GetString("EditLabelsGarretraPlainGroupBox.SubLabel");
			this.EditLabelsGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("EditLabelsGarretraPlainGroupBox.TabIndex")));
			this.EditLabelsGarretraPlainGroupBox.Text = resources.GetString("EditLabelsGarretraPlainGroupBox.Text");
			this.EditLabelsGarretraPlainGroupBox.ThemesEnabled = true;
			this.EditLabelsGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("EditLabelsGarretraPlainGroupBox.Visible")));
			// 
			// StackByValueTextBox
			// 
			this.StackByValueTextBox.AccessibleDescription = resources.GetString("StackByValueTextBox.AccessibleDescription");
			this.StackByValueTextBox.AccessibleName = resources.GetString("StackByValueTextBox.AccessibleName");
			this.StackByValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByValueTextBox.Anchor")));
			this.StackByValueTextBox.AutoSize = ((bool)(resources.GetObject("StackByValueTextBox.AutoSize")));
			this.StackByValueTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByValueTextBox.BackgroundImage")));
			this.StackByValueTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByValueTextBox.Dock")));
			this.StackByValueTextBox.Enabled = ((bool)(resources.GetObject("StackByValueTextBox.Enabled")));
			this.StackByValueTextBox.Font = ((System.Drawing.Font)(resources.GetObject("StackByValueTextBox.Font")));
			this.StackByValueTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByValueTextBox.ImeMode")));
			this.StackByValueTextBox.Location = ((System.Drawing.Point)(resources.GetObject("StackByValueTextBox.Location")));
			this.StackByValueTextBox.MaxLength = ((int)(resources.GetObject("StackByValueTextBox.MaxLength")));
			this.StackByValueTextBox.Multiline = ((bool)(resources.GetObject("StackByValueTextBox.Multiline")));
			this.StackByValueTextBox.Name = "StackByValueTextBox";
			this.StackByValueTextBox.PasswordChar = ((char)(resources.GetObject("StackByValueTextBox.PasswordChar")));
			this.StackByValueTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByValueTextBox.RightToLeft")));
			this.StackByValueTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("StackByValueTextBox.ScrollBars")));
			this.StackByValueTextBox.Size = ((System.Drawing.Size)(resources.GetObject("StackByValueTextBox.Size")));
			this.StackByValueTextBox.TabIndex = ((int)(resources.GetObject("StackByValueTextBox.TabIndex")));
			this.StackByValueTextBox.Text = resources.GetString("StackByValueTextBox.Text");
			this.StackByValueTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("StackByValueTextBox.TextAlign")));
			this.StackByValueTextBox.Visible = ((bool)(resources.GetObject("StackByValueTextBox.Visible")));
			this.StackByValueTextBox.WordWrap = ((bool)(resources.GetObject("StackByValueTextBox.WordWrap")));
			this.StackByValueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StackByValueTextBox_KeyDown);
			this.StackByValueTextBox.TextChanged += new System.EventHandler(this.StackByValueTextBox_TextChanged);
			// 
			// StackByResetLabelGarretraButton
			// 
			this.StackByResetLabelGarretraButton.AccessibleDescription = resources.GetString("StackByResetLabelGarretraButton.AccessibleDescription");
			this.StackByResetLabelGarretraButton.AccessibleName = resources.GetString("StackByResetLabelGarretraButton.AccessibleName");
			this.StackByResetLabelGarretraButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByResetLabelGarretraButton.Anchor")));
			this.StackByResetLabelGarretraButton.AutoScroll = ((bool)(resources.GetObject("StackByResetLabelGarretraButton.AutoScroll")));
			this.StackByResetLabelGarretraButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByResetLabelGarretraButton.AutoScrollMargin")));
			this.StackByResetLabelGarretraButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByResetLabelGarretraButton.AutoScrollMinSize")));
			this.StackByResetLabelGarretraButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByResetLabelGarretraButton.BackgroundImage")));
			this.StackByResetLabelGarretraButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByResetLabelGarretraButton.Dock")));
			this.StackByResetLabelGarretraButton.Enabled = ((bool)(resources.GetObject("StackByResetLabelGarretraButton.Enabled")));
			this.StackByResetLabelGarretraButton.Font = ((System.Drawing.Font)(resources.GetObject("StackByResetLabelGarretraButton.Font")));
			this.StackByResetLabelGarretraButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByResetLabelGarretraButton.ImeMode")));
			this.StackByResetLabelGarretraButton.Location = ((System.Drawing.Point)(resources.GetObject("StackByResetLabelGarretraButton.Location")));
			this.StackByResetLabelGarretraButton.Name = "StackByResetLabelGarretraButton";
			this.StackByResetLabelGarretraButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByResetLabelGarretraButton.RightToLeft")));
			this.StackByResetLabelGarretraButton.Size = ((System.Drawing.Size)(resources.GetObject("StackByResetLabelGarretraButton.Size")));
			this.StackByResetLabelGarretraButton.TabIndex = ((int)(resources.GetObject("StackByResetLabelGarretraButton.TabIndex")));
			this.StackByResetLabelGarretraButton.Text = resources.GetString("StackByResetLabelGarretraButton.Text");
			this.StackByResetLabelGarretraButton.Visible = ((bool)(resources.GetObject("StackByResetLabelGarretraButton.Visible")));
			this.StackByResetLabelGarretraButton.Click += new System.EventHandler(this.StackByResetLabelGarretraButton_Click);
			// 
			// DepthResetLabelGarretraButton
			// 
			this.DepthResetLabelGarretraButton.AccessibleDescription = resources.GetString("DepthResetLabelGarretraButton.AccessibleDescription");
			this.DepthResetLabelGarretraButton.AccessibleName = resources.GetString("DepthResetLabelGarretraButton.AccessibleName");
			this.DepthResetLabelGarretraButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthResetLabelGarretraButton.Anchor")));
			this.DepthResetLabelGarretraButton.AutoScroll = ((bool)(resources.GetObject("DepthResetLabelGarretraButton.AutoScroll")));
			this.DepthResetLabelGarretraButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthResetLabelGarretraButton.AutoScrollMargin")));
			this.DepthResetLabelGarretraButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthResetLabelGarretraButton.AutoScrollMinSize")));
			this.DepthResetLabelGarretraButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthResetLabelGarretraButton.BackgroundImage")));
			this.DepthResetLabelGarretraButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthResetLabelGarretraButton.Dock")));
			this.DepthResetLabelGarretraButton.Enabled = ((bool)(resources.GetObject("DepthResetLabelGarretraButton.Enabled")));
			this.DepthResetLabelGarretraButton.Font = ((System.Drawing.Font)(resources.GetObject("DepthResetLabelGarretraButton.Font")));
			this.DepthResetLabelGarretraButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthResetLabelGarretraButton.ImeMode")));
			this.DepthResetLabelGarretraButton.Location = ((System.Drawing.Point)(resources.GetObject("DepthResetLabelGarretraButton.Location")));
			this.DepthResetLabelGarretraButton.Name = "DepthResetLabelGarretraButton";
			this.DepthResetLabelGarretraButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthResetLabelGarretraButton.RightToLeft")));
			this.DepthResetLabelGarretraButton.Size = ((System.Drawing.Size)(resources.GetObject("DepthResetLabelGarretraButton.Size")));
			this.DepthResetLabelGarretraButton.TabIndex = ((int)(resources.GetObject("DepthResetLabelGarretraButton.TabIndex")));
			this.DepthResetLabelGarretraButton.Text = resources.GetString("DepthResetLabelGarretraButton.Text");
			this.DepthResetLabelGarretraButton.Visible = ((bool)(resources.GetObject("DepthResetLabelGarretraButton.Visible")));
			this.DepthResetLabelGarretraButton.Click += new System.EventHandler(this.DepthResetLabelGarretraButton_Click);
			// 
			// GroupByResetLabelGarretraButton
			// 
			this.GroupByResetLabelGarretraButton.AccessibleDescription = resources.GetString("GroupByResetLabelGarretraButton.AccessibleDescription");
			this.GroupByResetLabelGarretraButton.AccessibleName = resources.GetString("GroupByResetLabelGarretraButton.AccessibleName");
			this.GroupByResetLabelGarretraButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByResetLabelGarretraButton.Anchor")));
			this.GroupByResetLabelGarretraButton.AutoScroll = ((bool)(resources.GetObject("GroupByResetLabelGarretraButton.AutoScroll")));
			this.GroupByResetLabelGarretraButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByResetLabelGarretraButton.AutoScrollMargin")));
			this.GroupByResetLabelGarretraButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByResetLabelGarretraButton.AutoScrollMinSize")));
			this.GroupByResetLabelGarretraButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByResetLabelGarretraButton.BackgroundImage")));
			this.GroupByResetLabelGarretraButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByResetLabelGarretraButton.Dock")));
			this.GroupByResetLabelGarretraButton.Enabled = ((bool)(resources.GetObject("GroupByResetLabelGarretraButton.Enabled")));
			this.GroupByResetLabelGarretraButton.Font = ((System.Drawing.Font)(resources.GetObject("GroupByResetLabelGarretraButton.Font")));
			this.GroupByResetLabelGarretraButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByResetLabelGarretraButton.ImeMode")));
			this.GroupByResetLabelGarretraButton.Location = ((System.Drawing.Point)(resources.GetObject("GroupByResetLabelGarretraButton.Location")));
			this.GroupByResetLabelGarretraButton.Name = "GroupByResetLabelGarretraButton";
			this.GroupByResetLabelGarretraButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByResetLabelGarretraButton.RightToLeft")));
			this.GroupByResetLabelGarretraButton.Size = ((System.Drawing.Size)(resources.GetObject("GroupByResetLabelGarretraButton.Size")));
			this.GroupByResetLabelGarretraButton.TabIndex = ((int)(resources.GetObject("GroupByResetLabelGarretraButton.TabIndex")));
			this.GroupByResetLabelGarretraButton.Text = resources.GetString("GroupByResetLabelGarretraButton.Text");
			this.GroupByResetLabelGarretraButton.Visible = ((bool)(resources.GetObject("GroupByResetLabelGarretraButton.Visible")));
			this.GroupByResetLabelGarretraButton.Click += new System.EventHandler(this.GroupByResetLabelGarretraButton_Click);
			// 
			// BarHeightOrLengthResetLabelGarretraButton
			// 
			this.BarHeightOrLengthResetLabelGarretraButton.AccessibleDescription = resources.GetString("BarHeightOrLengthResetLabelGarretraButton.AccessibleDescription");
			this.BarHeightOrLengthResetLabelGarretraButton.AccessibleName = resources.GetString("BarHeightOrLengthResetLabelGarretraButton.AccessibleName");
			this.BarHeightOrLengthResetLabelGarretraButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Anchor")));
			this.BarHeightOrLengthResetLabelGarretraButton.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.AutoScroll")));
			this.BarHeightOrLengthResetLabelGarretraButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.AutoScrollMargin")));
			this.BarHeightOrLengthResetLabelGarretraButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.AutoScrollMinSize")));
			this.BarHeightOrLengthResetLabelGarretraButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.BackgroundImage")));
			this.BarHeightOrLengthResetLabelGarretraButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Dock")));
			this.BarHeightOrLengthResetLabelGarretraButton.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Enabled")));
			this.BarHeightOrLengthResetLabelGarretraButton.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Font")));
			this.BarHeightOrLengthResetLabelGarretraButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.ImeMode")));
			this.BarHeightOrLengthResetLabelGarretraButton.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Location")));
			this.BarHeightOrLengthResetLabelGarretraButton.Name = "BarHeightOrLengthResetLabelGarretraButton";
			this.BarHeightOrLengthResetLabelGarretraButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.RightToLeft")));
			this.BarHeightOrLengthResetLabelGarretraButton.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Size")));
			this.BarHeightOrLengthResetLabelGarretraButton.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.TabIndex")));
			this.BarHeightOrLengthResetLabelGarretraButton.Text = resources.GetString("BarHeightOrLengthResetLabelGarretraButton.Text");
			this.BarHeightOrLengthResetLabelGarretraButton.Visible = ((bool)(resources.GetObject("BarHeightOrLengthResetLabelGarretraButton.Visible")));
			this.BarHeightOrLengthResetLabelGarretraButton.Click += new System.EventHandler(this.BarHeightOrLengthResetLabelGarretraButton_Click);
			// 
			// BarsResetLabelGarretraButton
			// 
			this.BarsResetLabelGarretraButton.AccessibleDescription = resources.GetString("BarsResetLabelGarretraButton.AccessibleDescription");
			this.BarsResetLabelGarretraButton.AccessibleName = resources.GetString("BarsResetLabelGarretraButton.AccessibleName");
			this.BarsResetLabelGarretraButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsResetLabelGarretraButton.Anchor")));
			this.BarsResetLabelGarretraButton.AutoScroll = ((bool)(resources.GetObject("BarsResetLabelGarretraButton.AutoScroll")));
			this.BarsResetLabelGarretraButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsResetLabelGarretraButton.AutoScrollMargin")));
			this.BarsResetLabelGarretraButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsResetLabelGarretraButton.AutoScrollMinSize")));
			this.BarsResetLabelGarretraButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsResetLabelGarretraButton.BackgroundImage")));
			this.BarsResetLabelGarretraButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsResetLabelGarretraButton.Dock")));
			this.BarsResetLabelGarretraButton.Enabled = ((bool)(resources.GetObject("BarsResetLabelGarretraButton.Enabled")));
			this.BarsResetLabelGarretraButton.Font = ((System.Drawing.Font)(resources.GetObject("BarsResetLabelGarretraButton.Font")));
			this.BarsResetLabelGarretraButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsResetLabelGarretraButton.ImeMode")));
			this.BarsResetLabelGarretraButton.Location = ((System.Drawing.Point)(resources.GetObject("BarsResetLabelGarretraButton.Location")));
			this.BarsResetLabelGarretraButton.Name = "BarsResetLabelGarretraButton";
			this.BarsResetLabelGarretraButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsResetLabelGarretraButton.RightToLeft")));
			this.BarsResetLabelGarretraButton.Size = ((System.Drawing.Size)(resources.GetObject("BarsResetLabelGarretraButton.Size")));
			this.BarsResetLabelGarretraButton.TabIndex = ((int)(resources.GetObject("BarsResetLabelGarretraButton.TabIndex")));
			this.BarsResetLabelGarretraButton.Text = resources.GetString("BarsResetLabelGarretraButton.Text");
			this.BarsResetLabelGarretraButton.Visible = ((bool)(resources.GetObject("BarsResetLabelGarretraButton.Visible")));
			this.BarsResetLabelGarretraButton.Click += new System.EventHandler(this.BarsResetGarretraButton_Click);
			// 
			// DepthValueTextBox
			// 
			this.DepthValueTextBox.AccessibleDescription = resources.GetString("DepthValueTextBox.AccessibleDescription");
			this.DepthValueTextBox.AccessibleName = resources.GetString("DepthValueTextBox.AccessibleName");
			this.DepthValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthValueTextBox.Anchor")));
			this.DepthValueTextBox.AutoSize = ((bool)(resources.GetObject("DepthValueTextBox.AutoSize")));
			this.DepthValueTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthValueTextBox.BackgroundImage")));
			this.DepthValueTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthValueTextBox.Dock")));
			this.DepthValueTextBox.Enabled = ((bool)(resources.GetObject("DepthValueTextBox.Enabled")));
			this.DepthValueTextBox.Font = ((System.Drawing.Font)(resources.GetObject("DepthValueTextBox.Font")));
			this.DepthValueTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthValueTextBox.ImeMode")));
			this.DepthValueTextBox.Location = ((System.Drawing.Point)(resources.GetObject("DepthValueTextBox.Location")));
			this.DepthValueTextBox.MaxLength = ((int)(resources.GetObject("DepthValueTextBox.MaxLength")));
			this.DepthValueTextBox.Multiline = ((bool)(resources.GetObject("DepthValueTextBox.Multiline")));
			this.DepthValueTextBox.Name = "DepthValueTextBox";
			this.DepthValueTextBox.PasswordChar = ((char)(resources.GetObject("DepthValueTextBox.PasswordChar")));
			this.DepthValueTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthValueTextBox.RightToLeft")));
			this.DepthValueTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("DepthValueTextBox.ScrollBars")));
			this.DepthValueTextBox.Size = ((System.Drawing.Size)(resources.GetObject("DepthValueTextBox.Size")));
			this.DepthValueTextBox.TabIndex = ((int)(resources.GetObject("DepthValueTextBox.TabIndex")));
			this.DepthValueTextBox.Text = resources.GetString("DepthValueTextBox.Text");
			this.DepthValueTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("DepthValueTextBox.TextAlign")));
			this.DepthValueTextBox.Visible = ((bool)(resources.GetObject("DepthValueTextBox.Visible")));
			this.DepthValueTextBox.WordWrap = ((bool)(resources.GetObject("DepthValueTextBox.WordWrap")));
			this.DepthValueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DepthValueTextBox_KeyDown);
			this.DepthValueTextBox.TextChanged += new System.EventHandler(this.DepthValueTextBox_TextChanged);
			// 
			// GroupByTextBox
			// 
			this.GroupByTextBox.AccessibleDescription = resources.GetString("GroupByTextBox.AccessibleDescription");
			this.GroupByTextBox.AccessibleName = resources.GetString("GroupByTextBox.AccessibleName");
			this.GroupByTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByTextBox.Anchor")));
			this.GroupByTextBox.AutoSize = ((bool)(resources.GetObject("GroupByTextBox.AutoSize")));
			this.GroupByTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByTextBox.BackgroundImage")));
			this.GroupByTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByTextBox.Dock")));
			this.GroupByTextBox.Enabled = ((bool)(resources.GetObject("GroupByTextBox.Enabled")));
			this.GroupByTextBox.Font = ((System.Drawing.Font)(resources.GetObject("GroupByTextBox.Font")));
			this.GroupByTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByTextBox.ImeMode")));
			this.GroupByTextBox.Location = ((System.Drawing.Point)(resources.GetObject("GroupByTextBox.Location")));
			this.GroupByTextBox.MaxLength = ((int)(resources.GetObject("GroupByTextBox.MaxLength")));
			this.GroupByTextBox.Multiline = ((bool)(resources.GetObject("GroupByTextBox.Multiline")));
			this.GroupByTextBox.Name = "GroupByTextBox";
			this.GroupByTextBox.PasswordChar = ((char)(resources.GetObject("GroupByTextBox.PasswordChar")));
			this.GroupByTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByTextBox.RightToLeft")));
			this.GroupByTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("GroupByTextBox.ScrollBars")));
			this.GroupByTextBox.Size = ((System.Drawing.Size)(resources.GetObject("GroupByTextBox.Size")));
			this.GroupByTextBox.TabIndex = ((int)(resources.GetObject("GroupByTextBox.TabIndex")));
			this.GroupByTextBox.Text = resources.GetString("GroupByTextBox.Text");
			this.GroupByTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("GroupByTextBox.TextAlign")));
			this.GroupByTextBox.Visible = ((bool)(resources.GetObject("GroupByTextBox.Visible")));
			this.GroupByTextBox.WordWrap = ((bool)(resources.GetObject("GroupByTextBox.WordWrap")));
			this.GroupByTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupByTextBox_KeyDown);
			this.GroupByTextBox.TextChanged += new System.EventHandler(this.GroupByTextBox_TextChanged);
			// 
			// BarHeightOrLengthValueTextBox
			// 
			this.BarHeightOrLengthValueTextBox.AccessibleDescription = resources.GetString("BarHeightOrLengthValueTextBox.AccessibleDescription");
			this.BarHeightOrLengthValueTextBox.AccessibleName = resources.GetString("BarHeightOrLengthValueTextBox.AccessibleName");
			this.BarHeightOrLengthValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthValueTextBox.Anchor")));
			this.BarHeightOrLengthValueTextBox.AutoSize = ((bool)(resources.GetObject("BarHeightOrLengthValueTextBox.AutoSize")));
			this.BarHeightOrLengthValueTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthValueTextBox.BackgroundImage")));
			this.BarHeightOrLengthValueTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthValueTextBox.Dock")));
			this.BarHeightOrLengthValueTextBox.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthValueTextBox.Enabled")));
			this.BarHeightOrLengthValueTextBox.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthValueTextBox.Font")));
			this.BarHeightOrLengthValueTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthValueTextBox.ImeMode")));
			this.BarHeightOrLengthValueTextBox.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthValueTextBox.Location")));
			this.BarHeightOrLengthValueTextBox.MaxLength = ((int)(resources.GetObject("BarHeightOrLengthValueTextBox.MaxLength")));
			this.BarHeightOrLengthValueTextBox.Multiline = ((bool)(resources.GetObject("BarHeightOrLengthValueTextBox.Multiline")));
			this.BarHeightOrLengthValueTextBox.Name = "BarHeightOrLengthValueTextBox";
			this.BarHeightOrLengthValueTextBox.PasswordChar = ((char)(resources.GetObject("BarHeightOrLengthValueTextBox.PasswordChar")));
			this.BarHeightOrLengthValueTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthValueTextBox.RightToLeft")));
			this.BarHeightOrLengthValueTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("BarHeightOrLengthValueTextBox.ScrollBars")));
			this.BarHeightOrLengthValueTextBox.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueTextBox.Size")));
			this.BarHeightOrLengthValueTextBox.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthValueTextBox.TabIndex")));
			this.BarHeightOrLengthValueTextBox.Text = resources.GetString("BarHeightOrLengthValueTextBox.Text");
			this.BarHeightOrLengthValueTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("BarHeightOrLengthValueTextBox.TextAlign")));
			this.BarHeightOrLengthValueTextBox.Visible = ((bool)(resources.GetObject("BarHeightOrLengthValueTextBox.Visible")));
			this.BarHeightOrLengthValueTextBox.WordWrap = ((bool)(resources.GetObject("BarHeightOrLengthValueTextBox.WordWrap")));
			this.BarHeightOrLengthValueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BarHeightOrLengthValueTextBox_KeyDown);
			this.BarHeightOrLengthValueTextBox.TextChanged += new System.EventHandler(this.BarHeightOrLengthValueTextBox_TextChanged);
			// 
			// BarsValueTextBox
			// 
			this.BarsValueTextBox.AccessibleDescription = resources.GetString("BarsValueTextBox.AccessibleDescription");
			this.BarsValueTextBox.AccessibleName = resources.GetString("BarsValueTextBox.AccessibleName");
			this.BarsValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsValueTextBox.Anchor")));
			this.BarsValueTextBox.AutoSize = ((bool)(resources.GetObject("BarsValueTextBox.AutoSize")));
			this.BarsValueTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsValueTextBox.BackgroundImage")));
			this.BarsValueTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsValueTextBox.Dock")));
			this.BarsValueTextBox.Enabled = ((bool)(resources.GetObject("BarsValueTextBox.Enabled")));
			this.BarsValueTextBox.Font = ((System.Drawing.Font)(resources.GetObject("BarsValueTextBox.Font")));
			this.BarsValueTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsValueTextBox.ImeMode")));
			this.BarsValueTextBox.Location = ((System.Drawing.Point)(resources.GetObject("BarsValueTextBox.Location")));
			this.BarsValueTextBox.MaxLength = ((int)(resources.GetObject("BarsValueTextBox.MaxLength")));
			this.BarsValueTextBox.Multiline = ((bool)(resources.GetObject("BarsValueTextBox.Multiline")));
			this.BarsValueTextBox.Name = "BarsValueTextBox";
			this.BarsValueTextBox.PasswordChar = ((char)(resources.GetObject("BarsValueTextBox.PasswordChar")));
			this.BarsValueTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsValueTextBox.RightToLeft")));
			this.BarsValueTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("BarsValueTextBox.ScrollBars")));
			this.BarsValueTextBox.Size = ((System.Drawing.Size)(resources.GetObject("BarsValueTextBox.Size")));
			this.BarsValueTextBox.TabIndex = ((int)(resources.GetObject("BarsValueTextBox.TabIndex")));
			this.BarsValueTextBox.Text = resources.GetString("BarsValueTextBox.Text");
			this.BarsValueTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("BarsValueTextBox.TextAlign")));
			this.BarsValueTextBox.Visible = ((bool)(resources.GetObject("BarsValueTextBox.Visible")));
			this.BarsValueTextBox.WordWrap = ((bool)(resources.GetObject("BarsValueTextBox.WordWrap")));
			this.BarsValueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BarsValueTextBox_KeyDown);
			this.BarsValueTextBox.TextChanged += new System.EventHandler(this.BarsValueTextBox_TextChanged);
			// 
			// EditLabelsDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.EditLabelsGarretraPlainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "EditLabelsDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.EditLabelsDlg_VisibleChanged);

            this.EditLabelsGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// This only forwards to the base class; the controls are refreshed when the page becomes
        /// visible, not here.
        /// </summary>
        protected override void OnModelChanged(EventArgs e)
        {
            base.OnModelChanged(e);
        }

        /// <summary>
        /// The sender and event arguments are never read, which lets EditLabelsDlg_VisibleChanged
        /// call this with nulls. The method returns at once when there is no Model, because every
        /// step reads a property or a translated string from it.
        /// </summary>
        protected void BarOrientation_Changed_Wiz(object sender, GARRETRA.EG.Tasks.TaskSDK.StateChangedEventArgs rea) {
            if (Model == null) {
                return;
            }
            // The horizontal-orientation flag selects both the icon set and whether the second
            // label reads as bar length or bar height.
            GARRETRA.EG.Tasks.TaskSDK.PropertyBool isHorizontalProp = Model.GetPropertyBool("Properties_HorizontalChart_Wiz");

            if (isHorizontalProp.Value) {
                // Horizontal charts use icons 1, 11, 2, 3 and 4 for the height/length, bars,
                // group, depth and stack boxes.
                BarHeightOrLengthPictureBox.Image = _IconImages.Images[1];
                BarsPictureBox.Image = _IconImages.Images[11];
                GroupByPictureBox.Image = _IconImages.Images[2];
                DepthPictureBox.Image = _IconImages.Images[3];
                StackByPictureBox.Image = _IconImages.Images[4];
                
                // The visible label and the accessible names are switched together, so screen
                // readers announce the same wording that is shown.
                BarHeightOrLengthGarretraLabel.Text = Model.Translatable.GetString("BarLength.Label");
                BarHeightOrLengthGarretraLabel.AccessibleName = Model.Translatable.GetString("BarLength.Label");
                BarHeightOrLengthValueTextBox.AccessibleName = Model.Translatable.GetString("BarLengthLabelValue.text");
            }
            else {
                // Vertical charts use icons 0, 10, 5, 6 and 7 for the same five boxes.
                BarHeightOrLengthPictureBox.Image = _IconImages.Images[0];
                BarsPictureBox.Image = _IconImages.Images[10];
                GroupByPictureBox.Image = _IconImages.Images[5];
                DepthPictureBox.Image = _IconImages.Images[6];
                StackByPictureBox.Image = _IconImages.Images[7];
                BarHeightOrLengthGarretraLabel.Text = Model.Translatable.GetString("BarHeight.Label");
                BarHeightOrLengthGarretraLabel.AccessibleName = Model.Translatable.GetString("BarHeight.Label");
                BarHeightOrLengthValueTextBox.AccessibleName = Model.Translatable.GetString("BarHeightLabelValue.text");
            }
        }

        /// <summary>
        /// The list is cleared first, so calling this again rebuilds the list instead of appending
        /// a second set of images.
        /// </summary>
        private void LoadIconImages() {
            _IconImages.Images.Clear();
            // The size is set before any image is added, because the list scales each added image
            // to this size.
            _IconImages.ImageSize = new Size(24, 24);

            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_vwid_by, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_vlen_by, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_vvalue_groupby, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_vvalue_depthby, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_vvalue_by, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_hval_groupby, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_hval_depthby, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_hval_by, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_hwid_by, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_hlen_by, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_generic_smp_surrogate, 24, 24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.eg_bar_hbars, 24, 24));
        }

        /// <summary>
		/// Done when the page (tab) is opened.
		/// </summary>
		private void EditLabelsDlg_VisibleChanged(object sender, System.EventArgs e)
		{
            // The Visible check skips work when the page is hidden. The Model check guards a page
            // that has not yet been bound.
            if (this.Visible && (Model != null))
			{
                // Icons and height/length wording are updated first, so they match the orientation
                // the text boxes are about to use.
                BarOrientation_Changed_Wiz(null,null);
                GARRETRA.EG.Tasks.TaskSDK.PropertyCollection allProps = Model.State.Properties;
                // The groups are looked up by key and cast with "as". The variable names do not
                // match the group keys, so read the keys when tracing which axis fills which box.
                GARRETRA.EG.Tasks.TaskSDK.PropertyGroup bar_vertAxisProps = allProps["PropHorizontalAxisGroup"] as GARRETRA.EG.Tasks.TaskSDK.PropertyGroup;
                GARRETRA.EG.Tasks.TaskSDK.PropertyGroup bar_horizAxisProps = allProps["PropVerticalAxisGroup"] as GARRETRA.EG.Tasks.TaskSDK.PropertyGroup;
                GARRETRA.EG.Tasks.TaskSDK.PropertyGroup bar_depthAxisProps = allProps["PropDepthAxisGroup"] as GARRETRA.EG.Tasks.TaskSDK.PropertyGroup;
                GARRETRA.EG.Tasks.TaskSDK.PropertyGroup bar_groupAxisProps = allProps["PropGroupAxisGroup"] as GARRETRA.EG.Tasks.TaskSDK.PropertyGroup;
                GARRETRA.EG.Tasks.TaskSDK.PropertyGroup bar_legendProps = allProps["PropLegendGroup"] as GARRETRA.EG.Tasks.TaskSDK.PropertyGroup;

                // The defaults are captured before any text box is filled. Setting Text raises
                // TextChanged, and that handler compares against these fields.
                _defaultBarsValueText = Model.GetPropertyOptionListValue("Properties_BarsVar_Wiz").ToString();
                _defaultBarHeightOrLengthValueText = Model.GetPropertyOptionListValue("Properties_BarHeightOrLengthVar_Wiz").ToString();
                _defaultGroupByText = Model.GetPropertyOptionListValue("Properties_GroupByVar_Wiz").ToString();
                _defaultDepthValueText = Model.GetPropertyOptionListValue("Properties_DepthVar_Wiz").ToString();
                _defaultStackByValueText = Model.GetPropertyOptionListValue("Properties_StackByVar_Wiz").ToString();

                GARRETRA.EG.Tasks.TaskSDK.PropertyBool isHorizontalProp = Model.GetPropertyBool("Properties_HorizontalChart_Wiz");
                // For a vertical chart, the bars box takes the horizontal-axis label and the
                // height box takes the vertical-axis label; for a horizontal chart the two axes
                // are swapped. The fallbacks still come from the same variable for each role.
                if (!isHorizontalProp.Value) {
                    // A non-empty axis label (with accelerators stripped) wins; an empty one falls
                    // back to the variable name. For example, an empty label with variable "Sales"
                    // shows "Sales" and leaves reset disabled. A label "Total Sales" shows that
                    // text and enables reset.
                    BarsValueTextBox.Text = bar_vertAxisProps.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_vertAxisProps.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ValueWithoutAccelerators : Model.GetPropertyOptionListValue("Properties_BarsVar_Wiz").ToString();
                    BarHeightOrLengthValueTextBox.Text = bar_horizAxisProps.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_horizAxisProps.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ValueWithoutAccelerators : Model.GetPropertyOptionListValue("Properties_BarHeightOrLengthVar_Wiz").ToString();
                }
                else {
                    BarsValueTextBox.Text = bar_horizAxisProps.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_horizAxisProps.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ValueWithoutAccelerators : Model.GetPropertyOptionListValue("Properties_BarsVar_Wiz").ToString();
                    BarHeightOrLengthValueTextBox.Text = bar_vertAxisProps.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_vertAxisProps.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ValueWithoutAccelerators : Model.GetPropertyOptionListValue("Properties_BarHeightOrLengthVar_Wiz").ToString();
                }

                // Group, depth and stack follow the same rule: the label is used if it is set, and
                // the variable name if it is not, whatever the orientation.
                GroupByTextBox.Text = bar_groupAxisProps.GetPropertyRichLabel("PropGroupAxis").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_groupAxisProps.GetPropertyRichLabel("PropGroupAxis").DefaultText.ValueWithoutAccelerators :Model.GetPropertyOptionListValue("Properties_GroupByVar_Wiz").ToString();
                DepthValueTextBox.Text = bar_depthAxisProps.GetPropertyRichLabel("PropDepthAxis").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_depthAxisProps.GetPropertyRichLabel("PropDepthAxis").DefaultText.ValueWithoutAccelerators : Model.GetPropertyOptionListValue("Properties_DepthVar_Wiz").ToString();
                StackByValueTextBox.Text = bar_legendProps.GetPropertyRichLabel("PropLegendLabel").DefaultText.ValueWithoutAccelerators != string.Empty ? bar_legendProps.GetPropertyRichLabel("PropLegendLabel").DefaultText.ValueWithoutAccelerators : Model.GetPropertyOptionListValue("Properties_StackByVar_Wiz").ToString();


                // This repeats what the TextChanged handlers already computed during the Text
                // assignments, so the reset states are settled even if the text did not change and
                // no event fired.
                BarsResetLabelGarretraButton.Enabled = BarsValueTextBox != null ? BarsValueTextBox.Text != _defaultBarsValueText : false;
                BarHeightOrLengthResetLabelGarretraButton.Enabled = BarHeightOrLengthValueTextBox != null ? BarHeightOrLengthValueTextBox.Text != _defaultBarHeightOrLengthValueText : false;

                GARRETRA.EG.Tasks.TaskSDK.PropertyBool isEnableGroupProp = Model.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
                // When the enable flag exists, it drives the box, its icon and its reset button
                // together. When the flag is absent, these controls keep their earlier Enabled
                // state.
                if (isEnableGroupProp != null)
                {
                    GroupByTextBox.Enabled = isEnableGroupProp.Value;
                    GroupByPictureBox.Enabled = isEnableGroupProp.Value;
                    // This overrides the state set by GroupByTextBox_TextChanged, which ignores
                    // the enable flag. A disabled group box always ends with its reset button
                    // disabled, even if its text differs from the default.
                    GroupByResetLabelGarretraButton.Enabled = isEnableGroupProp.Value ? GroupByTextBox.Text != _defaultGroupByText : false;
                }

                GARRETRA.EG.Tasks.TaskSDK.PropertyBool isEnableDepthProp = Model.GetPropertyBool("Properties_EnableDepthVar_Wiz");
                if (isEnableDepthProp != null)
                {
                    DepthValueTextBox.Enabled = isEnableDepthProp.Value;
                    DepthPictureBox.Enabled = isEnableDepthProp.Value;
                    // This applies the same override for depth: a disabled depth box keeps its
                    // reset button disabled.
                    DepthResetLabelGarretraButton.Enabled = isEnableDepthProp.Value ? DepthValueTextBox.Text != _defaultDepthValueText : false;
                }

                GARRETRA.EG.Tasks.TaskSDK.PropertyBool isEnableStackByProp = Model.GetPropertyBool("Properties_EnableStackByVar_Wiz");
                if (isEnableStackByProp != null)
                {
                    StackByValueTextBox.Enabled = isEnableStackByProp.Value;
                    StackByPictureBox.Enabled = isEnableStackByProp.Value;
                    // This applies the same override for stack-by: a disabled stack box keeps its
                    // reset button disabled.
                    StackByResetLabelGarretraButton.Enabled = isEnableStackByProp.Value ? StackByValueTextBox.Text != _defaultStackByValueText : false;
                }

                // Focus goes to the first editable box every time the page becomes visible.
                BarsValueTextBox.Focus();
            }
        }

        /// <summary>
        /// Processes resetting the Subject Label Text to its default value
        /// </summary>
        private void BarsResetGarretraButton_Click(object sender, System.EventArgs e)
        {
            // Assigning the default raises TextChanged, which disables this button because the
            // text now equals the default. Focus returns to the box so the user can keep typing.
            BarsValueTextBox.Text = _defaultBarsValueText;
            BarsValueTextBox.Focus();
        }

		/// <summary>
        /// Processes resetting the Subject Label Text to its default value
		/// </summary>
        private void BarHeightOrLengthResetLabelGarretraButton_Click(object sender, System.EventArgs e)
        {
            // As with the bars reset, the TextChanged handler turns this button off after the
            // assignment.
            BarHeightOrLengthValueTextBox.Text = _defaultBarHeightOrLengthValueText;
            BarHeightOrLengthValueTextBox.Focus();
        }


        /// <summary>
        /// Processes resetting the Subject Label Text to its default value
        /// </summary>
        private void GroupByResetLabelGarretraButton_Click(object sender, System.EventArgs e)
        {
            // This restores the group-by variable name; the handler then disables the reset
            // button.
            GroupByTextBox.Text = _defaultGroupByText;
            GroupByTextBox.Focus();
        }

		/// <summary>
        /// Processes resetting the Subject Label Text to its default value
		/// </summary>
        private void DepthResetLabelGarretraButton_Click(object sender, System.EventArgs e)
        {
            // This restores the depth variable name; the handler then disables the reset button.
            DepthValueTextBox.Text = _defaultDepthValueText;
            DepthValueTextBox.Focus();
        }

        /// <summary>
        /// Processes resetting the Subject Label Text to its default value
        /// </summary>
        private void StackByResetLabelGarretraButton_Click(object sender, System.EventArgs e)
        {
            // This restores the stack-by variable name; the handler then disables the reset
            // button.
            StackByValueTextBox.Text = _defaultStackByValueText;
            StackByValueTextBox.Focus();
        }

        /// <summary>
        /// Check in Textchanged if the value is equal to the original value. enable the reset button if is not
        /// </summary>
        private void BarsValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // The comparison is exact and case-sensitive: "sales" against a default of "Sales"
            // keeps reset enabled.
            BarsResetLabelGarretraButton.Enabled = BarsValueTextBox != null ? BarsValueTextBox.Text != _defaultBarsValueText : false;
        }

        /// <summary>
        /// Enables CRTL Key to Select all Text in the Box.
        /// </summary>
        private void BarsValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled is set only for Ctrl+A, so every other key reaches the text box unchanged.
            if (e.KeyCode == Keys.A && e.Control)
            {
                BarsValueTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// This enables reset whenever the height/length text differs exactly from its default.
        /// </summary>
        private void BarHeightOrLengthValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            BarHeightOrLengthResetLabelGarretraButton.Enabled = BarHeightOrLengthValueTextBox != null ? BarHeightOrLengthValueTextBox.Text != _defaultBarHeightOrLengthValueText : false;
        }

        private void BarHeightOrLengthValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // This selects the whole height/length text on Ctrl+A and marks the key as handled.
            if (e.KeyCode == Keys.A && e.Control)
            {
                BarHeightOrLengthValueTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// This check does not look at the group enable flag; EditLabelsDlg_VisibleChanged applies
        /// that flag afterwards when the page is shown.
        /// </summary>
        private void GroupByTextBox_TextChanged(object sender, System.EventArgs e)
        {
            GroupByResetLabelGarretraButton.Enabled = GroupByTextBox != null ? GroupByTextBox.Text != _defaultGroupByText : false;
        }

        private void GroupByTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // This selects the whole group text on Ctrl+A.
            if (e.KeyCode == Keys.A && e.Control)
            {
                GroupByTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// This check does not look at the depth enable flag; the visibility handler applies that
        /// flag afterwards.
        /// </summary>
        private void DepthValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            DepthResetLabelGarretraButton.Enabled = DepthValueTextBox != null ? DepthValueTextBox.Text != _defaultDepthValueText : false;
        }

        private void DepthValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // This selects the whole depth text on Ctrl+A.
            if (e.KeyCode == Keys.A && e.Control)
            {
                DepthValueTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// This check does not look at the stack-by enable flag; the visibility handler applies
        /// that flag afterwards.
        /// </summary>
        private void StackByValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            StackByResetLabelGarretraButton.Enabled = StackByValueTextBox != null ? StackByValueTextBox.Text != _defaultStackByValueText : false;
        }

        private void StackByValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // This selects the whole stack-by text on Ctrl+A.
            if (e.KeyCode == Keys.A && e.Control)
            {
                StackByValueTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public string GetBarsValue() {
            // This returns the live text box content, including unsaved edits. Before the page has
            // been shown with a Model, it returns the text loaded from resources.
            return BarsValueTextBox.Text;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public string GetBarHeightOrLengthValue() {
            // This returns the height or length label as currently typed, whatever the
            // orientation.
            return BarHeightOrLengthValueTextBox.Text;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public string GetGroupByValue() {
            // This returns the group text even when the box is disabled, so callers should also
            // check the group enable flag.
            return GroupByTextBox.Text;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public string GetDepthValue() {
            // This returns the depth text even when the box is disabled.
            return DepthValueTextBox.Text;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public string GetStackByValue() {
            // This returns the stack-by text even when the box is disabled.
            return StackByValueTextBox.Text;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public bool IsBarsResetLabelEnabled() {
            // A true result means the bars text differs from the variable name captured when the
            // page was last shown.
            return BarsResetLabelGarretraButton.Enabled;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public bool IsBarHeightOrLengthResetLabelEnabled() {
            // A true result means the height/length text differs from its captured default.
            return BarHeightOrLengthResetLabelGarretraButton.Enabled;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public bool IsGroupByResetLabelEnabled() {
            // This is false whenever the group box was disabled by its enable flag at the last
            // visibility change.
            return GroupByResetLabelGarretraButton.Enabled;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public bool IsDepthResetLabelEnabled() {
            // This is false whenever the depth box was disabled by its enable flag at the last
            // visibility change.
            return DepthResetLabelGarretraButton.Enabled;
        }

        /// <summary>
        /// Get information from user interface item
        /// </summary>
        public bool IsStackByResetLabelEnabled() {
            // This is false whenever the stack-by box was disabled by its enable flag at the last
            // visibility change.
            return StackByResetLabelGarretraButton.Enabled;
        }
	}
}
