using System;
using System.Resources;
using System.Reflection;
using GARRETRA.BI.StoredProcess;

namespace GARRETRA.BI.StoredProcess.Parameters
{
	/// <summary>
	/// Base Class for parameter constrants.
	/// </summary>
	public abstract class ConstraintsBase
	{
		static ResourceManager m_rm = null;
		internal static string r(string key) {
			if (m_rm == null)
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			return m_rm.GetString(key);
		}

		#region Enums

		/// <summary>
		/// ConstraintForm give the form of a constraint on a parameter's value.
		/// </summary>
		public enum ConstraintForm {
			Enumeration,
			Integer,
			Nothing,
			Numeric,
			String
		}
		
		/// <summary>
		/// Unset is 1, not 0. Constrains tests for != Unset, so any other value, including 0,
		/// counts as a constraint being present.
		/// </summary>
		[Flags]
		public enum RangeSet {
			Unset = 1,
			MinSet = 2,
			MaxSet = 4,
			IncSet = 8,
			// The spellings that the stored process manager (017) uses.
			NONE = Unset, MIN = MinSet, MAX = MaxSet, IMPLICIT_RANGE_INCREMENT = IncSet
		}

		#endregion

		#region Private Member Data

		/// <summary>
		/// Required; the constructor rejects null.
		/// </summary>
		internal ParameterBase m_parent;

		// Enumeration constraints
		internal EnumTableBase m_enums;
		internal bool m_enumOthersAllowed = true;

		// selection count constraints
		internal RangeSet m_selectionRangeSet = RangeSet.Unset;
		/// <summary>
		/// Min and max start at 0; read them together with the matching RangeSet flag.
		/// </summary>
		internal int m_selectionRangeMin = 0;
		internal int m_selectionRangeMax = 0;

		// integer constraints
		internal RangeSet m_integerRangeSet = RangeSet.Unset;
		internal int m_integerRangeMin = 0;
		internal int m_integerRangeMax = 0;
		internal int m_integerIncrement = 0;

		// string constraints
		internal RangeSet m_stringLengthSet = RangeSet.Unset;
		internal int m_stringLengthMin = 0;
		internal int m_stringLengthMax = 0;

		// numeric constraints
		internal RangeSet m_numericRangeSet = RangeSet.Unset;
		internal double m_numericRangeMin = 0;
		internal bool m_numericMinExclusive = false;
		internal double m_numericRangeMax = 0;
		internal bool m_numericMaxExclusive = false;
		internal double m_numericIncrement = 0;

		#endregion

		/// <summary>
		/// Constructor taking parent as arg. Parent may not be null.
		/// </summary>
		/// <param name="parent">Where the constraints are held</param>
		public ConstraintsBase(ParameterBase parent)
		{
			// Only the parent is set here. m_enums stays null until a derived class assigns it,
			// and Constrains reads its Count.
			if (parent != null)
				m_parent = parent;
			else
				throw new NotSupportedException(r("Parameter parent can not be null"));
		}

		/// <summary>
		/// Constrains accessor.  Give the form of the constraint actually in use.
		/// Guaranties that only one constraint will govern at a time.
		/// </summary>
		public ConstraintForm Constrains
		{
			get
			{
				// Checked in a fixed order (enumeration, integer, numeric, string), so only the
				// first one set is reported. For example, an integer range plus one enum entry
				// reports Enumeration.
				if (m_enums.Count > 0)
					return ConstraintForm.Enumeration;
				else if (IntegerRangeSet != RangeSet.Unset)
					return ConstraintForm.Integer;
				else if (NumericRangeSet != RangeSet.Unset)
					return ConstraintForm.Numeric;
				else if (StringLengthSet != RangeSet.Unset)
					return ConstraintForm.String;
				else
					return ConstraintForm.Nothing;
			}
		}

