// <summary>
//   Defines the PieGraphModel class.
// </summary>
//
// <namespace> 
//   GARRETRA.EG.Tasks.PieGraph 
// </namespace>

using System;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.PieGraph;
using GARRETRA.Shared.AddIns;
using GARRETRA.SharedImages;



namespace GARRETRA.EG.Tasks.PieGraph
{
   public partial class PieGraphModel : BaseGraphModel
   {

      #region Public and Internal Properties



      #endregion



      #region Event Handler Methods
      /// <summary sourcelink="LocalTasks/PieGraph/PropStatistics.htm#For_Graph_Tasks_Only">
      /// Event handler for "Sum Role Changed" property
      /// </summary>
      public virtual void SumRoleChanged(System.Object sender, GARRETRA.EG.Tasks.TaskSDK.StateChangedEventArgs e)
      {
         PropertyOptionList state = this.State.Properties["PropStatistics"] as PropertyOptionList;

         // A newly added variable forces the statistic to SUM unless it is already SUM or MEAN, so
         // a MEAN choice survives. Both tests are always evaluated because the non-short-circuit &
         // is used.
         if (e.EventType == EventTypes.VariableAdded)
         {
            if (state.Value != state.Options["SUM"] & state.Value != state.Options["MEAN"])
            {
               state.Value = state.Options["SUM"];
            }
         }
         else if (e.EventType == EventTypes.VariableRemoved)
         {
            // Any removal with SUM or MEAN selected falls back to FREQUENCY. The handler does not
            // check how many variables remain, so this happens even if others are still assigned.
            if (state.Value == state.Options["SUM"] | state.Value == state.Options["MEAN"])
            {
               state.Value = state.Options["FREQUENCY"];
            }
         }
      }

      /// <summary>
      /// handler PropPieType 
      /// </summary>
      protected virtual void PropPieTypeChanged(object sender, GARRETRA.EG.Tasks.TaskSDK.StateChangedEventArgs e)
      {
         // Runs only outside the wizard view, or when there is no active view. Pie-type changes
         // made by the wizard handlers below therefore never reach the legend switch. In wizard
         // view, WizardIsWizardViewChanged instead ties the legend group's visibility to
         // PropShowLegend.
         if(this.Views.ActiveView == null || this.Views.ActiveView != this.Views.WizardView)
         {
            if(e.EventType==EventTypes.PropertyValueChanged)
            {
                // The sender is taken to be the PropPieType option list itself, not looked up by
                // name.
                PropertyOptionList pieType = sender as PropertyOptionList;
                PropertyBool showLegend = this.State.Properties["PropShowLegend"] as PropertyBool;


                // Only the stacked layouts turn the legend on. For example, STACKED or GRPSTK sets
                // PropShowLegend to true, while SIMPLE or GROUP sets it to false, overwriting any
                // manual choice.
                if(pieType.Value==pieType.Options["STACKED"] || pieType.Value==pieType.Options["GRPSTK"])
                {
                    showLegend.Value = true;
                }
                else
                {
                    showLegend.Value = false;
                }
            }
        }
      }
      #endregion

      #region Base overrides

      protected override void OnXmlStateChanged(EventArgs e)
      {

         // The base runs first so the restored property values are in place before the handlers
         // below read them.
         base.OnXmlStateChanged(e);
         
         // Re-applies the scheme handler to the restored PropScheme property.
         this.Scheme_Changed(this, new StateChangedEventArgs(this.State.Properties["PropScheme"]));
         
         // Replays the wizard-view handler with a PropertyChanged event so it passes that
         // handler's filter. Legend conditions, role conditions and roles are then rebuilt to
         // match the loaded state.
         WizardIsWizardViewChanged(null, new StateChangedEventArgs(null, EventTypes.PropertyChanged));

      }
      public override void ActiveDataHasChanged()
      {
         base.ActiveDataHasChanged();
         // The variable list may differ after the data changes, so the chart-by text is
         // re-validated against it.
         WizardInitChartByVar();
      }
      #endregion

      #region Wizard view event handling methods


