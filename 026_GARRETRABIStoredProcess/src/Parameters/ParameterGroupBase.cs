using System;

namespace GARRETRA.BI.StoredProcess.Parameters
{	
	/// <summary>
	/// A node in the group tree; only the root, the group with no parent, carries the owning stored
	/// process.
	/// </summary>
	public abstract class ParameterGroupBase{
		private static System.Resources.ResourceManager m_rm = null;
		internal static string r(string key){
			if (m_rm==null) m_rm = new System.Resources.ResourceManager("GARRETRA.BI.StoredProcess.Localization", System.Reflection.Assembly.GetExecutingAssembly()) ;
			return m_rm.GetString(key);
		}


		internal Attributes m_attributes = Attributes.Modifiable|Attributes.Visible;
		internal string m_name = "";
		internal string m_desc = "";

		internal GARRETRA.BI.StoredProcess.Parameters.RunTime.ParameterGroupArray m_groupsRT;
		internal GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroupArray m_groupsDT;
		internal GARRETRA.BI.StoredProcess.Parameters.RunTime.ParameterArray m_parametersRT;
		internal GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterArray m_parametersDT;

		internal ParameterGroupBase m_parent=null;
		internal GARRETRA.BI.StoredProcess.DesignTime.StoredProcess m_owningSP=null;
		object m_tag=null;

		/// <summary>
		/// Non-root groups must have a parent; the root can only be made through the internal
		/// constructor.
		/// </summary>
		public ParameterGroupBase(ParameterGroupBase parent){
			if(parent==null) throw new System.NotSupportedException(r("ParameterGroup parent can not be null"));
			m_parent = parent;
		}

		internal ParameterGroupBase(){
			//Use only by unit testing
		}

		public Attributes Attributes {
			get {return m_attributes;}
		}

		public string Label {
			get {return m_name;}
		}

		public string Description {
			get {return m_desc;}
		}

		/// <summary>
		/// Get the Parent ParameterGroup.
		/// </summary>
		public ParameterGroupBase Parent {
			get {return m_parent;}
		}

		/// <summary>
		/// Get the full path down to the parameter. This is the label property of all parent groups and itself.
		/// </summary>
		public string Fullpath {
			// Unlike ParameterBase.Path, this includes the group's own label; a root labelled
			// "Root" gives "/Root".
			get {
				ParameterGroupBase p = m_parent;
				System.Collections.ArrayList a = new System.Collections.ArrayList();

				while (p != null){
					a.Add(p.Label);
					p = p.Parent;
				}

				string s = "";

				if (a.Count > 0){
					for (int i=a.Count-1; i>=0; i--)
						s += "/" + (string)a[i];
				}

				s += "/" + this.Label;
				return s;
			}
		}

		/// <summary>
		/// This gets an untyped object that can hold whatever the user wants.
		/// </summary>
		[GARRETRA.BI.StoredProcess.SupportClasses.DeepCompareAction(GARRETRA.BI.StoredProcess.SupportClasses.DeepCompareActionEnum.Ignore)]
		public object Tag {
			get {return (m_tag);}
			set {m_tag = value;}
		}

		/// <summary>
		/// Walks to the root and returns its stored process, which may be null if the root was
		/// never given one.
		/// </summary>
		internal GARRETRA.BI.StoredProcess.DesignTime.StoredProcess OwningSP{
			get{
				//Get the olders ancestor and ask it for the Owning SP
				ParameterGroupBase p = this;
				while (p.m_parent != null)
					p = p.m_parent;

				return p.m_owningSP;
			}
		}
	}
}
