/*
 * Builds the option tree for the random-effects part of a mixed-model task and turns it into one
 * RANDOM statement. RandomEffectsPropertyGroup creates nested groups in a fixed order: class
 * effects with an intercept flag, confidence limits, a single subject effect, a single group
 * effect, a covariance TYPE list and matrix print flags. Its GARRETRACode joins each child's
 * trimmed code on one line and puts a slash after the class effects. A StateChanged handler on the
 * effects list rebuilds the group's description whenever the selected effects change.
 * RandomConfidenceLimitsPropertyGroup writes CL and, through a code fragment that calls
 * ConvertAlpha, an ALPHA value derived from the percentage the user enters.
 */
#region Using directives

using GARRETRA.EG.Tasks.TaskSDK;
using System;
using System.Text;
using System.Globalization;
#endregion

namespace GARRETRA.EG.Tasks.MixedModels
{
    /// <summary>
    /// Root group for the random-effects options. GARRETRACode walks Properties by index, so the
    /// order in which DefineProperties adds the groups is the order of the parts in the generated
    /// RANDOM statement.
    /// </summary>
    public class RandomEffectsPropertyGroup : PropertyGroup
    {
        /// <summary>
        /// Builds the whole member tree during construction, so the group can produce code as soon
        /// as it exists.
        /// </summary>
        public RandomEffectsPropertyGroup(TaskModel model)
            : base(model)
        {
            DefineProperties();
        }

        /// <summary>
        /// Named variant; the name given here is also handed to the confidence-limits child as its
        /// parent name.
        /// </summary>
        public RandomEffectsPropertyGroup(string name,
                               TaskModel model)
            : base(name, model)
        {
            DefineProperties();
        }

        void DefineProperties()
        {
            // Uses the same NoEffectsSelected resource that UpdateDescription falls back to, so
            // the text matches before any effect is chosen and after all are removed.
            this.Description.ID = new ResourceID("NoEffectsSelected", MixedModels.TaskTranslate);

            this.MemberStoredProcessDescriptionsIncludeParent = true;


            this.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.RandomEffects", MixedModels.TaskTranslate);

            // The name ClassEffectsCategory is matched as a string by UpdateDescription and by
            // GARRETRACode; renaming it here silently stops both the description refresh and the
            // slash.
            PropertyGroup pgClassEffectsCategory = new PropertyGroup("ClassEffectsCategory", this.Model);
            pgClassEffectsCategory.Description.ID = new ResourceID("ClassEffectsCategory.Description", MixedModels.TaskTranslate);

            pgClassEffectsCategory.MemberStoredProcessDescriptionsIncludeParent = true;
            base.Properties.Add(pgClassEffectsCategory);

            // UpdateDescription finds this list by the name PropRandomEffects inside
            // ClassEffectsCategory, so both names must stay in step.
            PropertyGLMEffects pglmRandomEffects = new PropertyGLMEffects("PropRandomEffects", this);
            pglmRandomEffects.Description.ID = new ResourceID("PropRandomEffects.Description", MixedModels.TaskTranslate);
            // No line break is written after the effects, so the slash and the options added in
            // GARRETRACode stay on the same line.
            pglmRandomEffects.AppendCRLF = false;
            pglmRandomEffects.HelpID = 10353;
            ((TaskStateObject)pglmRandomEffects).StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);
            pgClassEffectsCategory.Properties.Add(pglmRandomEffects);

            PropertyBool pbIncludeIntercept = new PropertyBool("PropIncludeRandomIntercept", this);
            pbIncludeIntercept.Description.ID = new ResourceID("PropIncludeRandomIntercept.Description", MixedModels.TaskTranslate);
            pbIncludeIntercept.StoredProcessDescription.ID = new ResourceID("PropIncludeRandomIntercept.StoredProcessDescription", MixedModels.TaskTranslate);
            // The trailing space in "INT " and the absence of line breaks keep the intercept
            // keyword on the same line as the effects.
            pbIncludeIntercept.TrueCode = "INT ";
            pbIncludeIntercept.AppendCRLFWhenTrue = false;
            pbIncludeIntercept.AppendCRLFWhenFalse = false;
            pbIncludeIntercept.Value = false;
            pbIncludeIntercept.TabCount = 2;
            pgClassEffectsCategory.Properties.Add(pbIncludeIntercept);

            // Receives this group's Name as its parent name, which it keeps in _ParentName.
            PropertyGroup pgConLevelGroup = new RandomConfidenceLimitsPropertyGroup("PropRandomConfidenceLimitsGroup", this.Name, this.Model);
            pgConLevelGroup.Description.ID = new ResourceID("PropRandomConfidenceLimitsGroup.Description", MixedModels.TaskTranslate);
            base.Properties.Add(pgConLevelGroup);

