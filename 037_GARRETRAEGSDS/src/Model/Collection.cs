using System;
using System.Collections;

namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// Model objects in the order they were defined, looked up by name without regard to case
	/// (server, library and folder names are case-insensitive). An unknown name gives null.
	/// </summary>
	public class Collection : IEnumerable
	{
		private ArrayList m_items = new ArrayList();
		private Hashtable m_byName = new Hashtable(StringComparer.OrdinalIgnoreCase);

		internal void Add(Base item)
		{
			if (m_byName.Contains(item.Name))
				return;
			m_items.Add(item);
			m_byName.Add(item.Name, item);
		}

		public int Count
		{
			get { return m_items.Count; }
		}

		public bool Contains(string name)
		{
			return name != null && m_byName.Contains(name);
		}

		public Base this[string name]
		{
			get { return name == null ? null : (Base)m_byName[name]; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_items.GetEnumerator();
		}
	}
}
