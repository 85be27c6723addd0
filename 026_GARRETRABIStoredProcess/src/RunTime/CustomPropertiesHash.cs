namespace GARRETRA.BI.StoredProcess.RunTime
{
using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.BaseClasses;

    /// <summary> Hash class of custom properties</summary>
    /// <remarks>
    /// Custom properties allow for a way to have more control over 
    /// information about stored processes, especially in regards to
    /// those stored processes that reservee text streams. This object
    /// is a read only container for CustomProperty objects which are nothing more
    /// than key value pairs.
    /// </remarks>
    public class CustomPropertiesHash : CustomPropertiesHashBase	
	{		
	}
}
