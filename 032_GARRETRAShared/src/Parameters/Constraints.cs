using System;
using System.Collections;

namespace GARRETRA.Shared.Parameters
{
	/// <summary>
	/// What values a prompt parameter accepts: integer or numeric ranges and increments, string
	/// lengths, a pick list (editable, multi-select, with a separator), the type of variable a
	/// variable-name parameter names, and how the value is put into the program.
	/// </summary>
	public class Constraints
	{
		/// <summary>Which of the integer range settings are set.</summary>
		[Flags]
		public enum EIntegerRangeSettings
		{
			None = 0,
			Min = 0x1,
			Max = 0x2,
			Increment = 0x4
		}

		/// <summary>Which of the numeric range settings are set.</summary>
		[Flags]
		public enum ENumericRangeSettings
		{
			None = 0,
			Min = 0x1,
			Max = 0x2,
			Increment = 0x4
		}

		/// <summary>Which of the string length settings are set.</summary>
		[Flags]
		public enum EStringLengthSettings
		{
			None = 0,
			Min = 0x1,
			Max = 0x2
		}

		/// <summary>The type of variable that a variable-name parameter names.</summary>
		public enum VariableNameType
		{
			NOT_SET = 0,
			CHARACTER,
			NUMERIC,
			CURRENCY,
			DATE,
			TIME,
			GEOREF
		}

		private EIntegerRangeSettings m_IntegerRangeSet = EIntegerRangeSettings.None;
		private int m_IntegerRangeMin;
		private int m_IntegerRangeMax;
		private int m_IntegerIncrement;
		private ENumericRangeSettings m_NumericRangeSet = ENumericRangeSettings.None;
		private double m_NumericRangeMin;
		private double m_NumericRangeMax;
		private double m_NumericIncrement;
		private EStringLengthSettings m_StringLengthSet = EStringLengthSettings.None;
		private int m_StringLengthMin;
		private int m_StringLengthMax;
		private ArrayList m_PickList;
		private bool m_MultiSelectList;
		private bool m_EditableList;
		private string m_Seperator = string.Empty;
		private bool m_EncloseInQuotes;
		private bool m_AllowMacroSubstitution;
		private VariableNameType m_VarType = VariableNameType.NOT_SET;

		public EIntegerRangeSettings IntegerRangeSet
		{
			get { return m_IntegerRangeSet; }
		}

		public int IntegerRangeMin
		{
			get { return m_IntegerRangeMin; }
		}

		public int IntegerRangeMax
		{
			get { return m_IntegerRangeMax; }
		}

		public int IntegerIncrement
		{
			get { return m_IntegerIncrement; }
		}

		public ENumericRangeSettings NumericRangeSet
		{
			get { return m_NumericRangeSet; }
		}

		public double NumericRangeMin
		{
			get { return m_NumericRangeMin; }
		}

		public double NumericRangeMax
		{
			get { return m_NumericRangeMax; }
		}

		public double NumericIncrement
		{
			get { return m_NumericIncrement; }
		}

		public EStringLengthSettings StringLengthSet
		{
			get { return m_StringLengthSet; }
		}

		public int StringLengthMin
		{
			get { return m_StringLengthMin; }
		}

		public int StringLengthMax
		{
			get { return m_StringLengthMax; }
		}

		/// <summary>Whether the values come from a pick list.</summary>
		public bool HasList
		{
			get { return m_PickList != null; }
		}

		/// <summary>The values offered (strings), or null when there is no list.</summary>
		public ArrayList PickList
		{
			get { return m_PickList; }
		}

		/// <summary>Whether several values of the list may be chosen.</summary>
		public bool MultiSelectList
		{
			get { return m_MultiSelectList; }
		}

		/// <summary>Whether a value outside the list may be typed.</summary>
		public bool EditableList
		{
			get { return m_EditableList; }
		}

		/// <summary>What separates several chosen values in the macro variable.</summary>
		public string Seperator
		{
			get { return m_Seperator; }
		}

		/// <summary>Whether each value is put into the program in quotes.</summary>
		public bool EncloseInQuotes
		{
			get { return m_EncloseInQuotes; }
		}

		/// <summary>Whether macro references in the value are resolved.</summary>
		public bool AllowMacroSubstitution
		{
			get { return m_AllowMacroSubstitution; }
		}

		public VariableNameType VarType
		{
			get { return m_VarType; }
		}
	}
}
