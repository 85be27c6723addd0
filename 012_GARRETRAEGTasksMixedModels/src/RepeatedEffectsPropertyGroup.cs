/*
 * Builds the option tree for a repeated-effects statement and turns the user's choices into one
 * line of code. Both constructors call DefineProperties, which nests five subgroups: a
 * class-effect picker with an intercept flag, a subject effect, a covariance-structure list, a
 * group effect and four matrix-output check boxes. A state-change handler on the picker keeps the
 * group's description in step with the selection through UpdateDescription. GARRETRACode reads the
 * picker and the intercept directly. It then appends the trimmed code of every other subgroup
 * after a slash, in the order the subgroups were added.
 */
using System;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.MixedModels
{
    /// <summary>
    /// Every child is created in DefineProperties, and the subgroup names used there are looked up
    /// again by string in UpdateDescription and GARRETRACode, so renaming one means changing each
    /// lookup.
    /// </summary>
    public class RepeatedEffectsPropertyGroup : PropertyGroup
    {
        /// <summary>
        /// The two constructors differ only in which base constructor they call; each then runs
        /// DefineProperties once, so every instance gets the same child tree.
        /// </summary>
        public RepeatedEffectsPropertyGroup(TaskModel model)
            : base(model)
        {
            DefineProperties();
        }
        public RepeatedEffectsPropertyGroup(string name, TaskModel model)
            : base(name, model)
        {
            DefineProperties();
        }
        /// <summary>
        /// Fills Properties in a fixed order: ClassEffectsCategory, PropSubjectGroup,
        /// PropCovariates, PropGroupEffectsGroup, PropRMatrixOptions. GARRETRACode emits all but
        /// the first in that same order, so reordering these Add calls reorders the generated
        /// options.
        /// </summary>
        private void DefineProperties()
        {
            // The starting description uses the same NoEffectsSelected resource that
            // UpdateDescription falls back to, so a fresh group and one whose selection was
            // cleared read the same.
            Description.ID =
               new ResourceID("NoEffectsSelected", MixedModels.TaskTranslate);

            MemberStoredProcessDescriptionsIncludeParent = true;

            StoredProcessCategory.ID = new
                ResourceID("storedProcessCategory.RepeatedEffects",
                           MixedModels.TaskTranslate);

            PropertyGroup pgClassEffects = new PropertyGroup("ClassEffectsCategory",
                                                             Model);
            pgClassEffects.Description.ID = new
                ResourceID("ClassEffectsCategory.Description",
                           MixedModels.TaskTranslate);
            Properties.Add(pgClassEffects);
            PropertyOptionList poRepeatedEffects = new PropertyOptionList("Effects",
                                                                          this);

            poRepeatedEffects.Description.ID = new
                ResourceID("Effects.Description",
                           MixedModels.TaskTranslate);
            // The picker's choices come from the RoleCLASS role in the model state rather than
            // being listed here, so what it offers depends on the variables assigned to that role.
            poRepeatedEffects.Options.StateObjectsToPopulateFrom.Add(
                                      Model.State.Roles["RoleCLASS"]);
            // Only one repeated effect can be picked, and picking none is allowed, so GARRETRACode
            // must handle SelectedIndex == -1.
            poRepeatedEffects.MutuallyExclusive = true;
            poRepeatedEffects.NullSelectionIsValid = true;

            // Every picker state change reaches SelectedClassEffectsStateChanged, which passes
            // only description and selection changes on to UpdateDescription.
            poRepeatedEffects.StateChanged +=
                SelectedClassEffectsStateChanged;

            pgClassEffects.Properties.Add(poRepeatedEffects);
            // When checked, this flag contributes its TrueCode. With both CRLF flags off, that
            // code stays on the same line, and GARRETRACode appends it straight after the selected
            // effect.
            PropertyBool intercept = new PropertyBool("PropIncludeRepeatedIntercept", this);

            intercept.Description.ID = new
                ResourceID("PropIncludeRepeatedIntercept.Description",
                           MixedModels.TaskTranslate);
            intercept.TrueCode = "INT ";
            intercept.AppendCRLFWhenTrue = false;
            intercept.AppendCRLFWhenFalse = false;
            intercept.Value = false;
            intercept.TabCount = 2;
            pgClassEffects.Properties.Add(intercept);

            PropertyGroup pgSubject = new PropertyGroup("PropSubjectGroup", Model);

            pgSubject.Description.ID = new
                ResourceID("PropSubjectGroup.Description", MixedModels.TaskTranslate);
            Properties.Add(pgSubject);
            PropertyGLMEffects poSubject = new PropertyGLMEffects(
                "PropRepeatedSubjectEffect", this);

            poSubject.Description.ID = new
                ResourceID("PropRepeatedSubjectEffect.Description",
                           MixedModels.TaskTranslate);
            // Max = 1 and ClassOnly limit the subject to a single class variable. The two Show
            // flags ask for the option name SUBJECT and an equals sign alongside the chosen
            // effect.
            poSubject.Effects.Max = 1;
            poSubject.Effects.ClassOnly = true;
            poSubject.HelpID = 10357;
            poSubject.GARRETRAOption = "SUBJECT";
            poSubject.ShowGARRETRAOption = true;
            poSubject.ShowEquals = true;
            pgSubject.Properties.Add(poSubject);
            PropertyGroup pgCovariates = new PropertyGroup("PropCovariates", Model);

            pgCovariates.Description.ID = new
                ResourceID("PropCovariates.Description", MixedModels.TaskTranslate);
            pgCovariates.StoredProcessDescription.ID = new
                ResourceID("PropCovariates.StoredProcessDescription",
                           MixedModels.TaskTranslate);
            pgCovariates.MemberStoredProcessDescriptionsIncludeParent = true;
            Properties.Add(pgCovariates);
            PropertyOptionList poCovarianceOptions = new PropertyOptionList(
                "PropCovariatesOptions",
                Model);

            poCovarianceOptions.Description.ID = new
                ResourceID("PropCovariatesOptions.Description",
                           MixedModels.TaskTranslate);
            poCovarianceOptions.GARRETRAOption = "TYPE";
            poCovarianceOptions.ShowGARRETRAOption = true;
            poCovarianceOptions.ShowEquals = true;
            // Eleven structure options are added. The first argument is the key used for lookup,
            // as Options["VC"] below shows. It differs from the second argument only where the
            // second holds parentheses or a comma, e.g. ARMA_1_1_ against ARMA(1,1).
            poCovarianceOptions.Options.Add("VC", "VC", new
                ResourceID("VC.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("UN", "UN", new
                ResourceID("UN.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("ANTE_1_", "ANTE(1)", new
                ResourceID("ANTE_1_.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("AR_1_", "AR(1)", new
                ResourceID("AR_1_.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("ARH_1_", "ARH(1)", new
                ResourceID("ARH_1_.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("ARMA_1_1_", "ARMA(1,1)", new
                ResourceID("ARMA_1_1_.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("CS", "CS", new
                ResourceID("CS.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("CSH", "CSH", new
                ResourceID("CSH.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("HF", "HF", new
                ResourceID("HF.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("TOEP", "TOEP", new
                ResourceID("TOEP.Description", MixedModels.TaskTranslate));
            poCovarianceOptions.Options.Add("UNR", "UNR", new
                ResourceID("UNR.Description", MixedModels.TaskTranslate));
             // VC is preselected; unlike the Effects picker, this list never sets
             // NullSelectionIsValid.
             poCovarianceOptions.Value = poCovarianceOptions.Options["VC"];
             pgCovariates.Properties.Add(poCovarianceOptions);
             PropertyGroup pgGroup = new PropertyGroup("PropGroupEffectsGroup", Model);

             pgGroup.Description.ID = new
                 ResourceID("PropGroupEffectsGroup.Description",
                            MixedModels.TaskTranslate);
             Properties.Add(pgGroup);
             PropertyGLMEffects poGroup = new PropertyGLMEffects(
                 "PropRepeatedGroupEffect", this);

             poGroup.Description.ID = new
                 ResourceID("PropRepeatedGroupEffect.Description",
                            MixedModels.TaskTranslate);
             poGroup.Effects.Max = 1;
             poGroup.Effects.ClassOnly = true;
             poGroup.HelpID = 10358;
             poGroup.GARRETRAOption = "GROUP";
             poGroup.ShowGARRETRAOption = true;
             poGroup.ShowEquals = true;
             pgGroup.Properties.Add(poGroup);
             PropertyGroup pgRMatrix = new PropertyGroup("PropRMatrixOptions", Model);

             pgRMatrix.Description.ID = new
                 ResourceID("PropRMatrixOptions.Description",
                            MixedModels.TaskTranslate);
             pgRMatrix.MemberStoredProcessDescriptionsIncludeParent = true;
             Properties.Add(pgRMatrix);
             PropertyBool chkPropR = new PropertyBool("PropR",
                                                      this);

             chkPropR.Description.ID = new
                 ResourceID("PropR.Description",
                            MixedModels.TaskTranslate);
             // Each of the four matrix check boxes takes its stored-process text from
             // TaskNonTranslate, while its dialog description comes from TaskTranslate. Each
             // starts unchecked, and when checked it emits only its TrueCode with no line break.
             chkPropR.StoredProcessDescription.ID = new
                 ResourceID("PropR.StoredProcessDescription",
                            MixedModels.TaskNonTranslate);
             chkPropR.TrueCode = "R";
             chkPropR.Value = false;
             chkPropR.AppendCRLFWhenTrue = false;
             pgRMatrix.Properties.Add(chkPropR);
             PropertyBool chkPropRCORR = new PropertyBool("PropRCORR",
                                                          this);

             chkPropRCORR.Description.ID = new
                 ResourceID("PropRCORR.Description",
                            MixedModels.TaskTranslate);
             chkPropRCORR.StoredProcessDescription.ID = new
                 ResourceID("PropRCORR.StoredProcessDescription",
                            MixedModels.TaskNonTranslate);
             chkPropRCORR.TrueCode = "RCORR";
             chkPropRCORR.Value = false;
             chkPropRCORR.AppendCRLFWhenTrue = false;
             pgRMatrix.Properties.Add(chkPropRCORR);
             PropertyBool chkPropRI = new PropertyBool("PropRI",
                                                       this);

             chkPropRI.Description.ID = new
                 ResourceID("PropRI.Description",
                            MixedModels.TaskTranslate);
             chkPropRI.StoredProcessDescription.ID = new
                 ResourceID("PropRI.StoredProcessDescription",
                            MixedModels.TaskNonTranslate);
             chkPropRI.TrueCode = "RI";
             chkPropRI.Value = false;
             chkPropRI.AppendCRLFWhenTrue = false;
             pgRMatrix.Properties.Add(chkPropRI);
             PropertyBool chkPropRC = new PropertyBool("PropRC",
                                                          this);

             chkPropRC.Description.ID = new
                 ResourceID("PropRC.Description",
                            MixedModels.TaskTranslate);
             chkPropRC.StoredProcessDescription.ID = new
                 ResourceID("PropRC.StoredProcessDescription",
                            MixedModels.TaskNonTranslate);
             chkPropRC.TrueCode = "RC";
             chkPropRC.Value = false;
             chkPropRC.AppendCRLFWhenTrue = false;
             pgRMatrix.Properties.Add(chkPropRC);
             // This runs last, after all five subgroups are in Properties, and passes on the
             // category set near the top of this method.
             SetStoredProcessCategoryOnMembers(StoredProcessCategory);
        }
    /// <summary>
    /// Rebuilds the group's literal description from the picker by joining each selected option's
    /// GARRETRAOption with a trailing space; selected options a and b give "a b ". If the
    /// ClassEffectsCategory group is absent, the description is left untouched.
    /// </summary>
    private void UpdateDescription()
    {
        if (Properties.Contains("ClassEffectsCategory")) {
            PropertyOptionList pol = GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
            string text = string.Empty;
            foreach (Option currOption in pol.Options)
            {
                if (currOption.Selected)
                {
                    text = text + currOption.GARRETRAOption + " ";
                }
            }

            if (text == string.Empty)
            {
                // With nothing selected, the localized NoEffectsSelected text is used instead of
                // an empty description.
                text = MixedModels.TaskTranslate.GetString("NoEffectsSelected");
            }
            // ForceToLiteral replaces the resource-based description set in DefineProperties with
            // this computed string.
            Description.ForceToLiteral = text;
        }
    }

        private void SelectedClassEffectsStateChanged(object sender,
                                                      StateChangedEventArgs e)
        {
            if (e.EventType == StateChangedEventType.DescriptionChanged ||
                e.EventType == StateChangedEventType.SelectionChanged)
            {
                UpdateDescription();
            }
        }
        /// <summary>
        /// Returns an empty string when Condition is false. Otherwise the result is "REPEATED ",
        /// then the selected effect's option text if any, the intercept's code and " / ". After
        /// that comes each other subgroup's trimmed code, separated by single spaces.
        /// </summary>
        public override string GARRETRACode()
        {
            StringBuilder sCode = new StringBuilder();

            if (Condition.Value)
            {
                sCode.Append("REPEATED ");
                PropertyOptionList pol = GetPropertyGroup("ClassEffectsCategory").
                                             GetPropertyOptionList("Effects");
                if (pol.SelectedIndex != -1)
                {
                    sCode.Append(pol.SelectedOption.GARRETRAOption);
                }
                PropertyBool propintRepeated = GetPropertyGroup("ClassEffectsCategory").GetPropertyBool("PropIncludeRepeatedIntercept");
                sCode.Append(propintRepeated.GARRETRACode());
                sCode.Append(" / ");
                string pgPropCode = string.Empty;
                bool first = true;
                // Walks the top-level subgroups in insertion order and skips the picker group
                // already emitted above. Example: if the subject group yields "A\r\n" and the
                // covariance group yields "B", trimming and joining give "... / A B".
                for (int i = 0; i < Properties.Count; i++)
                {
                    if (Properties[i].Name != "ClassEffectsCategory")
                    {
                        // TabCount is forced to 1 only for the child's GARRETRACode call and then
                        // restored, so the child's stored indentation is unchanged afterwards.
                        int tabCount = Properties[i].TabCount;
                        Properties[i].TabCount = 1;
                        pgPropCode = Properties[i].GARRETRACode();
                        Properties[i].TabCount = tabCount;
                        // A subgroup that returns an empty string adds neither text nor a
                        // separator.
                        if (pgPropCode != string.Empty)
                        {
                            pgPropCode = pgPropCode.Trim();
                            // first suppresses the separator before the first non-empty subgroup,
                            // whose code follows " / " directly.
                            if (!first && !(sCode.ToString().EndsWith("\r\n")))
                            {
                                sCode.Append(" ");
                            }
                            sCode.Append(pgPropCode);
                            first = false;
                        }
                    }
                }
            }
            return sCode.ToString();
        }
    }
}
