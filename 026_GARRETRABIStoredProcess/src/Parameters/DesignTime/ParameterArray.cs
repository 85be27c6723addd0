using System;

namespace GARRETRA.BI.StoredProcess.Parameters.DesignTime
{
  /// <summary>
  /// A generic array of parameters
  /// </summary>
  public class ParameterArray : ParameterArrayBase
  {
    // If non-null contains a hash of parameter garretraVariableNames for 
    // quick lookup to insure each garretraVariableName is unique, this is
    // initialized by the associated ParameterGroup.
    internal ParameterHash m_parmHash = null;

    /// <summary>
    /// Constructor
    /// </summary>
    public ParameterArray() : base()
    {
    }
        
    /// <summary>
    /// Indexed parameter
    /// </summary>
    public new Parameter this[int index]
    {
      get
      {
        // Bounds are checked explicitly so that reads past the end throw IndexOutOfRangeException.
        if (index < 0 || index >= m_parameter.Count)
        {
          throw new IndexOutOfRangeException();
        }
        return (Parameter)m_parameter[index];
      }
      set
      {
        // A null value removes the entry at index. The RemoveAt and Remove methods both go through
        // this path.
        if (value == null) // This is a delete operation.
        {
          m_parameter.RemoveAt(index);
          m_parent.OwningSP.FirePropertyChangeEvent(
              "RemoveAt", this, 
              GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Delete, index, "");
        }
        else 
        {
          // The new parameter's parent is set before the index is checked, so it stays reparented
          // even if the assignment then throws.
          value.m_parent = m_parent;
          if (index >= 0 && index < m_parameter.Count)
          {
            // A replacement is accepted when there is no hash, when the hash does not already
            // contain the new parameter's variable name, or when that name is the one being replaced.
            if (m_parmHash == null || !m_parmHash.Contains(value.m_garretraVariableName) ||
                object.Equals(value.m_garretraVariableName, ((Parameter)m_parameter[index]).m_garretraVariableName))
            {
              m_parameter[index] = value;
              m_parent.OwningSP.FirePropertyChangeEvent(
                  "Indexer", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Modify, index, "");
            }
            else
            {
              throw new NotSupportedException(
                  r("GARRETRA variable names must be unique across all param"));
            }
          }
          else if (index - m_parameter.Count == 0) 
          {
            // Add operation (appending to the end).
            m_parameter.Add(value);
            m_parent.OwningSP.FirePropertyChangeEvent(
                "Add", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Add, index, "");
          }
          else
          {
            throw new IndexOutOfRangeException();
          }
        }
      }
    }

    /// <summary>
    /// Add parameter
    /// </summary>
    public int Add(Parameter p)
    {
      // Add appends through the indexer at Count and returns that position. For example, with 3
      // parameters the new one gets index 3.
      int i = m_parameter.Count;

      this[i] = p;

      return i;
    }

    internal void RemoveAt(int index)
    {
      this[index] = null;
    }

    /// <summary>
    /// Remove parameter
    /// </summary>
    public void Remove(Parameter p)
    {
      bool found = false;
      for (int i = 0; i < this.Count; i++)
      {
        // Matches by reference, so only the given instance is removed, and only its first
        // occurrence.
        if (object.ReferenceEquals(this[i], p))
        {
          this.RemoveAt(i);
          found = true;
          break;
        }
      }
      if (!found)
      {
        throw new NotSupportedException(
            r("Parameter given was not found in its parent group"));
      }
    }

    /// <summary>Swap 2 parameters</summary>
    public void Swap(int index1, int index2)
    {
      // Both indexes must be valid. The swap writes the list directly, so no uniqueness check is
      // applied. The Swap event carries -1, not the two indexes.
      Parameter p = (Parameter)m_parameter[index1];

      m_parameter[index1] = m_parameter[index2];
      m_parameter[index2] = p;

      m_parent.OwningSP.FirePropertyChangeEvent(
          "Swap", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Swap, -1, "");
    }

    /// <summary>index of parameter</summary>
    public int IndexOf(Parameter p)
    {
      return m_parameter.IndexOf(p);
    }

    public void Insert(int index, Parameter p)
    {
      // The parent is set before inserting, so the inserted parameter always points to this
      // array's group. No uniqueness check is applied here.
      p.m_parent = m_parent;
      m_parameter.Insert(index, p);

      m_parent.OwningSP.FirePropertyChangeEvent(
          "Insert", this, GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Insert, index, "");
    }

    public new void Clear()
    {
      // Clears the list without raising a change event.
      m_parameter.Clear();
    }
  }
}
