/*
 * Holds a set of Argument objects keyed by full name in a SortedList, together with loose tokens
 * that are not switches. Lookups go by abbreviated name through each Argument's IsMatch. The class
 * is its own enumerator and yields Argument objects in sorted-name order. GetEnumerator must be
 * called before MoveNext or Current, and the position lives in the instance, so two enumerations
 * at once share it.
 */
using System;
using System.Collections;

namespace GARRETRA.CommandLine 
{
	public class Arguments : IEnumerable, IEnumerator 
	{
		// using SortedList since we want to look 
		// up arguemnts by name and enumerate through 
		// arguments in name sorted order
		
		IDictionaryEnumerator m_InternalEnumerator;

		SortedList m_Args;
		ArrayList m_FreeStrings;
		
		public Arguments() 
		{
			m_Args = new SortedList(3);
			m_FreeStrings = new ArrayList(3);
		}
		public Arguments(params Argument[] args) 
		{
			m_Args = new SortedList(3);
			m_FreeStrings = new ArrayList(3);
			foreach(Argument arg in args) 
			{
				Add(arg);
			}
		}
		public void Add(Argument arg) 
		{
			// This rejects prefixes that clash. If "-verbose" with prefix "-v" is stored, adding
			// "-version" with prefix "-ve" throws, because "-ve" cut to two characters is "-v".
			if(Contains(arg.ShortName)) 
			{
				throw new InvalidOperationException(string.Format("Short argument name {0} matches existing argument.",arg.ShortName));
			}
			m_Args.Add(arg.Name,arg);
		}
		public void AddFreeString(string newString) 
		{
			m_FreeStrings.Add(newString);
		}
		/// <summary>
		/// Scans in sorted-name order and returns the first argument whose prefix fits, or null
		/// when none does.
		/// </summary>
		public Argument Find(string argname) 
		{
			Argument foundArgument = null;
			foreach(Argument arg in m_Args.Values) 
			{
				if ( arg.IsMatch(argname) ) 
				{
					foundArgument = arg;
					break;
				}
			}
			return foundArgument;
		}
		public bool Contains(string argname) 
		{
			return ( Find(argname) != null );
		}
		public Argument this[string argname] 
		{
			get 
			{
				Argument foundArgument;
				foundArgument = Find(argname);
				if ( foundArgument != null ) 
				{
					return foundArgument;
				}
				// Gives the shared Argument.Empty rather than null for names that match nothing.
				return Argument.Empty;
			}
		}
		public int Count 
		{
			get 
			{
				return m_Args.Count;
			}
		}
		public IEnumerator GetEnumerator() 
		{
			// this works since Argument objects are stored as 
			// DictionaryEntry Key = arg name and Value = Argument Object
			m_InternalEnumerator = m_Args.GetEnumerator();
			return (IEnumerator)this;
		}
		public object Current 
		{
			get 
			{
				return m_InternalEnumerator.Value;
			}
		}
		public bool MoveNext() 
		{
			return m_InternalEnumerator.MoveNext();
		}
		public void Reset() 
		{
			m_InternalEnumerator.Reset();
		}
		public ArrayList FreeStrings 
		{
			get 
			{
				// Returns a read-only wrapper, so callers cannot add to the list, but they still
				// see strings added later.
				return ArrayList.ReadOnly(m_FreeStrings);
			}
		}

	}
}
