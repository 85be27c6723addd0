using System;
using System.Resources;
using GARRETRA.BI.StoredProcess.SupportClasses;


namespace GARRETRA.BI.StoredProcess.Parameters
{
	/// <summary>
	/// Allowable types for parameters in the Stored Process Server
	/// </summary>
	public enum Types
	{
		Undefined = 0,
		Boolean,
		Color,
		Date,
		Filename,
		Float,
		GenericString,
		Integer,
		MultiLineText,
		String,
		// The spellings of an older model that the stored process manager (017) uses, each
		// naming the type it handles: lists of colours, booleans, dates and strings are offered
		// for Color, Boolean, Date and String, and a date-time or time becomes a Date.
		Unknown = Undefined, Collection = Undefined, Floating = Float, Number = Float,
		StringList = Color, BooleanList = Boolean, DateList = Date, MultiString = String,
		AnyTypeAcceptable = MultiLineText, DateTime = Date, Time = Date,
	}

	/// <summary>
	/// Attributes that can be associated with one or more parameters
	/// </summary>
	[Flags]
	public enum Attributes
	{
		/// <summary>
		/// None is a nonzero bit, not the empty set, so it can be combined with the other flags.
		/// </summary>
		None		= 0x0001,

		/// <summary>
		/// Parameter can be modified by user
		/// </summary>
		Modifiable	= 0x0002,

		/// <summary>
		/// The parameter must be defined 
		/// </summary>
		Required	= 0x0004,

		/// <summary>
		/// Parameter can be seen by user (hidden or shown)
		/// </summary>
		Visible		= 0x0008,

		/// <summary>
		/// Parameter should only be seen by "expert" (some user)
		/// </summary>
		Expert		= 0x0010,

		/// <summary>
		/// The spellings of an older model that the stored process manager (017) uses. This model
		/// has no prompt, hidden or multi-value bit: a prompted parameter is one the user can
		/// modify, and hidden and multi-value name the neutral None bit.
		/// </summary>
		UserVisible = Visible, Prompt = Modifiable, Hidden = None, Multivalue = None, Multivalued = None
	}
}

namespace GARRETRA.BI.StoredProcess.Parameters.RunTime
{
	public class EnumPair: EnumPairBase
	{
		internal EnumPair(string label, string valu)
		{
			m_label = label;
			m_value = valu;
		}

		public string Label
		{
			get { return m_label; }
		}

		public string Value
		{
			get { return m_value; }
		}
	}

	public class EnumTable: EnumTableBase
	{
		/// <summary>
		/// Enumeration entries are added only through the internal Add, which returns the new
		/// position.
		/// </summary>
		public EnumTable(ConstraintsBase parent): base(parent) {}

		internal int Add(string label, string valu)
		{
			EnumPair ep = new EnumPair(label, valu);
			int i = m_enums.Add(ep);
			
			return i;
		}

        public new EnumPair this[int index]
        {
            get
            {
                return (EnumPair)base[index];
            }
        }
	}


	public class Constraints: ConstraintsBase
	{

        public Constraints( ParameterBase parent ): base( parent )
		{
			// The run-time enumeration table replaces the base one, so the Enumeration cast always
			// succeeds.
			m_enums = new EnumTable( this );
		}

		public new EnumTable Enumeration
		{
			get { return (EnumTable)m_enums; }
		}
	}

    /// <summary>
    /// Defines a parameter instance in the run-time object model
    /// </summary>
    public class Parameter : ParameterBase
	{
        /// <summary>
        /// Returns true if this parameter can be modified with user interaction
        /// </summary>
        public bool Modifiable
        {
            get
            {
                // Each flag is tested by its own bit. None is bit 0x1, so an Attributes value of
                // None reports no other flag.
                if ((((int)Attributes) & ((int)Attributes.Modifiable)) > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Returns true if this parameter must be explicitly set by user interaction
        /// </summary>
        public bool Required
        {
            get
            {
                if ((((int)Attributes) & ((int)Attributes.Required)) > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Returns true if this parameter may be seen through user interaction
        /// </summary>
        public bool Visible
        {
            get
            {
                if ((((int)Attributes) & ((int)Attributes.Visible)) > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Returns true attribute Expert is on
        /// </summary>
        public bool Expert
        {
            get
            {
                if ((((int)Attributes) & ((int)Attributes.Expert)) > 0)
                    return true;
                return false;

            }
        }

        /// <summary>
        /// Constructor needed by derived class
        /// </summary>
		public Parameter(ParameterGroupBase parent): base( parent ) {}

		/// <summary>
		/// The parameterless constructor sets no parent.
		/// </summary>
		internal Parameter() {}

        /// <summary>
        /// Constraints associated with this parameter
        /// </summary>
		public new Constraints Constraints
		{
			get { return m_constraintsRT; }
		}

        /// <summary>
        /// parent ParameterGroup
        /// </summary>
		public new ParameterGroup Parent
		{
			get { return (ParameterGroup) m_parent; }
		}
	}

	/// <summary>
	/// This class represents a parameter group in the Stored Process parameter space
	/// </summary>
	public class ParameterGroup: ParameterGroupBase
	{

		public ParameterGroup(ParameterGroupBase parent): base( parent )
		{
			m_groupsRT = new ParameterGroupArray();
			m_parametersRT = new ParameterArray();
		}
		internal ParameterGroup()
		{
			m_groupsRT = new ParameterGroupArray();
			m_parametersRT = new ParameterArray();
		}
        /// <summary>
        /// Subordinate ParameterGroups
        /// </summary>
		public new ParameterGroupArray ParameterGroups
		{
			get { return m_groupsRT; }
		}

        /// <summary>
        /// Array of Parameter objects
        /// </summary>
		public new ParameterArray Parameters
		{
			get { return m_parametersRT; }
		}

        /// <summary>
        /// Parent ParameterGroup
        /// </summary>
		public new ParameterGroup Parent
		{
			get { return (ParameterGroup) m_parent; }
		}

	}


	/// <summary>
	/// Subordinate collection of Parameter objects
	/// </summary>
	public class ParameterArray: ParameterArrayBase
	{
		public ParameterArray() {}

        /// <summary>
        /// Accessor
        /// </summary>
        public new Parameter this[ int index ]
        {
            get 
            {
                // An out-of-range index throws here, while the run-time group array returns null
                // instead.
                if (index < 0 || index >= m_parameter.Count)
                    throw new IndexOutOfRangeException();
                return (Parameter)m_parameter[index]; 
            }
        }
	}

	/// <summary>
	/// Subordinate collection of ParameterGroup objects
	/// </summary>
	public class ParameterGroupArray: ParameterGroupArrayBase
	{
		public ParameterGroupArray() {}
        /// <summary>
        /// Accessor
        /// </summary>
        public new ParameterGroup this[ int index ]
        {
            get
            {
                // Returns null for an out-of-range index rather than throwing.
                if (index < 0 || index >= m_parametergroup.Count)
                    return null; 
                return (ParameterGroup)m_parametergroup[index]; 
            }
        }
	}
}
