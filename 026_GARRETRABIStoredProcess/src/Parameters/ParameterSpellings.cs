using System;

namespace GARRETRA.BI.StoredProcess.Parameters
{
	/// <summary>
	/// The attribute flags under the name the stored process manager (017) reads them by.
	/// </summary>
	public static class ParameterAttributes
	{
		public const Attributes Modifiable = Attributes.Modifiable;
		public const Attributes Required = Attributes.Required;
		public const Attributes Visible = Attributes.Visible;
		public const Attributes Expert = Attributes.Expert;
	}

	/// <summary>
	/// The selection count flags of ConstraintsBase.RangeSet under the name 017 reads them by.
	/// </summary>
	public static class SelectionRangeSetType
	{
		public const ConstraintsBase.RangeSet HaveMin = ConstraintsBase.RangeSet.MinSet;
		public const ConstraintsBase.RangeSet HaveMax = ConstraintsBase.RangeSet.MaxSet;
	}

	/// <summary>The numeric and integer range flags, with the values of ConstraintsBase.RangeSet.</summary>
	public enum EnumConstraintRangeSet
	{
		Minimum = ConstraintsBase.RangeSet.MinSet,
		Maximum = ConstraintsBase.RangeSet.MaxSet,
		Increment = ConstraintsBase.RangeSet.IncSet
	}

	/// <summary>The string length flags, with the values of ConstraintsBase.RangeSet.</summary>
	public enum EnumConstraintStringLengthSet
	{
		Minimum = ConstraintsBase.RangeSet.MinSet,
		Maximum = ConstraintsBase.RangeSet.MaxSet
	}

	/// <summary>The selection count flags, with the values of ConstraintsBase.RangeSet.</summary>
	public enum EnumConstraintSelectionRangeSet
	{
		Minimum = ConstraintsBase.RangeSet.MinSet,
		Maximum = ConstraintsBase.RangeSet.MaxSet
	}
}
