using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// One choice of an option list: its name, its code and its text.
	/// </summary>
	public class Option : TaskStateObject
	{
		private string				_code;
		private bool				_selected = false;
		private string				_relatedMethod = "GARRETRACode";
		private PropertyOptionList	_list;
		private System.Drawing.Image	_image;

		public Option(string name, TaskModel model) : base(name, model) {}

		public Option(string name, string code, ResourceID description, TaskModel model) : base(name, model)
		{
			_code = code;
			Description.ID = description;
		}

		internal PropertyOptionList List
		{
			get { return _list; }
			set { _list = value; }
		}

		/// <summary>The picture a control shows for the option, or null.</summary>
		public System.Drawing.Image Image
		{
			get { return _image; }
			set { _image = value; }
		}

		/// <summary>The code of the option.</summary>
		public string GARRETRAOption
		{
			get { return _code; }
			set { _code = value; }
		}

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_list != null)
					_list.Select(this, value);
				else
					_selected = value;
			}
		}

		internal void SetSelected(bool value)
		{
			_selected = value;
		}

		/// <summary>
		/// The member of RelatedObject that gives the option's code, when the option stands for
		/// another state object (a variable, an effect).
		/// </summary>
		public string RelatedObjectGARRETRACodeMethod
		{
			get { return _relatedMethod; }
			set { _relatedMethod = value; }
		}

		public string GARRETRACode()
		{
			if (RelatedObject != null && (_code == null || (_code.Length == 0 && _relatedMethod != null)))
				return new Parameter(RelatedObject, _relatedMethod).ToString().Trim();
			return _code == null ? string.Empty : _code;
		}

		public override string ValueAsString
		{
			get { return Name; }
		}
	}


	public class OptionsCollection : TaskStateObjectCollection
	{
		private PropertyOptionList	_list;
		private ArrayList			_populateFrom = new ArrayList();
		private object				_variableFilter;
		private object				_effectsFilter;

		public OptionsCollection(PropertyOptionList list) : base(list.Model)
		{
			_list = list;
		}

		public new Option this[int index]
		{
			get { return (Option)base[index]; }
		}

		public new Option this[string name]
		{
			get { return (Option)Find(name); }
		}

		public override void Insert(int index, TaskStateObject item)
		{
			Option option = (Option)item;
			option.List = _list;
			if (option.Model == null)
				option.Model = _list.Model;
			base.Insert(index, item);
		}

		public Option Add(string name)
		{
			return Add(name, name, null);
		}

		public Option Add(string name, string code)
		{
			return Add(name, code, null);
		}

		public Option Add(string name, string code, ResourceID description)
		{
			return Add(name, code, description, false);
		}

		/// <summary>Adds an option shown with a picture.</summary>
		public Option Add(string name, string code, ResourceID description, System.Drawing.Image image)
		{
			Option option = Add(name, code, description, false);
			option.Image = image;
			return option;
		}

		public Option Add(string name, string code, ResourceID description, bool selected)
		{
			return Add(name, code, description, selected, _list.Model);
		}

		public Option Add(string name, string code, ResourceID description, bool selected, TaskModel model)
		{
			Option option = new Option(name, code, description, model);
			Add(option);
			if (selected)
				option.Selected = true;
			return option;
		}

		public Option Add(string name, string code, ResourceID description, TaskModel model)
		{
			return Add(name, code, description, false, model);
		}

		public Option Add(string name, string code, ResourceID description, bool selected, System.Drawing.Image image, TaskModel model)
		{
			Option option = Add(name, code, description, selected, model);
			option.Image = image;
			return option;
		}

		public bool AnySelected
		{
			get
			{
				foreach (Option o in this)
					if (o.Selected && o.Enabled)
						return true;
				return false;
			}
		}

		public int FindIndexOfName(string name)
		{
			Populate();
			for (int i = 0; i < Count; i++)
				if (this[i].Name == name)
					return i;
			return -1;
		}

		/// <summary>State objects (roles) whose members become the options.</summary>
		public ArrayList StateObjectsToPopulateFrom
		{
			get { return _populateFrom; }
		}

		public object VariableFilter
		{
			get { return _variableFilter; }
			set { _variableFilter = value; }
		}

		/// <summary>Which effects of a PropertyGLMEffects source become options (PropertyOptionList.EffectsFilter).</summary>
		public object EffectsFilter
		{
			get { return _effectsFilter; }
			set
			{
				_effectsFilter = value;
				Populate();
			}
		}

		/// <summary>
		/// Makes the options the variables of StateObjectsToPopulateFrom (the columns of a table,
		/// the members of a list of variables) that pass VariableFilter, and the effects of a
		/// PropertyGLMEffects that pass EffectsFilter, each option related to its variable or
		/// effect; a selected option that is still there stays selected, and one the task added
		/// itself (related to nothing) stays.
		/// </summary>
		public void Populate()
		{
			if (_populateFrom.Count == 0)
				return;
			ArrayList names = new ArrayList();
			Hashtable effects = new Hashtable();
			foreach (object source in _populateFrom)
			{
				if (source is PropertyGLMEffects)
				{
					// Main effects first when the filter asks so, then the other effects.
					bool mainFirst = _effectsFilter is PropertyOptionList.EffectsFilter && (PropertyOptionList.EffectsFilter)_effectsFilter == PropertyOptionList.EffectsFilter.ONLY_MAIN_FIRST;
					for (int pass = mainFirst ? 0 : 1; pass < 2; pass++)
						foreach (PropertyGLMEffects.Effect e in ((PropertyGLMEffects)source).Effects)
							if (!names.Contains(e.Text) && PassesEffectsFilter(e) && (pass == 1 || e.Variables.Length == 1))
							{
								names.Add(e.Text);
								effects[e.Text] = e;
							}
					continue;
				}
				IEnumerable members = source is TaskDataset ? ((TaskDataset)source).Columns : source is Role ? ((Role)source).Variables : source as IEnumerable;
				if (members == null)
					continue;
				foreach (object member in members)
				{
					Variable v = member as Variable;
					if (v != null && !names.Contains(v.Name) && PassesFilter(v))
					{
						names.Add(v.Name);
						effects[v.Name] = v;
					}
				}
			}
			for (int i = Count - 1; i >= 0; i--)
				if (!names.Contains(this[i].Name) && this[i].RelatedObject != null)
					RemoveAt(i);
			foreach (string name in names)
			{
				Option option = this[name];
				if (option == null)
					option = Add(name, name);
				if (effects.Contains(name))
					option.RelatedObject = effects[name];
			}
		}

		/// <summary>Every effect passes no filter; the others take effects of classification variables only.</summary>
		private bool PassesEffectsFilter(PropertyGLMEffects.Effect e)
		{
			return !(_effectsFilter is PropertyOptionList.EffectsFilter) || e.IsClassEffect;
		}

		private bool PassesFilter(Variable v)
		{
			if (!(_variableFilter is Variable.Groups) || (Variable.Groups)_variableFilter == Variable.Groups.AllScalar)
				return true;
			Variable.Groups filter = (Variable.Groups)_variableFilter;
			// A group joined to the summary statistics passes those too.
			if (filter != Variable.Groups.SummaryStatistics && (filter & Variable.Groups.SummaryStatistics) != 0)
			{
				if (v.Group == Variable.Groups.SummaryStatistics)
					return true;
				filter &= ~Variable.Groups.SummaryStatistics;
			}
			if (filter == Variable.Groups.Numeric)
				return v.IsNumeric;
			return v.Group == filter;
		}
	}


	/// <summary>
	/// A list of options of which one (MutuallyExclusive) or several are selected; the code is
	/// the selected options' code. The option name is written before it only when
	/// ShowGARRETRAOption is set (the options' code often holds it).
	/// </summary>
	public class PropertyOptionList : Property
	{
		private OptionsCollection	_options;
		private bool				_mutuallyExclusive = true;
		private bool				_linePerOption = false;
		private bool				_suppressWhenNone = true;
		private bool				_nullSelectionIsValid = false;
		private bool				_allowReordering = false;
		private int					_minSelections = 0;

		/// <summary>An unnamed list (its Model set afterwards); it is saved and found under the empty name.</summary>
		public PropertyOptionList() : base()
		{
			Name = string.Empty;
			_options = new OptionsCollection(this);
		}

		public PropertyOptionList(string name, TaskModel model) : base(name, model)
		{
			_options = new OptionsCollection(this);
			ShowGARRETRAOption = false;
		}

		public PropertyOptionList(string name, PropertyGroup group) : base(name, group)
		{
			_options = new OptionsCollection(this);
			ShowGARRETRAOption = false;
		}

		public override TaskModel Model
		{
			get { return base.Model; }
			set
			{
				base.Model = value;
				if (_options != null)
					_options.Model = value;
			}
		}

		public OptionsCollection Options
		{
			get { return _options; }
		}

		/// <summary>The selected option (the first, when several are selected), or null.</summary>
		public Option Value
		{
			get
			{
				foreach (Option o in _options)
					if (o.Selected)
						return o;
				return null;
			}
			set
			{
				if (value == null)
				{
					foreach (Option o in _options)
						o.Selected = false;
				}
				else
					Select(value, true);
			}
		}

		public Option SelectedOption
		{
			get { return Value; }
		}

		public int SelectedIndex
		{
			get
			{
				Option o = Value;
				return o == null ? -1 : _options.IndexOf(o);
			}
			set { Value = value < 0 ? null : _options[value]; }
		}

		public bool MutuallyExclusive
		{
			get { return _mutuallyExclusive; }
			set { _mutuallyExclusive = value; }
		}

		public bool LinePerOption
		{
			get { return _linePerOption; }
			set { _linePerOption = value; }
		}

		public bool SuppressCodeWhenNoOptions
		{
			get { return _suppressWhenNone; }
			set { _suppressWhenNone = value; }
		}

		public bool NullSelectionIsValid
		{
			get { return _nullSelectionIsValid; }
			set { _nullSelectionIsValid = value; }
		}

		public bool AllowReordering
		{
			get { return _allowReordering; }
			set { _allowReordering = value; }
		}

		public int MinSelections
		{
			get { return _minSelections; }
			set { _minSelections = value; }
		}

		/// <summary>The effects an option list fed by a PropertyGLMEffects offers (Options.EffectsFilter).</summary>
		public enum EffectsFilter
		{
			/// <summary>Effects of classification variables only.</summary>
			ClassificationEffects,
			NoContinuousVariables = ClassificationEffects,
			/// <summary>Effects of classification variables, crossed or nested.</summary>
			Nested = ClassificationEffects,
			/// <summary>Effects of classification variables, the main effects first.</summary>
			ONLY_MAIN_FIRST
		}

		internal void Select(Option option, bool selected)
		{
			if (option.Selected == selected && (!selected || !_mutuallyExclusive || Value == option))
				return;
			object prior = ValueAsString;
			if (selected && _mutuallyExclusive)
				foreach (Option o in _options)
					o.SetSelected(false);
			option.SetSelected(selected);
			priorValue = prior;
			RaiseStateChanged(new StateChangedEventArgs(this, EventTypes.OptionChanged, prior));
			OnValueChanged(prior);
		}

		/// <summary>The names of the selected options, one per line.</summary>
		public override string ValueAsString
		{
			get
			{
				StringBuilder names = new StringBuilder();
				foreach (Option o in _options)
					if (o.Selected)
						names.Append(names.Length > 0 ? "\n" : "").Append(o.Name);
				return names.ToString();
			}
		}

		public override void SetValueFromString(string value)
		{
			_options.Populate();
			ArrayList names = new ArrayList(value.Split('\n'));
			foreach (Option o in _options)
				o.SetSelected(names.Contains(o.Name));
			RaiseStateChanged(new StateChangedEventArgs(this, EventTypes.OptionChanged));
		}

		/// <summary>
		/// The selected names, and an Option element for each option made at run time with a text
		/// of its own (ForceToLiteral), which the task does not define again.
		/// </summary>
		public override void WriteXmlState(XmlTextWriter xml)
		{
			base.WriteXmlState(xml);
			foreach (Option o in _options)
			{
				if (o.Description.ForceToLiteral == null)
					continue;
				xml.WriteStartElement("Option");
				xml.WriteAttributeString("Name", o.Name);
				xml.WriteAttributeString("Text", o.Description.ForceToLiteral);
				if (o.GARRETRAOption != null && o.GARRETRAOption.Length > 0)
					xml.WriteAttributeString("Code", o.GARRETRAOption);
				xml.WriteEndElement();
			}
		}

		/// <summary>Adds the saved options the list lacks, then selects the saved names.</summary>
		public override void ReadXmlState(XmlNode node)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name != "Option" || _options[child.Attributes["Name"].Value] != null)
					continue;
				XmlAttribute code = child.Attributes["Code"];
				Option o = _options.Add(child.Attributes["Name"].Value, code != null ? code.Value : string.Empty, null);
				o.Description.ForceToLiteral = child.Attributes["Text"].Value;
			}
			base.ReadXmlState(node);
		}

		public override string GARRETRACode()
		{
			return GARRETRACode(string.Empty, string.Empty);
		}

		/// <summary>The code with each selected option's code between prefix and suffix (MEAN()= ...).</summary>
		public string GARRETRACode(string prefix, string suffix)
		{
			if (!Enabled)
				return string.Empty;
			ArrayList codes = new ArrayList();
			foreach (Option o in _options)
			{
				if (!o.Selected || !o.Enabled)
					continue;
				string code = o.GARRETRACode();
				if (code.Length > 0)
					codes.Add(prefix + code + suffix);
			}
			if (codes.Count == 0)
				return string.Empty;
			if (Parameterized && Model != null && Model.GenerateMacroCode)
				return FormatCode(CodeValue(null), true);
			if (_linePerOption)
			{
				StringBuilder lines = new StringBuilder();
				foreach (string code in codes)
					lines.Append(FormatCode(code, true));
				return lines.ToString();
			}
			return FormatCode(string.Join(" ", (string[])codes.ToArray(typeof(string))), true);
		}

		public override string ToString()
		{
			Option o = Value;
			return o == null ? string.Empty : o.ToString();
		}
	}
}
