/*
 * Forwards the constraint controls' events to shared helpers in the rest of ParameterEditor. Check
 * boxes go to checkbox_CheckedChanged, text changes go to updateButtons, and leaving a minimum box
 * goes to validateTextBox. Each maximum box goes through validateUpperLimit, which checks the
 * maximum against its minimum only when that minimum parses, and otherwise checks the maximum's
 * format alone. Both exclusive-bound check boxes re-run only the floating-point maximum check.
 */
using System;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// The handlers that InitializeComponent wires to the constraint controls.
	/// </summary>
	internal partial class ParameterEditor
	{
		// Each "use limit" check box enables its text box through the shared handler.
		private void ckbxUseFloatMin_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseFloatMax_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseFloatIncr_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseIntRangeMin_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseIntRangeMax_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseIntRangeIncrement_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseStrLenMin_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseStrLenMax_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseMinSelections_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }
		private void ckbxUseMaxSelections_CheckedChanged(object sender, EventArgs e) { checkbox_CheckedChanged(sender, e); }

		// An exclusive bound is checked again against the other bound when it changes.
		private void ckbxMinValueExclusive_CheckedChanged(object sender, EventArgs e) { lblFloatingPointMax_LostFocus(sender, e); }
		private void ckbxMaxValueExclusive_CheckedChanged(object sender, EventArgs e) { lblFloatingPointMax_LostFocus(sender, e); }

		// Typing in a limit box updates the Add/Save button like the name boxes do.
		private void txtFloatMin_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtFloatMax_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtFloatIncr_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtIntegerRangeMin_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtIntegerRangeMax_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtIntegerRangeIncr_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtStrLenMinimum_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtStrLenMaximum_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtMinSelections_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void txtMaxSelections_TextChanged(object sender, EventArgs e) { updateButtons(); }
		private void cmbxFolderSelector_SelectedIndexChanged(object sender, EventArgs e) { updateButtons(); }

		// A value picked from the list becomes the default shown in the text box.
		private void constraintValueList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only DataRowView items are handled, so no selection or any other item type leaves
			// the default untouched. The text copied into the box comes from the row's second
			// column (index 1).
			System.Data.DataRowView row = constraintValueList.SelectedItem as System.Data.DataRowView;
			if ( row != null )
			{
				defaultValue.Text = row.Row.ItemArray[1].ToString();
			}
		}

		// Leaving a limit box validates it; a maximum must not be below its minimum.
		private void lblFloatingPointMin_LostFocus(object sender, EventArgs e) { validateTextBox(txtFloatMin, EValidationTypes.Float); }
		/// <summary>
		/// Changes to an exclusive-bound check box also land here, with the check box as sender,
		/// which is not used.
		/// </summary>
		private void lblFloatingPointMax_LostFocus(object sender, EventArgs e) { validateUpperLimit(txtFloatMax, txtFloatMin, true, false); }
		private void lblIntegerRangeMin_LostFocus(object sender, EventArgs e) { validateTextBox(txtIntegerRangeMin, EValidationTypes.Integer); }
		private void lblIntegerRangeMax_LostFocus(object sender, EventArgs e) { validateUpperLimit(txtIntegerRangeMax, txtIntegerRangeMin, false, false); }
		private void lblStringLenMin_LostFocus(object sender, EventArgs e) { validateTextBox(txtStrLenMinimum, EValidationTypes.PositiveInteger); }
		/// <summary>
		/// String lengths and selection counts pass positive=true. Without a readable minimum,
		/// their maximum is checked as EValidationTypes.PositiveInteger, whereas the integer range
		/// maximum is checked as EValidationTypes.Integer.
		/// </summary>
		private void lblStringLenMax_LostFocus(object sender, EventArgs e) { validateUpperLimit(txtStrLenMaximum, txtStrLenMinimum, false, true); }
		private void lblMinSelections_LostFocus(object sender, EventArgs e) { validateTextBox(txtMinSelections, EValidationTypes.PositiveInteger); }
		private void lblMaxSelections_LostFocus(object sender, EventArgs e) { validateUpperLimit(txtMaxSelections, txtMinSelections, false, true); }

		private bool validateUpperLimit(TextBox maxBox, TextBox minBox, bool isFloat, bool positive)
		{
			double dMin;
			int iMin;
			// Parsing uses the invariant culture, and NumberStyles.Float allows no group
			// separators. Example: a minimum of 2.5 makes the maximum checked as a float of at
			// least 2.5, but a minimum typed as 1,5 does not parse, and the maximum gets only the
			// plain format check.
			if ( isFloat && Double.TryParse(minBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out dMin) )
				return validateTextBox(maxBox, EValidationTypes.FloatValueGreaterThanOrEqualTo, dMin, String.Empty);
			// Example: a minimum of 3 makes the maximum checked as an integer of at least 3. An
			// empty or non-numeric minimum falls through to the format-only check below.
			if ( !isFloat && Int32.TryParse(minBox.Text, System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo, out iMin) )
				return validateTextBox(maxBox, EValidationTypes.IntegerValueGreaterThanOrEqualTo, iMin, String.Empty);
			// Reached when the minimum does not parse, so the maximum is then judged by its own
			// format and is not compared with an invalid minimum.
			return validateTextBox(maxBox, isFloat ? EValidationTypes.Float : (positive ? EValidationTypes.PositiveInteger : EValidationTypes.Integer));
		}
	}
}
