/*
 * Describes one command-line switch and its value, plus the keywords a Keyword switch may take.
 * Both classes lower-case their names when they are built and keep a prefix of a given length.
 * Matching compares only that prefix, case-insensitively, so abbreviations are accepted. The
 * parser clones a template Argument and then fills in its value with BooleanValue, StringValue or
 * MatchKeyword, according to the argument's type.
 */
using System;

namespace GARRETRA.CommandLine 
{
	/// <summary>
	/// Boolean switches take no value, String switches take any text, and Keyword switches take one
	/// entry from their keyword list.
	/// </summary>
	public enum ArgumentTypes 
		{ 
		Boolean, 
		String,
		Keyword
	};
	public class Argument 
	{
		// Name of argument with leading -,/
		private string m_FullArgument;
		// Name of argument with leading -,/ and truncated to 
		// the minimum number of characters to uniquely specify 
		// an argument
		private string m_MinArgument;
		// Minimum number of characters to unique specify argument
		private int m_MinChars;		
		// Type of Argument
		private ArgumentTypes m_ArgType;

		// list of keywords if argument type is keyword
		private Keyword[] m_Keywords;

		// argument values
		private bool m_BooleanValue = false;
		private string m_StringValue = string.Empty;
		/// <summary>
		/// Stays -1 until MatchKeyword succeeds, and then holds the position of the matched keyword
		/// in m_Keywords.
		/// </summary>
		private int m_KeywordIndex = -1;
		
		public Argument(
			string argument, 
			int minChars, 
			ArgumentTypes argType, 
			params Keyword[] keywords) 
		{
			// A minChars equal to the length makes the whole name required; zero makes the prefix
			// empty.
			if(minChars > argument.Length) 
			{
				throw new ArgumentException("minChars must be less or equal to length of argument."); 
			}
			if(argType == ArgumentTypes.Keyword && keywords.Length < 1) 
			{
				throw new ArgumentException("keyword arguments must specify at least one valid keyword."); 
			}

			// make all arguments lower case
			m_FullArgument = argument.ToLower();
			// For example, "-Output" with minChars 2 gives full name "-output" and prefix "-o".
			m_MinArgument  = m_FullArgument.Substring(0,minChars);
			m_MinChars = minChars;
			m_ArgType = argType;
			m_Keywords = keywords;
		}
		// needed to implement deep copy
		public Argument Clone() 
		{
			// Goes back through the constructor so the same checks run. The keyword array is
			// copied, but the Keyword objects are shared, and nothing can change them after
			// construction.
			Argument newArg = new Argument(m_FullArgument,m_MinChars,m_ArgType,((m_Keywords == null) ? null : (Keyword[])m_Keywords.Clone()));
			switch(m_ArgType) 
			{
				case ArgumentTypes.Boolean:
					newArg.BooleanValue = BooleanValue;
					break;
				case ArgumentTypes.String:
					newArg.StringValue = StringValue;
					break;
				case ArgumentTypes.Keyword:
					// StringValue holds the matched full keyword, so this picks the first keyword
					// whose prefix fits it and sets KeywordIndex again.
					newArg.MatchKeyword(StringValue);
					break;
			}
			return newArg;
		}
		public string Name 
		{
			get 
			{
				return m_FullArgument;
			}
		}
		public string ShortName 
		{
			get 
			{
				return m_MinArgument;
			}
		}
		public ArgumentTypes ArgType 
		{
			get 
			{
				return m_ArgType;
			}
		}
		static Argument s_EmptyArg = null;
		/// <summary>
		/// Created on first use and then the same instance is returned to every caller. The indexer
		/// on Arguments returns it for unknown names, so callers get false from BooleanValue
		/// instead of a null.
		/// </summary>
		public static Argument Empty 
		{
			get 
			{
				if(s_EmptyArg == null) 
				{
					s_EmptyArg = new Argument("",0,ArgumentTypes.Boolean,null);
					s_EmptyArg.BooleanValue = false;
				}
				return s_EmptyArg;
			}
		}
		public bool BooleanValue 
		{
			get 
			{
				// Reading is allowed for any type and gives false, but writing to a non-Boolean
				// argument throws.
				if(m_ArgType != ArgumentTypes.Boolean) 
				{
					return false;
				}
				return m_BooleanValue;
			}
			set 
			{
				if(m_ArgType != ArgumentTypes.Boolean) 
				{
					throw new InvalidOperationException("Argument is not Boolean type");
				}
				m_BooleanValue = value;
			}
		}
		public string StringValue 
		{
			get 
			{
				// For Keyword arguments this is the full matched keyword set by MatchKeyword,
				// because the setter rejects non-String types.
				return m_StringValue;
			}
			set 
			{
				if(m_ArgType != ArgumentTypes.String) 
				{
					throw new InvalidOperationException("Argument is not String type");
				}
				m_StringValue = value;
			}
		}
		public string KeywordValue 
		{
			get 
			{
				return m_StringValue;
			}
		}
		public int KeywordIndex 
		{
			get 
			{
				return m_KeywordIndex;
			}
		}
		/// <summary>
		/// Only the first m_MinChars characters are checked, so with prefix "-o", both "-out" and
		/// "-OX" match. "-" fails on length.
		/// </summary>
		public bool IsMatch(string val) 
		{
			if( val.Length < m_MinChars )
				return false;
			if ( val.Substring(0,m_MinChars).ToLower().CompareTo(m_MinArgument) == 0 ) 
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Keywords are tried in array order and the first match wins. On failure KeywordIndex and
		/// the value keep what they held.
		/// </summary>
		public bool MatchKeyword(string val) 
		{
			bool bMatched = false;
			for(int index = 0; index < m_Keywords.Length; ++index) 
			{
				if(m_Keywords[index].IsMatch(val)) 
				{
					bMatched = true;
					m_KeywordIndex = index;
					m_StringValue = m_Keywords[index].Value;
					break;
				}
			}
			return bMatched;
		}
	}
	public class Keyword 
	{
		// Name of keyword
		private string m_FullKeyword;
		// Name of keyword truncated to minimum number of chars 
		// to uniquely specify
		private string m_MinKeyword;
		// Minimum number of chars to unique specify
		private int m_MinChars;
		public Keyword(string keyword, int minChars) 
		{
			if(minChars > keyword.Length) 
			{
				throw new ArgumentException("minChars must be less or equal to length of keyword."); 
			}
			// make all keywords lower case
			m_FullKeyword = keyword.ToLower();
			m_MinKeyword  = m_FullKeyword.Substring(0,minChars);
			m_MinChars = minChars;
		}
		/// <summary>
		/// Same rule as Argument.IsMatch. With "debug" and minChars 3, "DEB" and "debx" match but
		/// "de" does not.
		/// </summary>
		public bool IsMatch(string val) 
		{
			if( val.Length < m_MinChars )
				return false;
			if ( val.Substring(0,m_MinChars).ToLower().CompareTo( m_MinKeyword ) == 0 ) 
			{
				return true;
			}
			return false;
		}

		public string Value 
		{
			get 
			{
				return m_FullKeyword;
			}
		}
	}
}
