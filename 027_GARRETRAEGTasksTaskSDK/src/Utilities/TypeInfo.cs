using System;
using System.Collections;

namespace GARRETRA.EG.Tasks.TaskSDK.Utilities
{
	/// <summary>A state object type, with an instance made by its parameterless constructor that holds its defaults.</summary>
	public class TypeInfo
	{
		private object _template;

		public TypeInfo(Type type)
		{
			_template = Activator.CreateInstance(type);
		}

		public object TemplateObject
		{
			get { return _template; }
		}
	}

	/// <summary>The TypeInfo of each state object type a task has asked for, made once.</summary>
	public class TypeTable
	{
		private Hashtable _types = new Hashtable();

		public TypeInfo GetTypeInfo(string typeName, string assemblyName)
		{
			string key = typeName + ", " + assemblyName;
			TypeInfo info = (TypeInfo)_types[key];
			if (info == null)
			{
				info = new TypeInfo(Type.GetType(key, true));
				_types[key] = info;
			}
			return info;
		}
	}
}
