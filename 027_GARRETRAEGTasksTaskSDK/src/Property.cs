using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A task option kept in the state. Its code is <c>OPTION=value</c> (or the value alone), laid
	/// out by TabCount, ShowGARRETRAOption, ShowEquals, AppendSemicolon, AppendSpace and AppendCRLF,
	/// and written only while its condition holds.
	/// </summary>
	public class Property : TaskStateObject
	{
		/// <summary>
		/// How a value is checked when it is set: flags that combine (Min | Max is Strict).
		/// Several spellings name one check.
		/// </summary>
		[Flags]
		public enum ValidationType
		{
			None = 0,
			Optional = None,
			Numeric = None,
			/// <summary>The value must not be below Min.</summary>
			Min = 1,
			/// <summary>The value must not be above Max.</summary>
			Max = 2,
			/// <summary>The value must lie within Min and Max.</summary>
			Strict = Min | Max,
			Range = Strict,
			RangeInclusive = Strict,
			/// <summary>The value must be above Min.</summary>
			Greater = 4,
			GreaterThanMinimum = Greater,
			/// <summary>The value must be below Max.</summary>
			LessThanMaximum = 8,
			/// <summary>The value must be a whole number.</summary>
			Integer = 16,
			INT = Integer,
			IntLongValue = Integer,
			NonNegativeFloat = 32,
			NonNegativeInteger = 64,
			NonZeroNatural = 128,
			/// <summary>The value is rounded to six decimal places.</summary>
			SixDecimalPlaces = 256
		}

		private string		_option;
		private bool		_showOption = true;
		private bool		_showEquals = true;
		private bool		_appendCRLF = true;
		private bool		_appendSemicolon = false;
		private bool		_appendSpace = false;
		private int			_tabCount = 1;
		private bool		_parameterizable = true;
		private bool		_parameterized = false;
		private string		_macroName;
		private bool		_allowCustomCode = false;
		private bool		_serializable = true;
		private TaskText	_storedProcessCategory = new TaskText();
		private TaskText	_storedProcessDescription = new TaskText();
		private PropertyGroup _group;
		protected object	priorValue;
		private System.Reflection.Assembly _instanceCreator;

		/// <summary>The assembly whose code made this property.</summary>
		public System.Reflection.Assembly InstanceCreator
		{
			get { return _instanceCreator; }
			set { _instanceCreator = value; }
		}

		public Property()
		{
			SetDefaultAllowedEvents();
		}

		public Property(string name, TaskModel model) : base(name, model)
		{
			SetDefaultAllowedEvents();
		}

		public Property(string name, PropertyGroup group) : base(name, group != null ? group.Model : null)
		{
			_group = group;
			SetDefaultAllowedEvents();
		}

		/// <summary>The group that holds this property, or null at the top of the state.</summary>
		public PropertyGroup Group
		{
			get { return _group; }
			set { _group = value; }
		}

		public override bool Enabled
		{
			get { return Condition.Value && (_group == null || _group.Enabled); }
		}

		public virtual string GARRETRAOption
		{
			get { return _option; }
			set { _option = value; }
		}

		public bool ShowGARRETRAOption
		{
			get { return _showOption; }
			set { _showOption = value; }
		}

		public bool ShowEquals
		{
			get { return _showEquals; }
			set { _showEquals = value; }
		}

		public virtual bool AppendCRLF
		{
			get { return _appendCRLF; }
			set { _appendCRLF = value; }
		}

		public bool AppendSemicolon
		{
			get { return _appendSemicolon; }
			set { _appendSemicolon = value; }
		}

		public bool AppendSpace
		{
			get { return _appendSpace; }
			set { _appendSpace = value; }
		}

		/// <summary>Tabs written before the code; 1 lines an option up under its statement.</summary>
		public int TabCount
		{
			get { return _tabCount; }
			set { _tabCount = value; }
		}

		public virtual bool Parameterizable
		{
			get { return _parameterizable; }
			set { _parameterizable = value; }
		}

		/// <summary>True when the value is replaced by a macro variable in stored-process code.</summary>
		public bool Parameterized
		{
			get { return _parameterized && _parameterizable; }
			set { _parameterized = value; }
		}

		public string MacroName
		{
			get { return _macroName != null ? _macroName : Name; }
			set { _macroName = value; }
		}

		public bool AllowCustomCode
		{
			get { return _allowCustomCode; }
			set { _allowCustomCode = value; }
		}

		public string CustomCodeName
		{
			get { return "Property_" + Name; }
		}

		/// <summary>False keeps the property out of the saved state.</summary>
		public bool Serializable
		{
			get { return _serializable; }
			set { _serializable = value; }
		}

		public TaskText StoredProcessCategory
		{
			get { return _storedProcessCategory; }
		}

		public TaskText StoredProcessDescription
		{
			get { return _storedProcessDescription; }
		}

		/// <summary>Sets the kinds of change the property reports (all of them).</summary>
		protected virtual void SetDefaultAllowedEvents()
		{
			AllowedEvents.SetAll();
		}

		/// <summary>
		/// Records the value before a change and raises StateChanged for it.
		/// </summary>
		protected void OnValueChanged(object prior)
		{
			priorValue = prior;
			RaiseStateChanged(new StateChangedEventArgs(this, EventTypes.PropertyValueChanged, prior));
		}

		/// <summary>
		/// The value as it goes into code: the macro reference when parameterized code is made.
		/// </summary>
		protected string CodeValue(string value)
		{
			if (Parameterized && Model != null && Model.GenerateMacroCode)
				return "&" + MacroName;
			return value;
		}

		/// <summary>
		/// Lays out one piece of code as the flags say; an empty value gives no code.
		/// </summary>
		protected string FormatCode(string value, bool withOption)
		{
			if (value == null || value.Length == 0)
				return string.Empty;
			StringBuilder code = new StringBuilder();
			code.Append('\t', Math.Max(0, _tabCount));
			if (withOption && _showOption && _option != null && _option.Length > 0)
			{
				code.Append(_option);
				code.Append(_showEquals ? "=" : " ");
			}
			code.Append(value);
			if (_appendSemicolon)
				code.Append(";");
			if (AppendCRLF)
				code.Append("\r\n");
			else if (_appendSpace)
				code.Append(" ");
			return code.ToString();
		}

		/// <summary>
		/// The value part of the code, or null for none.
		/// </summary>
		protected virtual string ValueCode()
		{
			return null;
		}

		public virtual string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			return FormatCode(CodeValue(ValueCode()), true);
		}

		public virtual string GARRETRACode(int index)
		{
			return GARRETRACode();
		}

		/// <summary>Sets the value from its saved text (the inverse of ValueAsString).</summary>
		public virtual void SetValueFromString(string value)
		{
		}

		public virtual void WriteXmlState(XmlTextWriter xml)
		{
			xml.WriteAttributeString("Value", ValueAsString);
			if (_parameterized)
				xml.WriteAttributeString("Parameterized", "true");
		}

		public virtual void ReadXmlState(XmlNode node)
		{
			XmlAttribute value = node.Attributes["Value"];
			if (value != null)
				SetValueFromString(value.Value);
			XmlAttribute p = node.Attributes["Parameterized"];
			_parameterized = p != null && p.Value == "true";
		}
	}


	/// <summary>A property that only shows a text (a heading in a view) and writes no code.</summary>
	public class PropertyNull : Property
	{
		public PropertyNull(string name, TaskModel model) : base(name, model) {}
		public PropertyNull(string name, PropertyGroup group) : base(name, group) {}
	}


	public class PropertyBool : Property
	{
		private bool		_value;
		private string		_trueCode;
		private string		_falseCode;
		private bool		_crlfWhenTrue = false;
		private bool		_crlfWhenFalse = false;
		private bool		_falseWhenDisabled = false;
		private bool		_alwaysTrue = false;
		private TaskText	_trueDescription = new TaskText();
		private TaskText	_falseDescription = new TaskText();

		public PropertyBool(string name, TaskModel model) : base(name, model) {}
		public PropertyBool(string name, PropertyGroup group) : base(name, group) {}

		public bool Value
		{
			get
			{
				if (_alwaysTrue)
					return true;
				if (_falseWhenDisabled && !Enabled)
					return false;
				return _value;
			}
			set
			{
				if (_value == value)
					return;
				bool prior = _value;
				_value = value;
				OnValueChanged(prior);
			}
		}

		/// <summary>Code written when the value is true.</summary>
		public string TrueCode
		{
			get { return _trueCode; }
			set { _trueCode = value; }
		}

		private Property	_trueProperty;

		/// <summary>A property whose code is written in place of TrueCode when the value is true.</summary>
		public Property TrueProperty
		{
			get { return _trueProperty; }
			set { _trueProperty = value; }
		}

		/// <summary>Code written when the value is false.</summary>
		public string FalseCode
		{
			get { return _falseCode; }
			set { _falseCode = value; }
		}

		public bool AppendCRLFWhenTrue
		{
			get { return _crlfWhenTrue; }
			set { _crlfWhenTrue = value; }
		}

		public bool AppendCRLFWhenFalse
		{
			get { return _crlfWhenFalse; }
			set { _crlfWhenFalse = value; }
		}

		/// <summary>Sets the line break after both the true and the false code.</summary>
		public override bool AppendCRLF
		{
			get { return Value ? _crlfWhenTrue : _crlfWhenFalse; }
			set { _crlfWhenTrue = _crlfWhenFalse = value; }
		}

		/// <summary>When true, the value reads false while the condition is false.</summary>
		public bool FalseWhenDisabled
		{
			get { return _falseWhenDisabled; }
			set { _falseWhenDisabled = value; }
		}

		public bool ValueIsAlwaysTrue
		{
			get { return _alwaysTrue; }
			set { _alwaysTrue = value; }
		}

		/// <summary>The text of the choice "true" (a radio button group shows both).</summary>
		public TaskText TrueDescription
		{
			get { return _trueDescription; }
		}

		public TaskText FalseDescription
		{
			get { return _falseDescription; }
		}

		public override string ValueAsString
		{
			get { return _value ? "true" : "false"; }
		}

		public override void SetValueFromString(string value)
		{
			Value = value == "1" || string.Compare(value, "true", true) == 0;
		}

		protected override string ValueCode()
		{
			return Value ? _trueCode : _falseCode;
		}

		public override string GARRETRACode()
		{
			if (_trueProperty != null && Enabled && Value)
				return _trueProperty.GARRETRACode();
			// The true or false code stands alone: the option is not put in front of it.
			return Enabled ? FormatCode(CodeValue(ValueCode()), false) : string.Empty;
		}

		public override string ToString()
		{
			return Value ? "true" : "false";
		}
	}


	/// <summary>
	/// The divisor of variances and standard deviations: <c>VARDEF=DF</c> (the default), N, WDF or
	/// WEIGHT.
	/// </summary>
	public class PropertyVardef : Property
	{
		/// <summary>The divisors; the other spellings callers use are aliases.</summary>
		public enum Vardef
		{
			DF,
			N,
			WDF,
			Wdf = WDF,
			Weight,
			Wgt = Weight,
			WGT = Weight
		}

		private Vardef _value = Vardef.DF;

		public PropertyVardef(string name, TaskModel model) : base(name, model)
		{
			GARRETRAOption = "VARDEF";
			Description.ID = new ResourceID("Vardef.Description", TaskModel.TranslateSDK);
		}

		public Vardef Value
		{
			get { return _value; }
			set
			{
				if (_value == value)
					return;
				Vardef prior = _value;
				_value = value;
				OnValueChanged(prior);
			}
		}

		/// <summary>The keyword of a divisor, as written after VARDEF=.</summary>
		public static string Keyword(Vardef value)
		{
			switch (value)
			{
				case Vardef.N:		return "N";
				case Vardef.WDF:	return "WDF";
				case Vardef.Weight:	return "WEIGHT";
			}
			return "DF";
		}

		public override string ValueAsString
		{
			get { return Keyword(_value); }
		}

		public override void SetValueFromString(string value)
		{
			Value = (Vardef)Enum.Parse(typeof(Vardef), value, true);
		}

		protected override string ValueCode()
		{
			return ValueAsString;
		}

		public override string ToString()
		{
			return ValueAsString;
		}
	}


	/// <summary>The common part of the numeric properties: bounds and their check.</summary>
	public abstract class PropertyNumericBase : Property
	{
		private double			_min = double.MinValue;
		private double			_max = double.MaxValue;
		private ValidationType	_validation = ValidationType.None;

		protected PropertyNumericBase(string name, TaskModel model) : base(name, model) {}
		protected PropertyNumericBase(string name, PropertyGroup group) : base(name, group) {}

		public ValidationType Validation
		{
			get { return _validation; }
			set { _validation = value; }
		}

		protected double MinBound
		{
			get { return _min; }
			set { _min = value; }
		}

		protected double MaxBound
		{
			get { return _max; }
			set { _max = value; }
		}

		/// <summary>True when the value passes every check of the property's validation.</summary>
		public bool IsValid(double value)
		{
			ValidationType v = _validation;
			if ((v & ValidationType.Min) != 0 && value < _min)
				return false;
			if ((v & ValidationType.Max) != 0 && value > _max)
				return false;
			if ((v & ValidationType.Greater) != 0 && value <= _min)
				return false;
			if ((v & ValidationType.LessThanMaximum) != 0 && value >= _max)
				return false;
			bool whole = value == Math.Floor(value);
			if ((v & ValidationType.Integer) != 0 && !whole)
				return false;
			if ((v & ValidationType.NonNegativeFloat) != 0 && value < 0)
				return false;
			if ((v & ValidationType.NonNegativeInteger) != 0 && (value < 0 || !whole))
				return false;
			if ((v & ValidationType.NonZeroNatural) != 0 && (value < 1 || !whole))
				return false;
			return true;
		}

		protected void Check(double value)
		{
			if (!IsValid(value))
				throw new ArgumentOutOfRangeException(Name, value, "The value does not pass the " + _validation + " check of " + Name + ".");
		}
	}


	public class PropertyInt : PropertyNumericBase
	{
		private int _value;

		public PropertyInt(string name, TaskModel model) : base(name, model) {}
		public PropertyInt(string name, PropertyGroup group) : base(name, group) {}

		public int Value
		{
			get { return _value; }
			set
			{
				Check(value);
				if (_value == value)
					return;
				int prior = _value;
				_value = value;
				OnValueChanged(prior);
			}
		}

		public long Min
		{
			get { return MinBound <= long.MinValue ? long.MinValue : (long)MinBound; }
			set { MinBound = value; }
		}

		public long Max
		{
			get { return MaxBound >= long.MaxValue ? long.MaxValue : (long)MaxBound; }
			set { MaxBound = value; }
		}

		public override string ValueAsString
		{
			get { return _value.ToString(CultureInfo.InvariantCulture); }
		}

		public override void SetValueFromString(string value)
		{
			Value = int.Parse(value, CultureInfo.InvariantCulture);
		}

		protected override string ValueCode()
		{
			return ValueAsString;
		}

		public override string ToString()
		{
			return ValueAsString;
		}
	}


	public class PropertyDouble : PropertyNumericBase
	{
		private double	_value;
		private bool	_undefined = false;
		private bool	_allowUndefined = false;
		private int		_decimalPlaces = -1;

		public PropertyDouble(string name, TaskModel model) : base(name, model) {}
		public PropertyDouble(string name, PropertyGroup group) : base(name, group) {}

		public double Value
		{
			get { return _value; }
			set
			{
				Check(value);
				bool wasUndefined = _undefined;
				_undefined = false;
				if (_value == value && !wasUndefined)
					return;
				double prior = _value;
				_value = value;
				OnValueChanged(prior);
			}
		}

		public double Min
		{
			get { return MinBound; }
			set { MinBound = value; }
		}

		public double Max
		{
			get { return MaxBound; }
			set { MaxBound = value; }
		}

		/// <summary>With no value, the property writes no code.</summary>
		public bool ValueIsUndefined
		{
			get { return _undefined; }
			set
			{
				if (_undefined == value)
					return;
				_undefined = value;
				OnValueChanged(_value);
			}
		}

		public bool AllowUndefinedValue
		{
			get { return _allowUndefined; }
			set { _allowUndefined = value; }
		}

		/// <summary>Decimal places written; -1 writes the value as it is.</summary>
		public int DecimalPlaces
		{
			get { return _decimalPlaces; }
			set { _decimalPlaces = value; }
		}

		public override string ValueAsString
		{
			get { return _undefined ? string.Empty : ToString(); }
		}

		public override void SetValueFromString(string value)
		{
			if (value.Length == 0)
				ValueIsUndefined = true;
			else
				Value = double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		protected override string ValueCode()
		{
			return ValueAsString;
		}

		public override string ToString()
		{
			double v = (Validation & ValidationType.SixDecimalPlaces) != 0 ? Math.Round(_value, 6) : _value;
			if (_decimalPlaces >= 0)
				return v.ToString("F" + _decimalPlaces, CultureInfo.InvariantCulture);
			return v.ToString(CultureInfo.InvariantCulture);
		}
	}


	/// <summary>Checks a text before it becomes a string property's value; Cancel rejects it.</summary>
	public delegate void PropertyStringValidationHandler(object sender, string text, CancelEventArgs e);

	/// <summary>The check of a string property: the handlers that judge a text, and the message shown when one rejects it.</summary>
	public class StringValidation
	{
		public PropertyStringValidationHandler Method;
		private string _errorMessage = string.Empty;

		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value == null ? string.Empty : value; }
		}

		public bool IsValid(object sender, string text)
		{
			if (Method == null)
				return true;
			CancelEventArgs e = new CancelEventArgs();
			Method(sender, text, e);
			return !e.Cancel;
		}
	}


	public class PropertyString : Property
	{
		/// <summary>How the value is quoted in code.</summary>
		public enum Quote
		{
			None = 0,
			Single,
			Double
		}

		private string				_value = string.Empty;
		private bool				_suppressCode = false;
		private StringValidation	_validation = new StringValidation();
		private Quote				_quoting = Quote.None;
		private bool				_useNSuffix = false;

		public PropertyString(string name, TaskModel model) : base(name, model) {}
		public PropertyString(string name, PropertyGroup group) : base(name, group) {}

		/// <summary>Asks the user for a new value (in a dialog), given the current value, the property's name and its group.</summary>
		public delegate string GetString(string currentValue, string name, PropertyGroup group);

		private GetString _getStringCallback;

		/// <summary>When set, editors offer a button that asks for the value through it.</summary>
		public GetString GetStringCallback
		{
			get { return _getStringCallback; }
			set { _getStringCallback = value; }
		}

		/// <summary>The text; one the validation rejects is refused with its error message.</summary>
		public virtual string Value
		{
			get { return _value; }
			set
			{
				string v = value == null ? string.Empty : value;
				if (_value == v)
					return;
				if (!_validation.IsValid(this, v))
					throw new ArgumentException(_validation.ErrorMessage, Name);
				string prior = _value;
				_value = v;
				OnValueChanged(prior);
			}
		}

		/// <summary>True keeps the value out of the code (it is used by the task itself).</summary>
		public bool SuppressCode
		{
			get { return _suppressCode; }
			set { _suppressCode = value; }
		}

		public StringValidation Validation
		{
			get { return _validation; }
		}

		public Quote Quoting
		{
			get { return _quoting; }
			set { _quoting = value; }
		}

		/// <summary>Writes the quoted value as a name literal ('...'n).</summary>
		public bool UseNSuffix
		{
			get { return _useNSuffix; }
			set { _useNSuffix = value; }
		}

		public override string ValueAsString
		{
			get { return Value; }
		}

		public override void SetValueFromString(string value)
		{
			Value = value;
		}

		protected override string ValueCode()
		{
			if (_suppressCode || Value.Length == 0)
				return null;
			switch (_quoting)
			{
				case Quote.Single:	return "'" + Value.Replace("'", "''") + "'" + (_useNSuffix ? "n" : "");
				case Quote.Double:	return "\"" + Value.Replace("\"", "\"\"") + "\"" + (_useNSuffix ? "n" : "");
			}
			return Value;
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
