namespace GARRETRA.BI.StoredProcess.RunTime
{
	using System.Resources;
	using GARRETRA.BI.StoredProcess.BaseClasses;

    /// <summary>
    /// The CustomProperty class for the local/runtime stored process object.
    /// Custom properties allow for a way to have more control over 
    /// information about stored processes, especially in regards to
    /// those stored processes that reservee text streams.  This class extends
    /// the functionality of the <see cref="GARRETRA.BI.StoredProcess.BaseClasses.CustomPropertyBase"/> object.
    /// </summary>
    /// <remarks> Custom properties allow for a way to have more control over 
	/// information about stored processes, especially in regards to
	/// those stored processes that reservee text streams. Read only..
	/// </remarks>
	public class CustomProperty :
        CustomPropertyBase 
	{
		/// <summary>
		/// Internal and with no setters, so runtime properties are read only outside this assembly;
		/// the values are stored unchecked, null included.
		/// </summary>
		internal CustomProperty(string name, string description, string valu)
		{
			m_name=name;
			m_desc=description;
			m_value=valu;
		}
	}
}
