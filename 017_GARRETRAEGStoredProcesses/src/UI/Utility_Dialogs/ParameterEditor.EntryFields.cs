/*
 * Moves parameter definitions between an editor form and the stored-process parameter model.
 * setupEntryFields fills the controls from m_parameter and its constraints, and saveParameterData
 * reads them back: it either creates a parameter in m_parameterGroup or updates the existing one,
 * then rebuilds its constraints and validates its default value. m_parametersHashtable holds the
 * variable names already in use. Saving adds to it, and the auto-add path passes it to
 * getNextParameterFromCode to offer the next &-prefixed reference in the server-side code that has
 * no parameter yet. The remaining handlers keep list rows, default-value controls, selection
 * options and the accept button consistent while the user edits.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.Parameters.DesignTime;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	internal partial class ParameterEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies the form into a parameter and returns true. It returns false after telling the
		/// user why nothing was kept: a duplicate variable name, an invalid default value, or a
		/// ParameterConstraintException. Exceptions of any other type pass to the caller.
		/// </summary>
		private bool saveParameterData()
		{
			try
			{
				// Paired with EndUpdate in the finally block, so every return inside the try still
				// ends the update, including the early false returns.
				m_commonApp.BeginUpdate();
				// Captured before m_parameter is assigned below, so the validation failure path
				// still knows whether this call created the parameter.
				bool isNew = IsNewParameter;

				// The box is lowercased in place, so the duplicate check and the stored name both
				// use the lowercase form.
				garretraVariableName.Text = garretraVariableName.Text.ToLower();
				// The duplicate scan runs only for a new parameter or a renamed one. Saving an
				// existing parameter under its own name would otherwise match itself.
				if (IsNewParameter || (!IsNewParameter && m_parameter.GarretraVariableName != garretraVariableName.Text)) 
				{
					foreach (Parameter parameter in m_commonApp.GetAllParameters().Values) 
					{
						if (parameter.GarretraVariableName == garretraVariableName.Text) 
						{
							MessageBox.Show(string.Format(SR.GetString("The GARRETRA variable name"), parameter.GarretraVariableName), SR.GetString("Enterprise Guide"));
							return false;
						}
					}
					// On rename the old name is dropped from the in-use table and the new one is
					// added with a null value. getNextParameterFromCode can then offer the old
					// name again.
					if (!IsNewParameter && m_parametersHashtable.Contains(m_parameter.GarretraVariableName)) 
					{								
						m_parametersHashtable.Remove(m_parameter.GarretraVariableName);
					}
					m_parametersHashtable.Add(garretraVariableName.Text,null);
				} 
 

				// Each checked box adds its flag. With only Required and Visible checked, the
				// result is Required | UserVisible.
				Attributes attributes = Attributes.None;
				if (expertBtn.Checked) 
				{ 
					attributes |= Attributes.Expert;
				}					 

				if (modifiableBtn.Checked) 
				{ 
					attributes |= Attributes.Modifiable;
				}

				if (requiredBtn.Checked) 
				{ 
					attributes |= Attributes.Required;
				}
					
				if (visibleBtn.Checked) 
				{
					attributes |= Attributes.UserVisible;
				}
 
				Types type = ParameterHelp.TypeStringToTypeEnum(typeList.SelectedItem.ToString());
				if (IsNewParameter) 
				{ 
					// New Parameter
					System.Diagnostics.Trace.Assert(m_parameterGroup != null, "ParameterGroup variable is null");
					ParameterTags parameterTags = new ParameterTags();

					// Spaces in the variable name become underscores here and in the update
					// branch, so "my var" is stored as "my_var".
					m_parameter = m_parameterGroup.CreateNewParameter(parameterName.Text, garretraVariableName.Text.Replace(" ","_"),
						description.Text, type, attributes, parameterTags);

				} 
				else 
				{ 
					// Modifying Existing Parameter
					m_parameter.Attributes = attributes;
					m_parameter.Label = parameterName.Text;
					m_parameter.Description = description.Text;
					m_parameter.Type = type;
					m_parameter.GarretraVariableName = garretraVariableName.Text.Replace(" ","_");
				}

				bool supportsLists = SupportsLists();

				// For MultiLineText the default comes from the multi-line box. Otherwise, if the
				// default box is enabled, it comes from column 1 (the value) of the selected list
				// row when rows exist and the type supports lists, or else from the text box. A
				// disabled box gives an empty default.
				string defaultText;

				if ( m_parameter.Type == Types.MultiLineText )
				{
					defaultText = txtMultiLineText.Text;
				}
				else if ( defaultValue.Enabled )
				{
					if ( enumeratedDataSet1.EnumeratedData.Rows.Count > 0 && supportsLists != false )
					{
						defaultText = ( (System.Data.DataRowView) constraintValueList.SelectedItem).Row.ItemArray[1].ToString();
					}
					else
					{
						defaultText = defaultValue.Text;
					}
				}
				else
				{
					defaultText = String.Empty;
				}
				m_parameter.DefaultValue = defaultText;
 
				// The folder combo item's Tag holds the target group. A move appends the parameter
				// at that group's end, using its current count as the index.
				ParameterGroup selectedFolder = (ParameterGroup) ( (GARRETRA.EG.StoredProcesses.Misc.DirectoryTreeComboBox.ComboBoxItem) cmbxFolderSelector.SelectedItem ).Tag;

				if( selectedFolder != null && m_parameter.Parent != selectedFolder)
				{
					Parameter.MoveParameter( m_parameter, selectedFolder, selectedFolder.Parameters.Count );					
				}

				// A parameter without a constraints object gets one here, so the writes below have
				// a target.
				if( m_parameter.Constraints == null )
				{
					m_parameter.Constraints = new Constraints( m_parameter );
				}

				Constraints myConstraints = m_parameter.Constraints;

				int valInt = 0;
				double valDouble = 0;
				bool update = false;

				// Each range group follows the same pattern. Its RangeSet is reset to NONE, then
				// each limit is written only when its check box is enabled and checked. An
				// unchecked limit leaves the value already in the constraints object untouched.
				myConstraints.IntegerRangeSet = ConstraintsBase.RangeSet.NONE;
				ConstraintsBase.RangeSet rangetsetSetting = saveUIvalue( ckbxUseIntRangeMax, txtIntegerRangeMax, out valInt, ConstraintsBase.RangeSet.MAX, out update );
				if( update )
				{
					myConstraints.IntegerRangeMax = valInt;
				}

				rangetsetSetting = saveUIvalue( ckbxUseIntRangeMin, txtIntegerRangeMin, out valInt, ConstraintsBase.RangeSet.MIN, out update  );
				if( update )
				{
					myConstraints.IntegerRangeMin = valInt;
				}

				rangetsetSetting = saveUIvalue( ckbxUseIntRangeIncrement, txtIntegerRangeIncr, out valInt, ConstraintsBase.RangeSet.IMPLICIT_RANGE_INCREMENT, out update);
				if( update )
				{
					myConstraints.IntegerIncrement = valInt;
				}

				myConstraints.NumericRangeSet = ConstraintsBase.RangeSet.NONE;
				rangetsetSetting = saveUIvalue( ckbxUseFloatMax, txtFloatMax, out valDouble, ConstraintsBase.RangeSet.MAX, out update );
				if( update )
				{
					myConstraints.NumericRangeMax = valDouble;
				}
				// Exclusivity is stored only while the maximum check box is checked; otherwise the
				// previous flag stays.
				if( ckbxUseFloatMax.Checked )
				{
					myConstraints.NumericMaxExclusive = ckbxMaxValueExclusive.Checked;
				}

				rangetsetSetting = saveUIvalue( ckbxUseFloatMin, txtFloatMin, out valDouble, ConstraintsBase.RangeSet.MIN, out update );
				if( update )
				{
					myConstraints.NumericRangeMin = valDouble;
				}

				if( ckbxUseFloatMin.Checked )
				{
					myConstraints.NumericMinExclusive = ckbxMinValueExclusive.Checked;
				}

				rangetsetSetting = saveUIvalue( ckbxUseFloatIncr, txtFloatIncr, out valDouble,  ConstraintsBase.RangeSet.IMPLICIT_RANGE_INCREMENT, out update);
				if( update )
				{
					myConstraints.NumericIncrement = valDouble;
				}

				myConstraints.StringLengthSet = ConstraintsBase.RangeSet.NONE;

				rangetsetSetting = saveUIvalue( ckbxUseStrLenMax, txtStrLenMaximum, out valInt, ConstraintsBase.RangeSet.MAX, out update );
				if( update )
				{
					myConstraints.StringLengthMax = valInt;
				}

				rangetsetSetting = saveUIvalue( ckbxUseStrLenMin, txtStrLenMinimum, out valInt, ConstraintsBase.RangeSet.MIN, out update );
				if( update )
				{
					myConstraints.StringLengthMin = valInt;
				}

				// The enumeration and selection range are reset before the rows are copied back,
				// so rows deleted in the grid do not survive. A type without list support ends
				// with an empty enumeration.
				myConstraints.Enumeration.Clear();
				myConstraints.SelectionRangeSet = ConstraintsBase.RangeSet.NONE;

				if ( enumeratedDataSet1.EnumeratedData.Rows.Count > 0 )
				{
					if ( supportsLists )
					{
						// The radio handlers enable this check box only while single selection is
						// chosen, so a parameter saved with multiple selection gets false here.
						if ( ckbxAllowAdditionalValues.Enabled && ckbxAllowAdditionalValues.Checked )
						{
							myConstraints.EnumerationAllowOthers = true;
						}
						else
						{
							myConstraints.EnumerationAllowOthers = false;
						}

						rangetsetSetting = saveUIvalue( ckbxUseMaxSelections, txtMaxSelections, out valInt, ConstraintsBase.RangeSet.MAX, out update );
						if( update )
						{
							myConstraints.SelectionRangeMax = valInt;
						}

						rangetsetSetting = saveUIvalue( ckbxUseMinSelections, txtMinSelections, out valInt, ConstraintsBase.RangeSet.MIN, out update );
						if( update )
						{
							myConstraints.SelectionRangeMin = valInt;
						}

						// Multiple selection with neither limit checked stores Int32.MaxValue as
						// the maximum, meaning any number of selections.
						if ( rbtnAllowMultipleSelections.Checked && (!ckbxUseMinSelections.Checked) && (!ckbxUseMaxSelections.Checked) )
						{
							myConstraints.SelectionRangeMax = Int32.MaxValue;
						}

						// Column 0 of each row is the label and column 1 the value, the same order
						// setupEntryFields writes them.
						foreach (DataRow r in enumeratedDataSet1.EnumeratedData.Rows)
						{
							myConstraints.Enumeration.Add(r.ItemArray[0].ToString(),
								r.ItemArray[1].ToString());
						}
					}
				}

				// Validation runs after the constraints are written, so the default is checked
				// against the new limits. On failure a new parameter is removed from its group and
				// its name from the table, m_parameter becomes null, and false is returned.
				if ( m_parameter.DefaultValue != null && m_parameter.DefaultValue.Length > 0 )
				{
					string[] validationErrors;
					m_parameter.ValidateValue( m_parameter.DefaultValue, out validationErrors );
					if ( validationErrors != null && validationErrors.Length > 0 )
					{
						if ( isNew )
						{
							// The move above may have put the parameter in a different group, so
							// its current parent is used before m_parameterGroup when removing it.
							ParameterGroup ownerGroup = ( m_parameter.Parent as ParameterGroup ) ?? m_parameterGroup;
							ownerGroup.Parameters.Remove( m_parameter );
							if (m_parametersHashtable.Contains(m_parameter.GarretraVariableName))
							{                            							
								m_parametersHashtable.Remove(m_parameter.GarretraVariableName);
							}
							m_parameter = null;
						}
						string strMsg = SR.GetString("There were errors validating the default value of");
						StringBuilder sb = new StringBuilder();
						// Each error is appended followed by a blank line.
						sb.Append ( SR.GetString("The following errors were detected while validatin") );
						for ( int i = 0; i < validationErrors.Length; i++ )
						{
							sb.Append ( validationErrors[i] + "\r\n\r\n" );
						}
						using (ErrorDialog dlg = new ErrorDialog( SR.GetString("Enterprise Guide"), strMsg, sb.ToString() ) )
						{
							dlg.ShowDialog();
						}
						return false;
					}
				}

				// In Editor mode the form stays open and clears itself for the next entry.
				// Otherwise, setting DialogResult to OK closes a modally shown form.
				if ( ( m_dialogType == EDialogType.Editor ) )
				{
					clearEntryFields();
				}
				else
				{
					this.DialogResult = DialogResult.OK;
				}

			}
			catch (GARRETRA.BI.StoredProcess.ParameterConstraintException ex)
			{
				// Only constraint exceptions are caught and shown here; the finally block still
				// runs EndUpdate.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;			
			}
			finally 
			{
				m_commonApp.EndUpdate();
			}

		    return true;
		}


		/// <summary>
		/// Reads one optional limit. When the check box is enabled and checked, result is the
		/// converted text, update is true and NONE is returned. Otherwise result is 0, update is
		/// false and rangeSetting itself is returned, so an unchecked max box yields 0, false and
		/// MAX.
		/// </summary>
		private ConstraintsBase.RangeSet saveUIvalue( CheckBox checkBox, TextBox valu, out int result, ConstraintsBase.RangeSet rangeSetting, out bool update )
		{
			ConstraintsBase.RangeSet returnSetting = ConstraintsBase.RangeSet.NONE;
			result = 0;
			update = true;
			if ( checkBox.Enabled && checkBox.Checked )
			{
				result = GARRETRA.EG.StoredProcesses.Misc.Utilities.ConvertToInt32( valu.Text );
			}
			else
			{
				returnSetting = rangeSetting;
				update = false;
			}
			return returnSetting;

		}

		/// <summary>
		/// Same as the int overload, but converts the text to a double.
		/// </summary>
		private ConstraintsBase.RangeSet saveUIvalue( CheckBox checkBox, TextBox valu, out double result, ConstraintsBase.RangeSet rangeSetting, out bool update )
		{
			ConstraintsBase.RangeSet returnSetting = ConstraintsBase.RangeSet.NONE;
			result = 0;
			update = true;
			if ( checkBox.Enabled && checkBox.Checked )
			{
				result = GARRETRA.EG.StoredProcesses.Misc.Utilities.ConvertToDouble( valu.Text );
			}
			else
			{
				returnSetting = rangeSetting;
				update = false;
			}
			return returnSetting;

		}
		
		/// <summary>
		/// Resets the form for another entry after a save in Editor mode and detaches m_parameter.
		/// With auto-add on, the name fields are filled from the next unused reference instead of
		/// being blanked.
		/// </summary>
		private void clearEntryFields()
		{
			m_parameter = null;

			if (m_useAutoAdd)
			{
				string param;
				string variableName;
				btnSkip.Enabled = true;
				getNextParameterFromCode(out param, out variableName, m_parametersHashtable);
				parameterName.Text = param;
				garretraVariableName.Text = variableName;
				// An empty name means getNextParameterFromCode found no unused reference.
				if (param == String.Empty)
				{
                    // Are there other unassociated macro variables
                    if (IsUnassociatedMacroVariableAvailable)
                    {
                        MessageBox.Show(SR.GetString("EG has finished adding the macro variables from SA"), SR.GetString("Enterprise Guide"));
                        btnSkip.Enabled = false;
                    }
                    else
                    {
                        // The form is closed before the message, and the return skips the
                        // remaining field resets.
                        Close();
                        MessageBox.Show(SR.GetString("EG could not locate any additional macro variables"), SR.GetString("Enterprise Guide"));
                        return;
                    }
				}
			}
			else
			{
				parameterName.Text = String.Empty;
				garretraVariableName.Text = String.Empty;
			}

			description.Text = String.Empty;
			defaultValue.Text = String.Empty;
			txtMultiLineText.Text = String.Empty;
			enumeratedDataSet1.Clear();
			parameterName.Focus();
		}

		/// <summary>
		/// Loads m_parameter, which must be set, into the controls. A null label, description,
		/// variable name or default shows as empty text.
		/// </summary>
		private void setupEntryFields()
		{
			parameterName.Text = (m_parameter.Label == null) ? String.Empty : m_parameter.Label;
			description.Text = (m_parameter.Description == null) ? String.Empty : m_parameter.Description;
			expertBtn.Checked = 
				((m_parameter.Attributes & Attributes.Expert) != 0) == true;
			modifiableBtn.Checked = 
				((m_parameter.Attributes & Attributes.Modifiable) != 0) == true;
			requiredBtn.Checked = 
				((m_parameter.Attributes & Attributes.Required) != 0) == true;
			visibleBtn.Checked = 
				((m_parameter.Attributes & Attributes.UserVisible) != 0) == true;
			garretraVariableName.Text = (m_parameter.GarretraVariableName == null) ? String.Empty : m_parameter.GarretraVariableName;

			ParameterTags parameterTags = (ParameterTags) m_parameter.Tag;

			// For task parameters, the variable name and the defaults panel are read-only.
			if(parameterTags!=null && parameterTags.IsTaskParameter)
			{
				garretraVariableName.Enabled=false;		
				pnlDefaults.Enabled=false;
				lblGarretraVariableName.Enabled=false;
			}
			else
			{
				garretraVariableName.Enabled=true;
				pnlDefaults.Enabled=true;
				lblGarretraVariableName.Enabled=true;
			}

			if ( m_parameter.Type == Types.MultiLineText )
			{
				txtMultiLineText.Text = (m_parameter.DefaultValue == null) ? String.Empty : m_parameter.DefaultValue;
			}
			else
			{
				defaultValue.Text = (m_parameter.DefaultValue == null) ? 
					String.Empty : m_parameter.DefaultValue;

				// The use-default box follows whether a non-empty default exists; a multi-line
				// default leaves it unchanged.
				ckbxUseDefaultValue.Checked = defaultValue.Text.Length > 0;
			}

			typeList.SelectedItem = ParameterHelp.TypeEnumToTypeString(m_parameter.Type);
			// Rows are cleared before refilling, so entries from a previously loaded parameter do
			// not carry over.
			enumeratedDataSet1.Clear();
			if ( m_parameter.Constraints != null )
			{
				Constraints myConstraints = m_parameter.Constraints;
				setupListOptionsUI(myConstraints);
				if ( myConstraints.Enumeration != null && myConstraints.Enumeration.Count > 0 )
				{
					for ( int entryCount = 0; entryCount < myConstraints.Enumeration.Count; entryCount++ )
					{
						// Each row gets the label in column 0 and the value in column 1, the order
						// saveParameterData reads back.
						object[] entryStrings = new string[2];
						GARRETRA.BI.StoredProcess.Parameters.DesignTime.EnumPair dstrPair = myConstraints.Enumeration[entryCount];
						entryStrings[1] = dstrPair.Value;
						entryStrings[0] = dstrPair.Label;
						enumeratedDataSet1.EnumeratedData.Rows.Add( entryStrings );
					}

				}
				updateConstraintValueListVisibility();

				// Each limit is shown from the flag bits of its RangeSet. If IntegerRangeSet has
				// MAX but not MIN, the max box is checked and shows IntegerRangeMax, while the min
				// box is blanked and unchecked.
				setNumericUI( myConstraints.IntegerRangeSet, ConstraintsBase.RangeSet.MAX, txtIntegerRangeMax, myConstraints.IntegerRangeMax, ckbxUseIntRangeMax, null, false );
				setNumericUI( myConstraints.IntegerRangeSet, ConstraintsBase.RangeSet.MIN, txtIntegerRangeMin, myConstraints.IntegerRangeMin, ckbxUseIntRangeMin, null, false );
				setNumericUI( myConstraints.IntegerRangeSet, ConstraintsBase.RangeSet.IMPLICIT_RANGE_INCREMENT, txtIntegerRangeIncr, myConstraints.IntegerIncrement, ckbxUseIntRangeIncrement, null, false );
				setNumericUI( myConstraints.NumericRangeSet, ConstraintsBase.RangeSet.MAX, txtFloatMax, myConstraints.NumericRangeMax, ckbxUseFloatMax, ckbxMaxValueExclusive, myConstraints.NumericMaxExclusive );
				setNumericUI( myConstraints.NumericRangeSet, ConstraintsBase.RangeSet.MIN, txtFloatMin, myConstraints.NumericRangeMin, ckbxUseFloatMin, ckbxMinValueExclusive, myConstraints.NumericMinExclusive );
				setNumericUI( myConstraints.NumericRangeSet, ConstraintsBase.RangeSet.IMPLICIT_RANGE_INCREMENT, txtFloatIncr, myConstraints.NumericIncrement, ckbxUseFloatIncr, null, false );
				setNumericUI( myConstraints.StringLengthSet, ConstraintsBase.RangeSet.MAX, txtStrLenMaximum, myConstraints.StringLengthMax, ckbxUseStrLenMax, null, false );
				setNumericUI( myConstraints.StringLengthSet, ConstraintsBase.RangeSet.MIN, txtStrLenMinimum, myConstraints.StringLengthMin, ckbxUseStrLenMin, null, false );
				ckbxAllowAdditionalValues.Checked = myConstraints.EnumerationAllowOthers;
			}
			return;		
		}

		/// <summary>
		/// Shows one limit. When rangeFlag is set in rangeSet, the check box is checked and the
		/// value is shown through ToString; otherwise the text is cleared and the box unchecked.
		/// The exclusive check box, when given, is enabled and set only together with the limit.
		/// </summary>
		private void setNumericUI( ConstraintsBase.RangeSet rangeSet, ConstraintsBase.RangeSet rangeFlag, TextBox textBox, object valu, CheckBox checkBox, CheckBox exclusiveCheckBox, bool exclusiveValue )
		{
			if ( (rangeSet & rangeFlag) != 0 )
			{
				checkBox.Checked = true;
				textBox.Text = valu.ToString();
				if ( exclusiveCheckBox != null )
				{
					exclusiveCheckBox.Enabled = true;
					exclusiveCheckBox.Checked = exclusiveValue;
				}
			}
			else
			{
				textBox.Text = String.Empty;
				checkBox.Checked = false;
				if ( exclusiveCheckBox != null )
				{
					exclusiveCheckBox.Enabled = false;
					exclusiveCheckBox.Checked = false;
				}

			}
			
		}

		/// <summary>
		/// Does nothing in auto-add mode, where names come from the code scan. Otherwise the label
		/// and the variable name both take the given name.
		/// </summary>
		internal void updateParameterName(string name)
		{
			if (!UseAutoAdd)
			{
				if (name.Length > 0)
				{
					parameterName.Text = name;
					garretraVariableName.Text = name;
				}
				else
				{
					parameterName.Text = String.Empty;
					garretraVariableName.Text = String.Empty;
				}
			}
		}

		/// <summary>
		/// Finds the first &amp;-reference in the filtered server-side code whose lowercased name
		/// is not a key of parametersTable. When none is found, both outputs are empty.
		/// </summary>
		private void getNextParameterFromCode(out string param, out string variableName, System.Collections.Hashtable parametersTable)
		{						
			string remainingText = Filter(m_commonApp.ServerSideGARRETRACode);
            if (remainingText.Length > 0)
            {
                int pos = 0;
                while (pos != -1)
                {
                    // Both rejection paths below advance pos by one, so the same ampersand is not
                    // read again.
                    pos = remainingText.IndexOf("&", pos);
                    if (pos == -1)
                    {
                        break;
                    }
                    // The text after the ampersand is capped at 79 characters. With 120 characters
                    // left from pos, substringLength becomes 80, and Substring takes the 79
                    // characters after the "&".
                    int substringLength = remainingText.Length - pos;
                    if (substringLength > 80)
                    {
                        substringLength = 80;
                    }
                    param = remainingText.Substring(pos + 1, substringLength - 1);
                    if (param.IndexOf("&") != -1)
                    {
                        // Every ampersand inside this text is removed, so "&&name" yields "name".
                        param = param.Replace("&", "");
                    }
                    // A name must start with a letter or an underscore. "&1" is skipped, and so is
                    // an ampersand at the very end, which leaves an empty string.
                    if (param.Length == 0 || "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_".IndexOf(param.Substring(0, 1)) == -1)
                    {
                        pos++;
                    }
                    else
                    {
                        // Only a space ends the name, so "&year data" gives "year". With no space,
                        // all of the captured text is kept.
                        int paramEnd = param.IndexOf(" ");
                        if (paramEnd > 0)
                        {
                            param = param.Substring(0, paramEnd);
                        }
                        // The lookup key is lowercased and keeps a leading underscore, while the
                        // label drops it. "&_Region x" gives variableName "_region" and param
                        // "Region".
                        variableName = param.ToLower();
                        if (param.Substring(0, 1) == "_")
                        {
                            param = param.Substring(1);
                        }
                        if (!parametersTable.Contains(variableName))
                        {
                            return;
                        }
                        pos++;
                    }
                }
            }
			param = String.Empty;
			variableName = String.Empty;
		}

		/// <summary>
		/// Save is enabled only when both the label and the variable name are non-empty. With
		/// either one empty, Enter triggers close for a new parameter and the disabled save button
		/// for an existing one.
		/// </summary>
		private void updateButtons()
		{
			if (parameterName.Text.Length == 0 || garretraVariableName.Text.Length == 0)
			{
				btnAddSave.Enabled = false;
				if (IsNewParameter)
				{
					this.AcceptButton = closeBtn;
				}
				else
				{
					this.AcceptButton = btnAddSave;
				}
			}
			else
			{
				btnAddSave.Enabled = true;
				this.AcceptButton = btnAddSave;
			}
	
		}


		/// <summary>
		/// Auto-add shows its buttons and loads the next unused reference; otherwise the buttons
		/// are hidden.
		/// </summary>
		private void startOver()
		{
			//need to get a current list of parameters in case the user added variables manually or in another editor session
			m_parametersHashtable = m_commonApp.GetAllParameters();

			if (m_useAutoAdd)
			{
				btnSkip.Visible = true;
				btnStartOver.Visible = true;
				btnSkip.Enabled = true;
				
				clearEntryFields();
			}
			else
			{
				btnSkip.Visible = false;
				btnStartOver.Visible = false;
			}
		}

		/// <summary>
		/// Returns every constraint input to single selection, no additional values and no limits.
		/// </summary>
		private void resetConstraints()
		{
			rbtnSingleSelection.Checked = true;
			ckbxAllowAdditionalValues.Checked = false;

			txtFloatIncr.Text = String.Empty;
			txtFloatMax.Text = String.Empty;
			txtFloatMin.Text = String.Empty;
			txtIntegerRangeIncr.Text = String.Empty;
			txtIntegerRangeMax.Text = String.Empty;
			txtIntegerRangeMin.Text = String.Empty;
			txtStrLenMaximum.Text = String.Empty;
			txtStrLenMinimum.Text = String.Empty;
			txtMultiLineText.Text = String.Empty;

			ckbxMaxValueExclusive.Checked = false;
			ckbxMinValueExclusive.Checked = false;
			ckbxUseFloatIncr.Checked = false;
			ckbxUseFloatMax.Checked = false;
			ckbxUseFloatMin.Checked = false;
			ckbxUseIntRangeIncrement.Checked = false;
			ckbxUseIntRangeMax.Checked = false;
			ckbxUseIntRangeMin.Checked = false;
			ckbxUseStrLenMax.Checked = false;
			ckbxUseStrLenMin.Checked = false;
		}

		/// <summary>
		/// The default-value controls follow the use-default box. When it is on, the matching
		/// setter is called for whichever date, boolean or color control is visible. When it is
		/// off, the default text is also cleared.
		/// </summary>
		private void setDefaultFieldsEnabled()
		{
			if ( ckbxUseDefaultValue.Checked )
			{
				dateTimePicker.Enabled = true;
				cbxBoolean.Enabled = true;
				defaultValue.Enabled = true;
				clrColorSelector.Enabled = true;
				constraintValueList.Enabled = true;

				if ( dateTimePicker.Visible )
				{
					setDefaultValueWithDate();
				}
				if ( cbxBoolean.Visible )
				{
					setDefaultValueWithBoolean();
				}
				if ( clrColorSelector.Visible )
				{
					setDefaultValueWithColor();
				}
			}
			else
			{
				dateTimePicker.Enabled = false;
				cbxBoolean.Enabled = false;
				defaultValue.Enabled = false;
				clrColorSelector.Enabled = false;
				constraintValueList.Enabled = false;
				defaultValue.Text = String.Empty;
			}
		}

		/// <summary>
		/// The value list is shown only when the grid has rows. With rows it replaces the date
		/// picker, color selector or text box for the Date, Color and String types; other types
		/// keep their control visibility.
		/// </summary>
		private void updateConstraintValueListVisibility()
		{
			bool useList = enumeratedDataSet1.EnumeratedData.Rows.Count > 0;
			constraintValueList.Visible = useList;
			Types tmpParmType = ParameterHelp.TypeStringToTypeEnum(typeList.SelectedItem.ToString());
			switch (tmpParmType)
			{
				case Types.Date:
				{
					dateTimePicker.Visible = useList ? false : true;
					break;
				}
				case Types.Color:
				{
					clrColorSelector.Visible = useList ? false : true;
					break;
				}
				case Types.String:
				{
					defaultValue.Visible = useList ? false : true;
					break;
				}
			}
		}
		/// <summary>
		/// A null or whitespace-only cell counts as unset.
		/// </summary>
		private bool IsRowValueSet(DataRow row, int column)
		{
			if (row.IsNull(column))
			{
				return false;
			}
			else
			{
				return row.ItemArray[column].ToString().Trim() != String.Empty;
			}
		}

		/// <summary>
		/// Keeps each grid row filled in both columns. A row with neither a label nor a value is
		/// deleted, and a missing one is copied from the other, so a label "North" with no value
		/// becomes ("North", "North").
		/// </summary>
		private void rowChange(object sender, System.Data.DataRowChangeEventArgs e)
		{
			updateConstraintValueListVisibility();
			if ((!IsRowValueSet(e.Row, 0)) && (!IsRowValueSet(e.Row, 1)))
			{
				e.Row.Delete();
				return;
			}
			if (!IsRowValueSet(e.Row, 1))
			{
				object[] items = new object[2];
				e.Row.ItemArray.CopyTo(items, 0);
				items[1] = items[0].ToString();
				e.Row.ItemArray = items;
			}
			if (!IsRowValueSet(e.Row, 0))
			{
				object[] items = new object[2];
				e.Row.ItemArray.CopyTo(items, 0);
				items[0] = items[1].ToString();
				e.Row.ItemArray = items;
			}
			return;
		}

		/// <summary>
		/// The two radio handlers keep the multiple-selection limits and the
		/// allow-additional-values option apart. The panel is enabled only for multiple selection,
		/// and the check box only for single selection.
		/// </summary>
		private void rbtnSingleSelection_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlMultiSel.Enabled = !rbtnSingleSelection.Checked;
			ckbxAllowAdditionalValues.Enabled = rbtnSingleSelection.Checked;
		}

		private void rbtnAllowMultipleSelections_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlMultiSel.Enabled = rbtnAllowMultipleSelections.Checked;
			ckbxAllowAdditionalValues.Enabled = !rbtnAllowMultipleSelections.Checked;
		}
	}
}
