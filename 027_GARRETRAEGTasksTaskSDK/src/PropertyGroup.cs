using System;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// The properties of a task or of a group, looked up by name.
	/// </summary>
	public class PropertyCollection : TaskStateObjectCollection
	{
		private PropertyGroup _owner;

		public PropertyCollection() {}
		public PropertyCollection(TaskModel model) : base(model) {}

		/// <summary>The members of a group.</summary>
		internal PropertyCollection(PropertyGroup owner) : base(owner.Model)
		{
			_owner = owner;
		}

		/// <summary>A member added to a group follows the group's condition.</summary>
		public override void Insert(int index, TaskStateObject item)
		{
			Property p = item as Property;
			if (_owner != null && p != null && p.Group == null)
				p.Group = _owner;
			base.Insert(index, item);
		}

		public new Property this[int index]
		{
			get { return (Property)base[index]; }
		}

		public new Property this[string name]
		{
			get { return (Property)Find(name); }
		}

		/// <summary>
		/// The property of that name here, or else in the groups held here (depth first).
		/// </summary>
		public Property FindDeep(string name)
		{
			Property p = this[name];
			if (p != null)
				return p;
			foreach (Property member in this)
			{
				PropertyGroup group = member as PropertyGroup;
				if (group != null)
				{
					p = group.Properties.FindDeep(name);
					if (p != null)
						return p;
				}
			}
			return null;
		}

		public PropertyBool GetPropertyBool(string name)					{ return (PropertyBool)this[name]; }
		public PropertyInt GetPropertyInt(string name)						{ return (PropertyInt)this[name]; }
		public PropertyDouble GetPropertyDouble(string name)				{ return (PropertyDouble)this[name]; }
		public PropertyString GetPropertyString(string name)				{ return (PropertyString)this[name]; }
		public PropertyOptionList GetPropertyOptionList(string name)		{ return (PropertyOptionList)this[name]; }
		public PropertyGroup GetPropertyGroup(string name)					{ return (PropertyGroup)this[name]; }
		public PropertyNull GetPropertyNull(string name)					{ return (PropertyNull)this[name]; }
		public PropertyCodeFragment GetPropertyCodeFragment(string name)	{ return (PropertyCodeFragment)this[name]; }
		public PropertyUserItemList GetPropertyUserItemList(string name)	{ return (PropertyUserItemList)this[name]; }
		public PropertyColor GetPropertyColor(string name)					{ return (PropertyColor)this[name]; }
		public PropertyRichLabel GetPropertyRichLabel(string name)			{ return (PropertyRichLabel)this[name]; }
		public PropertyConfidenceLevel GetPropertyConfidenceLevel(string name) { return (PropertyConfidenceLevel)this[name]; }
		public PropertyGLMEffects GetPropertyGLMEffects(string name)		{ return (PropertyGLMEffects)this[name]; }

		/// <summary>
		/// Writes each serializable property as a Property element holding its state.
		/// </summary>
		public void WriteXmlState(XmlTextWriter xml)
		{
			foreach (Property p in this)
			{
				if (!p.Serializable)
					continue;
				xml.WriteStartElement("Property");
				xml.WriteAttributeString("Name", p.Name);
				xml.WriteAttributeString("Type", p.GetType().FullName + ", " + p.GetType().Assembly.GetName().Name);
				p.WriteXmlState(xml);
				xml.WriteEndElement();
			}
		}

		/// <summary>
		/// Restores the properties from the Property elements under the node.
		/// </summary>
		public void ReadXmlState(XmlNode node)
		{
			ArrayList seen = new ArrayList();
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name != "Property")
					continue;
				string name = child.Attributes["Name"].Value;
				seen.Add(name);
				Property p = this[name];
				if (p == null && AddNewObjectsFoundInXml && child.Attributes["Type"] != null)
				{
					Type type = Type.GetType(child.Attributes["Type"].Value);
					if (type != null)
					{
						p = (Property)Activator.CreateInstance(type, new object[] { name, Model });
						Add(p);
					}
				}
				if (p != null)
					p.ReadXmlState(child);
			}
			if (RemoveExistingObjectsNotInXml)
				for (int i = Count - 1; i >= 0; i--)
					if (this[i].Serializable && !seen.Contains(this[i].Name))
						RemoveAt(i);
		}
	}


	/// <summary>
	/// A property that holds other properties: a part of the options that is turned on and off
	/// as one, and whose code is its members' code.
	/// </summary>
	public class PropertyGroup : Property
	{
		private PropertyCollection _properties;

		public PropertyGroup(TaskModel model) : this(string.Empty, model) {}

		public PropertyGroup(string name, TaskModel model) : base(name, model)
		{
			_properties = new PropertyCollection(this);
			ShowEquals = false;
		}

		public PropertyGroup(string name, PropertyGroup group) : base(name, group)
		{
			_properties = new PropertyCollection(this);
			ShowEquals = false;
		}

		public PropertyCollection Properties
		{
			get { return _properties; }
		}

		public Property this[string name]
		{
			get { return _properties[name]; }
		}

		public PropertyBool GetPropertyBool(string name)					{ return _properties.GetPropertyBool(name); }
		public PropertyInt GetPropertyInt(string name)						{ return _properties.GetPropertyInt(name); }
		public PropertyDouble GetPropertyDouble(string name)				{ return _properties.GetPropertyDouble(name); }
		public PropertyString GetPropertyString(string name)				{ return _properties.GetPropertyString(name); }
		public PropertyOptionList GetPropertyOptionList(string name)		{ return _properties.GetPropertyOptionList(name); }
		public PropertyGroup GetPropertyGroup(string name)					{ return _properties.GetPropertyGroup(name); }
		public PropertyNull GetPropertyNull(string name)					{ return _properties.GetPropertyNull(name); }
		public PropertyCodeFragment GetPropertyCodeFragment(string name)	{ return _properties.GetPropertyCodeFragment(name); }
		public PropertyUserItemList GetPropertyUserItemList(string name)	{ return _properties.GetPropertyUserItemList(name); }
		public PropertyColor GetPropertyColor(string name)					{ return _properties.GetPropertyColor(name); }
		public PropertyRichLabel GetPropertyRichLabel(string name)			{ return _properties.GetPropertyRichLabel(name); }
		public PropertyConfidenceLevel GetPropertyConfidenceLevel(string name) { return _properties.GetPropertyConfidenceLevel(name); }
		public PropertyGLMEffects GetPropertyGLMEffects(string name)		{ return _properties.GetPropertyGLMEffects(name); }

		private bool _memberDescriptionsIncludeParent = false;

		/// <summary>True names each member for a stored process with the group's description before its own.</summary>
		public bool MemberStoredProcessDescriptionsIncludeParent
		{
			get { return _memberDescriptionsIncludeParent; }
			set { _memberDescriptionsIncludeParent = value; }
		}

		/// <summary>Gives every member the category of this text.</summary>
		public void SetStoredProcessCategoryOnMembers(TaskText category)
		{
			SetStoredProcessCategoryOnMembers(category.ID);
		}

		/// <summary>Gives every member this stored-process category.</summary>
		public void SetStoredProcessCategoryOnMembers(ResourceID category)
		{
			foreach (Property p in _properties)
			{
				p.StoredProcessCategory.ID = category;
				PropertyGroup group = p as PropertyGroup;
				if (group != null)
					group.SetStoredProcessCategoryOnMembers(category);
			}
		}

		/// <summary>The members' code, in order.</summary>
		public override string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			StringBuilder code = new StringBuilder();
			foreach (Property p in _properties)
				code.Append(p.GARRETRACode());
			// A group with an option writes it before its members' code (HTYPE=1 3).
			if (ShowGARRETRAOption && GARRETRAOption != null && GARRETRAOption.Length > 0)
				return FormatCode(code.ToString().Trim(), true);
			return Closed(code.ToString());
		}

		/// <summary>A group that closes a statement (AppendSemicolon) writes its members as one line ending in ';'.</summary>
		private string Closed(string code)
		{
			if (!AppendSemicolon || code.Trim().Length == 0 || code.TrimEnd().EndsWith(";"))
				return code;
			return FormatCode(code.Trim(), false);
		}

		public override void WriteXmlState(XmlTextWriter xml)
		{
			_properties.WriteXmlState(xml);
		}

		public override void ReadXmlState(XmlNode node)
		{
			_properties.ReadXmlState(node);
		}
	}


	/// <summary>
	/// A piece of code with {n} place holders filled from its Parameters, written while its
	/// condition holds.
	/// </summary>
	public class CodeFragment
	{
		private string			_code = string.Empty;
		private ParameterList	_parameters = new ParameterList();
		private Condition		_condition;

		public CodeFragment(TaskStateObject owner)
		{
			_condition = new Condition(owner);
		}

		public string Code
		{
			get { return _code; }
			set { _code = value == null ? string.Empty : value; }
		}

		public ParameterList Parameters
		{
			get { return _parameters; }
		}

		public Condition Condition
		{
			get { return _condition; }
		}

		public string GARRETRACode()
		{
			if (!_condition.Value)
				return string.Empty;
			if (_parameters.Count == 0)
				return _code;
			return string.Format(_code, _parameters.Values());
		}
	}


	/// <summary>
	/// Code written from fragments (<see cref="CodeFragment"/>); <c>Fragments[i]</c> grows the list.
	/// </summary>
	public class PropertyCodeFragment : Property
	{
		private ArrayList _fragments = new ArrayList();

		public PropertyCodeFragment(string name, TaskModel model) : base(name, model)
		{
			Serializable = false;
			TabCount = 0;
			AppendCRLF = false;
		}

		public PropertyCodeFragment(string name, PropertyGroup group) : base(name, group)
		{
			Serializable = false;
			TabCount = 0;
			AppendCRLF = false;
		}

		public FragmentList Fragments
		{
			get { return new FragmentList(this); }
		}

		internal CodeFragment Fragment(int index)
		{
			while (_fragments.Count <= index)
				_fragments.Add(new CodeFragment(this));
			return (CodeFragment)_fragments[index];
		}

		/// <summary>The code of one fragment, indented by TabCount (none unless a task sets it), ended by a line break when AppendCRLF is set.</summary>
		public override string GARRETRACode(int index)
		{
			if (!Enabled || index >= _fragments.Count)
				return string.Empty;
			string code = Fragment(index).GARRETRACode();
			return code.Length > 0 ? new string('\t', Math.Max(0, TabCount)) + code + (AppendCRLF ? "\r\n" : "") : code;
		}

		/// <summary>The code of every fragment, in order.</summary>
		public string GARRETRACodeAll()
		{
			if (!Enabled)
				return string.Empty;
			StringBuilder code = new StringBuilder();
			for (int i = 0; i < _fragments.Count; i++)
				code.Append(GARRETRACode(i));
			return code.ToString();
		}

		public override string GARRETRACode()
		{
			return GARRETRACodeAll();
		}

		public class FragmentList
		{
			private PropertyCodeFragment _owner;

			internal FragmentList(PropertyCodeFragment owner)
			{
				_owner = owner;
			}

			public CodeFragment this[int index]
			{
				get { return _owner.Fragment(index); }
				set
				{
					_owner.Fragment(index);
					_owner._fragments[index] = value;
				}
			}

			public int Count
			{
				get { return _owner._fragments.Count; }
			}
		}
	}
}
