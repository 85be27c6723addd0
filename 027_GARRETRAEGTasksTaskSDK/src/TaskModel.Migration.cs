using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// Helpers that convert a state saved by a task before version 3 (one element per member
	/// field, the value in a Value attribute, lists as wrapper elements) into the current state.
	/// </summary>
	public partial class TaskModel
	{
		/// <summary>
		/// Starts a conversion: the state is built with no host, and columns named by the old
		/// state are taken as named.
		/// </summary>
		public void EnablePre3TaskMigration()
		{
			_migrating = true;
		}

		/// <summary>Empties the roles before an old state fills them.</summary>
		public void ClearTablesForMigration()
		{
			foreach (Role r in State.Roles)
				r.Variables.Clear();
		}

		private static string NodeValue(XmlNode node)
		{
			XmlNode value = node.Attributes != null ? node.Attributes.GetNamedItem("Value") : null;
			return value != null ? value.Value : null;
		}

		private static bool FlagValue(string value)
		{
			return value != null && value != "0" && string.Compare(value, "false", true) != 0;
		}

		/// <summary>
		/// The items of an old list: each wrapper element gives its Value, or the Values of its
		/// children in order (variable name first).
		/// </summary>
		private static ArrayList ListItems(XmlNode node)
		{
			ArrayList items = new ArrayList();
			foreach (XmlNode wrapper in node.ChildNodes)
			{
				if (wrapper.NodeType != XmlNodeType.Element)
					continue;
				ArrayList values = new ArrayList();
				string own = NodeValue(wrapper);
				if (own != null)
					values.Add(own);
				foreach (XmlNode child in wrapper.ChildNodes)
				{
					string v = NodeValue(child);
					if (v != null)
						values.Add(v);
				}
				if (values.Count > 0)
					items.Add((string[])values.ToArray(typeof(string)));
			}
			return items;
		}

		private void AddListToRole(XmlNode node, string roleName, bool withSortOrder)
		{
			Role role = State.Roles[roleName];
			foreach (string[] item in ListItems(node))
			{
				Variable v = ActiveData.Columns[item[0]];
				if (v != null && !role.Variables.Contains(v))
					role.Variables.Add(v);
			}
			if (withSortOrder)
				SortOrdersToRole(node, role);
		}

		/// <summary>
		/// The old sort order of each variable of a list (m_fSortHow after its m_strVarname:
		/// 2 ascending, 4 descending) into the role's SortHow.
		/// </summary>
		private void SortOrdersToRole(XmlNode node, Role role)
		{
			foreach (XmlNode wrapper in node.ChildNodes)
			{
				VariableProperties vp = null;
				foreach (XmlNode child in wrapper.ChildNodes)
				{
					string value = NodeValue(child);
					if (child.Name == "m_strVarname" && value != null && role.Variables.Contains(value))
						vp = role.VariableProperties[value];
					else if (child.Name == "m_fSortHow" && vp != null && vp.GetPropertyOptionList("SortHow") != null)
					{
						PropertyOptionList sortHow = vp.GetPropertyOptionList("SortHow");
						if (value == "2")
							sortHow.Value = sortHow.Options["Ascending"];
						else if (value == "4")
							sortHow.Value = sortHow.Options["Descending"];
					}
				}
			}
		}

		/// <summary>
		/// One wrapper of an old variable list: the variable's name (m_strVarname) and the
		/// other members' Values by member name; no name gives null.
		/// </summary>
		public void XmlNodeToVariablesListItem(XmlNode node, out string varName, out StringDictionary options)
		{
			varName = null;
			options = new StringDictionary();
			foreach (XmlNode child in node.ChildNodes)
			{
				string value = NodeValue(child);
				if (value == null)
					continue;
				if (child.Name == "m_strVarname")
					varName = value;
				else
					options[child.Name] = value;
			}
		}

		/// <summary>An old variable list into a role.</summary>
		public void XmlNodeToVarRole(XmlNode node, string roleName)
		{
			AddListToRole(node, roleName, false);
		}

		/// <summary>An old BY list (name, then descending flag) into a role.</summary>
		public void XmlNodeToByRole(XmlNode node, string roleName)
		{
			AddListToRole(node, roleName, true);
		}

		public void XmlNodeToClassRole(XmlNode node, string roleName)
		{
			AddListToRole(node, roleName, false);
		}

		/// <summary>An old list of classification variables into a role; each one's option flags (its second value) go into the list.</summary>
		public void XmlNodeToClassRole(XmlNode node, string roleName, ClassRoleOptionList options)
		{
			AddListToRole(node, roleName, false);
			int flags;
			foreach (string[] item in ListItems(node))
				if (item.Length > 1 && int.TryParse(item[1], out flags))
					options.Set(item[0], flags);
		}

		/// <summary>An old single-value or list node into a role.</summary>
		public void XmlNodeValueToMultipleRoleVars(string roleName, XmlNode node)
		{
			string value = NodeValue(node);
			if (value == null)
			{
				AddListToRole(node, roleName, false);
				return;
			}
			Role role = State.Roles[roleName];
			foreach (string name in value.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Variable v = ActiveData.Columns[name];
				if (v != null && !role.Variables.Contains(v))
					role.Variables.Add(v);
			}
		}

		/// <summary>The old task labels of variables (name, label).</summary>
		public void XmlNodeToTaskVarLabel(XmlNode node)
		{
			foreach (string[] item in ListItems(node))
			{
				Variable v = item.Length > 1 ? State.Variables.Get(item[0]) : null;
				if (v != null)
					v.TaskLabel = item[1];
			}
		}

		/// <summary>The old task formats of variables (name, format).</summary>
		public void XmlNodeToTaskVarFormat(XmlNode node)
		{
			foreach (string[] item in ListItems(node))
			{
				Variable v = item.Length > 1 ? State.Variables.Get(item[0]) : null;
				if (v != null)
					v.TaskFormat = item[1];
			}
		}

		/// <summary>
		/// Old title sections into the title sections that the map names: each row of the map
		/// pairs an old section's resource ID with a title section. A section holds its ID
		/// (m_lResID), whether it used its default (m_bUseDefault) and its lines (the Values of
		/// the wrappers of its line list).
		/// </summary>
		public void XmlNodeToTitles(XmlNode node, string[,] map)
		{
			foreach (XmlNode section in node.ChildNodes)
			{
				string resID = null;
				string useDefault = null;
				ArrayList lines = new ArrayList();
				foreach (XmlNode child in section.ChildNodes)
				{
					if (child.Name.EndsWith("ResID"))
						resID = NodeValue(child);
					else if (child.Name.IndexOf("Default") >= 0)
						useDefault = NodeValue(child);
					else
						foreach (string[] item in ListItems(child))
							lines.Add(item[0]);
				}
				for (int i = 0; i < map.GetLength(0); i++)
				{
					TitleSection title = map[i, 0] == resID ? State.Titles[map[i, 1]] : null;
					if (title == null)
						continue;
					title.UseDefault = useDefault != null ? FlagValue(useDefault) : lines.Count == 0;
					if (lines.Count > 0)
						title.UserLines = string.Join("\r\n", (string[])lines.ToArray(typeof(string)));
				}
			}
		}

		public void XmlNodeValueToPropertyBool(string name, XmlNode node)
		{
			XmlNodeValueToPropertyBool(null, name, node);
		}

		public void XmlNodeValueToPropertyBool(PropertyGroup group, string name, XmlNode node)
		{
			Props(group).GetPropertyBool(name).Value = FlagValue(NodeValue(node));
		}

		public void XmlNodeValueToInversePropertyBool(PropertyGroup group, string name, XmlNode node)
		{
			Props(group).GetPropertyBool(name).Value = !FlagValue(NodeValue(node));
		}

		/// <summary>One bit of an old flags value into a bool property.</summary>
		public void XmlNodeValueFromFlagToPropertyBool(string name, XmlNode node, int flag)
		{
			XmlNodeValueFromFlagToPropertyBool(null, name, node, flag);
		}

		public void XmlNodeValueFromFlagToPropertyBool(PropertyGroup group, string name, XmlNode node, int flag)
		{
			int flags = Convert.ToInt32(NodeValue(node), CultureInfo.InvariantCulture);
			Props(group).GetPropertyBool(name).Value = (flags & flag) != 0;
		}

		public void XmlNodeValueToPropertyInt(string name, XmlNode node)
		{
			XmlNodeValueToPropertyInt(null, name, node);
		}

		public void XmlNodeValueToPropertyInt(PropertyGroup group, string name, XmlNode node)
		{
			Props(group).GetPropertyInt(name).Value = Convert.ToInt32(NodeValue(node), CultureInfo.InvariantCulture);
		}

		public void XmlNodeValueToPropertyDouble(string name, XmlNode node)
		{
			XmlNodeValueToPropertyDouble(null, name, node);
		}

		/// <summary>An old number (an empty value leaves the property undefined).</summary>
		public void XmlNodeValueToPropertyDouble(PropertyGroup group, string name, XmlNode node)
		{
			string value = NodeValue(node);
			PropertyDouble p = Props(group).GetPropertyDouble(name);
			if (value == null || value.Trim().Length == 0)
				p.ValueIsUndefined = true;
			else
				p.Value = double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public void XmlNodeValueToPropertyColor(string name, XmlNode node)
		{
			XmlNodeValueToPropertyColor(null, name, node);
		}

		/// <summary>An old colour: a colour reference number (0x00bbggrr), a CXrrggbb code or a colour name.</summary>
		public void XmlNodeValueToPropertyColor(PropertyGroup group, string name, XmlNode node)
		{
			string value = NodeValue(node).Trim();
			int colorRef;
			System.Drawing.Color color;
			if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out colorRef))
				color = System.Drawing.Color.FromArgb(colorRef & 0xFF, (colorRef >> 8) & 0xFF, (colorRef >> 16) & 0xFF);
			else
				color = PropertyColor.ParseColor(value);
			Props(group).GetPropertyColor(name).Value = color;
		}

		/// <summary>An old label's text (in rich text, or plain) into a rich label property.</summary>
		public void XmlNodeValueToPropertyRich(PropertyGroup group, string name, string text, PropertyRichLabel.LabelTypes type)
		{
			Props(group).GetPropertyRichLabel(name).Text = type == PropertyRichLabel.LabelTypes.RTF ? PropertyRichLabel.RtfToText(text) : text;
		}

		/// <summary>An old date into a string property, written as a date literal's text (ddMONyyyy),
		/// or its time of day (hh:mm:ss) into a property that holds a time.</summary>
		public void XmlNodeValueToPropertyDateTime(PropertyGroup group, string name, XmlNode node)
		{
			DateTime date = DateTime.Parse(NodeValue(node), CultureInfo.InvariantCulture);
			PropertyString p = Props(group).GetPropertyString(name);
			p.Value = date.ToString(p.Value.IndexOf(':') >= 0 ? "HH:mm:ss" : "ddMMMyyyy", CultureInfo.InvariantCulture).ToUpper(CultureInfo.InvariantCulture);
		}

		private void DatasetName(Dataset ds, string name, string server)
		{
			if (ds == null || name == null || name.Length == 0)
				return;
			string[] split = name.Split(new char[] { '.' }, 2);
			ds.Server = server;
			if (split.Length == 2)
			{
				ds.Libref = split[0];
				ds.Member = split[1];
			}
			else
				ds.Member = split[0];
		}

		/// <summary>An old output table name (LIBREF.MEMBER) into an output table.</summary>
		public void XmlNodeValueToOutputDataSetName(string datasetName, XmlNode node, string server)
		{
			DatasetName(State.OutputData[datasetName], NodeValue(node), server);
		}

		/// <summary>An old input table name (LIBREF.MEMBER) into an input table.</summary>
		public void XmlNodeValueToInputDataSetName(string datasetName, XmlNode node, string server)
		{
			DatasetName(State.InputData[datasetName], NodeValue(node), server);
		}

		private PropertyCollection Props(PropertyGroup group)
		{
			return group != null ? group.Properties : State.Properties;
		}
	}
}
