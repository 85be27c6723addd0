/*
 * Validates and fills the constraint inputs of the parameter editor dialog. All "use limit"
 * checkboxes share one CheckedChanged handler, which picks the matching textbox by control name,
 * reads any stored limit from the current parameter's Constraints bit flags, and hands both to
 * itemChanged, which enables the field and fills it with the stored value or a default.
 * validateTextBox parses a textbox as a double or Int32 with invariant formatting, applies the
 * sign or bound check chosen by EValidationTypes, and reports a failure in a message box unless
 * told to stay quiet. setupListOptionsUI sets the single or multiple selection controls from a
 * Constraints object, and validateDefaultValue checks the default value text through the
 * parameter's own validation.
 */
using System;
using System.Data;

using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.Parameters.DesignTime;

using GARRETRA.Shared.AddIns;


using GARRETRA.EG;
using GARRETRA.EG.Controls;
using GARRETRA.EG.StoredProcesses.Misc;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	internal partial class ParameterEditor : System.Windows.Forms.Form
	{
        /// <summary>
        /// Editor is an alias of NewParameters, so both have the value 0 and compare equal.
        /// </summary>
        public enum EDialogType { NewParameters = 0, EditParameter = 1, Editor = NewParameters };
        
        /// <summary>
        /// Chooses what validateTextBox does: Float and Integer only check that the text parses,
        /// the Positive kinds also reject negatives, and the comparison kinds also test the parsed
        /// value against a caller-supplied bound.
        /// </summary>
        private enum EValidationTypes { None, Float, Integer, PositiveInteger, IntegerValueGreaterThan, IntegerValueLessThan, 
            IntegerValueGreaterThanOrEqualTo, IntegerValueLessThanOrEqualTo, PositiveFloat, 
            FloatValueGreaterThan, FloatValueGreaterThanOrEqualTo, 
            FloatValueLessThan, FloatValueLessThanOrEqualTo }; 

        /// <summary>
        /// Shared CheckedChanged handler for the limit checkboxes, told apart by their Name. The
        /// first switch picks the target textbox and a fallback value. The second switch reads
        /// whether the parameter already holds that limit. Both results then go to itemChanged.
        /// </summary>
        private void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            bool curParamHasLimit = false;
            string limitValToDisp = String.Empty;
            TextBox associatedTextBox = null;
            CheckBox associatedCheckBox = null;
            // Fallback used when the parameter holds no limit. It stays "0" unless a case below
            // replaces it, for example "1.0" for the float increment or "50" for the maximum
            // string length.
            string limitDefaultVal = "0";
            bool limitIsExclusive = false;

            switch (((CheckBox)sender).Name)
            {
                case "ckbxUseFloatMin":
                    associatedTextBox = this.txtFloatMin;
                    // Only the float minimum and maximum have an exclusive-bound checkbox. For
                    // every other case it stays null, and itemChanged skips it.
                    associatedCheckBox = ckbxMinValueExclusive;
                    break;                
                case "ckbxUseFloatMax":
                    associatedTextBox = this.txtFloatMax;
                    associatedCheckBox = ckbxMaxValueExclusive;
                    break;
                case "ckbxUseFloatIncr":
                    associatedTextBox = this.txtFloatIncr;
                    limitDefaultVal = "1.0";
                    break;
                case "ckbxUseIntRangeMin":
                    associatedTextBox = this.txtIntegerRangeMin;
                    break;
                case "ckbxUseIntRangeMax":
                    associatedTextBox = this.txtIntegerRangeMax;
                    break;
                case "ckbxUseIntRangeIncrement":
                    associatedTextBox = this.txtIntegerRangeIncr;
                    limitDefaultVal = "1";
                    break;
                case "ckbxUseStrLenMax":
                    associatedTextBox = this.txtStrLenMaximum;
                    limitDefaultVal = "50";
                    break;
                case "ckbxUseStrLenMin":
                    associatedTextBox = this.txtStrLenMinimum;
                    break;
                case "ckbxUseMinSelections":
                    associatedTextBox = this.txtMinSelections;
                    break;
                case "ckbxUseMaxSelections":
                    associatedTextBox = this.txtMaxSelections;
                    // The fallback maximum selection count is the number of enumerated rows, so 4
                    // rows give "4".
                    limitDefaultVal = this.enumeratedDataSet1.EnumeratedData.Rows.Count.ToString();
                    break;
                default:
                    break;
            }

            // With no parameter or no constraints, curParamHasLimit stays false, so itemChanged
            // fills in the fallback value.
            if (m_parameter != null && m_parameter.Constraints != null)
            {
                Constraints pc = m_parameter.Constraints;

                switch (((CheckBox)sender).Name)
                {
                    case "ckbxUseFloatMin":
                        // Each limit is one bit in a flags value. The limit counts as set only
                        // when its bit is on, whatever the stored min, max or increment value is.
                        curParamHasLimit = (((Int32)pc.NumericRangeSet & (Int32)EnumConstraintRangeSet.Minimum) != 0);
                        limitValToDisp = pc.NumericRangeMin.ToString();
                        limitIsExclusive = pc.NumericMinExclusive;
                        break;
                    case "ckbxUseFloatMax":
                        curParamHasLimit = (((Int32)pc.NumericRangeSet & (Int32)EnumConstraintRangeSet.Maximum) != 0);
                        limitValToDisp = pc.NumericRangeMax.ToString();
                        limitIsExclusive = pc.NumericMaxExclusive;
                        break;
                    case "ckbxUseFloatIncr":
                        curParamHasLimit = (((Int32)pc.NumericRangeSet & (Int32)EnumConstraintRangeSet.Increment) != 0);
                        limitValToDisp = pc.NumericIncrement.ToString();
                        break;
                    case "ckbxUseIntRangeMin":
                        curParamHasLimit = (((Int32)pc.IntegerRangeSet & (Int32)EnumConstraintRangeSet.Minimum) != 0);
                        limitValToDisp = pc.IntegerRangeMin.ToString();
                        break;
                    case "ckbxUseIntRangeMax":
                        curParamHasLimit = (((Int32)pc.IntegerRangeSet & (Int32)EnumConstraintRangeSet.Maximum) != 0);
                        limitValToDisp = pc.IntegerRangeMax.ToString();
                        break;
                    case "ckbxUseIntRangeIncrement":
                        curParamHasLimit = (((Int32)pc.IntegerRangeSet & (Int32)EnumConstraintRangeSet.Increment) != 0);
                        limitValToDisp = pc.IntegerIncrement.ToString();
                        break;
                    case "ckbxUseStrLenMax":
                        curParamHasLimit = (((Int32)pc.StringLengthSet & (Int32)EnumConstraintStringLengthSet.Maximum) != 0);
                        limitValToDisp = pc.StringLengthMax.ToString();
                        break;
                    case "ckbxUseStrLenMin":
                        curParamHasLimit = (((Int32)pc.StringLengthSet & (Int32)EnumConstraintStringLengthSet.Minimum) != 0);
                        limitValToDisp = pc.StringLengthMin.ToString();
                        break;
                    case "ckbxUseMaxSelections":
                        curParamHasLimit = (((Int32)pc.SelectionRangeSet & (Int32)EnumConstraintSelectionRangeSet.Maximum) != 0);
                        // Int32.MaxValue or 0 is taken as no real maximum, so the row count is
                        // shown instead. With 4 rows and a stored maximum of Int32.MaxValue, the
                        // box shows "4".
                        if (pc.SelectionRangeMax == Int32.MaxValue || pc.SelectionRangeMax == 0)
                        {
                            limitValToDisp = this.enumeratedDataSet1.EnumeratedData.Rows.Count.ToString();
                        }
                        else
                        {
                            limitValToDisp = pc.SelectionRangeMax.ToString();
                        }
                        break;
                    case "ckbxUseMinSelections":
                        curParamHasLimit = (((Int32)pc.SelectionRangeSet & (Int32)EnumConstraintSelectionRangeSet.Minimum) != 0);
                        limitValToDisp = pc.SelectionRangeMin.ToString();
                        break;
                }
            }

            // A sender name that matches no case leaves associatedTextBox null, and the event then
            // changes nothing.
            if (associatedTextBox != null)
            {
                this.itemChanged((CheckBox)sender, associatedTextBox,
                    curParamHasLimit, limitValToDisp, limitDefaultVal, associatedCheckBox, limitIsExclusive);
            }
        }

        /// <summary>
        /// Links a textbox, and an optional exclusive checkbox, to the checked state of its limit
        /// checkbox. When checked, it shows the stored value (and exclusivity) if valSet is true,
        /// and otherwise shows defaultVal with exclusivity cleared.
        /// </summary>
        private void itemChanged(CheckBox checkBox,  TextBox textBox, 
            bool valSet, string val, string defaultVal, CheckBox exclusiveCheckBox, bool exclusiveValue)
        {
            
                textBox.Enabled = checkBox.Checked;

                if (exclusiveCheckBox != null)
                    exclusiveCheckBox.Enabled = checkBox.Checked;

                if (checkBox.Checked)
                {
                    // val is used only when valSet is true. When the limit bit is off, any number
                    // read from the constraints is ignored.
                    if (valSet)
                    {
                        textBox.Text = val;

                        if (exclusiveCheckBox != null)
                            exclusiveCheckBox.Checked = exclusiveValue;
                    }
                    else
                    {
                        textBox.Text = defaultVal;

                        if (exclusiveCheckBox != null)
                            exclusiveCheckBox.Checked = false;
                    }
                    // Focusing the box and selecting its text lets the user type over the
                    // filled-in value at once.
                    textBox.Focus();
                    textBox.SelectAll();
                }
                else
                {
                    // Clearing the text on uncheck matters because validateTextBox accepts an
                    // empty box without any check.
                    textBox.Text = String.Empty;    
                }
           
        }

        /// <summary>
        /// Returns false when the parameter's own ValidateValue yields any message for the default
        /// value text. The messages themselves are not shown, and m_parameter must be non-null
        /// here.
        /// </summary>
        private bool validateDefaultValue()
        {
            bool returnVal = true; 
            string [] parameterValidationMessages; 
            m_parameter.ValidateValue(defaultValue.Text, out parameterValidationMessages );
            if (parameterValidationMessages.Length > 0)
            {
                returnVal = false;
            }
            return returnVal;
        }

        /// <summary>
        /// The shorter overloads forward to the full one with no bound (null), no custom message
        /// (empty) and, unless given, messages shown.
        /// </summary>
        private bool validateTextBox(TextBox textBox, EValidationTypes validationType, bool suppressErrorMessages)
        {
            return validateTextBox(textBox, validationType, null, string.Empty, suppressErrorMessages);  
        }
        
        private bool validateTextBox(TextBox textBox, EValidationTypes validationType)
        {
            return validateTextBox(textBox, validationType, null, string.Empty, false);  
        }


        private bool validateTextBox(TextBox textBox, EValidationTypes validationType, object compareTo, string errorMessage)
        {
            return validateTextBox(textBox, validationType,  compareTo,  errorMessage, false); 
        }

        /// <summary>
        /// Full validator. The early returns, in order, are empty text, validation switched off
        /// through m_useValidation, and the None type. Parsing and checking come after these, and
        /// on failure the message is shown unless suppressErrorMessages is true.
        /// </summary>
        private bool validateTextBox(TextBox textBox, EValidationTypes validationType, object compareTo, string errorMessage, bool suppressErrorMessages)
        {
            // don't validate a textbox if it doesn't contain a value.
            if (textBox.Text.Length == 0)
            {
                return true; 
            }

            if (!m_useValidation)
            {
                return true;
            }

            if (validationType == EValidationTypes.None)
                return true;

            double dTemp;
            int iTemp;

            bool isValid = true;
            
            string errorMsg = String.Empty;


            switch (validationType)
            {
                case EValidationTypes.PositiveFloat:
                case EValidationTypes.Float:
                case EValidationTypes.FloatValueGreaterThan:
                case EValidationTypes.FloatValueGreaterThanOrEqualTo:
                case EValidationTypes.FloatValueLessThan:
                case EValidationTypes.FloatValueLessThanOrEqualTo:
                    
                    // If parsing fails, dTemp stays 0, and the range checks below still run
                    // against that 0, so a later check can replace errorMsg.
                    dTemp = 0; 
                    try
                    {
                        // Invariant formatting means '.' is the decimal separator whatever the
                        // user's locale.
                        dTemp = Double.Parse(textBox.Text, System.Globalization.NumberFormatInfo.InvariantInfo);
                    }
                    catch (FormatException)
                    {
                        errorMsg = String.Format(SR.GetString("The value '{0}' is not a valid floating point numb"),
                                                 textBox.Text);
                        isValid = false;
                    }
                    catch (OverflowException)
                    {
                        errorMsg = String.Format(SR.GetString("The value '{0}' is not a valid floating point numb"),
                                                 textBox.Text);
                        isValid = false;
                    }

                    // Only values below zero fail, so "0" and "0.0" pass as positive.
                    if (validationType == EValidationTypes.PositiveFloat)
                    {
                        if (dTemp < 0)
                        {
                            isValid = false;
                            errorMsg = String.Format(SR.GetString("The value '{0}' is not a positive number."), textBox.Text);
                        }
                    }
                    if (validationType == EValidationTypes.FloatValueGreaterThan)
                    {
                        // The bound is used only when compareTo is a boxed double. A null or a
                        // boxed int skips the check and the value passes. For example, with bound
                        // 5.0, "5" fails greater-than but passes greater-than-or-equal.
                        if (compareTo is double && dTemp <= Convert.ToDouble(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                // A caller message gets the parsed value as {0} and the bound as
                                // {1}.
                                errorMsg = String.Format(errorMessage, dTemp, compareTo.ToString());
                                // Clearing the caller message stops the block after the switch
                                // from formatting it a second time with the raw text, which would
                                // replace this message.
                                errorMessage = String.Empty; 
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be greater than {1}"), dTemp, compareTo.ToString());
                            }
                        }
                    }
                    if (validationType == EValidationTypes.FloatValueGreaterThanOrEqualTo)
                    {
                        if (compareTo is double && dTemp < Convert.ToDouble(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, dTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be greater than or equal to {"),
                                              dTemp, compareTo.ToString());
                            }
                        }
                    }
                    if (validationType == EValidationTypes.FloatValueLessThan)
                    {
                        if (compareTo is double && dTemp >= Convert.ToDouble(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, dTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be less than {1}"), dTemp, compareTo.ToString());
                            }
                        }
                    }
                    if (validationType == EValidationTypes.FloatValueLessThanOrEqualTo)
                    {
                        if (compareTo is double && dTemp > Convert.ToDouble(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, dTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be less than or equal to {1}"), dTemp, compareTo.ToString());
                            }
                        }
                    }
                    break;   // end float validation logic
                case EValidationTypes.Integer:
                case EValidationTypes.PositiveInteger:
                case EValidationTypes.IntegerValueGreaterThan:
                case EValidationTypes.IntegerValueLessThan:
                case EValidationTypes.IntegerValueGreaterThanOrEqualTo:
                case EValidationTypes.IntegerValueLessThanOrEqualTo:

                    iTemp = 0;

                    try
                    {
                        // Int32.Parse with the default integer style rejects a decimal point, so
                        // "1.5" fails here and sets the integer error message.
                        iTemp = Int32.Parse(textBox.Text, System.Globalization.NumberFormatInfo.InvariantInfo);
                    }
                    catch (FormatException)
                    {
                        isValid = false;
                        errorMsg = String.Format(SR.GetString("The value '{0}' is not a valid integer number."), textBox.Text);
                    }
                    catch (OverflowException)
                    {
                        isValid = false;
                        errorMsg = String.Format(SR.GetString("The value '{0}' is not a valid integer number."), textBox.Text);
                    }

                    // As with floats, only negatives fail, so "0" is accepted as positive. A
                    // failed parse leaves iTemp at 0, which also passes this check.
                    if (validationType == EValidationTypes.PositiveInteger)
                    {
                        if (iTemp < 0)
                        {
                            isValid = false;
                            errorMsg = String.Format(SR.GetString("The value '{0}' is not a positive integer."), textBox.Text);
                        }
                    }

                    if (validationType == EValidationTypes.IntegerValueGreaterThan)
                    {
                        // The integer bounds apply only when compareTo is a boxed int. A boxed
                        // double or null skips the comparison.
                        if (compareTo is int && iTemp <= Convert.ToInt32(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, iTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be greater than {1}"), iTemp, compareTo.ToString());
                            }
                        }
                    }
                    if (validationType == EValidationTypes.IntegerValueLessThan)
                    {
                        if (compareTo is int && iTemp >= Convert.ToInt32(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, iTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be less than {1}"), iTemp, compareTo.ToString());
                            }
                        }
                    }
                    if (validationType == EValidationTypes.IntegerValueGreaterThanOrEqualTo)
                    {
                        if (compareTo is int && iTemp < Convert.ToInt32(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, iTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be greater than or equal to {"), iTemp, compareTo.ToString());
                            }
                        }
                    }
                    if (validationType == EValidationTypes.IntegerValueLessThanOrEqualTo)
                    {
                        if (compareTo is int && iTemp > Convert.ToInt32(compareTo))
                        {
                            isValid = false;
                            if (errorMessage.Length > 0)
                            {
                                errorMsg = String.Format(errorMessage, iTemp, compareTo.ToString());
                                errorMessage = String.Empty;
                            }
                            else
                            {
                                errorMsg = String.Format(SR.GetString("The value '{0}' must be less than or equal to {1}"), iTemp, compareTo.ToString());
                            }
                        }
                    }
                    break; // end integer validation logic 

                default:
                    break;
            }
                                                                                                
            // isValid is true unless one of the cases above cleared it, so parse, sign and bound
            // failures all go through this one reporting path.
            if (!isValid)
            {
                if (errorMessage.Length > 0)
                {
                    // Only reached with a non-empty caller message when a parse or sign check
                    // failed, because each failed comparison clears it. The message is then
                    // formatted with the raw text as {0} and the bound as {1}.
                    errorMsg = String.Format(errorMessage, textBox.Text, compareTo);
                }

                // Callers that pass true get only the false result and show nothing, which lets
                // them check quietly.
                if (suppressErrorMessages == false)
                {
                    System.Windows.Forms.MessageBox.Show(errorMsg, SR.GetString("Enterprise Guide"));
                }

            }
            return isValid;
        }

        /// <summary>
        /// Cancelling the Validating event keeps focus on the control when validateConstraints
        /// returns false.
        /// </summary>
        private void tabConstraints_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.validateConstraints())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Uses the same constraint check as the constraints tab, so leaving the outer tab control
        /// is blocked in the same way.
        /// </summary>
        private void tabctrlParameterProperties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.validateConstraints())
            {                
                e.Cancel = true;
            }
        }


        private bool validateConstraints()
        {
            return true;
        }


        /// <summary>
        /// Sets the selection-mode controls from a Constraints object. Multiple selection is chosen
        /// when a set minimum or set maximum is greater than 1, and otherwise single selection is
        /// used.
        /// </summary>
        private void setupListOptionsUI(Constraints c)
        {
            /*  if min = single selection only, then the 'allow additional values' checkbox 
            *  is set correctly before calling revertEnumerations().  perform this same check
            *  here, afterwards in order to configure the UI correctly
            */
            bool enumerationSetToSingleSelectionOnly = true;
            // Example: minimum bit set with SelectionRangeMin 2 gives multiple selection. Maximum
            // bit set with SelectionRangeMax 1 and no minimum bit stays single. A set maximum of
            // Int32.MaxValue also counts as greater than 1.
            if ((((Int32)c.SelectionRangeSet & (Int32)EnumConstraintSelectionRangeSet.Maximum) != 0 && c.SelectionRangeMax > 1) ||
                (((Int32)c.SelectionRangeSet & (Int32)EnumConstraintSelectionRangeSet.Minimum) != 0 && c.SelectionRangeMin > 1))
            {
                enumerationSetToSingleSelectionOnly = false;
            }

            if (enumerationSetToSingleSelectionOnly)
            {
                rbtnSingleSelection.Checked = true;
                // Allowing additional values is shown only in single-selection mode, and it comes
                // from EnumerationAllowOthers.
                ckbxAllowAdditionalValues.Checked = c.EnumerationAllowOthers;

                pnlMultiSel.Enabled = false;
            }
            else
            {
                rbtnAllowMultipleSelections.Checked = true;
                // In multiple-selection mode the allow-additional checkbox is disabled, but its
                // checked state is left as it was.
                ckbxAllowAdditionalValues.Enabled = false;

                pnlMultiSel.Enabled = true;

                if (((Int32)c.SelectionRangeSet & (Int32)EnumConstraintSelectionRangeSet.Minimum) != 0)
                {
                    ckbxUseMinSelections.Checked = true;
                    txtMinSelections.Enabled = true;
                    txtMinSelections.Text = c.SelectionRangeMin.ToString();
                }
                else
                {
                    ckbxUseMinSelections.Checked = false;
                    txtMinSelections.Enabled = false;
                    txtMinSelections.Text = string.Empty;
                }
                // A set maximum equal to Int32.MaxValue is shown as no maximum, so the box is
                // unchecked and left empty.
                if (((Int32)c.SelectionRangeSet & (Int32)EnumConstraintSelectionRangeSet.Maximum) != 0 && c.SelectionRangeMax < Int32.MaxValue)
                {
                    ckbxUseMaxSelections.Checked = true;
                    txtMaxSelections.Enabled = true;
                    txtMaxSelections.Text = c.SelectionRangeMax.ToString();
                }
                else
                {
                    ckbxUseMaxSelections.Checked = false;
                    txtMaxSelections.Enabled = false;
                    txtMaxSelections.Text = string.Empty;
                }
            }
        }

	}
}
