using System;
using System.Globalization;
using System.Xml;

namespace GARRETRA.BI.StoredProcess
{
	/// <summary>
	/// Small helpers for the metadata XML: quoting, optional attributes and metadata dates.
	/// </summary>
	internal class XmlHelp
	{
		/// <summary>The form of MetadataCreated and MetadataUpdated, e.g. 14Dec2026:01:40:00.</summary>
		internal const string MetaDateFormat = "ddMMMyyyy:HH:mm:ss";

		/// <summary>Quotes the characters that may not stand in XML text or attribute values.</summary>
		internal static string QuoteSpecials(string s)
		{
			if (s == null)
				return "";
			return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
		}

		internal static string GetOptionalAttributeValue(XmlNode n, string name, string defaultValue)
		{
			XmlAttribute a = n.Attributes == null ? null : n.Attributes[name];
			return a == null ? defaultValue : a.Value;
		}

		/// <summary>An empty or unreadable date gives DateTime.MinValue.</summary>
		internal static DateTime MetaDateToDateTime(string s)
		{
			DateTime d;
			if (s != null && DateTime.TryParseExact(s, MetaDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				return d;
			return DateTime.MinValue;
		}
	}
}
