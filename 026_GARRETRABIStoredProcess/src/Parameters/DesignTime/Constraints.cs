using System;

namespace GARRETRA.BI.StoredProcess.Parameters.DesignTime
{
  /// <summary>Constraint limitations on parameter values</summary>
  public class Constraints : ConstraintsBase
  {

    /// <summary>
    /// Initialize the enumeration array
    /// </summary>
    /// <param name="parent">Owning parameter</param>
    public Constraints(ParameterBase parent) : base(parent)
    {
      // Each Constraints owns its own EnumTable from construction, so the Enumeration getter and
      // SetValidConstraints can use m_enums without a null check.
      m_enums = new EnumTable(this);
    }

    /// <summary>
    /// Clears every constraint field that does not belong to the current ConstraintsAllowed form.
    /// Every setter below calls this inside the lock, and so does Parameter.Type when the type
    /// changes. Settings left over from another form are dropped rather than kept.
    /// </summary>
    internal void SetValidConstraints()
    {
      // Each case keeps only the fields of its own form. Enumeration keeps the list, the selection
      // range and the string length. Integer keeps only the integer range. Numeric keeps the
      // numeric range and both exclusive flags. String keeps the list and the string length.
      switch (this.ConstraintsAllowed)
      {
        case ConstraintForm.Enumeration:
          m_integerRangeSet = RangeSet.Unset;
          m_numericRangeSet = RangeSet.Unset;
          m_numericMinExclusive = false;
          m_numericMaxExclusive = false;
          break;
        case ConstraintForm.Integer:
          m_enums.Clear();
          m_numericRangeSet = RangeSet.Unset;
          m_numericMinExclusive = false;
          m_numericMaxExclusive = false;
          m_selectionRangeSet = RangeSet.Unset;
          m_stringLengthSet = RangeSet.Unset;
          break;
        // Nothing keeps no constraint at all, so every list, range and flag is reset.
        case ConstraintForm.Nothing:
          m_enums.Clear();
          m_integerRangeSet = RangeSet.Unset;
          m_numericRangeSet = RangeSet.Unset;
          m_numericMinExclusive = false;
          m_numericMaxExclusive = false;
          m_selectionRangeSet = RangeSet.Unset;
          m_stringLengthSet = RangeSet.Unset;
          break;
        case ConstraintForm.Numeric:
          m_enums.Clear();
          m_integerRangeSet = RangeSet.Unset;
          m_selectionRangeSet = RangeSet.Unset;
          m_stringLengthSet = RangeSet.Unset;
          break;
        case ConstraintForm.String:
          m_enums.Clear();
          m_integerRangeSet = RangeSet.Unset;
          m_numericRangeSet = RangeSet.Unset;
          m_numericMinExclusive = false;
          m_numericMaxExclusive = false;
          m_selectionRangeSet = RangeSet.Unset;
          break;
        // A form with no case here is reported with the parent's type, not the form value. Nothing
        // is cleared before the throw.
        default:
          throw new ParameterConstraintException(
            string.Format(r("Type '{0}' not recognized in Constraints class"),
                ((Types)this.m_parent.Type).ToString()));
      }
    }

