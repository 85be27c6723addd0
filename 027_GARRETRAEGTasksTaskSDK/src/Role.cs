using System;
using System.Collections;
using System.Text;
using System.Xml;

using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A column of the data as the task knows it: its name, type, label and format, and the
	/// alternate name that the task may give its copy.
	/// </summary>
	public class Variable : TaskStateObject
	{
		/// <summary>The kind of values a column holds. Spellings of one kind share a value.</summary>
		public enum Groups
		{
			Unknown = 0,
			Numeric,
			NUMERIC = Numeric,
			Num = Numeric,
			Character,
			Alphanumeric = Character,
			Date,
			DATE = Date,
			JulianDate,
			Time,
			DateTime,
			Currency,
			Other,
			/// <summary>Continuous values that are not plain numbers: the dates a time ID takes.</summary>
			OTHERCONTINUOUS = Date,
			Quantitative,
			AllScalar,
			Output,
			/// <summary>Its own bit: a filter may join it to another group (Numeric | SummaryStatistics).</summary>
			SummaryStatistics = 0x100
		}

		/// <summary>How the task treats a column.</summary>
		public enum VariableClasses
		{
			Measure = 0,
			Category,
			DateTime,
			Time,
			/// <summary>Not a column of the data (a place holder such as a computed time ID).</summary>
			Pseudo,
			/// <summary>The name 003 reads a pseudo variable's class by (its new time ID).</summary>
			NUMERIC = Pseudo,
			/// <summary>Not known: a column named by an old state converted with no data.</summary>
			Unknown
		}

		private Groups			_group = Groups.Unknown;
		private VariableClasses	_class = VariableClasses.Measure;
		private string			_label = string.Empty;
		private string			_format = string.Empty;
		private string			_alternateName = string.Empty;
		private string			_taskLabel = string.Empty;
		private string			_taskFormat = string.Empty;

		public Variable(string name, TaskModel model) : base(name, model) {}

		/// <summary>A variable for a column of the data.</summary>
		public Variable(ISASTaskDataColumn column, TaskModel model) : base(column.Name, model)
		{
			_label = column.Label == null ? string.Empty : column.Label;
			_format = column.Format == null ? string.Empty : column.Format;
			switch (column.Group)
			{
				case VariableGroup.Numeric:		_group = Groups.Numeric; break;
				case VariableGroup.Character:	_group = Groups.Character; _class = VariableClasses.Category; break;
				case VariableGroup.Date:		_group = Groups.Date; _class = VariableClasses.DateTime; break;
				case VariableGroup.Time:		_group = Groups.Time; _class = VariableClasses.Time; break;
				case VariableGroup.Currency:	_group = Groups.Currency; break;
				default:						_group = Groups.Other; break;
			}
		}

		/// <summary>A variable that stands for no column of the data.</summary>
		public static Variable NewPseudoVariable(string name, string label, Groups group, TaskModel model)
		{
			Variable v = new Variable(name, model);
			v._label = label == null ? string.Empty : label;
			v._group = group;
			v._class = VariableClasses.Pseudo;
			return v;
		}

		/// <summary>A variable that stands for no column of the data, with a label from the resources.</summary>
		public static Variable NewPseudoVariable(string name, ResourceID label, Groups group, TaskModel model)
		{
			return NewPseudoVariable(name, label.ToString(), group, model);
		}

		public string VariableName
		{
			get { return Name; }
		}

		private ArrayList _discreteValues;

		/// <summary>The distinct values of the column, once GenerateDiscreteValues has completed; else null.</summary>
		public ArrayList DiscreteValues
		{
			get { return _discreteValues; }
		}

		/// <summary>
		/// Asks the host for the distinct values of the column; when they come, DiscreteValues
		/// holds them and StateChanged is raised with TaskVariableDiscreteValuesChanged.
		/// </summary>
		public void GenerateDiscreteValues(bool missingAreDiscrete)
		{
			ISASTaskDataAccessor accessor = Model != null ? Model.ActiveData.Accessor : null;
			if (accessor == null || !accessor.Open())
				return;
			try
			{
				accessor.GenerateDiscrete(Name, missingAreDiscrete);
			}
			finally
			{
				accessor.Close();
			}
		}

		/// <summary>Takes the distinct values the host has made for the column.</summary>
		internal void DiscreteComplete(ISASTaskDataColumn column)
		{
			object[] values;
			_discreteValues = column != null && column.Discrete(out values) && values != null ? new ArrayList(values) : null;
			RaiseStateChanged(new VariableChangedEventArgs(this, EventTypes.TaskVariableDiscreteValuesChanged));
		}

		public string CodeName
		{
			get { return CodeStringForStatement; }
		}

		public Groups Group
		{
			get { return _group; }
			set { _group = value; }
		}

		public VariableClasses Class
		{
			get { return _class; }
			set { _class = value; }
		}

		public bool IsNumeric
		{
			get { return _group != Groups.Character && _group != Groups.Unknown; }
		}

		/// <summary>True when the class has that name (a trailing "Variable" is ignored).</summary>
		public bool ClassIs(string className)
		{
			string name = className;
			if (name.EndsWith("Variable"))
				name = name.Substring(0, name.Length - "Variable".Length);
			foreach (string n in Enum.GetNames(typeof(VariableClasses)))	// by value: spellings share one
				if (string.Compare(n, name, true) == 0)
					return _class == (VariableClasses)Enum.Parse(typeof(VariableClasses), n);
			return false;
		}

		public string Label
		{
			get { return _taskLabel.Length > 0 ? _taskLabel : _label; }
			set { _label = value == null ? string.Empty : value; }
		}

		public string Format
		{
			get { return _taskFormat.Length > 0 ? _taskFormat : _format; }
			set { _format = value == null ? string.Empty : value; }
		}

		/// <summary>The label the task gives the column in its code (a LABEL statement).</summary>
		public string TaskLabel
		{
			get { return _taskLabel; }
			set { _taskLabel = value == null ? string.Empty : value; }
		}

		/// <summary>The format the task gives the column in its code (a FORMAT statement).</summary>
		public string TaskFormat
		{
			get { return _taskFormat; }
			set { _taskFormat = value == null ? string.Empty : value; }
		}

		public string AlternateName
		{
			get { return _alternateName; }
			set { _alternateName = value == null ? string.Empty : value; }
		}

		public string DisplayString
		{
			get { return Name; }
		}

		public string DisplayStringQuoted
		{
			get { return "\"" + Name + "\""; }
		}

		/// <summary>The name as written in a statement: a name literal when it is not a plain name.</summary>
		public string CodeStringForStatement
		{
			get { return NameLiteral(Name); }
		}

		public string CodeStringForLiteral
		{
			get { return Name.Replace("\"", "\"\""); }
		}

		public string CodeStringForLiteralQuoted
		{
			get { return "\"" + CodeStringForLiteral + "\""; }
		}

		/// <summary>A plain name as it is; any other as 'name'n.</summary>
		public static string NameLiteral(string name)
		{
			bool plain = name.Length > 0 && (char.IsLetter(name[0]) || name[0] == '_');
			foreach (char c in name)
				if (!(char.IsLetterOrDigit(c) || c == '_') || c > 127)
					plain = false;
			return plain ? name : "'" + name.Replace("'", "''") + "'n";
		}

		public override string ValueAsString
		{
			get { return Name; }
		}

		public override string ToString()
		{
			return Name;
		}
	}


	/// <summary>The variables of a role or of the task.</summary>
	public class VariableCollection : TaskStateObjectCollection
	{
		private Role _role;
		private AllowedEventList _allowedEvents = new AllowedEventList();

		public VariableCollection() {}

		public VariableCollection(Role role) : base(role != null ? role.Model : null)
		{
			_role = role;
		}

		public new Variable this[int index]
		{
			get { return (Variable)base[index]; }
		}

		public new Variable this[string name]
		{
			get { return (Variable)Find(name); }
		}

		private bool _invalidDeserialized = false;

		/// <summary>True when the last saved state named variables of this collection that the data lacks.</summary>
		public bool InvalidVariablesDeserialized
		{
			get { return _invalidDeserialized; }
			set { _invalidDeserialized = value; }
		}

		/// <summary>The kinds of change the collection reports (Clear: none, for a scratch list).</summary>
		public AllowedEventList AllowedEvents
		{
			get { return _allowedEvents; }
		}

		protected override void OnChanged(TaskStateObject item, EventTypes type)
		{
			if (_allowedEvents.Allows(type))
				base.OnChanged(item, type);
		}

		/// <summary>Adds the variables of another collection, in their order.</summary>
		public void Add(VariableCollection variables)
		{
			foreach (Variable v in variables)
				Add(v);
		}

		/// <summary>Output column names, one per variable: the prefix, "_" and the variable's name (at most 32 characters).</summary>
		public string BuildOutVarnamesFromNames(string prefix)
		{
			StringBuilder s = new StringBuilder();
			foreach (Variable v in this)
			{
				string name = prefix + "_" + v.Name;
				s.Append(s.Length > 0 ? " " : "").Append(Variable.NameLiteral(name.Length > 32 ? name.Substring(0, 32) : name));
			}
			return s.ToString();
		}

		/// <summary>Output column names, one per variable: "_", the prefix in lower case and the variable's place (1, 2...).</summary>
		public string BuildOutVarnamesFromCount(string prefix)
		{
			StringBuilder s = new StringBuilder();
			for (int i = 1; i <= Count; i++)
				s.Append(s.Length > 0 ? " " : "").Append("_").Append(prefix.ToLower()).Append(i);
			return s.ToString();
		}

		/// <summary>The names of the variables as written in a statement, separated by spaces.</summary>
		public string GetVars()
		{
			return GetVars(' ');
		}

		/// <summary>The names of the variables as written in a statement, separated by the given character.</summary>
		public string GetVars(char separator)
		{
			StringBuilder s = new StringBuilder();
			foreach (Variable v in this)
			{
				if (s.Length > 0)
					s.Append(separator);
				s.Append(v.CodeStringForStatement);
			}
			return s.ToString();
		}

		public override void Insert(int index, TaskStateObject item)
		{
			if (item == null)
				throw new ArgumentNullException("item", "No such variable in the data.");
			base.Insert(index, item);
			if (Model != null)
				Model.State.Variables.Track((Variable)item);
			if (_role != null)
			{
				// a variable given to the role (not one a saved state puts back) comes first to the task
				if (Model == null || !Model.State.RestoringRoles)
					_role.RaiseStateChanged(new RoleChangedEventArgs(_role, (Variable)item, EventTypes.PreVariableAdded));
				_role.RaiseStateChanged(new RoleChangedEventArgs(_role, (Variable)item, EventTypes.VariableAdded));
				_role.RaiseStateChanged(new RoleChangedEventArgs(_role, (Variable)item, EventTypes.VariableAdded | EventTypes.Refresh));
			}
		}

		public override void Remove(TaskStateObject item)
		{
			if (!Contains(item))
				return;
			base.Remove(item);
			if (_role != null)
			{
				_role.RaiseStateChanged(new RoleChangedEventArgs(_role, (Variable)item, EventTypes.VariableRemoved));
				_role.RaiseStateChanged(new RoleChangedEventArgs(_role, (Variable)item, EventTypes.VariableRemoved | EventTypes.Refresh));
			}
		}
	}


	/// <summary>A role as a holder of variables (the name older parts use).</summary>
	public abstract class VariablesRole : TaskStateObject
	{
		protected VariablesRole(string name, TaskModel model) : base(name, model) {}

		public abstract VariableCollection Variables { get; }

		public abstract VariablePropertiesList VariableProperties { get; }
	}


	/// <summary>
	/// A job that columns are given in the task (analysis variables, BY groups, a frequency
	/// count...); its code is a statement that names its variables, e.g. <c>VAR a b;</c>.
	/// </summary>
	/// <summary>Role types as a task names them without the Role prefix; joined kinds take any column.</summary>
	public sealed class RoleTypes
	{
		private RoleTypes() {}
		public const Role.RoleTypes Numeric = Role.RoleTypes.Numeric;
		public const Role.RoleTypes Character = Role.RoleTypes.Character;
		public const Role.RoleTypes Nominal = Role.RoleTypes.Nominal;
		public const Role.RoleTypes Datetime = Role.RoleTypes.Datetime;
	}

	public class Role : VariablesRole
	{
		/// <summary>The columns a role accepts. Spellings of one kind share a value.</summary>
		public enum RoleTypes
		{
			Any = 0,
			BOTH = Any,
			NumericCategoric = Any,
			Numeric,
			NUMERIC = Numeric,
			NumericData = Numeric,
			Continuous = Numeric,
			CONTINUOUS_NUMERIC = Numeric,
			ScalarOrNumeric = Numeric,
			ReverseContinuous,
			DISCRETE_NUMERIC,
			Character,
			Char = Character,
			CharacterData = Character,
			Categorical,
			CATEGORICAL = Categorical,
			Nominal = Categorical,
			DateTime,
			Datetime = DateTime,
			Response,
			DEPENDENT_ONLY,
			Sameries,
			Asssociationstatistics
		}

		private VariableCollection	_variables;
		private RoleTypes			_type = RoleTypes.Any;
		private string				_option;
		private string				_label;
		private int					_minNumVars = 0;
		private int					_maxNumVars = int.MaxValue;
		private int					_tabCount = 1;
		private bool				_appendSemicolon = true;
		private bool				_appendCRLF = true;
		private bool				_showEquals = false;
		private bool				_appendSlash = false;
		private bool				_oneStatementPerVariable = false;
		private bool				_useAlternateVarName = false;
		private bool				_includePropertiesCode = false;
		private bool				_unique = true;
		private bool				_allowCustomCode = false;
		private bool				_codeForSQL = false;
		private bool				_useSortHow = false;
		private bool				_clearWhenDisabled = false;
		private bool				_suppressWithoutProperties = false;
		private ExclusionList		_excludeRoles = new ExclusionList();
		private ArrayList			_prohibitedVariables = new ArrayList();
		private Variable.VariableClasses _acceptableClasses = Variable.VariableClasses.Measure;
		private Type				_variablePropertiesType;
		private Hashtable			_variableProperties = new Hashtable();
		private ArrayList			_propertiesMade = new ArrayList();
		private ArrayList			_conditions = new ArrayList();

		public Role(string name, TaskModel model) : base(name, model)
		{
			_variables = new VariableCollection(this);
			// Classification variables get their order and missing-value options unless the task says otherwise.
			if (name == "RoleCLASS")
				_variablePropertiesType = typeof(ClassVariableProperties);
			// The analysis roles need one variable at least (a task sets 0 on those it makes optional).
			if (name == "RoleVAR" || name == "RoleDEP" || name == "RoleINDEP")
				_minNumVars = 1;
			// The standard analysis role takes numeric columns unless the task sets its type.
			if (name == "RoleVAR")
				_type = RoleTypes.Numeric;
		}

		/// <summary>A role made from a standard role (RoleVAR, RoleDEP, ...): its keyword, and one variable at least for the analysis roles.</summary>
		public Role(string name, string template, TaskModel model) : this(name, model)
		{
			_option = template.StartsWith("Role") ? template.Substring(4) : template;
			if (template == "RoleVAR" || template == "RoleDEP" || template == "RoleINDEP")
				_minNumVars = 1;
		}

		public override VariableCollection Variables
		{
			get { return _variables; }
		}

		public RoleTypes Type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>The statement keyword; by default the name without its "Role" prefix.</summary>
		public string GARRETRAOption
		{
			get
			{
				if (_option != null)
					return _option;
				return Name.StartsWith("Role") ? Name.Substring(4) : Name;
			}
			set { _option = value; }
		}

		/// <summary>The role's text in the views: the task's string "Name.Label" when it has one.</summary>
		public string Label
		{
			get
			{
				if (_label != null)
					return _label;
				if (Model != null && Model.Translatable != null && Model.Translatable.Contains(Name + ".Label"))
					return Model.Translatable.GetString(Name + ".Label");
				return Description.IsEmpty ? GARRETRAOption : Description.Value;
			}
			set { _label = value; }
		}

		public int MinNumVars
		{
			get { return _minNumVars; }
			set { _minNumVars = value; }
		}

		public int MaxNumVars
		{
			get { return _maxNumVars; }
			set { _maxNumVars = value; }
		}

		public int TabCount
		{
			get { return _tabCount; }
			set { _tabCount = value; }
		}

		public bool AppendSemicolon
		{
			get { return _appendSemicolon; }
			set { _appendSemicolon = value; }
		}

		public bool AppendCRLF
		{
			get { return _appendCRLF; }
			set { _appendCRLF = value; }
		}

		public bool ShowEquals
		{
			get { return _showEquals; }
			set { _showEquals = value; }
		}

		/// <summary>Ends the statement with " /" (options follow).</summary>
		public bool AppendSlash
		{
			get { return _appendSlash; }
			set { _appendSlash = value; }
		}

		public bool OneStatementPerVariable
		{
			get { return _oneStatementPerVariable; }
			set { _oneStatementPerVariable = value; }
		}

		/// <summary>Names the variables by their alternate names where they have them.</summary>
		public bool UseAlternateVarName
		{
			get { return _useAlternateVarName; }
			set { _useAlternateVarName = value; }
		}

		public bool IncludePropertiesCode
		{
			get { return _includePropertiesCode; }
			set { _includePropertiesCode = value; }
		}

		public bool SuppressVariablesWithNoPropertiesCode
		{
			get { return _suppressWithoutProperties; }
			set { _suppressWithoutProperties = value; }
		}

		/// <summary>A variable may be given once only.</summary>
		public bool Unique
		{
			get { return _unique; }
			set { _unique = value; }
		}

		public bool AllowCustomCode
		{
			get { return _allowCustomCode; }
			set { _allowCustomCode = value; }
		}

		/// <summary>Separates the names by commas, as SQL wants them.</summary>
		public bool CodeForSQL
		{
			get { return _codeForSQL; }
			set { _codeForSQL = value; }
		}

		/// <summary>Writes DESCENDING before BY variables sorted that way.</summary>
		public bool UseSortHow
		{
			get { return _useSortHow; }
			set { _useSortHow = value; }
		}

		public bool ClearAssignmentsWhenDisabled
		{
			get { return _clearWhenDisabled; }
			set { _clearWhenDisabled = value; }
		}

		/// <summary>
		/// Roles whose variables this role does not accept: by default every other role of the task.
		/// Remove lifts the exclusion of one role (also before that role is made); Add names one.
		/// </summary>
		public ArrayList ExcludeRoles
		{
			get { return _excludeRoles; }
		}

		private class ExclusionList : ArrayList
		{
			internal readonly ArrayList Lifted = new ArrayList();

			public override int Add(object value)
			{
				Lifted.Remove(value);
				return base.Add(value);
			}

			public override void Remove(object obj)
			{
				base.Remove(obj);
				Lifted.Add(obj);
			}
		}

		/// <summary>True when this role refuses the variables that the other role holds.</summary>
		private bool Excludes(Role other)
		{
			return other != this && !_excludeRoles.Lifted.Contains(other.Name);
		}

		public ArrayList ProhibitedVariables
		{
			get { return _prohibitedVariables; }
		}

		/// <summary>The class of column the role takes (the tasks set one).</summary>
		public Variable.VariableClasses AcceptableVariableClasses
		{
			get { return _acceptableClasses; }
			set { _acceptableClasses = value; }
		}

		/// <summary>The class of the properties each variable of the role gets.</summary>
		public Type VariablePropertiesType
		{
			get { return _variablePropertiesType; }
			set { _variablePropertiesType = value; }
		}

		/// <summary>The properties of each variable of the role, by index or name (made on first use).</summary>
		public override VariablePropertiesList VariableProperties
		{
			get { return new VariablePropertiesList(this); }
		}

		internal VariableProperties PropertiesOf(Variable variable)
		{
			if (_variablePropertiesType == null || variable == null)
				return null;
			VariableProperties group = (VariableProperties)_variableProperties[variable.Name];
			if (group == null)
			{
				// asked again while they are made (a control refreshed by a value their constructor sets): none yet
				if (_propertiesMade.Contains(variable.Name))
					return null;
				_propertiesMade.Add(variable.Name);
				try
				{
					group = (VariableProperties)Activator.CreateInstance(_variablePropertiesType, new object[] { Name, variable.Name, Model });
				}
				finally
				{
					_propertiesMade.Remove(variable.Name);
				}
				_variableProperties[variable.Name] = group;
				// Properties that a role control fills get their first set as the variable joins.
				SmartControls.IRoleControlVariableProperties filled = group as SmartControls.IRoleControlVariableProperties;
				if (filled != null)
					filled.OnAdditionalVarAdded();
			}
			return group;
		}

		/// <summary>
		/// The conditions under which the role's statement is written at each of its places in
		/// the code; the first is the role's own condition.
		/// </summary>
		public ConditionList Conditions
		{
			get { return new ConditionList(this, _conditions); }
		}

		/// <summary>Ascending or descending, for a variable whose properties hold SortHow.</summary>
		private string SortHowCode(Variable v)
		{
			VariableProperties vp = PropertiesOf(v);
			PropertyOptionList sortHow = vp != null ? vp.GetPropertyOptionList("SortHow") : null;
			if (sortHow == null || sortHow.Value == null)
				return string.Empty;
			string code = sortHow.Value.GARRETRACode();
			return code.Length > 0 ? code + " " : string.Empty;
		}

		/// <summary>True when the column fits the role's type and sits in no enabled role that this role excludes or that excludes it.</summary>
		public bool Accepts(Variable variable)
		{
			if (_prohibitedVariables.Contains(variable))
				return false;
			foreach (Role other in Model.State.Roles)
				if (other.Enabled && other.Variables.Contains(variable.Name) && (Excludes(other) || other.Excludes(this)))
					return false;
			switch (_type)
			{
				case RoleTypes.Numeric:
				case RoleTypes.ReverseContinuous:
				case RoleTypes.DISCRETE_NUMERIC:
					return variable.IsNumeric;
				case RoleTypes.Character:
					return !variable.IsNumeric;
				case RoleTypes.DateTime:
					return variable.Class == Variable.VariableClasses.DateTime || variable.Class == Variable.VariableClasses.Time;
			}
			return true;
		}

		private string VariableCode(Variable v)
		{
			return VariableCode(v, _includePropertiesCode);
		}

		private string VariableCode(Variable v, bool withProperties)
		{
			string name = _useAlternateVarName && v.AlternateName.Length > 0 ? Variable.NameLiteral(v.AlternateName) : v.CodeStringForStatement;
			if (_useSortHow)
				name = SortHowCode(v) + name;
			if (withProperties)
			{
				PropertyGroup group = PropertiesOf(v);
				if (group != null)
					name += group.GARRETRACode();
			}
			return name;
		}

		/// <summary>The names of the variables, separated by spaces (commas for SQL).</summary>
		public string VariableString
		{
			get
			{
				StringBuilder s = new StringBuilder();
				foreach (Variable v in _variables)
				{
					if (_suppressWithoutProperties && (PropertiesOf(v) == null || PropertiesOf(v).GARRETRACode().Length == 0))
						continue;
					s.Append(s.Length > 0 ? (_codeForSQL ? ", " : " ") : "").Append(VariableCode(v));
				}
				return s.ToString();
			}
		}

		/// <summary>The names with DESCENDING before those sorted that way, as PROC SORT wants them.</summary>
		public string SortVariableString
		{
			get
			{
				StringBuilder s = new StringBuilder();
				foreach (Variable v in _variables)
					if (v.Class != Variable.VariableClasses.Pseudo)	// made by the task after the sort
						s.Append(s.Length > 0 ? " " : "").Append(SortHowCode(v)).Append(v.CodeStringForStatement);
				return s.ToString();
			}
		}

		/// <summary>The user's code of the custom code piece of that name, after a blank; or nothing.</summary>
		private string UserCode(string piece)
		{
			CustomCodePiece cc = Model != null && Model.State.CustomCode.Contains(piece + Name) ? Model.State.CustomCode[piece + Name] : null;
			return cc != null && cc.UserCode.Trim().Length > 0 ? " " + cc.UserCode.Trim() : string.Empty;
		}

		private string Statement(string names)
		{
			return Statement(names, string.Empty);
		}

		/// <summary>
		/// The statement: the names, the user's code (CC_Role_), then after the slash the options
		/// and the user's options (CC_RoleInOptions_).
		/// </summary>
		private string Statement(string names, string options)
		{
			StringBuilder code = new StringBuilder();
			code.Append('\t', Math.Max(0, _tabCount));
			code.Append(GARRETRAOption);
			code.Append(_showEquals ? "=" : " ");
			code.Append(names);
			code.Append(UserCode("CC_Role_"));
			if (_appendSlash)
				code.Append(" /");
			if (options.Length > 0)
				code.Append('\t').Append(options);
			code.Append(UserCode("CC_RoleInOptions_"));
			if (_appendSemicolon)
				code.Append(";");
			if (_appendCRLF)
				code.Append("\r\n");
			return code.ToString();
		}

		/// <summary>The role's statement, or nothing when it has no variables or its condition fails.</summary>
		public string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			return StatementCode();
		}

		private string StatementCode()
		{
			if (_variables.Count == 0)
				return string.Empty;
			// Options after the slash belong to each variable: a statement per variable then (its
			// properties' code goes there, not after its name).
			bool options = _appendSlash && _variablePropertiesType != null;
			if (!_oneStatementPerVariable && !options)
				return VariableString.Length > 0 ? Statement(VariableString) : string.Empty;
			StringBuilder code = new StringBuilder();
			foreach (Variable v in _variables)
				code.Append(Statement(VariableCode(v, _includePropertiesCode && !options), options ? PropertiesOf(v).GARRETRACode().Trim() : string.Empty));
			return code.ToString();
		}

		public string GARRETRACode(TaskModel model)
		{
			return GARRETRACode();
		}

		/// <summary>
		/// The statement at the place whose condition has that index: that condition alone decides
		/// (a later step can use the role while the first does not run).
		/// </summary>
		public string GARRETRACode(TaskModel model, int conditionIndex)
		{
			if (!Conditions[conditionIndex].Value)
				return string.Empty;
			return StatementCode();
		}

		public override string ValueAsString
		{
			get { return VariableString; }
		}
	}


	public struct ConditionList
	{
		private Role		_role;
		private ArrayList	_list;

		internal ConditionList(Role role, ArrayList list)
		{
			_role = role;
			_list = list;
		}

		public Condition this[int index]
		{
			get
			{
				if (index == 0)
					return _role.Condition;
				while (_list.Count < index)
					_list.Add(new Condition(_role));
				return (Condition)_list[index - 1];
			}
		}
	}


	public struct VariablePropertiesList
	{
		private Role _role;

		internal VariablePropertiesList(Role role)
		{
			_role = role;
		}

		public VariableProperties this[int index]
		{
			get { return _role.PropertiesOf(_role.Variables[index]); }
		}

		public VariableProperties this[string name]
		{
			get { return _role.PropertiesOf(_role.Variables[name]); }
		}

		/// <summary>One per variable of the role.</summary>
		public int Count
		{
			get { return _role.Variables.Count; }
		}
	}


	/// <summary>
	/// The properties that each variable of a role gets (its class is the role's
	/// VariablePropertiesType); their code follows the variable's name.
	/// </summary>
	public class VariableProperties : PropertyGroup
	{
		private bool	_showParenthesis = false;

		public VariableProperties(string name, string varName, TaskModel model) : base(name, model)
		{
		}

		/// <summary>Writes the code in parentheses.</summary>
		public bool ShowParenthesis
		{
			get { return _showParenthesis; }
			set { _showParenthesis = value; }
		}

		/// <summary>The members' code separated by blanks; a group's after "=" when it shows equals (name=values).</summary>
		private static string Join(PropertyCollection props)
		{
			StringBuilder code = new StringBuilder();
			foreach (Property p in props)
			{
				PropertyGroup group = p as PropertyGroup;
				string c = group != null ? (group.Enabled ? Join(group.Properties) : string.Empty) : p.GARRETRACode().Trim();
				if (c.Length > 0 && group != null && group.ShowEquals)
					c = "=" + c;
				if (c.Length == 0)
					continue;
				if (code.Length > 0 && c[0] != '=')
					code.Append(' ');
				code.Append(c);
			}
			return code.ToString();
		}

		public override string GARRETRACode()
		{
			string code = Enabled ? Join(Properties) : string.Empty;
			if (code.Length == 0)
				return string.Empty;
			if (_showParenthesis)
				return "(" + code + ")";
			return code[0] == '=' ? code : " " + code;
		}

		/// <summary>
		/// Properties a role control fills get one set of choices per set saved, whose like-named
		/// members are read in turn.
		/// </summary>
		public override void ReadXmlState(XmlNode node)
		{
			SmartControls.IRoleControlVariableProperties filled = this as SmartControls.IRoleControlVariableProperties;
			if (filled == null || node.SelectSingleNode("Property") == null)
			{
				base.ReadXmlState(node);
				return;
			}
			Properties.Clear();
			ArrayList read = new ArrayList();
			foreach (XmlNode child in node.SelectNodes("Property"))
			{
				if (Unread(child.Attributes["Name"].Value, read) == null)
					filled.OnAdditionalVarAdded();
				Property p = Unread(child.Attributes["Name"].Value, read);
				if (p != null)
				{
					read.Add(p);
					p.ReadXmlState(child);
				}
			}
		}

		private Property Unread(string name, ArrayList read)
		{
			foreach (Property p in Properties)
				if (p.Name == name && !read.Contains(p))
					return p;
			return null;
		}
	}


	/// <summary>
	/// The properties of a BY variable: its sort order (SortHow), written before its name.
	/// </summary>
	public class ByVariableProperties : VariableProperties
	{
		public ByVariableProperties(string name, string varName, TaskModel model) : base(name, varName, model)
		{
			PropertyOptionList sortHow = new PropertyOptionList("SortHow", this);
			sortHow.Description.ID = new ResourceID("ByProperties.SortHow", TaskModel.TranslateSDK);
			sortHow.Options.Add("Ascending", "", new ResourceID("ByProperties.Ascending", TaskModel.TranslateSDK));
			sortHow.Options.Add("Descending", "DESCENDING", new ResourceID("ByProperties.Descending", TaskModel.TranslateSDK));
			sortHow.Value = sortHow.Options["Ascending"];
			Properties.Add(sortHow);
		}

		/// <summary>None here: the role writes the sort order before the name.</summary>
		public override string GARRETRACode()
		{
			return string.Empty;
		}
	}


	/// <summary>
	/// The options of a classification variable: the order of its levels (SortBy, SortHow),
	/// whether missing values form a level, and multilabel formats.
	/// </summary>
	public class ClassVariableProperties : VariableProperties
	{
		public ClassVariableProperties(string name, string varName, TaskModel model) : base(name, varName, model)
		{
			PropertyOptionList sortBy = new PropertyOptionList("SortBy", this);
			sortBy.Description.ID = new ResourceID("ClassProperties.SortBy", TaskModel.TranslateSDK);
			sortBy.GARRETRAOption = "ORDER";
			sortBy.ShowGARRETRAOption = true;
			sortBy.ShowEquals = true;
			sortBy.Options.Add("Unformatted", "UNFORMATTED", new ResourceID("ClassProperties.Unformatted", TaskModel.TranslateSDK));
			sortBy.Options.Add("Formatted", "FORMATTED", new ResourceID("ClassProperties.Formatted", TaskModel.TranslateSDK));
			sortBy.Options.Add("Data", "DATA", new ResourceID("ClassProperties.Data", TaskModel.TranslateSDK));
			sortBy.Options.Add("Freq", "FREQ", new ResourceID("ClassProperties.Freq", TaskModel.TranslateSDK));
			sortBy.Value = sortBy.Options["Unformatted"];
			Properties.Add(sortBy);

			PropertyOptionList sortHow = new PropertyOptionList("SortHow", this);
			sortHow.Description.ID = new ResourceID("ByProperties.SortHow", TaskModel.TranslateSDK);
			// Ascending is the default of both the CLASS options and the sort (which has no such keyword).
			sortHow.Options.Add("Ascending", "", new ResourceID("ByProperties.Ascending", TaskModel.TranslateSDK));
			sortHow.Options.Add("Descending", "DESCENDING", new ResourceID("ByProperties.Descending", TaskModel.TranslateSDK));
			sortHow.Value = sortHow.Options["Ascending"];
			Properties.Add(sortHow);

			PropertyOptionList missing = new PropertyOptionList("MissingValues", this);
			missing.Description.ID = new ResourceID("ClassProperties.MissingValues", TaskModel.TranslateSDK);
			missing.Options.Add("Exclude", "", new ResourceID("ClassProperties.Exclude", TaskModel.TranslateSDK));
			missing.Options.Add("Include", "MISSING", new ResourceID("ClassProperties.Include", TaskModel.TranslateSDK));
			missing.Value = missing.Options["Exclude"];
			Properties.Add(missing);

			PropertyBool multiLabel = new PropertyBool("MultiLabelFormats", this);
			multiLabel.Description.ID = new ResourceID("ClassProperties.MultiLabelFormats", TaskModel.TranslateSDK);
			multiLabel.TrueCode = "MLF";
			Properties.Add(multiLabel);
		}
	}


	/// <summary>The roles of a task.</summary>
	public class RoleCollection : TaskStateObjectCollection
	{
		private DataItemTerm _dataItemName = DataItemTerm.Variable;

		public RoleCollection(TaskModel model) : base(model) {}

		public new Role this[int index]
		{
			get { return (Role)base[index]; }
		}

		public new Role this[string name]
		{
			get { return (Role)Find(name); }
		}

		/// <summary>What the views call a column. Spellings of one term share a value.</summary>
		public enum DataItemTerm
		{
			Variable = 0,
			Column,
			DataItem,
			DataitemMember = DataItem,
			Data
		}

		/// <summary>What the views call a column (a variable by default).</summary>
		public DataItemTerm DataItemName
		{
			get { return _dataItemName; }
			set { _dataItemName = value; }
		}

		/// <summary>The variables given to any role, each once, in the order of the roles.</summary>
		public VariableCollection AssignedVariables
		{
			get
			{
				VariableCollection assigned = new VariableCollection();
				foreach (Role role in this)
					foreach (Variable v in role.Variables)
						if (!assigned.Contains(v.Name))
							assigned.Add(v);
				return assigned;
			}
		}

		/// <summary>
		/// The FORMAT and LABEL statements for the task labels and formats given to variables used
		/// in the roles.
		/// </summary>
		public string FormatLabelCode()
		{
			return FormatLabelCodeWithPseudos(false);
		}

		public string FormatLabelCodeWithPseudos(bool includePseudos)
		{
			return FormatLabelCode(includePseudos, null);
		}

		/// <summary>The FORMAT and LABEL statements, the pseudo variables of the named role included.</summary>
		public string FormatLabelCodeWithPseudos(string roleName)
		{
			return FormatLabelCode(false, roleName);
		}

		private string FormatLabelCode(bool includePseudos, string pseudoRole)
		{
			StringBuilder formats = new StringBuilder();
			StringBuilder labels = new StringBuilder();
			ArrayList done = new ArrayList();
			foreach (Role r in this)
			{
				if (!r.Enabled)
					continue;
				foreach (Variable v in r.Variables)
				{
					if (done.Contains(v.Name) || (!includePseudos && r.Name != pseudoRole && v.Class == Variable.VariableClasses.Pseudo))
						continue;
					done.Add(v.Name);
					if (v.TaskFormat.Length > 0)
						formats.Append("\tFORMAT ").Append(v.CodeStringForStatement).Append(" ").Append(v.TaskFormat).Append(";\r\n");
					if (v.TaskLabel.Length > 0)
						labels.Append("\tLABEL ").Append(v.CodeStringForStatement).Append("=\"").Append(v.TaskLabel.Replace("\"", "\"\"")).Append("\";\r\n");
				}
			}
			return formats.ToString() + labels.ToString();
		}
	}
}
