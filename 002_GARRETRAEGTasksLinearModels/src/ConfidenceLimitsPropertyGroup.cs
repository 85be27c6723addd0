/*
 * Builds the confidence-limits options as a CL switch, an ALPHA percentage and a code fragment,
 * and writes their code. The user enters ALPHA as a confidence percentage. GARRETRACode skips the
 * ALPHA property itself, so its text reaches the output only through the fragment, which calls
 * ConvertAlpha to turn the percentage into a fraction. The ALPHA value and the fragment both carry
 * a condition that points at the CL boolean of the container.
 */
using System;
using System.Text;
using System.Globalization;
using GARRETRA.EG.Tasks.TaskSDK;
using System.Xml;

namespace GARRETRA.EG.Tasks.LinearModels
{
    /// <summary>
    /// This class defines a property collection
    /// </summary>
    public class ConfidenceLimitsPropertyGroup : PropertyGroup
    {
        #region Construction

        public ConfidenceLimitsPropertyGroup(string name, TaskModel model)
            : base(name, model)
        {
            DefineProperties();
        }

		private void DefineProperties()
		{
            Description.ID = new ResourceID("ConfidenceLimits.Description", LinearModelsModel.TaskTranslate);

			PropertyBool pBool = new PropertyBool("CL", this);
			pBool.Description.ID = new ResourceID("CL.Description", LinearModelsModel.TaskTranslate);
			pBool.TrueCode = "CL";
			pBool.Value = false;
			Properties.Add(pBool);

            PropertyDouble pDbl = new PropertyDouble("ALPHA", this);
            pDbl.Description.ID = new ResourceID ("ALPHA.Description", LinearModelsModel.TaskTranslate);
            pDbl.GARRETRAOption = "ALPHA";
            pDbl.ShowGARRETRAOption = true;
            pDbl.Value = 95;
            pDbl.Min = 0;
            pDbl.Max = 100;
            pDbl.Validation = Property.ValidationType.Range;
            // The expression refers to the CL boolean by the same name given to pBool above, so
            // renaming one requires renaming the other.
            pDbl.Condition.SetExpression("pGroup:container.pBool:CL", Model);
            Properties.Add(pDbl);

            PropertyCodeFragment pCFAlpha = new PropertyCodeFragment("ALPHA2CodeFrag", this);
            pCFAlpha.Description.ID = new ResourceID("ALPHA2CodeFrag.Description", LinearModelsModel.TaskTranslate);
            pCFAlpha.Fragments[0].Code = "{0}";
            // The fragment's single parameter calls ConvertAlpha by name through a Parameter, so
            // the method counts as used even with no direct caller.
            pCFAlpha.Fragments[0].Parameters[0] = new Parameter(this, "ConvertAlpha");
            pCFAlpha.Condition.SetExpression("pGroup:container.pBool:CL", Model);
            Properties.Add(pCFAlpha);
		}
        #endregion Construction

        #region Property code generation
        override public string GARRETRACode()
        {
            StringBuilder code = new StringBuilder();

            for (int i = 0; i < Properties.Count; i++)
            {
                // ALPHA is left out because the ALPHA2CodeFrag fragment already writes it in
                // converted form. Each other property's text is followed by a space, even when
                // that text is empty.
                if (Properties[i].Name != "ALPHA")
                {
                    code.Append(Properties[i].GARRETRACode());
                    code.Append(" ");
                }
            }
            return (code.ToString());
        } // GetGARRETRACode
        #endregion Property code generation

        #region Helper code
        private string ConvertAlpha()
        {
            StringBuilder code = new StringBuilder();

            PropertyDouble pDbl = Properties["ALPHA"] as PropertyDouble;
            code.Append(pDbl.GARRETRAOption);
            code.Append("=");
            // This turns the confidence percentage into a significance level. For example, 95
            // gives (100 - 95) / 100 = 0.05, so the result is "ALPHA=0.05". The invariant format
            // keeps a period as the decimal separator whatever the current culture is.
            double pValue = Convert.ToDouble((100.0 - pDbl.Value) / 100.0, NumberFormatInfo.InvariantInfo);
            code.Append(pValue.ToString(NumberFormatInfo.InvariantInfo));

            return (code.ToString());
        }
        #endregion Helper code
    }
}
