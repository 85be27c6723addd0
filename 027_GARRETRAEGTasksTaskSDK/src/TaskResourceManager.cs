using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// The string table of a task (its Translate or DoNotTranslate resources), shared by every
	/// instance of the task. A key the table lacks reads as the key itself.
	/// </summary>
	public class TaskResourceManager : ResourceManager
	{
		private static Hashtable	_managers = new Hashtable();
		private string				_name;

		public TaskResourceManager(string name, Assembly assembly) : base(name, assembly)
		{
			_name = name;
		}

		/// <summary>
		/// One manager per resource name and assembly.
		/// </summary>
		public static TaskResourceManager GetResourceManager(string name, Assembly assembly)
		{
			string key = name + "|" + assembly.FullName;
			lock (_managers)
			{
				TaskResourceManager rm = (TaskResourceManager)_managers[key];
				if (rm == null)
				{
					rm = new TaskResourceManager(name, assembly);
					_managers[key] = rm;
				}
				return rm;
			}
		}

		public string Name
		{
			get { return _name; }
		}

		public override string GetString(string key)
		{
			return GetString(key, CultureInfo.CurrentUICulture);
		}

		public override string GetString(string key, CultureInfo culture)
		{
			string value = Lookup(key, culture);
			return value != null ? value : key;
		}

		private string Lookup(string key, CultureInfo culture)
		{
			try
			{
				return base.GetString(key, culture);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}

		/// <summary>
		/// True when the table holds the key.
		/// </summary>
		public bool Contains(string key)
		{
			return Lookup(key, CultureInfo.CurrentUICulture) != null;
		}
	}


	/// <summary>
	/// A key in a task's string table, with the values of the {n} place holders of its text.
	/// </summary>
	public class ResourceID
	{
		private string				_key;
		private TaskResourceManager	_rm;
		private ParameterList		_parameters = new ParameterList();

		public ResourceID(string key, TaskResourceManager rm)
		{
			_key = key;
			_rm = rm;
		}

		public string Key
		{
			get { return _key; }
		}

		public TaskResourceManager ResourceManager
		{
			get { return _rm; }
		}

		public ParameterList Parameters
		{
			get { return _parameters; }
		}

		public override string ToString()
		{
			string text = _rm != null ? _rm.GetString(_key) : _key;
			if (_parameters.Count == 0 || text == null)
				return text;
			return string.Format(text, _parameters.Values());
		}
	}


	/// <summary>
	/// The values of a format string's place holders; setting an index beyond the end grows the list.
	/// A <see cref="Parameter"/> in it is evaluated each time the text is formed.
	/// </summary>
	public class ParameterList
	{
		private ArrayList _items = new ArrayList();

		public object this[int index]
		{
			get { return index < _items.Count ? _items[index] : null; }
			set
			{
				while (_items.Count <= index)
					_items.Add(null);
				_items[index] = value;
			}
		}

		public int Count
		{
			get { return _items.Count; }
		}

		public object[] Values()
		{
			object[] values = new object[_items.Count];
			for (int i = 0; i < _items.Count; i++)
			{
				Parameter p = _items[i] as Parameter;
				values[i] = p != null ? p.Value : _items[i];
				if (values[i] == null)
					values[i] = string.Empty;
			}
			return values;
		}
	}


	/// <summary>
	/// A late-bound value: the named method, property or field of a target object, read when the
	/// text that holds it is formed (for example a role's GARRETRACode, a data set's ShortName).
	/// </summary>
	public class Parameter
	{
		private object		_target;
		private string		_member;
		private object[]	_args;

		public Parameter(object target, string memberName, params object[] args)
		{
			_target = target;
			_member = memberName;
			_args = args != null ? args : new object[0];
		}

		public object Target
		{
			get { return _target; }
		}

		public string MemberName
		{
			get { return _member; }
		}

		public object Value
		{
			get
			{
				if (_target == null)
					return null;
				Type type = _target.GetType();
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
				foreach (MethodInfo mi in type.GetMethods(flags))
				{
					if (mi.Name != _member || mi.GetParameters().Length != _args.Length)
						continue;
					ParameterInfo[] pis = mi.GetParameters();
					bool match = true;
					for (int i = 0; i < pis.Length && match; i++)
						match = _args[i] == null ? !pis[i].ParameterType.IsValueType : pis[i].ParameterType.IsInstanceOfType(_args[i]);
					if (match)
						return mi.Invoke(_target, _args);
				}
				if (_args.Length == 0)
				{
					PropertyInfo pi = type.GetProperty(_member, flags);
					if (pi != null)
						return pi.GetValue(_target, null);
					FieldInfo fi = type.GetField(_member, flags);
					if (fi != null)
						return fi.GetValue(_target);
				}
				throw new MissingMemberException(type.FullName, _member);
			}
		}

		public override string ToString()
		{
			object value = Value;
			return value != null ? value.ToString() : string.Empty;
		}
	}


	/// <summary>
	/// A text shown for a state object: the string of its resource ID, unless a literal is forced.
	/// </summary>
	public class TaskText
	{
		private ResourceID	_id;
		private string		_literal;

		public ResourceID ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// When not null, this text is shown instead of the resource's.
		/// </summary>
		public string ForceToLiteral
		{
			get { return _literal; }
			set { _literal = value; }
		}

		public string Value
		{
			get
			{
				if (_literal != null)
					return _literal;
				return _id != null ? _id.ToString() : string.Empty;
			}
			set { _literal = value; }
		}

		public string ValueWithoutAccelerators
		{
			get { return Value.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&"); }
		}

		public bool IsEmpty
		{
			get { return _literal == null && _id == null; }
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
