/*
 * Event handlers and helpers for the parameter editor dialog, which turns the chosen parameter
 * type into matching input widgets and keeps the default-value text box in step with them.
 * typeList selection, tab changes and the default-value checkbox all lead to setupUI() or
 * setDefaultFieldsEnabled(), which show, hide and check controls. The color, boolean and date
 * pickers write back into defaultValue.Text in a fixed text form. Enumerated values fill the bound
 * enumeratedDataSet1 table, either from a local file read through the Jet OLE DB provider or from
 * LoadDataDialog. Variable names are normalised through Filter() and fixupVariableName(), and the
 * folder combo box is filled by walking the parameter-group tree recursively.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using System.Text;
using System.Text.RegularExpressions;
using System.Security;
using System.IO;
using Microsoft.Win32;

using GARRETRA.Shared.AddIns;

using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;

using GARRETRA.EG.SDS.Dialogs;

using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Controls;


using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.Parameters.DesignTime;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
    //
    // Enforce a couple of rules when editing a parameter
    // and will handle setting default value with that of 
    // the color dialog
    //
    /// <summary>
    /// Summary description for ParameterEditor.
    /// </summary>
    internal partial class ParameterEditor : System.Windows.Forms.Form
	{
        /// <summary>
        /// Saves the current entries through saveParameterData(). If that reports success, the form
        /// goes back to a clean first tab. An existing parameter then closes the dialog with OK,
        /// while a new parameter keeps the dialog open so another can be entered.
        /// </summary>
        private void btnAddSave_Click( object sender, System.EventArgs e )
        {
            if ( saveParameterData() )
            {
                // If there was a parameter saved, go back to the first tab,
                // clear out the data and set the dialog result to be ok.
                tabctrlParameterProperties.SelectedIndex = 0;
                this.resetConstraints();
                this.ckbxUseDefaultValue.Checked = false;

                // Setting DialogResult on a modal form closes it, so this only happens for an
                // edited parameter.
                if ( !this.IsNewParameter )
                    this.DialogResult = DialogResult.OK;
            }
        }	

        private void closeBtn_Click( object sender, System.EventArgs e )
        {
            // Stays true unless the user chose to save and the save failed, so that the entered
            // data is not lost.
            bool execClose = true;
            // The save prompt is only considered when both the display name and the variable name
            // have text. With either one empty, the dialog closes at once without saving.
            if ( parameterName.Text.Length > 0 &&
                garretraVariableName.Text.Length > 0 )
            {
                if ( this.IsNewParameter || IsUIDirty() )
                {
                    DialogResult result = MessageBox.Show(
                        SR.GetString("Do you wish to save your changes to this parameter"),
                        SR.GetString("Enterprise Guide"),
                        MessageBoxButtons.YesNoCancel);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            // A failed save keeps the dialog open so the user can correct the
                            // entries.
                            if (!saveParameterData()) { execClose = false; }
                            break;
                        case DialogResult.Cancel:
                            // Cancel leaves the dialog open and keeps every field as it is.
                            return;
                        case DialogResult.No:
                            clearEntryFields();
                            break;
                    }
                }
            }                
            
            if ( execClose )
                this.DialogResult = DialogResult.OK;
        }  

        /// <summary>
        /// Records the current variable name as a key with a null value in m_parametersHashtable,
        /// unless it is already there, and then clears the entry fields. The check is on
        /// parameterName being non-empty, but the key stored is garretraVariableName.Text.
        /// </summary>
        private void btnSkip_Click( object sender, System.EventArgs e )
        {
            if ( parameterName.Text != String.Empty &&
                !m_parametersHashtable.Contains( garretraVariableName.Text ) )
            {
                m_parametersHashtable.Add( garretraVariableName.Text, null );
            }

            //Clear the entry fields
            clearEntryFields();
        }

        /// <summary>
        /// Deletes the grid rows the user has selected. It does this by collecting the selected
        /// positions in the bound DataView in ascending order and then deleting them from the last
        /// position back to the first.
        /// </summary>
        private void btnDelete_Click( object sender, System.EventArgs e )
        {
            ArrayList selectedRows = new ArrayList();

            // The CurrencyManager for the grid's data source and member gives the DataView whose
            // positions line up with the grid's row indexes that IsSelected takes.
            CurrencyManager currency = 
                (CurrencyManager)this.BindingContext[enumeratedValuesGrid.DataSource, 
                                                    enumeratedValuesGrid.DataMember];
            DataView dataview = (DataView)currency.List;
            for ( int i = 0; i < dataview.Count; i++ )
            {
                if ( enumeratedValuesGrid.IsSelected(i) )
                    selectedRows.Add(i);
            }

            if ( selectedRows.Count < 1 )
            {
                MessageBox.Show( SR.GetString("Please select one or more rows to delete by clicki"), SR.GetString("Enterprise Guide") );
                return;
            }

            //Traverse the selectedRows in a descending order. In this way as the rows are deleted they don't
            //shift in position.
            for ( int i = selectedRows.Count-1; i >= 0; i-- )
            {
                // Example: with rows 1 and 3 selected, row 3 is deleted first and row 1 second.
                // Deleting row 1 first would move the old row 3 up to position 2, and the wrong
                // row would then be deleted.
                int rowIndex = (int) selectedRows[i];
                dataview[rowIndex].Delete();
            }
        }   

        private void btnStartOver_Click(object sender, System.EventArgs e)
        {
            startOver();
        }    

        private void btnCancel_Click( object sender, System.EventArgs e )
        {
            // The flag is cleared before DialogResult is set, because setting DialogResult on a
            // modal form starts closing it.
            m_useValidation = false;
            this.DialogResult = DialogResult.Cancel;
        }

        // Handle the pull down menu for fetching enumerated values from
        // the file sytem or the GARRETRA system.
        private void btnLoadValues_CheckedChanged(object sender, System.EventArgs e) 
        {                        
            // btnLoadValues works as a drop-down: a check opens the menu just below the button,
            // and the button is then unchecked again. Unchecking raises this event once more, but
            // the Checked test stops that second call from showing the menu again, and the next
            // click can check it anew.
            if ( btnLoadValues.Checked )
            {
                this.ActiveControl = btnLoadValues;
                menuLoadFrom.Show( btnLoadValues, new Point( 0, btnLoadValues.Height ) );
                btnLoadValues.Checked = false;
            }
        }                

        /// <summary>
        /// Fills the enumerated-values table from a file the user picks. The first column of each
        /// row is the label and the second is the value. .xls files are read as an Excel workbook,
        /// .csv files as comma-delimited text, and every other extension as tab-delimited text.
        /// </summary>
        private void mitemLoadFromFilesystem_Click(object sender, EventArgs e)
        {                        
            using ( OpenFileDialog dialog = new OpenFileDialog() )
            {
                //Set the filter of file types the user can select
                dialog.Filter = 
                    SR.GetString( "Text files (*.txt)|*.txt|Comma delimited files (*." );
                dialog.FilterIndex = 1 ;
                dialog.RestoreDirectory = true ;
            
                //Launch the OpenFileDialog
                if( dialog.ShowDialog() == DialogResult.OK )
                {
                    //Clear the data table
                    enumeratedDataSet1.EnumeratedData.Clear();

                    // FileInfo.Extension includes the leading dot, so the ".xls", ".csv" and
                    // ".txt" labels are the ones that match. Any other extension goes to the
                    // default branch.
                    FileInfo fileLocation = new FileInfo( dialog.FileName );
                    string sConnectionString = string.Empty;
                    string tabFmt = string.Empty;
                    bool excel = false;

                    using ( OleDbConnection conn = new OleDbConnection() )
                    {
                        //This is a registry hack, because the OleDbConnection doesn't support 
                        //changing the delimiter character ( in this we need tab )
                        switch ( fileLocation.Extension.ToLower() )
                        {
                            case ".xls":
                            case "xls":
                                // HDR=No makes the Jet provider treat the first row as data rather
                                // than as column headers, so no row is lost.
                                sConnectionString = "Excel 8.0;HDR=No" ;
                                excel = true;
                                break;
                            case ".csv":
                            case "csv":
                                sConnectionString = "TEXT;HDR=NO;Format=CSVDelimited" ;
                                break;
                            case ".txt":
                            case "txt":
                            default :
                                // read the registry for the old value and reset the
                                // registry entry to TAB
                                try
                                {
                                    // The old value is saved in tabFmt only if it is a string; the
                                    // finally block uses it to put the registry back. The key is
                                    // opened writable under HKEY_LOCAL_MACHINE, so without enough
                                    // rights the open or the write can fail. Such failures are
                                    // swallowed and the read goes ahead with whatever format is
                                    // already set there.
                                    RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Text", true);
                                    if (key != null)
                                    {
                                        object o = key.GetValue("Format");
                                        if (o is string)
                                        {
                                            tabFmt = o as string;
                                            key.SetValue("Format", "TabDelimited");
                                        }
                                    }
                                }
                                catch (System.Exception) { } // ignore all exceptions
                                sConnectionString = "TEXT;HDR=NO;Format=TabDelimited" ;
                                break;
                        }

                        //try to process the contents
                        try
                        {
                            // For Excel the data source is the workbook file itself. For text
                            // files the Jet text driver takes the folder as the data source, and
                            // the file name (for example "values.txt") becomes the table name in
                            // the query below.
                            if ( excel )
                            {
                                conn.ConnectionString = string.Format(
                                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"{1}\"" ,
                                    fileLocation.FullName ,
                                    sConnectionString ) ;
                            }
                            else
                            {
                                conn.ConnectionString = string.Format(
                                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"{1}\"" ,
                                    fileLocation.DirectoryName ,
                                    sConnectionString ) ;
                            }
                            
                            conn.Open();
                            OleDbCommand cmd = conn.CreateCommand();
                            string sQuery = string.Empty;

                            if ( excel )
                            {
                                // The workbook's sheets are listed as TABLE rows, and only the
                                // first one listed is read.
                                DataTable tableList = conn.GetOleDbSchemaTable( OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" } );
                                sQuery = string.Format( "select * from [{0}]" , tableList.Rows[0]["TABLE_NAME"].ToString() ) ;
                            }
                            else
                            {
                                sQuery = string.Format( "select * from [{0}]" , fileLocation.Name ) ;
                            }

                            cmd.CommandType = CommandType.Text;
                            cmd.CommandText = sQuery;
                                   
                            OleDbDataReader thisReader = cmd.ExecuteReader();
                            //Add results to the bound collection
                            while ( thisReader.Read() )
                            {
                                string label = string.Empty;
                                string value = string.Empty;
                                // Missing columns and DBNull cells both become empty strings, so a
                                // file with a single column still gives labels.
                                if ( thisReader.FieldCount > 0 && thisReader[0] != System.DBNull.Value )
                                    label = thisReader[0].ToString();
                                if ( thisReader.FieldCount > 1 && thisReader[1] != System.DBNull.Value )
                                    value = thisReader[1].ToString();
                                // fall back to the value when there is no label
                                if ( label.Length == 0 )
                                {
                                    // Each side falls back to the other. Example: a row ("", "NC")
                                    // is added as label "NC", value "NC", and a row ("North", "")
                                    // as "North", "North". A row with both sides empty is skipped.
                                    label = value;
                                }
                                // do not add this to the table unless we have a value to add
                                if ( label.Length > 0 )
                                {
                                    if ( value.Length == 0 )
                                    {
                                        value = label; 
                                    }
                                    enumeratedDataSet1.EnumeratedData.AddEnumeratedDataRow( label, value );
                                }
                            }
                        }
                        catch ( NotSupportedException )
                        {
                            // skip, because the file is not supported
                        }
                        catch (OleDbException ex)
                        {
                            // we need to inform the user that something went wrong
                            // maybe the file format is not what was expected
                            using ( ErrorDialog dialog1 = new ErrorDialog(SR.GetString("Enterprise Guide"),
                                SR.GetString("The OLEDB data provider was not able to process yo"), 
                                "", ErrorDialog.EButtons.OK, ex) )
                            {
                                dialog1.Details = SR.GetString("This function does not support the data file you a") +
                                    SR.GetString("Please ensure that your data file is either a tab-");
                                dialog1.ShowDialog();
                            }
                        }
                        finally
                        {
                            // make a last if to set the registry back to the old format
                            if (tabFmt.Length > 0)
                            {
                                // Restores the Jet text format that was read earlier. It runs
                                // whether the read succeeded, was not supported or failed, and any
                                // error while restoring is ignored.
                                try
                                {
                                    RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Text", true);
                                    if (key != null)
                                    {
                                        key.SetValue("Format", tabFmt);                                        
                                    }
                                }
                                catch (System.Exception) { }
                            }
                            // always close the connection
                            conn.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads enumerated values through LoadDataDialog and passes the dialog's previous state
        /// back to it. m_loadFromSASXML keeps the dialog's serialized settings from the last load
        /// that returned items, so the next time the dialog opens with those settings.
        /// </summary>
        private void mitemLoadFromGARRETRA_Click(object sender, EventArgs e)
        {
            LoadDataDialog dialog = null;
            try
            {
                if (m_loadFromSASXML != null && m_loadFromSASXML != "")
                {
                    dialog = new LoadDataDialog(m_loadFromSASXML);
                }
                else
                {
                    dialog = new LoadDataDialog();
                }

                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The table is emptied as soon as the user confirms, so a load that returns
                    // nothing leaves the list empty.
                    enumeratedDataSet1.EnumeratedData.Clear();
                    if (dialog.Labels.Count != 0)
                    {

                        // Start adding the values and labels to the table
                        enumeratedDataSet1.EnumeratedData.BeginLoadData();
                        // Labels and Values are paired by index: label i goes with value i.
                        for (int i = 0; i < dialog.Labels.Count; i++)
                        {
                            // BeginLoadData and EndLoadData turn off notifications, index upkeep
                            // and constraints during the bulk add, and turn them back on
                            // afterwards.
                            enumeratedDataSet1.EnumeratedData.AddEnumeratedDataRow(
                    (string)dialog.Labels[i], (string)dialog.Values[i]);
                        }
                        enumeratedDataSet1.EnumeratedData.EndLoadData();

                        // The settings are stored only after a load that returned at least one
                        // item.
                        m_loadFromSASXML = dialog.Serialize();
                    }
                    else
                    {
                        using (ErrorDialog errordialog = new ErrorDialog(SR.GetString("Enterprise Guide"),
                            SR.GetString("No items returned from server"), dialog.GARRETRALog))
                        {
                            errordialog.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error from opening or reading the dialog is shown as a plain message, and
                // the finally block still disposes the dialog.
                MessageBox.Show(ex.Message, SR.GetString("Error"), MessageBoxButtons.OK);
            }
            finally
            {
                if (dialog != null) { dialog.Dispose(); }
            }
        }

        private void ckbxUseDefaultValue_CheckedChanged(object sender, System.EventArgs e)
        {
            setDefaultFieldsEnabled();
        }

        /// <summary>
        /// Each time the form becomes visible, it resets the entry fields and rebuilds the folder
        /// list from the root parameter group, so the list shows the current group tree.
        /// </summary>
        private void ParameterEditor_VisibleChanged(object sender, System.EventArgs e)
        {
            if ( this.Visible )
            {
                startOver();
                this.AddGroupsToComboBox( m_commonApp.ParameterGroup, 0 );
            }
        }

        /// <summary>
        /// Anchors the controls in code, so that text fields, the grid and the group boxes stretch
        /// with the form and the action buttons stay at the bottom right.
        /// </summary>
        private void ParameterEditor_Load(object sender, System.EventArgs e)
        {
            //Setup anchoring for resolutions greater than 1024x768
            parameterName.Anchor                        = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            garretraVariableName.Anchor                      = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            description.Anchor                          = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            typeList.Anchor                             = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            defaultValue.Anchor                         = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnAddSave.Anchor                           = AnchorStyles.Bottom | AnchorStyles.Right;
            closeBtn.Anchor                             = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Anchor                            = AnchorStyles.Bottom | AnchorStyles.Right;
            gbxOptions.Anchor                           = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tabctrlParameterProperties.Anchor           = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlDefaults.Anchor                          = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateTimePicker.Anchor                       = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbxBoolean.Anchor                           = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbxFolderSelector.Anchor                   = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlConstraints.Anchor                       = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbxEnumeratedList.Anchor                    = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnLoadValues.Anchor                        = AnchorStyles.Bottom | AnchorStyles.Right;
            gbxVerticalLineInEnumeratedListGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            rbtnAllowMultipleSelections.Anchor          = AnchorStyles.Top | AnchorStyles.Right;
            rbtnSingleSelection.Anchor                  = AnchorStyles.Top | AnchorStyles.Right;
            label9.Anchor                               = AnchorStyles.Top | AnchorStyles.Right;
            enumeratedValuesGrid.Anchor                 = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnDelete.Anchor                            = AnchorStyles.Bottom | AnchorStyles.Right;
            pnlMultiSel.Anchor                          = AnchorStyles.Top | AnchorStyles.Right;
            gbxIntegerRange.Anchor                      = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbxFloatingPointRange.Anchor                = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtMultiLineText.Anchor                     = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnStartOver.Anchor                         = AnchorStyles.Left | AnchorStyles.Bottom;
            btnSkip.Anchor                              = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Anchor                                 = AnchorStyles.Top | AnchorStyles.Left;

        }

        private void ParameterEditor_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports whether the selected type can take a fixed list of values. Only StringList,
        /// MultiString and DateList do. typeList must have a selected item, or ToString() on the
        /// null item throws.
        /// </summary>
        private bool SupportsLists()
        {
            GARRETRA.BI.StoredProcess.Parameters.Types type = ParameterHelp.TypeStringToTypeEnum( typeList.SelectedItem.ToString() );
            switch ( type )
            {
                case Types.StringList :
                case Types.MultiString :
                case Types.DateList :
                    return true ;
                default :
                    return false ;
            }
        }

        private void SelectBestConstraint()
        {
            SelectBestConstraint( defaultValue.Text );
        }

        /// <summary>
        /// Selects the first entry in constraintValueList whose row has matchString in column 1,
        /// the value column that the file loader also fills second. An empty match string, an empty
        /// list or a type without lists leaves the selection as it is.
        /// </summary>
        private void SelectBestConstraint( string matchString )
        {
            bool hasDefault = (matchString != null && matchString.Length > 0);
            if ( hasDefault && constraintValueList.Items.Count > 0 && this.SupportsLists() )
            {
                // index is increased for every item, including items that are not DataRowView, so
                // it keeps pointing at the item's real position in Items.
                int index = 0;
                foreach ( object o in constraintValueList.Items )
                {
                    DataRowView dataRowView = o as DataRowView;
                    if ( dataRowView != null )
                    {
                        if ( (dataRowView.Row.ItemArray[1].ToString() == matchString) )
                        {
                            constraintValueList.SelectedIndex = index;
                            break;
                        }
                    }
                    index++;
                }
            }
        }

        #region Context Help
        /// <summary>
        /// Called whenever you hit F1; shows the help topic for this form.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Uses the runtime type, so a derived form would open its own help topic.
            Type type = this.GetType();
            
            GARRETRA.Shared.OnlineHelp.ShowTopic(this, type);

            // Marking the event handled stops it from reaching the parent controls, so only one
            // help topic opens.
            hlpevent.Handled = true;
        }
        #endregion

        private void typeList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the type rebuilds the visible editors and tabs, which can take focus away
            // from the type list; the focus is given back so keyboard users can keep stepping
            // through types.
            setupUI();

            // Return focus if necessary
            if ( !typeList.Focused )
                typeList.Focus();
        }

        /// <summary>
        /// Rebuilds the whole editing surface for the selected type in three steps: hide the
        /// special editors, show the one that fits the type and check the existing default value
        /// against it, then add or remove the constraints tab. If the default text cannot be read
        /// as the new type, it is cleared at the end rather than in the middle.
        /// </summary>
        private void setupUI()
        {
            // Setup the widgets based on the following 
            // type and what has changed.
            GARRETRA.BI.StoredProcess.Parameters.Types type = ParameterHelp.TypeStringToTypeEnum( typeList.SelectedItem.ToString() );

            // STEP 1:
            // Set everything invisible that we can
            // we will make the appropriate one(s) visible below
            cbxBoolean.Visible       = false;
            defaultValue.Visible     = false;
            clrColorSelector.Visible = false;
            dateTimePicker.Visible   = false;
            constraintValueList.Visible = false;
            ckbxUseDefaultValue.Visible = true;

            // STEP 2:
            // Setup the data based on the type
            bool data_present = defaultValue.Text.Length > 0;
            bool set_default_value_to_empty = false;
            bool disable_default_value = false;

            bool acceptsDefinedValues = this.SupportsLists();
            bool acceptsIntegerRangeValues = false;
            bool acceptsFloatingRangeValues = false;
            // isControlled is true once the enumerated-values table has any row. In that case
            // list-capable types show the constraint drop-down instead of a free editor.
            bool isControlled = (enumeratedDataSet1.EnumeratedData.Rows.Count > 0);

            switch (type)
            {
                case Types.StringList :
                    clrColorSelector.Visible = (!isControlled);
                    constraintValueList.Visible = isControlled;

                    // A color default is checked against three palettes in turn. An alpha of 0 in
                    // the result means the name was not found in that palette.
                    if ( data_present && !isControlled )
                    {
                        // check to see if the data is valid
                        
                        // (1) check if the GARRETRA Color Palette can translate
                        Color color = GARRETRAColorSelector.GetGARRETRANameColor( GARRETRAColorSelector.PALETTETYPE.SASPALETTE, defaultValue.Text );

                        // (2) if not, check if the Factory Palette can translate
                        if ( color.A == 0 )
                            color = GARRETRAColorSelector.GetGARRETRANameColor( GARRETRAColorSelector.PALETTETYPE.FACTORYPALETTE, defaultValue.Text ) ;

                        // (3) if not, check if the Style Palette can translate
                        if ( color.A == 0 )
                            color = GARRETRAColorSelector.GetGARRETRANameColor( GARRETRAColorSelector.PALETTETYPE.STYLEPALETTE, defaultValue.Text ) ;

                        // if we cannot decipher it then we simple clear out the field
                        if ( color.A == 0 )
                            set_default_value_to_empty = true ;
                        else 
                            clrColorSelector.SetCurColor( color );                                         
                    }
                    
                                            
                    break ;
                case Types.BooleanList :
                    
                    cbxBoolean.Visible = true;

                    if ( data_present )
                    {
                        // The comparison ignores case, so "True", "TRUE" and "true" all select
                        // index 0; any other text is cleared.
                        if ( defaultValue.Text.ToUpper() == "TRUE" )
                            cbxBoolean.SelectedIndex = 0;
                        else
                        if ( defaultValue.Text.ToUpper() == "FALSE" )
                            cbxBoolean.SelectedIndex = 1;
                        else
                            set_default_value_to_empty = true;
                    }
                    break;
                case Types.DateList :
                    
                    dateTimePicker.Format = DateTimePickerFormat.Short;
                    dateTimePicker.Visible = !isControlled;
                    constraintValueList.Visible = isControlled;

                    if ( data_present && !isControlled )
                    {
                        DateTime dateOld = DateTime.Today;
                        bool validDate = true;

                        try
                        {
                            // Convert.ToDateTime reads the text with the current culture. Text in
                            // the invariant ddMMMyyyy form that setDefaultValueWithDate writes is
                            // only read where the culture's parser accepts that form.
                            dateOld = Convert.ToDateTime( defaultValue.Text );
                        }
                        catch ( System.FormatException )
                        {
                            validDate = false;
                            // If the default value is not a date, we should just clear it out.
                            defaultValue.Text = String.Empty;
                        }
                        if (  validDate )
                            dateTimePicker.Value  = dateOld;
                        else
                            set_default_value_to_empty = true;
                    }
                    break;
                case Types.Integer :
                    defaultValue.Visible = true;

                    acceptsIntegerRangeValues = true;
                    
                    // The default text is checked as an integer through validateTextBox; if that
                    // check fails, the default is cleared at the end of setupUI.
                    if (!validateTextBox(defaultValue,
                                        EValidationTypes.Integer,
                                        null,
                                        String.Empty,
                                        true))
                    {
                        set_default_value_to_empty = true;
                    }
                    break;
                case Types.Number :
                    defaultValue.Visible = true;

                    acceptsFloatingRangeValues = true;
                    
                    if (!validateTextBox(defaultValue,
                                        EValidationTypes.Float,
                                        null,
                                        String.Empty,
                                        true))
                    {
                        set_default_value_to_empty = true;
                    }
                    break;
                
                case Types.AnyTypeAcceptable :
                    // A type that accepts anything takes no default: the checkbox is hidden and
                    // disabled, the text is cleared and the multi-line text tab is shown instead.
                    ckbxUseDefaultValue.Visible = false;
                    ckbxUseDefaultValue.Enabled = false;

                    defaultValue.Text = String.Empty;
                    disable_default_value = true;
                    break;

                case Types.MultiString :
                    defaultValue.Visible = (!isControlled);
                    constraintValueList.Visible = isControlled;
                    break ;

                default:
                    defaultValue.Visible = true;
                    break;
            }

            // tabText is on the tab control only while the default value is turned off, as for
            // AnyTypeAcceptable.
            if ( disable_default_value )
            {
                this.ckbxUseDefaultValue.Enabled = false;
                if ( !this.tabctrlParameterProperties.TabPages.Contains(tabText) )
                    this.tabctrlParameterProperties.TabPages.Add( tabText );
            }
            else
            {
                this.ckbxUseDefaultValue.Enabled = true;
                if ( this.tabctrlParameterProperties.TabPages.Contains(tabText) )
                {
                    // Removing a tab can move the selection. If the user was on some other tab, it
                    // is selected again afterwards; if the user was on tabText itself, the tab
                    // control's own choice is kept.
                    TabPage beforeRemove = this.tabctrlParameterProperties.SelectedTab;
                    this.tabctrlParameterProperties.TabPages.Remove( tabText );
                    if ( this.tabctrlParameterProperties.SelectedTab != beforeRemove &&
                        beforeRemove != tabText )
                    {
                        this.tabctrlParameterProperties.SelectedTab = beforeRemove ;
                    }
                }
            }
            

            // STEP 3:
            // Handle the seperate parameter controls (constraints-related stuff)
            gbxIntegerRange.Visible = false;
            gbxFloatingPointRange.Visible = false;
            gbxEnumeratedList.Visible = false;

            // The constraints tab is shown only for types that take a value list, an integer range
            // or a number range.
            bool validForConstraints = true;

            // Now enable/disable the headers and stuff
            if ( !acceptsDefinedValues && !acceptsIntegerRangeValues && !acceptsFloatingRangeValues )
                validForConstraints = false;

            if ( !validForConstraints ) 
            {
                // remove tab if present
                if ( this.tabctrlParameterProperties.TabPages.Contains(tabConstraints) )
                    this.tabctrlParameterProperties.TabPages.Remove( this.tabConstraints );
            }
            else
            {
                // add tab if not present
                if ( !this.tabctrlParameterProperties.TabPages.Contains(tabConstraints) )
                {
                    this.tabctrlParameterProperties.TabPages.Add( this.tabConstraints );
                    // A newly added constraints tab starts with the grid's current row set to the
                    // first row.
                    if ( acceptsDefinedValues )
                        this.enumeratedValuesGrid.CurrentRowIndex = 0;
                }
                // Only one constraint group is shown, in this order: list, then integer range,
                // then floating-point range.
                if ( acceptsDefinedValues )
                {
                    this.gbxEnumeratedList.Enabled = true;
                    this.gbxEnumeratedList.Visible = true;
                }
                else
                if ( acceptsIntegerRangeValues )
                {
                    this.gbxIntegerRange.Enabled = true;
                    this.gbxIntegerRange.Visible = true;
                }
                else
                if ( acceptsFloatingRangeValues )
                {
                    this.gbxFloatingPointRange.Enabled = true;
                    this.gbxFloatingPointRange.Visible = true;
                }
                else
                {
                    gbxEnumeratedList.Visible = false;
                    gbxIntegerRange.Visible = false;
                    gbxFloatingPointRange.Visible = false;
                }
            }
            
            if (set_default_value_to_empty)
                defaultValue.Text = String.Empty;
        }

        private void parameterName_TextChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// When the user leaves the display name and no variable name exists yet, one is made from
        /// the display name. It is fully selected, so typing replaces it.
        /// </summary>
        private void parameterName_Leave(object sender, EventArgs e)
        {
            if ( garretraVariableName.Text.Length == 0 )
            {
                garretraVariableName.Text = fixupVariableName(parameterName.Text);
                garretraVariableName.SelectionStart = 0;
                garretraVariableName.SelectionLength = garretraVariableName.Text.Length;
            }
        }

        /// <summary>
        /// Normalises the variable name when focus leaves it. A message is shown only if
        /// normalising changed the text.
        /// </summary>
        private void garretraVariableName_Leave(object sender, EventArgs e)
        {
            if ( garretraVariableName.Text.Length > 0 )
            {
                string var = fixupVariableName( garretraVariableName.Text );
                if ( var != garretraVariableName.Text )
                {
                    garretraVariableName.Text = var;
                    MessageBox.Show( SR.GetString("The variable name you specified was not valid.  It"), SR.GetString("Enterprise Guide"));
                }
            }
        }

        private void garretraVariableName_TextChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// Makes the grid look disabled or enabled along with its group box by switching between
        /// window and control colors.
        /// </summary>
        private void gbxEnumeratedList_EnabledChanged(object sender, System.EventArgs e)
        {
            if ( gbxEnumeratedList.Enabled )
            {
               this.enumeratedValuesGrid.BackColor = SystemColors.Window ;
               this.enumeratedValuesGrid.AlternatingBackColor = SystemColors.Window;
               this.enumeratedValuesGrid.ForeColor = Color.Black ;
            }
            else
            {
               this.enumeratedValuesGrid.BackColor = SystemColors.Control ;
               this.enumeratedValuesGrid.AlternatingBackColor = SystemColors.Control;
               this.enumeratedValuesGrid.ForeColor = SystemColors.ControlDark ;
            }
        }

        /// <summary>
        /// When the default-value box is disabled, its text is copied into the multi-line text
        /// editor so the value is still shown there.
        /// </summary>
        private void defaultValue_EnabledChanged(object sender, EventArgs e)
        {
            if ( !this.defaultValue.Enabled )
            {
                this.txtMultiLineText.Text = defaultValue.Text;
            }
        }

        //********************
        private void clrColorSelector_ColorSelected( object sender, GARRETRAColorSelector.ColorSelectedEventArgs csea )
        {
            setDefaultValueWithColor();
        }

        /// <summary>
        /// Writes the picked color as "CX" followed by six lowercase hex digits. Adding 256 makes
        /// each channel three hex digits long, and Substring(1) drops the leading 1, which keeps
        /// any leading zero. Example: R=255, G=0, B=128 gives "1ff", "100" and "180", so the text
        /// is "CXff0080".
        /// </summary>
        private void setDefaultValueWithColor()
        {
            string name;
            clrColorSelector.GetCurColor( out name );

            // The color is looked up again by the name the selector returns, in the
            // PALETTETYPE.SASPALETTE palette, not taken straight from the selector.
            Color color = GARRETRAColorSelector.GetGARRETRANameColor( GARRETRAColorSelector.PALETTETYPE.SASPALETTE, name );
            string r = Convert.ToString(color.R + 256, 16).Substring(1);
            string g = Convert.ToString(color.G + 256, 16).Substring(1);
            string b = Convert.ToString(color.B + 256, 16).Substring(1);
            defaultValue.Text = String.Format("CX{0}{1}{2}", r, g, b );
        }

        //********************
        private void cbxBoolean_SelectedIndexChanged(object sender, System.EventArgs e)
        {         
            setDefaultValueWithBoolean();
        }

        /// <summary>
        /// Index 0 writes "true" and index 1 writes "false". Any other index, such as -1 for no
        /// selection, leaves the default text as it is.
        /// </summary>
        private void setDefaultValueWithBoolean()
        {
            if ( cbxBoolean.SelectedIndex == 0 )
            {
                defaultValue.Text = "true";
            }
            else
            if ( cbxBoolean.SelectedIndex == 1 )
            {
                defaultValue.Text = "false";
            }
        }
        //********************
        private void dateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            setDefaultValueWithDate();
        }

        private void setDefaultValueWithDate()
        {
            if ( dateTimePicker.Enabled )
            {
                // The format gives a two-digit day, a three-letter English month abbreviation and
                // a four-digit year, with no separators. The invariant culture keeps the month
                // names the same on every locale.
                defaultValue.Text = dateTimePicker.Value.ToString( "ddMMMyyyy", DateTimeFormatInfo.InvariantInfo );
            }
            else
            {
                // A disabled picker means no date default, so the text is cleared.
                defaultValue.Text = String.Empty;
            }
        }

        /// <summary>
        /// Switching tabs runs setupUI again, so the controls on the newly shown tab match the
        /// selected type.
        /// </summary>
        private void tabctrlParameterProperties_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Force a ui update
            setupUI();
        }

        private void ckbxAllowAdditionalValues_CheckedChanged(object sender, System.EventArgs e)
        {
            pnlStringLength.Enabled = ckbxAllowAdditionalValues.Checked;
        }

        /// convert strings to a GARRETRA friendly variable name (32 characters or less)
        private string fixupVariableName( string var )
        {
            // Filter turns each special character into a space and removes double quotes. Then
            // spaces become underscores, an underscore is put in front when the first character is
            // not an ASCII letter or underscore, and the result is cut to 32 characters. Example:
            // "2nd Value (x)" becomes "2nd Value  x ", then "2nd_Value__x_", then
            // "_2nd_Value__x_".
            string result = Filter(var);
            if ( var.Length > 0 )
            {
                result = result.Replace(" ", "_");

                char[] chars = result.ToCharArray(0, 1);
                if ((chars[0] < 'a' || chars[0] > 'z') && chars[0] != '_' && 
                    (chars[0] < 'A' || chars[0] > 'Z'))
                {
                    result = "_" + result;
                }

                if (result.Length > 32)
                {
                    result = result.Substring(0, 32);
                }
            }
            return result;
        }
        #region Filter Special Characters
        /// <summary>
        /// Each regex match is a single character and is replaced by one space, so the text keeps
        /// its length apart from the quotes removed afterwards.
        /// </summary>
        private string Evaluator(Match match)
        {
            return " ";
        }

        /// <summary>
        /// Filter the input string to exclude special characters.
        /// </summary>
        /// <param name="code">Input string</param>
        /// <returns>Filtered string</returns>
        public string Filter(string code)
        {
            // The regex and its evaluator are built on first use and then kept in m_regex and
            // m_evaluator for later calls. The pattern lists punctuation, brackets, backslash,
            // hyphen, tab, CR and LF; double quotes are handled separately below.
            if (m_regex == null)
            {
                string pattern = @"[;=.,()+!@#$%^*:'{}|/?<>~`]|\[|\-|\]|\\|\t|\n|\r";
                m_regex = new Regex(pattern, RegexOptions.IgnoreCase);
                m_evaluator = new MatchEvaluator(this.Evaluator);
            }

            string result = m_regex.Replace(code, m_evaluator);
            result = result.Replace("\"", String.Empty);
            return result;

        }
        #endregion

        /// <summary>
        /// Fills the folder combo box depth-first, so each group is followed directly by its
        /// subgroups. The level is passed on for indentation, and the item whose group is
        /// m_parameterGroup becomes the selection. Example: a root with groups A (holding A1) and B
        /// gives the items root(0), A(1), A1(2), B(1).
        /// </summary>
        private void AddGroupsToComboBox( ParameterGroup parentGroup, int level )
        {
            // The top-level call clears the list, adds the root item and then always walks from
            // m_commonApp.ParameterGroup, whatever parentGroup was passed in.
            if ( level == 0 )
            {
                cmbxFolderSelector.Items.Clear();

                // We need to always add the root node or we need to
                // get its key immediately upon creation.
                int index = cmbxFolderSelector.Items.Add(new GARRETRA.EG.StoredProcesses.Misc.DirectoryTreeComboBox.ComboBoxItem(m_commonApp.ParameterGroup.Label,
                    m_commonApp.ParameterGroup, (Bitmap)this.ComboBoxItemImageList.Images[0], level));

                // Set the initial selection to the root if there is no 
                // folder selection
                parentGroup = m_commonApp.ParameterGroup;
                if ( parentGroup == this.m_parameterGroup )
                    this.cmbxFolderSelector.SelectedIndex = index;
            }

            for ( int i = 0; i < parentGroup.ParameterGroups.Count; i++ )
            {
                // Get a handle to the current folder
                ParameterGroup pg = parentGroup.ParameterGroups[i];

                // Add the group to the combobox
                int index = cmbxFolderSelector.Items.Add(new GARRETRA.EG.StoredProcesses.Misc.DirectoryTreeComboBox.ComboBoxItem(pg.Label, pg, 
                    (Bitmap)this.ComboBoxItemImageList.Images[0], level+1));

                if ( pg == this.m_parameterGroup )
                    this.cmbxFolderSelector.SelectedIndex = index;

                // Recursion happens only for groups that have children, and always one level
                // deeper than the current one.
                if ( pg.ParameterGroups.Count > 0 )
                    this.AddGroupsToComboBox( pg, level + 1 );
            }
        }

        private bool IsUIDirty()
        {
            return false;
        }
    }
}
