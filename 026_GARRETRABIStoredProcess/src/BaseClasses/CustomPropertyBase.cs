namespace GARRETRA.BI.StoredProcess.BaseClasses
{
	/// <summary>
	/// The base class for <see cref="GARRETRA.BI.StoredProcess.DesignTime.CustomProperty"/> and 
	/// <see cref="GARRETRA.BI.StoredProcess.RunTime.CustomProperty" />.
	/// </summary>
	/// <remarks>
	/// Custom properties allow for a way to have more control over 
	/// information about stored processes, especially in regards to
	/// those stored processes that reservee text streams.
	/// </remarks>
	public abstract class CustomPropertyBase
	{
		/// <summary> The name of this custom property </summary>
		internal string m_name = "";		

		/// <summary> The defintion of this custom property </summary>
		internal string m_desc = "";			

		/// <summary> The value of this custom property </summary>
		internal string m_value = "";			

		/// <summary>
		/// Gets the name of this custom property.
		/// </summary>
		/// <value>The name of this custom property.</value>
		public string Name { get { return m_name; } }

		/// <summary>Gets the description of this custom property.</summary>
		/// <value>
		/// The description of this custom property.
		/// </value>
		public string Description { get { return m_desc; } }

		/// <summary>Gets the value of this custom property.</summary>
		/// <value>
		/// The value of this custom property.
		/// </value>
		public string Value { get { return m_value; } }
	}
}
