using System;
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Parameters.DesignTime
{
  /// <summary>
  /// This class extends ParameterBase and adds an constraint design-time members
  /// </summary>
  public class Parameter : ParameterBase
  {
    public Parameter(ParameterGroupBase parent) : base(parent)
    {
    }

    internal Parameter()
    {
    }
        

    /// <summary>
    /// <para>The Constraints for this parameters</para>
    /// <para>Note that, although the Constraint type is not stored in the 
    /// parameter metadata, setting the constraints only sets the constraints in 
    /// question, for example, setting the numericRangeMax will cause any of the 
    /// other numeric constraints to remain.</para></summary>
    public new Constraints Constraints
    {
      get
      {
        // May be null. Parameter.Type checks for null before calling SetValidConstraints.
        return m_constraintsDT;
      }
      set
      {
        OwningSP.Lock();
        try
        {
          // The constraints object is replaced without checking it against the current Type. Its
          // own fields are not cleared here.
          m_constraintsDT = value;
        }
        finally
        {
          OwningSP.Unlock();
        }

        this.OwningSP.FirePropertyChangeEvent(
            "Constraints", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>Other flags which give additional information about the 
    /// parameter such as whether it is hidden.
    /// </summary>
    public new Attributes Attributes
    {
      get
      {
        return m_attributes;
      }
      set
      {
        OwningSP.Lock();
        try
        {
          m_attributes = value;
        }
        finally
        {
          OwningSP.Unlock();
        }

        this.OwningSP.FirePropertyChangeEvent(
            "Attributes", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// A string that tells what the value for the parameter should be prior to 
    /// the user selecting one.
    /// </summary>
    public new string DefaultValue
    {
      get
      {
        return m_defaultValue;
      }
      set
      {
        OwningSP.Lock();
        try
        {
          m_defaultValue = value;
        }
        finally
        {
          OwningSP.Unlock();
        }

        this.OwningSP.FirePropertyChangeEvent(
            "DefaultValue", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// A localized string that is a more detailed description of the parameter 
    /// than the Label.</summary>
    public new string Description
    {
      get
      {
        return m_desc;
      }
      set
      {
        OwningSP.Lock();
        try
        {
          m_desc = value;
        }
        finally
        {
          OwningSP.Unlock();
        }

        this.OwningSP.FirePropertyChangeEvent(
            "Description", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }

    /// <summary>
    /// A localized string that identifies the parameter on a user interface.
    /// </summary>
    public new string Label
    {
      get
      {
        return m_label;
      }
      set
      {
        OwningSP.Lock();
        try
        {
          // The label is checked with the same rule as parameter names. A refused value throws
          // inside the try, so the lock is still released and no event is raised.
          if( NamingUtilities.IsValidParameterName(value) )
          {
            m_label = value;
          }
          else
          {
            // The message has no separating space, so the value runs straight into the text.
            throw new NotSupportedException(value +
                r("is not a valid label name"));
          }
        }
        finally
        {
          OwningSP.Unlock();
        }

        this.OwningSP.FirePropertyChangeEvent(
            "Label", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
      }
    }
 
    /// <summary>
    /// <para>A GARRETRA language name which specifies the GARRETRA macro variable which 
    /// contains the value or values of the parameter at the time the stored 
    /// process is executed. This name may contain only GARRETRA name characters.</para>
    /// <para>In order to unset the garretraVariableName, assign null.</para>
    /// </summary>
    public new string GarretraVariableName
    {
      get
      {
        return m_garretraVariableName;
      }
      set
      {
        // A null value skips validation and unsets the stored name in the else branch below.
        if (value != null)
        {
          // Surrounding whitespace is trimmed before validation, so " Abc " is checked as "Abc".
          string stripped = value.Trim();

          // Validation runs before the lock is taken. An invalid name throws without locking or
          // changing anything.
          ValidateGARRETRAVariableName(stripped);

          OwningSP.Lock();
          try
          {
            // Names are stored in lower case, so "MyVar" and "myvar" become the same stored name.
            m_garretraVariableName = stripped.ToLower();
          }
          finally
          {
            OwningSP.Unlock();
          }

          this.OwningSP.FirePropertyChangeEvent(
              "GarretraVariableName", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
        }
        else
        {
          OwningSP.Lock();
          try
          {
            m_garretraVariableName = null;
          }
          finally
          {
            OwningSP.Unlock();
          }

          this.OwningSP.FirePropertyChangeEvent(
              "GarretraVariableName", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
        }
      }
    }

    /// <summary>
    /// <para>The type of value that should be provided for the parameter.
    /// </para><para>In addition, you may not set the type to "Undefined" or
    /// "GenericString".</para></summary>
    public new Types Type
    {
      get
      {
        return m_type;
      }
      set
      {
        // Undefined and GenericString are refused before any lock is taken.
        if (value == Types.Undefined)
        {
          throw new NotSupportedException(
            r("You cannot set a parameter type to Undefined"));
        }
        else if (value == Types.GenericString)
        {
          throw new NotSupportedException(
            r("You cannot set a parameter type to GenericString"));
        }
        else
        {
          OwningSP.Lock();
          try
          {
            m_type = value;
            // A type change can change the allowed form, so constraints from the old form are
            // cleared here. For example, switching to Integer clears the enumeration list.
            if (m_constraintsDT != null)
            {
              m_constraintsDT.SetValidConstraints();
            }
          }
          finally
          {
            OwningSP.Unlock();
          }

          this.OwningSP.FirePropertyChangeEvent(
              "Type", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
        }
      }
    }

    /// <summary>
    /// Marked to be ignored by deep compare. Following the parent link back up would otherwise
    /// recurse through the owning group.
    /// </summary>
    [GARRETRA.BI.StoredProcess.SupportClasses.DeepCompareAction(
        GARRETRA.BI.StoredProcess.SupportClasses.DeepCompareActionEnum.Ignore)]
    public new ParameterGroup Parent
    {
      get
      {
        return (ParameterGroup)this.m_parent;
      }
    }

    /// <summary>
    /// Move a parameter from one parameter group to another while keeping order 
    /// and connections.
    /// </summary>
    /// <param name="parameter">
    /// The parameter you wish to move.
    /// </param>
    /// <param name="destinationParameterGroup">
    /// The new parent groups
    /// </param>
    /// <param name="insertLocation">
    /// <para>Where to insert the parameter:
    /// </para><para> i.e.  0 is before first parameter in group
    /// </para><para> i.e.  1 is 1 parameter behind the first one.
    /// </para><para> i.e. count is after the last parameter in the list
    /// </para></param>
    public static void MoveParameter(Parameter parameter, 
        ParameterGroup destinationParameterGroup, int insertLocation)
    {
      // The parameter is matched by reference in its current parent's list. An equal but different
      // object is not found.
      bool done = false;
      for (int i = 0; i < parameter.m_parent.m_parametersDT.Count; i++)
      {
        if (object.ReferenceEquals(parameter.m_parent.m_parametersDT[i], parameter))
        {
          // The parameter is removed from the list directly, not through ParameterArray.RemoveAt.
          // So no Delete event is raised for the source group, only the Move event below.
          parameter.m_parent.m_parametersDT.RemoveAt(i);
          done = true;
          break;
        }
      }
      if (done)
      {
        // The parent is reassigned before Insert. Insert also sets it, so the result is the same.
        parameter.m_parent = destinationParameterGroup;
        // insertLocation counts positions after the removal. So when moving within the same group,
        // an index past the old position shifts by one. Insert also raises its own Insert event
        // before the Move event.
        destinationParameterGroup.Parameters.Insert(insertLocation, parameter);
        destinationParameterGroup.OwningSP.FirePropertyChangeEvent(
            "Parameter", parameter, 
            GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Move, insertLocation, "");
      }
      else
      {
        // Nothing has been changed when this throws.
        throw new NotSupportedException(
            r("Parameter given was not found in its parent group"));
      }
    }
  }
}
