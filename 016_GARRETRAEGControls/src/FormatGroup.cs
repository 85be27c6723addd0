using System;

namespace GARRETRA.EG.Controls
{
	/// <summary>The kinds of format a format chooser offers.</summary>
	public enum FormatGroup
	{
		All = 0,
		CharacterOnly = 1,
		NumericOnly = 2
	}
}
