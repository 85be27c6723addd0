using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// The TITLE or FOOTNOTE lines a task writes: the task's default text, or the user's lines.
	/// </summary>
	public class TitleSection : TaskStateObject
	{
		/// <summary>Where the default text comes from. Spellings of one source share a value.</summary>
		public enum GlobalDefaultTypes
		{
			/// <summary>The task's own default (TaskDefault).</summary>
			TaskDefault = 0,
			None = TaskDefault,
			/// <summary>The host's default footnote.</summary>
			Footnote = 1,
			Footnote2 = Footnote,
			FootnoteDefaults = Footnote,
			DefaultFootnotes = Footnote,
			UseFootnote = Footnote
		}

		private string				_option = "TITLE";
		private TaskText			_taskDefault = new TaskText();
		private GlobalDefaultTypes	_globalDefault = GlobalDefaultTypes.TaskDefault;
		private bool				_useDefault = true;
		private string				_userLines = string.Empty;
		private string				_nonUserLines = string.Empty;

		public TitleSection(string name, TaskModel model) : base(name, model) {}

		/// <summary>TITLE or FOOTNOTE.</summary>
		public string GARRETRAOption
		{
			get { return _option; }
			set { _option = value; }
		}

		public TaskText TaskDefault
		{
			get { return _taskDefault; }
		}

		public GlobalDefaultTypes GlobalDefaultType
		{
			get { return _globalDefault; }
			set { _globalDefault = value; }
		}

		public bool UseDefault
		{
			get { return _useDefault; }
			set { _useDefault = value; }
		}

		/// <summary>The user's lines, separated by line breaks.</summary>
		public string UserLines
		{
			get { return _userLines; }
			set { _userLines = value == null ? string.Empty : value; }
		}

		/// <summary>Lines the task adds after the user's.</summary>
		public string NonUserLines
		{
			get { return _nonUserLines; }
			set { _nonUserLines = value == null ? string.Empty : value; }
		}

		private static string[] Lines(string text)
		{
			ArrayList lines = new ArrayList();
			foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
				if (line.Trim().Length > 0)
					lines.Add(line.Trim());
			return (string[])lines.ToArray(typeof(string));
		}

		/// <summary>The default text: the task's, or the host's footnote.</summary>
		public string DefaultText
		{
			get
			{
				if (_globalDefault == GlobalDefaultTypes.Footnote && Model != null)
					return Model.DefaultFootnote;
				return _taskDefault.Value;
			}
		}

		public int UserLineCount
		{
			get { return Lines(_useDefault ? DefaultText : _userLines).Length; }
		}

		private string Code(bool withNonUserLines)
		{
			if (!Enabled)
				return string.Empty;
			string text = _useDefault ? DefaultText : _userLines;
			if (withNonUserLines && _nonUserLines.Length > 0)
				text += "\n" + _nonUserLines;
			string[] lines = Lines(text);
			StringBuilder code = new StringBuilder();
			for (int i = 0; i < lines.Length; i++)
				code.Append(_option).Append(i + 1).Append(" \"").Append(lines[i].Replace("\"", "\"\"")).Append("\";\r\n");
			return code.ToString();
		}

		/// <summary>One TITLEn (FOOTNOTEn) statement per line.</summary>
		public string GARRETRACode()
		{
			return Code(true);
		}

		public string GARRETRACodeOmittingNonUserLines()
		{
			return Code(false);
		}

		public override string ValueAsString
		{
			get { return _useDefault ? DefaultText : _userLines; }
		}
	}


	public class TitleSectionCollection : TaskStateObjectCollection
	{
		public TitleSectionCollection(TaskModel model) : base(model) {}

		public new TitleSection this[int index]
		{
			get { return (TitleSection)base[index]; }
		}

		public new TitleSection this[string name]
		{
			get { return (TitleSection)Find(name); }
		}
	}


	public class TitleCollection : TitleSectionCollection
	{
		public TitleCollection(TaskModel model) : base(model) {}
	}


	/// <summary>
	/// A place in the generated code where the user may insert code of his own.
	/// </summary>
	public class CustomCodePiece : TaskStateObject
	{
		private string _userCode = string.Empty;

		public CustomCodePiece(string name, TaskModel model) : base(name, model) {}

		/// <summary>A piece that a property group adds to its task's custom code.</summary>
		public CustomCodePiece(string name, PropertyGroup group) : base(name, group.Model) {}

		public string UserCode
		{
			get { return _userCode; }
			set
			{
				string prior = _userCode;
				_userCode = value == null ? string.Empty : value;
				if (prior != _userCode)
					RaiseStateChanged(new StateChangedEventArgs(this, EventTypes.PropertyValueChanged, prior));
			}
		}

		/// <summary>The user's code, on lines of its own, while the condition holds.</summary>
		public string Code
		{
			get
			{
				if (_userCode.Length == 0 || !Enabled)
					return string.Empty;
				// A line break first too, since the code before it may end mid-line.
				string code = _userCode.StartsWith("\r\n") ? _userCode : "\r\n" + _userCode;
				return code.EndsWith("\n") ? code : code + "\r\n";
			}
		}

		public override string ValueAsString
		{
			get { return _userCode; }
		}
	}


	public class CustomCodePieceCollection : TaskStateObjectCollection
	{
		public CustomCodePieceCollection(TaskModel model) : base(model) {}

		public new CustomCodePiece this[int index]
		{
			get { return (CustomCodePiece)base[index]; }
		}

		/// <summary>
		/// The piece of that name. A role's piece (CC_Role_, CC_RoleInOptions_) is held for the role
		/// it names even when the role offers no custom code: an old state's code for it lands there.
		/// </summary>
		public new CustomCodePiece this[string name]
		{
			get
			{
				CustomCodePiece piece = (CustomCodePiece)Find(name);
				string role = name.StartsWith("CC_Role_") ? name.Substring("CC_Role_".Length)
					: name.StartsWith("CC_RoleInOptions_") ? name.Substring("CC_RoleInOptions_".Length) : null;
				if (piece == null && role != null && Model != null && Model.State.Roles[role] != null)
					Add(piece = new CustomCodePiece(name, Model));
				return piece;
			}
		}
	}


	public class CustomCodeCollection : CustomCodePieceCollection
	{
		public CustomCodeCollection(TaskModel model) : base(model) {}
	}


	/// <summary>
	/// Every variable the task has used, by name; a task label or format set on it holds in
	/// every role.
	/// </summary>
	public class TaskVariableCollection : VariableCollection
	{
		public TaskVariableCollection(TaskModel model)
		{
			Model = model;
		}

		/// <summary>Keeps the variable in the list (once per name).</summary>
		internal void Track(Variable v)
		{
			if (!Contains(v.Name))
				_items.Add(v);
		}

		public override void Insert(int index, TaskStateObject item)
		{
			_items.Insert(index, item);
		}

		public override void Remove(TaskStateObject item)
		{
			_items.Remove(item);
		}

		/// <summary>The variable of that name, or one made from the active data's column.</summary>
		public Variable Get(string name)
		{
			Variable v = this[name];
			if (v == null && Model != null)
			{
				v = Model.ActiveData.Columns[name];
				if (v != null)
					Track(v);
			}
			return v;
		}
	}


	/// <summary>
	/// Everything a task instance keeps: roles and their variables, properties, titles, custom
	/// code, input and output tables. It is saved as and restored from XML.
	/// </summary>
	public class TaskState
	{
		/// <summary>The version of the saved-state format a state was written in.</summary>
		public class XmlVersionInfo
		{
			private int _major;

			public XmlVersionInfo(int major)
			{
				_major = major;
			}

			public int Major
			{
				get { return _major; }
			}
		}

		private TaskModel				_model;
		private RoleCollection			_roles;
		private PropertyCollection		_properties;
		private TitleCollection			_titles;
		private CustomCodeCollection	_customCode;
		private OutputDataCollection	_outputData;
		private DatasetCollection		_inputData;
		private TaskVariableCollection	_variables;
		private XmlVersionInfo			_lastXmlVersionSet;
		private bool					_restoringRoles;

		/// <summary>
		/// The version of the saved-state format written: 4 is the format of the 3.1 tasks; a state
		/// of an older format (a lower major version) is upgraded by its task as it loads.
		/// </summary>
		public const int XmlMajorVersion = 4;
		public const int XmlMinorVersion = 0;

		public TaskState(TaskModel model)
		{
			_model = model;
			_roles = new RoleCollection(model);
			_properties = new PropertyCollection(model);
			// A property a task adds only while converting an old state comes back from the saved
			// state by its type.
			_properties.AddNewObjectsFoundInXml = true;
			_titles = new TitleCollection(model);
			_customCode = new CustomCodeCollection(model);
			_outputData = new OutputDataCollection(model);
			_inputData = new DatasetCollection(model);
			_variables = new TaskVariableCollection(model);
		}

		public TaskModel Model
		{
			get { return _model; }
		}

		public RoleCollection Roles
		{
			get { return _roles; }
		}

		public PropertyCollection Properties
		{
			get { return _properties; }
		}

		public TitleCollection Titles
		{
			get { return _titles; }
		}

		public CustomCodeCollection CustomCode
		{
			get { return _customCode; }
		}

		public OutputDataCollection OutputData
		{
			get { return _outputData; }
		}

		public DatasetCollection InputData
		{
			get { return _inputData; }
		}

		public TaskVariableCollection Variables
		{
			get { return _variables; }
		}

		/// <summary>The version found in the state last restored, or null.</summary>
		public XmlVersionInfo LastXmlVersionSet
		{
			get { return _lastXmlVersionSet; }
		}

		//----------------------------------------------------------------
		//	XML
		//----------------------------------------------------------------

		public void WriteXml(XmlTextWriter xml, int major, int minor)
		{
			xml.WriteStartElement("TaskState");
			xml.WriteAttributeString("Version", major + "." + minor);

			xml.WriteStartElement("Variables");
			foreach (Variable v in _variables)
			{
				xml.WriteStartElement("Variable");
				xml.WriteAttributeString("Name", v.Name);
				xml.WriteAttributeString("AlternateName", v.AlternateName);
				xml.WriteAttributeString("Label", v.TaskLabel);
				xml.WriteAttributeString("Format", v.TaskFormat);
				xml.WriteEndElement();
			}
			xml.WriteEndElement();

			xml.WriteStartElement("Roles");
			foreach (Role r in _roles)
			{
				xml.WriteStartElement("Role");
				xml.WriteAttributeString("Name", r.Name);
				foreach (Variable v in r.Variables)
				{
					xml.WriteStartElement("Variable");
					xml.WriteAttributeString("Name", v.Name);
					PropertyGroup vp = r.PropertiesOf(v);
					if (vp != null)
						vp.WriteXmlState(xml);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
			xml.WriteEndElement();

			xml.WriteStartElement("Properties");
			_properties.WriteXmlState(xml);
			xml.WriteEndElement();

			xml.WriteStartElement("Titles");
			foreach (TitleSection t in _titles)
			{
				xml.WriteStartElement("Title");
				xml.WriteAttributeString("Name", t.Name);
				xml.WriteAttributeString("UseDefault", t.UseDefault ? "true" : "false");
				xml.WriteString(t.UserLines);
				xml.WriteEndElement();
			}
			xml.WriteEndElement();

			xml.WriteStartElement("CustomCode");
			foreach (CustomCodePiece c in _customCode)
			{
				if (c.UserCode.Length == 0)
					continue;
				xml.WriteStartElement("Piece");
				xml.WriteAttributeString("Name", c.Name);
				xml.WriteString(c.UserCode);
				xml.WriteEndElement();
			}
			xml.WriteEndElement();

			xml.WriteStartElement("OutputData");
			_outputData.WriteXmlState(xml);
			xml.WriteEndElement();

			xml.WriteStartElement("InputData");
			_inputData.WriteXmlState(xml);
			xml.WriteEndElement();

			xml.WriteEndElement();
		}

		/// <summary>True while ReadXml puts the saved variables back into their roles.</summary>
		internal bool RestoringRoles
		{
			get { return _restoringRoles; }
		}

		/// <summary>
		/// Restores the state saved by WriteXml. Variables are found in the active data by name;
		/// a name the data lacks is left out of its role.
		/// </summary>
		public void ReadXml(XmlNode root)
		{
			string version = root.Attributes["Version"] != null ? root.Attributes["Version"].Value : "0.0";
			_lastXmlVersionSet = new XmlVersionInfo(int.Parse(version.Split('.')[0]));

			XmlNode node = root["Variables"];
			if (node != null)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					Variable v = _variables.Get(child.Attributes["Name"].Value);
					if (v == null)
						continue;
					v.AlternateName = child.Attributes["AlternateName"].Value;
					v.TaskLabel = child.Attributes["Label"].Value;
					v.TaskFormat = child.Attributes["Format"].Value;
				}
			}

			node = root["Roles"];
			if (node != null)
			{
				_restoringRoles = true;
				foreach (XmlNode child in node.ChildNodes)
				{
					Role r = _roles[child.Attributes["Name"].Value];
					if (r == null)
						continue;
					r.Variables.Clear();
					r.Variables.InvalidVariablesDeserialized = false;
					foreach (XmlNode vnode in child.ChildNodes)
					{
						Variable v = _variables.Get(vnode.Attributes["Name"].Value);
						if (v == null)
						{
							r.Variables.InvalidVariablesDeserialized = true;
							continue;
						}
						r.Variables.Add(v);
						PropertyGroup vp = r.PropertiesOf(v);
						if (vp != null)
							vp.ReadXmlState(vnode);
					}
				}
				_restoringRoles = false;
			}

			node = root["Properties"];
			if (node != null)
				_properties.ReadXmlState(node);

			node = root["Titles"];
			if (node != null)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					TitleSection t = _titles[child.Attributes["Name"].Value];
					if (t == null)
						continue;
					t.UseDefault = child.Attributes["UseDefault"].Value == "true";
					t.UserLines = child.InnerText.Replace("\r\n", "\n").Replace("\n", "\r\n");
				}
			}

			node = root["CustomCode"];
			if (node != null)
			{
				foreach (CustomCodePiece c in _customCode)
					c.UserCode = string.Empty;
				foreach (XmlNode child in node.ChildNodes)
				{
					CustomCodePiece c = _customCode[child.Attributes["Name"].Value];
					if (c != null)
						c.UserCode = child.InnerText.Replace("\r\n", "\n").Replace("\n", "\r\n");
				}
			}

			node = root["OutputData"];
			if (node != null)
				_outputData.ReadXmlState(node);
			node = root["InputData"];
			if (node != null)
				_inputData.ReadXmlState(node);
		}
	}
}
