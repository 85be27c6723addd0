using System;
using System.Reflection;

namespace GARRETRA.Shared
{
	/// <summary>The product name and version of the assembly that holds a type.</summary>
	public class AssemblyAttributes
	{
		private string m_Product = string.Empty;
		private string m_Version;

		public AssemblyAttributes(Type type)
		{
			Assembly assembly = type.Assembly;
			object[] products = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
			if (products.Length > 0)
				m_Product = ((AssemblyProductAttribute)products[0]).Product;
			m_Version = assembly.GetName().Version.ToString();
		}

		/// <summary>The product name (empty when the assembly names none).</summary>
		public string Product
		{
			get { return m_Product; }
		}

		/// <summary>The assembly's version, as major.minor.build.revision.</summary>
		public string Version
		{
			get { return m_Version; }
		}
	}
}
