/*
 * Sets up part of the parameter editor dialog, reading each control's layout and text from the
 * form's resources and hooking change events to handlers.
 */
#region Using Directives

using System; 
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

using log4net;

using GARRETRA.Shared.AddIns;
using GARRETRA.Shared.Utilities;
using GARRETRA.EG.Utilities;

#endregion

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs 
{
	internal partial class ParameterEditor : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Each value is cast from a resource entry, so a missing or wrongly typed entry throws
		/// here.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ParameterEditor));
			// 
			// ckbxUseMaxSelections
			// 
			this.ckbxUseMaxSelections.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxUseMaxSelections.Dock")));
			this.ckbxUseMaxSelections.Enabled = ((bool)(resources.GetObject("ckbxUseMaxSelections.Enabled")));
			this.ckbxUseMaxSelections.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxUseMaxSelections.FlatStyle")));
			this.ckbxUseMaxSelections.Font = ((System.Drawing.Font)(resources.GetObject("ckbxUseMaxSelections.Font")));
			this.ckbxUseMaxSelections.Image = ((System.Drawing.Image)(resources.GetObject("ckbxUseMaxSelections.Image")));
			this.ckbxUseMaxSelections.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseMaxSelections.ImageAlign")));
			this.ckbxUseMaxSelections.ImageIndex = ((int)(resources.GetObject("ckbxUseMaxSelections.ImageIndex")));
			this.ckbxUseMaxSelections.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxUseMaxSelections.ImeMode")));
			this.ckbxUseMaxSelections.Location = ((System.Drawing.Point)(resources.GetObject("ckbxUseMaxSelections.Location")));
			this.ckbxUseMaxSelections.Name = "ckbxUseMaxSelections";
			this.ckbxUseMaxSelections.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxUseMaxSelections.RightToLeft")));
			this.ckbxUseMaxSelections.Size = ((System.Drawing.Size)(resources.GetObject("ckbxUseMaxSelections.Size")));
			this.ckbxUseMaxSelections.TabIndex = ((int)(resources.GetObject("ckbxUseMaxSelections.TabIndex")));
			this.ckbxUseMaxSelections.Text = resources.GetString("ckbxUseMaxSelections.Text");
			this.ckbxUseMaxSelections.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseMaxSelections.TextAlign")));
			this.ckbxUseMaxSelections.Visible = ((bool)(resources.GetObject("ckbxUseMaxSelections.Visible")));
			this.ckbxUseMaxSelections.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
			// 
			// txtMinSelections
			// 
			this.txtMinSelections.AccessibleDescription = resources.GetString("txtMinSelections.AccessibleDescription");
			this.txtMinSelections.AccessibleName = resources.GetString("txtMinSelections.AccessibleName");
			this.txtMinSelections.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMinSelections.Anchor")));
			this.txtMinSelections.AutoSize = ((bool)(resources.GetObject("txtMinSelections.AutoSize")));
			this.txtMinSelections.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMinSelections.BackgroundImage")));
			this.txtMinSelections.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMinSelections.Dock")));
			this.txtMinSelections.Enabled = ((bool)(resources.GetObject("txtMinSelections.Enabled")));
			this.txtMinSelections.Font = ((System.Drawing.Font)(resources.GetObject("txtMinSelections.Font")));
			this.txtMinSelections.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMinSelections.ImeMode")));
			this.txtMinSelections.Location = ((System.Drawing.Point)(resources.GetObject("txtMinSelections.Location")));
			this.txtMinSelections.MaxLength = ((int)(resources.GetObject("txtMinSelections.MaxLength")));
			this.txtMinSelections.Multiline = ((bool)(resources.GetObject("txtMinSelections.Multiline")));
			this.txtMinSelections.Name = "txtMinSelections";
			this.txtMinSelections.PasswordChar = ((char)(resources.GetObject("txtMinSelections.PasswordChar")));
			this.txtMinSelections.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMinSelections.RightToLeft")));
			this.txtMinSelections.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMinSelections.ScrollBars")));
			this.txtMinSelections.Size = ((System.Drawing.Size)(resources.GetObject("txtMinSelections.Size")));
			this.txtMinSelections.TabIndex = ((int)(resources.GetObject("txtMinSelections.TabIndex")));
			this.txtMinSelections.Text = resources.GetString("txtMinSelections.Text");
			this.txtMinSelections.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMinSelections.TextAlign")));
			this.txtMinSelections.Visible = ((bool)(resources.GetObject("txtMinSelections.Visible")));
			this.txtMinSelections.WordWrap = ((bool)(resources.GetObject("txtMinSelections.WordWrap")));
			// 
			// btnLoadValues
			// 
			this.btnLoadValues.AccessibleDescription = resources.GetString("btnLoadValues.AccessibleDescription");
			this.btnLoadValues.AccessibleName = resources.GetString("btnLoadValues.AccessibleName");
			this.btnLoadValues.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnLoadValues.Anchor")));
			this.btnLoadValues.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("btnLoadValues.Appearance")));
			this.btnLoadValues.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoadValues.BackgroundImage")));
			this.btnLoadValues.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLoadValues.CheckAlign")));
			this.btnLoadValues.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnLoadValues.Dock")));
			this.btnLoadValues.Enabled = ((bool)(resources.GetObject("btnLoadValues.Enabled")));
			this.btnLoadValues.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnLoadValues.FlatStyle")));
			this.btnLoadValues.Font = ((System.Drawing.Font)(resources.GetObject("btnLoadValues.Font")));
			this.btnLoadValues.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadValues.Image")));
			this.btnLoadValues.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLoadValues.ImageAlign")));
			this.btnLoadValues.ImageIndex = ((int)(resources.GetObject("btnLoadValues.ImageIndex")));
			this.btnLoadValues.ImageList = this.ilistTinyArrow;
			this.btnLoadValues.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnLoadValues.ImeMode")));
			this.btnLoadValues.Location = ((System.Drawing.Point)(resources.GetObject("btnLoadValues.Location")));
			this.btnLoadValues.Name = "btnLoadValues";
			this.btnLoadValues.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnLoadValues.RightToLeft")));
			this.btnLoadValues.Size = ((System.Drawing.Size)(resources.GetObject("btnLoadValues.Size")));
			this.btnLoadValues.TabIndex = ((int)(resources.GetObject("btnLoadValues.TabIndex")));
			this.btnLoadValues.Text = resources.GetString("btnLoadValues.Text");
			this.btnLoadValues.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLoadValues.TextAlign")));
			this.btnLoadValues.Visible = ((bool)(resources.GetObject("btnLoadValues.Visible")));
			this.btnLoadValues.CheckedChanged += new System.EventHandler(this.btnLoadValues_CheckedChanged);
			// 
			// ilistTinyArrow
			// 
			this.ilistTinyArrow.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilistTinyArrow.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilistTinyArrow.ImageSize")));
			this.ilistTinyArrow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilistTinyArrow.ImageStream")));
			this.ilistTinyArrow.TransparentColor = System.Drawing.Color.White;
			// 
			// gbxVerticalLineInEnumeratedListGroup
			// 
			this.gbxVerticalLineInEnumeratedListGroup.AccessibleDescription = resources.GetString("gbxVerticalLineInEnumeratedListGroup.AccessibleDescription");
			this.gbxVerticalLineInEnumeratedListGroup.AccessibleName = resources.GetString("gbxVerticalLineInEnumeratedListGroup.AccessibleName");
			this.gbxVerticalLineInEnumeratedListGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Anchor")));
			this.gbxVerticalLineInEnumeratedListGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.BackgroundImage")));
			this.gbxVerticalLineInEnumeratedListGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Dock")));
			this.gbxVerticalLineInEnumeratedListGroup.Enabled = ((bool)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Enabled")));
			this.gbxVerticalLineInEnumeratedListGroup.Font = ((System.Drawing.Font)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Font")));
			this.gbxVerticalLineInEnumeratedListGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.ImeMode")));
			this.gbxVerticalLineInEnumeratedListGroup.Location = ((System.Drawing.Point)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Location")));
			this.gbxVerticalLineInEnumeratedListGroup.Name = "gbxVerticalLineInEnumeratedListGroup";
			this.gbxVerticalLineInEnumeratedListGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.RightToLeft")));
			this.gbxVerticalLineInEnumeratedListGroup.Size = ((System.Drawing.Size)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Size")));
			this.gbxVerticalLineInEnumeratedListGroup.TabIndex = ((int)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.TabIndex")));
			this.gbxVerticalLineInEnumeratedListGroup.TabStop = false;
			this.gbxVerticalLineInEnumeratedListGroup.Text = resources.GetString("gbxVerticalLineInEnumeratedListGroup.Text");
			this.gbxVerticalLineInEnumeratedListGroup.Visible = ((bool)(resources.GetObject("gbxVerticalLineInEnumeratedListGroup.Visible")));
			// 
			// rbtnAllowMultipleSelections
			// 
			this.rbtnAllowMultipleSelections.AccessibleDescription = resources.GetString("rbtnAllowMultipleSelections.AccessibleDescription");
			this.rbtnAllowMultipleSelections.AccessibleName = resources.GetString("rbtnAllowMultipleSelections.AccessibleName");
			this.rbtnAllowMultipleSelections.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbtnAllowMultipleSelections.Anchor")));
			this.rbtnAllowMultipleSelections.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbtnAllowMultipleSelections.Appearance")));
			this.rbtnAllowMultipleSelections.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbtnAllowMultipleSelections.BackgroundImage")));
			this.rbtnAllowMultipleSelections.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnAllowMultipleSelections.CheckAlign")));
			this.rbtnAllowMultipleSelections.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbtnAllowMultipleSelections.Dock")));
			this.rbtnAllowMultipleSelections.Enabled = ((bool)(resources.GetObject("rbtnAllowMultipleSelections.Enabled")));
			this.rbtnAllowMultipleSelections.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbtnAllowMultipleSelections.FlatStyle")));
			this.rbtnAllowMultipleSelections.Font = ((System.Drawing.Font)(resources.GetObject("rbtnAllowMultipleSelections.Font")));
			this.rbtnAllowMultipleSelections.Image = ((System.Drawing.Image)(resources.GetObject("rbtnAllowMultipleSelections.Image")));
			this.rbtnAllowMultipleSelections.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnAllowMultipleSelections.ImageAlign")));
			this.rbtnAllowMultipleSelections.ImageIndex = ((int)(resources.GetObject("rbtnAllowMultipleSelections.ImageIndex")));
			this.rbtnAllowMultipleSelections.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbtnAllowMultipleSelections.ImeMode")));
			this.rbtnAllowMultipleSelections.Location = ((System.Drawing.Point)(resources.GetObject("rbtnAllowMultipleSelections.Location")));
			this.rbtnAllowMultipleSelections.Name = "rbtnAllowMultipleSelections";
			this.rbtnAllowMultipleSelections.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbtnAllowMultipleSelections.RightToLeft")));
			this.rbtnAllowMultipleSelections.Size = ((System.Drawing.Size)(resources.GetObject("rbtnAllowMultipleSelections.Size")));
			this.rbtnAllowMultipleSelections.TabIndex = ((int)(resources.GetObject("rbtnAllowMultipleSelections.TabIndex")));
			this.rbtnAllowMultipleSelections.Text = resources.GetString("rbtnAllowMultipleSelections.Text");
			this.rbtnAllowMultipleSelections.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnAllowMultipleSelections.TextAlign")));
			this.rbtnAllowMultipleSelections.Visible = ((bool)(resources.GetObject("rbtnAllowMultipleSelections.Visible")));
			this.rbtnAllowMultipleSelections.CheckedChanged += new System.EventHandler(this.rbtnAllowMultipleSelections_CheckedChanged);
			// 
			// rbtnSingleSelection
			// 
			this.rbtnSingleSelection.AccessibleDescription = resources.GetString("rbtnSingleSelection.AccessibleDescription");
			this.rbtnSingleSelection.AccessibleName = resources.GetString("rbtnSingleSelection.AccessibleName");
			this.rbtnSingleSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbtnSingleSelection.Anchor")));
			this.rbtnSingleSelection.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbtnSingleSelection.Appearance")));
			this.rbtnSingleSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbtnSingleSelection.BackgroundImage")));
			this.rbtnSingleSelection.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnSingleSelection.CheckAlign")));
			this.rbtnSingleSelection.Checked = true;
			this.rbtnSingleSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbtnSingleSelection.Dock")));
			this.rbtnSingleSelection.Enabled = ((bool)(resources.GetObject("rbtnSingleSelection.Enabled")));
			this.rbtnSingleSelection.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbtnSingleSelection.FlatStyle")));
			this.rbtnSingleSelection.Font = ((System.Drawing.Font)(resources.GetObject("rbtnSingleSelection.Font")));
			this.rbtnSingleSelection.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSingleSelection.Image")));
			this.rbtnSingleSelection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnSingleSelection.ImageAlign")));
			this.rbtnSingleSelection.ImageIndex = ((int)(resources.GetObject("rbtnSingleSelection.ImageIndex")));
			this.rbtnSingleSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbtnSingleSelection.ImeMode")));
			this.rbtnSingleSelection.Location = ((System.Drawing.Point)(resources.GetObject("rbtnSingleSelection.Location")));
			this.rbtnSingleSelection.Name = "rbtnSingleSelection";
			this.rbtnSingleSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbtnSingleSelection.RightToLeft")));
			this.rbtnSingleSelection.Size = ((System.Drawing.Size)(resources.GetObject("rbtnSingleSelection.Size")));
			this.rbtnSingleSelection.TabIndex = ((int)(resources.GetObject("rbtnSingleSelection.TabIndex")));
			this.rbtnSingleSelection.TabStop = true;
			this.rbtnSingleSelection.Text = resources.GetString("rbtnSingleSelection.Text");
			this.rbtnSingleSelection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnSingleSelection.TextAlign")));
			this.rbtnSingleSelection.Visible = ((bool)(resources.GetObject("rbtnSingleSelection.Visible")));
			this.rbtnSingleSelection.CheckedChanged += new System.EventHandler(this.rbtnSingleSelection_CheckedChanged);
			// 
			// label9
			// 
			this.label9.AccessibleDescription = resources.GetString("label9.AccessibleDescription");
			this.label9.AccessibleName = resources.GetString("label9.AccessibleName");
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
			this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
			this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
			this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
			this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
			this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
			this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
			this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
			this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
			this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
			this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
			this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
			this.label9.Text = resources.GetString("label9.Text");
			this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
			this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
			// 
			// label8
			// 
			this.label8.AccessibleDescription = resources.GetString("label8.AccessibleDescription");
			this.label8.AccessibleName = resources.GetString("label8.AccessibleName");
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
			this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
			this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
			this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
			this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
			this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
			this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
			this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
			this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
			this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
			this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
			this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
			this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
			// 
			// enumeratedValuesGrid
			// 
			this.enumeratedValuesGrid.AccessibleDescription = resources.GetString("enumeratedValuesGrid.AccessibleDescription");
			this.enumeratedValuesGrid.AccessibleName = resources.GetString("enumeratedValuesGrid.AccessibleName");
			this.enumeratedValuesGrid.AllowNavigation = false;
			this.enumeratedValuesGrid.AllowSorting = false;
			this.enumeratedValuesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("enumeratedValuesGrid.Anchor")));
			this.enumeratedValuesGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("enumeratedValuesGrid.BackgroundImage")));
			this.enumeratedValuesGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("enumeratedValuesGrid.CaptionFont")));
			this.enumeratedValuesGrid.CaptionText = resources.GetString("enumeratedValuesGrid.CaptionText");
			this.enumeratedValuesGrid.CaptionVisible = false;
			this.enumeratedValuesGrid.DataMember = "EnumeratedData";
			this.enumeratedValuesGrid.DataSource = this.enumeratedDataSet1;
			this.enumeratedValuesGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("enumeratedValuesGrid.Dock")));
			this.enumeratedValuesGrid.Enabled = ((bool)(resources.GetObject("enumeratedValuesGrid.Enabled")));
			this.enumeratedValuesGrid.Font = ((System.Drawing.Font)(resources.GetObject("enumeratedValuesGrid.Font")));
			this.enumeratedValuesGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.enumeratedValuesGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("enumeratedValuesGrid.ImeMode")));
			this.enumeratedValuesGrid.Location = ((System.Drawing.Point)(resources.GetObject("enumeratedValuesGrid.Location")));
			this.enumeratedValuesGrid.Name = "enumeratedValuesGrid";
			this.enumeratedValuesGrid.ParentRowsVisible = false;
			this.enumeratedValuesGrid.PreferredColumnWidth = 107;
			this.enumeratedValuesGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("enumeratedValuesGrid.RightToLeft")));
			this.enumeratedValuesGrid.RowHeaderWidth = 30;
			this.enumeratedValuesGrid.Size = ((System.Drawing.Size)(resources.GetObject("enumeratedValuesGrid.Size")));
			this.enumeratedValuesGrid.TabIndex = ((int)(resources.GetObject("enumeratedValuesGrid.TabIndex")));
			this.enumeratedValuesGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																											  this.dataGridTableStyle1});
			this.enumeratedValuesGrid.Visible = ((bool)(resources.GetObject("enumeratedValuesGrid.Visible")));
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.enumeratedValuesGrid;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2});
			this.dataGridTableStyle1.HeaderFont = ((System.Drawing.Font)(resources.GetObject("dataGridTableStyle1.HeaderFont")));
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "EnumeratedData";
			this.dataGridTableStyle1.PreferredColumnWidth = ((int)(resources.GetObject("dataGridTableStyle1.PreferredColumnWidth")));
			this.dataGridTableStyle1.PreferredRowHeight = ((int)(resources.GetObject("dataGridTableStyle1.PreferredRowHeight")));
			this.dataGridTableStyle1.RowHeaderWidth = ((int)(resources.GetObject("dataGridTableStyle1.RowHeaderWidth")));
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dataGridTextBoxColumn1.Alignment")));
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = resources.GetString("dataGridTextBoxColumn1.HeaderText");
			this.dataGridTextBoxColumn1.MappingName = resources.GetString("dataGridTextBoxColumn1.MappingName");
			this.dataGridTextBoxColumn1.NullText = resources.GetString("dataGridTextBoxColumn1.NullText");
			this.dataGridTextBoxColumn1.Width = ((int)(resources.GetObject("dataGridTextBoxColumn1.Width")));
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dataGridTextBoxColumn2.Alignment")));
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = resources.GetString("dataGridTextBoxColumn2.HeaderText");
			this.dataGridTextBoxColumn2.MappingName = resources.GetString("dataGridTextBoxColumn2.MappingName");
			this.dataGridTextBoxColumn2.NullText = resources.GetString("dataGridTextBoxColumn2.NullText");
			this.dataGridTextBoxColumn2.Width = ((int)(resources.GetObject("dataGridTextBoxColumn2.Width")));
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
			this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
			this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
			this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
			this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
			this.btnDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDelete.FlatStyle")));
			this.btnDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnDelete.Font")));
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.ImageAlign")));
			this.btnDelete.ImageIndex = ((int)(resources.GetObject("btnDelete.ImageIndex")));
			this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
			this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
			this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
			this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
			this.btnDelete.Text = resources.GetString("btnDelete.Text");
			this.btnDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.TextAlign")));
			this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// ckbxAllowAdditionalValues
			// 
			this.ckbxAllowAdditionalValues.AccessibleDescription = resources.GetString("ckbxAllowAdditionalValues.AccessibleDescription");
			this.ckbxAllowAdditionalValues.AccessibleName = resources.GetString("ckbxAllowAdditionalValues.AccessibleName");
			this.ckbxAllowAdditionalValues.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxAllowAdditionalValues.Anchor")));
			this.ckbxAllowAdditionalValues.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxAllowAdditionalValues.Appearance")));
			this.ckbxAllowAdditionalValues.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxAllowAdditionalValues.BackgroundImage")));
			this.ckbxAllowAdditionalValues.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxAllowAdditionalValues.CheckAlign")));
			this.ckbxAllowAdditionalValues.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxAllowAdditionalValues.Dock")));
			this.ckbxAllowAdditionalValues.Enabled = ((bool)(resources.GetObject("ckbxAllowAdditionalValues.Enabled")));
			this.ckbxAllowAdditionalValues.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxAllowAdditionalValues.FlatStyle")));
			this.ckbxAllowAdditionalValues.Font = ((System.Drawing.Font)(resources.GetObject("ckbxAllowAdditionalValues.Font")));
			this.ckbxAllowAdditionalValues.Image = ((System.Drawing.Image)(resources.GetObject("ckbxAllowAdditionalValues.Image")));
			this.ckbxAllowAdditionalValues.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxAllowAdditionalValues.ImageAlign")));
			this.ckbxAllowAdditionalValues.ImageIndex = ((int)(resources.GetObject("ckbxAllowAdditionalValues.ImageIndex")));
			this.ckbxAllowAdditionalValues.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxAllowAdditionalValues.ImeMode")));
			this.ckbxAllowAdditionalValues.Location = ((System.Drawing.Point)(resources.GetObject("ckbxAllowAdditionalValues.Location")));
			this.ckbxAllowAdditionalValues.Name = "ckbxAllowAdditionalValues";
			this.ckbxAllowAdditionalValues.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxAllowAdditionalValues.RightToLeft")));
			this.ckbxAllowAdditionalValues.Size = ((System.Drawing.Size)(resources.GetObject("ckbxAllowAdditionalValues.Size")));
			this.ckbxAllowAdditionalValues.TabIndex = ((int)(resources.GetObject("ckbxAllowAdditionalValues.TabIndex")));
			this.ckbxAllowAdditionalValues.Text = resources.GetString("ckbxAllowAdditionalValues.Text");
			this.ckbxAllowAdditionalValues.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxAllowAdditionalValues.TextAlign")));
			this.ckbxAllowAdditionalValues.Visible = ((bool)(resources.GetObject("ckbxAllowAdditionalValues.Visible")));
			this.ckbxAllowAdditionalValues.CheckedChanged += new System.EventHandler(this.ckbxAllowAdditionalValues_CheckedChanged);
			// 
			// gbxIntegerRange
			// 
			this.gbxIntegerRange.AccessibleDescription = resources.GetString("gbxIntegerRange.AccessibleDescription");
			this.gbxIntegerRange.AccessibleName = resources.GetString("gbxIntegerRange.AccessibleName");
			this.gbxIntegerRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxIntegerRange.Anchor")));
			this.gbxIntegerRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxIntegerRange.BackgroundImage")));
			this.gbxIntegerRange.Controls.Add(this.ckbxUseIntRangeIncrement);
			this.gbxIntegerRange.Controls.Add(this.ckbxUseIntRangeMax);
			this.gbxIntegerRange.Controls.Add(this.ckbxUseIntRangeMin);
			this.gbxIntegerRange.Controls.Add(this.txtIntegerRangeIncr);
			this.gbxIntegerRange.Controls.Add(this.txtIntegerRangeMin);
			this.gbxIntegerRange.Controls.Add(this.txtIntegerRangeMax);
			this.gbxIntegerRange.Controls.Add(this.label17);
			this.gbxIntegerRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxIntegerRange.Dock")));
			this.gbxIntegerRange.Enabled = ((bool)(resources.GetObject("gbxIntegerRange.Enabled")));
			this.gbxIntegerRange.Font = ((System.Drawing.Font)(resources.GetObject("gbxIntegerRange.Font")));
			this.gbxIntegerRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxIntegerRange.ImeMode")));
			this.gbxIntegerRange.Location = ((System.Drawing.Point)(resources.GetObject("gbxIntegerRange.Location")));
			this.gbxIntegerRange.Name = "gbxIntegerRange";
			this.gbxIntegerRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxIntegerRange.RightToLeft")));
			this.gbxIntegerRange.Size = ((System.Drawing.Size)(resources.GetObject("gbxIntegerRange.Size")));
			this.gbxIntegerRange.TabIndex = ((int)(resources.GetObject("gbxIntegerRange.TabIndex")));
			this.gbxIntegerRange.TabStop = false;
			this.gbxIntegerRange.Text = resources.GetString("gbxIntegerRange.Text");
			this.gbxIntegerRange.Visible = ((bool)(resources.GetObject("gbxIntegerRange.Visible")));
			// 
			// ckbxUseIntRangeIncrement
			// 
			this.ckbxUseIntRangeIncrement.AccessibleDescription = resources.GetString("ckbxUseIntRangeIncrement.AccessibleDescription");
			this.ckbxUseIntRangeIncrement.AccessibleName = resources.GetString("ckbxUseIntRangeIncrement.AccessibleName");
			this.ckbxUseIntRangeIncrement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxUseIntRangeIncrement.Anchor")));
			this.ckbxUseIntRangeIncrement.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxUseIntRangeIncrement.Appearance")));
			this.ckbxUseIntRangeIncrement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxUseIntRangeIncrement.BackgroundImage")));
			this.ckbxUseIntRangeIncrement.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeIncrement.CheckAlign")));
			this.ckbxUseIntRangeIncrement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxUseIntRangeIncrement.Dock")));
			this.ckbxUseIntRangeIncrement.Enabled = ((bool)(resources.GetObject("ckbxUseIntRangeIncrement.Enabled")));
			this.ckbxUseIntRangeIncrement.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxUseIntRangeIncrement.FlatStyle")));
			this.ckbxUseIntRangeIncrement.Font = ((System.Drawing.Font)(resources.GetObject("ckbxUseIntRangeIncrement.Font")));
			this.ckbxUseIntRangeIncrement.Image = ((System.Drawing.Image)(resources.GetObject("ckbxUseIntRangeIncrement.Image")));
			this.ckbxUseIntRangeIncrement.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeIncrement.ImageAlign")));
			this.ckbxUseIntRangeIncrement.ImageIndex = ((int)(resources.GetObject("ckbxUseIntRangeIncrement.ImageIndex")));
			this.ckbxUseIntRangeIncrement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxUseIntRangeIncrement.ImeMode")));
			this.ckbxUseIntRangeIncrement.Location = ((System.Drawing.Point)(resources.GetObject("ckbxUseIntRangeIncrement.Location")));
			this.ckbxUseIntRangeIncrement.Name = "ckbxUseIntRangeIncrement";
			this.ckbxUseIntRangeIncrement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxUseIntRangeIncrement.RightToLeft")));
			this.ckbxUseIntRangeIncrement.Size = ((System.Drawing.Size)(resources.GetObject("ckbxUseIntRangeIncrement.Size")));
			this.ckbxUseIntRangeIncrement.TabIndex = ((int)(resources.GetObject("ckbxUseIntRangeIncrement.TabIndex")));
			this.ckbxUseIntRangeIncrement.Text = resources.GetString("ckbxUseIntRangeIncrement.Text");
			this.ckbxUseIntRangeIncrement.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeIncrement.TextAlign")));
			this.ckbxUseIntRangeIncrement.Visible = ((bool)(resources.GetObject("ckbxUseIntRangeIncrement.Visible")));
			this.ckbxUseIntRangeIncrement.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
			// 
			// ckbxUseIntRangeMax
			// 
			this.ckbxUseIntRangeMax.AccessibleDescription = resources.GetString("ckbxUseIntRangeMax.AccessibleDescription");
			this.ckbxUseIntRangeMax.AccessibleName = resources.GetString("ckbxUseIntRangeMax.AccessibleName");
			this.ckbxUseIntRangeMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxUseIntRangeMax.Anchor")));
			this.ckbxUseIntRangeMax.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxUseIntRangeMax.Appearance")));
			this.ckbxUseIntRangeMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxUseIntRangeMax.BackgroundImage")));
			this.ckbxUseIntRangeMax.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeMax.CheckAlign")));
			this.ckbxUseIntRangeMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxUseIntRangeMax.Dock")));
			this.ckbxUseIntRangeMax.Enabled = ((bool)(resources.GetObject("ckbxUseIntRangeMax.Enabled")));
			this.ckbxUseIntRangeMax.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxUseIntRangeMax.FlatStyle")));
			this.ckbxUseIntRangeMax.Font = ((System.Drawing.Font)(resources.GetObject("ckbxUseIntRangeMax.Font")));
			this.ckbxUseIntRangeMax.Image = ((System.Drawing.Image)(resources.GetObject("ckbxUseIntRangeMax.Image")));
			this.ckbxUseIntRangeMax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeMax.ImageAlign")));
			this.ckbxUseIntRangeMax.ImageIndex = ((int)(resources.GetObject("ckbxUseIntRangeMax.ImageIndex")));
			this.ckbxUseIntRangeMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxUseIntRangeMax.ImeMode")));
			this.ckbxUseIntRangeMax.Location = ((System.Drawing.Point)(resources.GetObject("ckbxUseIntRangeMax.Location")));
			this.ckbxUseIntRangeMax.Name = "ckbxUseIntRangeMax";
			this.ckbxUseIntRangeMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxUseIntRangeMax.RightToLeft")));
			this.ckbxUseIntRangeMax.Size = ((System.Drawing.Size)(resources.GetObject("ckbxUseIntRangeMax.Size")));
			this.ckbxUseIntRangeMax.TabIndex = ((int)(resources.GetObject("ckbxUseIntRangeMax.TabIndex")));
			this.ckbxUseIntRangeMax.Text = resources.GetString("ckbxUseIntRangeMax.Text");
			this.ckbxUseIntRangeMax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeMax.TextAlign")));
			this.ckbxUseIntRangeMax.Visible = ((bool)(resources.GetObject("ckbxUseIntRangeMax.Visible")));
			this.ckbxUseIntRangeMax.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
			// 
			// ckbxUseIntRangeMin
			// 
			this.ckbxUseIntRangeMin.AccessibleDescription = resources.GetString("ckbxUseIntRangeMin.AccessibleDescription");
			this.ckbxUseIntRangeMin.AccessibleName = resources.GetString("ckbxUseIntRangeMin.AccessibleName");
			this.ckbxUseIntRangeMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxUseIntRangeMin.Anchor")));
			this.ckbxUseIntRangeMin.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxUseIntRangeMin.Appearance")));
			this.ckbxUseIntRangeMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxUseIntRangeMin.BackgroundImage")));
			this.ckbxUseIntRangeMin.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeMin.CheckAlign")));
			this.ckbxUseIntRangeMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxUseIntRangeMin.Dock")));
			this.ckbxUseIntRangeMin.Enabled = ((bool)(resources.GetObject("ckbxUseIntRangeMin.Enabled")));
			this.ckbxUseIntRangeMin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxUseIntRangeMin.FlatStyle")));
			this.ckbxUseIntRangeMin.Font = ((System.Drawing.Font)(resources.GetObject("ckbxUseIntRangeMin.Font")));
			this.ckbxUseIntRangeMin.Image = ((System.Drawing.Image)(resources.GetObject("ckbxUseIntRangeMin.Image")));
			this.ckbxUseIntRangeMin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeMin.ImageAlign")));
			this.ckbxUseIntRangeMin.ImageIndex = ((int)(resources.GetObject("ckbxUseIntRangeMin.ImageIndex")));
			this.ckbxUseIntRangeMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxUseIntRangeMin.ImeMode")));
			this.ckbxUseIntRangeMin.Location = ((System.Drawing.Point)(resources.GetObject("ckbxUseIntRangeMin.Location")));
			this.ckbxUseIntRangeMin.Name = "ckbxUseIntRangeMin";
			this.ckbxUseIntRangeMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxUseIntRangeMin.RightToLeft")));
			this.ckbxUseIntRangeMin.Size = ((System.Drawing.Size)(resources.GetObject("ckbxUseIntRangeMin.Size")));
			this.ckbxUseIntRangeMin.TabIndex = ((int)(resources.GetObject("ckbxUseIntRangeMin.TabIndex")));
			this.ckbxUseIntRangeMin.Text = resources.GetString("ckbxUseIntRangeMin.Text");
			this.ckbxUseIntRangeMin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxUseIntRangeMin.TextAlign")));
			this.ckbxUseIntRangeMin.Visible = ((bool)(resources.GetObject("ckbxUseIntRangeMin.Visible")));
			this.ckbxUseIntRangeMin.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
			// 
			// txtIntegerRangeIncr
			// 
			this.txtIntegerRangeIncr.AccessibleDescription = resources.GetString("txtIntegerRangeIncr.AccessibleDescription");
			this.txtIntegerRangeIncr.AccessibleName = resources.GetString("txtIntegerRangeIncr.AccessibleName");
			this.txtIntegerRangeIncr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtIntegerRangeIncr.Anchor")));
			this.txtIntegerRangeIncr.AutoSize = ((bool)(resources.GetObject("txtIntegerRangeIncr.AutoSize")));
			this.txtIntegerRangeIncr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtIntegerRangeIncr.BackgroundImage")));
			this.txtIntegerRangeIncr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtIntegerRangeIncr.Dock")));
			this.txtIntegerRangeIncr.Enabled = ((bool)(resources.GetObject("txtIntegerRangeIncr.Enabled")));
			this.txtIntegerRangeIncr.Font = ((System.Drawing.Font)(resources.GetObject("txtIntegerRangeIncr.Font")));
			this.txtIntegerRangeIncr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtIntegerRangeIncr.ImeMode")));
			this.txtIntegerRangeIncr.Location = ((System.Drawing.Point)(resources.GetObject("txtIntegerRangeIncr.Location")));
			this.txtIntegerRangeIncr.MaxLength = ((int)(resources.GetObject("txtIntegerRangeIncr.MaxLength")));
			this.txtIntegerRangeIncr.Multiline = ((bool)(resources.GetObject("txtIntegerRangeIncr.Multiline")));
			this.txtIntegerRangeIncr.Name = "txtIntegerRangeIncr";
			this.txtIntegerRangeIncr.PasswordChar = ((char)(resources.GetObject("txtIntegerRangeIncr.PasswordChar")));
			this.txtIntegerRangeIncr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtIntegerRangeIncr.RightToLeft")));
			this.txtIntegerRangeIncr.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtIntegerRangeIncr.ScrollBars")));
			this.txtIntegerRangeIncr.Size = ((System.Drawing.Size)(resources.GetObject("txtIntegerRangeIncr.Size")));
			this.txtIntegerRangeIncr.TabIndex = ((int)(resources.GetObject("txtIntegerRangeIncr.TabIndex")));
			this.txtIntegerRangeIncr.Text = resources.GetString("txtIntegerRangeIncr.Text");
			this.txtIntegerRangeIncr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtIntegerRangeIncr.TextAlign")));
			this.txtIntegerRangeIncr.Visible = ((bool)(resources.GetObject("txtIntegerRangeIncr.Visible")));
			this.txtIntegerRangeIncr.WordWrap = ((bool)(resources.GetObject("txtIntegerRangeIncr.WordWrap")));
			// 
			// txtIntegerRangeMin
			// 
			this.txtIntegerRangeMin.AccessibleDescription = resources.GetString("txtIntegerRangeMin.AccessibleDescription");
			this.txtIntegerRangeMin.AccessibleName = resources.GetString("txtIntegerRangeMin.AccessibleName");
			this.txtIntegerRangeMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtIntegerRangeMin.Anchor")));
			this.txtIntegerRangeMin.AutoSize = ((bool)(resources.GetObject("txtIntegerRangeMin.AutoSize")));
			this.txtIntegerRangeMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtIntegerRangeMin.BackgroundImage")));
			this.txtIntegerRangeMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtIntegerRangeMin.Dock")));
			this.txtIntegerRangeMin.Enabled = ((bool)(resources.GetObject("txtIntegerRangeMin.Enabled")));
			this.txtIntegerRangeMin.Font = ((System.Drawing.Font)(resources.GetObject("txtIntegerRangeMin.Font")));
			this.txtIntegerRangeMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtIntegerRangeMin.ImeMode")));
			this.txtIntegerRangeMin.Location = ((System.Drawing.Point)(resources.GetObject("txtIntegerRangeMin.Location")));
			this.txtIntegerRangeMin.MaxLength = ((int)(resources.GetObject("txtIntegerRangeMin.MaxLength")));
			this.txtIntegerRangeMin.Multiline = ((bool)(resources.GetObject("txtIntegerRangeMin.Multiline")));
			this.txtIntegerRangeMin.Name = "txtIntegerRangeMin";
			this.txtIntegerRangeMin.PasswordChar = ((char)(resources.GetObject("txtIntegerRangeMin.PasswordChar")));
			this.txtIntegerRangeMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtIntegerRangeMin.RightToLeft")));
			this.txtIntegerRangeMin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtIntegerRangeMin.ScrollBars")));
			this.txtIntegerRangeMin.Size = ((System.Drawing.Size)(resources.GetObject("txtIntegerRangeMin.Size")));
			this.txtIntegerRangeMin.TabIndex = ((int)(resources.GetObject("txtIntegerRangeMin.TabIndex")));
			this.txtIntegerRangeMin.Text = resources.GetString("txtIntegerRangeMin.Text");
			this.txtIntegerRangeMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtIntegerRangeMin.TextAlign")));
			this.txtIntegerRangeMin.Visible = ((bool)(resources.GetObject("txtIntegerRangeMin.Visible")));
			this.txtIntegerRangeMin.WordWrap = ((bool)(resources.GetObject("txtIntegerRangeMin.WordWrap")));
			// 
			// txtIntegerRangeMax
			// 
			this.txtIntegerRangeMax.AccessibleDescription = resources.GetString("txtIntegerRangeMax.AccessibleDescription");
			this.txtIntegerRangeMax.AccessibleName = resources.GetString("txtIntegerRangeMax.AccessibleName");
			this.txtIntegerRangeMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtIntegerRangeMax.Anchor")));
			this.txtIntegerRangeMax.AutoSize = ((bool)(resources.GetObject("txtIntegerRangeMax.AutoSize")));
			this.txtIntegerRangeMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtIntegerRangeMax.BackgroundImage")));
			this.txtIntegerRangeMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtIntegerRangeMax.Dock")));
			this.txtIntegerRangeMax.Enabled = ((bool)(resources.GetObject("txtIntegerRangeMax.Enabled")));
			this.txtIntegerRangeMax.Font = ((System.Drawing.Font)(resources.GetObject("txtIntegerRangeMax.Font")));
			this.txtIntegerRangeMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtIntegerRangeMax.ImeMode")));
			this.txtIntegerRangeMax.Location = ((System.Drawing.Point)(resources.GetObject("txtIntegerRangeMax.Location")));
			this.txtIntegerRangeMax.MaxLength = ((int)(resources.GetObject("txtIntegerRangeMax.MaxLength")));
			this.txtIntegerRangeMax.Multiline = ((bool)(resources.GetObject("txtIntegerRangeMax.Multiline")));
			this.txtIntegerRangeMax.Name = "txtIntegerRangeMax";
			this.txtIntegerRangeMax.PasswordChar = ((char)(resources.GetObject("txtIntegerRangeMax.PasswordChar")));
			this.txtIntegerRangeMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtIntegerRangeMax.RightToLeft")));
			this.txtIntegerRangeMax.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtIntegerRangeMax.ScrollBars")));
			this.txtIntegerRangeMax.Size = ((System.Drawing.Size)(resources.GetObject("txtIntegerRangeMax.Size")));
			this.txtIntegerRangeMax.TabIndex = ((int)(resources.GetObject("txtIntegerRangeMax.TabIndex")));
			this.txtIntegerRangeMax.Text = resources.GetString("txtIntegerRangeMax.Text");
			this.txtIntegerRangeMax.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtIntegerRangeMax.TextAlign")));
			this.txtIntegerRangeMax.Visible = ((bool)(resources.GetObject("txtIntegerRangeMax.Visible")));
			this.txtIntegerRangeMax.WordWrap = ((bool)(resources.GetObject("txtIntegerRangeMax.WordWrap")));
			// 
			// label17
			// 
			this.label17.AccessibleDescription = resources.GetString("label17.AccessibleDescription");
			this.label17.AccessibleName = resources.GetString("label17.AccessibleName");
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label17.Anchor")));
			this.label17.AutoSize = ((bool)(resources.GetObject("label17.AutoSize")));
			this.label17.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label17.Dock")));
			this.label17.Enabled = ((bool)(resources.GetObject("label17.Enabled")));
			this.label17.Font = ((System.Drawing.Font)(resources.GetObject("label17.Font")));
			this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
			this.label17.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label17.ImageAlign")));
			this.label17.ImageIndex = ((int)(resources.GetObject("label17.ImageIndex")));
			this.label17.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label17.ImeMode")));
			this.label17.Location = ((System.Drawing.Point)(resources.GetObject("label17.Location")));
			this.label17.Name = "label17";
			this.label17.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label17.RightToLeft")));
			this.label17.Size = ((System.Drawing.Size)(resources.GetObject("label17.Size")));
			this.label17.TabIndex = ((int)(resources.GetObject("label17.TabIndex")));
			this.label17.Text = resources.GetString("label17.Text");
			this.label17.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label17.TextAlign")));
			this.label17.Visible = ((bool)(resources.GetObject("label17.Visible")));
			// 
			// gbxFloatingPointRange
			// 
			this.gbxFloatingPointRange.AccessibleDescription = resources.GetString("gbxFloatingPointRange.AccessibleDescription");
			this.gbxFloatingPointRange.AccessibleName = resources.GetString("gbxFloatingPointRange.AccessibleName");
			this.gbxFloatingPointRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxFloatingPointRange.Anchor")));
			this.gbxFloatingPointRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxFloatingPointRange.BackgroundImage")));
			this.gbxFloatingPointRange.Controls.Add(this.ckbxUseFloatMin);
			this.gbxFloatingPointRange.Controls.Add(this.ckbxUseFloatIncr);
			this.gbxFloatingPointRange.Controls.Add(this.ckbxUseFloatMax);
			this.gbxFloatingPointRange.Controls.Add(this.ckbxMaxValueExclusive);
			this.gbxFloatingPointRange.Controls.Add(this.ckbxMinValueExclusive);
			this.gbxFloatingPointRange.Controls.Add(this.txtFloatIncr);
			this.gbxFloatingPointRange.Controls.Add(this.txtFloatMin);
			this.gbxFloatingPointRange.Controls.Add(this.txtFloatMax);
			this.gbxFloatingPointRange.Controls.Add(this.label22);
			this.gbxFloatingPointRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxFloatingPointRange.Dock")));
			this.gbxFloatingPointRange.Enabled = ((bool)(resources.GetObject("gbxFloatingPointRange.Enabled")));
			this.gbxFloatingPointRange.Font = ((System.Drawing.Font)(resources.GetObject("gbxFloatingPointRange.Font")));
			this.gbxFloatingPointRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxFloatingPointRange.ImeMode")));
			this.gbxFloatingPointRange.Location = ((System.Drawing.Point)(resources.GetObject("gbxFloatingPointRange.Location")));
			this.gbxFloatingPointRange.Name = "gbxFloatingPointRange";
			this.gbxFloatingPointRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxFloatingPointRange.RightToLeft")));
		}
	}
}
