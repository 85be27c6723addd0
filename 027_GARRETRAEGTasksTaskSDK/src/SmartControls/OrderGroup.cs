using System;
using System.Collections;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>
	/// Variable properties that a role control fills: each time a variable is added to the role
	/// they are given another set of choices (a statistic, for example).
	/// </summary>
	public interface IRoleControlVariableProperties
	{
		void OnAdditionalVarAdded();
	}


	/// <summary>
	/// The order of the variable-and-statistic pairs of a role whose variable properties are
	/// IRoleControlVariableProperties. Its one member (Properties[0], "Paths") holds the pairs as
	/// "variable\index" lines, the index counting the variable's option lists; the statistic of a
	/// pair is the option that list has selected. Pairs of the role not yet listed join at the end;
	/// pairs whose variable or list the role no longer has leave.
	/// </summary>
	public class OrderGroup : PropertyGroup
	{
		private PropertyString _paths;

		public OrderGroup(string name, TaskModel model) : base(name, model)
		{
			_paths = new PropertyString("Paths", this);
			_paths.Value = string.Empty;
			Properties.Add(_paths);
		}

		public override string GARRETRACode()
		{
			return string.Empty;
		}

		private ArrayList Paths
		{
			get
			{
				ArrayList paths = new ArrayList();
				foreach (string path in _paths.Value.Split('\n'))
					if (path.Trim().Length > 0)
						paths.Add(path.Trim());
				return paths;
			}
			set { _paths.Value = string.Join("\n", (string[])value.ToArray(typeof(string))); }
		}

		/// <summary>The role whose variables hold the statistics: the first with role-control properties.</summary>
		private Role FilledRole
		{
			get
			{
				if (Model == null)
					return null;
				foreach (Role r in Model.State.Roles)
					if (r.VariablePropertiesType != null && typeof(IRoleControlVariableProperties).IsAssignableFrom(r.VariablePropertiesType))
						return r;
				return null;
			}
		}

		private static ArrayList OptionLists(PropertyGroup group)
		{
			ArrayList lists = new ArrayList();
			foreach (Property p in group.Properties)
				if (p is PropertyOptionList)
					lists.Add(p);
			return lists;
		}

		/// <summary>Drops the pairs that no longer resolve and lists at the end each pair of the role that the order lacks.</summary>
		private ArrayList Current()
		{
			ArrayList paths = Paths;
			Role role = FilledRole;
			if (role == null)
				return paths;
			int count = paths.Count;
			string variable;
			for (int i = count - 1; i >= 0; i--)
				if (ListOf((string)paths[i], out variable) == null)
					paths.RemoveAt(i);
			int kept = paths.Count;
			foreach (Variable v in role.Variables)
			{
				PropertyGroup group = role.VariableProperties[v.Name];
				if (group == null)
					continue;
				int lists = OptionLists(group).Count;
				for (int i = 0; i < lists; i++)
				{
					string path = v.Name + "\\" + i;
					if (!paths.Contains(path))
						paths.Add(path);
				}
			}
			if (paths.Count != count || kept != count)
				Paths = paths;
			return paths;
		}

		public int VarStatCount
		{
			get { return Current().Count; }
		}

		/// <summary>The variable and statistic of a pair; false when the pair no longer resolves.</summary>
		public bool GetVarStatAt(int index, out string variable, out string statistic)
		{
			PropertyOptionList stat = GetStatListAt(index, out variable);
			statistic = stat != null && stat.Value != null ? stat.Value.Name : string.Empty;
			return statistic.Length > 0;
		}

		/// <summary>The variable of a pair and the option list that holds its statistic; null when the pair no longer resolves.</summary>
		public PropertyOptionList GetStatListAt(int index, out string variable)
		{
			return ListOf((string)Current()[index], out variable);
		}

		private PropertyOptionList ListOf(string path, out string variable)
		{
			int slash = path.LastIndexOf('\\');
			variable = slash < 0 ? path : path.Substring(0, slash);
			int which;
			Role role = FilledRole;
			if (slash < 0 || role == null || !role.Variables.Contains(variable) || !int.TryParse(path.Substring(slash + 1), out which))
				return null;
			ArrayList lists = OptionLists(role.VariableProperties[variable]);
			return which < lists.Count ? (PropertyOptionList)lists[which] : null;
		}

		/// <summary>
		/// Takes a pair away with its option list, the variable's later pairs moving down one; the
		/// variable leaves the role with its last pair.
		/// </summary>
		public void RemoveVarStatAt(int index)
		{
			string variable;
			PropertyOptionList stat = GetStatListAt(index, out variable);
			Role role = FilledRole;
			ArrayList lists = OptionLists(role.VariableProperties[variable]);
			if (lists.Count < 2)
			{
				role.Variables.Remove(variable);
				return;
			}
			ArrayList paths = Current();
			paths.RemoveAt(index);
			// Current lists every pair of the variable, so each later one is there to move down.
			for (int k = lists.IndexOf(stat) + 1; k < lists.Count; k++)
				paths[paths.IndexOf(variable + "\\" + k)] = variable + "\\" + (k - 1);
			role.VariableProperties[variable].Properties.Remove(stat);
			Paths = paths;
		}

		public void RemoveVarStatPathAt(int index)
		{
			ArrayList paths = Paths;
			paths.RemoveAt(index);
			Paths = paths;
		}
	}
}