      /// <summary>
      /// event handler for "Chart (Wizard)"
      /// </summary>
      public virtual void WizardColumnToChartVarChanged(object sender, StateChangedEventArgs e)
      {
         // Every variable-picking wizard handler returns at once outside the wizard view, so
         // wizard-only properties never rewrite roles in the standard view.
         PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         // A null event means a direct call, such as the replay from WizardIsWizardViewChanged.
         // Otherwise only PropertyValueSet events are handled.
         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            Role chartRole = this.State.Roles["RoleCHART"];
            PropertyOptionList columnToChartVar = this.GetPropertyOptionList("Properties_ColumnToChartVar_Wiz");
            if(columnToChartVar==null)return;
            
            // A negative SelectedIndex means nothing is chosen. Returning here avoids indexing
            // Options with -1.
            if (columnToChartVar.SelectedIndex < 0) return;
            // Each option of the wizard list carries its Variable in RelatedObject.
            Variable variable = (Variable)columnToChartVar.Options[columnToChartVar.SelectedIndex].RelatedObject;            

            if(variable!=null)
            {
               // Keeps the chart role at the picked variable. With exactly one variable that
               // differs, it is replaced: [A] with B chosen gives [B]. If it is the same variable,
               // nothing changes. With zero or several variables, the pick is appended: [] gives
               // [B], and [A,C] gives [A,C,B].
               if(chartRole.Variables.Count==1)
               {
                  if(!chartRole.Variables.Contains(variable))
                  {
                     chartRole.Variables.RemoveAt(0);
                     chartRole.Variables.Add(variable);
                  }
               }
               else
               {
                  chartRole.Variables.Add(variable);
               }
            }
         }
      }
      /// <summary>
      /// event handler for Slice Size (Wizard)"
      /// </summary>
      public virtual void WizardSliceSizeVarChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            // Same replace-or-append rule as the chart role, applied to RoleSUM.
            Role sumRole = State.Roles["RoleSUM"];
            PropertyOptionList sliceSizeVar = this.GetPropertyOptionList("Properties_SliceSizeVar_Wiz");
            if(sliceSizeVar==null)return;
            
            if (sliceSizeVar.SelectedIndex < 0) return;
            // FREQUENCY and PERCENTAGE options added in wizard view carry no variable, which leads
            // to the else branch below.
            Variable variable = (Variable)sliceSizeVar.Options[sliceSizeVar.SelectedIndex].RelatedObject;            

