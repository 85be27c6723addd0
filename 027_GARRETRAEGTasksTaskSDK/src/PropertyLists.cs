using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A list of values the user types (cut points, units...): its code is
	/// <c>OPTION=(v1 v2 ...)</c>, each item between ItemPrefix and ItemSuffix, separated by the
	/// Delimiter. An item that the ListType does not take is refused.
	/// </summary>
	public class PropertyUserItemList : Property
	{
		/// <summary>What the items are. Spellings of one kind share a value.</summary>
		public enum ListTypes
		{
			ItemList = 0,
			None = ItemList,
			TextValues = ItemList,
			Alpha = ItemList,
			Other = ItemList,
			Double,
			Numeric = Double,
			NumberValues = Double,
			Currency = Double,
			CurrencyValues = Double,
			Date,
			DateValues = Date,
			DateTime,
			Time,
			TimeValues = Time,
			LimitedRangeList,
			GroupedLimitedRangeList
		}

		/// <summary>The items, in order.</summary>
		public class ItemCollection : IEnumerable
		{
			private PropertyUserItemList	_owner;
			private ArrayList				_items = new ArrayList();

			internal ItemCollection(PropertyUserItemList owner)
			{
				_owner = owner;
			}

			public int Count
			{
				get { return _items.Count; }
			}

			public string this[int index]
			{
				get { return (string)_items[index]; }
			}

			/// <summary>Adds an item; one the list does not take throws (FormatException, ArgumentOutOfRangeException).</summary>
			public void Add(string item)
			{
				string value = item == null ? string.Empty : item.Trim();
				if (value.Length == 0)
					return;
				value = _owner.Check(value);
				if (!_owner.AllowDuplicates && _items.Contains(value))
					return;
				_items.Add(value);
				_owner.Changed();
			}

			/// <summary>Replaces the items by these; one the list does not take throws and leaves the items as they were.</summary>
			public void Set(string[] items)
			{
				ArrayList checkedItems = new ArrayList();
				foreach (string item in items)
					if (item != null && item.Trim().Length > 0)
						checkedItems.Add(_owner.Check(item.Trim()));
				_items = checkedItems;
				_owner.Changed();
			}

			public void Clear()
			{
				if (_items.Count == 0)
					return;
				_items.Clear();
				_owner.Changed();
			}

			/// <summary>
			/// Replaces the items by those of the text, separated by the delimiter (or blanks); a list
			/// that writes all its values as one expanded list takes the text as one item.
			/// </summary>
			public void FromString(string text)
			{
				if (!_owner.Validation.IsValid(_owner, text == null ? string.Empty : text))
					throw new ArgumentException(_owner.Validation.ErrorMessage, _owner.Name);
				ArrayList items = new ArrayList();
				string[] parts = _owner.ExpandRangeValues && !_owner.KeepItemsGrouped ? new string[] { text == null ? string.Empty : text }
					: (text == null ? string.Empty : text).Split(new char[] { _owner.Delimiter, ' ', '\t' });
				foreach (string part in parts)
				{
					if (part.Trim().Length == 0)
						continue;
					items.Add(_owner.Check(part.Trim()));
				}
				_items = items;
				_owner.Changed();
			}

			internal string[] ToArray()
			{
				return (string[])_items.ToArray(typeof(string));
			}

			/// <summary>The items separated by the delimiter.</summary>
			public override string ToString()
			{
				return string.Join(_owner.Delimiter.ToString(), (string[])_items.ToArray(typeof(string)));
			}

			public IEnumerator GetEnumerator()
			{
				return _items.GetEnumerator();
			}
		}

		private ItemCollection	_items;
		private ListTypes		_listType = ListTypes.ItemList;
		private char			_delimiter = ' ';
		private string			_itemPrefix = string.Empty;
		private string			_itemSuffix = string.Empty;
		private bool			_showParenthesis = false;
		private double			_min = double.MinValue;
		private double			_max = double.MaxValue;
		private bool			_expandRangeValues = false;
		private string			_expansionDelimiter = " ";
		private bool			_keepItemsGrouped = false;
		private bool			_showDelimiter = true;
		private StringValidation _validation = new StringValidation();
		private bool			_allowDuplicates = true;
		private bool			_allowNullItem = true;
		private bool			_allowReordering = true;
		private bool			_spaceAfterOption = true;

		public PropertyUserItemList(string name, TaskModel model) : base(name, model)
		{
			_items = new ItemCollection(this);
		}

		public PropertyUserItemList(string name, PropertyGroup group) : base(name, group)
		{
			_items = new ItemCollection(this);
		}

		public ItemCollection Items
		{
			get { return _items; }
		}

		public ListTypes ListType
		{
			get { return _listType; }
			set { _listType = value; }
		}

		public char Delimiter
		{
			get { return _delimiter; }
			set { _delimiter = value; }
		}

		public string ItemPrefix
		{
			get { return _itemPrefix; }
			set { _itemPrefix = value == null ? string.Empty : value; }
		}

		public string ItemSuffix
		{
			get { return _itemSuffix; }
			set { _itemSuffix = value == null ? string.Empty : value; }
		}

		/// <summary>Writes the items in parentheses.</summary>
		public bool ShowParenthesis
		{
			get { return _showParenthesis; }
			set { _showParenthesis = value; }
		}

		/// <summary>The least number a Double list takes.</summary>
		public double MinimumValue
		{
			get { return _min; }
			set { _min = value; }
		}

		public double MaximumValue
		{
			get { return _max; }
			set { _max = value; }
		}

		/// <summary>False refuses an item the list already holds.</summary>
		public bool AllowDuplicates
		{
			get { return _allowDuplicates; }
			set { _allowDuplicates = value; }
		}

		/// <summary>Whether the editor offers an empty item (an empty item is never kept).</summary>
		public bool AllowNullItem
		{
			get { return _allowNullItem; }
			set { _allowNullItem = value; }
		}

		/// <summary>Whether the editor lets the user move items.</summary>
		public bool AllowReordering
		{
			get { return _allowReordering; }
			set { _allowReordering = value; }
		}

		/// <summary>A blank after the option keyword when ShowEquals is false (the code always writes one).</summary>
		public bool ShowSpaceAfterGARRETRAOption
		{
			get { return _spaceAfterOption; }
			set { _spaceAfterOption = value; }
		}

		/// <summary>
		/// True takes an item as values separated by blanks or commas, "a to b" or "a-b" standing
		/// for each whole number from a to b; the item is kept as its values joined by
		/// ExpansionDelimiter.
		/// </summary>
		public bool ExpandRangeValues
		{
			get { return _expandRangeValues; }
			set { _expandRangeValues = value; }
		}

		public string ExpansionDelimiter
		{
			get { return _expansionDelimiter; }
			set { _expansionDelimiter = value == null ? " " : value; }
		}

		/// <summary>
		/// With ExpandRangeValues: true writes each item's values between its own prefix and
		/// suffix; false writes the values of all items as one list joined by ExpansionDelimiter.
		/// </summary>
		public bool KeepItemsGrouped
		{
			get { return _keepItemsGrouped; }
			set { _keepItemsGrouped = value; }
		}

		/// <summary>False separates the items in code by a blank instead of the Delimiter.</summary>
		public bool ShowDelimiter
		{
			get { return _showDelimiter; }
			set { _showDelimiter = value; }
		}

		/// <summary>The check of the text of an item, before it is taken.</summary>
		public StringValidation Validation
		{
			get { return _validation; }
		}

		/// <summary>Checks an item and gives it as it is kept (its values joined, with ExpandRangeValues).</summary>
		internal string Check(string item)
		{
			if (!_validation.IsValid(this, item))
				throw new ArgumentException(_validation.ErrorMessage, Name);
			if (_listType == ListTypes.Double)
			{
				double value = double.Parse(item, NumberStyles.Float, CultureInfo.InvariantCulture);
				if (value < _min || value > _max)
					throw new ArgumentOutOfRangeException(Name, value, "The value is outside " + _min + " to " + _max + ".");
			}
			if (!_expandRangeValues)
				return item;
			bool limited = _listType == ListTypes.LimitedRangeList || _listType == ListTypes.GroupedLimitedRangeList;
			ArrayList values = new ArrayList();
			string[] parts = item.Split(new char[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < parts.Length; i++)
			{
				if (i + 2 < parts.Length && string.Compare(parts[i + 1], "to", true, CultureInfo.InvariantCulture) == 0)
				{
					int from = int.Parse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture);
					int to = int.Parse(parts[i + 2], NumberStyles.Integer, CultureInfo.InvariantCulture);
					for (int v = from; v <= to; v++)
						values.Add(CheckLimit(v, limited));
					i += 2;
				}
				else if (parts[i].IndexOf('-', 1) > 0 && IsRange(parts[i]))
				{
					int dash = parts[i].IndexOf('-', 1);
					int to = int.Parse(parts[i].Substring(dash + 1), NumberStyles.Integer, CultureInfo.InvariantCulture);
					for (int v = int.Parse(parts[i].Substring(0, dash), NumberStyles.Integer, CultureInfo.InvariantCulture); v <= to; v++)
						values.Add(CheckLimit(v, limited));
				}
				else if (limited)
					values.Add(CheckLimit(int.Parse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture), limited));
				else
					values.Add(parts[i]);
			}
			if (values.Count == 0)
				throw new FormatException("No values in " + item + ".");
			return string.Join(_expansionDelimiter, (string[])values.ToArray(typeof(string)));
		}

		/// <summary>True for "a-b", two whole numbers.</summary>
		private static bool IsRange(string part)
		{
			int dash = part.IndexOf('-', 1), number;
			return int.TryParse(part.Substring(0, dash), NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
				&& int.TryParse(part.Substring(dash + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
		}

		private string CheckLimit(int value, bool limited)
		{
			if (limited && (value < _min || value > _max))
				throw new ArgumentOutOfRangeException(Name, value, "The value is outside " + _min + " to " + _max + ".");
			return value.ToString(CultureInfo.InvariantCulture);
		}

		internal void Changed()
		{
			RaiseStateChanged(new StateChangedEventArgs(this, EventTypes.PropertyValueChanged));
		}

		public override string ValueAsString
		{
			get { return _items.ToString(); }
		}

		public override void SetValueFromString(string value)
		{
			_items.FromString(value);
		}

		protected override string ValueCode()
		{
			if (_items.Count == 0)
				return null;
			StringBuilder code = new StringBuilder();
			if (_expandRangeValues && !_keepItemsGrouped)
				code.Append(_itemPrefix).Append(string.Join(_expansionDelimiter, _items.ToArray())).Append(_itemSuffix);
			else
				foreach (string item in _items)
				{
					if (code.Length > 0)
						code.Append(_showDelimiter ? _delimiter : ' ');
					code.Append(_itemPrefix).Append(item).Append(_itemSuffix);
				}
			return _showParenthesis ? "(" + code + ")" : code.ToString();
		}
	}


	/// <summary>The confidence levels offered by a PropertyConfidenceLevel, in percent.</summary>
	public class ConfLevelCollection : ArrayList
	{
		/// <summary>Standard sets of levels.</summary>
		public enum Levels
		{
			/// <summary>90, 95 and 99 percent.</summary>
			twoSided,
			/// <summary>80, 90, 95, 98 and 99 percent.</summary>
			all
		}

		/// <summary>Adds a level, held as a double whatever number type the caller gives (90 or 90.0).</summary>
		public override int Add(object value)
		{
			return base.Add(Convert.ToDouble(value, CultureInfo.InvariantCulture));
		}

		/// <summary>Replaces the levels by a standard set.</summary>
		public void Populate(Levels levels)
		{
			Clear();
			if (levels == Levels.all)
				AddRange(new double[] { 80d, 90d, 95d, 98d, 99d });
			else
				AddRange(new double[] { 90d, 95d, 99d });
		}
	}


	/// <summary>
	/// A confidence level, chosen in percent from Values (or typed in); its code is the
	/// significance level, <c>ALPHA=0.05</c> for 95 percent.
	/// </summary>
	public class PropertyConfidenceLevel : Property
	{
		private ConfLevelCollection _values = new ConfLevelCollection();
		private double		_percent = 95;
		private bool		_onlyInList = true;
		private double		_minPercent = 0;
		private double		_maxPercent = 100;
		private bool		_showPercent = true;
		private ValidationType _validation = ValidationType.None;

		public PropertyConfidenceLevel(string name, TaskModel model) : base(name, model)
		{
			GARRETRAOption = "ALPHA";
		}

		public PropertyConfidenceLevel(string name, PropertyGroup group) : base(name, group)
		{
			GARRETRAOption = "ALPHA";
		}

		/// <summary>The levels offered, in percent.</summary>
		public ConfLevelCollection Values
		{
			get { return _values; }
		}

		/// <summary>False lets the user type a level that Values lacks.</summary>
		public bool OnlyAllowValuesInList
		{
			get { return _onlyInList; }
			set { _onlyInList = value; }
		}

		/// <summary>The least level taken, in percent.</summary>
		public double MinPercent
		{
			get { return _minPercent; }
			set { _minPercent = value; }
		}

		/// <summary>The greatest level taken, in percent.</summary>
		public double MaxPercent
		{
			get { return _maxPercent; }
			set { _maxPercent = value; }
		}

		/// <summary>True shows the level in percent (the control always does).</summary>
		public bool ShowPercent
		{
			get { return _showPercent; }
			set { _showPercent = value; }
		}

		public ValidationType Validation
		{
			get { return _validation; }
			set { _validation = value; }
		}

		/// <summary>The level in percent, as text ("95").</summary>
		public string Percent
		{
			get { return _percent.ToString(CultureInfo.InvariantCulture); }
			set { SetPercentValue(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture)); }
		}

		/// <summary>Sets the level in percent; it must lie between 0 and 100 (and in Values when only those are allowed).</summary>
		public void SetPercentValue(double percent)
		{
			if (percent <= 0 || percent >= 100 || percent < _minPercent || percent > _maxPercent || (_onlyInList && _values.Count > 0 && !_values.Contains(percent)))
				throw new ArgumentOutOfRangeException(Name, percent, "Not a confidence level this property takes.");
			if (percent == _percent)
				return;
			double prior = _percent;
			_percent = percent;
			OnValueChanged(prior);
		}

		/// <summary>The significance level: 1 - percent / 100.</summary>
		public double Alpha
		{
			get { return Math.Round((100 - _percent) / 100, 10); }
		}

		/// <summary>The level as a fraction ("0.95").</summary>
		public override string ValueAsString
		{
			get { return Math.Round(_percent / 100, 10).ToString(CultureInfo.InvariantCulture); }
		}

		public override void SetValueFromString(string value)
		{
			SetPercentValue(Math.Round(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture) * 100, 8));
		}

		protected override string ValueCode()
		{
			return Alpha.ToString(CultureInfo.InvariantCulture);
		}
	}


	/// <summary>
	/// The effects of a linear model: main effects (a variable), crossings (a*b) and nestings,
	/// written in the MODEL statement. An option list whose Options.StateObjectsToPopulateFrom
	/// holds this property offers its effects as options.
	/// </summary>
	public class PropertyGLMEffects : Property
	{
		/// <summary>One effect: its variables joined by '*'.</summary>
		public class Effect
		{
			private string	_text;
			private bool	_isClassEffect;

			public Effect(string text, bool isClassEffect)
			{
				_text = text.Trim();
				_isClassEffect = isClassEffect;
			}

			/// <summary>The effect as the user wrote it (a*b).</summary>
			public string Text
			{
				get { return _text; }
			}

			/// <summary>True when it holds only classification variables.</summary>
			public bool IsClassEffect
			{
				get { return _isClassEffect; }
			}

			public bool ClassOnly
			{
				get { return _isClassEffect; }
			}

			/// <summary>How many variables are crossed in it (1 for a main effect).</summary>
			public int Ways
			{
				get { return Variables.Length; }
			}

			public string GetCrossedVariableAt(int index)
			{
				return Variables[index];
			}

			/// <summary>The effect as the user reads it (a*b).</summary>
			public string ToDisplayString()
			{
				return _text;
			}

			public string[] Variables
			{
				get
				{
					string[] parts = _text.Split('*');
					for (int i = 0; i < parts.Length; i++)
						parts[i] = parts[i].Trim();
					return parts;
				}
			}

			public bool ContainsVariable(string name)
			{
				foreach (string v in Variables)
					if (string.Compare(v, name, true) == 0)
						return true;
				return false;
			}

			/// <summary>The effect as code: each variable as a name of the language.</summary>
			public string ToCodeString()
			{
				string[] vars = Variables;
				for (int i = 0; i < vars.Length; i++)
					vars[i] = Variable.NameLiteral(vars[i]);
				return string.Join("*", vars);
			}

			public override string ToString()
			{
				return _text;
			}
		}

		/// <summary>The effects, in order; an effect is held once.</summary>
		public class EffectCollection : IEnumerable
		{
			private PropertyGLMEffects	_owner;
			private ArrayList			_effects = new ArrayList();
			private int					_max = 0;
			private bool				_classOnly = false;

			internal EffectCollection(PropertyGLMEffects owner)
			{
				_owner = owner;
			}

			public int Count
			{
				get { return _effects.Count; }
			}

			public Effect this[int index]
			{
				get { return (Effect)_effects[index]; }
			}

			/// <summary>How many effects the editors let the user choose (0: no limit).</summary>
			public int Max
			{
				get { return _max; }
				set { _max = value; }
			}

			/// <summary>True when the editors offer only classification effects.</summary>
			public bool ClassOnly
			{
				get { return _classOnly; }
				set { _classOnly = value; }
			}

			public bool Contains(string text)
			{
				return IndexOf(text) >= 0;
			}

			public int IndexOf(string text)
			{
				for (int i = 0; i < _effects.Count; i++)
					if (string.Compare(this[i].Text, text.Trim(), true) == 0)
						return i;
				return -1;
			}

			public Effect Add(string text, bool isClassEffect)
			{
				int i = IndexOf(text);
				if (i >= 0)
					return this[i];
				Effect effect = new Effect(text, isClassEffect);
				_effects.Add(effect);
				_owner.Changed(EventTypes.VariableAdded);
				return effect;
			}

			public void RemoveAt(int index)
			{
				_effects.RemoveAt(index);
				_owner.Changed(EventTypes.VariableRemoved);
			}

			public void Clear()
			{
				_effects.Clear();
				_owner.Changed(EventTypes.VariableRemoved);
			}

			public IEnumerator GetEnumerator()
			{
				return _effects.GetEnumerator();
			}
		}

		private EffectCollection _effects;
		private int _helpID;

		public PropertyGLMEffects(string name, TaskModel model) : base(name, model)
		{
			_effects = new EffectCollection(this);
			ShowGARRETRAOption = false;
		}

		public PropertyGLMEffects(string name, PropertyGroup group) : base(name, group)
		{
			_effects = new EffectCollection(this);
			ShowGARRETRAOption = false;
		}

		public EffectCollection Effects
		{
			get { return _effects; }
		}

		/// <summary>The most variables crossed in one effect (0 when there are no effects); 012's conditions read it by name, as anyClassEffectWayIs below.</summary>
		public int MaxWays
		{
			get
			{
				int max = 0;
				foreach (Effect e in _effects)
					max = Math.Max(max, e.Ways);
				return max;
			}
		}

		/// <summary>True when an effect of classification variables crosses that many.</summary>
		public bool AnyClassEffectWayIs(int ways)
		{
			foreach (Effect e in _effects)
				if (e.IsClassEffect && e.Ways == ways)
					return true;
			return false;
		}

		/// <summary>The help topic of the effects' editor.</summary>
		public int HelpID
		{
			get { return _helpID; }
			set { _helpID = value; }
		}

		/// <summary>Makes the option lists fed by these effects offer them, keeping their selections.</summary>
		internal void Changed(EventTypes change)
		{
			if (Model != null)
				SyncLists(Model.State.Properties);
			RaiseStateChanged(new StateChangedEventArgs(this, change));
		}

		private void SyncLists(PropertyCollection props)
		{
			foreach (Property p in props)
			{
				if (p is PropertyGroup)
					SyncLists(((PropertyGroup)p).Properties);
				PropertyOptionList list = p as PropertyOptionList;
				if (list == null || !list.Options.StateObjectsToPopulateFrom.Contains(this))
					continue;
				list.Options.Populate();
			}
		}

		/// <summary>The effects' code, separated by blanks.</summary>
		protected override string ValueCode()
		{
			if (_effects.Count == 0)
				return null;
			StringBuilder code = new StringBuilder();
			foreach (Effect e in _effects)
				code.Append(code.Length > 0 ? " " : "").Append(e.ToCodeString());
			return code.ToString();
		}

		public override string ValueAsString
		{
			get
			{
				StringBuilder s = new StringBuilder();
				foreach (Effect e in _effects)
					s.Append(s.Length > 0 ? "\n" : "").Append(e.Text);
				return s.ToString();
			}
		}

		public override void WriteXmlState(XmlTextWriter xml)
		{
			foreach (Effect e in _effects)
			{
				xml.WriteStartElement("Effect");
				xml.WriteAttributeString("Text", e.Text);
				xml.WriteAttributeString("Class", e.IsClassEffect ? "true" : "false");
				xml.WriteEndElement();
			}
		}

		public override void ReadXmlState(XmlNode node)
		{
			_effects.Clear();
			foreach (XmlNode child in node.ChildNodes)
				if (child.Name == "Effect")
					_effects.Add(child.Attributes["Text"].Value, child.Attributes["Class"].Value == "true");
		}
	}


	/// <summary>
	/// The options of the classification variables of an old saved state: a flag word per
	/// variable name, in the order they were read.
	/// </summary>
	public class ClassRoleOptionList
	{
		private ArrayList _keys = new ArrayList();
		private ArrayList _flags = new ArrayList();

		public int Count
		{
			get { return _keys.Count; }
		}

		/// <summary>Sets the flags of a variable (added at the end the first time).</summary>
		public void Set(string key, int flags)
		{
			int i = _keys.IndexOf(key);
			if (i < 0)
			{
				_keys.Add(key);
				_flags.Add(flags);
			}
			else
				_flags[i] = flags;
		}

		/// <summary>The flags at that place.</summary>
		public int Get(int index)
		{
			return (int)_flags[index];
		}

		/// <summary>The variable name at that place.</summary>
		public string GetKey(int index)
		{
			return (string)_keys[index];
		}
	}
}
