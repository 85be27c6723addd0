namespace GARRETRA.BI.StoredProcess.Parameters
{
	/// <summary>The RangeSet bits that a selection-count constraint reads.</summary>
	public static class StringRangeSelectionRange
	{
		public const ConstraintsBase.RangeSet Default = ConstraintsBase.RangeSet.Unset;
		public const ConstraintsBase.RangeSet Min = ConstraintsBase.RangeSet.MinSet;
		public const ConstraintsBase.RangeSet Max = ConstraintsBase.RangeSet.MaxSet;
	}

	/// <summary>The RangeSet bits that a string-length constraint reads.</summary>
	public static class StringLengthSelectionRange
	{
		public const ConstraintsBase.RangeSet Min = ConstraintsBase.RangeSet.MinSet;
		public const ConstraintsBase.RangeSet Max = ConstraintsBase.RangeSet.MaxSet;
	}

	/// <summary>The RangeSet bits that a numeric-range constraint reads.</summary>
	public static class NumericRangeSelectionRange
	{
		public const ConstraintsBase.RangeSet Min = ConstraintsBase.RangeSet.MinSet;
		public const ConstraintsBase.RangeSet Max = ConstraintsBase.RangeSet.MaxSet;
		public const ConstraintsBase.RangeSet Increment = ConstraintsBase.RangeSet.IncSet;
	}

	/// <summary>The RangeSet bits that an integer-range constraint reads.</summary>
	public static class IntegerRangeSelectionRange
	{
		public const ConstraintsBase.RangeSet Min = ConstraintsBase.RangeSet.MinSet;
		public const ConstraintsBase.RangeSet Max = ConstraintsBase.RangeSet.MaxSet;
		public const ConstraintsBase.RangeSet Increment = ConstraintsBase.RangeSet.IncSet;
	}
}
