/*
 * Maintains the editable tree of parameter groups and parameters, plus lookups of parameters by
 * name. Each ParameterGroup owns a ParameterGroupArray and a ParameterArray whose m_parent points
 * back at it. The arrays use that link to set a new member's parent and to reach OwningSP for
 * change events. The setters and Create methods of ParameterGroup take the owning stored process's
 * lock inside try/finally and fire their property-change event only after unlocking. ParameterInfo
 * and ParameterHash keep parameters in a Hashtable keyed by name.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;
using GARRETRA.BI.StoredProcess.DesignTime;
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Parameters.DesignTime
{
	/// <summary>
	/// A group of parameters and other subordiante parameter groups
	/// </summary>
	public class ParameterGroup: ParameterGroupBase
	{
		/// <summary>
		/// Wiring the arrays' m_parent to this group is what lets the array indexer and Insert set
		/// a member's parent and fire events through OwningSP.
		/// </summary>
		public ParameterGroup(ParameterGroupBase parent): base( parent )
		{
			m_groupsDT = new ParameterGroupArray();
			m_groupsDT.m_parent = this;
			m_parametersDT = new ParameterArray();
			m_parametersDT.m_parent = this;
		}
		/// <summary>
		/// Same array wiring as the public constructor, but it calls the base's parameterless
		/// constructor rather than passing a parent.
		/// </summary>
		internal ParameterGroup()
		{
			m_groupsDT = new ParameterGroupArray();
			m_groupsDT.m_parent = this;
			m_parametersDT = new ParameterArray();
			m_parametersDT.m_parent = this;
		}
		public new ParameterGroupArray ParameterGroups
		{
			get { return m_groupsDT; }
		}
		public new ParameterArray Parameters
		{
			get { return m_parametersDT; }
		}

        /// <summary>
        /// Property accessor
        /// </summary>
		public Attributes Attributes
		{
			get 
			{ 
				return m_attributes; 
			}
			// The value is assigned under the lock, and the Modify event (index -1) fires after
			// Unlock, so handlers run without the lock held.
			set 
			{
				OwningSP.Lock();
				try				{ m_attributes = value;	}
				finally			{ OwningSP.Unlock();	}
				OwningSP.FirePropertyChangeEvent("Attributes", this,
					PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
			}
		}
		
        /// <summary>
        /// Property accessor
        /// </summary>
		public string Label
		{
			get 
			{ 
				return m_name; 
			}
			// An empty or null label throws inside the try, so finally still unlocks and no change
			// event is fired.
			set 
			{ 
				OwningSP.Lock();
				try
				{
					if (value == null || value.Length == 0)
						throw new ArgumentException(r("Label cannot be null or empty"), "Label");
					m_name = value;
				}
				finally
				{
					OwningSP.Unlock();
				}
				OwningSP.FirePropertyChangeEvent("Label", this,
					PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
			}
		}

        /// <summary>
        /// Property accessor
        /// </summary>
		public string Description
		{
			get { return m_desc; }
			// Unlike Label, a null or empty description is accepted.
			set 
			{
				OwningSP.Lock();
				try				{ m_desc = value;	}
				finally			{ OwningSP.Unlock();	}
				OwningSP.FirePropertyChangeEvent("Description", this,
					PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
			}
		}

        /// <summary>
        /// Get the parent parameter group
        /// </summary>
		[DeepCompareAction(DeepCompareActionEnum.Ignore)]
		public new ParameterGroup Parent
		{
			// Returns null for the root group, whose m_parent is null; MoveParameterGroup uses
			// that null to reject moving the root.
			get { return (ParameterGroup) m_parent; }
		}

        /// <summary>
        /// Name says it all
        /// </summary>
		public ParameterGroup CreateNewParameterGroup()
		{
			ParameterGroup pg = null;			
			// NOTE: Use a finally block to ensure that Unlock is called
			// even when an exception is thrown, otherwise MultiThreaded apps deadlock.
			OwningSP.Lock();
			int index;
			try
			{
				pg =  new ParameterGroup(this);
				index = ParameterGroups.Add(pg);
			}
			finally
			{
				OwningSP.Unlock();
			}
			OwningSP.FirePropertyChangeEvent("CreateNewParameterGroup", this, 
				PropertyChangedEventArgs.ChangeAction.Add, index, "");
			return pg;
		}

        /// <summary>
        /// Name says it all...well mostly
        /// </summary>
		public Parameter CreateNewParameter()
        {
        	Parameter p = null;
			// NOTE: Use a finally block to ensure that Unlock is called
			// even when an exception is thrown, otherwise MultiThreaded apps deadlock.
			OwningSP.Lock();
			int index;
			try
			{
				p = new Parameter(this);
				index = this.Parameters.Add(p);
			}
			finally
			{
				OwningSP.Unlock();
			}
			OwningSP.FirePropertyChangeEvent("CreateNewParameter", this, 
				PropertyChangedEventArgs.ChangeAction.Add, index, "");
			return p;
		}

        /// <summary>
        /// Name says it all...well mostly
        /// </summary>
		public Parameter CreateNewParameter(string name, string garretraVariableName,
											string description,
											Types type, Attributes attributes, Object tag)
		{
			Parameter p = null;			
			// NOTE: Use a finally block to ensure that Unlock is called
			// even when an exception is thrown, otherwise MultiThreaded apps deadlock.
			OwningSP.Lock();
			int index;
			try
			{
				p = new Parameter(this);
				p.GarretraVariableName = garretraVariableName;
				p.Label = name;
				p.Description = description;
				p.Type = type;
				p.Attributes = attributes;
				p.Tag = tag;
				index = this.Parameters.Add(p);
			}
			finally
			{
				OwningSP.Unlock();
			}
			OwningSP.FirePropertyChangeEvent("CreateNewParameter", this, 
				PropertyChangedEventArgs.ChangeAction.Add, index, "");
			return p;
		}

        /// <summary>
        /// Move a ParameterGroup
        /// </summary>
		public static void MoveParameterGroup(ParameterGroup parameterGroup, 
				ParameterGroup destinationParameterGroup, int insertLocation)
		{
			if (parameterGroup.m_parent == null)
				throw new NotSupportedException(ParameterGroupBase.r("You cannot move the root parameter group"));

			if (Object.ReferenceEquals(parameterGroup, destinationParameterGroup)) 
				throw new NotSupportedException(ParameterGroupBase.r("The parameter group cannot be parented to itself"));

			// A depth-first walk of the source's subtree with an explicit stack; finding the
			// destination in it would create a cycle. For example, moving A into its grandchild C
			// pushes B, then C, and throws on C.
			Stack groupStack = new Stack();

			// loop over child param groups
			groupStack.Push(parameterGroup);
			ParameterGroup pg;
			while (groupStack.Count > 0)
			{
				pg = (ParameterGroup) groupStack.Pop();

				if (Object.ReferenceEquals(pg, destinationParameterGroup))
					throw new NotSupportedException(r("Destination parameter group cannot be a child of the source parameter group"));

				for (int i = 0; i < pg.m_groupsDT.Count; i++)
				{
					groupStack.Push(pg.m_groupsDT[i]);
				}
			}

			ParameterGroup moveParameterGroup = null;

			// The group is found by reference in its parent's list; Detach clears its m_parent and
			// removes it without firing an event or emptying its subtree.
			for (int index = 0; index < parameterGroup.m_parent.m_groupsDT.Count; index++)
			{
				if (Object.ReferenceEquals(parameterGroup.m_parent.m_groupsDT[index], parameterGroup))
				{
					moveParameterGroup = parameterGroup.m_parent.m_groupsDT.Detach(index);
					break;
				}
			}

            if (moveParameterGroup != null)
            {
                // insertLocation indexes the destination list after the detach. Moving index 0 of
                // three siblings to location 2 within the same parent leaves two items, so 2
                // appends at the end. Insert sets the new parent and fires an Insert event, and a
                // Move event follows.
                destinationParameterGroup.m_groupsDT.Insert(insertLocation, moveParameterGroup);

                destinationParameterGroup.OwningSP.FirePropertyChangeEvent("MoveParameterGroup", destinationParameterGroup,
                    PropertyChangedEventArgs.ChangeAction.Move, insertLocation, "");
            }
            else
                throw new NotSupportedException(r("ParameterGroup given was not found in its parent group"));
    	}
	}

	/// <summary>
	/// A collection of DesignTime parameter groups
	/// </summary>
	public class ParameterGroupArray: ParameterGroupArrayBase
	{
		public ParameterGroupArray() {}

        /// <summary>
        /// There's an accessor for you
        /// </summary>
        public new ParameterGroup this[ int index ]
        {
            get 
            { 
                ParameterGroup pg = null;
                if (index >= 0 && index < m_parametergroup.Count)
                    pg = (ParameterGroup)m_parametergroup[index]; 
                return pg;
            }
            // Assigning null deletes the slot. The group is unlinked and its parameters are
            // cleared, but its child groups stay attached to it. A non-null value replaces an
            // existing slot (Modify) or, when index equals Count, appends (Add). With three
            // groups, index 3 appends and index 4 throws.
            set 
			{ 
				if (value == null)
				{
					ParameterGroup p = (ParameterGroup) m_parametergroup[index];
					p.m_parent = null;
                    p.Parameters.Clear();
					m_parametergroup.RemoveAt(index);
					m_parent.OwningSP.FirePropertyChangeEvent("RemoveAt", this,
						PropertyChangedEventArgs.ChangeAction.Delete, index, "");
				}
				else
				{
					value.m_parent = m_parent;
					if (index >= 0 && index < m_parametergroup.Count)
					{
						m_parametergroup[index] = value;
						m_parent.OwningSP.FirePropertyChangeEvent("Indexer", this,
							PropertyChangedEventArgs.ChangeAction.Modify, index ,"");
					}
					else if (index - m_parametergroup.Count == 0)
					{
						m_parametergroup.Add( value );
						m_parent.OwningSP.FirePropertyChangeEvent("Add", this,
							PropertyChangedEventArgs.ChangeAction.Add, index ,"");
					}
					else
					{
						throw new ArgumentOutOfRangeException();
					}
				}
            }
        }

        /// <summary>
        /// Passing index Count makes the indexer take its append branch, so the returned value is
        /// the new item's position.
        /// </summary>
        public int Add(ParameterGroup p)
		{
			int i = m_parametergroup.Count;
			this[i] = p;
			return i;
		}

		/// <summary>
		/// Keeps the group's children and parameters intact and fires no event, so a moved subtree
		/// survives the move.
		/// </summary>
		internal ParameterGroup Detach(int index)
		{
			ParameterGroup pg = (ParameterGroup)m_parametergroup[index];
			pg.m_parent = null;
			m_parametergroup.RemoveAt(index);
			return pg;
		}

		/// <summary>
		/// Tears a subtree down without events. Each child's parameters are unlinked and cleared,
		/// then the child is recursed into before being unparented and removed from index 0. At the
		/// end, every descendant group and parameter has m_parent null and every list is empty.
		/// </summary>
		private void RemovePG( ParameterGroup parmgp )
		{
			while( parmgp.m_groupsDT.m_parametergroup.Count > 0 )
			{
				ParameterGroup childparmgp = (ParameterGroup)parmgp.m_groupsDT.m_parametergroup[0];
				//loop parmeters
				for( int j = 0 ; j < childparmgp.m_parametersDT.Count ; j++ )
				{
					Parameter remparm = (Parameter)childparmgp.m_parametersDT[j];
					remparm.m_parent = null;
				}
                childparmgp.m_parametersDT.Clear();
				
				//loop parm groups
				if( parmgp.m_groupsDT.m_parametergroup.Count > 0 )
				{
					RemovePG( parmgp.m_groupsDT[0] );
				}				
				childparmgp.m_parent = null;
                parmgp.m_groupsDT.m_parametergroup.RemoveAt(0);
			}
			//loop parmeters
			for( int j = 0 ; j < parmgp.m_parametersDT.Count ; j++ )
			{
				Parameter remparm = (Parameter)parmgp.m_parametersDT[j];
				remparm.m_parent = null;
			}
			parmgp.m_parametersDT.Clear();
			parmgp.m_parent = null;
		}

        /// <summary>
        /// An out-of-range index makes this[index] return null, so reading m_parent throws
        /// NullReferenceException.
        /// </summary>
        public void RemoveAt(int index)
        {
			ParameterGroup parmgp = this[index];
			// Read before RemovePG, which sets parmgp.m_parent to null. That parent is the group
			// owning this array, because the indexer and Insert set it that way.
			ParameterGroupBase parent = parmgp.m_parent;
			RemovePG( parmgp );
			parent.m_groupsDT.m_parametergroup.RemoveAt(index);
            m_parent.OwningSP.FirePropertyChangeEvent("ParameterGroupArray", this,
                PropertyChangedEventArgs.ChangeAction.Delete, index, "");
		}

		/// <summary>
		/// Matches by reference and removes through RemoveAt, which also tears down the group's
		/// subtree; throws if no element matches.
		/// </summary>
		public void Remove(ParameterGroup parameterGroup)
		{
			bool found = false;

			for (int i=0; i < Count; i++)
			{
				if (Object.ReferenceEquals(this[i], parameterGroup))
				{
					parameterGroup.m_parent.m_groupsDT.RemoveAt(i);
					found = true;
					break;
				}
			}

			if (found == false)
				throw new NotSupportedException(r("ParameterGroup given was not found in its parent group"));

		}

		/// <summary>
		/// Both groups stay in this array, so their parents are unchanged; the Swap event carries
		/// -1, not the swapped positions.
		/// </summary>
		public void Swap(int index1, int index2)
		{
            ParameterGroup temp = (ParameterGroup) m_parametergroup[index1];
			m_parametergroup[index1] = m_parametergroup[index2];
			m_parametergroup[index2] = temp;
			m_parent.OwningSP.FirePropertyChangeEvent("ParameterGroup", this,
				PropertyChangedEventArgs.ChangeAction.Swap, -1 ,"");
		}

		public int IndexOf(ParameterGroup p)
		{
			return m_parametergroup.IndexOf(p);
		}

        /// <summary>
        /// Reparents the group to this array's owner without removing it from any previous parent.
        /// MoveParameterGroup detaches the group first for that reason.
        /// </summary>
        public void Insert(int index, ParameterGroup p)
        {
            p.m_parent = m_parent;
            m_parametergroup.Insert(index, p);
            m_parent.OwningSP.FirePropertyChangeEvent("ParameterGroupArray", this,
                PropertyChangedEventArgs.ChangeAction.Insert, index, "");
        }

        /// <summary>
        /// Only the list is emptied: the removed groups keep their m_parent and contents and no
        /// subtree teardown happens, unlike RemoveAt.
        /// </summary>
        public void Clear()
        {
            m_parametergroup.Clear();
            m_parent.OwningSP.FirePropertyChangeEvent("ParameterGroupArray", this,
                PropertyChangedEventArgs.ChangeAction.Clear, -1, "");
        }
	}

	public class ParameterInfo
	{
		static private ResourceManager m_rm = null;

		/// <summary>
		/// The ResourceManager is created on the first call and reused afterwards; GetString
		/// returns null for a key it does not have.
		/// </summary>
		static internal string r(string key) {
			if (m_rm == null) {
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization" , 
					Assembly.GetExecutingAssembly());
			}
			return m_rm.GetString(key);
		}

		/// <summary>
		/// Holds parameters keyed by name; the indexer lower-cases its key before looking up, while
		/// Contains and ParameterHash.Add and Remove use the key exactly as given.
		/// </summary>
		protected internal Hashtable m_params = new Hashtable();

		public ParameterInfo(  ) {}

		/// <summary>
		/// Returns null for an unknown name, and a null key throws from ToLower. The setter always
		/// throws, so entries come in only through ParameterHash.
		/// </summary>
		public Parameter this[string key]
		{
			get
			{
				string keyValue = key.ToLower();
				if (m_params.Contains(keyValue))
					return (Parameter) m_params[keyValue];
				return null;
			}
			set
			{
				throw new NotSupportedException(r("A parameter cannot be added throught this object"));
			}
		}
		public int Count
		{
			get { return m_params.Count; }
		}

		/// <summary>
		/// Not lower-cased: for an entry stored as "name", Contains("Name") is false although
		/// this["Name"] finds it.
		/// </summary>
		public bool Contains(string key)
		{
			return m_params.Contains(key);
		}
	}

	/// <summary>
	/// Helper class used to maintain the parameters in a hash table
	/// </summary>
	internal class ParameterHash: ParameterInfo
	{
		public ParameterHash() {}

		/// <summary>
		/// Null values are rejected. The key is lower-cased before the duplicate check, so "Var"
		/// and "VAR" cannot both be registered.
		/// </summary>
		public new Parameter this[string key]
		{
			get { return base[key]; }
			set 
			{
				if (value == null)
					throw new NullReferenceException(r("Key cannot be null"));

                string keyValue = key.ToLower();
                if (m_params.Contains(keyValue))
					throw new NotSupportedException(r("Duplicate parameter with same GARRETRA variable name is registered"));
				m_params[keyValue] = value; 
			}
		}

        /// <summary>
        /// Add a Parameter keyed by GARRETRA Variable Name
        /// </summary>
		public void Add(string key, Parameter valu)
		{
			if (m_params.Contains(key))
				throw new NotSupportedException(r("Duplicate parameter with same GARRETRA variable name is registered"));
			m_params[key] = valu;
		}

        /// <summary>
        /// Remove a Parameter keyed by GARRETRA Variable Name
        /// </summary>
		public void Remove(string key)
		{
			m_params.Remove(key);
		}

	}
}
