/*
 * Turns an array of command-line tokens into an Arguments set, checking them against a set of
 * valid argument templates. Each token is split on a leading "@", "-" or "/" and on "=" or ":".
 * Single-piece tokens become free strings, or the value of a switch waiting for one. A two-state
 * machine handles a switch whose value comes in the next token. Parsing stops at the first error
 * and leaves its text in ParseErrorMessage.
 */
using System;
using System.Text.RegularExpressions;


namespace GARRETRA.CommandLine 
{
	public class Parser 
	{
		private enum ParserStates 
		{
			WantArg,
			/// <summary>
			/// WantValue means a String or Keyword switch was given without an attached value, and
			/// valArg is holding it.
			/// </summary>
			WantValue
		};
		private Arguments m_ValidArgs;
		
		private bool m_bAllowResponseFile;
		private int m_MaxFreeStrings;

		private string m_ParseError = string.Empty;
		/// <summary>
		/// Only recorded; its contents are never read.
		/// </summary>
		private string m_ResponseFile = string.Empty;

		public Parser( Arguments validArgs, int maxFreeStrings, bool bAllowResponseFile) 
		{
			m_ValidArgs = validArgs;
			m_MaxFreeStrings = maxFreeStrings;
			m_bAllowResponseFile = bAllowResponseFile;
		}
		public string ParseErrorMessage 
		{
			get 
			{
				return m_ParseError;
			}
		}

		/// <summary>
		/// Returns false and sets foundArgs to null on error. On success foundArgs holds cloned
		/// arguments with their values.
		/// </summary>
		public bool Parse( string[] tokens, out Arguments foundArgs) 
		{

			bool bOk = true;
			foundArgs = new Arguments();
			ParserStates prevState = ParserStates.WantArg;

			// With at most 3 pieces, "-out:c:\x" gives "", "out" and "c:\x". "-v" gives "", "v",
			// and "file.txt" stays one piece.
			Regex argSplitter = new Regex(@"^@|^-|^/|=|:",RegexOptions.Compiled | RegexOptions.IgnoreCase );
			// Removes one optional quote character from each end. "'a b'" becomes "a b".
			Regex unquoter = new Regex(@"^['""]?(.*?)['""]?$",RegexOptions.Compiled | RegexOptions.IgnoreCase );

			Argument valArg = null;
			string[] arg;
			foreach(string val in tokens ) 
			{
				arg = argSplitter.Split(val,3);

				// check for response file before looking to see if argument is from valid args list
				if( m_bAllowResponseFile && arg.Length == 2 && val[0] == '@' ) 
				{
					m_ResponseFile = arg[1];
					Console.WriteLine("Response file not yet supported.");
				}
				else 
				{
					switch(arg.Length) 
					{
						case 1:
							// Quotes are stripped only from standalone tokens, not from values
							// attached with "=" or ":".
							arg[0] = unquoter.Replace(arg[0],"$1");
							switch(prevState) 
							{
								case ParserStates.WantArg:
									// A limit of 0 rejects every loose token. A limit of 1 accepts
									// the first and fails on the second.
									if(foundArgs.FreeStrings.Count >= m_MaxFreeStrings) 
									{
										m_ParseError = string.Format("Invalid command line argument \"{0}\".",arg[0]);
										bOk = false;
									}
									else 
									{
										foundArgs.AddFreeString(arg[0]);
									}
									break;
								case ParserStates.WantValue:
									// check for valid value for boolean and keyword arguments
									bOk = _SetArgValue(valArg,arg[0]);
									if(bOk) 
									{
										foundArgs.Add(valArg);
										valArg = null;
										prevState = ParserStates.WantArg;
									}
									break;
							}
							break;
						case 2:
						case 3:
							switch(prevState) 
							{
								case ParserStates.WantArg:
									// arg[1] is the text after the prefix character, matched by
									// prefix against the valid templates.
									Argument foundArgument = m_ValidArgs.Find(arg[1]);
									if(foundArgument == null) 
									{
										m_ParseError = string.Format("Invalid argument \"{0}\".",arg[1]);
										bOk = false;
									}
									else if(foundArgs.Contains(foundArgument.ShortName)) 
									{
										m_ParseError = string.Format("Duplicate argument \"{0}\".",arg[1]);
										bOk = false;
									}
									else 
									{
										// The clone keeps the template in m_ValidArgs untouched,
										// so the Parser can be used again.
										valArg = (Argument)foundArgument.Clone();
										switch(valArg.ArgType) 
										{
											case ArgumentTypes.Boolean:
												// Boolean switches accept only the bare form;
												// "-v:yes" is an error.
												if(arg.Length == 2) 
												{
													valArg.BooleanValue = true;
													foundArgs.Add(valArg);
												}
												else 
												{
													m_ParseError = string.Format("Invalid value \"{0}\" passed to boolean argument \"{1}\".",arg[2],valArg.Name);
													bOk = false;
												}
												break;
											case ArgumentTypes.Keyword:
											case ArgumentTypes.String:
												// if arg.Length == 2 then value must be on next command line token
												if(arg.Length == 2) 
												{
													prevState = ParserStates.WantValue;
												}
												else 
												{
													bOk = _SetArgValue(valArg,arg[2]);
													if(bOk) 
													{
														foundArgs.Add(valArg);
														valArg = null;
													}
												}
												break;
										}
									}
									break;
								case ParserStates.WantValue:
									// A second switch arrived while the previous one still needs
									// its value.
									m_ParseError = string.Format("No value supplied for argument \"{0}\".",valArg.Name);
									bOk = false;
									break;
							}
							break;
					}
					if(!bOk) 
					{
						break;
					}
				}
			}
			// A switch still waiting for a value when the tokens run out is reported as an error.
			if(bOk && prevState == ParserStates.WantValue) 
			{
				m_ParseError = string.Format("No value supplied for argument \"{0}\".",valArg.Name);
				bOk = false;
			}
			if(!bOk) 
			{
				foundArgs = null;
			}
			return bOk;
		}	
		/// <summary>
		/// Called only for String and Keyword arguments, so the StringValue setter's type check
		/// passes.
		/// </summary>
		private bool _SetArgValue(Argument arg, string val) 
		{
			bool bOk = true;
			switch(arg.ArgType) 
			{
				case ArgumentTypes.Keyword:
					// Abbreviations expand, so "deb" is stored as the full keyword, such as
					// "debug", along with its index.
					if(!arg.MatchKeyword(val)) 
					{
						m_ParseError = string.Format("Invalid keyword \"{0}\" to argument \"{1}\".",val,arg.Name);
						bOk = false;
					}
					break;
				default:
					// everything else is a string value
					arg.StringValue = val;
					break;
			}
			return bOk;
		}
	}
}
