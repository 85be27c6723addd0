namespace GARRETRA.EG.DataAccess.OpenDialogs
{
	/// <summary>
	/// Where the open dialog looks for a file: this machine, a server, or the open project.
	/// </summary>
	public enum FODType
	{
		LOCAL,
		SASSERVER,
		PROJECT
	}
}
