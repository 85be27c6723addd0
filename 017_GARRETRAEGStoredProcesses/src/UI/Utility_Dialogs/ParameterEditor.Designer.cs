namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
    partial class ParameterEditor
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditor));
            this.parameterName = new System.Windows.Forms.TextBox();
            this.garretraVariableName = new System.Windows.Forms.TextBox();
            this.description = new System.Windows.Forms.TextBox();
            this.typeList = new System.Windows.Forms.ComboBox();
            this.defaultValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGarretraVariableName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.modifiableBtn = new System.Windows.Forms.CheckBox();
            this.visibleBtn = new System.Windows.Forms.CheckBox();
            this.expertBtn = new System.Windows.Forms.CheckBox();
            this.requiredBtn = new System.Windows.Forms.CheckBox();
            this.btnAddSave = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxOptions = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.enumeratedDataSet1 = new GARRETRA.EG.StoredProcesses.Misc.EnumeratedDataSet();
            this.tabctrlParameterProperties = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.pnlDefaults = new System.Windows.Forms.Panel();
            this.constraintValueList = new System.Windows.Forms.ComboBox();
            this.ckbxUseDefaultValue = new System.Windows.Forms.CheckBox();
            this.clrColorSelector = new GARRETRA.SharedUI.Controls.GARRETRAColorSelector();
            this.cbxBoolean = new System.Windows.Forms.ComboBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cmbxFolderSelector = new GARRETRA.EG.StoredProcesses.Misc.DirectoryTreeComboBox();
            this.tabConstraints = new System.Windows.Forms.TabPage();
            this.pnlConstraints = new System.Windows.Forms.Panel();
            this.gbxEnumeratedList = new System.Windows.Forms.GroupBox();
            this.pnlStringLength = new System.Windows.Forms.Panel();
            this.txtStrLenMinimum = new System.Windows.Forms.TextBox();
            this.txtStrLenMaximum = new System.Windows.Forms.TextBox();
            this.ckbxUseStrLenMin = new System.Windows.Forms.CheckBox();
            this.ckbxUseStrLenMax = new System.Windows.Forms.CheckBox();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.divider1 = new System.Windows.Forms.GroupBox();
            this.pnlMultiSel = new System.Windows.Forms.Panel();
            this.txtMaxSelections = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbxUseMinSelections = new System.Windows.Forms.CheckBox();
            this.ckbxUseMaxSelections = new System.Windows.Forms.CheckBox();
            this.txtMinSelections = new System.Windows.Forms.TextBox();
            this.btnLoadValues = new System.Windows.Forms.CheckBox();
            this.ilistTinyArrow = new System.Windows.Forms.ImageList(this.components);
            this.gbxVerticalLineInEnumeratedListGroup = new System.Windows.Forms.GroupBox();
            this.rbtnAllowMultipleSelections = new System.Windows.Forms.RadioButton();
            this.rbtnSingleSelection = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.enumeratedValuesGrid = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ckbxAllowAdditionalValues = new System.Windows.Forms.CheckBox();
            this.gbxIntegerRange = new System.Windows.Forms.GroupBox();
            this.ckbxUseIntRangeIncrement = new System.Windows.Forms.CheckBox();
            this.ckbxUseIntRangeMax = new System.Windows.Forms.CheckBox();
            this.ckbxUseIntRangeMin = new System.Windows.Forms.CheckBox();
            this.txtIntegerRangeIncr = new System.Windows.Forms.TextBox();
            this.txtIntegerRangeMin = new System.Windows.Forms.TextBox();
            this.txtIntegerRangeMax = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.gbxFloatingPointRange = new System.Windows.Forms.GroupBox();
            this.ckbxUseFloatMin = new System.Windows.Forms.CheckBox();
            this.ckbxUseFloatIncr = new System.Windows.Forms.CheckBox();
            this.ckbxUseFloatMax = new System.Windows.Forms.CheckBox();
            this.ckbxMaxValueExclusive = new System.Windows.Forms.CheckBox();
            this.ckbxMinValueExclusive = new System.Windows.Forms.CheckBox();
            this.txtFloatIncr = new System.Windows.Forms.TextBox();
            this.txtFloatMin = new System.Windows.Forms.TextBox();
            this.txtFloatMax = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabText = new System.Windows.Forms.TabPage();
            this.txtMultiLineText = new System.Windows.Forms.TextBox();
            this.btnStartOver = new System.Windows.Forms.Button();
            this.ComboBoxItemImageList = new System.Windows.Forms.ImageList(this.components);
            this.btnSkip = new System.Windows.Forms.Button();
            this.menuLoadFrom = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu(this.components);
            this.parentBarItem1 = new Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem();
            this.mitemLoadFromFilesystem = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.ilistIconsForLoadMenu = new System.Windows.Forms.ImageList(this.components);
            this.mitemLoadFromGARRETRA = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumeratedDataSet1)).BeginInit();
            this.tabctrlParameterProperties.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.pnlDefaults.SuspendLayout();
            this.tabConstraints.SuspendLayout();
            this.pnlConstraints.SuspendLayout();
            this.gbxEnumeratedList.SuspendLayout();
            this.pnlStringLength.SuspendLayout();
            this.pnlMultiSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumeratedValuesGrid)).BeginInit();
            this.gbxIntegerRange.SuspendLayout();
            this.gbxFloatingPointRange.SuspendLayout();
            this.tabText.SuspendLayout();
            this.SuspendLayout();
            // 
            // parameterName
            // 
            resources.ApplyResources(this.parameterName, "parameterName");
            this.parameterName.Name = "parameterName";
            this.parameterName.TextChanged += new System.EventHandler(this.parameterName_TextChanged);
            this.parameterName.Leave += new System.EventHandler(this.parameterName_Leave);
            // 
            // garretraVariableName
            // 
            resources.ApplyResources(this.garretraVariableName, "garretraVariableName");
            this.garretraVariableName.Name = "garretraVariableName";
            this.garretraVariableName.TextChanged += new System.EventHandler(this.garretraVariableName_TextChanged);
            this.garretraVariableName.Leave += new System.EventHandler(this.garretraVariableName_Leave);
            // 
            // description
            // 
            resources.ApplyResources(this.description, "description");
            this.description.Name = "description";
            // 
            // typeList
            // 
            resources.ApplyResources(this.typeList, "typeList");
            this.typeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeList.Name = "typeList";
            this.typeList.SelectedIndexChanged += new System.EventHandler(this.typeList_SelectedIndexChanged);
            // 
            // defaultValue
            // 
            resources.ApplyResources(this.defaultValue, "defaultValue");
            this.defaultValue.Name = "defaultValue";
            this.defaultValue.EnabledChanged += new System.EventHandler(this.defaultValue_EnabledChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblGarretraVariableName
            // 
            resources.ApplyResources(this.lblGarretraVariableName, "lblGarretraVariableName");
            this.lblGarretraVariableName.Name = "lblGarretraVariableName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // modifiableBtn
            // 
            this.modifiableBtn.Appearance = System.Windows.Forms.Appearance.Button;
            resources.ApplyResources(this.modifiableBtn, "modifiableBtn");
            this.modifiableBtn.Name = "modifiableBtn";
            // 
            // visibleBtn
            // 
            this.visibleBtn.Appearance = System.Windows.Forms.Appearance.Button;
            resources.ApplyResources(this.visibleBtn, "visibleBtn");
            this.visibleBtn.Name = "visibleBtn";
            // 
            // expertBtn
            // 
            this.expertBtn.Appearance = System.Windows.Forms.Appearance.Button;
            resources.ApplyResources(this.expertBtn, "expertBtn");
            this.expertBtn.Name = "expertBtn";
            // 
            // requiredBtn
            // 
            this.requiredBtn.Appearance = System.Windows.Forms.Appearance.Button;
            resources.ApplyResources(this.requiredBtn, "requiredBtn");
            this.requiredBtn.Name = "requiredBtn";
            // 
            // btnAddSave
            // 
            resources.ApplyResources(this.btnAddSave, "btnAddSave");
            this.btnAddSave.Name = "btnAddSave";
            this.btnAddSave.Click += new System.EventHandler(this.btnAddSave_Click);
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbxOptions
            // 
            resources.ApplyResources(this.gbxOptions, "gbxOptions");
            this.gbxOptions.Controls.Add(this.visibleBtn);
            this.gbxOptions.Controls.Add(this.modifiableBtn);
            this.gbxOptions.Controls.Add(this.expertBtn);
            this.gbxOptions.Controls.Add(this.requiredBtn);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // enumeratedDataSet1
            // 
            this.enumeratedDataSet1.DataSetName = "EnumeratedDataSet";
            this.enumeratedDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // tabctrlParameterProperties
            // 
            resources.ApplyResources(this.tabctrlParameterProperties, "tabctrlParameterProperties");
            this.tabctrlParameterProperties.Controls.Add(this.tabGeneral);
            this.tabctrlParameterProperties.Controls.Add(this.tabConstraints);
            this.tabctrlParameterProperties.Controls.Add(this.tabText);
            this.tabctrlParameterProperties.Name = "tabctrlParameterProperties";
            this.tabctrlParameterProperties.SelectedIndex = 0;
            this.tabctrlParameterProperties.Validating += new System.ComponentModel.CancelEventHandler(this.tabctrlParameterProperties_Validating);
            this.tabctrlParameterProperties.SelectedIndexChanged += new System.EventHandler(this.tabctrlParameterProperties_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Controls.Add(this.pnlDefaults);
            this.tabGeneral.Controls.Add(this.lblLocation);
            this.tabGeneral.Controls.Add(this.cmbxFolderSelector);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.description);
            this.tabGeneral.Controls.Add(this.parameterName);
            this.tabGeneral.Controls.Add(this.gbxOptions);
            this.tabGeneral.Controls.Add(this.garretraVariableName);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Controls.Add(this.label6);
            this.tabGeneral.Controls.Add(this.lblGarretraVariableName);
            this.tabGeneral.Name = "tabGeneral";
            // 
            // pnlDefaults
            // 
            resources.ApplyResources(this.pnlDefaults, "pnlDefaults");
            this.pnlDefaults.Controls.Add(this.constraintValueList);
            this.pnlDefaults.Controls.Add(this.ckbxUseDefaultValue);
            this.pnlDefaults.Controls.Add(this.clrColorSelector);
            this.pnlDefaults.Controls.Add(this.cbxBoolean);
            this.pnlDefaults.Controls.Add(this.dateTimePicker);
            this.pnlDefaults.Controls.Add(this.defaultValue);
            this.pnlDefaults.Controls.Add(this.label4);
            this.pnlDefaults.Controls.Add(this.typeList);
            this.pnlDefaults.Controls.Add(this.divider1);
            this.pnlDefaults.Name = "pnlDefaults";
            // 
            // constraintValueList
            // 
            resources.ApplyResources(this.constraintValueList, "constraintValueList");
            this.constraintValueList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.constraintValueList.Name = "constraintValueList";
            this.constraintValueList.DataSource = this.enumeratedDataSet1.EnumeratedData;
            this.constraintValueList.DisplayMember = "value";
            this.constraintValueList.SelectedIndexChanged += new System.EventHandler(this.constraintValueList_SelectedIndexChanged);
            // 
            // ckbxUseDefaultValue
            // 
            resources.ApplyResources(this.ckbxUseDefaultValue, "ckbxUseDefaultValue");
            this.ckbxUseDefaultValue.Name = "ckbxUseDefaultValue";
            this.ckbxUseDefaultValue.CheckedChanged += new System.EventHandler(this.ckbxUseDefaultValue_CheckedChanged);
            // 
            // clrColorSelector
            // 
            resources.ApplyResources(this.clrColorSelector, "clrColorSelector");
            this.clrColorSelector.Name = "clrColorSelector";
            this.clrColorSelector.SelectedColor = System.Drawing.Color.White;
            this.clrColorSelector.SelectedIndex = 0;
            this.clrColorSelector.TextColorPopup = System.Drawing.SystemColors.Window;
            this.clrColorSelector.ColorChanged += new GARRETRA.SharedUI.Controls.GARRETRAColorSelector.ColorChangeHandler(this.clrColorSelector_ColorSelected);
            // 
            // cbxBoolean
            // 
            resources.ApplyResources(this.cbxBoolean, "cbxBoolean");
            this.cbxBoolean.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBoolean.Items.AddRange(new object[] {
            resources.GetString("cbxBoolean.Items"),
            resources.GetString("cbxBoolean.Items1")});
            this.cbxBoolean.Name = "cbxBoolean";
            this.cbxBoolean.SelectedIndexChanged += new System.EventHandler(this.cbxBoolean_SelectedIndexChanged);
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // cmbxFolderSelector
            // 
            resources.ApplyResources(this.cmbxFolderSelector, "cmbxFolderSelector");
            this.cmbxFolderSelector.Name = "cmbxFolderSelector";
            this.cmbxFolderSelector.TreeView = null;
            this.cmbxFolderSelector.TreeViewLoaded = false;
            this.cmbxFolderSelector.SelectedIndexChanged += new System.EventHandler(this.cmbxFolderSelector_SelectedIndexChanged);
            // 
            // tabConstraints
            // 
            resources.ApplyResources(this.tabConstraints, "tabConstraints");
            this.tabConstraints.Controls.Add(this.pnlConstraints);
            this.tabConstraints.Name = "tabConstraints";
            // 
            // pnlConstraints
            // 
            resources.ApplyResources(this.pnlConstraints, "pnlConstraints");
            this.pnlConstraints.Controls.Add(this.gbxEnumeratedList);
            this.pnlConstraints.Controls.Add(this.pnlStringLength);
            this.pnlConstraints.Controls.Add(this.lblPanelName);
            this.pnlConstraints.Controls.Add(this.pnlMultiSel);
            this.pnlConstraints.Controls.Add(this.gbxIntegerRange);
            this.pnlConstraints.Controls.Add(this.gbxFloatingPointRange);
            this.pnlConstraints.Name = "pnlConstraints";
            // 
            // gbxEnumeratedList
            // 
            resources.ApplyResources(this.gbxEnumeratedList, "gbxEnumeratedList");
            this.gbxEnumeratedList.Controls.Add(this.gbxVerticalLineInEnumeratedListGroup);
            this.gbxEnumeratedList.Controls.Add(this.label9);
            this.gbxEnumeratedList.Controls.Add(this.label8);
            this.gbxEnumeratedList.Controls.Add(this.enumeratedValuesGrid);
            this.gbxEnumeratedList.Controls.Add(this.btnDelete);
            this.gbxEnumeratedList.Controls.Add(this.ckbxAllowAdditionalValues);
            this.gbxEnumeratedList.Name = "gbxEnumeratedList";
            this.gbxEnumeratedList.TabStop = false;
            // 
            // pnlStringLength
            // 
            resources.ApplyResources(this.pnlStringLength, "pnlStringLength");
            this.pnlStringLength.Controls.Add(this.txtStrLenMinimum);
            this.pnlStringLength.Controls.Add(this.txtStrLenMaximum);
            this.pnlStringLength.Controls.Add(this.ckbxUseStrLenMin);
            this.pnlStringLength.Controls.Add(this.ckbxUseStrLenMax);
            this.pnlStringLength.Name = "pnlStringLength";
            // 
            // txtStrLenMinimum
            // 
            resources.ApplyResources(this.txtStrLenMinimum, "txtStrLenMinimum");
            this.txtStrLenMinimum.Name = "txtStrLenMinimum";
            this.txtStrLenMinimum.TextChanged += new System.EventHandler(this.txtStrLenMinimum_TextChanged);
            this.txtStrLenMinimum.LostFocus += new System.EventHandler(this.lblStringLenMin_LostFocus);
            // 
            // txtStrLenMaximum
            // 
            resources.ApplyResources(this.txtStrLenMaximum, "txtStrLenMaximum");
            this.txtStrLenMaximum.Name = "txtStrLenMaximum";
            this.txtStrLenMaximum.TextChanged += new System.EventHandler(this.txtStrLenMaximum_TextChanged);
            this.txtStrLenMaximum.LostFocus += new System.EventHandler(this.lblStringLenMax_LostFocus);
            // 
            // ckbxUseStrLenMin
            // 
            resources.ApplyResources(this.ckbxUseStrLenMin, "ckbxUseStrLenMin");
            this.ckbxUseStrLenMin.Name = "ckbxUseStrLenMin";
            this.ckbxUseStrLenMin.CheckedChanged += new System.EventHandler(this.ckbxUseStrLenMin_CheckedChanged);
            // 
            // ckbxUseStrLenMax
            // 
            resources.ApplyResources(this.ckbxUseStrLenMax, "ckbxUseStrLenMax");
            this.ckbxUseStrLenMax.Name = "ckbxUseStrLenMax";
            this.ckbxUseStrLenMax.CheckedChanged += new System.EventHandler(this.ckbxUseStrLenMax_CheckedChanged);
            // 
            // lblPanelName
            // 
            this.lblPanelName.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblPanelName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPanelName, "lblPanelName");
            this.lblPanelName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPanelName.Name = "lblPanelName";
            // 
            // divider1
            // 
            resources.ApplyResources(this.divider1, "divider1");
            this.divider1.Name = "divider1";
            this.divider1.TabStop = false;
            // 
            // pnlMultiSel
            // 
            resources.ApplyResources(this.pnlMultiSel, "pnlMultiSel");
            this.pnlMultiSel.Controls.Add(this.txtMaxSelections);
            this.pnlMultiSel.Controls.Add(this.label2);
            this.pnlMultiSel.Controls.Add(this.ckbxUseMinSelections);
            this.pnlMultiSel.Controls.Add(this.ckbxUseMaxSelections);
            this.pnlMultiSel.Controls.Add(this.txtMinSelections);
            this.pnlMultiSel.Name = "pnlMultiSel";
            // 
            // txtMaxSelections
            // 
            resources.ApplyResources(this.txtMaxSelections, "txtMaxSelections");
            this.txtMaxSelections.Name = "txtMaxSelections";
            this.txtMaxSelections.TextChanged += new System.EventHandler(this.txtMaxSelections_TextChanged);
            this.txtMaxSelections.LostFocus += new System.EventHandler(this.lblMaxSelections_LostFocus);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ckbxUseMinSelections
            // 
            resources.ApplyResources(this.ckbxUseMinSelections, "ckbxUseMinSelections");
            this.ckbxUseMinSelections.Name = "ckbxUseMinSelections";
            this.ckbxUseMinSelections.CheckedChanged += new System.EventHandler(this.ckbxUseMinSelections_CheckedChanged);
            // 
            // ckbxUseMaxSelections
            // 
            resources.ApplyResources(this.ckbxUseMaxSelections, "ckbxUseMaxSelections");
            this.ckbxUseMaxSelections.Name = "ckbxUseMaxSelections";
            this.ckbxUseMaxSelections.CheckedChanged += new System.EventHandler(this.ckbxUseMaxSelections_CheckedChanged);
            // 
            // txtMinSelections
            // 
            resources.ApplyResources(this.txtMinSelections, "txtMinSelections");
            this.txtMinSelections.Name = "txtMinSelections";
            this.txtMinSelections.TextChanged += new System.EventHandler(this.txtMinSelections_TextChanged);
            this.txtMinSelections.LostFocus += new System.EventHandler(this.lblMinSelections_LostFocus);
            // 
            // btnLoadValues
            // 
            resources.ApplyResources(this.btnLoadValues, "btnLoadValues");
            this.btnLoadValues.Name = "btnLoadValues";
            this.btnLoadValues.CheckedChanged += new System.EventHandler(this.btnLoadValues_CheckedChanged);
            // 
            // ilistTinyArrow
            // 
            this.ilistTinyArrow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilistTinyArrow.ImageStream")));
            this.ilistTinyArrow.TransparentColor = System.Drawing.Color.Magenta;
            this.ilistTinyArrow.Images.SetKeyName(0, "tinyArrow_down.bmp");
            // 
            // gbxVerticalLineInEnumeratedListGroup
            // 
            resources.ApplyResources(this.gbxVerticalLineInEnumeratedListGroup, "gbxVerticalLineInEnumeratedListGroup");
            this.gbxVerticalLineInEnumeratedListGroup.Controls.Add(this.rbtnAllowMultipleSelections);
            this.gbxVerticalLineInEnumeratedListGroup.Controls.Add(this.rbtnSingleSelection);
            this.gbxVerticalLineInEnumeratedListGroup.Name = "gbxVerticalLineInEnumeratedListGroup";
            // 
            // rbtnAllowMultipleSelections
            // 
            resources.ApplyResources(this.rbtnAllowMultipleSelections, "rbtnAllowMultipleSelections");
            this.rbtnAllowMultipleSelections.Name = "rbtnAllowMultipleSelections";
            this.rbtnAllowMultipleSelections.CheckedChanged += new System.EventHandler(this.rbtnAllowMultipleSelections_CheckedChanged);
            // 
            // rbtnSingleSelection
            // 
            resources.ApplyResources(this.rbtnSingleSelection, "rbtnSingleSelection");
            this.rbtnSingleSelection.Name = "rbtnSingleSelection";
            this.rbtnSingleSelection.CheckedChanged += new System.EventHandler(this.rbtnSingleSelection_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // enumeratedValuesGrid
            // 
            resources.ApplyResources(this.enumeratedValuesGrid, "enumeratedValuesGrid");
            this.enumeratedValuesGrid.DataMember = "";
            this.enumeratedValuesGrid.DataSource = this.enumeratedDataSet1.EnumeratedData;
            this.enumeratedValuesGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.enumeratedValuesGrid.Name = "enumeratedValuesGrid";
            this.enumeratedValuesGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.DataGrid = null;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "enumeratedValues";
            this.dataGridTableStyle1.PreferredRowHeight = 20;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "Value";
            this.dataGridTextBoxColumn1.MappingName = "value";
            resources.ApplyResources(this.dataGridTextBoxColumn1, "dataGridTextBoxColumn1");
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "Description";
            this.dataGridTextBoxColumn2.MappingName = "desc";
            resources.ApplyResources(this.dataGridTextBoxColumn2, "dataGridTextBoxColumn2");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ckbxAllowAdditionalValues
            // 
            resources.ApplyResources(this.ckbxAllowAdditionalValues, "ckbxAllowAdditionalValues");
            this.ckbxAllowAdditionalValues.Name = "ckbxAllowAdditionalValues";
            this.ckbxAllowAdditionalValues.CheckedChanged += new System.EventHandler(this.ckbxAllowAdditionalValues_CheckedChanged);
            // 
            // gbxIntegerRange
            // 
            resources.ApplyResources(this.gbxIntegerRange, "gbxIntegerRange");
            this.gbxIntegerRange.Controls.Add(this.ckbxUseIntRangeIncrement);
            this.gbxIntegerRange.Controls.Add(this.ckbxUseIntRangeMax);
            this.gbxIntegerRange.Controls.Add(this.ckbxUseIntRangeMin);
            this.gbxIntegerRange.Controls.Add(this.txtIntegerRangeIncr);
            this.gbxIntegerRange.Controls.Add(this.txtIntegerRangeMin);
            this.gbxIntegerRange.Controls.Add(this.txtIntegerRangeMax);
            this.gbxIntegerRange.Controls.Add(this.label17);
            this.gbxIntegerRange.Name = "gbxIntegerRange";
            this.gbxIntegerRange.TabStop = false;
            // 
            // ckbxUseIntRangeIncrement
            // 
            resources.ApplyResources(this.ckbxUseIntRangeIncrement, "ckbxUseIntRangeIncrement");
            this.ckbxUseIntRangeIncrement.Name = "ckbxUseIntRangeIncrement";
            this.ckbxUseIntRangeIncrement.CheckedChanged += new System.EventHandler(this.ckbxUseIntRangeIncrement_CheckedChanged);
            // 
            // ckbxUseIntRangeMax
            // 
            resources.ApplyResources(this.ckbxUseIntRangeMax, "ckbxUseIntRangeMax");
            this.ckbxUseIntRangeMax.Name = "ckbxUseIntRangeMax";
            this.ckbxUseIntRangeMax.CheckedChanged += new System.EventHandler(this.ckbxUseIntRangeMax_CheckedChanged);
            // 
            // ckbxUseIntRangeMin
            // 
            resources.ApplyResources(this.ckbxUseIntRangeMin, "ckbxUseIntRangeMin");
            this.ckbxUseIntRangeMin.Name = "ckbxUseIntRangeMin";
            this.ckbxUseIntRangeMin.CheckedChanged += new System.EventHandler(this.ckbxUseIntRangeMin_CheckedChanged);
            // 
            // txtIntegerRangeIncr
            // 
            resources.ApplyResources(this.txtIntegerRangeIncr, "txtIntegerRangeIncr");
            this.txtIntegerRangeIncr.Name = "txtIntegerRangeIncr";
            this.txtIntegerRangeIncr.TextChanged += new System.EventHandler(this.txtIntegerRangeIncr_TextChanged);
            // 
            // txtIntegerRangeMin
            // 
            resources.ApplyResources(this.txtIntegerRangeMin, "txtIntegerRangeMin");
            this.txtIntegerRangeMin.Name = "txtIntegerRangeMin";
            this.txtIntegerRangeMin.TextChanged += new System.EventHandler(this.txtIntegerRangeMin_TextChanged);
            this.txtIntegerRangeMin.LostFocus += new System.EventHandler(this.lblIntegerRangeMin_LostFocus);
            // 
            // txtIntegerRangeMax
            // 
            resources.ApplyResources(this.txtIntegerRangeMax, "txtIntegerRangeMax");
            this.txtIntegerRangeMax.Name = "txtIntegerRangeMax";
            this.txtIntegerRangeMax.TextChanged += new System.EventHandler(this.txtIntegerRangeMax_TextChanged);
            this.txtIntegerRangeMax.LostFocus += new System.EventHandler(this.lblIntegerRangeMax_LostFocus);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // gbxFloatingPointRange
            // 
            resources.ApplyResources(this.gbxFloatingPointRange, "gbxFloatingPointRange");
            this.gbxFloatingPointRange.Controls.Add(this.ckbxUseFloatMin);
            this.gbxFloatingPointRange.Controls.Add(this.ckbxUseFloatIncr);
            this.gbxFloatingPointRange.Controls.Add(this.ckbxUseFloatMax);
            this.gbxFloatingPointRange.Controls.Add(this.ckbxMaxValueExclusive);
            this.gbxFloatingPointRange.Controls.Add(this.ckbxMinValueExclusive);
            this.gbxFloatingPointRange.Controls.Add(this.txtFloatIncr);
            this.gbxFloatingPointRange.Controls.Add(this.txtFloatMin);
            this.gbxFloatingPointRange.Controls.Add(this.txtFloatMax);
            this.gbxFloatingPointRange.Controls.Add(this.label22);
            this.gbxFloatingPointRange.Name = "gbxFloatingPointRange";
            this.gbxFloatingPointRange.TabStop = false;
            // 
            // ckbxUseFloatMin
            // 
            resources.ApplyResources(this.ckbxUseFloatMin, "ckbxUseFloatMin");
            this.ckbxUseFloatMin.Name = "ckbxUseFloatMin";
            this.ckbxUseFloatMin.CheckedChanged += new System.EventHandler(this.ckbxUseFloatMin_CheckedChanged);
            // 
            // ckbxUseFloatIncr
            // 
            resources.ApplyResources(this.ckbxUseFloatIncr, "ckbxUseFloatIncr");
            this.ckbxUseFloatIncr.Name = "ckbxUseFloatIncr";
            this.ckbxUseFloatIncr.CheckedChanged += new System.EventHandler(this.ckbxUseFloatIncr_CheckedChanged);
            // 
            // ckbxUseFloatMax
            // 
            resources.ApplyResources(this.ckbxUseFloatMax, "ckbxUseFloatMax");
            this.ckbxUseFloatMax.Name = "ckbxUseFloatMax";
            this.ckbxUseFloatMax.CheckedChanged += new System.EventHandler(this.ckbxUseFloatMax_CheckedChanged);
            // 
            // ckbxMaxValueExclusive
            // 
            resources.ApplyResources(this.ckbxMaxValueExclusive, "ckbxMaxValueExclusive");
            this.ckbxMaxValueExclusive.Name = "ckbxMaxValueExclusive";
            this.ckbxMaxValueExclusive.CheckedChanged += new System.EventHandler(this.ckbxMaxValueExclusive_CheckedChanged);
            // 
            // ckbxMinValueExclusive
            // 
            resources.ApplyResources(this.ckbxMinValueExclusive, "ckbxMinValueExclusive");
            this.ckbxMinValueExclusive.Name = "ckbxMinValueExclusive";
            this.ckbxMinValueExclusive.CheckedChanged += new System.EventHandler(this.ckbxMinValueExclusive_CheckedChanged);
            // 
            // txtFloatIncr
            // 
            resources.ApplyResources(this.txtFloatIncr, "txtFloatIncr");
            this.txtFloatIncr.Name = "txtFloatIncr";
            this.txtFloatIncr.TextChanged += new System.EventHandler(this.txtFloatIncr_TextChanged);
            // 
            // txtFloatMin
            // 
            resources.ApplyResources(this.txtFloatMin, "txtFloatMin");
            this.txtFloatMin.Name = "txtFloatMin";
            this.txtFloatMin.TextChanged += new System.EventHandler(this.txtFloatMin_TextChanged);
            this.txtFloatMin.LostFocus += new System.EventHandler(this.lblFloatingPointMin_LostFocus);
            // 
            // txtFloatMax
            // 
            resources.ApplyResources(this.txtFloatMax, "txtFloatMax");
            this.txtFloatMax.Name = "txtFloatMax";
            this.txtFloatMax.TextChanged += new System.EventHandler(this.txtFloatMax_TextChanged);
            this.txtFloatMax.LostFocus += new System.EventHandler(this.lblFloatingPointMax_LostFocus);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // tabText
            // 
            resources.ApplyResources(this.tabText, "tabText");
            this.tabText.Controls.Add(this.txtMultiLineText);
            this.tabText.Name = "tabText";
            // 
            // txtMultiLineText
            // 
            resources.ApplyResources(this.txtMultiLineText, "txtMultiLineText");
            this.txtMultiLineText.Name = "txtMultiLineText";
            // 
            // btnStartOver
            // 
            resources.ApplyResources(this.btnStartOver, "btnStartOver");
            this.btnStartOver.Name = "btnStartOver";
            this.btnStartOver.Click += new System.EventHandler(this.btnStartOver_Click);
            // 
            // ComboBoxItemImageList
            // 
            this.ComboBoxItemImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ComboBoxItemImageList.ImageStream")));
            this.ComboBoxItemImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ComboBoxItemImageList.Images.SetKeyName(0, "");
            // 
            // btnSkip
            // 
            resources.ApplyResources(this.btnSkip, "btnSkip");
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // menuLoadFrom
            // 
            this.menuLoadFrom.AutoSize = false;
            this.menuLoadFrom.MenuItems.AddRange(new Syncfusion.Windows.Forms.Tools.XPMenus.MenuItemBase[] {
            this.parentBarItem1});
            // 
            // parentBarItem1
            // 
            this.parentBarItem1.MenuItems.AddRange(new Syncfusion.Windows.Forms.Tools.XPMenus.MenuItemBase[] {
            this.mitemLoadFromFilesystem,
            this.mitemLoadFromGARRETRA});
            this.parentBarItem1.PopupMenuSize = new System.Drawing.Size(139, 40);
            this.parentBarItem1.Text = "parentBarItem1";
            // 
            // mitemLoadFromFilesystem
            // 
            resources.ApplyResources(this.mitemLoadFromFilesystem, "mitemLoadFromFilesystem");
            this.mitemLoadFromFilesystem.ImageIndex = 1;
            this.mitemLoadFromFilesystem.ImageList = this.ilistIconsForLoadMenu;
            this.mitemLoadFromFilesystem.MenuID = 3001;
            this.mitemLoadFromFilesystem.Click += new System.EventHandler(this.mitemLoadFromFilesystem_Click);
            // 
            // ilistIconsForLoadMenu
            // 
            this.ilistIconsForLoadMenu.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilistIconsForLoadMenu.ImageSize = new System.Drawing.Size(16, 16);
            this.ilistIconsForLoadMenu.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mitemLoadFromGARRETRA
            // 
            resources.ApplyResources(this.mitemLoadFromGARRETRA, "mitemLoadFromGARRETRA");
            this.mitemLoadFromGARRETRA.ImageIndex = 2;
            this.mitemLoadFromGARRETRA.ImageList = this.ilistIconsForLoadMenu;
            this.mitemLoadFromGARRETRA.MenuID = 3002;
            this.mitemLoadFromGARRETRA.Click += new System.EventHandler(this.mitemLoadFromGARRETRA_Click);
            // 
            // ParameterEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnStartOver);
            this.Controls.Add(this.tabctrlParameterProperties);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParameterEditor";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ParameterEditor_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.VisibleChanged += new System.EventHandler(this.ParameterEditor_VisibleChanged);
            this.Activated += new System.EventHandler(this.ParameterEditor_Activated);
            this.gbxOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enumeratedDataSet1)).EndInit();
            this.tabctrlParameterProperties.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.pnlDefaults.ResumeLayout(false);
            this.tabConstraints.ResumeLayout(false);
            this.pnlConstraints.ResumeLayout(false);
            this.gbxEnumeratedList.ResumeLayout(false);
            this.pnlStringLength.ResumeLayout(false);
            this.pnlMultiSel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enumeratedValuesGrid)).EndInit();
            this.gbxIntegerRange.ResumeLayout(false);
            this.gbxFloatingPointRange.ResumeLayout(false);
            this.tabText.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