		/// <summary>
		/// Informational accessors.  What type of constraints are allowed by this parameter.
		/// </summary>
		public ConstraintForm ConstraintsAllowed
		{
			get
			{
				// Maps each parameter type to the one form it may take, with Color, Date and
				// Filename grouped with String. Unrecognised types throw rather than falling back
				// to Nothing.
				switch(m_parent.Type)
				{
					case Types.Color:
					case Types.Date:
					case Types.Filename:
					case Types.String:
						return ConstraintForm.Enumeration;
					case Types.Integer:
						return ConstraintForm.Integer;
					case Types.Float:
						return ConstraintForm.Numeric;
					case Types.MultiLineText:
						return ConstraintForm.String;
					case Types.Boolean:
					case Types.GenericString:
						return ConstraintForm.Nothing;
					default:
						throw new ParameterConstraintException(string.Format(r("Type '{0}' not recognized in Constraints class"),m_parent.Type.ToString()));
				}
			}
		}

		/// <summary>
		/// Enumeration accessor.  Returns enumeration list.
		/// </summary>
		public EnumTableBase Enumeration
		{
			get
			{
				return m_enums;
			}
		}

		/// <summary>
		/// EnumerationAllowOthers accessor.
		/// </summary>
		public bool EnumerationAllowOthers
		{
			get
			{
				return m_enumOthersAllowed;
			}
		}

		/// <summary>
		/// SelectionRangeSet accessor.If RangeSet.Unset, there is no selection count contraint.
		/// Used by arrays, if the parameter makes this contraint.
		/// </summary>
		public RangeSet SelectionRangeSet
		{
			get
			{
				return m_selectionRangeSet;
			}
		}

		/// <summary>
		/// SelectionRangeMin accessor.
		/// </summary>
		public int SelectionRangeMin
		{
			get
			{
				return m_selectionRangeMin;
			}
		}

		/// <summary>
		/// SelectionRangeMax accessor.
		/// </summary>
		public int SelectionRangeMax
		{
			get
			{
				return m_selectionRangeMax;
			}
		}

		/// <summary>
		/// IntegerRangeSet accessor.  If RangeSet.Unset, there is no integer range constraint.
		/// </summary>
		public RangeSet IntegerRangeSet
		{
			get
			{
				return m_integerRangeSet;
			}
		}

		/// <summary>
		/// IntegerRangeMin accessor.
		/// </summary>
		public int IntegerRangeMin
		{
			get
			{
				return m_integerRangeMin;
			}
		}

		/// <summary>
		/// IntegerRangeMax accessor.
		/// </summary>
		public int IntegerRangeMax
		{
			get
			{
				return m_integerRangeMax;
			}
		}

		/// <summary>
		/// IntegerInceremnt accessor.
		/// </summary>
		public int IntegerIncrement
		{
			get
			{
				return m_integerIncrement;
			}
		}

		/// <summary>
		/// StringLengthSet accessor, if RangeSet.Unset, there is not a length range constraint.
		/// </summary>
		public RangeSet StringLengthSet
		{
			get
			{
				return m_stringLengthSet;
			}
		}

		/// <summary>
		/// StringLengthMin accessor.
		/// </summary>
		public int StringLengthMin
		{
			get
			{
				return m_stringLengthMin;
			}
		}

		/// <summary>
		/// StringLengthMax accessor.
		/// </summary>
		public int StringLengthMax
		{
			get
			{
				return m_stringLengthMax;
			}
		}

		/// <summary>
		/// NumericRangeSet accessor.  If RangeSet.Unset, there is no numeric range constraint.
		/// </summary>
		public RangeSet NumericRangeSet
		{
			get
			{
				return m_numericRangeSet;
			}
		}

		/// <summary>
		/// NumericRangeMin accessor.
		/// </summary>
		public double NumericRangeMin
		{
			get
			{
				return m_numericRangeMin;
			}
		}

		/// <summary>
		/// NumericMinExclusive accessor.
		/// </summary>
		public bool NumericMinExclusive
		{
			get
			{
				return m_numericMinExclusive;
			}
		}

		/// <summary>
		/// NumericRangeMax accessor.
		/// </summary>
		public double NumericRangeMax
		{
			get
			{
				return m_numericRangeMax;
			}
		}

		/// <summary>
		/// NumericMaxExclusive accessor.
		/// </summary>
		public bool NumericMaxExclusive
		{
			get
			{
				return m_numericMaxExclusive;
			}
		}

		/// <summary>
		/// NumericIncrement accessor.
		/// </summary>
		public double NumericIncrement
		{
			get
			{
				return m_numericIncrement;
			}
		}

	}
}
