/*
 * Defines the flag sets for parameter validation actions and internal metadata options, and the
 * choice of skipping or deeply comparing a member.
 */
using System;

namespace GARRETRA.BI.StoredProcess
{
	/// <summary>
	/// Actions used when validating parameter values
	/// </summary>
	[Flags]
	public enum ValidateActionEnum : uint
	{
		Unknown = 0,
		Ignore = 1,
		Null_Value_Not_Allowed = 2,
		Empty_String_Not_Allowed = 4,
		/// <summary>
		/// The two top bits fit because the base type is uint; 0x80000000 would not fit a signed
		/// int.
		/// </summary>
		Supplemental_validation_table = 0x40000000,
		Use_custom_validator = 0x80000000,
	}
}

namespace GARRETRA.BI.StoredProcess.Metadata
{
	internal enum InternalOmiFlags
	{
		OMI_DEPENDENCY_USES = 8192,
		OMI_TRUSTED_CLIENT = 268435456,
	}
}

namespace GARRETRA.BI.StoredProcess.SupportClasses
{
	public enum DeepCompareActionEnum
	{
		Ignore = 0,
		DeepCompare = 1,
	}
}
