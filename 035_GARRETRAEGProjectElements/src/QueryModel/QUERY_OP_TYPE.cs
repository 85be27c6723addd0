namespace GARRETRA.EG.QueryModel
{
	/// <summary>
	/// What a query makes: a table, a view, a report, or what the application's options say.
	/// </summary>
	public enum QUERY_OP_TYPE
	{
		TABLE,
		VIEW,
		REPORT,
		USEAPPOPTION
	}
}
