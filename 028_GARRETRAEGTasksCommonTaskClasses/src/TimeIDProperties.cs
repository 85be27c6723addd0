using System;
using System.Globalization;
using System.Text;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// The properties of a time series task's time ID (the variable of the role "RoleTimeID").
	/// When the task makes a new time ID (the role holds a pseudo variable), its name is
	/// PropTimeIDName and PropTimeIDMethod says how it is made:
	/// <list type="bullet">
	/// <item>STARTING_DATE: from a start date (PropStartingGroup.PropTimeIDDate, PropTimeIDTime) and
	/// an interval (PropTimeIDInterval), one interval per observation; PropStartingGroupCode writes
	/// the DATA step;</item>
	/// <item>EXISTING_DATE: from date parts in the roles RoleTimeID_Year, _Month and _Day
	/// (PropExistingGroup.PropTimeIDDateParts), periodic or not (PropPeriodic) with the interval
	/// PropTimeIDDateInterval; PropExistingGroupCode writes the DATA step.</item>
	/// </list>
	/// </summary>
	public class TimeIDProperties : VariableProperties
	{
		/// <summary>Interval options: their names and the interval of the language.</summary>
		private static readonly string[,] Intervals = {
			{ "YEARLY", "YEAR" }, { "SEMIANNUAL", "SEMIYEAR" }, { "QUARTERLY", "QTR" }, { "MONTHLY", "MONTH" },
			{ "1_AND_16", "SEMIMONTH" }, { "1_11_AND_21", "TENDAY" }, { "WEEKLY", "WEEK" }, { "DAILY_NOWEEKEND", "WEEKDAY" },
			{ "DAILY", "DAY" }, { "HOURLY", "HOUR" }, { "MINUTE", "MINUTE" }, { "SECOND", "SECOND" }, { "NUM_UNITS", "" } };

		private StateChangedEventHandler _methodChanged;

		public TimeIDProperties(string name, string varName, TaskModel model) : base(name, varName, model)
		{
			PropertyString timeIDName = new PropertyString("PropTimeIDName", this);
			timeIDName.Description.ID = new ResourceID("TimeID.Name", PlotsPropertyGroup.Translate);
			timeIDName.Value = "Date";
			timeIDName.SuppressCode = true;
			Properties.Add(timeIDName);

			PropertyOptionList method = new PropertyOptionList("PropTimeIDMethod", this);
			method.Description.ID = new ResourceID("TimeID.Method", PlotsPropertyGroup.Translate);
			method.Options.Add("STARTING_DATE", string.Empty, new ResourceID("TimeID.Method.STARTING_DATE", PlotsPropertyGroup.Translate));
			method.Options.Add("EXISTING_DATE", string.Empty, new ResourceID("TimeID.Method.EXISTING_DATE", PlotsPropertyGroup.Translate));
			method.Value = method.Options["STARTING_DATE"];
			Properties.Add(method);

			PropertyGroup starting = new MethodGroup("PropStartingGroup", this, "STARTING_DATE");
			Properties.Add(starting);
			PropertyOptionList interval = IntervalList("PropTimeIDInterval", starting);
			interval.Value = interval.Options["MONTHLY"];
			AddString(starting, "PropTimeIDDate", DateTime.Today.ToString("ddMMMyyyy", CultureInfo.InvariantCulture).ToUpper(), true);
			AddString(starting, "PropTimeIDTime", "00:00:00", true);
			AddString(starting, "PropDateOrTime", "1", false);
			AddString(starting, "PropDateIntervalString", "MONTH", false);
			interval.StateChanged += new StateChangedEventHandler(Interval_StateChanged);

			PropertyGroup existing = new MethodGroup("PropExistingGroup", this, "EXISTING_DATE");
			Properties.Add(existing);
			PropertyOptionList parts = new PropertyOptionList("PropTimeIDDateParts", existing);
			parts.Description.ID = new ResourceID("TimeID.DateParts", PlotsPropertyGroup.Translate);
			foreach (string part in new string[] { "Y", "YQ", "YM", "YMD" })
				parts.Options.Add(part, part, new ResourceID("TimeID.DateParts." + part, PlotsPropertyGroup.Translate));
			parts.Value = parts.Options["YMD"];
			existing.Properties.Add(parts);
			PropertyBool periodic = new PropertyBool("PropPeriodic", existing);
			periodic.Description.ID = new ResourceID("TimeID.Periodic", PlotsPropertyGroup.Translate);
			existing.Properties.Add(periodic);
			PropertyOptionList dateInterval = IntervalList("PropTimeIDDateInterval", existing);
			dateInterval.Value = dateInterval.Options["MONTHLY"];
			dateInterval.Condition.Expression = "false";
			periodic.StateChanged += new StateChangedEventHandler(Periodic_StateChanged);

			PropertyCodeFragment startingCode = new MethodCode("PropStartingGroupCode", this, "STARTING_DATE");
			startingCode.Fragments[0].Code = "DATA {5};\r\n\tSET {0};\r\n\t{1} = INTNX('{2}', {3}, _N_ - 1);\r\n\tFORMAT {1} {4};\r\nRUN;\r\n\r\n";
			startingCode.Fragments[0].Parameters[0] = new Parameter(model.CurrentInputData, "GARRETRACode");
			startingCode.Fragments[0].Parameters[1] = new Parameter(timeIDName, "Value");
			startingCode.Fragments[0].Parameters[2] = new Parameter(this, "IntervalCode");
			startingCode.Fragments[0].Parameters[3] = new Parameter(this, "StartCode");
			startingCode.Fragments[0].Parameters[4] = new Parameter(this, "FormatCode");
			startingCode.Fragments[0].Parameters[5] = new Parameter(this, "TableCode");
			Properties.Add(startingCode);

			PropertyCodeFragment existingCode = new MethodCode("PropExistingGroupCode", this, "EXISTING_DATE");
			existingCode.Fragments[0].Code = "DATA {4};\r\n\tSET {0};\r\n\t{1} = {2};\r\n\tFORMAT {1} {3};\r\nRUN;\r\n\r\n";
			existingCode.Fragments[0].Parameters[0] = new Parameter(model.CurrentInputData, "GARRETRACode");
			existingCode.Fragments[0].Parameters[1] = new Parameter(timeIDName, "Value");
			existingCode.Fragments[0].Parameters[2] = new Parameter(this, "DatePartsCode");
			existingCode.Fragments[0].Parameters[3] = new Parameter(this, "FormatCode");
			existingCode.Fragments[0].Parameters[4] = new Parameter(this, "TableCode");
			Properties.Add(existingCode);

			_methodChanged = new StateChangedEventHandler(Method_StateChanged);
		}

		/// <summary>True when the time ID is made by that method.</summary>
		private bool MethodIs(string method)
		{
			Option o = GetPropertyOptionList("PropTimeIDMethod").Value;
			return o != null && o.Name == method;
		}

		/// <summary>The options of one method: on only while that method is chosen.</summary>
		private class MethodGroup : PropertyGroup
		{
			private TimeIDProperties	_owner;
			private string				_method;

			public MethodGroup(string name, TimeIDProperties owner, string method) : base(name, owner)
			{
				_owner = owner;
				_method = method;
			}

			public override bool Enabled
			{
				get { return base.Enabled && _owner.MethodIs(_method); }
			}
		}

		/// <summary>The DATA step of one method: written only while that method is chosen.</summary>
		private class MethodCode : PropertyCodeFragment
		{
			private TimeIDProperties	_owner;
			private string				_method;

			public MethodCode(string name, TimeIDProperties owner, string method) : base(name, owner)
			{
				_owner = owner;
				_method = method;
			}

			public override bool Enabled
			{
				get { return base.Enabled && _owner.MethodIs(_method); }
			}
		}

		/// <summary>The interval of a periodic existing date is only offered while it is periodic.</summary>
		private void Periodic_StateChanged(object sender, StateChangedEventArgs e)
		{
			PropertyGroup existing = GetPropertyGroup("PropExistingGroup");
			existing.GetPropertyOptionList("PropTimeIDDateInterval").Condition.Expression = existing.GetPropertyBool("PropPeriodic").Value ? string.Empty : "false";
		}

		private static PropertyOptionList IntervalList(string name, PropertyGroup group)
		{
			PropertyOptionList list = new PropertyOptionList(name, group);
			list.Description.ID = new ResourceID("TimeID.Interval", PlotsPropertyGroup.Translate);
			for (int i = 0; i < Intervals.GetLength(0); i++)
				list.Options.Add(Intervals[i, 0], Intervals[i, 1], new ResourceID("TimeID.Interval." + Intervals[i, 0], PlotsPropertyGroup.Translate));
			group.Properties.Add(list);
			return list;
		}

		private static void AddString(PropertyGroup group, string name, string value, bool shown)
		{
			PropertyString p = new PropertyString(name, group);
			p.Description.ID = new ResourceID("TimeID." + name, PlotsPropertyGroup.Translate);
			p.Value = value;
			p.SuppressCode = true;
			p.Parameterizable = shown;
			group.Properties.Add(p);
		}

		private PropertyGroup Starting
		{
			get { return GetPropertyGroup("PropStartingGroup"); }
		}

		/// <summary>The interval of the start-date method, as the language names it (MONTH...; NUM_UNITS counts in units).</summary>
		public string IntervalCode()
		{
			Option o = Starting.GetPropertyOptionList("PropTimeIDInterval").Value;
			if (o == null || o.GARRETRAOption.Length == 0)
				return "DAY" + Starting.GetPropertyString("PropDateOrTime").Value;
			return o.GARRETRAOption;
		}

		/// <summary>The start as a literal: a datetime for intervals under a day, else a date.</summary>
		public string StartCode()
		{
			string date = Starting.GetPropertyString("PropTimeIDDate").Value;
			if (IsTimeInterval())
				return "'" + date + ":" + Starting.GetPropertyString("PropTimeIDTime").Value + "'dt";
			return "'" + date + "'d";
		}

		private bool IsTimeInterval()
		{
			string code = IntervalCode();
			return code == "HOUR" || code == "MINUTE" || code == "SECOND";
		}

		/// <summary>The table the DATA step writes: the task's NewTimeID table while it makes one, else the table read.</summary>
		public string TableCode()
		{
			TaskDataset made = Model.State.OutputData["NewTimeID"];
			return made != null && made.Exists ? made.ShortName : Model.CurrentInputData.GARRETRACode();
		}

		/// <summary>The format of the time ID: DATETIME20. under a day, else DATE9.</summary>
		public string FormatCode()
		{
			return IsTimeInterval() ? "DATETIME20." : "DATE9.";
		}

		/// <summary>The date built from the date part variables (a missing month or day counts as 1).</summary>
		public string DatePartsCode()
		{
			Option parts = GetPropertyGroup("PropExistingGroup").GetPropertyOptionList("PropTimeIDDateParts").Value;
			string year = RoleVariable(Model, "RoleTimeID_Year", "1");
			string second = RoleVariable(Model, "RoleTimeID_Month", "1");
			string day = RoleVariable(Model, "RoleTimeID_Day", "1");
			switch (parts != null ? parts.Name : "YMD")
			{
				case "Y":	return "MDY(1, 1, " + year + ")";
				case "YQ":	return "YYQ(" + year + ", " + second + ")";
				case "YM":	return "MDY(" + second + ", 1, " + year + ")";
				default:	return "MDY(" + second + ", " + day + ", " + year + ")";
			}
		}

		private static string RoleVariable(TaskModel model, string role, string missing)
		{
			Role r = model.State.Roles[role];
			return r != null && r.Variables.Count > 0 ? r.Variables[0].CodeStringForStatement : missing;
		}

		/// <summary>Keeps the interval text (PropDateIntervalString) in step with the interval chosen.</summary>
		private void Interval_StateChanged(object sender, StateChangedEventArgs e)
		{
			Starting.GetPropertyString("PropDateIntervalString").Value = IntervalCode();
		}

		private void Method_StateChanged(object sender, StateChangedEventArgs e)
		{
			UpdateDateRoles(Model);
		}

		/// <summary>Makes a change of the method update the date part roles (again after a state is loaded).</summary>
		public void MethodChangedAddStateChangedEventHandlers()
		{
			PropertyOptionList method = GetPropertyOptionList("PropTimeIDMethod");
			method.StateChanged -= _methodChanged;
			method.StateChanged += _methodChanged;
			PropertyOptionList parts = GetPropertyGroup("PropExistingGroup").GetPropertyOptionList("PropTimeIDDateParts");
			parts.StateChanged -= _methodChanged;
			parts.StateChanged += _methodChanged;
		}

		private static TimeIDProperties Of(TaskModel model)
		{
			Role role = model.State.Roles["RoleTimeID"];
			if (role == null || role.Variables.Count == 0)
				return null;
			return role.VariableProperties[role.Variables[0].Name] as TimeIDProperties;
		}

		private static bool IsNew(TaskModel model)
		{
			Role role = model.State.Roles["RoleTimeID"];
			return role != null && role.Variables.Count > 0 && role.Variables[0].Class == Variable.VariableClasses.Pseudo;
		}

		/// <summary>True when the data, or a role of the task, already has a column of that name.</summary>
		public static bool NameExistsInVariables(string name, TaskModel model)
		{
			if (model.ActiveData.Columns.Contains(name))
				return true;
			foreach (Role r in model.State.Roles)
				foreach (Variable v in r.Variables)
					if (v.Class != Variable.VariableClasses.Pseudo && string.Compare(v.Name, name, true) == 0)
						return true;
			return false;
		}

		/// <summary>The name with the first number appended (1, 2, ...) that no column has.</summary>
		public static string CreateNewUniqueNameFromOldName(string name, TaskModel model)
		{
			for (int i = 1; ; i++)
			{
				string candidate = name + i.ToString(CultureInfo.InvariantCulture);
				if (!NameExistsInVariables(candidate, model))
					return candidate;
			}
		}

		/// <summary>
		/// Turns the date part roles on for the existing-date method with the parts it uses (year;
		/// then quarter or month; then day), and off otherwise.
		/// </summary>
		public static void UpdateDateRoles(TaskModel model)
		{
			TimeIDProperties props = Of(model);
			string parts = string.Empty;
			if (props != null && IsNew(model) && props.GetPropertyOptionList("PropTimeIDMethod").Value == props.GetPropertyOptionList("PropTimeIDMethod").Options["EXISTING_DATE"])
			{
				Option o = props.GetPropertyGroup("PropExistingGroup").GetPropertyOptionList("PropTimeIDDateParts").Value;
				parts = o != null ? o.Name : string.Empty;
			}
			SetRole(model, "RoleTimeID_Year", parts.IndexOf('Y') >= 0);
			SetRole(model, "RoleTimeID_Month", parts.IndexOf('M') >= 0 || parts.IndexOf('Q') >= 0);
			SetRole(model, "RoleTimeID_Day", parts.IndexOf('D') >= 0);
		}

		private static void SetRole(TaskModel model, string name, bool on)
		{
			Role role = model.State.Roles[name];
			if (role != null)
				role.Condition.Expression = on ? string.Empty : "false";
		}

		/// <summary>The time ID's name as written in a statement: the new name, or the column's.</summary>
		public static string getTimeIDvarName(TaskModel model)
		{
			Role role = model.State.Roles["RoleTimeID"];
			if (role == null || role.Variables.Count == 0)
				return string.Empty;
			TimeIDProperties props = Of(model);
			if (IsNew(model) && props != null)
				return Variable.NameLiteral(props.GetPropertyString("PropTimeIDName").Value);
			return role.Variables[0].CodeStringForStatement;
		}

		/// <summary>The time ID's name as it is (not as a name literal).</summary>
		public static string getTimeIDvarNameRaw(TaskModel model)
		{
			Role role = model.State.Roles["RoleTimeID"];
			if (role == null || role.Variables.Count == 0)
				return string.Empty;
			TimeIDProperties props = Of(model);
			if (IsNew(model) && props != null)
				return props.GetPropertyString("PropTimeIDName").Value;
			return role.Variables[0].Name;
		}

		/// <summary>The FORMAT and LABEL statements of the roles' variables, a new time ID's format included.</summary>
		public static string getTimeIDFormatLabelCode(TaskModel model)
		{
			StringBuilder code = new StringBuilder(model.State.Roles.FormatLabelCodeWithPseudos(true));
			TimeIDProperties props = Of(model);
			if (IsNew(model) && props != null)
				code.Append("\tFORMAT ").Append(getTimeIDvarName(model)).Append(" ").Append(props.FormatCode()).Append(";\r\n");
			return code.ToString();
		}

		/// <summary>The properties write no code after the variable's name; the steps are written by the task.</summary>
		public override string GARRETRACode()
		{
			return string.Empty;
		}
	}
}
