using System;

using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;

using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Tasks.LinearModels
{
    public class MeansEffectsPropertyGroup : PropertyGroup
    {
        //
        // This class will create and maintain a set of model properties to be used to generate a single MEANS effects statement in GARRETRA code.
        //
        public MeansEffectsPropertyGroup( TaskModel model ) : base(model) {
            DefineProperties();
        }

        public MeansEffectsPropertyGroup( string name, TaskModel model) : base(name, model) {
            DefineProperties();
        }

        private void DefineProperties()
        {
			//
			// ENSURE THAT THE NO EFFECTS SELECTED DESCRIPTION IS UP TO DATE.
			//
			this.Description.ID = new ResourceID( "NoEffectsSelected", LinearModelsModel.TaskTranslate );

            TabCount = 1;

            //
            // ADD THE CUSTOM CODE PIECES IF THEY HAVE NOT BEEN ADDED YET.  
            //
            string beforeMeansStmt = "BeforeMeansEffectsStmt_" + this.Name;
            string inMeansStmtBeforeSemiColon = "InMeansEffectsStmtBeforeSemicolon_" + this.Name;

            // The names include this group's name, so each MEANS statement gets its own pieces.
            // The Contains checks stop a second construction, or a reload of saved state, from
            // adding duplicate entries. GARRETRACode later looks these pieces up by the same names, so
            // the prefixes must match exactly.
            if (!Model.State.CustomCode.Contains(beforeMeansStmt)) Model.State.CustomCode.Add(new CustomCodePiece(beforeMeansStmt, this));
            if (!Model.State.CustomCode.Contains(inMeansStmtBeforeSemiColon)) Model.State.CustomCode.Add(new CustomCodePiece(inMeansStmtBeforeSemiColon, this));        

            //
            // CREATE THE CLASS EFFECTS CATEGORY
            //
            PropertyGroup classEffectsCategory = new PropertyGroup( "ClassEffectsCategory", Model);
            classEffectsCategory.Description.ID = new ResourceID("ClassEffectsCategory.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(classEffectsCategory);


            //
            // ADD THE CLASS EFFECTS PROPERTY.
            //
            PropertyOptionList classEffectsProp = new PropertyOptionList("Effects", this);
            classEffectsProp.Description.ID = new ResourceID("Effects.Description", LinearModelsModel.TaskTranslate);
            // The effects list is filled from the model's GLMEffects property, so it only offers
            // effects already present in the model.
            classEffectsProp.Options.StateObjectsToPopulateFrom.Add(Model.GetPropertyGLMEffects("GLMEffects"));
            classEffectsProp.Options.EffectsFilter = PropertyOptionList.EffectsFilter.Nested;
            classEffectsProp.MutuallyExclusive = false;
            classEffectsProp.StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);

            // The group also listens for its own state changes, so selections that reach it
            // through the group still refresh the description text.
            this.StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);

            classEffectsCategory.Properties.Add(classEffectsProp);

            //
            // CREATE THE COMPARISONS CATEGORY - THE PROPERTIES IN THIS CATEGORY APPLY TO THE MULTIPLE COMPARISON CODE PIECE
            //
            PropertyGroup comparisonsCategory = new PropertyGroup("Comparisons", Model);
            comparisonsCategory.Description.ID = new ResourceID("Comparisons.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(comparisonsCategory);


            //
            // CREATE THE COMPARISON METHOD PROPERTY
            //
            PropertyOptionList comparisonProp = new PropertyOptionList("ComparisonMethod", this);
            comparisonProp.Description.ID = new ResourceID("ComparisonMethod.Description", LinearModelsModel.TaskTranslate);
            // Code for DEFAULT is empty, so with no method chosen nothing is emitted and the
            // procedure's own default applies.
            comparisonProp.Options.Add( "DEFAULT", "", new ResourceID("DEFAULT.Description", LinearModelsModel.TaskTranslate) );
            comparisonProp.Options.Add( "BON", "BON", new ResourceID("BON2.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "DUNCAN", "DUNCAN", new ResourceID("DUNCAN.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "GABRIEL", "GABRIEL", new ResourceID("GABRIEL.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "T", "T", new ResourceID("T2.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "REGWQ", "REGWQ", new ResourceID("REGWQ.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "SCHEFFE", "SCHEFFE", new ResourceID("SCHEFFE2.Description", LinearModelsModel.TaskTranslate) );
            comparisonProp.Options.Add( "SIDAK", "SIDAK", new ResourceID("SIDAK2.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "SNK", "SNK", new ResourceID("SNK.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "TUKEY", "TUKEY", new ResourceID("TUKEY2.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Options.Add( "WALLER", "WALLER", new ResourceID("WALLER.Description", LinearModelsModel.TaskTranslate) );  
            comparisonProp.Value = comparisonProp.Options["DEFAULT"];
            
            comparisonsCategory.Properties.Add(comparisonProp);

            //
            // CREATE THE ERROR MEAN SQUARE PROPERTY GROUP
            //
            PropertyGroup errorMeanSquareCategory = new PropertyGroup("ErrorMeanSquare", Model);
            errorMeanSquareCategory.Description.ID = new ResourceID("ErrorMeanSquare.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(errorMeanSquareCategory);
            
            //
            // CREATE THE ERROR EFFECTS PROPERTY.
            //
            PropertyOptionList errorEffectsProp = new PropertyOptionList("ErrorEffect", this);
            errorEffectsProp.Description.ID = new ResourceID("ErrorEffect.Description", LinearModelsModel.TaskTranslate);
            // The error effect list comes from the same GLMEffects source as the effects list,
            // with the same nested filter.
            errorEffectsProp.Options.StateObjectsToPopulateFrom.Add(Model.State.Properties["GLMEffects"]);
            errorEffectsProp.Options.EffectsFilter = PropertyOptionList.EffectsFilter.Nested;
            errorEffectsProp.GARRETRAOption = "E";
            // An empty selection is allowed; with no option chosen no E= code is written, and the
            // default error term is used.
            errorEffectsProp.NullSelectionIsValid = true;
            errorEffectsProp.SuppressCodeWhenNoOptions = true;
            errorEffectsProp.ShowGARRETRAOption = true;
            errorEffectsProp.ShowEquals = true;

            errorMeanSquareCategory.Properties.Add(errorEffectsProp);

            //
            // CREATE THE TYPE PROPERTY
            //
            PropertyOptionList eTypeProp = new PropertyOptionList("ETYPE", this);
            eTypeProp.Description.ID = new ResourceID("ETYPE.Description", LinearModelsModel.TaskTranslate);
            eTypeProp.Options.Add("DEFAULT", "", new ResourceID("DEFAULT.Description", LinearModelsModel.TaskTranslate));
            // These options have no resource description; the literal digit is shown instead, and
            // the code written is the full ETYPE=n text.
            eTypeProp.Options.Add("ETYPE1", "ETYPE=1", null);
            eTypeProp.Options["ETYPE1"].Description.ForceToLiteral = "1";
            eTypeProp.Options.Add("ETYPE2", "ETYPE=2", null);
            eTypeProp.Options["ETYPE2"].Description.ForceToLiteral = "2";
            eTypeProp.Options.Add("ETYPE3", "ETYPE=3", null);
            eTypeProp.Options["ETYPE3"].Description.ForceToLiteral = "3";
            eTypeProp.Options.Add("ETYPE4", "ETYPE=4", null);
            eTypeProp.Options["ETYPE4"].Description.ForceToLiteral = "4";
            eTypeProp.Value = eTypeProp.Options["DEFAULT"];
            
            errorMeanSquareCategory.Properties.Add(eTypeProp);

            //
            // CREATE THE MEANS OPTIONS SET OF PROPERTIES
            //
            PropertyGroup means = new PropertyGroup("MeansOptions", Model);
            means.Description.ID = new ResourceID("MeansOptions.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(means);


            //
            // CREATE THE SHOW MEANS FOR PROPERTY WHICH GIVES THE CHOICE OF WHETHER TO SHOW MEANS FOR THE ENTIRE MODEL OR JUST THE DEPENDENT VARIABLE(S).
            //
            PropertyOptionList allModelVarsProp = new PropertyOptionList("ShowMeansFor", this);
            allModelVarsProp.Description.ID = new ResourceID("ShowMeansFor.Description", LinearModelsModel.TaskTranslate);
            // All model variables is the default behaviour and produces no code; only DEPONLY
            // writes an option.
            allModelVarsProp.Options.Add("ALLMODELVARS", "", new ResourceID("ALLMODELVARS.Description", LinearModelsModel.TaskTranslate) );
            allModelVarsProp.Options.Add("DEPONLY", "DEPONLY", new ResourceID("DEPONLY.Description", LinearModelsModel.TaskTranslate) );
            allModelVarsProp.Value = allModelVarsProp.Options["ALLMODELVARS"];
            means.Properties.Add(allModelVarsProp);

            //
            // CREATE THE LINES PROPERTY WHICH GIVES US THE OPTION TO DISPLAY THE LINES FOR EACH MEAN IN THE MEANS SECTION OF THE GLM OUTPUT.
            //
            PropertyBool linesProp = new PropertyBool("LINES", this);
            linesProp.Description.ID = new ResourceID("LINES.Description", LinearModelsModel.TaskTranslate);
            linesProp.TrueCode = "LINES";
            linesProp.Value = false;
            means.Properties.Add(linesProp);

            //
            // CREATE THE NOSORT PROPERTY WHICH GIVES US THE OPTION TO DISPLAY THE MEANS IN THE ORDER IN WHICH THE CLASS LEVELS APPEAR IN THE DATA SET.  THE DEFAULT BEHAVIOR IS TO ORDER THE LEVELS FROM HIGH MEAN TO LOW.
            //
            PropertyBool nosortProp = new PropertyBool("NOSORT", this);
            nosortProp.Description.ID = new ResourceID("NOSORT.Description", LinearModelsModel.TaskTranslate);
            nosortProp.TrueCode = "NOSORT";
            nosortProp.Value = false;
            means.Properties.Add(nosortProp);

            //
            // ADD THE CONFIDENCE LIMITS GROUP WHICH WILL RESULT IN CONFIDENCE LIMIT COMMANDS IN THE MEANS STATEMENT.
            //
            MeansConfidenceLimitsPropertyGroup confLimits = new MeansConfidenceLimitsPropertyGroup("ConfidenceIntervals", Model);
            confLimits.Description.ID = new ResourceID("ConfidenceIntervals.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(confLimits);

            //
            // CREATE THE HOMOGENEITY TEST PROPERTY GROUP WHICH WILL RESULT IN THE HOMOGENEITY TEST CODE. THIS WILL INVOLVE PROPERTIES THAT WILL SPECIFY WHICH TESTING METHOD TO USE.
            //
            PropertyGroup hovGroup = new PropertyGroup("Homogeneity", Model);
            hovGroup.Description.ID = new ResourceID("Homogeneity.Description", LinearModelsModel.TaskTranslate);
            this.Properties.Add(hovGroup);

            PropertyOptionList hovtest = new PropertyOptionList("HOVTEST", this);
            hovtest.Description.ID = new ResourceID("HOVTEST.Description", LinearModelsModel.TaskTranslate);
            hovtest.Options.Add("NONE", "", new ResourceID("NONE.Description", LinearModelsModel.TaskTranslate));
            hovtest.Options.Add("BARTLETT", "HOVTEST=BARTLETT", new ResourceID("BARTLETT.Description", LinearModelsModel.TaskTranslate));
            hovtest.Options.Add("BF", "HOVTEST=BF", new ResourceID("BF.Description", LinearModelsModel.TaskTranslate));
            // Each Levene variant emits the same HOVTEST=LEVENE option with a different TYPE
            // suboption in parentheses.
            hovtest.Options.Add("LEVENESQ", "HOVTEST=LEVENE (TYPE=SQUARE)", new ResourceID("LEVENESQ.Description", LinearModelsModel.TaskTranslate));
            hovtest.Options.Add("LEVENEABS", "HOVTEST=LEVENE (TYPE=ABS)", new ResourceID("LEVENEABS.Description", LinearModelsModel.TaskTranslate));
            hovtest.Options.Add("OBRIEN", "HOVTEST=OBRIEN", new ResourceID("OBRIEN.Description", LinearModelsModel.TaskTranslate));
            // Defaults to NONE, which writes no homogeneity option.
            hovtest.Value = hovtest.Options["NONE"];
            hovGroup.Properties.Add(hovtest);

            //
            // UPDATE THE DESCRIPTION OF THIS PROPERTY GROUP.
            //
            UpdateDescription();
        }

        public override string GARRETRACode()
        {
            StringBuilder sb = new StringBuilder();
			// When the condition is false nothing is written, not even the custom code placed
			// before the statement.
			if (Condition.Value)
			{
				//
				// ADD ANY CUSTOM CODE THAT NEEDS TO BE PLACED BEFORE THE MEAN STATEMENT  
				//
				sb.Append(this.Model.State.CustomCode["BeforeMeansEffectsStmt_" + this.Name].Code);

				//
				// OPEN THE MEAN STATEMENT
				//
				sb.Append("MEANS ");

                //
                // PUT THE USER SELECTED EFFECTS INTO THE MEAN STATEMENT
                //
                PropertyOptionList po = GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
                // Options are written in list order, not the order they were selected; with
                // nothing selected the statement reads "MEANS / ...".
                foreach (Option o in po.Options)
                {
                    if (o.Selected)
                    {
                        sb.Append(o.GARRETRAOption);
                        sb.Append(" ");
                    }
                }

	            //
	            //PUT IN THE SLASH FOLLOWED BY THE OPTIONS THE USER HAS CHOSEN.
	            //
	            sb.Append( "/ " );

	            //
	            // CYCLE THROUGH THE PROPERTIES IN THIS GROUP CONCATENATING THE CODE FROM EACH TO PRODUCE THE FINAL GARRETRA CODE
	            //
                string propCode = string.Empty;

                bool firstPropToChange = true;

                for (int i = 0; i < Properties.Count; i++)
                {
                    // The effects were already written before the slash, so this category is
                    // skipped here to keep them out of the option section.
                    if (Properties[i].Name != "ClassEffectsCategory")
                    {
                        // Each child is rendered with a tab count of 1 so its code sits inline on
                        // the MEANS line, and its own tab count is restored afterwards so any
                        // other rendering of the same property is unchanged.
                        int tabCount = Properties[i].TabCount;
                        Properties[i].TabCount = 1;

                        propCode = Properties[i].GARRETRACode();
                        Properties[i].TabCount = tabCount;

                        // Properties that produce no code, such as DEFAULT choices whose code is
                        // empty, add neither text nor a separator.
                        if (propCode != string.Empty)
                        {
                            propCode = propCode.Trim();

                            // A separator space goes only between two nonempty option pieces, and
                            // not after a line break that a piece has already ended with.
                            if (!firstPropToChange && !sb.ToString().EndsWith("\r\n"))
                            {
                                sb.Append(" ");
                            }
                            sb.Append(propCode);
                            firstPropToChange = false;
                        }
                    }
                }
                //
                // ADD ANY CUSTOM CODE THAT NEEDS TO GO IN THE MEAN STATEMENT'S OPTION SECTION.
                //
                if (AllowCustomCode) sb.Append(this.Model.State.CustomCode[CustomCodeName].Code);

	            //
	            // ADD ANY CUSTOM CODE THAT NEEDS TO GO BEFORE THE MEAN STATEMENT'S SEMICOLON.
	            //
	            sb.Append(this.Model.State.CustomCode["InMeansEffectsStmtBeforeSemicolon_" + this.Name].Code);

	            //
	            // ADD THE SEMICOLON AND RETURN.
	            //
	            sb.Append(";\r\n");
            }
			
			return sb.ToString();
        }

        //
        // This method will set the description of the object to show the currently selected effects.
        //
		private void UpdateDescription()
		{
			// The guard returns early when the group does not yet hold the effects category, which
			// happens before DefineProperties has added it.
			if (Properties.Contains("ClassEffectsCategory"))
			{
                PropertyOptionList po = GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");

				string tmpDescription = string.Empty;
				foreach (Option o in po.Options)
				{
					// Effects are listed in option order and separated by spaces, matching how
					// they appear in the generated statement.
					if (o.Selected) tmpDescription += o.GARRETRAOption + " ";
				}
				
				//
				// IF THERE AREN'T ANY EFFECTS SELECTED, SHOW A GENERIC DESCRIPTION
				//
				if (tmpDescription == string.Empty) tmpDescription = LinearModelsModel.TaskTranslate.GetString("NoEffectsSelected");
				
				Description.ForceToLiteral = tmpDescription;
			}			
		}
		
		private void SelectedClassEffectsStateChanged(object sender, StateChangedEventArgs e)
		{
			// Only selection changes rebuild the description, and other state events are ignored.
			if (e.EventType == StateChangeType.OptionSelected || e.EventType == StateChangeType.OptionDeselected )
			{
				UpdateDescription();
			}	
		}

        #region INNER CLASS - MEANSCONFIDENCELIMITSPROPERTYGROUP
        public class MeansConfidenceLimitsPropertyGroup : PropertyGroup
        {
            public MeansConfidenceLimitsPropertyGroup(string name, TaskModel model) : base (name, model)
            {
                DefineProperties();
            }

            private void DefineProperties()
            {
				//
				// ENSURE THAT THIS PROPERTY GROUP HAS THE CORRECT DESCRIPTION.
				//
				this.Description.ID = new ResourceID("ConfidenceIntervals.Description", LinearModelsModel.TaskTranslate);

                //
                // ADD THE CLM PROPERTY
                //
                PropertyBool clm = new PropertyBool("CLM", this);
                clm.Description.ID = new ResourceID("CLM.Description", LinearModelsModel.TaskTranslate);
                clm.TrueCode = "CLM";
                clm.Value = false;
                this.Properties.Add(clm);
	
                //
                // ADD THE CLDIFF PROPERTY
                //
                PropertyBool cldiff = new PropertyBool("CLDIFF", this);
                cldiff.Description.ID = new ResourceID("CLDIFF.Description", LinearModelsModel.TaskTranslate);
                cldiff.TrueCode = "CLDIFF";
                cldiff.Value = false;
                this.Properties.Add(cldiff);

                //
                // ADD THE ALPHA PROPERTY
                //
                PropertyDouble alpha = new PropertyDouble("ALPHA", this);
                alpha.Description.ID = new ResourceID("ALPHA.Description", LinearModelsModel.TaskTranslate);
                alpha.GARRETRAOption = "ALPHA";
                alpha.ShowGARRETRAOption = true;
                // The default of 95 converts to 0.05. Range validation between 0 and 100 keeps the
                // converted fraction between 0 and 1.
                alpha.Value = 95;
                alpha.Min = 0;
                alpha.Max = 100;
                alpha.Validation = PropertyNumericBase.ValidationType.Range;

                //We want to show this property if either of the confidence intervals properties is set to true;
                alpha.Condition.SetExpression( "pGroup:container.pBool:CLM | pGroup:container.pBool:CLDIFF", Model );

                this.Properties.Add(alpha);

                //
                // ADD A CODE FRAGMENT TO ACCOUNT FOR THE CONVERSION TO FRACTIONAL PERCENTAGE.
                //
                PropertyCodeFragment convertedAlpha = new PropertyCodeFragment("ConLimitCodeFrag", this);
                convertedAlpha.Description.ID = new ResourceID("ConLimitCodeFrag.Description", LinearModelsModel.TaskTranslate);
                // The fragment is a single placeholder filled from ConvertAlpha by name, so
                // renaming or removing that private method breaks this parameter without a compile
                // error.
                convertedAlpha.Fragments[0].Code = "{0}";
                convertedAlpha.Fragments[0].Parameters[0] = new Parameter(this, "ConvertAlpha");
				
				//We want to show this property if either of the confidence intervals properties is set to true;
				convertedAlpha.Condition.SetExpression( "pGroup:container.pBool:CLM | pGroup:container.pBool:CLDIFF", Model );
				this.Properties.Add(convertedAlpha);
			}

            //
            // OVERRIDE THE SASCODE METHOD SO THAT WE CAN CONTROL WHEN THE ALPHA PROPERTY GETS PLACED IN THE CODE.
            //
            public override string GARRETRACode()
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < Properties.Count; i++)
                {
                    // ALPHA itself is skipped because its value is a percentage; the
                    // ConLimitCodeFrag fragment emits the converted fraction instead, so emitting
                    // both would put two differing alpha values in the statement.
                    if (Properties[i].Name != "ALPHA")
                    {
                        sb.Append(Properties[i].GARRETRACode());
                        // A space follows every child, including ones that emit nothing, so the
                        // result can carry extra spaces; the caller trims the whole group's code
                        // before appending it.
                        sb.Append(" ");
                    }
                }

                return sb.ToString();
             }
            
            //
            // METHOD TO RETURN THE CODE TO TRANSFORM THE PERCENTAGE BACK TO FRACTION FORM.
            //
            private string ConvertAlpha()
            {
				StringBuilder sb = new StringBuilder();
				
				PropertyDouble alpha = Properties["ALPHA"] as PropertyDouble;
                sb.Append(alpha.GARRETRAOption);
                sb.Append("=");
                // The spin box holds a confidence level in percent; the statement wants the
                // complement as a fraction. For example 95 becomes (100 - 95) / 100 = 0.05,
                // written ALPHA=0.05. Invariant formatting keeps the decimal point a period
                // whatever the user's locale, since a comma would break the generated statement.
                double computedAlpha = Convert.ToDouble((100 - alpha.Value) / 100, System.Globalization.NumberFormatInfo.InvariantInfo);
                sb.Append(computedAlpha.ToString(NumberFormatInfo.InvariantInfo));

				return sb.ToString();
            }
        }
        #endregion
    }
}
