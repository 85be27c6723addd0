using System;
using System.Globalization;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK.Utilities
{
	/// <summary>
	/// Writes a state object's values as attributes, leaving out each value that equals the one
	/// its type's template object holds, and reads them back.
	/// </summary>
	public static class XmlHelper
	{
		public static void WriteString(XmlTextWriter xml, string name, string value, object owner, string templateValue)
		{
			if (value != null && value != templateValue)
				xml.WriteAttributeString(name, value);
		}

		public static void WriteInt32(XmlTextWriter xml, string name, int value, object owner, int templateValue)
		{
			if (value != templateValue)
				xml.WriteAttributeString(name, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(XmlAttribute attribute)
		{
			return attribute.Value;
		}

		public static int GetInt32(XmlAttribute attribute)
		{
			return int.Parse(attribute.Value, CultureInfo.InvariantCulture);
		}
	}
}
