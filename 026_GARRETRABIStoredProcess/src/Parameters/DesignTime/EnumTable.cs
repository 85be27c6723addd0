using System;

namespace GARRETRA.BI.StoredProcess.Parameters.DesignTime{
	/// <summary>
	/// When a Validation Scheme is set to Enumeration, this object is used
	/// to store the valid values and labels. Use the Constraints.Enumerations property
	/// of a parameter to retrieve this object.
	/// </summary>
	/// <example>Example usage:
	/// <code>
	/// GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter xParam = new GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter(parent);
	/// xParam.Label="x value";
	/// xParam.Description="This is the value to square";
	/// xParam.GarretraVariableName="XValue";
	/// xParam.Type= GARRETRA.BI.StoredProcess.Parameters.Types.Integer;
	/// xParam.Constraints.ConstraintsAllowed = ConstraintsBase.ConstraintForm.Enumeration;
	/// xParam.Constraints.Enumerations.Add("First","1");
	/// xParam.Constraints.Enumerations.Add("Two","2");
	/// xParam.Constraints.Enumerations.Add("Three","3");
	/// </code>
	/// </example>
	public class EnumTable : EnumTableBase{
		public EnumTable (ConstraintsBase parent) : base(parent){
		}

		/// <summary>
		/// The event is raised after the pair is stored, so handlers see the new entry at the
		/// reported index. The chain up to OwningSP must be complete or this throws after the
		/// change is already made.
		/// </summary>
		public int Add (string label, string valu){
			GARRETRA.BI.StoredProcess.Parameters.DesignTime.EnumPair xEnum = new GARRETRA.BI.StoredProcess.Parameters.DesignTime.EnumPair(label,valu);
			int index = m_enums.Add(xEnum);
			//Raise the event after we make our change
			m_parent.m_parent.OwningSP.FirePropertyChangeEvent("Add",this,GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Add,index,label);
			return (index);
		}

		new public void RemoveAt(int index){
			base.RemoveAt(index);
			//Raise the event after we make our change
			m_parent.m_parent.OwningSP.FirePropertyChangeEvent("RemoveAt",this,GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Delete,index,"");
		}

		new public void Swap(int index1, int index2){
			base.Swap(index1,index2);
			//Raise the event after we make our change
			m_parent.m_parent.OwningSP.FirePropertyChangeEvent("Swap",this,GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Swap,-1,"");
		}

		public void Insert(int index, string label, string valu){
			// Inserting at Count is refused, so appending must use Add, and an empty table cannot
			// take an insert.
			if (index < 0 || index >= m_enums.Count) throw new System.IndexOutOfRangeException();
			GARRETRA.BI.StoredProcess.Parameters.DesignTime.EnumPair xEnum = new GARRETRA.BI.StoredProcess.Parameters.DesignTime.EnumPair(label,valu);
			m_enums.Insert(index,xEnum);
			//Raise the event after we make our change
			m_parent.m_parent.OwningSP.FirePropertyChangeEvent("Insert",this,GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Insert,index,label);
		}

		new public void Clear(){
			base.Clear();
			//Raise the event after we make our change
			m_parent.m_parent.OwningSP.FirePropertyChangeEvent("Clear",this,GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction.Clear,-1,"");
		}

		public new EnumPair this[int index]{
			get{return((EnumPair)base[index]);}
			set{
				if (index < 0 || index >= m_enums.Count) throw new System.IndexOutOfRangeException();
				// Replacing an entry raises no change event, unlike the other edits.
				m_enums[index] = value;
			}
		}
	}
}
