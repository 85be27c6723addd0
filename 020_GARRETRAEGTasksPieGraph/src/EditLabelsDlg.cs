/*
 * Builds a task panel with five rows: bar height or length, bars, group by, depth and stack by.
 * Each row pairs an icon and a caption with a one-line string editor, and a Details button swaps
 * the editor for a rich label inside a bordered group box. Layout and text come from the resource
 * file in InitializeComponent; the constructor then fills a 24 by 24 icon list that the
 * orientation handler reads by position. Each time the panel becomes visible, it reads the model's
 * horizontal-chart flag to pick the icons and the first row's caption, then returns every row to
 * its collapsed form. The Details buttons share ToggleOffRichEditButtons, so at most one row shows
 * its rich label at a time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.SharedImages;

namespace GARRETRA.EG.Tasks.PieGraph
{
    /// <summary>
    /// EditLabelsDlg class for GARRETRATask's task panel.
    /// </summary>
    public class EditLabelsDlg : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
    {
        /// <summary>Variable which stores the chart orientation icons for this dialog.</summary>
        private System.Windows.Forms.ImageList _IconImages;
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Panel heading; it and every control below it are placed by the Location and Size values
        /// read from the resource file.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel EditLabelsGARRETRALabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox SeperatorGarretraPlainGroupBox;
        /// <summary>
        /// Row icons; BarOrientation_Changed_Wiz replaces their resource images at run time with
        /// entries from _IconImages chosen by chart orientation.
        /// </summary>
        private System.Windows.Forms.PictureBox BarsPictureBox;
        private System.Windows.Forms.PictureBox BarHeightOrLengthPictureBox;
        private System.Windows.Forms.PictureBox StackByPictureBox;
        private System.Windows.Forms.PictureBox DepthPictureBox;
        private System.Windows.Forms.PictureBox GroupByPictureBox;
        /// <summary>
        /// Row captions; only the bar height or length caption changes text at run time, switching
        /// between the BarLength and BarHeight strings.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarHeightOrLengthGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarsGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel GroupByGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel DepthGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel StackByGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarsValueGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel GroupByValueGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarHeightOrLengthValueGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel StackByValueGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel DepthValueGarretraLabel;
        /// <summary>
        /// One-line editors shown while a row is collapsed; each is hidden when its row's rich
        /// label is expanded.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit GroupByValueGarretraStringEdit;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit DepthValueGarretraStringEdit;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit StackByValueGarretraStringEdit;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit BarHeightOrLengthValueGarretraStringEdit;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit BarsValueGarretraStringEdit;
        /// <summary>
        /// Details buttons; each click handler expands or collapses its own row, and the text
        /// switches between "Details &gt;&gt;" when collapsed and "Details &lt;&lt;" when expanded.
        /// </summary>
        private System.Windows.Forms.Button StackByRichButton;
        private System.Windows.Forms.Button DepthRichButton;
        private System.Windows.Forms.Button GroupByRichButton;
        private System.Windows.Forms.Button BarsRichButton;
        private System.Windows.Forms.Button BarHeightOrLengthRichButton;
        /// <summary>
        /// Each bordered group box holds one rich label, and the click handlers and
        /// ToggleOffRichEditButtons show or hide the two together.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox StackByValueGarretraPlainGroupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel StackByValueGarretraRichLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox DepthValueGarretraPlainGroupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel DepthValueGarretraRichLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox GroupByValueGarretraPlainGroupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel GroupByValueGarretraRichLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox BarsValueGarretraPlainGroupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel BarsValueGarretraRichLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox BarHeightOrLengthValueGarretraPlainGroupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel BarHeightOrLengthValueGarretraRichLabel;
        /// <summary>
        /// The image list is built after InitializeComponent and must be filled before the panel is
        /// first shown, because EditLabelsDlg_VisibleChanged reaches it through
        /// BarOrientation_Changed_Wiz.
        /// </summary>
        public EditLabelsDlg() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            
            _IconImages = new System.Windows.Forms.ImageList();
            LoadIconImages();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is released here, and only on an explicit dispose;
            // base.Dispose runs on both paths.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditLabelsDlg));
            this.EditLabelsGARRETRALabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.SeperatorGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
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
            this.BarsValueGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.GroupByValueGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.BarHeightOrLengthValueGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.StackByValueGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.DepthValueGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.GroupByValueGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.DepthValueGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.StackByValueGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.BarHeightOrLengthValueGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.BarsValueGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.StackByRichButton = new System.Windows.Forms.Button();
            this.DepthRichButton = new System.Windows.Forms.Button();
            this.GroupByRichButton = new System.Windows.Forms.Button();
            this.BarsRichButton = new System.Windows.Forms.Button();
            this.BarHeightOrLengthRichButton = new System.Windows.Forms.Button();
            this.StackByValueGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.StackByValueGarretraRichLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel();
            this.DepthValueGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.DepthValueGarretraRichLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel();
            this.GroupByValueGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.GroupByValueGarretraRichLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel();
            this.BarsValueGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.BarsValueGarretraRichLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel();
            this.BarHeightOrLengthValueGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.BarHeightOrLengthValueGarretraRichLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARichLabel();
            this.StackByValueGarretraPlainGroupBox.SuspendLayout();
            this.DepthValueGarretraPlainGroupBox.SuspendLayout();
            this.GroupByValueGarretraPlainGroupBox.SuspendLayout();
            this.BarsValueGarretraPlainGroupBox.SuspendLayout();
            this.BarHeightOrLengthValueGarretraPlainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // EditLabelsGARRETRALabel
            // 
            this.EditLabelsGARRETRALabel.AccessibleDescription = resources.GetString("EditLabelsGARRETRALabel.AccessibleDescription");
            this.EditLabelsGARRETRALabel.AccessibleName = resources.GetString("EditLabelsGARRETRALabel.AccessibleName");
            this.EditLabelsGARRETRALabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditLabelsGARRETRALabel.Anchor")));
            this.EditLabelsGARRETRALabel.AutoScroll = ((bool)(resources.GetObject("EditLabelsGARRETRALabel.AutoScroll")));
            this.EditLabelsGARRETRALabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EditLabelsGARRETRALabel.AutoScrollMargin")));
            this.EditLabelsGARRETRALabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EditLabelsGARRETRALabel.AutoScrollMinSize")));
            this.EditLabelsGARRETRALabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditLabelsGARRETRALabel.BackgroundImage")));
            this.EditLabelsGARRETRALabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditLabelsGARRETRALabel.Dock")));
            this.EditLabelsGARRETRALabel.Enabled = ((bool)(resources.GetObject("EditLabelsGARRETRALabel.Enabled")));
            this.EditLabelsGARRETRALabel.Font = ((System.Drawing.Font)(resources.GetObject("EditLabelsGARRETRALabel.Font")));
            this.EditLabelsGARRETRALabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditLabelsGARRETRALabel.ImeMode")));
            this.EditLabelsGARRETRALabel.Location = ((System.Drawing.Point)(resources.GetObject("EditLabelsGARRETRALabel.Location")));
            this.EditLabelsGARRETRALabel.Name = "EditLabelsGARRETRALabel";
            this.EditLabelsGARRETRALabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditLabelsGARRETRALabel.RightToLeft")));
            this.EditLabelsGARRETRALabel.Size = ((System.Drawing.Size)(resources.GetObject("EditLabelsGARRETRALabel.Size")));
            this.EditLabelsGARRETRALabel.TabIndex = ((int)(resources.GetObject("EditLabelsGARRETRALabel.TabIndex")));
            this.EditLabelsGARRETRALabel.TabStop = false;
            this.EditLabelsGARRETRALabel.Text = resources.GetString("EditLabelsGARRETRALabel.Text");
            this.EditLabelsGARRETRALabel.Visible = ((bool)(resources.GetObject("EditLabelsGARRETRALabel.Visible")));
            // 
            // SeperatorGarretraPlainGroupBox
            // 
            this.SeperatorGarretraPlainGroupBox.AccessibleDescription = resources.GetString("SeperatorGarretraPlainGroupBox.AccessibleDescription");
            this.SeperatorGarretraPlainGroupBox.AccessibleName = resources.GetString("SeperatorGarretraPlainGroupBox.AccessibleName");
            this.SeperatorGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeperatorGarretraPlainGroupBox.Anchor")));
            this.SeperatorGarretraPlainGroupBox.AutoEnableDisable = false;
            this.SeperatorGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("SeperatorGarretraPlainGroupBox.AutoScroll")));
            this.SeperatorGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeperatorGarretraPlainGroupBox.AutoScrollMargin")));
            this.SeperatorGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeperatorGarretraPlainGroupBox.AutoScrollMinSize")));
            this.SeperatorGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeperatorGarretraPlainGroupBox.BackgroundImage")));
            this.SeperatorGarretraPlainGroupBox.Checked = true;
            this.SeperatorGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeperatorGarretraPlainGroupBox.Dock")));
            this.SeperatorGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("SeperatorGarretraPlainGroupBox.Enabled")));
            this.SeperatorGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SeperatorGarretraPlainGroupBox.Font")));
            this.SeperatorGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeperatorGarretraPlainGroupBox.ImeMode")));
            this.SeperatorGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SeperatorGarretraPlainGroupBox.Location")));
            this.SeperatorGarretraPlainGroupBox.Name = "SeperatorGarretraPlainGroupBox";
            this.SeperatorGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeperatorGarretraPlainGroupBox.RightToLeft")));
            this.SeperatorGarretraPlainGroupBox.ShowLabel = false;
            this.SeperatorGarretraPlainGroupBox.ShowTopBorderOnly = true;
            this.SeperatorGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SeperatorGarretraPlainGroupBox.Size")));
            this.SeperatorGarretraPlainGroupBox.SubLabel = resources.GetString("SeperatorGarretraPlainGroupBox.SubLabel");
            this.SeperatorGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("SeperatorGarretraPlainGroupBox.TabIndex")));
            this.SeperatorGarretraPlainGroupBox.Text = resources.GetString("SeperatorGarretraPlainGroupBox.Text");
            this.SeperatorGarretraPlainGroupBox.ThemesEnabled = true;
            this.SeperatorGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("SeperatorGarretraPlainGroupBox.Visible")));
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
            this.StackByGarretraLabel.Visible = ((bool)(resources.GetObject("StackByGarretraLabel.Visible")));
            // 
            // BarsValueGarretraLabel
            // 
            this.BarsValueGarretraLabel.AccessibleDescription = resources.GetString("BarsValueGarretraLabel.AccessibleDescription");
            this.BarsValueGarretraLabel.AccessibleName = resources.GetString("BarsValueGarretraLabel.AccessibleName");
            this.BarsValueGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsValueGarretraLabel.Anchor")));
            this.BarsValueGarretraLabel.AutoScroll = ((bool)(resources.GetObject("BarsValueGarretraLabel.AutoScroll")));
            this.BarsValueGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraLabel.AutoScrollMargin")));
            this.BarsValueGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraLabel.AutoScrollMinSize")));
            this.BarsValueGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsValueGarretraLabel.BackgroundImage")));
            this.BarsValueGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsValueGarretraLabel.Dock")));
            this.BarsValueGarretraLabel.Enabled = ((bool)(resources.GetObject("BarsValueGarretraLabel.Enabled")));
            this.BarsValueGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarsValueGarretraLabel.Font")));
            this.BarsValueGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsValueGarretraLabel.ImeMode")));
            this.BarsValueGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarsValueGarretraLabel.Location")));
            this.BarsValueGarretraLabel.Name = "BarsValueGarretraLabel";
            this.BarsValueGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsValueGarretraLabel.RightToLeft")));
            this.BarsValueGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraLabel.Size")));
            this.BarsValueGarretraLabel.TabIndex = ((int)(resources.GetObject("BarsValueGarretraLabel.TabIndex")));
            this.BarsValueGarretraLabel.TabStop = false;
            this.BarsValueGarretraLabel.Text = resources.GetString("BarsValueGarretraLabel.Text");
            this.BarsValueGarretraLabel.Visible = ((bool)(resources.GetObject("BarsValueGarretraLabel.Visible")));
            // 
            // GroupByValueGarretraLabel
            // 
            this.GroupByValueGarretraLabel.AccessibleDescription = resources.GetString("GroupByValueGarretraLabel.AccessibleDescription");
            this.GroupByValueGarretraLabel.AccessibleName = resources.GetString("GroupByValueGarretraLabel.AccessibleName");
            this.GroupByValueGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByValueGarretraLabel.Anchor")));
            this.GroupByValueGarretraLabel.AutoScroll = ((bool)(resources.GetObject("GroupByValueGarretraLabel.AutoScroll")));
            this.GroupByValueGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraLabel.AutoScrollMargin")));
            this.GroupByValueGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraLabel.AutoScrollMinSize")));
            this.GroupByValueGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByValueGarretraLabel.BackgroundImage")));
            this.GroupByValueGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByValueGarretraLabel.Dock")));
            this.GroupByValueGarretraLabel.Enabled = ((bool)(resources.GetObject("GroupByValueGarretraLabel.Enabled")));
            this.GroupByValueGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("GroupByValueGarretraLabel.Font")));
            this.GroupByValueGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByValueGarretraLabel.ImeMode")));
            this.GroupByValueGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("GroupByValueGarretraLabel.Location")));
            this.GroupByValueGarretraLabel.Name = "GroupByValueGarretraLabel";
            this.GroupByValueGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByValueGarretraLabel.RightToLeft")));
            this.GroupByValueGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraLabel.Size")));
            this.GroupByValueGarretraLabel.TabIndex = ((int)(resources.GetObject("GroupByValueGarretraLabel.TabIndex")));
            this.GroupByValueGarretraLabel.TabStop = false;
            this.GroupByValueGarretraLabel.Text = resources.GetString("GroupByValueGarretraLabel.Text");
            this.GroupByValueGarretraLabel.Visible = ((bool)(resources.GetObject("GroupByValueGarretraLabel.Visible")));
            // 
            // BarHeightOrLengthValueGarretraLabel
            // 
            this.BarHeightOrLengthValueGarretraLabel.AccessibleDescription = resources.GetString("BarHeightOrLengthValueGarretraLabel.AccessibleDescription");
            this.BarHeightOrLengthValueGarretraLabel.AccessibleName = resources.GetString("BarHeightOrLengthValueGarretraLabel.AccessibleName");
            this.BarHeightOrLengthValueGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Anchor")));
            this.BarHeightOrLengthValueGarretraLabel.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.AutoScroll")));
            this.BarHeightOrLengthValueGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.AutoScrollMargin")));
            this.BarHeightOrLengthValueGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.AutoScrollMinSize")));
            this.BarHeightOrLengthValueGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.BackgroundImage")));
            this.BarHeightOrLengthValueGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Dock")));
            this.BarHeightOrLengthValueGarretraLabel.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Enabled")));
            this.BarHeightOrLengthValueGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Font")));
            this.BarHeightOrLengthValueGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.ImeMode")));
            this.BarHeightOrLengthValueGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Location")));
            this.BarHeightOrLengthValueGarretraLabel.Name = "BarHeightOrLengthValueGarretraLabel";
            this.BarHeightOrLengthValueGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.RightToLeft")));
            this.BarHeightOrLengthValueGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Size")));
            this.BarHeightOrLengthValueGarretraLabel.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.TabIndex")));
            this.BarHeightOrLengthValueGarretraLabel.TabStop = false;
            this.BarHeightOrLengthValueGarretraLabel.Text = resources.GetString("BarHeightOrLengthValueGarretraLabel.Text");
            this.BarHeightOrLengthValueGarretraLabel.Visible = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraLabel.Visible")));
            // 
            // StackByValueGarretraLabel
            // 
            this.StackByValueGarretraLabel.AccessibleDescription = resources.GetString("StackByValueGarretraLabel.AccessibleDescription");
            this.StackByValueGarretraLabel.AccessibleName = resources.GetString("StackByValueGarretraLabel.AccessibleName");
            this.StackByValueGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByValueGarretraLabel.Anchor")));
            this.StackByValueGarretraLabel.AutoScroll = ((bool)(resources.GetObject("StackByValueGarretraLabel.AutoScroll")));
            this.StackByValueGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraLabel.AutoScrollMargin")));
            this.StackByValueGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraLabel.AutoScrollMinSize")));
            this.StackByValueGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByValueGarretraLabel.BackgroundImage")));
            this.StackByValueGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByValueGarretraLabel.Dock")));
            this.StackByValueGarretraLabel.Enabled = ((bool)(resources.GetObject("StackByValueGarretraLabel.Enabled")));
            this.StackByValueGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("StackByValueGarretraLabel.Font")));
            this.StackByValueGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByValueGarretraLabel.ImeMode")));
            this.StackByValueGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("StackByValueGarretraLabel.Location")));
            this.StackByValueGarretraLabel.Name = "StackByValueGarretraLabel";
            this.StackByValueGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByValueGarretraLabel.RightToLeft")));
            this.StackByValueGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraLabel.Size")));
            this.StackByValueGarretraLabel.TabIndex = ((int)(resources.GetObject("StackByValueGarretraLabel.TabIndex")));
            this.StackByValueGarretraLabel.TabStop = false;
            this.StackByValueGarretraLabel.Text = resources.GetString("StackByValueGarretraLabel.Text");
            this.StackByValueGarretraLabel.Visible = ((bool)(resources.GetObject("StackByValueGarretraLabel.Visible")));
            // 
            // DepthValueGarretraLabel
            // 
            this.DepthValueGarretraLabel.AccessibleDescription = resources.GetString("DepthValueGarretraLabel.AccessibleDescription");
            this.DepthValueGarretraLabel.AccessibleName = resources.GetString("DepthValueGarretraLabel.AccessibleName");
            this.DepthValueGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthValueGarretraLabel.Anchor")));
            this.DepthValueGarretraLabel.AutoScroll = ((bool)(resources.GetObject("DepthValueGarretraLabel.AutoScroll")));
            this.DepthValueGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraLabel.AutoScrollMargin")));
            this.DepthValueGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraLabel.AutoScrollMinSize")));
            this.DepthValueGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthValueGarretraLabel.BackgroundImage")));
            this.DepthValueGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthValueGarretraLabel.Dock")));
            this.DepthValueGarretraLabel.Enabled = ((bool)(resources.GetObject("DepthValueGarretraLabel.Enabled")));
            this.DepthValueGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("DepthValueGarretraLabel.Font")));
            this.DepthValueGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthValueGarretraLabel.ImeMode")));
            this.DepthValueGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("DepthValueGarretraLabel.Location")));
            this.DepthValueGarretraLabel.Name = "DepthValueGarretraLabel";
            this.DepthValueGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthValueGarretraLabel.RightToLeft")));
            this.DepthValueGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraLabel.Size")));
            this.DepthValueGarretraLabel.TabIndex = ((int)(resources.GetObject("DepthValueGarretraLabel.TabIndex")));
            this.DepthValueGarretraLabel.TabStop = false;
            this.DepthValueGarretraLabel.Text = resources.GetString("DepthValueGarretraLabel.Text");
            this.DepthValueGarretraLabel.Visible = ((bool)(resources.GetObject("DepthValueGarretraLabel.Visible")));
            // 
            // GroupByValueGarretraStringEdit
            // 
            this.GroupByValueGarretraStringEdit.AccessibleDescription = resources.GetString("GroupByValueGarretraStringEdit.AccessibleDescription");
            this.GroupByValueGarretraStringEdit.AccessibleName = resources.GetString("GroupByValueGarretraStringEdit.AccessibleName");
            this.GroupByValueGarretraStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByValueGarretraStringEdit.Anchor")));
            this.GroupByValueGarretraStringEdit.AutoScroll = ((bool)(resources.GetObject("GroupByValueGarretraStringEdit.AutoScroll")));
            this.GroupByValueGarretraStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraStringEdit.AutoScrollMargin")));
            this.GroupByValueGarretraStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraStringEdit.AutoScrollMinSize")));
            this.GroupByValueGarretraStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByValueGarretraStringEdit.BackgroundImage")));
            this.GroupByValueGarretraStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByValueGarretraStringEdit.Dock")));
            this.GroupByValueGarretraStringEdit.Enabled = ((bool)(resources.GetObject("GroupByValueGarretraStringEdit.Enabled")));
            this.GroupByValueGarretraStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("GroupByValueGarretraStringEdit.Font")));
            this.GroupByValueGarretraStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByValueGarretraStringEdit.ImeMode")));
            this.GroupByValueGarretraStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("GroupByValueGarretraStringEdit.Location")));
            this.GroupByValueGarretraStringEdit.Name = "GroupByValueGarretraStringEdit";
            this.GroupByValueGarretraStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByValueGarretraStringEdit.RightToLeft")));
            this.GroupByValueGarretraStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraStringEdit.Size")));
            this.GroupByValueGarretraStringEdit.TabIndex = ((int)(resources.GetObject("GroupByValueGarretraStringEdit.TabIndex")));
            this.GroupByValueGarretraStringEdit.Visible = ((bool)(resources.GetObject("GroupByValueGarretraStringEdit.Visible")));
            // 
            // DepthValueGarretraStringEdit
            // 
            this.DepthValueGarretraStringEdit.AccessibleDescription = resources.GetString("DepthValueGarretraStringEdit.AccessibleDescription");
            this.DepthValueGarretraStringEdit.AccessibleName = resources.GetString("DepthValueGarretraStringEdit.AccessibleName");
            this.DepthValueGarretraStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthValueGarretraStringEdit.Anchor")));
            this.DepthValueGarretraStringEdit.AutoScroll = ((bool)(resources.GetObject("DepthValueGarretraStringEdit.AutoScroll")));
            this.DepthValueGarretraStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraStringEdit.AutoScrollMargin")));
            this.DepthValueGarretraStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraStringEdit.AutoScrollMinSize")));
            this.DepthValueGarretraStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthValueGarretraStringEdit.BackgroundImage")));
            this.DepthValueGarretraStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthValueGarretraStringEdit.Dock")));
            this.DepthValueGarretraStringEdit.Enabled = ((bool)(resources.GetObject("DepthValueGarretraStringEdit.Enabled")));
            this.DepthValueGarretraStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("DepthValueGarretraStringEdit.Font")));
            this.DepthValueGarretraStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthValueGarretraStringEdit.ImeMode")));
            this.DepthValueGarretraStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("DepthValueGarretraStringEdit.Location")));
            this.DepthValueGarretraStringEdit.Name = "DepthValueGarretraStringEdit";
            this.DepthValueGarretraStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthValueGarretraStringEdit.RightToLeft")));
            this.DepthValueGarretraStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraStringEdit.Size")));
            this.DepthValueGarretraStringEdit.TabIndex = ((int)(resources.GetObject("DepthValueGarretraStringEdit.TabIndex")));
            this.DepthValueGarretraStringEdit.Visible = ((bool)(resources.GetObject("DepthValueGarretraStringEdit.Visible")));
            // 
            // StackByValueGarretraStringEdit
            // 
            this.StackByValueGarretraStringEdit.AccessibleDescription = resources.GetString("StackByValueGarretraStringEdit.AccessibleDescription");
            this.StackByValueGarretraStringEdit.AccessibleName = resources.GetString("StackByValueGarretraStringEdit.AccessibleName");
            this.StackByValueGarretraStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByValueGarretraStringEdit.Anchor")));
            this.StackByValueGarretraStringEdit.AutoScroll = ((bool)(resources.GetObject("StackByValueGarretraStringEdit.AutoScroll")));
            this.StackByValueGarretraStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraStringEdit.AutoScrollMargin")));
            this.StackByValueGarretraStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraStringEdit.AutoScrollMinSize")));
            this.StackByValueGarretraStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByValueGarretraStringEdit.BackgroundImage")));
            this.StackByValueGarretraStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByValueGarretraStringEdit.Dock")));
            this.StackByValueGarretraStringEdit.Enabled = ((bool)(resources.GetObject("StackByValueGarretraStringEdit.Enabled")));
            this.StackByValueGarretraStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("StackByValueGarretraStringEdit.Font")));
            this.StackByValueGarretraStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByValueGarretraStringEdit.ImeMode")));
            this.StackByValueGarretraStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("StackByValueGarretraStringEdit.Location")));
            this.StackByValueGarretraStringEdit.Name = "StackByValueGarretraStringEdit";
            this.StackByValueGarretraStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByValueGarretraStringEdit.RightToLeft")));
            this.StackByValueGarretraStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraStringEdit.Size")));
            this.StackByValueGarretraStringEdit.TabIndex = ((int)(resources.GetObject("StackByValueGarretraStringEdit.TabIndex")));
            this.StackByValueGarretraStringEdit.Visible = ((bool)(resources.GetObject("StackByValueGarretraStringEdit.Visible")));
            // 
            // BarHeightOrLengthValueGarretraStringEdit
            // 
            this.BarHeightOrLengthValueGarretraStringEdit.AccessibleDescription = resources.GetString("BarHeightOrLengthValueGarretraStringEdit.AccessibleDescription");
            this.BarHeightOrLengthValueGarretraStringEdit.AccessibleName = resources.GetString("BarHeightOrLengthValueGarretraStringEdit.AccessibleName");
            this.BarHeightOrLengthValueGarretraStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Anchor")));
            this.BarHeightOrLengthValueGarretraStringEdit.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.AutoScroll")));
            this.BarHeightOrLengthValueGarretraStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.AutoScrollMargin")));
            this.BarHeightOrLengthValueGarretraStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.AutoScrollMinSize")));
            this.BarHeightOrLengthValueGarretraStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.BackgroundImage")));
            this.BarHeightOrLengthValueGarretraStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Dock")));
            this.BarHeightOrLengthValueGarretraStringEdit.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Enabled")));
            this.BarHeightOrLengthValueGarretraStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Font")));
            this.BarHeightOrLengthValueGarretraStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.ImeMode")));
            this.BarHeightOrLengthValueGarretraStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Location")));
            this.BarHeightOrLengthValueGarretraStringEdit.Name = "BarHeightOrLengthValueGarretraStringEdit";
            this.BarHeightOrLengthValueGarretraStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.RightToLeft")));
            this.BarHeightOrLengthValueGarretraStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Size")));
            this.BarHeightOrLengthValueGarretraStringEdit.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.TabIndex")));
            this.BarHeightOrLengthValueGarretraStringEdit.Visible = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraStringEdit.Visible")));
            // 
            // BarsValueGarretraStringEdit
            // 
            this.BarsValueGarretraStringEdit.AccessibleDescription = resources.GetString("BarsValueGarretraStringEdit.AccessibleDescription");
            this.BarsValueGarretraStringEdit.AccessibleName = resources.GetString("BarsValueGarretraStringEdit.AccessibleName");
            this.BarsValueGarretraStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsValueGarretraStringEdit.Anchor")));
            this.BarsValueGarretraStringEdit.AutoScroll = ((bool)(resources.GetObject("BarsValueGarretraStringEdit.AutoScroll")));
            this.BarsValueGarretraStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraStringEdit.AutoScrollMargin")));
            this.BarsValueGarretraStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraStringEdit.AutoScrollMinSize")));
            this.BarsValueGarretraStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsValueGarretraStringEdit.BackgroundImage")));
            this.BarsValueGarretraStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsValueGarretraStringEdit.Dock")));
            this.BarsValueGarretraStringEdit.Enabled = ((bool)(resources.GetObject("BarsValueGarretraStringEdit.Enabled")));
            this.BarsValueGarretraStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("BarsValueGarretraStringEdit.Font")));
            this.BarsValueGarretraStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsValueGarretraStringEdit.ImeMode")));
            this.BarsValueGarretraStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("BarsValueGarretraStringEdit.Location")));
            this.BarsValueGarretraStringEdit.Name = "BarsValueGarretraStringEdit";
            this.BarsValueGarretraStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsValueGarretraStringEdit.RightToLeft")));
            this.BarsValueGarretraStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraStringEdit.Size")));
            this.BarsValueGarretraStringEdit.TabIndex = ((int)(resources.GetObject("BarsValueGarretraStringEdit.TabIndex")));
            this.BarsValueGarretraStringEdit.Visible = ((bool)(resources.GetObject("BarsValueGarretraStringEdit.Visible")));
            // 
            // StackByRichButton
            // 
            this.StackByRichButton.AccessibleDescription = resources.GetString("StackByRichButton.AccessibleDescription");
            this.StackByRichButton.AccessibleName = resources.GetString("StackByRichButton.AccessibleName");
            this.StackByRichButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByRichButton.Anchor")));
            this.StackByRichButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByRichButton.BackgroundImage")));
            this.StackByRichButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByRichButton.Dock")));
            this.StackByRichButton.Enabled = ((bool)(resources.GetObject("StackByRichButton.Enabled")));
            this.StackByRichButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("StackByRichButton.FlatStyle")));
            this.StackByRichButton.Font = ((System.Drawing.Font)(resources.GetObject("StackByRichButton.Font")));
            this.StackByRichButton.Image = ((System.Drawing.Image)(resources.GetObject("StackByRichButton.Image")));
            this.StackByRichButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StackByRichButton.ImageAlign")));
            this.StackByRichButton.ImageIndex = ((int)(resources.GetObject("StackByRichButton.ImageIndex")));
            this.StackByRichButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByRichButton.ImeMode")));
            this.StackByRichButton.Location = ((System.Drawing.Point)(resources.GetObject("StackByRichButton.Location")));
            this.StackByRichButton.Name = "StackByRichButton";
            this.StackByRichButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByRichButton.RightToLeft")));
            this.StackByRichButton.Size = ((System.Drawing.Size)(resources.GetObject("StackByRichButton.Size")));
            this.StackByRichButton.TabIndex = ((int)(resources.GetObject("StackByRichButton.TabIndex")));
            this.StackByRichButton.Text = resources.GetString("StackByRichButton.Text");
            this.StackByRichButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StackByRichButton.TextAlign")));
            this.StackByRichButton.Visible = ((bool)(resources.GetObject("StackByRichButton.Visible")));
            this.StackByRichButton.Click += new System.EventHandler(this.StackByRichButton_Click);
            // 
            // DepthRichButton
            // 
            this.DepthRichButton.AccessibleDescription = resources.GetString("DepthRichButton.AccessibleDescription");
            this.DepthRichButton.AccessibleName = resources.GetString("DepthRichButton.AccessibleName");
            this.DepthRichButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthRichButton.Anchor")));
            this.DepthRichButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthRichButton.BackgroundImage")));
            this.DepthRichButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthRichButton.Dock")));
            this.DepthRichButton.Enabled = ((bool)(resources.GetObject("DepthRichButton.Enabled")));
            this.DepthRichButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DepthRichButton.FlatStyle")));
            this.DepthRichButton.Font = ((System.Drawing.Font)(resources.GetObject("DepthRichButton.Font")));
            this.DepthRichButton.Image = ((System.Drawing.Image)(resources.GetObject("DepthRichButton.Image")));
            this.DepthRichButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DepthRichButton.ImageAlign")));
            this.DepthRichButton.ImageIndex = ((int)(resources.GetObject("DepthRichButton.ImageIndex")));
            this.DepthRichButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthRichButton.ImeMode")));
            this.DepthRichButton.Location = ((System.Drawing.Point)(resources.GetObject("DepthRichButton.Location")));
            this.DepthRichButton.Name = "DepthRichButton";
            this.DepthRichButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthRichButton.RightToLeft")));
            this.DepthRichButton.Size = ((System.Drawing.Size)(resources.GetObject("DepthRichButton.Size")));
            this.DepthRichButton.TabIndex = ((int)(resources.GetObject("DepthRichButton.TabIndex")));
            this.DepthRichButton.Text = resources.GetString("DepthRichButton.Text");
            this.DepthRichButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DepthRichButton.TextAlign")));
            this.DepthRichButton.Visible = ((bool)(resources.GetObject("DepthRichButton.Visible")));
            this.DepthRichButton.Click += new System.EventHandler(this.DepthRichButton_Click);
            // 
            // GroupByRichButton
            // 
            this.GroupByRichButton.AccessibleDescription = resources.GetString("GroupByRichButton.AccessibleDescription");
            this.GroupByRichButton.AccessibleName = resources.GetString("GroupByRichButton.AccessibleName");
            this.GroupByRichButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByRichButton.Anchor")));
            this.GroupByRichButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByRichButton.BackgroundImage")));
            this.GroupByRichButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByRichButton.Dock")));
            this.GroupByRichButton.Enabled = ((bool)(resources.GetObject("GroupByRichButton.Enabled")));
            this.GroupByRichButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("GroupByRichButton.FlatStyle")));
            this.GroupByRichButton.Font = ((System.Drawing.Font)(resources.GetObject("GroupByRichButton.Font")));
            this.GroupByRichButton.Image = ((System.Drawing.Image)(resources.GetObject("GroupByRichButton.Image")));
            this.GroupByRichButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GroupByRichButton.ImageAlign")));
            this.GroupByRichButton.ImageIndex = ((int)(resources.GetObject("GroupByRichButton.ImageIndex")));
            this.GroupByRichButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByRichButton.ImeMode")));
            this.GroupByRichButton.Location = ((System.Drawing.Point)(resources.GetObject("GroupByRichButton.Location")));
            this.GroupByRichButton.Name = "GroupByRichButton";
            this.GroupByRichButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByRichButton.RightToLeft")));
            this.GroupByRichButton.Size = ((System.Drawing.Size)(resources.GetObject("GroupByRichButton.Size")));
            this.GroupByRichButton.TabIndex = ((int)(resources.GetObject("GroupByRichButton.TabIndex")));
            this.GroupByRichButton.Text = resources.GetString("GroupByRichButton.Text");
            this.GroupByRichButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GroupByRichButton.TextAlign")));
            this.GroupByRichButton.Visible = ((bool)(resources.GetObject("GroupByRichButton.Visible")));
            this.GroupByRichButton.Click += new System.EventHandler(this.GroupByRichButton_Click);
            // 
            // BarsRichButton
            // 
            this.BarsRichButton.AccessibleDescription = resources.GetString("BarsRichButton.AccessibleDescription");
            this.BarsRichButton.AccessibleName = resources.GetString("BarsRichButton.AccessibleName");
            this.BarsRichButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsRichButton.Anchor")));
            this.BarsRichButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsRichButton.BackgroundImage")));
            this.BarsRichButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsRichButton.Dock")));
            this.BarsRichButton.Enabled = ((bool)(resources.GetObject("BarsRichButton.Enabled")));
            this.BarsRichButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BarsRichButton.FlatStyle")));
            this.BarsRichButton.Font = ((System.Drawing.Font)(resources.GetObject("BarsRichButton.Font")));
            this.BarsRichButton.Image = ((System.Drawing.Image)(resources.GetObject("BarsRichButton.Image")));
            this.BarsRichButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BarsRichButton.ImageAlign")));
            this.BarsRichButton.ImageIndex = ((int)(resources.GetObject("BarsRichButton.ImageIndex")));
            this.BarsRichButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsRichButton.ImeMode")));
            this.BarsRichButton.Location = ((System.Drawing.Point)(resources.GetObject("BarsRichButton.Location")));
            this.BarsRichButton.Name = "BarsRichButton";
            this.BarsRichButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsRichButton.RightToLeft")));
            this.BarsRichButton.Size = ((System.Drawing.Size)(resources.GetObject("BarsRichButton.Size")));
            this.BarsRichButton.TabIndex = ((int)(resources.GetObject("BarsRichButton.TabIndex")));
            this.BarsRichButton.Text = resources.GetString("BarsRichButton.Text");
            this.BarsRichButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BarsRichButton.TextAlign")));
            this.BarsRichButton.Visible = ((bool)(resources.GetObject("BarsRichButton.Visible")));
            this.BarsRichButton.Click += new System.EventHandler(this.BarsRichButton_Click);
            // 
            // BarHeightOrLengthRichButton
            // 
            this.BarHeightOrLengthRichButton.AccessibleDescription = resources.GetString("BarHeightOrLengthRichButton.AccessibleDescription");
            this.BarHeightOrLengthRichButton.AccessibleName = resources.GetString("BarHeightOrLengthRichButton.AccessibleName");
            this.BarHeightOrLengthRichButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthRichButton.Anchor")));
            this.BarHeightOrLengthRichButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthRichButton.BackgroundImage")));
            this.BarHeightOrLengthRichButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthRichButton.Dock")));
            this.BarHeightOrLengthRichButton.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthRichButton.Enabled")));
            this.BarHeightOrLengthRichButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BarHeightOrLengthRichButton.FlatStyle")));
            this.BarHeightOrLengthRichButton.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthRichButton.Font")));
            this.BarHeightOrLengthRichButton.Image = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthRichButton.Image")));
            this.BarHeightOrLengthRichButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BarHeightOrLengthRichButton.ImageAlign")));
            this.BarHeightOrLengthRichButton.ImageIndex = ((int)(resources.GetObject("BarHeightOrLengthRichButton.ImageIndex")));
            this.BarHeightOrLengthRichButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthRichButton.ImeMode")));
            this.BarHeightOrLengthRichButton.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthRichButton.Location")));
            this.BarHeightOrLengthRichButton.Name = "BarHeightOrLengthRichButton";
            this.BarHeightOrLengthRichButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthRichButton.RightToLeft")));
            this.BarHeightOrLengthRichButton.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthRichButton.Size")));
            this.BarHeightOrLengthRichButton.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthRichButton.TabIndex")));
            this.BarHeightOrLengthRichButton.Text = resources.GetString("BarHeightOrLengthRichButton.Text");
            this.BarHeightOrLengthRichButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BarHeightOrLengthRichButton.TextAlign")));
            this.BarHeightOrLengthRichButton.Visible = ((bool)(resources.GetObject("BarHeightOrLengthRichButton.Visible")));
            this.BarHeightOrLengthRichButton.Click += new System.EventHandler(this.BarHeightOrLengthRichButton_Click);
            // 
            // StackByValueGarretraPlainGroupBox
            // 
            this.StackByValueGarretraPlainGroupBox.AccessibleDescription = resources.GetString("StackByValueGarretraPlainGroupBox.AccessibleDescription");
            this.StackByValueGarretraPlainGroupBox.AccessibleName = resources.GetString("StackByValueGarretraPlainGroupBox.AccessibleName");
            this.StackByValueGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByValueGarretraPlainGroupBox.Anchor")));
            this.StackByValueGarretraPlainGroupBox.AutoEnableDisable = false;
            this.StackByValueGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("StackByValueGarretraPlainGroupBox.AutoScroll")));
            this.StackByValueGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraPlainGroupBox.AutoScrollMargin")));
            this.StackByValueGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraPlainGroupBox.AutoScrollMinSize")));
            this.StackByValueGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByValueGarretraPlainGroupBox.BackgroundImage")));
            this.StackByValueGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StackByValueGarretraPlainGroupBox.Checked = true;
            this.StackByValueGarretraPlainGroupBox.Controls.Add(this.StackByValueGarretraRichLabel);
            this.StackByValueGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByValueGarretraPlainGroupBox.Dock")));
            this.StackByValueGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("StackByValueGarretraPlainGroupBox.Enabled")));
            this.StackByValueGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("StackByValueGarretraPlainGroupBox.Font")));
            this.StackByValueGarretraPlainGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StackByValueGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByValueGarretraPlainGroupBox.ImeMode")));
            this.StackByValueGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("StackByValueGarretraPlainGroupBox.Location")));
            this.StackByValueGarretraPlainGroupBox.Name = "StackByValueGarretraPlainGroupBox";
            this.StackByValueGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByValueGarretraPlainGroupBox.RightToLeft")));
            this.StackByValueGarretraPlainGroupBox.ShowLabel = false;
            this.StackByValueGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraPlainGroupBox.Size")));
            this.StackByValueGarretraPlainGroupBox.SubLabel = resources.GetString("StackByValueGarretraPlainGroupBox.SubLabel");
            this.StackByValueGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("StackByValueGarretraPlainGroupBox.TabIndex")));
            this.StackByValueGarretraPlainGroupBox.Text = resources.GetString("StackByValueGarretraPlainGroupBox.Text");
            this.StackByValueGarretraPlainGroupBox.ThemesEnabled = true;
            this.StackByValueGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("StackByValueGarretraPlainGroupBox.Visible")));
            // 
            // StackByValueGarretraRichLabel
            // 
            this.StackByValueGarretraRichLabel.AccessibleDescription = resources.GetString("StackByValueGarretraRichLabel.AccessibleDescription");
            this.StackByValueGarretraRichLabel.AccessibleName = resources.GetString("StackByValueGarretraRichLabel.AccessibleName");
            this.StackByValueGarretraRichLabel.AllowDefaultValuesOnControls = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.StackByValueGarretraRichLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByValueGarretraRichLabel.Anchor")));
            this.StackByValueGarretraRichLabel.AutoScroll = ((bool)(resources.GetObject("StackByValueGarretraRichLabel.AutoScroll")));
            this.StackByValueGarretraRichLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraRichLabel.AutoScrollMargin")));
            this.StackByValueGarretraRichLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraRichLabel.AutoScrollMinSize")));
            this.StackByValueGarretraRichLabel.BackColor = System.Drawing.SystemColors.Control;
            this.StackByValueGarretraRichLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByValueGarretraRichLabel.BackgroundImage")));
            this.StackByValueGarretraRichLabel.DefaultValuesFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.StackByValueGarretraRichLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByValueGarretraRichLabel.Dock")));
            this.StackByValueGarretraRichLabel.Enabled = ((bool)(resources.GetObject("StackByValueGarretraRichLabel.Enabled")));
            this.StackByValueGarretraRichLabel.Font = ((System.Drawing.Font)(resources.GetObject("StackByValueGarretraRichLabel.Font")));
            this.StackByValueGarretraRichLabel.FontEffectsVisible = true;
            this.StackByValueGarretraRichLabel.HideRichTextBox = false;
            this.StackByValueGarretraRichLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByValueGarretraRichLabel.ImeMode")));
            this.StackByValueGarretraRichLabel.Layouts = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.LayoutEnum.Single;
            this.StackByValueGarretraRichLabel.Location = ((System.Drawing.Point)(resources.GetObject("StackByValueGarretraRichLabel.Location")));
            this.StackByValueGarretraRichLabel.Name = "StackByValueGarretraRichLabel";
            this.StackByValueGarretraRichLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByValueGarretraRichLabel.RightToLeft")));
            this.StackByValueGarretraRichLabel.Size = ((System.Drawing.Size)(resources.GetObject("StackByValueGarretraRichLabel.Size")));
            this.StackByValueGarretraRichLabel.TabIndex = ((int)(resources.GetObject("StackByValueGarretraRichLabel.TabIndex")));
            this.StackByValueGarretraRichLabel.Visible = ((bool)(resources.GetObject("StackByValueGarretraRichLabel.Visible")));
            // 
            // DepthValueGarretraPlainGroupBox
            // 
            this.DepthValueGarretraPlainGroupBox.AccessibleDescription = resources.GetString("DepthValueGarretraPlainGroupBox.AccessibleDescription");
            this.DepthValueGarretraPlainGroupBox.AccessibleName = resources.GetString("DepthValueGarretraPlainGroupBox.AccessibleName");
            this.DepthValueGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthValueGarretraPlainGroupBox.Anchor")));
            this.DepthValueGarretraPlainGroupBox.AutoEnableDisable = false;
            this.DepthValueGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("DepthValueGarretraPlainGroupBox.AutoScroll")));
            this.DepthValueGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraPlainGroupBox.AutoScrollMargin")));
            this.DepthValueGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraPlainGroupBox.AutoScrollMinSize")));
            this.DepthValueGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthValueGarretraPlainGroupBox.BackgroundImage")));
            this.DepthValueGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DepthValueGarretraPlainGroupBox.Checked = true;
            this.DepthValueGarretraPlainGroupBox.Controls.Add(this.DepthValueGarretraRichLabel);
            this.DepthValueGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthValueGarretraPlainGroupBox.Dock")));
            this.DepthValueGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("DepthValueGarretraPlainGroupBox.Enabled")));
            this.DepthValueGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("DepthValueGarretraPlainGroupBox.Font")));
            this.DepthValueGarretraPlainGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DepthValueGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthValueGarretraPlainGroupBox.ImeMode")));
            this.DepthValueGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("DepthValueGarretraPlainGroupBox.Location")));
            this.DepthValueGarretraPlainGroupBox.Name = "DepthValueGarretraPlainGroupBox";
            this.DepthValueGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthValueGarretraPlainGroupBox.RightToLeft")));
            this.DepthValueGarretraPlainGroupBox.ShowLabel = false;
            this.DepthValueGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraPlainGroupBox.Size")));
            this.DepthValueGarretraPlainGroupBox.SubLabel = resources.GetString("DepthValueGarretraPlainGroupBox.SubLabel");
            this.DepthValueGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("DepthValueGarretraPlainGroupBox.TabIndex")));
            this.DepthValueGarretraPlainGroupBox.Text = resources.GetString("DepthValueGarretraPlainGroupBox.Text");
            this.DepthValueGarretraPlainGroupBox.ThemesEnabled = true;
            this.DepthValueGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("DepthValueGarretraPlainGroupBox.Visible")));
            // 
            // DepthValueGarretraRichLabel
            // 
            this.DepthValueGarretraRichLabel.AccessibleDescription = resources.GetString("DepthValueGarretraRichLabel.AccessibleDescription");
            this.DepthValueGarretraRichLabel.AccessibleName = resources.GetString("DepthValueGarretraRichLabel.AccessibleName");
            this.DepthValueGarretraRichLabel.AllowDefaultValuesOnControls = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.DepthValueGarretraRichLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthValueGarretraRichLabel.Anchor")));
            this.DepthValueGarretraRichLabel.AutoScroll = ((bool)(resources.GetObject("DepthValueGarretraRichLabel.AutoScroll")));
            this.DepthValueGarretraRichLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraRichLabel.AutoScrollMargin")));
            this.DepthValueGarretraRichLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraRichLabel.AutoScrollMinSize")));
            this.DepthValueGarretraRichLabel.BackColor = System.Drawing.SystemColors.Control;
            this.DepthValueGarretraRichLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthValueGarretraRichLabel.BackgroundImage")));
            this.DepthValueGarretraRichLabel.DefaultValuesFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.DepthValueGarretraRichLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthValueGarretraRichLabel.Dock")));
            this.DepthValueGarretraRichLabel.Enabled = ((bool)(resources.GetObject("DepthValueGarretraRichLabel.Enabled")));
            this.DepthValueGarretraRichLabel.Font = ((System.Drawing.Font)(resources.GetObject("DepthValueGarretraRichLabel.Font")));
            this.DepthValueGarretraRichLabel.FontEffectsVisible = true;
            this.DepthValueGarretraRichLabel.HideRichTextBox = false;
            this.DepthValueGarretraRichLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthValueGarretraRichLabel.ImeMode")));
            this.DepthValueGarretraRichLabel.Layouts = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.LayoutEnum.Single;
            this.DepthValueGarretraRichLabel.Location = ((System.Drawing.Point)(resources.GetObject("DepthValueGarretraRichLabel.Location")));
            this.DepthValueGarretraRichLabel.Name = "DepthValueGarretraRichLabel";
            this.DepthValueGarretraRichLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthValueGarretraRichLabel.RightToLeft")));
            this.DepthValueGarretraRichLabel.Size = ((System.Drawing.Size)(resources.GetObject("DepthValueGarretraRichLabel.Size")));
            this.DepthValueGarretraRichLabel.TabIndex = ((int)(resources.GetObject("DepthValueGarretraRichLabel.TabIndex")));
            this.DepthValueGarretraRichLabel.Visible = ((bool)(resources.GetObject("DepthValueGarretraRichLabel.Visible")));
            // 
            // GroupByValueGarretraPlainGroupBox
            // 
            this.GroupByValueGarretraPlainGroupBox.AccessibleDescription = resources.GetString("GroupByValueGarretraPlainGroupBox.AccessibleDescription");
            this.GroupByValueGarretraPlainGroupBox.AccessibleName = resources.GetString("GroupByValueGarretraPlainGroupBox.AccessibleName");
            this.GroupByValueGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Anchor")));
            this.GroupByValueGarretraPlainGroupBox.AutoEnableDisable = false;
            this.GroupByValueGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("GroupByValueGarretraPlainGroupBox.AutoScroll")));
            this.GroupByValueGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraPlainGroupBox.AutoScrollMargin")));
            this.GroupByValueGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraPlainGroupBox.AutoScrollMinSize")));
            this.GroupByValueGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByValueGarretraPlainGroupBox.BackgroundImage")));
            this.GroupByValueGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GroupByValueGarretraPlainGroupBox.Checked = true;
            this.GroupByValueGarretraPlainGroupBox.Controls.Add(this.GroupByValueGarretraRichLabel);
            this.GroupByValueGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Dock")));
            this.GroupByValueGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Enabled")));
            this.GroupByValueGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Font")));
            this.GroupByValueGarretraPlainGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupByValueGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByValueGarretraPlainGroupBox.ImeMode")));
            this.GroupByValueGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Location")));
            this.GroupByValueGarretraPlainGroupBox.Name = "GroupByValueGarretraPlainGroupBox";
            this.GroupByValueGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByValueGarretraPlainGroupBox.RightToLeft")));
            this.GroupByValueGarretraPlainGroupBox.ShowLabel = false;
            this.GroupByValueGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Size")));
            this.GroupByValueGarretraPlainGroupBox.SubLabel = resources.GetString("GroupByValueGarretraPlainGroupBox.SubLabel");
            this.GroupByValueGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("GroupByValueGarretraPlainGroupBox.TabIndex")));
            this.GroupByValueGarretraPlainGroupBox.Text = resources.GetString("GroupByValueGarretraPlainGroupBox.Text");
            this.GroupByValueGarretraPlainGroupBox.ThemesEnabled = true;
            this.GroupByValueGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("GroupByValueGarretraPlainGroupBox.Visible")));
            // 
            // GroupByValueGarretraRichLabel
            // 
            this.GroupByValueGarretraRichLabel.AccessibleDescription = resources.GetString("GroupByValueGarretraRichLabel.AccessibleDescription");
            this.GroupByValueGarretraRichLabel.AccessibleName = resources.GetString("GroupByValueGarretraRichLabel.AccessibleName");
            this.GroupByValueGarretraRichLabel.AllowDefaultValuesOnControls = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.GroupByValueGarretraRichLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByValueGarretraRichLabel.Anchor")));
            this.GroupByValueGarretraRichLabel.AutoScroll = ((bool)(resources.GetObject("GroupByValueGarretraRichLabel.AutoScroll")));
            this.GroupByValueGarretraRichLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraRichLabel.AutoScrollMargin")));
            this.GroupByValueGarretraRichLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraRichLabel.AutoScrollMinSize")));
            this.GroupByValueGarretraRichLabel.BackColor = System.Drawing.SystemColors.Control;
            this.GroupByValueGarretraRichLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByValueGarretraRichLabel.BackgroundImage")));
            this.GroupByValueGarretraRichLabel.DefaultValuesFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.GroupByValueGarretraRichLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByValueGarretraRichLabel.Dock")));
            this.GroupByValueGarretraRichLabel.Enabled = ((bool)(resources.GetObject("GroupByValueGarretraRichLabel.Enabled")));
            this.GroupByValueGarretraRichLabel.Font = ((System.Drawing.Font)(resources.GetObject("GroupByValueGarretraRichLabel.Font")));
            this.GroupByValueGarretraRichLabel.FontEffectsVisible = true;
            this.GroupByValueGarretraRichLabel.HideRichTextBox = false;
            this.GroupByValueGarretraRichLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByValueGarretraRichLabel.ImeMode")));
            this.GroupByValueGarretraRichLabel.Layouts = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.LayoutEnum.Single;
            this.GroupByValueGarretraRichLabel.Location = ((System.Drawing.Point)(resources.GetObject("GroupByValueGarretraRichLabel.Location")));
            this.GroupByValueGarretraRichLabel.Name = "GroupByValueGarretraRichLabel";
            this.GroupByValueGarretraRichLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByValueGarretraRichLabel.RightToLeft")));
            this.GroupByValueGarretraRichLabel.Size = ((System.Drawing.Size)(resources.GetObject("GroupByValueGarretraRichLabel.Size")));
            this.GroupByValueGarretraRichLabel.TabIndex = ((int)(resources.GetObject("GroupByValueGarretraRichLabel.TabIndex")));
            this.GroupByValueGarretraRichLabel.Visible = ((bool)(resources.GetObject("GroupByValueGarretraRichLabel.Visible")));
            // 
            // BarsValueGarretraPlainGroupBox
            // 
            this.BarsValueGarretraPlainGroupBox.AccessibleDescription = resources.GetString("BarsValueGarretraPlainGroupBox.AccessibleDescription");
            this.BarsValueGarretraPlainGroupBox.AccessibleName = resources.GetString("BarsValueGarretraPlainGroupBox.AccessibleName");
            this.BarsValueGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsValueGarretraPlainGroupBox.Anchor")));
            this.BarsValueGarretraPlainGroupBox.AutoEnableDisable = false;
            this.BarsValueGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("BarsValueGarretraPlainGroupBox.AutoScroll")));
            this.BarsValueGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraPlainGroupBox.AutoScrollMargin")));
            this.BarsValueGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraPlainGroupBox.AutoScrollMinSize")));
            this.BarsValueGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsValueGarretraPlainGroupBox.BackgroundImage")));
            this.BarsValueGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BarsValueGarretraPlainGroupBox.Checked = true;
            this.BarsValueGarretraPlainGroupBox.Controls.Add(this.BarsValueGarretraRichLabel);
            this.BarsValueGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsValueGarretraPlainGroupBox.Dock")));
            this.BarsValueGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("BarsValueGarretraPlainGroupBox.Enabled")));
            this.BarsValueGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("BarsValueGarretraPlainGroupBox.Font")));
            this.BarsValueGarretraPlainGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BarsValueGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsValueGarretraPlainGroupBox.ImeMode")));
            this.BarsValueGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("BarsValueGarretraPlainGroupBox.Location")));
            this.BarsValueGarretraPlainGroupBox.Name = "BarsValueGarretraPlainGroupBox";
            this.BarsValueGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsValueGarretraPlainGroupBox.RightToLeft")));
            this.BarsValueGarretraPlainGroupBox.ShowLabel = false;
            this.BarsValueGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraPlainGroupBox.Size")));
            this.BarsValueGarretraPlainGroupBox.SubLabel = resources.GetString("BarsValueGarretraPlainGroupBox.SubLabel");
            this.BarsValueGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("BarsValueGarretraPlainGroupBox.TabIndex")));
            this.BarsValueGarretraPlainGroupBox.Text = resources.GetString("BarsValueGarretraPlainGroupBox.Text");
            this.BarsValueGarretraPlainGroupBox.ThemesEnabled = true;
            this.BarsValueGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("BarsValueGarretraPlainGroupBox.Visible")));
            // 
            // BarsValueGarretraRichLabel
            // 
            this.BarsValueGarretraRichLabel.AccessibleDescription = resources.GetString("BarsValueGarretraRichLabel.AccessibleDescription");
            this.BarsValueGarretraRichLabel.AccessibleName = resources.GetString("BarsValueGarretraRichLabel.AccessibleName");
            this.BarsValueGarretraRichLabel.AllowDefaultValuesOnControls = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.BarsValueGarretraRichLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsValueGarretraRichLabel.Anchor")));
            this.BarsValueGarretraRichLabel.AutoScroll = ((bool)(resources.GetObject("BarsValueGarretraRichLabel.AutoScroll")));
            this.BarsValueGarretraRichLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraRichLabel.AutoScrollMargin")));
            this.BarsValueGarretraRichLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraRichLabel.AutoScrollMinSize")));
            this.BarsValueGarretraRichLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BarsValueGarretraRichLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsValueGarretraRichLabel.BackgroundImage")));
            this.BarsValueGarretraRichLabel.DefaultValuesFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.BarsValueGarretraRichLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsValueGarretraRichLabel.Dock")));
            this.BarsValueGarretraRichLabel.Enabled = ((bool)(resources.GetObject("BarsValueGarretraRichLabel.Enabled")));
            this.BarsValueGarretraRichLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarsValueGarretraRichLabel.Font")));
            this.BarsValueGarretraRichLabel.FontEffectsVisible = true;
            this.BarsValueGarretraRichLabel.HideRichTextBox = false;
            this.BarsValueGarretraRichLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsValueGarretraRichLabel.ImeMode")));
            this.BarsValueGarretraRichLabel.Layouts = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.LayoutEnum.Single;
            this.BarsValueGarretraRichLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarsValueGarretraRichLabel.Location")));
            this.BarsValueGarretraRichLabel.Name = "BarsValueGarretraRichLabel";
            this.BarsValueGarretraRichLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsValueGarretraRichLabel.RightToLeft")));
            this.BarsValueGarretraRichLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarsValueGarretraRichLabel.Size")));
            this.BarsValueGarretraRichLabel.TabIndex = ((int)(resources.GetObject("BarsValueGarretraRichLabel.TabIndex")));
            this.BarsValueGarretraRichLabel.Visible = ((bool)(resources.GetObject("BarsValueGarretraRichLabel.Visible")));
            // 
            // BarHeightOrLengthValueGarretraPlainGroupBox
            // 
            this.BarHeightOrLengthValueGarretraPlainGroupBox.AccessibleDescription = resources.GetString("BarHeightOrLengthValueGarretraPlainGroupBox.AccessibleDescription");
            this.BarHeightOrLengthValueGarretraPlainGroupBox.AccessibleName = resources.GetString("BarHeightOrLengthValueGarretraPlainGroupBox.AccessibleName");
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Anchor")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.AutoEnableDisable = false;
            this.BarHeightOrLengthValueGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.AutoScroll")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.AutoScrollMargin")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.AutoScrollMinSize")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.BackgroundImage")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Checked = true;
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthValueGarretraRichLabel);
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Dock")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Enabled")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Font")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BarHeightOrLengthValueGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.ImeMode")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Location")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Name = "BarHeightOrLengthValueGarretraPlainGroupBox";
            this.BarHeightOrLengthValueGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.RightToLeft")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.ShowLabel = false;
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Size")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.SubLabel = resources.GetString("BarHeightOrLengthValueGarretraPlainGroupBox.SubLabel");
            this.BarHeightOrLengthValueGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.TabIndex")));
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Text = resources.GetString("BarHeightOrLengthValueGarretraPlainGroupBox.Text");
            this.BarHeightOrLengthValueGarretraPlainGroupBox.ThemesEnabled = true;
            this.BarHeightOrLengthValueGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraPlainGroupBox.Visible")));
            // 
            // BarHeightOrLengthValueGarretraRichLabel
            // 
            this.BarHeightOrLengthValueGarretraRichLabel.AccessibleDescription = resources.GetString("BarHeightOrLengthValueGarretraRichLabel.AccessibleDescription");
            this.BarHeightOrLengthValueGarretraRichLabel.AccessibleName = resources.GetString("BarHeightOrLengthValueGarretraRichLabel.AccessibleName");
            this.BarHeightOrLengthValueGarretraRichLabel.AllowDefaultValuesOnControls = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.BarHeightOrLengthValueGarretraRichLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Anchor")));
            this.BarHeightOrLengthValueGarretraRichLabel.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.AutoScroll")));
            this.BarHeightOrLengthValueGarretraRichLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.AutoScrollMargin")));
            this.BarHeightOrLengthValueGarretraRichLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.AutoScrollMinSize")));
            this.BarHeightOrLengthValueGarretraRichLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BarHeightOrLengthValueGarretraRichLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.BackgroundImage")));
            this.BarHeightOrLengthValueGarretraRichLabel.DefaultValuesFlags = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.Background;
            this.BarHeightOrLengthValueGarretraRichLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Dock")));
            this.BarHeightOrLengthValueGarretraRichLabel.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Enabled")));
            this.BarHeightOrLengthValueGarretraRichLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Font")));
            this.BarHeightOrLengthValueGarretraRichLabel.FontEffectsVisible = true;
            this.BarHeightOrLengthValueGarretraRichLabel.HideRichTextBox = false;
            this.BarHeightOrLengthValueGarretraRichLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.ImeMode")));
            this.BarHeightOrLengthValueGarretraRichLabel.Layouts = GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.LayoutEnum.Single;
            this.BarHeightOrLengthValueGarretraRichLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Location")));
            this.BarHeightOrLengthValueGarretraRichLabel.Name = "BarHeightOrLengthValueGarretraRichLabel";
            this.BarHeightOrLengthValueGarretraRichLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.RightToLeft")));
            this.BarHeightOrLengthValueGarretraRichLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Size")));
            this.BarHeightOrLengthValueGarretraRichLabel.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.TabIndex")));
            this.BarHeightOrLengthValueGarretraRichLabel.Visible = ((bool)(resources.GetObject("BarHeightOrLengthValueGarretraRichLabel.Visible")));
            // 
            // EditLabelsDlg
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.StackByValueGarretraPlainGroupBox);
            this.Controls.Add(this.DepthValueGarretraPlainGroupBox);
            this.Controls.Add(this.GroupByValueGarretraPlainGroupBox);
            this.Controls.Add(this.BarsValueGarretraPlainGroupBox);
            this.Controls.Add(this.BarHeightOrLengthValueGarretraPlainGroupBox);
            this.Controls.Add(this.StackByRichButton);
            this.Controls.Add(this.DepthRichButton);
            this.Controls.Add(this.StackByValueGarretraStringEdit);
            this.Controls.Add(this.BarsValueGarretraLabel);
            this.Controls.Add(this.GroupByValueGarretraStringEdit);
            this.Controls.Add(this.StackByGarretraLabel);
            this.Controls.Add(this.DepthGarretraLabel);
            this.Controls.Add(this.GroupByGarretraLabel);
            this.Controls.Add(this.BarsGarretraLabel);
            this.Controls.Add(this.BarHeightOrLengthGarretraLabel);
            this.Controls.Add(this.StackByPictureBox);
            this.Controls.Add(this.DepthPictureBox);
            this.Controls.Add(this.GroupByPictureBox);
            this.Controls.Add(this.BarsPictureBox);
            this.Controls.Add(this.BarHeightOrLengthPictureBox);
            this.Controls.Add(this.SeperatorGarretraPlainGroupBox);
            this.Controls.Add(this.EditLabelsGARRETRALabel);
            this.Controls.Add(this.GroupByValueGarretraLabel);
            this.Controls.Add(this.BarHeightOrLengthValueGarretraLabel);
            this.Controls.Add(this.StackByValueGarretraLabel);
            this.Controls.Add(this.DepthValueGarretraLabel);
            this.Controls.Add(this.GroupByRichButton);
            this.Controls.Add(this.BarsRichButton);
            this.Controls.Add(this.BarHeightOrLengthRichButton);
            this.Controls.Add(this.DepthValueGarretraStringEdit);
            this.Controls.Add(this.BarHeightOrLengthValueGarretraStringEdit);
            this.Controls.Add(this.BarsValueGarretraStringEdit);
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
            this.StackByValueGarretraPlainGroupBox.ResumeLayout(false);
            this.DepthValueGarretraPlainGroupBox.ResumeLayout(false);
            this.GroupByValueGarretraPlainGroupBox.ResumeLayout(false);
            this.BarsValueGarretraPlainGroupBox.ResumeLayout(false);
            this.BarHeightOrLengthValueGarretraPlainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
        /// <summary>
        /// Handles the model changed event. If we need to specialize behavior, this is the place to do so.
        /// </summary>
        protected override void OnModelChanged(EventArgs e)
        {
            // Call the base class first
            base.OnModelChanged(e);
        }

        /// <summary>
        /// Handles the chart direction event.  If the direction is horizontal, we need to change the icons.  If it is vertial we
        /// load the default icons.
        /// </summary>
        protected void BarOrientation_Changed_Wiz(Object sender, StateChangedEventArgs rea)
        {
            // This handler is also called directly with null arguments when the panel is shown,
            // possibly before a model is attached, so it leaves the icons alone when there is
            // none.
            if (Model == null)
                return;

            //Determine the orientation of the chart.
            //If its horizontal
            PropertyBool Properties_HorizontalChart = Model.GetPropertyBool("Properties_HorizontalChart_Wiz");

            // Horizontal: the first row takes the horizontal bar icon at 1 and the bars row the
            // vertical one at 0, while group, depth and stack take the horizontal icons at 2, 3
            // and 4.
            if (Properties_HorizontalChart.Value)
            {
                // Bar Height/Length
                this.BarHeightOrLengthPictureBox.Image = _IconImages.Images[1];   
                // Bars
                this.BarsPictureBox.Image=_IconImages.Images[0];
                // Group By
                this.GroupByPictureBox.Image = _IconImages.Images[2]; 
                // Depth
                this.DepthPictureBox.Image = _IconImages.Images[3]; 
                // Stack By
                this.StackByPictureBox.Image = _IconImages.Images[4]; 
                //Set the value of the label
                BarHeightOrLengthGarretraLabel.Text = Model.Translatable.GetString("BarLength.Label");
            }
            else
            {
                // Vertical: the two bar icons swap back, with 0 on the first row and 1 on the bars
                // row, and group, depth and stack take the plain icons at 6, 7 and 8.
                BarHeightOrLengthPictureBox.Image = _IconImages.Images[0];  
                // Bars
                this.BarsPictureBox.Image=_IconImages.Images[1];
                // Group By
                this.GroupByPictureBox.Image = _IconImages.Images[6]; 
                // Depth
                this.DepthPictureBox.Image = _IconImages.Images[7]; 
                // Stack By
                this.StackByPictureBox.Image = _IconImages.Images[8]; 
                //Set the value of the label
                BarHeightOrLengthGarretraLabel.Text = Model.Translatable.GetString("BarHeight.Label");
            }
        }

        /// <summary>
        /// The method loads the images for chart direction if we need to change them.
        /// </summary>
        private void LoadIconImages()
        {
            // BarOrientation_Changed_Wiz reads images by index, so clearing first keeps the
            // positions fixed if this runs again, and inserting, removing or reordering an Add
            // below changes which icon each row gets.
            _IconImages.Images.Clear();
            // Setting the size before any image is added stores every icon at 24 by 24, matching
            // the size requested from GetIcon.
            _IconImages.ImageSize = new Size(24,24);
            // Positions 0 and 1 are the vertical and horizontal bar icons, used in both
            // orientations.
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_BAR_VERTICAL_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_BAR_HORIZONTAL_32x32,24,24));
            // Positions 2 to 4 are the horizontal group, depth and stack icons.
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_GROUP_HORIZONTAL_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_DEPTH_HORIZONTAL_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_STACK_HORIZONTAL_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_GROUP_VERTICAL_32x32,24,24));
            // Positions 6 to 8 are the plain group, depth and stack icons used for the vertical
            // chart.
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_GROUP_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_DEPTH_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_STACK_32x32,24,24));
            _IconImages.Images.Add(Images.GetIcon(Images.IMAGEID.PIECHARTLABELEDITDLG_STACK_VERTICAL_32x32,24,24));
        }      

		/// <summary>
		/// Fires on both show and hide; work is done only when the panel becomes visible.
		/// </summary>
		void EditLabelsDlg_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				// Null sender and arguments are acceptable here because the handler reads only the
				// model, never its parameters.
				BarOrientation_Changed_Wiz(null, null);
                // Each rich label is forced visible so that ToggleOffRichEditButtons, which acts
                // only on rows whose label reads as visible, puts those rows into collapsed form:
                // string edit shown, group box hidden, button reading "Details >>".
                BarHeightOrLengthValueGarretraRichLabel.Visible = true;
                BarsValueGarretraRichLabel.Visible = true;
                GroupByValueGarretraRichLabel.Visible = true;
                DepthValueGarretraRichLabel.Visible = true;
                StackByValueGarretraRichLabel.Visible = true;
                ToggleOffRichEditButtons();
			}
		}

        /// <summary>
        /// Expands this row if its rich label is hidden and collapses it otherwise. For example,
        /// with the Bars row expanded, a click here first collapses Bars, then shows the stack by
        /// rich label and group box and hides its string edit.
        /// </summary>
        private void StackByRichButton_Click(object sender, EventArgs e)
        {
            if (!StackByValueGarretraRichLabel.Visible)
            {
                // Collapsing the other rows first keeps at most one row expanded. It runs before
                // this row's label is shown, so it cannot undo this expansion.
                ToggleOffRichEditButtons();
                StackByValueGarretraRichLabel.Visible = true;
                StackByValueGarretraPlainGroupBox.Visible = true;
                StackByValueGarretraStringEdit.Visible = false;
                StackByRichButton.Text = "Details <<";
            }
            else
            {
                // Collapsing restores the string edit and hides the rich label together with its
                // group box.
                StackByValueGarretraRichLabel.Visible = false;
                StackByValueGarretraPlainGroupBox.Visible = false;
                StackByValueGarretraStringEdit.Visible = true;
                StackByRichButton.Text = "Details >>";
            }
        }

        /// <summary>
        /// Same expand-or-collapse toggle as StackByRichButton_Click, applied to the depth row.
        /// </summary>
        private void DepthRichButton_Click(object sender, EventArgs e)
        {
            if (!DepthValueGarretraRichLabel.Visible)
            {
                ToggleOffRichEditButtons();
                DepthValueGarretraRichLabel.Visible = true;
                DepthValueGarretraPlainGroupBox.Visible = true;
                DepthValueGarretraStringEdit.Visible = false;
                DepthRichButton.Text = "Details <<";
            }
            else
            {
                DepthValueGarretraRichLabel.Visible = false;
                DepthValueGarretraPlainGroupBox.Visible = false;
                DepthValueGarretraStringEdit.Visible = true;
                DepthRichButton.Text = "Details >>";
            }
        }

        /// <summary>
        /// Same expand-or-collapse toggle as StackByRichButton_Click, applied to the group by row.
        /// </summary>
        private void GroupByRichButton_Click(object sender, EventArgs e)
        {
            if (!GroupByValueGarretraRichLabel.Visible)
            {
                ToggleOffRichEditButtons();
                GroupByValueGarretraRichLabel.Visible = true;
                GroupByValueGarretraPlainGroupBox.Visible = true;
                GroupByValueGarretraStringEdit.Visible = false;
                GroupByRichButton.Text = "Details <<";
            }
            else
            {
                GroupByValueGarretraRichLabel.Visible = false;
                GroupByValueGarretraPlainGroupBox.Visible = false;
                GroupByValueGarretraStringEdit.Visible = true;
                GroupByRichButton.Text = "Details >>";
            }
        }

        /// <summary>
        /// Same expand-or-collapse toggle as StackByRichButton_Click, applied to the bars row.
        /// </summary>
        private void BarsRichButton_Click(object sender, EventArgs e)
        {
            if (!BarsValueGarretraRichLabel.Visible)
            {
                ToggleOffRichEditButtons();
                BarsValueGarretraRichLabel.Visible = true;
                BarsValueGarretraPlainGroupBox.Visible = true;
                BarsValueGarretraStringEdit.Visible = false;
                BarsRichButton.Text = "Details <<";
            }
            else
            {
                BarsValueGarretraRichLabel.Visible = false;
                BarsValueGarretraPlainGroupBox.Visible = false;
                BarsValueGarretraStringEdit.Visible = true;
                BarsRichButton.Text = "Details >>";
            }
        }

        /// <summary>
        /// Same expand-or-collapse toggle as StackByRichButton_Click, applied to the bar height or
        /// length row.
        /// </summary>
        private void BarHeightOrLengthRichButton_Click(object sender, EventArgs e)
        {
            if (!BarHeightOrLengthValueGarretraRichLabel.Visible)
            {
                ToggleOffRichEditButtons();
                BarHeightOrLengthValueGarretraRichLabel.Visible = true;
                BarHeightOrLengthValueGarretraPlainGroupBox.Visible = true;
                BarHeightOrLengthValueGarretraStringEdit.Visible = false;
                BarHeightOrLengthRichButton.Text = "Details <<";
            }
            else
            {
                BarHeightOrLengthValueGarretraRichLabel.Visible = false;
                BarHeightOrLengthValueGarretraPlainGroupBox.Visible = false;
                BarHeightOrLengthValueGarretraStringEdit.Visible = true;
                BarHeightOrLengthRichButton.Text = "Details >>";
            }
        }

        /// <summary>
        /// Collapses every row whose rich label reads as visible and leaves the other rows
        /// untouched, so it can be called in any state. In WinForms a child's Visible reads false
        /// while its parent is hidden, so each check also depends on the row's group box being
        /// shown.
        /// </summary>
        private void ToggleOffRichEditButtons()
        {
            // The five blocks are independent, so several can run in one call when several labels
            // read as visible, as after EditLabelsDlg_VisibleChanged forces them all on.
            if (BarHeightOrLengthValueGarretraRichLabel.Visible)
            {
                BarHeightOrLengthValueGarretraRichLabel.Visible = false;
                BarHeightOrLengthValueGarretraPlainGroupBox.Visible = false;
                BarHeightOrLengthValueGarretraStringEdit.Visible = true;
                BarHeightOrLengthRichButton.Text = "Details >>";
            }

            if (BarsValueGarretraRichLabel.Visible)
            {
                BarsValueGarretraRichLabel.Visible = false;
                BarsValueGarretraPlainGroupBox.Visible = false;
                BarsValueGarretraStringEdit.Visible = true;
                BarsRichButton.Text = "Details >>";
            }

            if (GroupByValueGarretraRichLabel.Visible)
            {
                GroupByValueGarretraRichLabel.Visible = false;
                GroupByValueGarretraPlainGroupBox.Visible = false;
                GroupByValueGarretraStringEdit.Visible = true;
                GroupByRichButton.Text = "Details >>";
            }

            if (DepthValueGarretraRichLabel.Visible)
            {
                DepthValueGarretraRichLabel.Visible = false;
                DepthValueGarretraPlainGroupBox.Visible = false;
                DepthValueGarretraStringEdit.Visible = true;
                DepthRichButton.Text = "Details >>";
            }

            if (StackByValueGarretraRichLabel.Visible)
            {
                StackByValueGarretraRichLabel.Visible = false;
                StackByValueGarretraPlainGroupBox.Visible = false;
                StackByValueGarretraStringEdit.Visible = true;
                StackByRichButton.Text = "Details >>";
            }
        }
    }
}
