using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace GARRETRA.EG.StoredProcesses.Misc
{
	public class Utilities
	{
		public Utilities()
		{
		}
	
		/// <summary>
		/// Shared by all instances; read only through Interlocked so concurrent callers get
		/// distinct values.
		/// </summary>
		private static int m_uniqueNumber = 0;

		/// <summary>
		/// Input is parsed with the invariant culture; unparsable text gives 0, but overflow still
		/// throws OverflowException.
		/// </summary>
		public static int ConvertToInt32(string stringVal)
		{
			try
			{
				return Convert.ToInt32(stringVal, NumberFormatInfo.InvariantInfo);
			}
			catch (FormatException)
			{
				return 0;
			}
		}

		public static decimal ConvertToDecimal(string stringVal)
		{
			try
			{
				return Convert.ToDecimal(stringVal, NumberFormatInfo.InvariantInfo);
			}
			catch (FormatException)
			{
				return 0;
			}
		}

		public static double ConvertToDouble(string stringVal)
		{
			try
			{
				return Convert.ToDouble(stringVal, NumberFormatInfo.InvariantInfo);
			}
			catch (FormatException)
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the next int to use for a unique value name. This is guaranteed to be unique
		/// within an EG session.
		/// </summary>
		/// <returns>The new unique int</returns>
		public static int GetNextUniqueValue()
		{
			// Starts at 1; after int.MaxValue calls it wraps to negative values.
			return Interlocked.Increment(ref m_uniqueNumber);
		}
		/// <summary>
		/// GetGarretraMessage takes in GARRETRA Code and parses out the GARRETRAMessage
		/// returns true if there is a garretra message, false otherwise
		/// </summary>
		/// <param name="xml">The offending xml to parse</param>
		/// <param name="message">The GARRETRA Message Summary</param>
		/// <param name="description">The GARRETRA Message Detail</param>
		/// <returns>true if a GARRETRA Message is found, false otherwise</returns>
		public static bool GetGarretraMessage(string xml, out string message, out string description)
		{
			XmlDocument doc = new XmlDocument();
			message = string.Empty;
			description = string.Empty;
			try
			{
				doc.LoadXml(xml);
				// Both lookups search the whole document and take the first match only.
				XmlNode node = doc.SelectSingleNode("//GARRETRAMessage");
				if (node != null && node.Name == "GARRETRAMessage") 
				{
					message = node.InnerText;
					description = node.InnerText;
				}
				node = doc.SelectSingleNode("//description");
				if (node != null && node.Name == "description")
				{
					description = node.InnerText;
					// With only a description present, it also serves as the message.
					if (message.Length == 0) message = description;
				}			
			}
			catch (XmlException)
			{
				// Returns true on well-formed XML even if neither element exists, leaving both
				// outputs empty. A null xml throws rather than returning false.
				return false;
			}
			return true;
		}

		#region class Diff
		internal class Diff
		{
			/// <summary>
			/// Color tag definitions in RTF terms
			/// </summary>
			private const string cBlack = @"\cf0 ";
			/// <summary>
			/// The indexes refer to the colortbl entries below: 1 red, 2 green, 3 blue, 0 the
			/// default.
			/// </summary>
			private const string cRed = @"\cf1 ";
			private const string cGreen = @"\cf2 ";
			private const string cBlue = @"\cf3 ";
			private const string cParagraph = @"\par ";
			private const string rtfCode = @"\rtf1\ansi\ansicpg{0}\deff0\deflang1033";
			private const string rtfColor = @"{\colortbl ;\red255\green0\blue0;\red0\green128\blue0;\red0\green0\blue255;}";
			
			internal Diff()
			{
			}

			/// <summary>
			/// DiffRTF performs the a diff of the two incoming strings.
			/// they are then loaded color coded into the RTF boxes designated
			/// </summary>
			/// <param name="a">the left string to diff (original)</param>
			/// <param name="b">the right string (new)</param>
			/// <param name="rtxtA">the left text box</param>
			/// <param name="rtxtB">the right text box</param>
			internal static void DiffRTF(string a, string b, RichTextBox rtxtA, RichTextBox rtxtB)
			{
				FilePartition z, y;
				StoredProcesses.Misc.Diff.DoDiff(a, b, out z, out y);
				populateResults(rtxtA, z);
				populateResults(rtxtB, y);
			}

			/// <summary>
			/// populateResults does the actual work of manufacturing the RTF syntax
			/// and populating the target box
			/// </summary>
			/// <param name="target">the target RTF box</param>
			/// <param name="results">the results to load in</param>
			private static void populateResults(RichTextBox target, FilePartition results)
			{
				StringBuilder sb = new StringBuilder();
				CultureInfo ci = CultureInfo.CurrentCulture;
				// The current culture's ANSI code page is written into the header, so the RTF
				// reads lines in the local encoding.
				sb.Append(@"{" + string.Format(rtfCode, ci.TextInfo.ANSICodePage.ToString()));
				sb.Append(rtfColor);
				// Braces and backslashes in each line are escaped so they appear as literal text.
				for ( int x = 0 ; x < results.GetNonBlankLines() ; x++ ) 
				{
					switch (results.GetStatusLine(x))
					{
						case ELineStatus.Added:
							sb.Append(cGreen);
							break;
						case ELineStatus.Changed:
							sb.Append(cBlue);
							break;
						case ELineStatus.Deleted:
							sb.Append(cRed);
							break;
						case ELineStatus.Normal:
						default:
							sb.Append(cBlack);
							break;
					}
					sb.Append(results.GetLine(x).Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}"));
					sb.Append(cParagraph);
				}
				sb.Append(@"}");
				target.Rtf = sb.ToString();
			}
		}
		#endregion 
	}
}
