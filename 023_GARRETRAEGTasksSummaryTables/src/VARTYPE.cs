namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>The kind of values a preview variable holds (each spelling the callers use).</summary>
	public enum VARTYPE
	{
		Character = 0,
		CHARACTER = Character,
		Numeric = 1,
		NUMERIC = Numeric,
		Continuous = Numeric
	}
}
