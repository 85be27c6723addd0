namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// An object of the server model (root, server, library, metadata folder): its name, its id,
	/// and the children it has read from the server definitions, which Clear drops so that they
	/// are read again on next use.
	/// </summary>
	public class Base
	{
		/// <summary>
		/// Where a list of objects comes from: Server is the list that the server defines.
		/// </summary>
		public enum eOrigin
		{
			Server
		}

		protected string m_name;
		protected string m_id;

		public Base(string name, string id)
		{
			m_name = name;
			m_id = id;
		}

		public string Name
		{
			get { return m_name; }
		}

		public string ID
		{
			get { return m_id; }
		}

		public virtual void Clear()
		{
		}

		public override string ToString()
		{
			return m_name;
		}
	}
}