    /// <summary>
    /// <para>The portion of the enumeration list that contains user-defined 
    /// values.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Character" or "Numeric".  If you set this property the 
    /// parameter's constraint type will be "Enumeration".  If you unset all
    /// of the array elements in the EnumTable the parameter will have a
    /// constraint type of "Nothing".</para></summary>
    public new EnumTable Enumeration
    {
      get
      {
        // Returns the table object itself, so edits made through it reach m_enums directly and do
        // not raise a change event from this property.
        return (EnumTable)m_enums;
      }
      set
      {
        // The form is checked before the lock is taken, so a refused value leaves the constraints
        // and the lock untouched.
        if (this.ConstraintsAllowed != ConstraintForm.Enumeration)
        {
          throw new ParameterConstraintException(
            string.Format(r("Enumerated lists are not valid with the {0} data t"), 
                ((Types)this.m_parent.Type).ToString()));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // The new table replaces the old one as given, without copying. Assigning null here
          // would break the m_parent assignment below.
          m_enums = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        // Reparenting happens after Unlock, so a listener can never see the table attached to its
        // old owner once the event fires.
        m_enums.m_parent = this;

        // The event is raised outside the lock and only after the value is stored. If any step
        // above throws, no event is raised.
        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "Enumeration", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>A parameter's constraint type must be Enumeration.
    /// </para><para>If set to true values which are not in the enumerated list may be
    /// entered into the parameter.
    /// </para><para>If false then only values in the enumerated list are allowed.
    /// If the enumerated list is empty, the parameter will have a constraint
    /// type of "Nothing".</para></summary>
    public new bool EnumerationAllowOthers
    {
      get
      {
        return base.EnumerationAllowOthers;
      }
      set
      {
        // This flag is only meaningful for the Enumeration form, so it is refused for any other
        // form.
        if (this.ConstraintsAllowed != ConstraintForm.Enumeration)
        {
          throw new ParameterConstraintException(
            string.Format(r("Enumerated lists are not valid with the {0} data t"),
            ((Types)this.m_parent.Type).ToString()));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_enumOthersAllowed = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        // The event name differs from the property name. Listeners subscribe to
        // "EnumerationLocked" for this change.
        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "EnumerationLocked", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1,"");
      }
    }

    /// <summary>
    /// <para>Flag indicating whether the selection range has min and max 
    /// values.</para>
    /// <para>This property may only be set and retrieved if the parameter type
    /// is "Character" or "Numeric."  Setting the SelectionRangeMin or 
    /// SelectionRangeMax values (or this property) will set the constraint
    /// type to SelectionRange unless the Enumeration Array or One Integer
    /// range also applies, In which case the other will be preferred.</para>
    /// <para>This property can only be set to Unset, any other values will
    /// cause an exception.</para></summary>
    public new RangeSet SelectionRangeSet
    {
      get
      {
        return base.SelectionRangeSet;
      }
      set
      {
        // This setter can only clear the range. The MinSet and MaxSet bits are set only by the
        // SelectionRangeMin and SelectionRangeMax setters.
        if (value != RangeSet.Unset)
        {
          throw new ParameterConstraintException(
            r("SelectionRangeSet can only be used to unset ranges"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_selectionRangeSet = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "SelectionRangeSet", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }
        
    /// <summary>
    /// <para>The minimum number of options the user must select.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Character" or "Numeric."  If you set this property the 
    /// parameter's constraint type will be "SelectionRange".  In addition,
    /// you must set the "selectionRangeMin" property at the same time, and 
    /// the "selectionRangeMin" should be smaller or equal to the 
    /// "selectionRangeMax" property.</para></summary>
    public new int SelectionRangeMin
    {
      get
      {
        return base.SelectionRangeMin;
      }
      set
      {
        // Selection counts are accepted only when the Enumeration form applies.
        if (this.ConstraintsAllowed != ConstraintForm.Enumeration)
        {
          throw new ParameterConstraintException(
            string.Format(r("Selection ranges are not valid with the {0} data t"),
            ((Types)this.m_parent.Type).ToString()));
        }

        // The order check runs only once a maximum exists. For example, with max 3, a min of 4 is
        // refused and a min of 3 is accepted. Without a max, any min of 0 or more is accepted.
        if ((this.SelectionRangeSet & RangeSet.MaxSet)!=0)
        {
          if (value > this.m_selectionRangeMax)
          {
            throw new ParameterConstraintException(
              r("Minimum number of selections must be less than or"));
          }
        }

        // The sign check runs after the order check. With max 3 and value -1, this is the check
        // that throws.
        if (value < 0)
        {
          throw new ParameterConstraintException(
            r("The minimum number of selections must be zero or g"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Clearing MinSet and then OR-ing it back leaves the flag set and every other bit
          // untouched. The net effect is just adding MinSet.
          m_selectionRangeSet = (m_selectionRangeSet & (RangeSet)(~(int)RangeSet.MinSet)) 
            | RangeSet.MinSet;
          m_selectionRangeMin = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "SelectionRangeMin", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The maximum number of options the user must select.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Character" or "Numeric."  If you set this property the 
    /// parameter's constraint type will be "SelectionRange".  In addition,
    /// you must set the "selectionRangeMax" property at the same time, and 
    /// the "selectionRangeMax" should be greater or equal to the 
    /// "SelectionRangeMin" property.</para></summary>
    public new int SelectionRangeMax
    {
      get
      {
        return base.SelectionRangeMax;
      }
      set
      {
        if (this.ConstraintsAllowed != ConstraintForm.Enumeration)
        {
          throw new ParameterConstraintException(
            string.Format(r("Selection ranges are not valid with the {0} data t"),
            ((Types)this.m_parent.Type).ToString()));
        }

        // Mirrors the check in SelectionRangeMin. For example, with min 2, a max of 1 is refused
        // and a max of 2 is accepted.
        if ((this.SelectionRangeSet & RangeSet.MinSet)!=0)
        {
          if (value < this.m_selectionRangeMin)
          {
            throw new ParameterConstraintException(
              r("Maximum number of selections must be greater than"));
          }
        }

        // A maximum must allow at least one selection, so 0 is refused even when min is 0.
        if (value < 1)
        {
          throw new ParameterConstraintException(
            r("The maximum number of selections must greater than"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MaxSet and leaves MinSet and IncSet as they were.
          m_selectionRangeSet = (m_selectionRangeSet & (RangeSet)(~(int)RangeSet.MaxSet)) 
            | RangeSet.MaxSet;
          m_selectionRangeMax = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "SelectionRangeMax", this, 
            GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>Flag indicating whether the Integer range has min and max 
    /// values.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Integer".  Setting the IntegerRangeMin, 
    /// IntegerRangeMax or IntegerIncrement values (or this property) will set 
    /// the constraint type to Integer.</para>
    /// <para>This property can only be set to Unset, any other values will
    /// cause an exception.</para></summary>
    public new RangeSet IntegerRangeSet
    {
      get
      {
        return base.IntegerRangeSet;
      }
      set
      {
        // Only Unset is accepted. Min, max and increment are each set through their own setters,
        // which add their own bit.
        if (value != RangeSet.Unset)
        {
          throw new ParameterConstraintException(
            r("IntegerRangeSet can only be used to unset ranges,"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_integerRangeSet = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "IntegerRangeSet", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The minimum acceptable value for the parameter.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Integer." You must set the "integerRangeMax" property 
    /// before retrieving this property's value, also setting this property 
    /// will change the parameter's constraint type to "Integer".</para></summary>
    public new int IntegerRangeMin
    {
      get
      {
        return base.IntegerRangeMin;
      }
      set
      {
        // Only the Integer form accepts an integer range.
        if (this.ConstraintsAllowed != ConstraintForm.Integer)
        {
          throw new ParameterConstraintException(
            string.Format(r("Integer constraints are not valid with the {0} dat"), ((Types)this.m_parent.Type).ToString()));
        }

        // The bounds are inclusive and compared only once the other bound is set. For example,
        // with max 10, a min of 10 passes and 11 is refused. No lower limit applies, so negative
        // minimums are allowed.
        if ((this.IntegerRangeSet & RangeSet.MaxSet)!=0)
        {
          if (value > m_integerRangeMax)
          {
            throw new ParameterConstraintException(
              r("The minimum integer value must be less than or equ"));
          }
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MinSet to the flags, keeping MaxSet and IncSet if present.
          m_integerRangeSet = (m_integerRangeSet & (RangeSet)(~(int)RangeSet.MinSet)) 
            | RangeSet.MinSet;
          m_integerRangeMin = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "IntegerRangeMin", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    ///<summary>
    /// <para>The maximum acceptable value for the parameter.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Integer." You must set the "integerRangeMin" property 
    /// before retrieving this property's value, also setting this property 
    /// will change the parameter's constraint type to "Integer".</para></summary>
    public new int IntegerRangeMax
    {
      get
      {
        return base.IntegerRangeMax;
      }
      set
      {
        if (this.ConstraintsAllowed != ConstraintForm.Integer)
        {
          throw new ParameterConstraintException(
            string.Format(r("Integer constraints are not valid with the {0} dat"), ((Types)this.m_parent.Type).ToString()));
        }

        // For example, with min 5, a max of 5 passes and 4 is refused.
        if ((this.IntegerRangeSet & RangeSet.MinSet)!=0)
        {
          if (value < m_integerRangeMin)
          {
            throw new ParameterConstraintException(
              r("The maximum integer value must be greater than or"));
          }
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MaxSet to the flags, keeping MinSet and IncSet if present.
          m_integerRangeSet = (m_integerRangeSet & (RangeSet)(~(int)RangeSet.MaxSet)) 
            | RangeSet.MaxSet;
          m_integerRangeMax = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "IntegerRangeMax", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }
 
    /// <summary>
    /// Get and set the increment value for this integer
    /// </summary>
    public new int IntegerIncrement
    {
      get
      {
        return m_integerIncrement;
      }
      set
      {
        // The increment is not checked against the range or for sign. Only the form is checked.
        if (this.ConstraintsAllowed != ConstraintForm.Integer)
        {
          throw new ParameterConstraintException(
            string.Format(r("Integer constraints are not valid with the {0} dat"), 
                  ((Types)this.m_parent.Type).ToString()));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds IncSet, so the increment counts as set even while min and max are unset.
          m_integerRangeSet = (m_integerRangeSet & (RangeSet)(~(int)RangeSet.IncSet)) 
            | RangeSet.IncSet;
          m_integerIncrement = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "IntegerIncrement", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>Flag indicating whether the String constraints have Minimum and 
    /// maximum string lengths set.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Character".  Setting the StringLengthMin or StringLengthMax
    /// will cause the parameter's constraint type to be set to "String".</para>
    /// <para>This property can only be set to Unset, any other values will
    /// cause an exception.</para></summary>
    public new RangeSet StringLengthSet
    {
      get
      {
        return base.StringLengthSet;
      }
      set
      {
        // Only clears the string length flags. The lengths themselves are set through
        // StringLengthMin and StringLengthMax.
        if (value != RangeSet.Unset)
        {
          throw new ParameterConstraintException(
            r("StringLengthSet can only be used to unset ranges,"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_stringLengthSet = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "StringLengthSet", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The minimum string length allowed for a String or MultiLineText
    /// parameter.</para>
    /// <para>This parameter may only be set and retrieved if the parameter's
    /// Type is String, In order to retrieve the value of this parameter, the 
    /// maxStringLength property must also be set. Also, setting this property 
    /// will change the "constraintType" property to "String".</para></summary>
    public new int StringLengthMin
    {
      get
      {
        return base.StringLengthMin;
      }
      set
      {
        // This check uses the parameter type directly, not ConstraintsAllowed. So String and
        // MultiLineText are the only types allowed, whatever form they map to.
        if (m_parent.Type != Types.String && m_parent.Type != Types.MultiLineText)
        {
          throw new ParameterConstraintException(
            string.Format(r("String constraints are not valid with the {0} data"),
            ((Types)this.m_parent.Type).ToString()));
        }

        // For example, with max 20, a min of 20 passes and 21 is refused.
        if ((this.StringLengthSet & RangeSet.MaxSet) != 0)
        {
          if (value > m_stringLengthMax)
          {
            throw new ParameterConstraintException(
              r("Minimum string length must be less than or equal t"));
          }
        }

        // Zero is a valid minimum, meaning an empty string is allowed.
        if (value < 0)
        {
          throw new ParameterConstraintException(
            r("Minimum string length cannot be less than zero"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MinSet to the string length flags.
          m_stringLengthSet = (m_stringLengthSet & (RangeSet)(~(int)RangeSet.MinSet)) 
            | RangeSet.MinSet;
          m_stringLengthMin = value;
          // The length just stored is kept only if the form is String or Enumeration. Any other
          // form clears it again here.
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "StringLengthMin", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The maximum string length allowed for a String or MultiLineText
    /// parameter.</para>
    /// <para>This parameter may only be set and retrieved if the parameter's
    /// Type is String, In order to retrieve the value of this parameter, the 
    /// minStringLength property must also be set. Also, setting this property 
    /// will change the "constraintType" property to "String".</para></summary>
    public new int StringLengthMax
    {
      get
      {
        return base.StringLengthMax;
      }
        
      set
      {
        if (m_parent.Type != Types.String && m_parent.Type != Types.MultiLineText)
        {
          throw new ParameterConstraintException(
            string.Format(r("String constraints are not valid with the {0} data"),
            ((Types)this.m_parent.Type).ToString()));
        }

        // For example, with min 5, a max of 4 is refused.
        if ((this.StringLengthSet & RangeSet.MinSet)!=0)
        {
          if (value < m_stringLengthMin)
          {
            throw new ParameterConstraintException(
              r("Maximum string length must be greater than or equa"));
          }
        }

        // A maximum length of 0 is refused, so with both bounds set the smallest range is 0..1 or
        // 1..1.
        if (value < 1)
        {
          throw new ParameterConstraintException(
            r("Maximum string length must be a positive integer"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MaxSet to the string length flags.
          m_stringLengthSet = (m_stringLengthSet & (RangeSet)(~(int)RangeSet.MaxSet)) 
            | RangeSet.MaxSet;
          m_stringLengthMax = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "StringLengthMax", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>Flag indicating if a Numeric range constraint is set.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Numeric".  Setting the numericRangeMin, 
    /// numericRangeMax, numericMinExclusive, numericMaxExclusive or
    /// numericIncrement will cause the Numeric constraints to be used.</para>
    /// <para>This property can only be set to Unset, any other values will
    /// cause an exception.</para></summary>
    public new RangeSet NumericRangeSet
    {
      get
      {
        return base.NumericRangeSet;
      }
      set
      {
        // Only clears the flags. The values are left in their fields, and the exclusive flags stay
        // as they are unless SetValidConstraints resets them.
        if (value != RangeSet.Unset)
        {
          throw new ParameterConstraintException(
            r("NumericRangeSet can only be used to unset ranges,"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_numericRangeSet = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "NumericRangeSet", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The minimum acceptable value for the parameter.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Numeric".  You must set the "numericRangeMax" property 
    /// before retrieving this property's value, Setting this property causes
    /// the Numeric constraints to be used.</para></summary>
    public new double NumericRangeMin
    {
      get
      {
        return base.NumericRangeMin;
      }

      set
      {
        // Only the Numeric form accepts numeric bounds.
        if (this.ConstraintsAllowed != ConstraintForm.Numeric)
        {
          throw new ParameterConstraintException(
            string.Format(r("Numeric constraints are not valid with the {0} dat"), 
                  ((Types)this.m_parent.Type).ToString()));
        }

        // The check is inclusive and does not look at the exclusive flags. For example, with max
        // 1.5, a min of 1.5 passes even if both ends are later marked exclusive.
        if ((this.NumericRangeSet & RangeSet.MaxSet)!=0)
        {
          if (value > m_numericRangeMax)
          {
            throw new ParameterConstraintException(
              r("The minimum value must be less than or equal to th"));
          }
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MinSet, keeping MaxSet and IncSet.
          m_numericRangeSet = (m_numericRangeSet & (RangeSet)(~(int)RangeSet.MinSet)) 
            | RangeSet.MinSet;
          m_numericRangeMin = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "NumericRangeMin", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The minimum value is an exclusive value</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Numeric" and the numericRangeMin property has been set.
    /// Setting this property causes the Numeric constraints to be used.</para></summary>
    public new bool NumericMinExclusive
    {
      get
      {
        return base.NumericMinExclusive;
      }
      set
      {
        if (this.ConstraintsAllowed != ConstraintForm.Numeric)
        {
          throw new ParameterConstraintException(
            string.Format(r("Numeric constraints are not valid with the {0} dat"), 
                  ((Types)this.m_parent.Type).ToString()));
        }

        // Exclusivity needs a minimum to apply to. Set NumericRangeMin first, or this throws.
        if ((this.NumericRangeSet & RangeSet.MinSet) == 0)
        {
          throw new ParameterConstraintException(
            r("You must set NumericRangeMin before setting Numeri"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_numericMinExclusive = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "NumericMinExclusive", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The maximum acceptable value for the parameter.</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Numeric".  You must set the "numericRangeMin" property 
    /// before retrieving this property's value. Setting this property causes
    /// the Numeric constraints to be used.</para></summary>
    public new double NumericRangeMax
    {
      get
      {
        return base.NumericRangeMax;
      }
  
      set
      {
        if (this.ConstraintsAllowed != ConstraintForm.Numeric)
        {
          throw new ParameterConstraintException(
            string.Format(r("Numeric constraints are not valid with the {0} dat"), 
                  ((Types)this.m_parent.Type).ToString()));
        }

        // For example, with min 2.0, a max of 1.9 is refused and a max of 2.0 is accepted.
        if ((this.NumericRangeSet & RangeSet.MinSet)!=0)
        {
          if (value < m_numericRangeMin)
          {
            throw new ParameterConstraintException(
              r("The maximum value must be less than or equal to th"));
          }
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds MaxSet, keeping MinSet and IncSet.
          m_numericRangeSet = (m_numericRangeSet & (RangeSet)(~(int)RangeSet.MaxSet)) 
            | RangeSet.MaxSet;
          m_numericRangeMax = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "NumericRangeMax", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// <para>The maximum value is an exclusive value</para>
    /// <para>This property may only be set and retrieved if the parameter's 
    /// data type is "Numeric" and the numericRangeMax property has been set.
    /// Setting this property causes the Numeric constraints to be used.</para></summary>
    public new bool NumericMaxExclusive
    {
      get
      {
        return base.NumericMaxExclusive;
      }
      set
      {
        if (this.ConstraintsAllowed != ConstraintForm.Numeric)
        {
          throw new ParameterConstraintException(
            string.Format(r("Numeric constraints are not valid with the {0} dat"), 
                  ((Types)this.m_parent.Type).ToString()));
        }

        // Exclusivity needs a maximum to apply to. Set NumericRangeMax first, or this throws.
        if ((this.NumericRangeSet & RangeSet.MaxSet) == 0)
        {
          throw new ParameterConstraintException(
            r("You must set NumericRangeMax before setting Numeri"));
        }

        m_parent.OwningSP.Lock();
        try
        {
          m_numericMaxExclusive = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "NumericMaxExclusive", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// Get and set the increment value for this numeric
    /// </summary>
    public new double NumericIncrement
    {
      get
      {
        return m_numericIncrement;
      }
      set
      {
        if (this.ConstraintsAllowed != ConstraintForm.Numeric)
        {
          throw new ParameterConstraintException(
            string.Format(r("Numeric constraints are not valid with the {0} dat"), 
            ((Types)this.m_parent.Type).ToString()));
        }

        m_parent.OwningSP.Lock();
        try
        {
          // Adds IncSet. The value itself is not checked, so zero and negative steps are stored as
          // given.
          m_numericRangeSet = (m_numericRangeSet & (RangeSet)(~(int)RangeSet.IncSet)) 
            | RangeSet.IncSet;
          m_numericIncrement = value;
          this.SetValidConstraints();
        }
        finally
        {
          m_parent.OwningSP.Unlock();
        }

        this.m_parent.OwningSP.FirePropertyChangeEvent(
            "NumericIncrement", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }
  }
}
