using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using GARRETRA.BI.StoredProcess;

namespace GARRETRA.BI.StoredProcess.Parameters
{
	/// <summary>
	/// A label and value pair that code outside the assembly can read but not change.
	/// </summary>
	public class EnumPairBase
	{
		internal string m_label = "";
		internal string m_value = "";

		internal EnumPairBase() {}
		internal EnumPairBase(string label, string valu)
		{
			m_label = label;
			m_value = valu;
		}

		public string Label { get { return m_label; } }
		public string Value { get { return m_value; } }
	}

	/// <summary>
	/// EnumTable encapsulates a collection of enum tables for the Constraints class.
	/// </summary>
	public abstract class EnumTableBase : System.IComparable
	{
		static ResourceManager m_rm = null;
		internal static string r(string key) {
			if (m_rm == null)
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			return m_rm.GetString(key);
		}

		internal ConstraintsBase m_parent;
		internal ArrayList m_enums = new ArrayList();

		/// <summary>
		/// Constructor for EnumTable class
		/// </summary>
		/// <param name="parent">Constraints object to which this table belongs, and must not be null.</param>
		public EnumTableBase(ConstraintsBase parent)
		{
			// A table must belong to a constraints object, and null is rejected at construction.
			if (parent != null)
				m_parent = parent;
			else
				throw new NotSupportedException(r("Constraints parent can not be null"));
		}

		/// <summary>
		/// Duplicates are not checked. Returns the index of the new entry.
		/// </summary>
		internal int Add(string label, string valu)
		{
			EnumPairBase temp = new EnumPairBase(label, valu);
			return m_enums.Add(temp);
		}

		internal void RemoveAt(int index)
		{
			if (index < 0 || index >= m_enums.Count)
				throw new IndexOutOfRangeException();

			m_enums.RemoveAt(index);
		}

		/// <summary>
		/// Find the postion in the table for a given Parmeter Label.  Starts at
		/// given staring position.
		/// </summary>
		/// <param name="label">Label to look for (case sensitive)</param>
		/// <param name="startingAt">index in table where search should start</param>
		/// <returns>If found, index in the table where match was found, otherwise -1</returns>
		public int FindLabel(string label, int startingAt)
		{
			// A start outside the table, which includes any start on an empty table, returns -1
			// instead of throwing.
			int index = -1;
			if (startingAt >= 0 && startingAt < m_enums.Count)
			{
				for (int i = startingAt; i < m_enums.Count; i++)
				{
					EnumPairBase item = (EnumPairBase)m_enums[i];
					// String == is an ordinal, case-sensitive match, so a null label matches only
					// null labels.
					if (label == item.Label)
					{
						index = i;
						break;
					}
				}
			}
			return index;
		}

		/// <summary>
		/// Find the postion in the table for a given Parmeter Value.  Starts at
		/// given staring position.
		/// </summary>
		/// <param name="valu">Value to look for (case sensitive)</param>
		/// <param name="startingAt">index in table where search should start</param>
		/// <returns>If found, index in the table where match was found, otherwise -1</returns>
		public int FindValue(string valu, int startingAt)
		{
			int index = -1;
			if (startingAt >= 0 && startingAt < m_enums.Count)
			{
				for (int i = startingAt; i < m_enums.Count; i++)
				{
					// Same rules as FindLabel: an out-of-range start returns -1, and matching is
					// ordinal and case-sensitive.
					EnumPairBase item = (EnumPairBase)m_enums[i];
					if (valu == item.Value)
					{
						index = i;
						break;
					}
				}
			}
			return index;
		}

		internal void Swap(int index1, int index2)
		{
			if (index1 < 0 || index1 >= m_enums.Count)
				throw new IndexOutOfRangeException();
			if (index2 < 0 || index2 >= m_enums.Count)
				throw new IndexOutOfRangeException();

			object temp = m_enums[index1];
			m_enums[index1] = m_enums[index2];
			m_enums[index2] = temp;
		}

		internal void Insert(int index, string label, string valu)
		{
			// The index must name an existing entry, so Insert cannot append at Count and always
			// throws on an empty table; Add appends.
			if (index < 0 || index >= m_enums.Count)
				throw new IndexOutOfRangeException();
			EnumPairBase temp = new EnumPairBase(label, valu);
			m_enums.Insert(index, temp);
		}

		internal void Clear()
		{
			m_enums.Clear();
		}

		/// <summary>
		/// Index accessor
		/// </summary>
		public EnumPairBase this[int index]
		{
			get
			{
				if (index < 0 || index >= m_enums.Count)
					throw new IndexOutOfRangeException();

				return (EnumPairBase)m_enums[index];
			}
		}

		/// <summary>
		/// Count accessor.
		/// </summary>
		public int Count
		{
			get
			{
				return m_enums.Count;
			}
		}

		#region IComparable Members

		/// <summary>
		/// Orders first by entry count, then entry by entry on Label and then Value; for example, a
		/// table of 2 entries sorts after any table of 1. string.Compare here is culture-sensitive,
		/// unlike the == used by FindLabel and FindValue.
		/// </summary>
		public int CompareTo(Object objB)
		{
			EnumTableBase comp = (EnumTableBase)objB;
			if (m_enums.Count > comp.m_enums.Count)
				return 1;
			if (m_enums.Count < comp.m_enums.Count)
				return -1;
			for (int i = 0; i < m_enums.Count; i++)
			{
				EnumPairBase temp1 = (EnumPairBase)m_enums[i];
				EnumPairBase temp2 = (EnumPairBase)comp.m_enums[i];
				int temp = string.Compare(temp1.Label, temp2.Label);
				if (temp != 0)
					return temp;
				temp = string.Compare(temp1.Value, temp2.Value);
				if (temp != 0)
					return temp;
			}
			return 0;
		}

		#endregion
	}
}
