/*
 * Builds the property tree behind a least-squares means request and turns it into one LSMEANS
 * statement. DefineProperties, run by both constructors, creates the effects list, the PDIFF and
 * ADJUST comparison lists, confidence limits, the covariate options, and a per-variable group
 * holding one optional double for each RoleINDEP variable. GARRETRACode writes the selected
 * effects, a slash, and then the trimmed code of every other child except the effects category and
 * the per-variable group, joined by single spaces. The per-variable values reach the output only
 * through the AT code fragment. That fragment's condition reads the hidden PropPerVarsDefined
 * flag, which GARRETRACode and GetPerVarVars recompute from the defined doubles.
 */
#region Using directives

using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;


#endregion

namespace GARRETRA.EG.Tasks.MixedModels
{
	#region LeastSquaresEffectsPropertyGroup

	/// <summary>
	/// LeastSquaresEffectsPropertyGroup.
	/// </summary>
	public class LeastSquaresEffectsPropertyGroup : PropertyGroup
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="model">The TaskModel that owns the PropertyGroup.</param>
		public LeastSquaresEffectsPropertyGroup (TaskModel model) : base (model)
		{
			// Building the tree here gives every instance the full set of children, with
			// per-variable doubles only for the RoleINDEP variables present at this moment.
			DefineProperties();
		}

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="model">The TaskModel that owns the PropertyGroup.</param>
		public LeastSquaresEffectsPropertyGroup (string name, TaskModel model) : base (name, model)
		{
			DefineProperties();
		}

