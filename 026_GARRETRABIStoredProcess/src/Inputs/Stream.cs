using System;
using System.Collections;

namespace GARRETRA.BI.StoredProcess.Inputs
{
	/// <summary>
	/// An input stream that the stored process reads.
	/// </summary>
	public class Stream : SupportClasses.Stream
	{
		public Stream() : base() { }
	}

	/// <summary>
	/// The input streams of a stored process, in order.
	/// </summary>
	public class StreamArray
	{
		private ArrayList m_list = new ArrayList();

		public StreamArray() { }

		public Stream this[int index]
		{
			get { return (Stream)m_list[index]; }
			set { m_list[index] = value; }
		}

		public int Count
		{
			get { return m_list.Count; }
		}

		public int Add(Stream s)
		{
			return m_list.Add(s);
		}

		public void RemoveAt(int index)
		{
			m_list.RemoveAt(index);
		}
	}
}
