/*
 * Two property groups build one LSMEANS statement for a generalized linear model task.
 * LSMeansEffectsPropertyGroup holds a multi-select list of classification effects taken from the
 * model's GLMEffects, plus categories for DIFF, confidence limits (a nested
 * ConfidenceLimitsPropertyGroup) and the COV and E options. Change and restore events on the list
 * or the group replace the group's description with the selected effect names. GARRETRACode writes
 * LSMEANS, the selected effects and a slash, then each other category's trimmed code joined by
 * spaces. ConfidenceLimitsPropertyGroup writes its children except ALPHA2, whose percentage
 * reaches the output as a fraction through a code fragment and ConvertAlpha.
 */
using System;
using System.ComponentModel;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

#pragma warning disable 1591

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{	
	/// <summary>
	/// LSMean effects options LSMEANS <1, 2, ...> / group=<> .........>
	/// </summary>
	public class LSMeansEffectsPropertyGroup : PropertyGroup
	{
		public LSMeansEffectsPropertyGroup(TaskModel model) : base(model)
		{
			DefineProperties();
		}

		public LSMeansEffectsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			DefineProperties();
		}

		#region Property Definitions

		private void DefineProperties()
		{
			TabCount = 1;

			PropertyGroup effects_category = new PropertyGroup("ClassEffectsCategory", Model);
			effects_category.Description.ID = new ResourceID("ClassEffectsCategory.Description", GeneralizedLinearModelsModel.TaskTranslate);
			Properties.Add(effects_category);

			PropertyOptionList effects_list = new PropertyOptionList("Effects", this);
			effects_list.Description.ID = new ResourceID("Effects.Description", GeneralizedLinearModelsModel.TaskTranslate);
			// The list is filled from the model's GLMEffects object, and the filter keeps only
			// classification effects; MutuallyExclusive false allows several to be selected at
			// once.
			effects_list.Options.StateObjectsToPopulateFrom.Add(Model.GetPropertyGLMEffects("GLMEffects"));
			effects_list.Options.EffectsFilter =  PropertyOptionList.EffectsFilter.ClassificationEffects;
			effects_list.MutuallyExclusive = false;
			effects_list.StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);
			// The same handler is also attached to this group's own StateChanged, so change or
			// restore events raised on the group refresh the description too.
			StateChanged += new StateChangedEventHandler(SelectedClassEffectsStateChanged);
			
			effects_category.Properties.Add(effects_list);

			PropertyGroup comparisons_category = new PropertyGroup("Comparisons", Model);
			comparisons_category.Description.ID = new ResourceID("Comparisons.Description", GeneralizedLinearModelsModel.TaskTranslate);
			Properties.Add(comparisons_category);

			PropertyBool diff = new PropertyBool("DIFF", this);
			diff.Description.ID = new ResourceID("DIFF.Description", GeneralizedLinearModelsModel.TaskTranslate);
			diff.TrueCode = "DIFF";
			diff.Value = false;
			diff.AppendCRLF = false;
			diff.AppendSpace = true;
			comparisons_category.Properties.Add(diff);
			
			// This group's Name is passed as the nested group's parent name.
			PropertyGroup confidence_limits_category = new ConfidenceLimitsPropertyGroup("ConfidenceLimits", 
				Name, Model);
			Properties.Add(confidence_limits_category);

			PropertyGroup covariates_category = new PropertyGroup("Covariates", Model);
			covariates_category.Description.ID = new ResourceID("Covariates.Description", GeneralizedLinearModelsModel.TaskTranslate);
			Properties.Add(covariates_category);

			PropertyBool cov = new PropertyBool("COV", this);
			cov.Description.ID = new ResourceID("COV.Description", GeneralizedLinearModelsModel.TaskTranslate);
			cov.TrueCode = "COV";
			cov.Value = false;
			cov.AppendCRLF = false;
			cov.AppendSpace = true;
			covariates_category.Properties.Add(cov);

			PropertyBool e = new PropertyBool("E", this);
			e.Description.ID = new ResourceID("E.Description", GeneralizedLinearModelsModel.TaskTranslate);
			e.TrueCode = "E";
			e.Value = false;
			e.AppendCRLF = false;
			e.AppendSpace = true;
			covariates_category.Properties.Add(e);
			
			// Run once at construction so the description shows the current selection, or the
			// no-effects text, before any event arrives.
			UpdateDescription();
		}
		
		/// <summary>
		/// When classification effects choice is changed the description of this properties group is replaced by the
		/// current effect list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectedClassEffectsStateChanged(object sender, StateChangedEventArgs e)
		{
			if((e.EventType == StateChangedType.RestoreEvent) || (e.EventType == StateChangedType.ChangeEvent))
			{
				UpdateDescription();
			}
		}
		
		/// <summary>
		/// Replaces the description of this group with the list of selected effects
		/// </summary>
		private void UpdateDescription()
		{
			// Does nothing when the effects category is not among Properties.
			if(Properties.Contains("ClassEffectsCategory") == true)
			{
				PropertyOptionList effects = GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
				string selected_effects = string.Empty;
				foreach (Option effect in effects.Options)
				{
					if (effect.Selected == true)
					{
						// For selected effects A and A*B this builds "A A*B " with a trailing
						// space.
						selected_effects = selected_effects + effect.GARRETRAOption + " ";
					}
				}
				if (selected_effects == string.Empty)
				{
					// An empty selection shows the localized NoEffectsSelected text instead of a
					// blank description.
					selected_effects = GeneralizedLinearModelsModel.TaskTranslate.GetString("NoEffectsSelected");
				}
				Description.ForceToLiteral = selected_effects;
			}
		}
		#endregion
		
		/// <summary>
		/// GARRETRACode of these properties
		/// View the task code and see that the group is treated as one block of GARRETRA syntax. No need to write specific code
		/// for each subtask. GARRETRA syntax generation of subtasks is taken care of by SDK.
		/// </summary>
		/// <returns></returns>
		public override string GARRETRACode()
		{
			StringBuilder sb = new StringBuilder();
			bool first_subcommand = true;
			string code = string.Empty;
			int tab_count;
			// When the condition is false nothing is written and an empty string is returned.
			if (Condition.Value == true)
			{
				sb.Append("\t");

				sb.Append("LSMEANS ");
				
				PropertyOptionList effects = GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
				foreach (Option effect in effects.Options)
				{
					if (effect.Selected == true)
					{
						sb.Append(effect.GARRETRAOption);
						sb.Append(" ");
					}
				}
				// The slash is always written, so with no effects and no options the output is a
				// tab, LSMEANS and a slash.
				sb.Append("/ ");

				// Children are visited in the order they were added: Comparisons,
				// ConfidenceLimits, Covariates; the effects category is skipped because its
				// effects were already written before the slash.
				for(int i = 0; i < Properties.Count; i++)
				{
					if(Properties[i].Name != "ClassEffectsCategory")
					{
						//reset tabcount to 1 because we
						//don't need it for anything between the {}
						tab_count = Properties[i].TabCount;
						Properties[i].TabCount = 1;
						code = Properties[i].GARRETRACode();
						// Restored straight away so the child keeps its own tab count for any
						// other caller.
						Properties[i].TabCount = tab_count;

						if (code != string.Empty)
						{
							// Trimming drops leading tabs and trailing spaces or line breaks from
							// the child, so pieces join with single spaces, e.g. DIFF followed by
							// CL ALPHA=0.05 gives "DIFF CL ALPHA=0.05".
							code = code.Trim();

							//so dosn't always put a space before the first one
							if (first_subcommand == false)
							{
								//so we dont' put groups on their own lines
								if (sb.ToString().EndsWith("\r\n") == false)
								{
									sb.Append(" ");
								}
							}
					
							sb.Append(code);
						
							first_subcommand = false;
						}
					}
				}

				//MUST add custom code before these additions
				if (AppendSpace == true)
				{
					sb.Append(" ");
				}

				if (AllowCustomCode == true)
				{
					sb.Append("\r\n");
					// Custom code is looked up in the model state by this group's CustomCodeName
					// and placed on its own line before the optional semicolon and line break.
					sb.Append(Model.State.CustomCode[this.CustomCodeName].Code);
				}

				if (AppendSemicolon == true)
				{
					sb.Append(";");
				}
				
				if (AppendCRLF == true)
				{
					sb.Append("\r\n");
				}
			}
			
			return sb.ToString();
		}

	}
	
	public class ConfidenceLimitsPropertyGroup : PropertyGroup
	{
		private string _ParentName = string.Empty;
		
		public ConfidenceLimitsPropertyGroup(string name, string parent_name, TaskModel model) : base(name, model)
		{
			_ParentName = parent_name;
			DefineProperties();
		}

		#region Property Definitions

		private void DefineProperties()
		{
			Description.ID = new ResourceID("ConfidenceLimits.Description", GeneralizedLinearModelsModel.TaskTranslate);
			
			PropertyBool cl = new PropertyBool("CL", this);
			cl.Description.ID = new ResourceID("CL.Description", GeneralizedLinearModelsModel.TaskTranslate);
			cl.TrueCode = "CL";
			cl.Value = false;
			cl.AppendCRLF = false;
			cl.AppendSpace = true;
			Properties.Add(cl);
			
			PropertyDouble alpha = new PropertyDouble("ALPHA2", this);
			alpha.Description.ID = new ResourceID("ALPHA.Description", GeneralizedLinearModelsModel.TaskTranslate);
			alpha.GARRETRAOption = "ALPHA";
			alpha.ShowGARRETRAOption = true;
			// The value is a confidence percentage limited to 0 through 100 by range validation;
			// ConvertAlpha turns it into the alpha written to the code.
			alpha.Value = 95;
			alpha.AppendCRLF = false;
			alpha.AppendSpace = true;
			alpha.Min = 0;
			alpha.Max = 100;
			alpha.Validation = Property.ValidationType.Range;

			Properties.Add(alpha);

			PropertyBool corr = new PropertyBool("CORR", this);
			corr.Description.ID = new ResourceID("CORR.Description", GeneralizedLinearModelsModel.TaskTranslate);
			corr.TrueCode = "CORR";
			corr.Value = false;
			corr.AppendCRLF = false;
			corr.AppendSpace = true;
			Properties.Add(corr);

			PropertyCodeFragment alpha2 = new PropertyCodeFragment("ALPHA2CodeFrag", this);
			alpha2.Description.ID = new ResourceID("ALPHA2CodeFrag.Description", GeneralizedLinearModelsModel.TaskTranslate);
			alpha2.Fragments[0].Code = "{0}";
			// The fragment's single {0} placeholder is bound to a Parameter naming this group's
			// ConvertAlpha method, the only reference to that method here.
			alpha2.Fragments[0].Parameters[0] = new Parameter(this, "ConvertAlpha");
			Properties.Add(alpha2);
		}
		#endregion

		/// <summary>
		/// GARRETRACode override
		/// </summary>
		/// <returns>Ouput</returns>
		public override string GARRETRACode()
		{
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < Properties.Count; i++)
			{
				// ALPHA2 is skipped so the raw percentage is never written; its converted form
				// comes out through ALPHA2CodeFrag. Every child, even one producing no code, is
				// followed by a space, and the parent trims the ends.
				if (Properties[i].Name != "ALPHA2")
				{
					sb.Append(Properties[i].GARRETRACode());
					sb.Append(" ");
				}
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// convert alpha to correct format for procedure statement
		/// </summary>
		/// <returns></returns>
		private string ConvertAlpha()
		{
			//get string to add to the list
			StringBuilder formatted_string = new StringBuilder();
			PropertyDouble alpha;
			//get alpha
			alpha = Properties["ALPHA2"] as PropertyDouble;
			// Writes ALPHA, the option name set on the property.
			formatted_string.Append(alpha.GARRETRAOption);
			//alpha=
			formatted_string.Append("=");
			//convert
			double value = System.Convert.ToDouble((100 - alpha.Value) / 100, System.Globalization.NumberFormatInfo.InvariantInfo);
			formatted_string.Append(value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
			return formatted_string.ToString();
		}

	}
}
#pragma warning restore