            PropertyGroup pgSubjectGroup = new PropertyGroup("PropSubjectGroup", this.Model);
            pgSubjectGroup.Description.ID = new ResourceID("PropSubjectGroup.Description", MixedModels.TaskTranslate);
            base.Properties.Add(pgSubjectGroup);

            PropertyGLMEffects pgsSubject = new PropertyGLMEffects("PropRandomSubjectEffect", this);
            pgsSubject.Description.ID = new ResourceID("PropRandomSubjectEffect.Description", MixedModels.TaskTranslate);
            // At most one class variable can be the subject; the option name SUBJECT and an equals
            // sign are shown with it.
            pgsSubject.Effects.Max = 1;
            pgsSubject.Effects.ClassOnly = true;
            pgsSubject.HelpID = 10354;
            pgsSubject.GARRETRAOption = "SUBJECT";
            pgsSubject.ShowGARRETRAOption = true;
            pgsSubject.ShowEquals = true;
            pgSubjectGroup.Properties.Add(pgsSubject);

            PropertyGroup pgGroupEffectsGroup = new PropertyGroup("PropGroupEffectsGroup", this.Model);
            pgGroupEffectsGroup.Description.ID = new ResourceID("PropGroupEffectsGroup.Description", MixedModels.TaskTranslate);
            base.Properties.Add(pgGroupEffectsGroup);

            PropertyGLMEffects pgsGroup = new PropertyGLMEffects("PropRandomGroupEffect", this);
            pgsGroup.Description.ID = new ResourceID("PropRandomGroupEffect.Description", MixedModels.TaskTranslate);
            // Same limits as the subject effect: one class variable, shown with the option name
            // GROUP and an equals sign.
            pgsGroup.Effects.Max = 1;
            pgsGroup.Effects.ClassOnly = true;
            pgsGroup.HelpID = 10355;
            pgsGroup.GARRETRAOption = "GROUP";
            pgsGroup.ShowGARRETRAOption = true;
            pgsGroup.ShowEquals = true;
            pgGroupEffectsGroup.Properties.Add(pgsGroup);

            PropertyGroup pgCovariates = new PropertyGroup("PropCovariates", this.Model);
            pgCovariates.Description.ID = new ResourceID("PropCovariates.Description", MixedModels.TaskTranslate);
            pgCovariates.StoredProcessDescription.ID = new ResourceID("PropCovariates.StoredProcessDescription", MixedModels.TaskTranslate);
            pgCovariates.MemberStoredProcessDescriptionsIncludeParent = true;
            base.Properties.Add(pgCovariates);

