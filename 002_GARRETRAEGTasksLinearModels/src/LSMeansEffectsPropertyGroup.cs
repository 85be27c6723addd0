/*
 * Defines the LSMEANS statement group and writes that statement. It holds a multi-select list of
 * effects, the PDIFF and ADJUST comparison lists, a nested confidence-limits group, a covariate
 * choice, and a per-variable group of doubles seeded from the RoleINDEP variables. GARRETRACode
 * writes the before-statement custom code, then LSMEANS, the selected effects and a slash. It then
 * adds each remaining child's trimmed code, the group's custom code, and a semicolon.
 * GetPerVarVars feeds the per-variable AT fragment and sets the hidden PropPerVarsDefined flag
 * that the fragment's condition checks. A state-change handler keeps the routing-tree description
 * in step with the selected effects.
 */
using System;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.LinearModels
{
    /// <summary>
    /// This class defines a property collection
    /// </summary>
    public class LSMeansEffectsPropertyGroup : PropertyGroup
    {
        #region Construction

        /// <summary>
        /// Both constructors run the same DefineProperties, so an unnamed instance gets the same
        /// children as a named one.
        /// </summary>
        public LSMeansEffectsPropertyGroup(TaskModel model) : base(model)
        {
            DefineProperties();
        }

        public LSMeansEffectsPropertyGroup(string name, TaskModel model) : base(name, model)
        {
            DefineProperties();
        }

        /// <summary>
        /// The order of the Properties.Add calls below is the order in which GARRETRACode walks the
        /// child properties, so it sets the order of the LSMEANS options in the generated
        /// statement.
        /// </summary>
        private void DefineProperties()
        {
            Description.ID = new ResourceID("NoEffectsSelected", LinearModelsModel.TaskTranslate);

            TabCount = 1;

            // Both insertion point names end in this group's Name, so each instance has its own
            // pair. GARRETRACode looks them up by the same names, so the two spellings must stay
            // identical.
            string beforeLSMeansEffectsCustomCodeName = "BeforeLSMeansEffectsStmt_" + Name;
            string inLSMeansEffectsCustomCodeName = "InLSMeansEffectsStmtBeforeSemicolon_" + Name;
            // The Contains checks stop a second piece with the same name from being added when a
            // group with this Name is built again on the same model state.
            if (!Model.State.CustomCode.Contains(beforeLSMeansEffectsCustomCodeName))
            {
                Model.State.CustomCode.Add(new CustomCodePiece(beforeLSMeansEffectsCustomCodeName, this));
            }
            if (!Model.State.CustomCode.Contains(inLSMeansEffectsCustomCodeName))
            {
                Model.State.CustomCode.Add(new CustomCodePiece(inLSMeansEffectsCustomCodeName, this));
            }

            PropertyGroup selEffectsCtg = new PropertyGroup("ClassEffectsCategory", Model);
            selEffectsCtg.Description.ID = new ResourceID("ClassEffectsCategory.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(selEffectsCtg);

            PropertyOptionList pOpListClassEffects = new PropertyOptionList("Effects", this);
            pOpListClassEffects.Description.ID = new ResourceID("Effects.Description", LinearModelsModel.TaskTranslate);
            // The choices are filled from the model's GLMEffects object, with effects that involve
            // continuous variables filtered out. MutuallyExclusive set to false allows several
            // effects to be selected together.
            pOpListClassEffects.Options.StateObjectsToPopulateFrom.Add(Model.GetPropertyGLMEffects("GLMEffects"));
            pOpListClassEffects.Options.EffectsFilter = PropertyOptionList.EffectsFilter.NoContinuousVariables;
            pOpListClassEffects.MutuallyExclusive = false;
            // The handler is attached to both the list and the group itself, so a change at either
            // level refreshes the description.
            pOpListClassEffects.StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);
            StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);

            selEffectsCtg.Properties.Add(pOpListClassEffects);

            // LSMEANS Options
            PropertyGroup selOptsCtg = new PropertyGroup("Comparisons", Model);
            selOptsCtg.Description.ID = new ResourceID("Comparisons.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(selOptsCtg);

            // Comparsions PDIFF= option and option list
            PropertyOptionList pOpListPDIFF = new PropertyOptionList("PDIFF", this);
            pOpListPDIFF.Description.ID = new ResourceID("PDIFF.Description", LinearModelsModel.TaskTranslate);
            // NONE produces empty text, and GARRETRACode drops empty output, so the default adds no
            // PDIFF option.
            pOpListPDIFF.Options.Add("NONE", "", new ResourceID("NONE.Description", LinearModelsModel.TaskTranslate));
            pOpListPDIFF.Options.Add("DEFAULT", "PDIFF", new ResourceID("DEFAULT.Description", LinearModelsModel.TaskTranslate));
            pOpListPDIFF.Options.Add("ALL", "PDIFF=ALL", new ResourceID("ALL.Description", LinearModelsModel.TaskTranslate));
            pOpListPDIFF.Options.Add("CONTROL", "PDIFF=CONTROL", new ResourceID("CONTROL.Description", LinearModelsModel.TaskTranslate));
            pOpListPDIFF.Options.Add("CONTROLL", "PDIFF=CONTROLL", new ResourceID("CONTROLL.Description", LinearModelsModel.TaskTranslate));
            pOpListPDIFF.Options.Add("CONTROLU", "PDIFF=CONTROLU", new ResourceID("CONTROLU.Description", LinearModelsModel.TaskTranslate));
            pOpListPDIFF.Value = pOpListPDIFF.Options["NONE"];
            pOpListPDIFF.AppendCRLF = false;
            selOptsCtg.Properties.Add(pOpListPDIFF);

            // Comparisons ADJUST= option and option list
            PropertyOptionList pOpListADJUST = new PropertyOptionList("ADJUST", this);
            pOpListADJUST.Description.ID = new ResourceID("ADJUST.Description", LinearModelsModel.TaskTranslate);
            // As with PDIFF NONE, DEFAULT writes empty text, so by default no ADJUST option
            // appears.
            pOpListADJUST.Options.Add("DEFAULT", "", new ResourceID("DEFAULT.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("BON", "ADJUST=BON", new ResourceID("BON.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("DUNNETT", "ADJUST=DUNNETT", new ResourceID("DUNNETT.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("SCHEFFE", "ADJUST=SCHEFFE", new ResourceID("SCHEFFE.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("SIDAK", "ADJUST=SIDAK", new ResourceID("SIDAK.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("SMM", "ADJUST=SMM", new ResourceID("SMM.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("TUKEY", "ADJUST=TUKEY", new ResourceID("TUKEY.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Options.Add("T", "ADJUST=T", new ResourceID("T.Description", LinearModelsModel.TaskTranslate));
            pOpListADJUST.Value = pOpListADJUST.Options["DEFAULT"];
            selOptsCtg.Properties.Add(pOpListADJUST);

            // CL option and recursive substructure group
            ConfidenceLimitsPropertyGroup propGroupCL = new ConfidenceLimitsPropertyGroup("ConfidenceLimits", this.Model);
            Properties.Add(propGroupCL);

            // Properties at specific covariates
            PropertyGroup selCovCtg = new PropertyGroup("PropCovariates", Model);
            selCovCtg.Description.ID = new ResourceID("PropCovariates.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(selCovCtg);

            // Condition or effect
            PropertyOptionList pOpListCovariates = new PropertyOptionList("PropCovariatesOptions", this.Model);
            pOpListCovariates.Description.ID = new ResourceID("PropCovariatesOptions.Description", LinearModelsModel.TaskTranslate);
            // MEANS and PERVAR both write empty text. Only ADJUSTED adds "AT MEANS", while PERVAR
            // produces its AT clause through the PropPerVarMeansCodeFrag fragment.
            pOpListCovariates.Options.Add("MEANS", "", new ResourceID("MEANS.Description", LinearModelsModel.TaskTranslate));
            pOpListCovariates.Options.Add("ADJUSTED", "AT MEANS", new ResourceID("ADJUSTED.Description", LinearModelsModel.TaskTranslate));
            pOpListCovariates.Options.Add("PERVAR", "", new ResourceID("PERVAR.Description", LinearModelsModel.TaskTranslate));
            pOpListCovariates.Value = pOpListCovariates.Options["MEANS"];
            // Index 2 is PERVAR, the third option added, so reordering the Adds above would attach
            // this condition to a different choice. The condition offers PERVAR only when the
            // RoleINDEP role count is above zero.
            pOpListCovariates.Options[2].Condition.SetExpression("roleCount:RoleINDEP>0", Model);
            selCovCtg.Properties.Add(pOpListCovariates);

            // Per variable group
            PropertyGroup grpPerVar = new PropertyGroup("PropPerVarGroup", Model);
            grpPerVar.Description.ID = new ResourceID("PropPerVarGroup.Description", LinearModelsModel.TaskTranslate);
            grpPerVar.HideWhenConditionFalse = true;
            // The per-variable group is hidden unless the covariate list is set to PERVAR.
            grpPerVar.Condition.SetExpression("pGroup:container.pGroup:PropCovariates.pOpList:PropCovariatesOptions.PERVAR", Model);
            Properties.Add(grpPerVar);

            // Each RoleINDEP variable present at construction gets one double. AddDoubleProperty
            // looks up PropPerVarGroup by name, so this loop must come after that group is added.
            Role roleINDEP = this.Model.State.Roles["RoleINDEP"];
            for (int i = 0; i < roleINDEP.Variables.Count; i++) AddDoubleProperty(roleINDEP.Variables[i].VariableName);

            // At Means code fragment
            PropertyCodeFragment pCFPerVar = new PropertyCodeFragment("PropPerVarMeansCodeFrag", this.Model);
            pCFPerVar.Description.ID = new ResourceID("PropPerVarMeansCodeFrag.Description", LinearModelsModel.TaskTranslate);
            // {0} is filled from GetPerVarVars, the space-separated names of the per-variable
            // doubles that have values. {1} is filled from the per-variable group's own
            // GARRETRACode.
            pCFPerVar.Fragments[0].Code = "AT ({0})=({1})";
            pCFPerVar.Fragments[0].Parameters[0] = new Parameter(this, "GetPerVarVars");
            pCFPerVar.Fragments[0].Parameters[1] = new Parameter(grpPerVar, "GARRETRACode");
            // The fragment is written only when PERVAR is chosen and PropPerVarsDefined is true,
            // so an AT clause with no names is never written.
            pCFPerVar.Fragments[0].Condition.SetExpression("pGroup:container.pGroup:PropCovariates.pOpList:PropCovariatesOptions.PERVAR & pGroup:container.pBool:PropPerVarsDefined", Model);
            Properties.Add(pCFPerVar);

            // Boolean with the truth of whether any values are set in the per variable group
            PropertyBool pBool = new PropertyBool("PropPerVarsDefined", this.Model);
            pBool.Description.ID = new ResourceID("PropPerVarMeansCodeFrag.Description", LinearModelsModel.TaskTranslate);
            pBool.Parameterizable = false;
            pBool.Value = false;
            pBool.HideWhenConditionFalse = true;
            // The constant false condition, together with HideWhenConditionFalse, keeps this flag
            // hidden from the user. Its value is set only by GARRETRACode and GetPerVarVars.
            pBool.Condition.SetExpression("false", Model);
            Properties.Add(pBool);

            // No effect is selected yet at this point, so the description starts as the translated
            // NoEffectsSelected text.
            UpdateDescription();
        }
        #endregion Construction

        #region Property code generation
        override public string GARRETRACode()
        {
            StringBuilder code = new StringBuilder();
            // When the group's condition is false, nothing is written at all, not even the custom
            // code pieces.
            if (Condition.Value == true)
            {
                // the functionality of writing the custom code before and after this
                // statement is handled in the outer tasks, not within recursive sub-structures,
                // so we need to handle this in this particular recurisve sub-structure
                string beforeLSMeansEffectsCustomCodeName = "BeforeLSMeansEffectsStmt_" + Name;
                string inLSMeansEffectsCustomCodeName = "InLSMeansEffectsStmtBeforeSemicolon_" + Name;
                code.Append(Model.State.CustomCode[beforeLSMeansEffectsCustomCodeName].Code);

                code.Append("LSMEANS ");

                PropertyGroup grpEffectsCtg = GetPropertyGroup("ClassEffectsCategory");
                PropertyOptionList pOpListEffects = grpEffectsCtg.GetPropertyOptionList("Effects");
                // Each selected effect adds its option text and a space. For example, selecting A
                // and B gives "LSMEANS A B / ".
                foreach (Option option in pOpListEffects.Options)
                {
                    if (option.Selected)
                    {
                        code.Append(option.GARRETRAOption);
                        code.Append(" ");
                    }
                }
                code.Append("/ ");

                string tempCode = string.Empty;
                bool firstTime = true;
                foreach (Property prop in Properties)
                {
                    // The effects category is skipped because it was written above. The
                    // per-variable group is skipped because its values reach the output only
                    // through the AT fragment.
                    if (prop.Name != "ClassEffectsCategory" && prop.Name != "PropPerVarGroup")
                    {
                        // The child's TabCount is forced to 1 while its code is generated, then
                        // restored, so the child's stored setting is left unchanged.
                        int tabCount = prop.TabCount;
                        prop.TabCount = 1;
                        tempCode = prop.GARRETRACode().ToString();
                        prop.TabCount = tabCount;

                        // Children that write empty text, such as PDIFF NONE or covariate MEANS,
                        // add nothing. Non-empty pieces are trimmed, and a space separates them
                        // unless the code so far ends in CRLF. For example, PDIFF=ALL followed by
                        // ADJUST=TUKEY gives "/ PDIFF=ALL ADJUST=TUKEY".
                        if (tempCode != string.Empty)
                        {
                            tempCode = tempCode.Trim();
                            if (!firstTime && (!code.ToString().EndsWith("\r\n")))
                            {
                                code.Append(" ");
                            }
                            code.Append(tempCode);
                            firstTime = false;
                        }
                    }

                    // For every child except the per-variable group, the PropPerVarsDefined flag
                    // is recomputed from whether any per-variable double has a value. Children
                    // generated later in the loop therefore see a flag that matches the current
                    // entries.
                    if (prop.Name != "PropPerVarGroup")
                    {
                        StringBuilder builder = new StringBuilder();
                        PropertyGroup atVarGroup = Properties["PropPerVarGroup"] as PropertyGroup;
                        for (int i = 0; i < atVarGroup.Properties.Count; i++)
                        {
                            PropertyDouble propDouble = atVarGroup.Properties[i] as PropertyDouble;
                            // Only doubles that have a value entered count. A double that is still
                            // undefined leaves the flag unchanged.
                            if (!propDouble.ValueIsUndefined)
                            {
                                builder.Append(propDouble.GARRETRAOption);
                                builder.Append(" ");
                            }
                        }

                        PropertyBool pBool = Properties["PropPerVarsDefined"] as PropertyBool;
                        string sBuilder = builder.ToString();
                        if (sBuilder == string.Empty)
                        {
                            pBool.Value = false;
                        }
                        else
                        {
                            pBool.Value = true;
                        }
                    }
                }
                // The group's own custom code piece goes after the options and before the
                // in-statement piece, so both come just before the semicolon.
                if (AllowCustomCode)
                {
                    code.Append(this.Model.State.CustomCode[CustomCodeName].Code);
                }

                code.Append(this.Model.State.CustomCode[inLSMeansEffectsCustomCodeName].Code);
                code.Append(";\r\n");
            }
            return (code.ToString());
        } // GetGARRETRACode
        #endregion Property code generation

        #region Helper methods
        /// <summary>
        /// Updates the description show in the task routing tree.
        /// </summary>
        private void UpdateDescription()
        {
            // Without the effects category there is nothing to describe, so the current
            // description is kept.
            if (Properties.Contains("ClassEffectsCategory"))
            {
                PropertyOptionList pOpListSelEffects = GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
                string description = string.Empty;
                foreach (Option option in pOpListSelEffects.Options)
                {
                    if (option.Selected)
                    {
                        // For example, selected effects A and B give the description "A B ", with
                        // a trailing space. If nothing is selected, the translated
                        // NoEffectsSelected text is used instead.
                        description = description + option.GARRETRAOption + " ";
                    }
                }
                if (description == string.Empty)
                {
                    description = LinearModelsModel.TaskTranslate.GetString("NoEffectsSelected");
                }

                Description.ForceToLiteral = description;
            }
        }

        public void ClearPerVarList()
        {
            PropertyGroup perVarGroup = Properties["PropPerVarGroup"] as PropertyGroup;
            // Removing from the last index down keeps the indexes of the remaining entries valid
            // while the list shrinks.
            for (int i = perVarGroup.Properties.Count - 1; i >= 0; i--)
                perVarGroup.Properties.RemoveAt(i);
        }

        public void AddDoubleProperty(string name)
        {
            PropertyGroup perVarGroup = Properties["PropPerVarGroup"] as PropertyGroup;
            PropertyDouble propDouble = new PropertyDouble(name, this.Model);
            propDouble.Description.ForceToLiteral = LinearModelsModel.TaskTranslate.GetString("CovariateEffect.Description") + name;
            // A new double starts undefined, so it adds nothing to the AT list and does not set
            // PropPerVarsDefined until a value is entered.
            propDouble.AllowUndefinedValue = true;
            propDouble.ValueIsUndefined = true;
            propDouble.ShowEquals = false;
            propDouble.ShowGARRETRAOption = false;
            // The GARRETRAOption holds the variable name that GetPerVarVars writes into the AT list.
            propDouble.GARRETRAOption = name;
            propDouble.AppendCRLF = false;
            perVarGroup.Properties.Add(propDouble);
        }

        public void RemovePropertyDouble(string name)
        {
            PropertyGroup perVarGroup = Properties["PropPerVarGroup"] as PropertyGroup;
            // The double is found by name, which is the variable name passed to AddDoubleProperty.
            perVarGroup.Properties.Remove(name);
        }
        #endregion Helper methods

        #region Event handling
        /// <summary>
        /// Change event handler for the classification effects property
        /// </summary>
        /// <param name="sender">Object firing the state change event</param>
        /// <param name="e">StateChange event data</param>
        private void SelectedClassEffectsStateChanged(object sender, StateChangedEventArgs e)
        {
            // Only value and item changes refresh the description. Other event types are ignored.
            if (e.EventType == StateChangedEventType.ItemValueChanged || e.EventType == StateChangedEventType.ItemChanged)
            {
                UpdateDescription();
            }
        } // SelectedClassEffectsStateChanged
        #endregion Event handling


        /// <summary>
        /// Code generation method for variable names used with AT argument
        /// </summary>
        /// <returns>Variable names when a value is entered in the list</returns>
        private string GetPerVarVars()
        {
            StringBuilder builder = new StringBuilder();
            PropertyGroup atVarGroup = Properties["PropPerVarGroup"] as PropertyGroup;
            for (int i = 0; i < atVarGroup.Properties.Count; i++)
            {
                PropertyDouble propDouble = atVarGroup.Properties[i] as PropertyDouble;
                // For example, if x has a value and y is undefined, the result is "x ", with a
                // trailing space, and the flag below is set to true.
                if (!propDouble.ValueIsUndefined)
                {
                    builder.Append(propDouble.GARRETRAOption);
                    builder.Append(" ");
                }
            }

            // Set boolean value if there are variables (need this for the condition to
            // activate the code fragment to display the statement in the routing tree.
            PropertyBool pBool = Properties["PropPerVarsDefined"] as PropertyBool;
            string sBuilder = builder.ToString();
            if (sBuilder == string.Empty)
            {
                pBool.Value = false;
            }
            else
            {
                pBool.Value = true;
            }

            return builder.ToString();
        }
    }
}