            if(variable!=null)
            {
               if(sumRole.Variables.Count==1)
               {
                  if(!sumRole.Variables.Contains(variable))
                  {
                     sumRole.Variables.RemoveAt(0);
                     sumRole.Variables.Add(variable);
                  }
               }
               else
               {
                  sumRole.Variables.Add(variable);
               }
            }
            else
            {
               // A statistic choice without a variable clears the single sum variable. If RoleSUM
               // holds several variables, none are removed.
               if(sliceSizeVar.Value == sliceSizeVar.Options["FREQUENCY"] || 
                  sliceSizeVar.Value == sliceSizeVar.Options["PERCENTAGE"])
               {
                  if(sumRole.Variables.Count==1)
                  {
                     sumRole.Variables.RemoveAt(0);
                  }
               }
            }
         }
      }
      /// <summary>
      ///  event handler for "Bar3D (Wizard)"
      /// </summary>
      public virtual void WizardBar3DChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         // Switch-like handlers filter on PropertyChanged, while list pickers filter on
         // PropertyValueSet.
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool bar3DWiz = this.GetPropertyBool("Properties_Bar3D_Wiz");
            if(bar3DWiz==null)return;

            PropertyBool dBool = this.GetPropertyBool("PropDimension");
            if(dBool==null)return;

            // The wizard value is stored inverted into PropDimension. For example, Bar3D true
            // writes false.
            dBool.Value = !bar3DWiz.Value;            
         }
      }

      /// <summary>
      /// event handler for "Enable Group By Variable (Wizard)"
      /// </summary>
      public virtual void WizardEnableGroupByVarChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool enableGrpByVarWiz = this.GetPropertyBool("Properties_EnableGroupByVar_Wiz");            
            if(enableGrpByVarWiz==null)return;


            PropertyOptionList pieTypeProp = this.State.Properties["PropPieType"] as PropertyOptionList;
            if(pieTypeProp==null)return;

            // Enabling grouping adds it to the current pie type: SIMPLE becomes GROUP and STACKED
            // becomes GRPSTK. Values already grouped are left alone. The group variable is then
            // pushed into RoleGROUP.
            if(enableGrpByVarWiz.Value)
            {
               if(pieTypeProp.Value==pieTypeProp.Options["SIMPLE"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["GROUP"];
               }
               else if(pieTypeProp.Value==pieTypeProp.Options["STACKED"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["GRPSTK"];
               }

               this.WizardGroupByVarChanged(null, null);
            }
            else
            {
               // Disabling removes grouping from the type, turning GROUP into SIMPLE and GRPSTK
               // into STACKED. RoleGROUP itself is not cleared here.
               if(pieTypeProp.Value==pieTypeProp.Options["GROUP"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["SIMPLE"];
               }
               else if(pieTypeProp.Value==pieTypeProp.Options["GRPSTK"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["STACKED"];
               }
            }

         }
      }
      /// <summary>
      /// event handler for Group By (Wizard)"
      /// </summary>
      public virtual void WizardGroupByVarChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            PropertyBool enableGrpByVarWiz = this.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
            if(enableGrpByVarWiz==null)return;
            
            // The group role is filled only while the enable switch is on.
            if(!enableGrpByVarWiz.Value)return;
            
            Role grpRole = this.State.Roles["RoleGROUP"];
            PropertyOptionList grpByVar = this.GetPropertyOptionList("Properties_GroupByVar_Wiz");
            if(grpByVar==null)return;

            if (grpByVar.SelectedIndex < 0) return;
            Variable variable = (Variable)grpByVar.Options[grpByVar.SelectedIndex].RelatedObject;            

            if(variable!=null)
            {
               // Same replace-or-append rule as the chart role, applied to RoleGROUP.
               if(grpRole.Variables.Count==1)
               {
                  if(!grpRole.Variables.Contains(variable))
                  {
                     grpRole.Variables.RemoveAt(0);
                     grpRole.Variables.Add(variable);
                  }
               }
               else
               {
                  grpRole.Variables.Add(variable);
               }
            }
         }
      }
      /// <summary>
      /// event handler for "Enable Stack Subgroup Variable (Wizard)"
      /// </summary>
      public virtual void WizardEnableStackVarChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;

         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool enableStackVarWiz = this.GetPropertyBool("Properties_EnableStackByVar_Wiz");
            if(enableStackVarWiz==null)return;
            

            PropertyOptionList pieTypeProp = this.State.Properties["PropPieType"] as PropertyOptionList;
            if(pieTypeProp==null)return;

            // Stacking mirrors grouping, so the two switches combine in either order. For example,
            // SIMPLE with grouping enabled becomes GROUP, and then stacking enabled makes it
            // GRPSTK.
            if(enableStackVarWiz.Value)
            {
               if(pieTypeProp.Value==pieTypeProp.Options["SIMPLE"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["STACKED"];
               }
               else if(pieTypeProp.Value==pieTypeProp.Options["GROUP"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["GRPSTK"];
               }

               // Pushes the chosen stack variable into RoleSTACK after the type change.
               this.WizardStackByVarChanged(null, null);
            }
            else
            {
               // Disabling stacking turns STACKED into SIMPLE and GRPSTK into GROUP, leaving
               // RoleSTACK's variables untouched.
               if(pieTypeProp.Value==pieTypeProp.Options["STACKED"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["SIMPLE"];
               }
               else if(pieTypeProp.Value==pieTypeProp.Options["GRPSTK"])
               {
                  pieTypeProp.Value = pieTypeProp.Options["GROUP"];
               }
            }

         }
      }
      /// <summary>
      ///  event handler for "Stack Subgroup Variable (Wizard)"
      /// </summary>
      public virtual void WizardStackByVarChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;

         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            PropertyBool enableStackByVarWiz = this.GetPropertyBool("Properties_EnableStackByVar_Wiz");
            if(enableStackByVarWiz==null)return;
            if(!enableStackByVarWiz.Value)return;
            
            Role stackRole = this.State.Roles["RoleSTACK"];
            PropertyOptionList stackByVar = this.GetPropertyOptionList("Properties_StackByVar_Wiz");
            if(stackByVar==null)return;

            if (stackByVar.SelectedIndex < 0) return;
            Variable variable = (Variable)stackByVar.Options[stackByVar.SelectedIndex].RelatedObject;            

            if(variable!=null)
            {
               // Same replace-or-append rule as the chart role, applied to RoleSTACK.
               if(stackRole.Variables.Count==1)
               {
                  if(!stackRole.Variables.Contains(variable))
                  {
                     stackRole.Variables.RemoveAt(0);
                     stackRole.Variables.Add(variable);
                  }
               }
               else
               {
                  stackRole.Variables.Add(variable);
               }
            }
         }
      }

      /// <summary>
      /// Fills the chart-by text when it is blank or names no variable in the current data. One BY
      /// variable supplies its name, several supply the localized Multiple.Label2 text, and none
      /// supply the first data variable's name. Only the enable property's existence is checked,
      /// not its value.
      /// </summary>
      private void WizardInitChartByVar()
      {
         PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         PropertyBool enableChartByVarWiz = this.GetPropertyBool("Properties_EnableChartByVar_Wiz");
         if(enableChartByVarWiz==null)return;            
         
         Role chartByRole = this.State.Roles["RoleBY"];
         if(chartByRole==null)return;

         PropertyString chartByVar = this.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");            
         if(chartByVar==null)return;


         // The Multiple.Label2 text is not a variable name, so with several BY variables this
         // branch runs on every call and writes the same text again.
         if(chartByVar.Value == string.Empty || !this.State.Model.State.Variables.Contains(chartByVar.Value))                
         {
            int count = chartByRole.Variables.Count;
            if(count==1)
            {
               chartByVar.Value = chartByRole.Variables[0].VariableName;
            }
            else if(count > 1)
            {
               chartByVar.Value = Translatable.GetString("Multiple.Label2");
            }
            else
            {
               // Reached when RoleBY is empty. Index 0 assumes the data has at least one variable.
               chartByVar.Value = this.State.Model.State.Variables[0].VariableName;
            }
         }
      }

      /// <summary>
      /// event handler for "Enable Chart By Variable (Wizard)"
      /// </summary>
      public virtual void WizardEnableChartByVarChanged(object sender, StateChangedEventArgs e)
      {
         PropertyBool isWizardView = GetPropertyBool("Properites_IsWizardView");
         if(!isWizardView.Value) return;
         
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool enableChartByVarWiz = this.GetPropertyBool("Properties_EnableChartByVar_Wiz");
            if(enableChartByVarWiz==null)return;

            // Turning chart-by on fills RoleBY only when it is empty. The typed variable is used
            // if it exists in the data; otherwise the text is reset to the first variable, which
            // is added. A role that already holds variables is left unchanged.
            if(enableChartByVarWiz.Value)
            {
               Role chartByRole = this.State.Roles["RoleBY"];
               if(chartByRole!=null)
               {
                  int count = chartByRole.Variables.Count;
                  if(count==0)
                  {
                     PropertyString chartByVar = this.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");            
                     if(chartByVar!=null)
                     {
                        if(this.State.Model.State.Variables.Contains(chartByVar.Value))
                        {
                           chartByRole.Variables.Add(this.State.Model.State.Variables[chartByVar.Value]);
                        }
                        else
                        {
                           chartByVar.Value = this.State.Model.State.Variables[0].ToString();
                           chartByRole.Variables.Add(this.State.Model.State.Variables[0]);
                        }
                     }
                  }
               }
            }
            else
            {
               // Turning chart-by off does not clear RoleBY, whose visibility follows the enable
               // switch through the condition set in WizardIsWizardViewChanged. Only a blank or
               // Multiple placeholder is replaced with the first variable's name.
               PropertyString chartByVar = this.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");            
               if(chartByVar!=null)
               {                  
                  if(chartByVar.Value == string.Empty || chartByVar.Value == Translatable.GetString("Multiple.Label2"))
                  {
                     chartByVar.Value = this.State.Model.State.Variables[0].VariableName;
                  }                 
               }
            }
         }
      }
      /// <summary>
      /// event handler for "Show Slice Name (Wizard)"
      /// </summary>
      public virtual void WizardShowSliceNameWizChanged(object sender, StateChangedEventArgs e)
      {
         // The three display handlers have no wizard-view check. They copy the wizard switch and
         // position onto the real option list: if on, the key ONSLICE, OUTSIDE or ARROWSLICE is
         // carried across, and any other wizard value leaves the real property unchanged. If off,
         // the real property becomes NOSLICE.
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool showSliceNameWiz = this.GetPropertyBool("Properties_ShowSliceName_Wiz");         
            if(showSliceNameWiz!=null)
            {
               PropertyOptionList sliceName = this.GetPropertyOptionList("PropSliceName");
               if(sliceName!=null)
               {
                  if(showSliceNameWiz.Value)
                  {
                     PropertyOptionList sliceNameWiz = this.GetPropertyOptionList("Properties_SliceName_Wiz");
                     if(sliceNameWiz!=null)
                     {
                        if(sliceNameWiz.Value==sliceNameWiz.Options["ONSLICE"])
                        {
                           sliceName.Value = sliceName.Options["ONSLICE"];
                        }
                        else if(sliceNameWiz.Value==sliceNameWiz.Options["OUTSIDE"])
                        {
                           sliceName.Value = sliceName.Options["OUTSIDE"];
                        }
                        else if(sliceNameWiz.Value==sliceNameWiz.Options["ARROWSLICE"])
                        {
                           sliceName.Value = sliceName.Options["ARROWSLICE"];
                        }
                     }
                  }
                  else
                  {
                     sliceName.Value = sliceName.Options["NOSLICE"];
                  }
               }
            }
         }
      }
      /// <summary>
      /// event handler for "Show Percentage (Wizard)"
      /// </summary>
      public virtual void WizardShowPercentageWizChanged(object sender, StateChangedEventArgs e)
      {
         // Same switch-and-position mapping as slice names, targeting PropSlicePercentage.
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool showPercentageWiz = this.GetPropertyBool("Properties_ShowPercentage_Wiz");         
            if(showPercentageWiz!=null)
            {
               PropertyOptionList slicePercentage = this.GetPropertyOptionList("PropSlicePercentage");
               if(slicePercentage!=null)
               {
                  if(showPercentageWiz.Value)
                  {
                     PropertyOptionList slicePercentageWiz = this.GetPropertyOptionList("Properties_SlicePercentage_Wiz");                        
                     if(slicePercentageWiz!=null)
                     {
                        if(slicePercentageWiz.Value==slicePercentageWiz.Options["ONSLICE"])
                        {
                           slicePercentage.Value = slicePercentage.Options["ONSLICE"];
                        }
                        else if(slicePercentageWiz.Value==slicePercentageWiz.Options["OUTSIDE"])
                        {
                           slicePercentage.Value = slicePercentage.Options["OUTSIDE"];
                        }
                        else if(slicePercentageWiz.Value==slicePercentageWiz.Options["ARROWSLICE"])
                        {
                           slicePercentage.Value = slicePercentage.Options["ARROWSLICE"];
                        }
                     }
                  }
                  else
                  {
                     slicePercentage.Value = slicePercentage.Options["NOSLICE"];
                  }
               }
            }
         }
      }
      /// <summary>
      /// event handler for "Show Slice Statistic Value (Wizard)"
      /// </summary>
      public virtual void WizardShowSliceStatisticValueWizChanged(object sender, StateChangedEventArgs e)
      {
         // Same switch-and-position mapping as slice names, targeting PropSliceStatVal.
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool showSliceStatisticValueWiz = this.GetPropertyBool("Properties_ShowSliceStatisticValue_Wiz");         
            if(showSliceStatisticValueWiz!=null)
            {
               PropertyOptionList sliceStatVal = this.GetPropertyOptionList("PropSliceStatVal");         
               if(sliceStatVal!=null)
               {
                  if(showSliceStatisticValueWiz.Value)
                  {
                     PropertyOptionList sliceStatValWiz = this.GetPropertyOptionList("Properties_SliceStatVal_Wiz");         
                     if(sliceStatValWiz!=null)
                     {
                        if(sliceStatValWiz.Value==sliceStatValWiz.Options["ONSLICE"])
                        {
                           sliceStatVal.Value = sliceStatVal.Options["ONSLICE"];
                        }
                        else if(sliceStatValWiz.Value==sliceStatValWiz.Options["OUTSIDE"])
                        {
                           sliceStatVal.Value = sliceStatVal.Options["OUTSIDE"];
                        }
                        else if(sliceStatValWiz.Value==sliceStatValWiz.Options["ARROWSLICE"])
                        {
                           sliceStatVal.Value = sliceStatVal.Options["ARROWSLICE"];
                        }
                     }
                  }
                  else
                  {
                     sliceStatVal.Value = sliceStatVal.Options["NOSLICE"];
                  }
               }
            }
         }
      }
      /// <summary>
      /// event handler for "Slice Name (Wizard)"
      /// </summary>
      public virtual void WizardSliceNameWizChanged(object sender, StateChangedEventArgs e)
      {
         // A new position choice is routed through the show handler, so it reaches PropSliceName
         // only while the show switch is on.
         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            WizardShowSliceNameWizChanged(null,null);            
         }
      }
      /// <summary>
      ///  event handler for "Slice Percentage (Wizard)"
      /// </summary>
      public virtual void WizardSlicePercentageWizChanged(object sender, StateChangedEventArgs e)
      {
         // Routed through the percentage show handler so the switch state still decides the
         // result.
         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            WizardShowPercentageWizChanged(null,null);            
         }
      }
      /// <summary>
      /// event handler for "Slice Statistic Value (Wizard)"
      /// </summary>
      public virtual void WizardSliceStatValWizChanged(object sender, StateChangedEventArgs e)
      {
         // Routed through the statistic-value show handler so the switch state still decides the
         // result.
         if(e==null || e.EventType==EventTypes.PropertyValueSet)
         {
            WizardShowSliceStatisticValueWizChanged(null,null); 
         }
      }  
      /// <summary>
      ///  event handler for "Wizard View"
      /// </summary>
      public virtual void WizardIsWizardViewChanged(object sender, StateChangedEventArgs e)
      {
         // Reconfigures the model for entering or leaving the wizard view. It is also replayed
         // after state is restored from XML.
         if(e==null || e.EventType==EventTypes.PropertyChanged)
         {
            PropertyBool isWizardView = this.GetPropertyBool("Properites_IsWizardView");
            if(isWizardView.Value)
            {
               // In wizard view the legend group is visible only when PropShowLegend is true.
               PropertyGroup legend = this.State.Properties.GetPropertyGroup("PropLegendGroup");
               if(legend!=null)
               {
                  legend.Condition.SetExpression("pBool:PropShowLegend", this);
                  PropertyOptionList position = legend.GetPropertyOptionList("PropPosition");
                  if(position!=null)
                  {
                     position.Condition.SetExpression("pBool:PropShowLegend", this);
                     // Indexed positions assume at least 17 options. Of those, only 0, 2, 4 and 6
                     // stay enabled, and option 4 becomes the selected position.
                     position.Options[0].Condition.SetExpression("true", this);
                     position.Options[1].Condition.SetExpression("false", this);

                     position.Options[2].Condition.SetExpression("true", this);
                     position.Options[3].Condition.SetExpression("false", this);

                     position.Options[4].Condition.SetExpression("true", this);
                     position.Options[5].Condition.SetExpression("false", this);

                     position.Options[6].Condition.SetExpression("true", this);
                     position.Options[7].Condition.SetExpression("false", this);

                     position.Options[8].Condition.SetExpression("false", this);
                     position.Options[9].Condition.SetExpression("false", this);
                     position.Options[10].Condition.SetExpression("false", this);
                     position.Options[11].Condition.SetExpression("false", this);
                     position.Options[12].Condition.SetExpression("false", this);
                     position.Options[13].Condition.SetExpression("false", this);
                     position.Options[14].Condition.SetExpression("false", this);
                     position.Options[15].Condition.SetExpression("false", this);
                     position.Options[16].Condition.SetExpression("false", this);

                     position.Value = position.Options[4];                     
                  }
               }
               Role chartByRole = this.State.Roles["RoleBY"];
               // RoleBY is shown only while the wizard's chart-by switch is on.
               chartByRole.Condition.SetExpression("(pBool:Properties_EnableChartByVar_Wiz)", this);
               WizardInitChartByVar();
               
               Bitmap bitmap = Images.GetIconAsBitmap(Images.IMAGEID.Variable_Numeric_Discrete, 16, 16);
               
               PropertyOptionList sliceSizeVar = this.GetPropertyOptionList("Properties_SliceSizeVar_Wiz");
               
               // A missing key yields null, so FREQUENCY and PERCENTAGE are added only once
               // however often the view is entered. FREQUENCY is selected only when first added,
               // so a later choice survives re-entry.
               if(sliceSizeVar.Options["FREQUENCY"]==null)
               {
                  sliceSizeVar.Options.Add("FREQUENCY", "", new ResourceID("PropSliceSizeVarWiz.Frequency", TaskTranslate), bitmap);
                  sliceSizeVar.Value = sliceSizeVar.Options["FREQUENCY"];
               }
               if(sliceSizeVar.Options["PERCENTAGE"]==null)
               {
                  sliceSizeVar.Options.Add("PERCENTAGE", "", new ResourceID("PropSliceSizeVarWiz.Percentage", TaskTranslate), bitmap);
               }


               // Replays every wizard handler so roles and display properties match the wizard
               // values. Each enable handler already calls its variable handler, so the following
               // group and stack variable calls repeat that work harmlessly.
               this.WizardColumnToChartVarChanged(null, null);
               this.WizardSliceSizeVarChanged(null, null);
               this.WizardEnableGroupByVarChanged(null, null);
               this.WizardGroupByVarChanged(null, null);
               this.WizardEnableStackVarChanged(null, null);
               this.WizardStackByVarChanged(null, null);
               this.WizardShowSliceNameWizChanged(null, null);
               this.WizardShowPercentageWizChanged(null, null);
               this.WizardShowSliceStatisticValueWizChanged(null, null);
               
            }
            else
            {
               // Leaving the wizard re-enables positions 0 through 7 and the position list.
               // Options 8 to 16 keep whatever conditions they had, and the legend group still
               // follows PropShowLegend.
               PropertyGroup legend = this.State.Properties.GetPropertyGroup("PropLegendGroup");
               if(legend!=null)
               {
                  legend.Condition.SetExpression("pBool:PropShowLegend", this);
                  PropertyOptionList position = legend.GetPropertyOptionList("PropPosition");
                  if(position!=null)
                  {
                     position.Options[0].Condition.SetExpression("true", this);
                     position.Options[1].Condition.SetExpression("true", this);

                     position.Options[2].Condition.SetExpression("true", this);
                     position.Options[3].Condition.SetExpression("true", this);

                     position.Options[4].Condition.SetExpression("true", this);
                     position.Options[5].Condition.SetExpression("true", this);

                     position.Options[6].Condition.SetExpression("true", this);
                     position.Options[7].Condition.SetExpression("true", this);               

                     position.Condition.SetExpression("true", this);
                  }
               }

               Role chartByRole = this.State.Roles["RoleBY"];
               // Outside the wizard, RoleBY is always shown, regardless of the wizard switch.
               chartByRole.Condition.SetExpression("true", this);

            }
         }
      }
      #endregion


   }


}
