using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>Names the member of a task model that a script reads when it reads the task itself.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GARRETRADefaultPropertyAttribute : Attribute
	{
		private string _name;

		public GARRETRADefaultPropertyAttribute(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}
	}

	/// <summary>
	/// The base of every task: it implements the add-in contract that the host talks to, builds
	/// the task's state through the Define* overrides when the host connects, saves and restores
	/// that state as XML, and gives the task the helpers its code generation uses.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public partial class TaskModel : AddInModel, ISASTaskAddIn, ISASTask, ISASTaskDataSink
	{
		/// <summary>The products a task needs. Spellings of one product share a value.</summary>
		[Flags]
		public enum GARRETRAProducts
		{
			None = 0,
			NONE = None,
			Base = 1,
			BASE = Base,
			BaseGARRETRA = Base,
			GARRETRA_Base = Base,
			GARRETRAProduct = Base,
			STAT = 2,
			STATISTICS = STAT,
			ProductSTAT = STAT,
			StatBase = STAT | Base,
			GRAPH = 4,
			Graph = GRAPH,
			GARRETRAGraph = GRAPH,
			StatGraph = STAT | GRAPH,
			ETS = 8,
			Ets = ETS,
			OR = 16,
			ProductQC = 32,
			EIS = 64
		}

		/// <summary>The group a task is listed under. Spellings of one group share a value.</summary>
		public enum TaskCategories
		{
			Transform = 0,
			Analysis,
			Analyze = Analysis,
			ANALYSIS_C = Analysis,
			DataAnalysis = Analysis,
			ANLYSCAT_AnlyBAYES = Analysis,
			Statistics,
			Summary,
			Linear,
			ID_ANALYSIS_REGRESSION = Linear,
			Multivariate,
			Forecasting,
			Charts,
			Graphs = Charts,
			GraphBar = Charts,
			TaskMisc
		}

		private static TaskResourceManager _translateSDK = TaskResourceManager.GetResourceManager("GARRETRA.EG.Tasks.TaskSDK.Translate", typeof(TaskModel).Assembly);

		protected TaskState		_state;
		protected InputData		_currentInputData = new InputData();
		protected TaskViewCollection _views = new TaskViewCollection();
		private TaskData		_activeData;
		private bool			_connected = false;
		private bool			_viewsDefined = false;
		private bool			_migrating = false;
		private bool			_generateMacroCode = false;
		private int				_conditionsSuspended = 0;
		private string			_pendingXmlState;
		private System.Resources.ResourceManager _taskInfoResourceMgr;
		private ViewType[]		_viewTypes = new ViewType[] { ViewType.Task };

		private string			_addInDescriptionKey;
		private string			_friendlyNameKey;
		private string			_taskNameKey;
		private string			_taskDescriptionKey;
		private string			_procsUsedKey;
		private string			_wizardNameKey;
		private TaskCategories	_taskCategoryID = TaskCategories.Analysis;
		private GARRETRAProducts _productsRequired = GARRETRAProducts.Base;
		private GARRETRAProducts _productsOptional = GARRETRAProducts.None;
		private bool			_preserveDatasetType = false;

		/// <summary>Raised when any object of the state changes (views refresh on it).</summary>
		public event StateChangedEventHandler StateChanged;

		public TaskModel()
		{
			_activeData = new TaskData(this);
			_state = new TaskState(this);
			TaskTypeValue = ShowType.Wizard;
			StandardCategoryValue = true;
			IconAssemblyValue = GetType().Assembly.GetName().Name;
		}

		//================================================================
		//	Resources
		//================================================================

		/// <summary>The task's translatable strings.</summary>
		public virtual TaskResourceManager Translatable
		{
			get { return null; }
		}

		/// <summary>The task's strings that are not translated (code pieces).</summary>
		public virtual TaskResourceManager NonTranslatable
		{
			get { return null; }
		}

		/// <summary>The strings of the task framework itself.</summary>
		public static TaskResourceManager TranslateSDK
		{
			get { return _translateSDK; }
		}

		/// <summary>The table the TaskInfo keys are looked up in (the task's Translatable by default).</summary>
		public System.Resources.ResourceManager TaskInfoResourceMgr
		{
			get { return _taskInfoResourceMgr != null ? _taskInfoResourceMgr : Translatable; }
			set { _taskInfoResourceMgr = value; }
		}

		/// <summary>A string of the task's Translatable table.</summary>
		public string TaskString(string key)
		{
			return Translatable != null ? Translatable.GetString(key) : key;
		}

		private string Info(string key)
		{
			if (key == null)
				return string.Empty;
			System.Resources.ResourceManager rm = TaskInfoResourceMgr;
			string value = rm != null ? rm.GetString(key) : null;
			return value != null ? value : key;
		}

		//================================================================
		//	Registration (set in the task's constructor)
		//================================================================

		protected string _AddInName
		{
			get { return AddInNameValue; }
			set { AddInNameValue = value; }
		}

		protected string AddInDescriptionKey
		{
			get { return _addInDescriptionKey; }
			set { _addInDescriptionKey = value; AddInDescriptionValue = Info(value); }
		}

		protected string FriendlyNameKey
		{
			get { return _friendlyNameKey; }
			set { _friendlyNameKey = value; FriendlyNameValue = Info(value); }
		}

		protected string TaskNameKey
		{
			get { return _taskNameKey; }
			set { _taskNameKey = value; TaskNameValue = Info(value); }
		}

		protected string TaskDescriptionKey
		{
			get { return _taskDescriptionKey; }
			set { _taskDescriptionKey = value; TaskDescriptionValue = Info(value); WhatIsDescriptionValue = TaskDescriptionValue; }
		}

		protected string ProcsUsedKey
		{
			get { return _procsUsedKey; }
			set { _procsUsedKey = value; ProcsUsedValue = Info(value); }
		}

		protected string WizardNameKey
		{
			get { return _wizardNameKey; }
			set { _wizardNameKey = value; }
		}

		/// <summary>The caption of the task's wizard (its friendly name when it has none of its own).</summary>
		public string WizardName
		{
			get { return _wizardNameKey != null ? Info(_wizardNameKey) : FriendlyName; }
		}

		protected string _CLSID
		{
			get { return ClsidValue; }
			set { ClsidValue = value; }
		}

		protected TaskCategories _TaskCategoryID
		{
			get { return _taskCategoryID; }
			set
			{
				_taskCategoryID = value;
				TaskCategoryValue = TranslateSDK.GetString("TaskCategory." + value.ToString());
			}
		}

		protected GARRETRAProducts _ProductsRequired
		{
			get { return _productsRequired; }
			set { _productsRequired = value; ProductsRequiredValue = ProductNames(value); }
		}

		protected GARRETRAProducts _ProductsOptional
		{
			get { return _productsOptional; }
			set { _productsOptional = value; ProductsOptionalValue = ProductNames(value); }
		}

		private static string ProductNames(GARRETRAProducts products)
		{
			GARRETRAProducts[] each = { GARRETRAProducts.Base, GARRETRAProducts.STAT, GARRETRAProducts.GRAPH, GARRETRAProducts.ETS, GARRETRAProducts.OR, GARRETRAProducts.ProductQC, GARRETRAProducts.EIS };
			string[] names = { "BASE", "STAT", "GRAPH", "ETS", "OR", "QC", "EIS" };
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < each.Length; i++)
				if ((products & each[i]) != 0)
					s.Append(s.Length > 0 ? ";" : "").Append(names[i]);
			return s.ToString();
		}

		protected bool _RequiresData
		{
			get { return RequiresDataValue; }
			set { RequiresDataValue = value; }
		}

		protected bool _GeneratesListOutput
		{
			get { return GeneratesListOutputValue; }
			set { GeneratesListOutputValue = value; }
		}

		protected int _MajorVersion
		{
			get { return MajorVersionValue; }
			set { MajorVersionValue = value; }
		}

		protected int _MinorVersion
		{
			get { return MinorVersionValue; }
			set { MinorVersionValue = value; }
		}

		protected int _NumericColsRequired
		{
			get { return NumericColsRequiredValue; }
			set { NumericColsRequiredValue = value; }
		}

		/// <summary>The kinds of view the task offers.</summary>
		protected ViewType[] _ViewTypes
		{
			get { return _viewTypes; }
			set { _viewTypes = value; }
		}

		/// <summary>Keeps the types of the output tables when a saved state is restored.</summary>
		public bool PreserveDatasetType
		{
			get { return _preserveDatasetType; }
			set { _preserveDatasetType = value; }
		}

		//================================================================
		//	State
		//================================================================

		public TaskState State
		{
			get { return _state; }
		}

		/// <summary>The data the host runs the task on.</summary>
		public new TaskData ActiveData
		{
			get { return _activeData; }
		}

		/// <summary>Which table each step of the code reads (see <see cref="InputData"/>).</summary>
		public InputData CurrentInputData
		{
			get { return _currentInputData; }
		}

		public TaskViewCollection Views
		{
			get { return _views; }
		}

		private static Utilities.TypeTable _typeTable = new Utilities.TypeTable();

		/// <summary>The template object (defaults) of each state object type, for writing only what differs.</summary>
		public Utilities.TypeTable TypeTable
		{
			get { return _typeTable; }
		}

		/// <summary>True while an old saved state is being converted.</summary>
		public bool MigratingTaskMode
		{
			get { return _migrating; }
		}

		/// <summary>True while code for a stored process is made: parameterized values become macro references.</summary>
		public bool GenerateMacroCode
		{
			get { return _generateMacroCode; }
			set { _generateMacroCode = value; }
		}

		public string AssignedServer
		{
			get { return Consumer != null ? Consumer.AssignedServer : string.Empty; }
		}

		/// <summary>The host the task is connected to (null before it connects).</summary>
		public ISASTaskConsumer Application
		{
			get { return Consumer; }
		}

		/// <summary>The host's default footnote, or empty.</summary>
		public string DefaultFootnote
		{
			get
			{
				if (Consumer == null)
					return string.Empty;
				object o = Consumer.Option(EnvironmentOption.DefaultFootnote);
				return o == null ? string.Empty : o.ToString();
			}
		}

		public PropertyBool GetPropertyBool(string name)					{ return State.Properties.GetPropertyBool(name); }
		public PropertyBool GetPropertyBool(PropertyGroup group, string name) { return group.GetPropertyBool(name); }
		public PropertyInt GetPropertyInt(string name)						{ return State.Properties.GetPropertyInt(name); }
		public PropertyDouble GetPropertyDouble(string name)				{ return State.Properties.GetPropertyDouble(name); }
		public PropertyDouble GetPropertyDouble(PropertyGroup group, string name) { return group.GetPropertyDouble(name); }
		public PropertyString GetPropertyString(string name)				{ return State.Properties.GetPropertyString(name); }
		public PropertyOptionList GetPropertyOptionList(string name)		{ return State.Properties.GetPropertyOptionList(name); }
		public PropertyGroup GetPropertyGroup(string name)					{ return State.Properties.GetPropertyGroup(name); }
		public PropertyCodeFragment GetPropertyCodeFragment(string name)	{ return State.Properties.GetPropertyCodeFragment(name); }
		public PropertyVardef GetPropertyVardef(string name)				{ return (PropertyVardef)State.Properties[name]; }
		public PropertyUserItemList GetPropertyUserItemList(string name)	{ return State.Properties.GetPropertyUserItemList(name); }
		public PropertyColor GetPropertyColor(string name)					{ return State.Properties.GetPropertyColor(name); }
		public PropertyConfidenceLevel GetPropertyConfidenceLevel(string name) { return State.Properties.GetPropertyConfidenceLevel(name); }
		public PropertyGLMEffects GetPropertyGLMEffects(string name)		{ return State.Properties.GetPropertyGLMEffects(name); }

		public bool GetPropertyBoolValue(string name)
		{
			return GetPropertyBool(name).Value;
		}

		public bool GetPropertyBoolValue(PropertyGroup group, string name)
		{
			return GetPropertyBool(group, name).Value;
		}

		public int GetPropertyIntValue(string name)
		{
			return GetPropertyInt(name).Value;
		}

		public Option GetPropertyOptionListValue(string name)
		{
			return GetPropertyOptionList(name).Value;
		}

		public Option GetPropertyOptionListOption(string name, string option)
		{
			return GetPropertyOptionList(name).Options[option];
		}

		//================================================================
		//	The Define* steps, run when the host connects
		//================================================================

		public virtual void DefineRoles() {}

		/// <summary>
		/// The framework's own properties: the BY role's variables get their sort order
		/// (SortHow); a time ID role gets the roles of the date parts a new time ID can be made
		/// from (off until that method is chosen). Tasks call it first.
		/// </summary>
		public virtual void DefineProperties()
		{
			Role by = State.Roles["RoleBY"];
			if (by != null && by.VariablePropertiesType == null)
			{
				by.VariablePropertiesType = typeof(ByVariableProperties);
				by.UseSortHow = true;
			}
			// False when the data is already in BY order: no sort is made (old states' "not sorted").
			if (by != null && State.Properties["ByRoleSort_PerformSort"] == null)
			{
				PropertyBool performSort = new PropertyBool("ByRoleSort_PerformSort", this);
				performSort.Value = true;
				State.Properties.Add(performSort);
			}
			if (State.Roles["RoleTimeID"] != null && State.Roles["RoleTimeID_Year"] == null)
			{
				foreach (string part in new string[] { "RoleTimeID_Year", "RoleTimeID_Month", "RoleTimeID_Day" })
				{
					Role r = new Role(part, this);
					r.Type = Role.RoleTypes.Numeric;
					r.MaxNumVars = 1;
					r.Condition.Expression = "false";
					if (State.Variables["NewTimeID"] != null)
						r.ProhibitedVariables.Add(State.Variables["NewTimeID"]);
					State.Roles.Add(r);
				}
			}
		}

		public virtual void DefineTitles() {}

		/// <summary>The framework's custom code places: before the task's code and after it, and in the roles' statements.</summary>
		public virtual void DefineCustomCode()
		{
			State.CustomCode.Add(new CustomCodePiece("Framework_BeforeTaskHousekeepingCode", this));
			State.CustomCode.Add(new CustomCodePiece("Framework_AfterTaskCode", this));
			// A role that allows custom code takes the user's code in its statement and in its options.
			foreach (Role r in State.Roles)
			{
				if (!r.AllowCustomCode)
					continue;
				State.CustomCode.Add(new CustomCodePiece("CC_Role_" + r.Name, this));
				State.CustomCode.Add(new CustomCodePiece("CC_RoleInOptions_" + r.Name, this));
			}
			// So does a property that allows it, after its code.
			foreach (Property p in State.Properties)
				if (p.AllowCustomCode && !State.CustomCode.Contains(p.CustomCodeName))
					State.CustomCode.Add(new CustomCodePiece(p.CustomCodeName, this));
		}

		public virtual void DefineInputDatasets() {}

		public virtual void DefineOutputDatasets() {}

		/// <summary>Slot 0 of the input is the active data.</summary>
		public virtual void DefineCurrentInputData()
		{
			_currentInputData.Clear();
			_currentInputData.Set(0, ActiveData);
		}

		public virtual void DefineStateObjectDependencies() {}

		public virtual void DefineViews() {}

		/// <summary>Whether the task needs the host's data to be read when it starts.</summary>
		public virtual bool InitializeData
		{
			get { return RequiresDataValue; }
		}

		/// <summary>
		/// Called when the host's active data changes: its columns join the state's variables, which
		/// tasks search when they fill a role by themselves.
		/// </summary>
		public virtual void ActiveDataHasChanged()
		{
			if (ActiveData.Exists)
				foreach (Variable v in ActiveData.Columns)
					State.Variables.Get(v.Name);
		}

		private void BuildState()
		{
			_state = new TaskState(this);
			_views.Clear();
			_viewsDefined = false;
			DefineRoles();
			DefineProperties();
			DefineTitles();
			DefineCustomCode();
			DefineInputDatasets();
			DefineOutputDatasets();
			DefineCurrentInputData();
			DefineStateObjectDependencies();
		}

		/// <summary>Defines the views on first use (they hold controls, made only when shown).</summary>
		public void EnsureViews()
		{
			if (!_viewsDefined)
			{
				_viewsDefined = true;
				DefineViews();
			}
		}

		//================================================================
		//	The add-in contract
		//================================================================

		/// <summary>
		/// Connects to the host and, the first time, builds the state through the Define* steps.
		/// Null (an old state being converted) builds the state with no host, or keeps the host
		/// already connected.
		/// </summary>
		public new bool Connect(ISASTaskConsumer consumer)
		{
			if (consumer != null || Consumer == null)
			{
				base.Connect(consumer);
				_activeData.Data = consumer != null ? consumer.ActiveData : null;
			}
			if (!_connected)
			{
				_connected = true;
				BuildState();
			}
			if (_activeData.Exists)
				ActiveDataHasChanged();
			if (_pendingXmlState != null)
			{
				string xml = _pendingXmlState;
				_pendingXmlState = null;
				XmlState = xml;
			}
			return true;
		}

		public override void ActiveDataChanged()
		{
			_activeData.Data = Consumer != null ? Consumer.ActiveData : null;
			ActiveDataHasChanged();
		}

		/// <summary>The host has made the distinct values of a column (see Variable.GenerateDiscreteValues).</summary>
		public override void DiscreteComplete(string ColumnName)
		{
			Variable v = State.Variables[ColumnName];
			if (v == null)
				v = ActiveData.Columns[ColumnName];
			ISASTaskDataAccessor accessor = ActiveData.Accessor;
			if (v != null && accessor != null)
				v.DiscreteComplete(accessor.ColumnInfoByName(ColumnName));
		}

		public override string GarretraCode
		{
			get { return GARRETRACode(); }
		}

		/// <summary>The task's program. Tasks override it.</summary>
		public virtual string GARRETRACode()
		{
			return string.Empty;
		}

		/// <summary>A task's own result XML (none by default).</summary>
		public virtual string GARRETRAXmlResult()
		{
			return string.Empty;
		}

		/// <summary>
		/// Whether the code can run: each role holds at least its MinNumVars variables.
		/// </summary>
		public virtual void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			isValid = true;
			reason = string.Empty;
			foreach (Role r in State.Roles)
			{
				if (r.Enabled && r.Variables.Count < r.MinNumVars)
				{
					isValid = false;
					reason = string.Format(TranslateSDK.GetString("Validity.RoleNeedsVariables"), r.Label, r.MinNumVars);
					return;
				}
			}
		}

		/// <summary>The output tables that the task writes this time (their condition holds).</summary>
		private ArrayList DeclaredOutputs()
		{
			ArrayList list = new ArrayList();
			foreach (Dataset ds in State.OutputData)
				if (ds.DatasetType == Dataset.DatasetTypes.Output && ds.Exists && !ds.Skipped)
					list.Add(ds);
			return list;
		}

		public override int OutputDataCount
		{
			get { return DeclaredOutputs().Count; }
		}

		public override OutputData OutputDataInfo(int Index, out string Source, out string Label)
		{
			ArrayList list = DeclaredOutputs();
			if (Index < 0 || Index >= list.Count)
			{
				Source = null;
				Label = null;
				return OutputData.Unknown;
			}
			Dataset ds = (Dataset)list[Index];
			Source = ds.ShortName;
			Label = ds.Description.Value;
			return OutputData.Libref;
		}

		/// <summary>Opens the task's dialog (its first view's panels) over the owner.</summary>
		public override ShowResult Show(IWin32Window Owner)
		{
			EnsureViews();
			if (_views.Count == 0)
				return ShowResult.RunNow;
			CancelEventArgs e = new CancelEventArgs();
			OnViewOpening(e);
			if (e.Cancel)
				return ShowResult.Canceled;
			TaskWizard wizard = _views.ActiveView.Wizard;
			if (wizard != null)
			{
				wizard.Model = this;
				DialogResult shown = Owner != null ? wizard.ShowDialog(Owner) : wizard.ShowDialog();
				return shown == DialogResult.OK ? ShowResult.RunNow : ShowResult.Canceled;
			}
			using (TaskDialog dialog = new TaskDialog(this, _views.ActiveView))
			{
				DialogResult result = Owner != null ? dialog.ShowDialog(Owner) : dialog.ShowDialog();
				return result == DialogResult.OK ? ShowResult.RunNow : ShowResult.Canceled;
			}
		}

		/// <summary>Called before the dialog opens; setting Cancel keeps it shut.</summary>
		public virtual void OnViewOpening(CancelEventArgs e) {}

		//================================================================
		//	Saved state
		//================================================================

		/// <summary>The whole state as XML; setting it restores the state.</summary>
		public override string XmlState
		{
			get
			{
				StringWriter text = new StringWriter();
				XmlTextWriter xml = new XmlTextWriter(text);
				xml.Formatting = Formatting.Indented;
				State.WriteXml(xml, TaskState.XmlMajorVersion, TaskState.XmlMinorVersion);
				xml.Flush();
				return text.ToString();
			}
			set
			{
				if (!_connected)
				{
					_pendingXmlState = value;
					return;
				}
				if (value == null || value.Trim().Length == 0)
					return;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				State.ReadXml(doc.DocumentElement);
				OnXmlStateChanged(EventArgs.Empty);
			}
		}

		/// <summary>Called after a saved state was restored.</summary>
		protected virtual void OnXmlStateChanged(EventArgs e)
		{
			RaiseStateChanged(new StateChangedEventArgs(null, EventTypes.ETYPE_XMLSTATECHANGED));
		}

		//================================================================
		//	Events
		//================================================================

		internal void OnStateObjectChanged(TaskStateObject source, StateChangedEventArgs e)
		{
			RaiseStateChanged(e);
		}

		private void RaiseStateChanged(StateChangedEventArgs e)
		{
			if (_conditionsSuspended == 0 && StateChanged != null)
				StateChanged(this, e);
		}

		/// <summary>Holds back the state-changed notices (views refresh once at ResumeConditions).</summary>
		public void SuspendConditions()
		{
			_conditionsSuspended++;
		}

		public void ResumeConditions()
		{
			if (_conditionsSuspended > 0 && --_conditionsSuspended == 0)
				RaiseStateChanged(new StateChangedEventArgs(null, EventTypes.Refresh));
		}

		/// <summary>Asks the views to show the code again.</summary>
		public void ForceCodeWindowRefresh()
		{
			RaiseStateChanged(new StateChangedEventArgs(null, EventTypes.Refresh));
		}

		//================================================================
		//	Code helpers
		//================================================================

		/// <summary>A comment block of the text.</summary>
		public string CommentBlock(string text)
		{
			StringBuilder code = new StringBuilder();
			code.Append("/* -------------------------------------------------------------------\r\n");
			foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
				code.Append("   ").Append(line).Append("\r\n");
			code.Append("   ------------------------------------------------------------------- */\r\n");
			return code.ToString();
		}

		/// <summary>
		/// The head of the task's code: a comment naming the task and its data, then the user's
		/// code for before the task.
		/// </summary>
		public string TaskCodeStart()
		{
			foreach (Dataset ds in State.OutputData)
				ds.Skipped = false;
			StringBuilder code = new StringBuilder();
			code.Append(CommentBlock(string.Format(TranslateSDK.GetString("Code.TaskStart"), FriendlyName, ActiveData.Exists ? ActiveData.ShortName : string.Empty, AssignedServer)));
			CustomCodePiece before = State.CustomCode["Framework_BeforeTaskHousekeepingCode"];
			if (before != null)
				code.Append(before.Code);
			return code.ToString();
		}

		/// <summary>The end of the task's code: the user's code for after the task, then a closing comment.</summary>
		public virtual string TaskCodeEnd()
		{
			StringBuilder code = new StringBuilder();
			CustomCodePiece after = State.CustomCode["Framework_AfterTaskCode"];
			if (after != null)
				code.Append(after.Code);
			code.Append("\r\n").Append(CommentBlock(TranslateSDK.GetString("Code.TaskEnd")));
			return code.ToString();
		}

		public string SortByVariables(InputData input, TaskDataset output)
		{
			return SortByVariables(input, output, null);
		}

		/// <summary>
		/// A PROC SORT of the current input into the output table by the BY role (and then the
		/// extra role's variables), or nothing when there is no BY variable or ByRoleSort_PerformSort
		/// is off; then the sorted table does not exist and the input passes on under its name.
		/// </summary>
		public string SortByVariables(InputData input, TaskDataset output, Role extra)
		{
			Role by = State.Roles["RoleBY"];
			string names = by != null && by.Enabled ? by.SortVariableString : string.Empty;
			if (extra != null && extra.Variables.Count > 0)
				names = (names + " " + extra.SortVariableString).Trim();
			PropertyBool performSort = State.Properties["ByRoleSort_PerformSort"] as PropertyBool;
			if (performSort != null && !performSort.Value)
				names = string.Empty;
			if (names.Length == 0 || output == null)
			{
				if (output != null)
				{
					output.Skipped = true;
					output.PassedOn = input.Current;
				}
				return string.Empty;
			}
			output.Skipped = false;
			StringBuilder code = new StringBuilder();
			code.Append("\r\n");
			code.Append(CommentBlock(TranslateSDK.GetString("Code.SortComment")));
			code.Append("PROC SORT\r\n");
			code.Append("\tDATA=").Append(input.GARRETRACode(true)).Append("\r\n");
			code.Append("\tOUT=").Append(output.ShortName).Append("\r\n");
			code.Append("\t;\r\n");
			code.Append("\tBY ").Append(names).Append(";\r\n");
			code.Append("RUN;\r\n");
			return code.ToString();
		}
	}
}
