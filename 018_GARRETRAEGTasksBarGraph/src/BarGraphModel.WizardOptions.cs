/*
 * Wizard-view handlers for the bar graph model that keep the combined bar-type option list
 * ("PropBarType") and the role variable lists in step with the simplified wizard checkboxes and
 * lists. Every public handler except the view switch first reads "Properites_IsWizardView" and
 * returns unless it is true. Each then acts only on a null event, meaning a direct call, or on one
 * event type: ValueChanged for checkboxes and SelectionChanged for lists. The bar type encodes
 * several settings at once (simple, grouped, stacked, colored, 3D group; vertical or horizontal),
 * so each handler maps the current value to the twin that differs only in the setting that
 * changed. WizardIsWizardViewChanged switches the model between views: it sets visibility
 * conditions, adds the wizard statistic options, initializes the chart-by text through
 * WizardInitChartByVar, and then calls other handlers with null events so their results match the
 * new view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.GraphAppearance;
using System.Drawing.Design;
using GARRETRA.SharedImages;
using GARRETRA.EG.Controls;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.BarGraph
{
	public partial class BarGraphModel : BaseGraphModel
	{
        #region wizardView Methods

        // Variable Assignment	|	Depth variable	|	Assigned to the role Depth (SENDER)	|	Default label(s)	|	I want to...
        // --------------------------------------------------------------------------------------------------------------------------
        // DepthCheckBox        |   Use a group variable to create a three-dimensional chart with a third axis.   "axis"
        // DepthVarOptionList   |   none                |   Depth variable      |                                   |   Choose the variable that identifies each three-dimensional bar.
        public virtual void WizardDepthVarChanged(object sender, StateChangedEventArgs e)
        {
            // Copies the depth variable chosen in the wizard list into RoleGROUP. This runs only
            // in wizard view.
            PropertyBool isWizard = this.GetPropertyBool("Properites_IsWizardView");
            if (!isWizard.Value)
                return;

            // A null event means a direct call from other code, which must always run the sync.
            // Otherwise a pick in the list triggers it.
            if ( e == null || e.EventType == StateChangedEventType.SelectionChanged )
            {
                // When the depth checkbox is off or absent, RoleGROUP keeps whatever variables it
                // already has.
                PropertyBool bDepthVar = this.GetPropertyBool("Properties_EnableDepthVar_Wiz");
                if (bDepthVar == null || !bDepthVar.Value)
                    return;

	            Role depthRole = State.Roles["RoleGROUP"];
	            PropertyOptionList depthVar = this.GetPropertyOptionList("Properties_DepthVar_Wiz");
	            if( depthVar == null )
		            return;
	            // A SelectedIndex below zero means nothing is picked, so the role is left
	            // unchanged. Otherwise the picked option carries its variable in RelatedObject.
	            if( depthVar.SelectedIndex < 0 )
		            return;
	            Variable newDepthVarVariable = (Variable)depthVar.Options[depthVar.SelectedIndex].RelatedObject;

	            if ( newDepthVarVariable != null )
	            {
		            // With exactly one variable in the role, a different pick replaces it and the
		            // same pick does nothing. With zero or several variables, the pick is
		            // appended. For example, [A] with pick B becomes [B], [A] with pick A stays
		            // [A], [] with pick B becomes [B], and [A, C] with pick B becomes [A, C, B].
		            if(depthRole.Variables.Count == 1)
		            {
			            if(depthRole.Variables.Contains ( newDepthVarVariable ) == false )
			            {
				            depthRole.Variables.RemoveAt(0);
				            depthRole.Variables.Add(newDepthVarVariable);
			            }
		            }
		            else
		            {
			            depthRole.Variables.Add(newDepthVarVariable);
		            }
	            }
            }
        } // WizardDepthVarChanged

        // Enable stack by variable	radio button	|	Assigned to the role Stack group (RoleSTACK)	|	1. If clicked, enable (2.); if not, disable.
        //                                                                                                  2. Enable stack by variable.
        // VariablesList            |                   |                                                   | NA
        public virtual void WizardEnableStackVarChanged(object sender, StateChangedEventArgs e)
        {
            // Maps the bar type to its stacked twin when the stack-by checkbox is turned on, and
            // back to its plain form when it is turned off. This runs only in wizard view.
            PropertyBool isWizard = this.GetPropertyBool("Properites_IsWizardView");
            if (!isWizard.Value)
                return;

            // This handler reacts to the checkbox value itself. The stack-variable handler below
            // reacts to a pick in its list instead.
            if ( e == null || e.EventType == StateChangedEventType.ValueChanged )
            {
                PropertyBool bStackVar = this.GetPropertyBool("Properties_EnableStackByVar_Wiz");
                if (bStackVar == null)
                    return;
                PropertyOptionList barType = State.Properties["PropBarType"] as
                        PropertyOptionList;
                // Both the checkbox and the bar-type list must exist. If either is missing,
                // neither the bar type nor RoleSTACK is touched.
                if( barType == null)
                    return;
                // Turning stacking on maps simple to stacked, grouped to group-stacked and 3DGROUP
                // to 3DGROUP_STACK. The colored and grouped-by-group variants map to the same
                // stacked forms, so any color-by choice they held is dropped. Types already
                // stacked match no branch and stay as they are.
                if (bStackVar.Value)
                {
		            if(barType.Value == barType.Options["SIMPLE_VERTICAL"])
		            {
			            barType.Value = barType.Options["STACKED_VERTICAL"];
		            }
		            else if(barType.Value == barType.Options["SIMPLE_HORIZONTAL"])
		            {
			            barType.Value = barType.Options["STACKED_HORIZONTAL"];
		            }
		            else if ( barType.Value == barType.Options["GROUPED_VERTICAL"])
		            {
			            barType.Value = barType.Options["GROUPSTACKED_VERTICAL"];
		            }
		            else if ( barType.Value == barType.Options["GROUPED_HORIZONTAL"])
		            {
			            barType.Value = barType.Options["GROUPSTACKED_HORIZONTAL"];
		            }
		            else if ( barType.Value == barType.Options["3DGROUP_VERTICAL"])
		            {
			            barType.Value = barType.Options["3DGROUP_STACK_VERTICAL"];
		            }
		            else if ( barType.Value == barType.Options["COLORED_VERTICAL"] )
		            {
			            barType.Value = barType.Options["STACKED_VERTICAL"];
		            }
		            else if ( barType.Value == barType.Options["3DGROUP_COLOR_VERTICAL"] )
		            {
			            barType.Value = barType.Options["3DGROUP_STACK_VERTICAL"];
		            }
		            else if ( barType.Value == barType.Options["COLORED_HORIZONTAL"] )
		            {
			            barType.Value = barType.Options["STACKED_HORIZONTAL"];
		            }
		            else if ( barType.Value == barType.Options["GROUPEDCOLORED_VERTICAL"] )
		            {
			            barType.Value = barType.Options["GROUPSTACKED_VERTICAL"];
		            }
		            else if ( barType.Value == barType.Options["GROUPEDCOLORED_HORIZONTAL"] )
		            {
			            barType.Value = barType.Options["GROUPSTACKED_HORIZONTAL"];
		            }
		            else if ( barType.Value == barType.Options["GROUPEDGROUPED_VERTICAL"] )
		            {
			            barType.Value = barType.Options["GROUPSTACKED_VERTICAL"];
		            }
		            else if ( barType.Value == barType.Options["GROUPEDGROUPED_HORIZONTAL"] )
		            {
			            barType.Value = barType.Options["GROUPSTACKED_HORIZONTAL"];
		            }
                    // After the type is switched, RoleSTACK is synced with the stack list's
                    // current pick. The null event skips that handler's SelectionChanged filter,
                    // so the sync always runs.
                    WizardStackByVarChanged(null, null);
		        }
		        else
		        {
			        // Stack variables is disabled, make sure we DON'T have a stacking version choices
			        if(barType.Value == barType.Options["STACKED_VERTICAL"])
			        {
				        // STACKED goes back to SIMPLE rather than to a colored form, so a color
				        // choice dropped when stacking was turned on is not restored here.
				        barType.Value = barType.Options["SIMPLE_VERTICAL"];
				        return;
			        }
			        else if(barType.Value == barType.Options["STACKED_HORIZONTAL"])
			        {
				        barType.Value = barType.Options["SIMPLE_HORIZONTAL"];
				        return;
			        }
			        else if ( barType.Value == barType.Options["GROUPSTACKED_VERTICAL"] )
			        {
				        // Group-stacked returns to grouped and 3DGROUP_STACK returns to 3DGROUP.
				        // Any non-stacked type stays unchanged.
				        barType.Value = barType.Options["GROUPED_VERTICAL"];
			        }
			        else if ( barType.Value == barType.Options["GROUPSTACKED_HORIZONTAL"] )
			        {
				        barType.Value = barType.Options["GROUPED_HORIZONTAL"];
			        }
			        else if ( barType.Value == barType.Options["3DGROUP_STACK_VERTICAL"] )
			        {
				        barType.Value = barType.Options["3DGROUP_VERTICAL"];
			        }
                }
            }
        }

        // Stack by variable	|    Assigned to the role Stack group (RoleSTACK)	|	NA
        // ----------------------------------------------------------------------------
        // Cluster		        |   Variables Combo (SENDER)	|	Use one variable to create stacked or regular bars within the clusters outlined by the (RoleSTACK) variable.	
        // VariablesList        |                   |     NA
        public virtual void WizardStackByVarChanged(object sender, StateChangedEventArgs e)
        {
            // Copies the stack variable chosen in the wizard list into RoleSTACK. It is the
            // counterpart of WizardDepthVarChanged and follows the same replace-or-append rule.
            PropertyBool isWizard = this.GetPropertyBool("Properites_IsWizardView");
            if (!isWizard.Value)
                return;

            if ( e == null || e.EventType == StateChangedEventType.SelectionChanged )
            {
                PropertyBool bStackVar = this.GetPropertyBool("Properties_EnableStackByVar_Wiz");
                // With stacking off, RoleSTACK is not changed, even when something is picked in
                // the list.
                if (bStackVar == null || !bStackVar.Value)
                    return;

	            Role stackRole = State.Roles["RoleSTACK"];
	            PropertyOptionList stackVar = this.GetPropertyOptionList("Properties_StackByVar_Wiz");
                if( stackVar == null )
                    return;
	            // A negative SelectedIndex means no pick, so the method stops before it reads
	            // Options.
	            if( stackVar.SelectedIndex < 0 )
		            return;
	            Variable newStackVarVariable = (Variable)stackVar.Options[stackVar.SelectedIndex].RelatedObject;

	            if ( newStackVarVariable != null )
	            {
		            // A single role variable is replaced by a different pick. An empty role, or
		            // one with several variables, gets the pick appended. For example, [S] with
		            // pick T becomes [T], and [] with pick T becomes [T].
		            if(stackRole.Variables.Count == 1)
		            {
			            if(stackRole.Variables.Contains ( newStackVarVariable ) == false )
			            {
				            stackRole.Variables.RemoveAt(0);
				            stackRole.Variables.Add(newStackVarVariable);
			            }
		            }
		            else
		            {
			            stackRole.Variables.Add(newStackVarVariable);
		            }
	            }
            }
        } // WizardStackByVarChanged

        // Layout          |	Orientation	 |   Horizontal chart	|	Use horizontal bars.
        public virtual void WizardHorizontalOrientationChanged(object sender, StateChangedEventArgs e)
        {
            // Swaps the bar type between its vertical and horizontal twins when the orientation
            // checkbox changes. It also sets whether the depth checkbox is available.
            PropertyBool isWizard = this.GetPropertyBool("Properites_IsWizardView");
            if (!isWizard.Value)
                return;

            if ( e == null || e.EventType == StateChangedEventType.ValueChanged )
            {
                PropertyBool bDepthVar = this.GetPropertyBool("Properties_EnableDepthVar_Wiz");
                // The depth checkbox is fetched first because its condition is set below. If it is
                // missing, the method returns before it changes the bar type.
                if (bDepthVar == null)
                    return;
                PropertyOptionList oBarType = State.Properties["PropBarType"] as
                        PropertyOptionList;
                if( oBarType == null)
                    return;
                PropertyBool oHorizontalOrientation = this.GetPropertyBool( "Properties_HorizontalChart_Wiz" );
                if( oHorizontalOrientation == null )
                    return;
                if (oHorizontalOrientation.Value)
		        {
                    // Only the seven paired families are mapped. The 3DGROUP types have no
                    // horizontal twin in this chain, so they stay vertical.
                    if ( oBarType.Value == oBarType.Options["SIMPLE_VERTICAL"] )
			        { 
                        oBarType.Value = oBarType.Options["SIMPLE_HORIZONTAL"];
			        }
                    else if ( oBarType.Value == oBarType.Options["GROUPED_VERTICAL"])
			        {
                        oBarType.Value = oBarType.Options["GROUPED_HORIZONTAL"];
			        }
                    else if ( oBarType.Value == oBarType.Options["STACKED_VERTICAL"] )
			        {
                        oBarType.Value = oBarType.Options["STACKED_HORIZONTAL"];
			        }
                    else if ( oBarType.Value == oBarType.Options["COLORED_VERTICAL"] )
			        {
                        oBarType.Value = oBarType.Options["COLORED_HORIZONTAL"];
			        }
                    else if ( oBarType.Value == oBarType.Options["GROUPSTACKED_VERTICAL"] )
			        {
                        oBarType.Value = oBarType.Options["GROUPSTACKED_HORIZONTAL"];
			        }
                    else if ( oBarType.Value == oBarType.Options["GROUPEDCOLORED_VERTICAL"] )
			        {
                        oBarType.Value = oBarType.Options["GROUPEDCOLORED_HORIZONTAL"];
			        }
                    else if ( oBarType.Value == oBarType.Options["GROUPEDGROUPED_VERTICAL"] )
			        {
                        oBarType.Value = oBarType.Options["GROUPEDGROUPED_HORIZONTAL"];
			        }
				    // A horizontal chart turns off the depth checkbox's condition, so no depth
				    // axis can be chosen while bars are horizontal.
				    bDepthVar.Condition.SetExpression("false", this);
    		    }
                else 
                {
                    // Going back to vertical maps each horizontal type to its vertical twin,
                    // mirroring the chain above.
                    if ( oBarType.Value == oBarType.Options["SIMPLE_HORIZONTAL"] )
                    { 
                        oBarType.Value = oBarType.Options["SIMPLE_VERTICAL"];
                    }
                    else if ( oBarType.Value == oBarType.Options["GROUPED_HORIZONTAL"])
                    {
                        oBarType.Value = oBarType.Options["GROUPED_VERTICAL"];
                    }
                    else if ( oBarType.Value == oBarType.Options["STACKED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["STACKED_VERTICAL"];
                    }
                    else if ( oBarType.Value == oBarType.Options["COLORED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["COLORED_VERTICAL"];
                    }
                    else if ( oBarType.Value == oBarType.Options["GROUPSTACKED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPSTACKED_VERTICAL"];
                    }
                    else if ( oBarType.Value == oBarType.Options["GROUPEDCOLORED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPEDCOLORED_VERTICAL"];
                    }
                    else if ( oBarType.Value == oBarType.Options["GROUPEDGROUPED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPEDGROUPED_VERTICAL"];
                    }
                    // In vertical mode, depth is offered only when the group-by checkbox is off.
                    // For example, vertical with group-by on sets the condition to "false", and
                    // vertical with group-by off sets it to "true". If the group-by property is
                    // missing, the condition stays as it was.
                    PropertyBool bEnableFacet = this.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
                    if (bEnableFacet == null)
                        return;
                    if (bEnableFacet.Value)
                    {
                        bDepthVar.Condition.SetExpression("false", this);
                    }
                    else
                    {
                        bDepthVar.Condition.SetExpression("true", this);
                    }
                }
            }
        }

        // Color Bars By	||		Drop down list		|	Color bars	|	"all the same color" or "based on category" or "based on the 3D facet (group) variable"  |	Specify how to color the bars.
        public virtual void WizardColorBarsByChanged(object sender, StateChangedEventArgs e)
        {
            // Maps the bar type to match the chosen color mode: all bars the same, by category, or
            // by the group variable. This runs only in wizard view.
            PropertyBool isWizard = this.GetPropertyBool("Properites_IsWizardView");
            if (!isWizard.Value)
                return;

            // Like the depth handler, this runs on a pick in the list or a direct call.
            if ( e == null || e.EventType == StateChangedEventType.SelectionChanged )
            {
                PropertyOptionList oBarType = State.Properties["PropBarType"] as
                        PropertyOptionList;
                if( oBarType == null)
                    return;

                // If the color list is missing, or its value is none of the three known options,
                // the bar type stays unchanged.
                PropertyOptionList oColorPerBar = this.GetPropertyOptionList("Properties_ColorBarsBy_Wiz");
                if( oColorPerBar == null )
                    return;
                // Same color: each colored or grouped-by-group type goes back to its plain form.
                // Types in the empty first branch are already plain, and stacked types match no
                // branch, so both stay as they are.
                if( oColorPerBar.Value == oColorPerBar.Options["ALLBARSTHESAME"] )
			    {
                    if( oBarType.Value == oBarType.Options["SIMPLE_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["GROUPED_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["3DGROUP_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["SIMPLE_HORIZONTAL"] ||
                        oBarType.Value == oBarType.Options["GROUPED_HORIZONTAL"] )
                    {
                    }
                    else if( oBarType.Value == oBarType.Options["COLORED_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["SIMPLE_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDCOLORED_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["3DGROUP_COLOR_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["3DGROUP_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["COLORED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["SIMPLE_HORIZONTAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDCOLORED_HORIZONTAL"] )
                    {
		                oBarType.Value = oBarType.Options["GROUPED_HORIZONTAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDGROUPED_VERTICAL"] )
                    {
		                    oBarType.Value = oBarType.Options["GROUPED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDGROUPED_HORIZONTAL"] )
                    {
                                    // For example, GROUPEDGROUPED_HORIZONTAL becomes
                                    // GROUPED_HORIZONTAL, keeping the grouping and orientation
                                    // while dropping the per-group color.
                                    oBarType.Value = oBarType.Options["GROUPED_HORIZONTAL"];
                    }
                }
                else if( oColorPerBar.Value == oColorPerBar.Options["BARCATEGORY"] )
			    {
                    // By category: plain types gain color (simple to colored, grouped to
                    // grouped-colored, 3DGROUP to 3DGROUP_COLOR), and grouped-by-group becomes
                    // grouped-colored. Types already colored fall into the empty branch.
                    if( oBarType.Value == oBarType.Options["COLORED_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["3DGROUP_COLOR_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["COLORED_HORIZONTAL"] ||
                        oBarType.Value == oBarType.Options["GROUPEDCOLORED_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["GROUPEDCOLORED_HORIZONTAL"] )
                    {
                    }
                    else if( oBarType.Value == oBarType.Options["SIMPLE_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["COLORED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPED_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPEDCOLORED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["3DGROUP_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["3DGROUP_COLOR_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["SIMPLE_HORIZONTAL"] )
                    {
                                    oBarType.Value = oBarType.Options["COLORED_HORIZONTAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPED_HORIZONTAL"] )
                    {
                                    oBarType.Value = oBarType.Options["GROUPEDCOLORED_HORIZONTAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDGROUPED_VERTICAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPEDCOLORED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDGROUPED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPEDCOLORED_HORIZONTAL"];
                    }
                }
                else if( oColorPerBar.Value == oColorPerBar.Options["GROUPVARIABLE"] )
			    {
                    // By group variable: only the grouped and grouped-colored types become
                    // grouped-by-group. Simple, colored and 3D types, which are listed in the
                    // empty branch, keep their current type.
                    if (oBarType.Value == oBarType.Options["SIMPLE_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["COLORED_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["3DGROUP_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["3DGROUP_COLOR_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["SIMPLE_HORIZONTAL"] ||
                        oBarType.Value == oBarType.Options["COLORED_HORIZONTAL"] ||
                        oBarType.Value == oBarType.Options["GROUPEDGROUPED_VERTICAL"] ||
                        oBarType.Value == oBarType.Options["GROUPEDGROUPED_HORIZONTAL"] )
                    {
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPED_VERTICAL"] )
                    {
                        // For example, GROUPED_VERTICAL becomes GROUPEDGROUPED_VERTICAL, and so
                        // does GROUPEDCOLORED_VERTICAL below.
                        oBarType.Value = oBarType.Options["GROUPEDGROUPED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPED_HORIZONTAL"] )
                    {
                                    oBarType.Value = oBarType.Options["GROUPEDGROUPED_HORIZONTAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDCOLORED_VERTICAL"] )
                    {
		                oBarType.Value = oBarType.Options["GROUPEDGROUPED_VERTICAL"];
                    }
                    else if( oBarType.Value == oBarType.Options["GROUPEDCOLORED_HORIZONTAL"] )
                    {
                        oBarType.Value = oBarType.Options["GROUPEDGROUPED_HORIZONTAL"];
                    }
                }
            }
        } // WizardColorBarsByChanged

        // Chart by the values of specified variable
        // check box 'Generate a chart for each value of a variable'
        // group property sheet
        // Widget       |       NavigationDlg               |       Name            |
        // GARRETRAString    |       Choose a variable            |    Variable        |
        private void WizardInitChartByVar()
        {
            // Fills the chart-by text property with a usable value when it is empty or does not
            // name a variable in the data. WizardIsWizardViewChanged calls it when entering wizard
            // view. It returns early outside wizard view, or when the checkbox, RoleBY or the text
            // property is missing.
            PropertyBool bProperties = this.GetPropertyBool("Properites_IsWizardView");
            if( bProperties.Value == false )
                return;            
		    PropertyBool ChartByCheckBox = this.GetPropertyBool("Properties_EnableChartByVar_Wiz" );
            if (ChartByCheckBox == null)
                return;
            Role rolBY = State.Roles["RoleBY"];
            if (rolBY == null)
                return;

            PropertyString propStr = this.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");
            if ( propStr == null )
                return;
		    // A value that already names a known variable is kept, so a user's earlier choice
		    // survives repeated switches between views.
		    if( propStr.Value == string.Empty || State.Model.State.Variables.Contains( propStr.Value ) == false )
		    {
			    // With one variable in RoleBY, its name is used. With several, the translated
			    // "Multiple" label is used. With none, the first variable in the data is used. For
			    // example, RoleBY [Region] gives "Region", and RoleBY [Region, Year] gives the
			    // "Multiple" label.
			    int varCount = rolBY.Variables.Count;
			    if( varCount == 1)
			    {
				    propStr.Value = rolBY.Variables[0].VariableName;
			    }
			    else if ( varCount > 1 )
			    {
                    propStr.Value = Translatable.GetString("Multiple.Label2");
			    }
                else
                {
				    // This fallback relies on the data having at least one variable.
				    propStr.Value = State.Model.State.Variables[0].VariableName;
                }
		    }
        } // WizardInitChartByVar

        /// <summary>
        /// Reacts to the "generate a chart for each value" checkbox. When turned on, it fills an
        /// empty RoleBY from the text property. When turned off, it replaces a placeholder text
        /// with a real column name. RoleBY itself is shown only while the checkbox is on, through
        /// the condition set in WizardIsWizardViewChanged.
        /// </summary>
        public virtual void WizardEnableChartByVarChanged(object sender, StateChangedEventArgs e)
        {
            PropertyBool bProperties = this.GetPropertyBool("Properites_IsWizardView");
            if( bProperties.Value == false )
                return;           

            if ( e == null || e.EventType == StateChangedEventType.ValueChanged )
            {
                PropertyBool ChartByCheckBox = this.GetPropertyBool("Properties_EnableChartByVar_Wiz" );
                if( ChartByCheckBox == null )
                    return;
                if (ChartByCheckBox.Value)
                {
		            Role rolBY = State.Roles["RoleBY"];
		            if( rolBY != null)
		            {
			            int varCount = rolBY.Variables.Count;
                        // A variable is added only when RoleBY is empty, so existing assignments,
                        // including several variables, are kept. The added column is looked up by
                        // the name held in the text property.
                        if (varCount == 0)
                        {
                            PropertyString propStr = this.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");
                            if (propStr != null)
                                rolBY.Variables.Add(ActiveData.Columns[propStr.Value]);
                        }
		            }
	            }
	            else
	            {
                    PropertyString propStr = this.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");
                    if (propStr != null)
                    {
                        // The "Multiple" label is the same translated string that
                        // WizardInitChartByVar writes. This check recognizes that placeholder and
                        // replaces it, along with an empty value, by the first column's name. Any
                        // other name is left alone.
                        if (propStr.Value == string.Empty || propStr.Value == Translatable.GetString("Multiple.Label2"))
                            propStr.Value = ActiveData.Columns[0].VariableName;
                    }
	            }
            }
        }

        // wizard AdditionalStats
        public virtual void WizardIsWizardViewChanged(object sender, StateChangedEventArgs e)
        {
            // This is the view switch itself, so it has no wizard-view guard. Both branches run on
            // every ValueChanged or direct call, and each sets the same items to the opposite
            // state.
            if ( e == null || e.EventType == StateChangedEventType.ValueChanged )
		    {
                PropertyBool bProperties = this.GetPropertyBool("Properites_IsWizardView");
                if( bProperties.Value)
                {
                    // Entering wizard view sets the HideWhenConditionFalse flag on the first six
                    // statistic options. The list must hold at least six options.
                    PropertyOptionList oBarStatistics = this.GetPropertyOptionList("PropBarStatistics");
                    oBarStatistics.Options[0].HideWhenConditionFalse = true;
                    oBarStatistics.Options[1].HideWhenConditionFalse = true;
                    oBarStatistics.Options[2].HideWhenConditionFalse = true;
                    oBarStatistics.Options[3].HideWhenConditionFalse = true;
                    oBarStatistics.Options[4].HideWhenConditionFalse = true;
                    oBarStatistics.Options[5].HideWhenConditionFalse = true;


                    // chart by the values of specified variable
                    Role roleByVar = State.Roles["RoleBY"];
                    // In wizard view, RoleBY is shown only while the chart-by checkbox is on. The
                    // condition is set before WizardInitChartByVar so that method fills the text
                    // for the role as it is now configured.
                    roleByVar.Condition.SetExpression("(pBool:Properties_EnableChartByVar_Wiz)", this);
                    WizardInitChartByVar();

                    // to show AdditionalStats in wizard view
                    // the bitmap can not show in wizard view, the main reason is the width can not be 0. So here pass a bitmap to it.
                    Bitmap imageData = GARRETRA.SharedImages.Images.GetIconAsBitmap(GARRETRA.SharedImages.Images.IMAGEID.COLUMN_CHART_ICON, 16, 16);

                    // height or length variable
                    PropertyOptionList heightOrWidthVar = this.GetPropertyOptionList("Properties_BarHeightOrLengthVar_Wiz");
                    // The four wizard statistics are added as options of the height-or-length
                    // list, each with the 16x16 icon created above.
                    if( heightOrWidthVar != null )
                    {
                        // add default stats 
                        if (heightOrWidthVar.Options["FREQUENCY"] == null)
                        {
                            // Each option is added only when it is absent, so switching to wizard
                            // view more than once does not add duplicates.
                            heightOrWidthVar.Options.Add("FREQUENCY", "", new ResourceID("PropBarHeightOrLengthVarWiz.Frequency", BarGraphModel.TaskTranslate),
                                                        imageData);
                            // FREQUENCY is made the selected value only when it is first created,
                            // so a later choice survives switching views, and only with no
                            // analysis variable, so a restored state keeps its own and its statistic.
                            if (State.Roles["RoleSUM"].Variables.Count == 0)
                                heightOrWidthVar.Value = heightOrWidthVar.Options["FREQUENCY"];
                        }
                        // Cumulative frequency, percentage and cumulative percentage follow the
                        // same add-if-absent rule. Unlike FREQUENCY, they are never made the
                        // selected value here.
                        if (heightOrWidthVar.Options["CUMULATIVEFREQUENCY"] == null)
                        {
                            heightOrWidthVar.Options.Add("CUMULATIVEFREQUENCY", "", new ResourceID("PropBarHeightOrLengthVarWiz.CumulativeFrequency", BarGraphModel.TaskTranslate),
                                                           imageData);
                        }
                        if (heightOrWidthVar.Options["PERCENTAGE"] == null)
                        {
                            heightOrWidthVar.Options.Add("PERCENTAGE", "", new ResourceID("PropBarHeightOrLengthVarWiz.Percentage", BarGraphModel.TaskTranslate),
                                                           imageData);
                        }
                        if (heightOrWidthVar.Options["CUMULATIVEPERCENTAGE"] == null)
                        {
                            heightOrWidthVar.Options.Add("CUMULATIVEPERCENTAGE", "", new ResourceID("PropBarHeightOrLengthVarWiz.CumulativePercentage", BarGraphModel.TaskTranslate),
                                                           imageData);
                        }
                    }

                    // axis group
                    PropertyBool optAxesHorizontal = this.GetPropertyBool( "PropHorizontalSpecifyAxisGroup" );
                    // Wizard view forces both axis-specify flags on. The full-view branch does not
                    // reset them, so they stay on after switching back.
                    optAxesHorizontal.Value = true;
                    PropertyBool optAxesVertical = this.GetPropertyBool("PropVerticalSpecifyAxisGroup");
                    optAxesVertical.Value = true;
                    PropertyGroup depthAxisGroup     = this.GetPropertyGroup("PropDepthAxisGroup");
                    PropertyRichLabel depthVarTitle = depthAxisGroup.GetPropertyRichLabel("PropDepthAxis");
                    // The depth axis label and its code fragment follow the depth checkbox. The
                    // group axis items below follow the group-by checkbox. The full-view branch
                    // sets all four back to "true".
                    depthVarTitle.Condition.SetExpression("(pBool:Properties_EnableDepthVar_Wiz)", this);
                    PropertyCodeFragment depthAxisCode = this.GetPropertyCodeFragment("PropCodeAxis3");
                    depthAxisCode.Condition.SetExpression("(pBool:Properties_EnableDepthVar_Wiz)", this);

                    PropertyGroup groupAxisGroup = this.GetPropertyGroup("PropGroupAxisGroup");
                    PropertyRichLabel groupVarTitle = groupAxisGroup.GetPropertyRichLabel("PropGroupAxis");
                    groupVarTitle.Condition.SetExpression("(pBool:Properties_EnableGroupByVar_Wiz)", this);
                    PropertyCodeFragment groupAxisCode = this.GetPropertyCodeFragment("PropCodeAxis3G");
                    groupAxisCode.Condition.SetExpression("(pBool:Properties_EnableGroupByVar_Wiz)", this);

                    // statistics
                    PropertyBool rbAdditionalStats = this.GetPropertyBool("PropBarAdditionalStats");
                    // The additional-statistics control uses the wizard condition expression while
                    // in wizard view. The full-view branch restores the other expression.
                    rbAdditionalStats.Condition.SetExpression( conditionAdditionalStats_Wiz, this );

                    // value changed
                    WizardBarsVarChanged(null, null);
                    // Both handlers are called with null events, so they run without a user event.
                    // They run after the statistic options exist and after FREQUENCY may have been
                    // selected, so the height-or-length handler sees the final list.
                    WizardBarHeightOrLengthVarChanged(null, null);
                }
                else
                {
                    // show the item in full view
                    PropertyOptionList oBarStatistics = this.GetPropertyOptionList("PropBarStatistics");
                    // Full view clears the flag on the same six options.
                    oBarStatistics.Options[0].HideWhenConditionFalse = false;
                    oBarStatistics.Options[1].HideWhenConditionFalse = false;
                    oBarStatistics.Options[2].HideWhenConditionFalse = false;
                    oBarStatistics.Options[3].HideWhenConditionFalse = false;
                    oBarStatistics.Options[4].HideWhenConditionFalse = false;
                    oBarStatistics.Options[5].HideWhenConditionFalse = false;

                    // chart by the values of specified variable
                    Role roleByVar = State.Roles["RoleBY"];
                    // In full view, RoleBY no longer depends on the wizard chart-by checkbox.
                    roleByVar.Condition.SetExpression("true", this);

                    // axis group
                    PropertyGroup depthAxisGroup = this.GetPropertyGroup("PropDepthAxisGroup");
                    PropertyRichLabel depthVarTitle = depthAxisGroup.GetPropertyRichLabel("PropDepthAxis");
                    // The depth and group axis items get a constant "true" condition in full view,
                    // whatever the wizard checkboxes hold.
                    depthVarTitle.Condition.SetExpression("true", this);
                    PropertyCodeFragment depthAxisCode = this.GetPropertyCodeFragment("PropCodeAxis3");
                    depthAxisCode.Condition.SetExpression("true", this);

                    PropertyGroup groupAxisGroup = this.GetPropertyGroup("PropGroupAxisGroup");
                    PropertyRichLabel groupVarTitle = groupAxisGroup.GetPropertyRichLabel("PropGroupAxis");
                    groupVarTitle.Condition.SetExpression("true", this);
                    PropertyCodeFragment groupAxisCode = this.GetPropertyCodeFragment("PropCodeAxis3G");
                    groupAxisCode.Condition.SetExpression("true", this);

                    // statistics
                    PropertyBool rbAdditionalStats = this.GetPropertyBool("PropBarAdditionalStats");
                    // This restores the full-view condition expression, undoing the wizard one set
                    // on entry.
                    rbAdditionalStats.Condition.SetExpression(conditionAdditionalStats, this);
                }
            }
        } // WizardIsWizardViewChanged

        #endregion
    } // class
} // namespace