		/// <summary>
		///	Method that all property groups that want to create must override.
		///	It creates the properties for the PropertyGroup. Attributes for each
		///	property are set here.
		/// </summary>
		private void DefineProperties()
		{
			// This is only the starting description; UpdateDescription at the end of this method
			// replaces it with the literal list of selected effects.
			this.Description.ID =
				new ResourceID("NoEffectsSelected", MixedModels.TaskTranslate);

			this.StoredProcessCategory.ID =
				new ResourceID("storedProcessCategory.LeastSquares", MixedModels.TaskTranslate);
			//
			PropertyGroup effectsCategory = new PropertyGroup("ClassEffectsCategory", this.Model);
            effectsCategory.Description.ID =
                new ResourceID("ClassEffectsCategory.Description", MixedModels.TaskTranslate);
			this.Properties.Add(effectsCategory);
            //
			PropertyOptionList optionList = new PropertyOptionList("Effects", this);
			optionList.Description.ID =
				new ResourceID("Effects.Description", MixedModels.TaskTranslate);
			// The choices come from the model's GLMEffects property instead of fixed Options.Add
			// calls, so the selectable effects follow that property; with MutuallyExclusive false,
			// several effects can be selected, and each is written after LSMEANS.
			optionList.Options.StateObjectsToPopulateFrom.Add(this.Model.GetPropertyGLMEffects("GLMEffects"));
			optionList.Options.EffectsFilter = PropertyOptionList.EffectsFilter.ONLY_MAIN_FIRST;			
			optionList.MutuallyExclusive = false;
            //Hook up state change event so Description can get maintained
            optionList.StateChanged += new StateChangedEventHandler(this.SelectedClassEffectsStateChanged);

			effectsCategory.Properties.Add(optionList);
            // Confidence Limits
            PropertyGroup confLimitsCategory = new PropertyGroup("Comparisons", this.Model);
            confLimitsCategory.Description.ID =
                new ResourceID("Comparisons.Description", MixedModels.TaskTranslate);
            this.Properties.Add(confLimitsCategory);

            PropertyOptionList PDIFFOptions = new PropertyOptionList("PDIFF", this);
            PDIFFOptions.Description.ID =
                new ResourceID("PDIFF.Description", MixedModels.TaskTranslate);
            // Each Options.Add takes a key, the code written when that option is chosen, and a
            // description resource; NONE writes empty code, so the NONE default adds nothing to
            // the statement.
            PDIFFOptions.Options.Add("NONE", "", new ResourceID("NONE.Description", MixedModels.TaskTranslate));
            PDIFFOptions.Options.Add("DEFAULT", "PDIFF", new ResourceID("DEFAULT.Description", MixedModels.TaskTranslate));
            PDIFFOptions.Options.Add("ALL", "PDIFF=ALL", new ResourceID("ALL.Description", MixedModels.TaskTranslate));
            PDIFFOptions.Options.Add("CONTROL", "PDIFF=CONTROL", new ResourceID("CONTROL.Description", MixedModels.TaskTranslate));
            PDIFFOptions.Options.Add("CONTROLL", "PDIFF=CONTROLL", new ResourceID("CONTROLL.Description", MixedModels.TaskTranslate));
            PDIFFOptions.Options.Add("CONTROLU", "PDIFF=CONTROLU", new ResourceID("CONTROLU.Description", MixedModels.TaskTranslate));
            PDIFFOptions.Value = PDIFFOptions.Options["NONE"];
            // With AppendCRLF false, the PDIFF text is not followed by a line break.
            PDIFFOptions.AppendCRLF = false;
            confLimitsCategory.Properties.Add (PDIFFOptions);

            PropertyOptionList ADJUSTOptions = new PropertyOptionList("ADJUST", this);
            ADJUSTOptions.Description.ID =
                new ResourceID("ADJUST.Description", MixedModels.TaskTranslate);
            // DEFAULT writes empty code, so an ADJUST= option appears only when a named method is
            // chosen.
            ADJUSTOptions.Options.Add("DEFAULT", "", new ResourceID("DEFAULT.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Options.Add("BON", "ADJUST=BON", new ResourceID("BON.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Options.Add("DUNNETT", "ADJUST=DUNNETT", new ResourceID("DUNNETT.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Options.Add("SCHEFFE", "ADJUST=SCHEFFE", new ResourceID("SCHEFFE.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Options.Add("SIDAK", "ADJUST=SIDAK", new ResourceID("SIDAK.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Options.Add("SMM", "ADJUST=SMM", new ResourceID("SMM.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Options.Add("TUKEY", "ADJUST=TUKEY", new ResourceID("TUKEY.Description", MixedModels.TaskTranslate));
            ADJUSTOptions.Value = ADJUSTOptions.Options["DEFAULT"]; ;
            confLimitsCategory.Properties.Add(ADJUSTOptions);

            // Confidence Limits
            PropertyGroup confLimitsSettings = new ConfidenceLimitsPropertyGroup("ConfidenceLimits", this.Name, this.Model);
            // Unlike the other children, this group is built by ConfidenceLimitsPropertyGroup,
            // which also receives this group's Name.
            this.Properties.Add(confLimitsSettings);

            // Covariates Group
            PropertyGroup covariatesCategory = new PropertyGroup("PropCovariates", this.Model);
            covariatesCategory.Description.ID =
                new ResourceID("PropCovariatesLSMeans.Description", MixedModels.TaskTranslate);
            this.Properties.Add(covariatesCategory);

            PropertyOptionList covariatesOptions = new PropertyOptionList("PropCovariatesOptions", this.Model);
            covariatesOptions.Description.ID =
                new ResourceID("PropCovariatesOptionsLSMeans.Description", MixedModels.TaskTranslate);
            // MEANS and PERVAR write no code of their own, while ADJUSTED writes AT MEANS
            // directly; PERVAR takes effect only through the AT fragment added further down.
            covariatesOptions.Options.Add("MEANS", "", new ResourceID("MEANS.Description", MixedModels.TaskTranslate));
            covariatesOptions.Options.Add("ADJUSTED", "AT MEANS", new ResourceID("ADJUSTED.Description", MixedModels.TaskTranslate));
            covariatesOptions.Options.Add("PERVAR", "", new ResourceID("PERVAR.Description", MixedModels.TaskTranslate));
            // Options[2] is PERVAR only because of the order of the Add calls above, so inserting
            // an option before it would move this condition onto another choice; the condition
            // keeps PERVAR unavailable while RoleINDEP has no variables.
            covariatesOptions.Options[2].Condition.SetExpression("roleCount:RoleINDEP>0", this.Model); // need 1 doubles
            covariatesOptions.Value = covariatesOptions.Options["MEANS"];

            covariatesCategory.Properties.Add(covariatesOptions);

            PropertyBool PropLMatrix = new PropertyBool("PropLMatrix", this.Model);
            PropLMatrix.Description.ID =
                new ResourceID("PropLMatrix.Description", MixedModels.TaskTranslate);
            PropLMatrix.Value = false;
            // When true, this writes E with no line break before or after it, so it stays inline
            // with the other options.
            PropLMatrix.TrueCode = "E";
            PropLMatrix.AppendCRLFWhenTrue = false;
            PropLMatrix.AppendCRLFWhenFalse = false;
            covariatesCategory.Properties.Add(PropLMatrix);

            PropertyGroup perVarGroup = new PropertyGroup("PropPerVarGroup", this.Model);
            perVarGroup.Description.ID =
                new ResourceID("PropPerVarGroup.Description", MixedModels.TaskTranslate);
            perVarGroup.HideWhenConditionFalse = true;
            // The group is shown only while PERVAR is the chosen covariate option. The path starts
            // at LeastSquaresEffectsSettings and embeds this group's Name, so it resolves only
            // when this group sits under a group of that name.
            perVarGroup.Condition.SetExpression(
                String.Format("pGroup:LeastSquaresEffectsSettings.pGroup:{0}.pGroup:PropCovariates.pOpList:PropCovariatesOptions.PERVAR",this.Name),
                this.Model);
            this.Properties.Add(perVarGroup);
            // Create the first per var property
            Role roleINDEP = this.Model.State.Roles["RoleINDEP"];
            // Each double is named by its variable's statement code string; variables assigned
            // after construction need AddDoubleProperty, and removed ones need
            // RemovePropertyDouble.
            for (int i = 0; i < roleINDEP.Variables.Count; i++)
            {
                AddDoubleProperty (roleINDEP.Variables[i].CodeStringForStatement);
            }

            // Fragment property that builds the GARRETRA code for assigned means for each independent var
            PropertyCodeFragment perVarMeansCodeFrag = new PropertyCodeFragment("PropPerVarMeansCodeFrag", this.Model);
            perVarMeansCodeFrag.Description.ID =
                new ResourceID("PropPerVarMeansCodeFrag.Description", MixedModels.TaskTranslate);
            // {0} is filled by calling GetPerVarVars, and {1} by the per-variable group's own
            // code, which carries only values because each double hides its name and equals sign;
            // with x defined and z undefined, {0} becomes "x ".
            perVarMeansCodeFrag.Fragments[0].Code = "AT ({0})=({1})";
            perVarMeansCodeFrag.Fragments[0].Parameters[0]
                = new Parameter(this,"GetPerVarVars");
            perVarMeansCodeFrag.Fragments[0].Parameters[1]
                = new Parameter(perVarGroup, "GARRETRACode");
            // Both PERVAR and the flag must hold; without the flag, choosing PERVAR with no values
            // entered would still produce an AT clause with empty lists.
            perVarMeansCodeFrag.Fragments[0].Condition.SetExpression(String.Format(
                "pGroup:LeastSquaresEffectsSettings.pGroup:{0}.pGroup:PropCovariates.pOpList:PropCovariatesOptions.PERVAR & " +
           "pGroup:LeastSquaresEffectsSettings.pGroup:{0}.pBool:PropPerVarsDefined", this.Name),
                this.Model);
            // Only write the code if there is a least one value defined
            this.Properties.Add(perVarMeansCodeFrag);

            // Internal flag, never shown (its condition is always false). GARRETRACode and
            // GetPerVarVars set it from whether any per-variable value is defined.
            PropertyBool PropPerVarsDefined = new PropertyBool("PropPerVarsDefined", this.Model);
            PropPerVarsDefined.Description.ID = new ResourceID("PropPerVarMeansCodeFrag.Description", MixedModels.TaskTranslate);
            PropPerVarsDefined.Parameterizable = false;
            PropPerVarsDefined.Value = false;
            PropPerVarsDefined.HideWhenConditionFalse = true;
            PropPerVarsDefined.Condition.SetExpression("false", this.Model);
            this.Properties.Add(PropPerVarsDefined);

            //Set the stored process category on each property in the group.
            this.SetStoredProcessCategoryOnMembers(this.StoredProcessCategory);
            // The per-variable group's members get the category too; doubles added later by
            // AddDoubleProperty set it themselves.
            perVarGroup.SetStoredProcessCategoryOnMembers(this.StoredProcessCategory);

            //Set up the description.
            UpdateDescription();
		}

        /// <summary>
        ///	Sets the description of the group from the selected effects.
        /// </summary>
		private void UpdateDescription()
		{
            // When the effects category is absent, the description is left as it is. Otherwise the
            // selected effects are joined with trailing spaces, so A and A*B give "A A*B ", and
            // with none selected the localized NoEffectsSelected text is used.
            if (this.Properties.Contains("ClassEffectsCategory"))
			{
                PropertyOptionList optionList = this.GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");                

				string val = String.Empty;
				foreach (Option option in optionList.Options)
				{
					if (option.Selected)
					{
						val += option.GARRETRAOption + " ";
					}
				}
				if (val == String.Empty)
				{
					val = MixedModels.TaskTranslate.GetString("NoEffectsSelected");
				}
				this.Description.ForceToLiteral = val;
			}
		}

        /// <summary>
        ///	Clear the per var list
        /// </summary>
        public void ClearPerVarList()
        {
            PropertyGroup perVarGroup = this.Properties["PropPerVarGroup"] as PropertyGroup;
            // Removing from the end means each RemoveAt leaves the indexes still to visit
            // unchanged; the group itself stays in place, now empty.
            for (int i = perVarGroup.Properties.Count-1; i>=0; i--)
            {
                perVarGroup.Properties.RemoveAt(i);
            }
        }

        /// <summary>
        ///	Adds a double property to the list
        /// </summary>
        /// <param name="name">Name of the property</param>
        public void AddDoubleProperty(string name)
        {
            PropertyGroup perVarGroup = this.Properties["PropPerVarGroup"] as PropertyGroup;
            PropertyDouble doubleProp = new PropertyDouble(name, this.Model);
			// The description is the localized covariate prefix followed directly by the variable
			// name.
			doubleProp.Description.ForceToLiteral = MixedModels.TaskTranslate.GetString( "CovariateEffect.Description" ) + name;
            doubleProp.AllowUndefinedValue = true;
            // A new double starts undefined, so it adds nothing to GetPerVarVars or to the
            // PropPerVarsDefined flag until a value is entered.
            doubleProp.ValueIsUndefined = true;
            // Only the value belongs in the group's code. The name is kept in GARRETRAOption so
            // GetPerVarVars can list it in the first AT list.
            doubleProp.ShowEquals = false;
            doubleProp.ShowGARRETRAOption = false;
            doubleProp.GARRETRAOption = name;
            doubleProp.AppendCRLF = false;
			doubleProp.StoredProcessCategory.ID =
				new ResourceID("storedProcessCategory.LeastSquares", MixedModels.TaskTranslate);
            perVarGroup.Properties.Add(doubleProp);
        }

        /// <summary>
        ///	Remove a PropertyDouble by name
        /// </summary>
        /// <param name="name">Name of the property</param>
        public void RemovePropertyDouble(string name)
        {
            PropertyGroup perVarGroup = this.Properties["PropPerVarGroup"] as PropertyGroup;
            // The name must match the one passed to AddDoubleProperty, which is the variable's
            // statement code string.
            perVarGroup.Properties.Remove(name);
        }

		private void SelectedClassEffectsStateChanged(object sender, StateChangedEventArgs e)
		{
			// Only role and role-variable changes refresh the description; other state changes on
			// the effects list leave it as it is.
			if (e.EventType == StateObject.EventType.ROLE_CHANGE 
				|| e.EventType == StateObject.EventType.ROLE_VARIABLES_CHANGE)
			{
				UpdateDescription();
			}
		}		

		/// <summary>
		///	Method that generates the GARRETRACode for this property group.
		/// If the group is active/enabled/checked, the GARRETRACode for all
		/// the properties in the group is created and returned.
        /// Note: Excludes property group PropPerVarGroup
		/// </summary>
        /// <returns>The GARRETRACode for the property group.</returns>
        public override String GARRETRACode()
		{
            StringBuilder sb = new StringBuilder();

			// When the group's condition is false, the result is an empty string and
			// PropPerVarsDefined is not recomputed.
			if (Condition.Value)
			{
                // Create and export LSMEANS statement
                sb.Append("LSMEANS ");

                PropertyOptionList optionList = this.GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");                

                // The effects come first, each followed by a space, then the slash that opens the
                // options, so selecting A and B gives "LSMEANS A B / ".
                foreach (Option option in optionList.Options)
				{
					if (option.Selected)
					{
						sb.Append(option.GARRETRAOption);                    
                        sb.Append(" ");
					}
				}

                sb.Append("/ ");
				string code = String.Empty;
				bool firstTime = true;
				for (int i = 0; i < this.Properties.Count; i++)
				{
                    // The effects category was already written above, and the per-variable values
                    // belong only inside the AT fragment, so both are skipped here.
                    if ((this.Properties[i].Name != "ClassEffectsCategory") && (this.Properties[i].Name != "PropPerVarGroup"))
					{
						int oldTabCount = this.Properties[i].TabCount;
						// Each child is generated with a tab count of 1 and then given back its
						// own, so this call leaves the child's indentation as it was.
						this.Properties[i].TabCount = 1;
						code = this.Properties[i].GARRETRACode();
						this.Properties[i].TabCount = oldTabCount;
                
						if (code != String.Empty)
						{
							// Empty code adds nothing; other code is trimmed and separated from
							// the previous piece by one space, so "PDIFF=ALL" followed by
							// "ADJUST=TUKEY" yields "/ PDIFF=ALL ADJUST=TUKEY".
							code = code.Trim();
							if (!firstTime && !sb.ToString().EndsWith("\r\n"))
								sb.Append(" ");
							sb.Append(code);
							firstTime = false;
						}
					}

                    // This bit adds the per var variables
                    if (this.Properties[i].Name != "PropPerVarGroup")
                    {
                        // The flag is recomputed on every pass except the per-variable group's,
                        // starting with the first child. It is therefore current by the time the
                        // AT fragment, added after that group, is generated later in this loop.
                        // Only doubles with a defined value count.
                        StringBuilder sbPerVar = new StringBuilder();
                        if (this.Properties.Contains("PropPerVarGroup"))
                        {
                            PropertyGroup perVarGroup = this.Properties["PropPerVarGroup"] as PropertyGroup;
                            for (int j = 0; j < perVarGroup.Properties.Count; j++)
                            {
                                PropertyDouble doubleProp = perVarGroup.Properties[j] as PropertyDouble;
                                if (doubleProp != null && !doubleProp.ValueIsUndefined)
                                {
                                    sbPerVar.Append(doubleProp.GARRETRAOption);
                                    sbPerVar.Append(" ");
                                }
                            }
                            PropertyBool PropertyPerVarsDefined = this.Properties["PropPerVarsDefined"] as PropertyBool;
                            string s = sbPerVar.ToString();
                            if (s == string.Empty)
                                PropertyPerVarsDefined.Value = false;
                            else
                                PropertyPerVarsDefined.Value = true;
                        }
                    }
				}
			}
			return sb.ToString();
        }

        /// <summary>
        ///	Method that generates the list of doubles for the per var GARRETRA code
        /// </summary>
        /// <returns>The variable list.</returns>
        private string GetPerVarVars()
        {
            // Lists the names of the doubles with a defined value, each followed by a space, and
            // sets PropPerVarsDefined the same way GARRETRACode does, because the AT fragment
            // calls this method for its first list.
            StringBuilder sb = new StringBuilder();

            // Get the per var prop group
            PropertyGroup perVarGroup = this.Properties["PropPerVarGroup"] as PropertyGroup;
            for (int i = 0; i < perVarGroup.Properties.Count; i++)
            {
                PropertyDouble doubleProp = perVarGroup.Properties[i] as PropertyDouble;
                if (doubleProp != null && !doubleProp.ValueIsUndefined)
                {
                    sb.Append(doubleProp.GARRETRAOption);
                    sb.Append(" ");
                }
            }

            PropertyBool PropertyPerVarsDefined = this.Properties["PropPerVarsDefined"] as PropertyBool;
            string s = sb.ToString();
            // An empty list sets the flag false, which switches off the AT fragment's condition.
            if (s == string.Empty)
                PropertyPerVarsDefined.Value = false;
            else
                PropertyPerVarsDefined.Value = true;

            return sb.ToString();
        }
    }
	#endregion
}