            // Covariance-structure choice shown under the option name TYPE. Each entry pairs a key
            // with a second string and a translated description.
            PropertyOptionList plCovariates = new PropertyOptionList("PropCovariatesOptions", this.Model);
            plCovariates.Description.ID = new ResourceID("PropCovariatesOptions.Description", MixedModels.TaskTranslate);
            plCovariates.GARRETRAOption = "TYPE";
            plCovariates.ShowGARRETRAOption = true;
            plCovariates.ShowEquals = true;
            plCovariates.Options.Add("VC", "VC", new ResourceID("VC.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("UN", "UN", new ResourceID("UN.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("ANTE_1_", "ANTE(1)", new ResourceID("ANTE_1_.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("AR_1_", "AR(1)", new ResourceID("AR_1_.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("ARH_1_", "ARH(1)", new ResourceID("ARH_1_.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("ARMA_1_1_", "ARMA(1,1)", new ResourceID("ARMA_1_1_.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("CS", "CS", new ResourceID("CS.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("CSH", "CSH", new ResourceID("CSH.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("HF", "HF", new ResourceID("HF.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("TOEP", "TOEP", new ResourceID("TOEP.Description", MixedModels.TaskTranslate));
            plCovariates.Options.Add("UNR", "UNR", new ResourceID("UNR.Description", MixedModels.TaskTranslate));

            // Selected by key, so VC is the default until the user picks another entry.
            plCovariates.Value = plCovariates.Options["VC"];
            pgCovariates.Properties.Add(plCovariates);

            // Holds six independent flags, G, GC, GCI, GI, GCORR and SOLUTION. Each carries its
            // keyword as TrueCode and writes no line break when true, so they sit on the RANDOM
            // line.
            PropertyGroup pgGMatrixOptions = new PropertyGroup("PropGMatrixOptions", this.Model);
            pgGMatrixOptions.Description.ID = new ResourceID("PropGMatrixOptions.Description", MixedModels.TaskTranslate);
            pgGMatrixOptions.MemberStoredProcessDescriptionsIncludeParent = true;
            base.Properties.Add(pgGMatrixOptions);

            PropertyBool pbGMatrix = new PropertyBool("PropG", this);
            pbGMatrix.Description.ID = new ResourceID("PropG.Description", MixedModels.TaskTranslate);
            // These flags take their stored-process descriptions from TaskNonTranslate, while
            // their Descriptions come from TaskTranslate.
            pbGMatrix.StoredProcessDescription.ID = new ResourceID("PropG.StoredProcessDescription", MixedModels.TaskNonTranslate);
            pbGMatrix.TrueCode = "G";
            pbGMatrix.Value = false;
            pbGMatrix.AppendCRLFWhenTrue = false;
            pgGMatrixOptions.Properties.Add(pbGMatrix);

            PropertyBool pbGC = new PropertyBool("PropGC", this);
            pbGC.Description.ID = new ResourceID("PropGC.Description", MixedModels.TaskTranslate);
            pbGC.StoredProcessDescription.ID = new ResourceID("PropGC.StoredProcessDescription", MixedModels.TaskNonTranslate);
            pbGC.TrueCode = "GC";
            pbGC.Value = false;
            pbGC.AppendCRLFWhenTrue = false;
            pgGMatrixOptions.Properties.Add(pbGC);

            PropertyBool pbGCI = new PropertyBool("PropGCI", this);
            pbGCI.Description.ID = new ResourceID("PropGCI.Description", MixedModels.TaskTranslate);
            pbGCI.StoredProcessDescription.ID = new ResourceID("PropGCI.StoredProcessDescription", MixedModels.TaskNonTranslate);
            pbGCI.TrueCode = "GCI";
            pbGCI.Value = false;
            pbGCI.AppendCRLFWhenTrue = false;
            pgGMatrixOptions.Properties.Add(pbGCI);

            PropertyBool pbGI = new PropertyBool("PropGI", this);
            pbGI.Description.ID = new ResourceID("PropGI.Description", MixedModels.TaskTranslate);
            pbGI.StoredProcessDescription.ID = new ResourceID("PropGI.StoredProcessDescription", MixedModels.TaskNonTranslate);
            pbGI.TrueCode = "GI";
            pbGI.Value = false;
            pbGI.AppendCRLFWhenTrue = false;
            pgGMatrixOptions.Properties.Add(pbGI);

            PropertyBool pbGCorr = new PropertyBool("PropGCORR", this);
            pbGCorr.Description.ID = new ResourceID("PropGCORR.Description", MixedModels.TaskTranslate);
            pbGCorr.StoredProcessDescription.ID = new ResourceID("PropGCORR.StoredProcessDescription", MixedModels.TaskNonTranslate);
            pbGCorr.TrueCode = "GCORR";
            pbGCorr.Value = false;
            pbGCorr.AppendCRLFWhenTrue = false;
            pgGMatrixOptions.Properties.Add(pbGCorr);

            PropertyBool pbSolutionR = new PropertyBool("PropSOLUTION", this);
            pbSolutionR.Description.ID = new ResourceID("PropSOLUTION.Description", MixedModels.TaskTranslate);
            pbSolutionR.StoredProcessDescription.ID = new ResourceID("PropSOLUTION.StoredProcessDescription", MixedModels.TaskNonTranslate);
            pbSolutionR.TrueCode = "SOLUTION";
            pbSolutionR.Value = false;
            pbSolutionR.AppendCRLFWhenTrue = false;
            pgGMatrixOptions.Properties.Add(pbSolutionR);

            // Called last, after every member above has been added to the tree.
            this.SetStoredProcessCategoryOnMembers(this.StoredProcessCategory);
        }

        /// <summary>
        /// Rebuilds the description from the selected random effects, each followed by a space. For
        /// example, effects A and B give "A B " with a trailing space. With no effects the loop
        /// leaves the string empty, and the translated NoEffectsSelected text is used instead.
        /// </summary>
        void UpdateDescription()
        {
            // Does nothing when the group has no ClassEffectsCategory member.
            if (this.Properties.Contains("ClassEffectsCategory"))
            {
                PropertyGLMEffects pgglmeSelectedEffects = this.GetPropertyGroup("ClassEffectsCategory").GetPropertyGLMEffects("PropRandomEffects") as PropertyGLMEffects;

                string description = string.Empty;

                for (int i = 0; i < pgglmeSelectedEffects.Effects.Count; i++)
                {
                    description += pgglmeSelectedEffects.Effects[i].ToDisplayString();
                    description += " ";
                }

                // If no effects selected in "Class Effects" then use default
                if (description == string.Empty)
                {
                    description = MixedModels.TaskTranslate.GetString("NoEffectsSelected");
                }

                this.Description.ForceToLiteral = description;
            }
        }

        /// <summary>
        /// Clears the per variable options by removing all the Properties in the per variable PropertyGroup.
        /// </summary>
        public void ClearPerVarList()
        {
            // Returns without change when the lookup gives no PropertyGroup.
            PropertyGroup propPerVarGroup = this.Properties["PropPerVarGroup"] as PropertyGroup;
            if (propPerVarGroup == null)
            {
                return;
            }
            // Removes from the last index down, so RemoveAt never shifts an element that is still
            // to be visited.
            for (int i = propPerVarGroup.Properties.Count - 1; i >= 0; i--)
            {
                propPerVarGroup.Properties.RemoveAt(i);
            }
        }

        /// <summary>
        /// Only value changes, additions and deletions refresh the description; other state-change
        /// types are ignored.
        /// </summary>
        void SelectedClassEffectsStateChanged(object sender, StateChangedEventArgs e)
        {
            if (e.EventType == StateChangedEventType.ValueChanged ||
                e.EventType == StateChangedEventType.ElementAdded ||
                e.EventType == StateChangedEventType.ElementDeleted)
            {
                UpdateDescription();
            }
        }

        /// <summary>
        /// Returns an empty string when the group's Condition is false. Otherwise the text starts
        /// with "RANDOM " and each child that yields code adds its trimmed code, all on one line.
        /// </summary>
        public override string GARRETRACode()
        {

            StringBuilder ret = new StringBuilder();

            if (this.Condition.Value)
            {
                ret.Append("RANDOM ");

                string s = string.Empty;
                bool first = true;

                for (int i = 0; i < this.Properties.Count; i++)
                {
                    // Sets the tab count of the controls so the GARRETRACode generated is not tabbed
                    int prevTabCount = this.Properties[i].TabCount;
                    // The previous tab count is restored right after the call, so the setting the
                    // child keeps elsewhere is unchanged.
                    this.Properties[i].TabCount = 1;
                    s = this.Properties[i].GARRETRACode();
                    this.Properties[i].TabCount = prevTabCount;
                    // The emptiness test runs before Trim, so a child that returns only spaces
                    // still counts as output. It adds a separating space and clears first even
                    // though its trimmed text is empty.
                    if (s != string.Empty)
                    {
                        s = s.Trim();
                        // A space goes between parts unless the text so far ends with CRLF, in
                        // which case the next part follows the line break directly.
                        if (!first && !ret.ToString().EndsWith("\r\n"))
                        {
                            ret.Append(" ");
                        }
                       
                        ret.Append(s);
                        // The slash follows the class effects only when that child produced code.
                        // For example, if the class effects trim to "A B INT", the text becomes
                        // "RANDOM A B INT / ", and the next part that yields code is added after
                        // one more space.
                        if (this.Properties[i].Name == "ClassEffectsCategory")
                        {
                            ret.Append(" / ");
                        }
                        first = false;
                    }
                }
            }

            return ret.ToString();
        }
    }

    /// <summary>
    /// Child group that switches confidence limits on and supplies their alpha level for the RANDOM
    /// statement.
    /// </summary>
    public class RandomConfidenceLimitsPropertyGroup : PropertyGroup
    {
        /// <summary>
        /// Name of the containing group, as passed in by the creator.
        /// </summary>
        private string _ParentName = string.Empty;

        /// <summary>
        /// Creates a new PropertyGroup.  Use this for all nested PropertyGroups rather than using the default constructor.
        /// </summary>
        /// <param name="name">The name to assign to this PropertyGroup, which is used when accessing the Property.</param>
        /// <param name="model">The TaskModel in which this control is being used.</param>
        public RandomConfidenceLimitsPropertyGroup(string name, string parent_name, TaskModel model)
            : base(name, model)
        {
            _ParentName = parent_name;
            DefineProperties();
        }

        /// <summary>
        /// Defines the Properties available for this plug-in.
        /// </summary>
        void DefineProperties()
        {
            this.Description.ID = new ResourceID("ConfidenceLimitsPropertyGroup.Description", MixedModels.TaskTranslate);
            this.StoredProcessDescription.ID = new ResourceID("ConfidenceLimitsPropertyGroup.StoredProcessDescription", MixedModels.TaskTranslate);
            this.MemberStoredProcessDescriptionsIncludeParent = true;

            // Writes CL when checked. The percentage and the code fragment below are tied to this
            // flag through their conditions.
            PropertyBool conBool = new PropertyBool("PropRandomConfidenceLimit", this);
            conBool.Description.ID = new ResourceID("PropRandomConfidenceLimit.Description", MixedModels.TaskTranslate);
            conBool.TrueCode = "CL";
            conBool.Value = false;
            this.Properties.Add(conBool);

            // Percentage from 0 to 100 with two decimals and a default of 95. GARRETRACode here
            // never writes its own code; ConvertAlpha reads its value instead.
            PropertyDouble conValue = new PropertyDouble("PropRandomConfidenceLimitValue", this);
            conValue.Description.ID = new ResourceID("PropRandomConfidenceLimitValue.Description", MixedModels.TaskTranslate);
            conValue.GARRETRAOption = "ALPHA";
            conValue.ShowGARRETRAOption = true;
            conValue.AppendCRLF = false;
            conValue.Value = 95d;
            conValue.Min = 0.00;
            conValue.Max = 100.00;
            conValue.DecimalPlaces = 2;
            // Both flags are combined, so validation checks the value against Max and against Min.
            conValue.Validation = Property.ValidationType.LessThanMaximum |
                                  Property.ValidationType.GreaterThanMinimum;
            // The expression points at the sibling PropRandomConfidenceLimit flag through the
            // container. The string has no placeholder, so the group's Name does not change it.
            conValue.Condition.SetExpression(string.Format("pGroup:container.pBool:PropRandomConfidenceLimit", this.Name), this.Model);
            this.Properties.Add(conValue);

            PropertyCodeFragment levelExTask = new PropertyCodeFragment("ConLimitCodeFrag", this);
            levelExTask.Description.ID = new ResourceID("ConLimitCodeFrag.Description", MixedModels.TaskTranslate);
            // The fragment's only code is "{0}", filled by the ConvertAlpha parameter, so it
            // writes the converted alpha such as ALPHA=0.05.
            levelExTask.Fragments[0].Code = "{0}";
            // The method is named here as a string, so renaming ConvertAlpha must be matched here.
            levelExTask.Fragments[0].Parameters[0] = new Parameter(this, "ConvertAlpha");
            levelExTask.Condition.SetExpression(string.Format("pGroup:container.pBool:PropRandomConfidenceLimit", this.Name), this.Model);
            this.Properties.Add(levelExTask);
        }

        /// <summary>
        /// Called to get the GARRETRA code that corresponds with the state of the PropertyGroup.
        /// </summary>
        /// <returns>A string containing the GARRETRA code that corresponds with the state of the PropertyGroup.</returns>
        public override string GARRETRACode()
        {
            StringBuilder ret = new StringBuilder();
            
            // Add All properties except the actual percentage. The percentage is added through the PropertyCode
            for (int i = 0; i < this.Properties.Count; i++)
            {
                // Skipping the double keeps the raw percentage out of the code; the fragment
                // writes the converted alpha in its place.
                if (this.Properties[i].Name != "PropRandomConfidenceLimitValue")
                {
                    ret.Append(this.Properties[i].GARRETRACode());
                    // A space follows every member's code, even an empty one, so this can return
                    // only spaces; the parent trims each child's text.
                    ret.Append(" ");
                }
            }
            return ret.ToString();
        }

        /// <summary>
        /// A helper function called during generation of the GARRETRA Code.  This returns the confidence alpha converted to a decimal percentage.
        /// </summary>
        /// <returns>The converted value of the confidence alpha property.</returns>
        private string ConvertAlpha()
        {
            StringBuilder ret = new StringBuilder();
            // Reads the percentage from the sibling double. The option name comes from that
            // double's GARRETRAOption, ALPHA, so a value of 95 gives "ALPHA=0.05".
            PropertyDouble propDouble = this.Properties["PropRandomConfidenceLimitValue"] as PropertyDouble;
            ret.Append(propDouble.GARRETRAOption);
            ret.Append("=");
            // Turns the confidence percentage into the alpha GARRETRA expects, for example 95 becomes
            // (100 - 95) / 100 = 0.05 and 99.5 becomes 0.005. The invariant format keeps the
            // decimal point a period whatever the machine culture, because a comma would break the
            // generated option.
            double val = Convert.ToDouble((100.00 - propDouble.Value) / 100.00, NumberFormatInfo.InvariantInfo);
            ret.Append(val.ToString(NumberFormatInfo.InvariantInfo));
            return ret.ToString();
        }

    }

}
