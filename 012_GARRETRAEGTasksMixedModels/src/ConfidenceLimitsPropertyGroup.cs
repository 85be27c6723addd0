using System;
using System.Globalization;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.MixedModels
{
	// This group contains properties that are used to generate GARRETRA code for Confidence Limits.
	public class ConfidenceLimitsPropertyGroup : PropertyGroup 
	{
		private string _ParentName = String.Empty;

		// constructors ************
		public ConfidenceLimitsPropertyGroup (string name, string parent_name, TaskModel model) : base (name, model)
		{
			_ParentName = parent_name;

			// define properties
			DefineProperties ();
		}

		//
		// - define Properties
		//
		private void DefineProperties ()
		{
			this.Description.ID = new ResourceID("ConfidenceLimitsPropertyGroup.Description", MixedModels.TaskTranslate);
			// CL checkbox
			PropertyBool cl = new PropertyBool("CL", this);
			cl.Description.ID = new ResourceID("CL.Description", MixedModels.TaskTranslate);
			cl.TrueCode = "CL";
			// No line break after the CL option, so later options stay on the same statement line.
			cl.AppendCRLFWhenTrue = false;
			cl.AppendCRLFWhenFalse = false; 
			cl.Value = false;
			this.Properties.Add (cl);
			// ALPHA2 double
			PropertyDouble alpha2 = new PropertyDouble("ALPHA2", this);
			alpha2.Description.ID = new ResourceID("ALPHA.Description", MixedModels.TaskTranslate);
			alpha2.GARRETRAOption = "ALPHA";
			alpha2.ShowGARRETRAOption = false;
			alpha2.AppendCRLF = false;
			// Percent, shown as a confidence level; ConvertAlpha turns it into alpha.
			alpha2.Value = 95;
			alpha2.Min = 0;
			alpha2.Max = 100;
			alpha2.DecimalPlaces = 2;
			alpha2.ShowEquals = false;
			alpha2.Validation = Property.ValidationType.Numeric;
			alpha2.Condition.SetExpression("pGroup:container.pBool:CL", this.Model);
			this.Properties.Add (alpha2);
			// codefragment for (1-(value/100))
			PropertyCodeFragment codefrag2 = new PropertyCodeFragment("ALPHA2CodeFrag", this);
			codefrag2.Description.ID = new ResourceID("ALPHA2CodeFrag.Description", MixedModels.TaskTranslate);
			codefrag2.Fragments[0].Code = "{0}";
			// ConvertAlpha is resolved by name, so renaming the method breaks this fragment.
			codefrag2.Fragments[0].Parameters[0] = new Parameter(this, "ConvertAlpha");
			// ALPHA2 and this fragment share one condition, so the converted value appears only
			// when CL is checked.
			codefrag2.Condition.SetExpression("pGroup:container.pBool:CL", this.Model);
			this.Properties.Add (codefrag2);
		}

		// *************** Gets the GARRETRA statement ****************
		public override string GARRETRACode ()
		{
			StringBuilder code = new StringBuilder();
			for (int i=0; i<Properties.Count; i++)
			{
				// ALPHA2 holds the percentage the user typed. Only the converted value from
				// ALPHA2CodeFrag goes into the code, so emitting ALPHA2 too would give a second,
				// wrong ALPHA option.
				if (Properties[i].Name != "ALPHA2")
				{
					code.Append(Properties[i].GARRETRACode());
					code.Append(" ");
				}
			}
			return code.ToString();
		}

		// *************** Calculates one minus alpha ****************
		// called from ALPHA2 code fragment
		private string ConvertAlpha ()
		{
			StringBuilder code = new StringBuilder();
			PropertyDouble alpha2 = Properties["ALPHA2"] as PropertyDouble;
			code.Append(alpha2.GARRETRAOption);
			code.Append("=");
			// Percent confidence becomes a fraction alpha: 95 gives (100-95)/100 = 0.05, and 90
			// gives 0.1. The bounds 0 and 100 keep alpha between 0 and 1.
			double d = Convert.ToDouble(((100-alpha2.Value)/100), NumberFormatInfo.InvariantInfo);
			// Invariant formatting keeps the decimal point as "." under every culture, so the GARRETRA
			// code parses the same everywhere.
			code.Append(d.ToString(NumberFormatInfo.InvariantInfo));
			return code.ToString();
		}
	}
}
