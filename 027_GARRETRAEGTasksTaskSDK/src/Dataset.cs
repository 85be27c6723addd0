using System;
using System.Collections;
using System.Text;
using System.Xml;

using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A table that a task reads or writes: server, libref and member, its columns, and how its
	/// name and options go into code.
	/// </summary>
	public class TaskDataset : TaskStateObject
	{
		private string		_server = string.Empty;
		private string		_libref = "WORK";
		private string		_member;
		private string		_rootName = string.Empty;
		private bool		_autoName = false;
		private string		_option;
		private bool		_showLabel = false;
		private string		_options = string.Empty;
		private bool		_containsUnusedVarsFromInput = false;
		private bool		_unusedVarsNeeded = false;
		private int			_tabCount = 1;
		private bool		_appendSemicolon = false;
		private bool		_parameterizable = true;
		private string		_typeOfData = string.Empty;
		internal bool		Skipped = false;
		/// <summary>While Skipped, the table that passes on in its place.</summary>
		internal TaskDataset	PassedOn;
		protected ColumnCollection _columns;

		public TaskDataset(string name, TaskModel model) : base(name, model)
		{
			_columns = new ColumnCollection(this);
		}

		public virtual string Server
		{
			get { return _server; }
			set { _server = value == null ? string.Empty : value; }
		}

		public virtual string Libref
		{
			get { return _libref; }
			set { _libref = value == null ? string.Empty : value; }
		}

		/// <summary>The member name: the one set, or else one formed from RootName.</summary>
		public virtual string Member
		{
			get
			{
				if (_member != null && _member.Length > 0)
					return _member;
				return _rootName.Length > 32 ? _rootName.Substring(0, 32) : _rootName;
			}
			set { _member = value; }
		}

		/// <summary>The stem of the name the task forms for the table.</summary>
		public string RootName
		{
			get { return _rootName; }
			set { _rootName = value == null ? string.Empty : value; }
		}

		/// <summary>True when the task names the table (from RootName) unless a member is set.</summary>
		public bool AutoName
		{
			get { return _autoName; }
			set { _autoName = value; }
		}

		/// <summary>The option keyword the table is written after (OUT, OUTSTAT...).</summary>
		public string GARRETRAOption
		{
			get { return _option; }
			set { _option = value; }
		}

		/// <summary>Writes LABEL="description" among the table's options.</summary>
		public bool ShowLabel
		{
			get { return _showLabel; }
			set { _showLabel = value; }
		}

		/// <summary>More data set options, written in the parentheses after the name.</summary>
		public string Options
		{
			get { return _options; }
			set { _options = value == null ? string.Empty : value; }
		}

		public bool ContainsUnusedVarsFromInput
		{
			get { return _containsUnusedVarsFromInput; }
			set { _containsUnusedVarsFromInput = value; }
		}

		public bool UnusedVarsNeeded
		{
			get { return _unusedVarsNeeded; }
			set { _unusedVarsNeeded = value; }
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

		public bool Parameterizable
		{
			get { return _parameterizable; }
			set { _parameterizable = value; }
		}

		public ColumnCollection Columns
		{
			get { return _columns; }
		}

		/// <summary>True when the table is there: an output table exists while its condition holds.</summary>
		public virtual bool Exists
		{
			get { return Enabled; }
		}

		/// <summary>The special type of the data (CORR, COV...), or empty.</summary>
		public string TypeOfData
		{
			get { return _typeOfData; }
			set { _typeOfData = value == null ? string.Empty : value; }
		}

		public bool TypeIs(string type)
		{
			return string.Compare(TypeOfData, type, true) == 0;
		}

		public virtual string FilePath
		{
			get { return string.Empty; }
		}

		/// <summary>LIBREF.MEMBER, or the member alone when there is no libref.</summary>
		public virtual string ShortName
		{
			get
			{
				if (Skipped && PassedOn != null)
					return PassedOn.ShortName;
				string member = Variable.NameLiteral(Member);
				return Libref.Length > 0 ? Libref + "." + member : member;
			}
		}

		public string ShortNameWithOptions
		{
			get
			{
				StringBuilder options = new StringBuilder();
				if (_showLabel && !Description.IsEmpty)
					options.Append("LABEL=\"").Append(Description.Value.Replace("\"", "\"\"")).Append("\"");
				if (_options.Length > 0)
					options.Append(options.Length > 0 ? " " : "").Append(_options);
				return options.Length > 0 ? ShortName + "(" + options + ")" : ShortName;
			}
		}

		/// <summary><c>OPTION=name(options)</c> for an output table that exists; else nothing.</summary>
		public virtual string GARRETRACode()
		{
			if (!Exists)
				return string.Empty;
			StringBuilder code = new StringBuilder();
			code.Append('\t', Math.Max(0, _tabCount));
			if (_option != null && _option.Length > 0)
				code.Append(_option).Append("=");
			code.Append(ShortNameWithOptions);
			if (_appendSemicolon)
				code.Append(";");
			code.Append("\r\n");
			return code.ToString();
		}

		public override string ValueAsString
		{
			get { return ShortName; }
		}

		internal void WriteXmlState(XmlTextWriter xml)
		{
			xml.WriteAttributeString("Server", _server);
			xml.WriteAttributeString("Libref", _libref);
			if (_member != null)
				xml.WriteAttributeString("Member", _member);
			xml.WriteAttributeString("AutoName", _autoName ? "true" : "false");
		}

		internal void ReadXmlState(XmlNode node)
		{
			if (node.Attributes["Server"] != null)
				_server = node.Attributes["Server"].Value;
			if (node.Attributes["Libref"] != null)
				_libref = node.Attributes["Libref"].Value;
			_member = node.Attributes["Member"] != null ? node.Attributes["Member"].Value : null;
			if (node.Attributes["AutoName"] != null)
				_autoName = node.Attributes["AutoName"].Value == "true";
		}

		public override string ToString()
		{
			return ShortName;
		}
	}


	/// <summary>A table that the task defines (an output, a temporary table, extra input).</summary>
	public class Dataset : TaskDataset
	{
		/// <summary>What a table is for. Spellings of one kind share a value.</summary>
		public enum DatasetTypes
		{
			/// <summary>A result the user keeps; named in the output library.</summary>
			Output = 0,
			List = Output,
			Results = Output,
			ResultsSavable = Output,
			Regular = Output,
			Data = Output,
			User = Output,
			Permanent = Output,
			PermTable = Output,
			OutputWithInput = Output,
			/// <summary>A work table the task uses on its way (a table's type unless the task sets one).</summary>
			Temporary = 1,
			AnalysisFile = Temporary,
			SingleDataset = Temporary,
			TempTable = Temporary,
			File = Temporary,
			Work = Temporary,
			WorkTemporary = Temporary,
			CommonTempTable = Temporary,
			FullTempDataset = Temporary
		}

		/// <summary>Input states named by some tasks.</summary>
		public sealed class States
		{
			private States() {}
			public const int BeforeProc = 0;
			public const int AfterProc = 1;
		}

		/// <summary>Input states named by some tasks.</summary>
		public sealed class State
		{
			private State() {}
			public const int AllVariables = 0;
			public const int Subsetted = 1;
		}

		/// <summary>Input states named by some tasks.</summary>
		public sealed class CodeTypes
		{
			private CodeTypes() {}
			public const int Source = 0;
		}

		private DatasetTypes _type = DatasetTypes.Temporary;

		public Dataset(string name, TaskModel model) : base(name, model) {}

		public DatasetTypes DatasetType
		{
			get { return _type; }
			set { _type = value; }
		}
	}


	/// <summary>
	/// The active data: the table the host runs the task on, read through the host's
	/// ISASTaskData.
	/// </summary>
	public class TaskData : TaskDataset
	{
		private ISASTaskData _data;

		public TaskData(TaskModel model) : base("ActiveData", model) {}

		/// <summary>The active data as a table a task names in its code (the same server, library and member).</summary>
		public static implicit operator Dataset(TaskData data)
		{
			if (data == null)
				return null;
			Dataset table = new Dataset(data.Name, data.Model);
			table.Server = data.Server;
			table.Libref = data.Libref;
			table.Member = data.Member;
			return table;
		}

		internal ISASTaskData Data
		{
			get { return _data; }
			set
			{
				_data = value;
				_columns = new ColumnCollection(this);
			}
		}

		public ISASTaskDataAccessor Accessor
		{
			get { return _data != null ? _data.Accessor : null; }
		}

		public override bool Exists
		{
			get { return _data != null; }
		}

		public override string Server
		{
			get { return _data != null && _data.Server != null ? _data.Server : string.Empty; }
			set {}
		}

		public override string Libref
		{
			get { return _data != null && _data.Library != null ? _data.Library : string.Empty; }
			set {}
		}

		public override string Member
		{
			get { return _data != null && _data.Member != null ? _data.Member : string.Empty; }
			set {}
		}

		public override string FilePath
		{
			get { return _data != null && _data.File != null ? _data.File : string.Empty; }
		}

		public string Label
		{
			get { return _data != null && _data.Label != null ? _data.Label : string.Empty; }
		}

		/// <summary>Reads the columns of the data through the accessor.</summary>
		internal void LoadColumns(ColumnCollection columns)
		{
			ISASTaskDataAccessor accessor = Accessor;
			if (accessor == null || !accessor.Open())
				return;
			try
			{
				string[] names;
				accessor.ColumnNames(out names);
				foreach (string name in names)
				{
					ISASTaskDataColumn column = accessor.ColumnInfoByName(name);
					if (column != null)
						columns.AddColumn(new Variable(column, Model));
				}
			}
			finally
			{
				accessor.Close();
			}
		}
	}


	/// <summary>The columns of a table, as variables, looked up by name (case does not matter).</summary>
	public class ColumnCollection : IEnumerable
	{
		private TaskDataset	_owner;
		private ArrayList	_columns;

		public ColumnCollection(TaskDataset owner)
		{
			_owner = owner;
		}

		private ArrayList Columns
		{
			get
			{
				if (_columns == null)
				{
					_columns = new ArrayList();
					if (_owner is TaskData)
						((TaskData)_owner).LoadColumns(this);
				}
				return _columns;
			}
		}

		internal void AddColumn(Variable v)
		{
			Columns.Add(v);
		}

		public int Count
		{
			get { return Columns.Count; }
		}

		public Variable this[int index]
		{
			get { return (Variable)Columns[index]; }
		}

		/// <summary>The column of that name, or null.</summary>
		public Variable this[string name]
		{
			get
			{
				foreach (Variable v in Columns)
					if (string.Compare(v.Name, name, true) == 0)
						return v;
				// An old state is converted with no data: its columns are taken as named.
				if (_owner is TaskData && !_owner.Exists && _owner.Model != null && _owner.Model.MigratingTaskMode && name != null && name.Length > 0)
				{
					Variable column = new Variable(name, _owner.Model);
					column.Class = Variable.VariableClasses.Unknown;
					Columns.Add(column);
					return column;
				}
				return null;
			}
		}

		public bool Contains(string name)
		{
			return this[name] != null;
		}

		public IEnumerator GetEnumerator()
		{
			return Columns.GetEnumerator();
		}
	}


	public class DatasetCollection : TaskStateObjectCollection
	{
		public DatasetCollection(TaskModel model) : base(model) {}

		public new Dataset this[int index]
		{
			get { return (Dataset)base[index]; }
		}

		public new Dataset this[string name]
		{
			get { return (Dataset)Find(name); }
		}

		internal void WriteXmlState(XmlTextWriter xml)
		{
			foreach (Dataset ds in this)
			{
				xml.WriteStartElement("Dataset");
				xml.WriteAttributeString("Name", ds.Name);
				ds.WriteXmlState(xml);
				xml.WriteEndElement();
			}
		}

		internal void ReadXmlState(XmlNode node)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name != "Dataset")
					continue;
				Dataset ds = this[child.Attributes["Name"].Value];
				if (ds != null)
					ds.ReadXmlState(child);
			}
		}
	}


	/// <summary>The tables the task writes.</summary>
	public class OutputDataCollection : DatasetCollection
	{
		public OutputDataCollection(TaskModel model) : base(model) {}
	}


	/// <summary>
	/// The table each step of the generated code reads: slot 0 is the active data, the others
	/// are tables the task makes on its way. <c>State</c> says which slot the next step reads;
	/// a table that was not made this time (a sort that was not needed) passes on to the one
	/// before it.
	/// </summary>
	public class InputData
	{
		/// <summary>Slots named by some tasks.</summary>
		public sealed class States
		{
			private States() {}
			public const int ActiveData = 0;
			public const int CreatedData = 1;
		}

		public const int INPUT_1 = 0;
		public const int INPUT_2 = 1;
		public const int INPUT_3 = 2;
		public const int INPUT_4 = 3;
		public const int INPUT_5 = 4;
		public const int INPUT_6 = 5;

		private ArrayList	_slots = new ArrayList();
		private int			_state = 0;

		public void Set(int index, TaskDataset dataset)
		{
			while (_slots.Count <= index)
				_slots.Add(null);
			_slots[index] = dataset;
		}

		public void Clear()
		{
			_slots.Clear();
			_state = 0;
		}

		public int State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>The table the current state reads.</summary>
		public TaskDataset Current
		{
			get
			{
				for (int i = Math.Min(_state, _slots.Count - 1); i >= 0; i--)
				{
					TaskDataset ds = (TaskDataset)_slots[i];
					if (ds != null && !ds.Skipped && ds.Exists)
						return ds;
				}
				return null;
			}
		}

		public string GARRETRACode()
		{
			return GARRETRACode(false);
		}

		/// <summary>The name of the table the current state reads (with its options when asked).</summary>
		public string GARRETRACode(bool withOptions)
		{
			TaskDataset ds = Current;
			if (ds == null)
				return string.Empty;
			return withOptions && !(ds is TaskData) && ds.Options.Length > 0 ? ds.ShortName + "(" + ds.Options + ")" : ds.ShortName;
		}

		public override string ToString()
		{
			return GARRETRACode(false);
		}
	}

	/// <summary>Input states named by some tasks.</summary>
	public sealed class DataState
	{
		private DataState() {}
		public const int NoScoring = 0;
		public const int Scoring = 1;
	}

	/// <summary>Input states named by some tasks.</summary>
	public sealed class SortState
	{
		private SortState() {}
		public const int Unsorted = 0;
		public const int Sorted = 1;
	}
}
