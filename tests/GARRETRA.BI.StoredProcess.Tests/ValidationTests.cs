/*
 * Checks design-time validation of parameter values. Each test builds a parameter on a new stored
 * process's parameter group, sets its constraints, and counts the messages ValidateValue returns
 * for one value. An accepted value is expected to give no message, and a refused value exactly
 * one.
 */
using System;
using GARRETRA.BI.StoredProcess.Parameters;
using Xunit;
using DT = GARRETRA.BI.StoredProcess.DesignTime;

namespace GARRETRA.BI.StoredProcess.Tests
{
	public class ValidationTests
	{
		static Parameters.DesignTime.Parameter NewParameter(Types type)
		{
			DT.StoredProcess sp = new DT.StoredProcess();
			Parameters.DesignTime.Parameter p = sp.ParameterGroup.CreateNewParameter("P", "P", "", type, Attributes.Modifiable | Attributes.Visible, null);
			p.Constraints = new Parameters.DesignTime.Constraints(p);
			return p;
		}

		static string[] Errors(Parameters.DesignTime.Parameter p, string value)
		{
			string[] msgs;
			// The return value is dropped, so only the messages decide each test.
			p.ValidateValue(value, out msgs);
			return msgs;
		}

		/// <summary>A range set through the constraint setters holds both bounds, and both are checked.</summary>
		[Theory]
		[InlineData(Types.Integer, "0", "11", "10")]
		[InlineData(Types.Float, "0.5", "10.5", "1")]
		[InlineData(Types.MultiLineText, "", "eleven char", "ten chars!")]
		public void RangesCheckBothBounds(Types type, string below, string above, string inside)
		{
			Parameters.DesignTime.Parameter p = NewParameter(type);
			if (type == Types.Integer)
			{
				p.Constraints.IntegerRangeMin = 1;
				p.Constraints.IntegerRangeMax = 10;
			}
			else if (type == Types.Float)
			{
				p.Constraints.NumericRangeMin = 1;
				p.Constraints.NumericRangeMax = 10;
			}
			else
			{
				// Worked text lengths: "" is 0 characters, below 1, and "eleven char" is 11, above
				// 10. "ten chars!" is 10 and passes, so the maximum is inclusive, as 10 is for
				// Integer and 1 is for Float's minimum.
				p.Constraints.StringLengthMin = 1;
				p.Constraints.StringLengthMax = 10;
			}
			// Assert.Single means a value outside the range gives exactly one message, not one per
			// bound.
			Assert.Single(Errors(p, below));
			Assert.Single(Errors(p, above));
			Assert.Empty(Errors(p, inside));
		}

		/// <summary>A value outside the list is refused only when other values are not allowed.</summary>
		[Theory]
		[InlineData(true, "West", 0)]
		[InlineData(false, "West", 1)]
		[InlineData(false, "North", 0)]
		public void EnumerationRefusesOthersOnlyWhenLocked(bool allowOthers, string value, int errors)
		{
			Parameters.DesignTime.Parameter p = NewParameter(Types.String);
			// The list holds only "North", so "West" is the value outside it.
			p.Constraints.Enumeration.Add("North", "North");
			p.Constraints.EnumerationAllowOthers = allowOthers;
			Assert.Equal(errors, Errors(p, value).Length);
		}
	}
}
