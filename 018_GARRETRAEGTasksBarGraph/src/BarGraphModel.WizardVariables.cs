/*
 * Keeps the bar-chart task model's wizard view in step with its full property set. When saved
 * state is loaded, it regenerates the code behind each colour-scheme option, restores texture
 * state, and installs condition expressions that enable the legend and frame-drawing settings only
 * for certain bar types and axis settings. The wizard handlers turn simple wizard choices into
 * variables assigned to RoleSUM, RoleCHART and RoleGROUP, and into switches of PropBarType between
 * simple, grouped and 3D forms. Each of the five wizard handlers returns at once unless
 * Properites_IsWizardView is true. The enable-group and enable-depth handlers call the matching
 * variable handlers with null arguments so a mode switch takes effect immediately.
 */
using System;
using GARRETRA.EG.Tasks.BarGraph;

using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Tasks.TaskSDK;


namespace GARRETRA.EG.Tasks.BarGraph
{
	/// <summary>
	/// The BarGraphModel derives from the BaseGraphModel.  It is the primary class to contain 
	/// information about the definition of a bar chart task.
	/// </summary>
	public partial class BarGraphModel : GARRETRA.EG.Tasks.BaseGraph.BaseGraphModel
	{
		/// <summary>
		/// Stores in each PropBarScheme option the code text that ChartScheme generates for the
		/// matching scheme, with CRLF between lines. Each option key is paired with the enum member
		/// of the same name, except the "9.1" keys, which map to the OLD9_ members. The option keys
		/// must match those defined in PropBarScheme's option list.
		/// </summary>
		public void GenerateGARRETRACodeSchemes()
		{
			PropertyOptionList pScheme = State.Properties.GetPropertyOptionList("PropBarScheme");
            pScheme.Options["DEFAULT"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.DEFAULT, this, "\r\n");
            pScheme.Options["SPRING"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.SPRING, this, "\r\n");
            pScheme.Options["FALL"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.FALL, this, "\r\n");
            pScheme.Options["SOUTHWEST"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.SOUTHWEST, this, "\r\n");
            pScheme.Options["BEACH"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.BEACH, this, "\r\n");
            pScheme.Options["MIAMI99"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.MIAMI99, this, "\r\n");
            pScheme.Options["BRIGHT"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.BRIGHT, this, "\r\n");
            pScheme.Options["GREYSCALE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.GREYSCALE, this, "\r\n");
            pScheme.Options["COMMERCE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.COMMERCE, this, "\r\n");
            pScheme.Options["FINANCE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.FINANCE, this, "\r\n");
            pScheme.Options["INDUSTRY"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.INDUSTRY, this, "\r\n");
            pScheme.Options["INTERNATIONAL"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.INTERNATIONAL, this, "\r\n");
			
			pScheme.Options["AUTUMN"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.AUTUMN, this, "\r\n");
			pScheme.Options["CARNIVAL"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.CARNIVAL, this, "\r\n");
			pScheme.Options["FESTIVAL"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.FESTIVAL, this, "\r\n");
			pScheme.Options["MAGELLAN"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.MAGELLAN, this, "\r\n");
			pScheme.Options["NEON"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.NEON, this, "\r\n");
			pScheme.Options["OCEAN"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.OCEAN, this, "\r\n");
			pScheme.Options["PASTEL"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.PASTEL, this, "\r\n");

			pScheme.Options["PICNIC"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.PICNIC, this, "\r\n");
			pScheme.Options["PINE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.PINE, this, "\r\n");
			pScheme.Options["SEASIDE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.SEASIDE, this, "\r\n");
			pScheme.Options["TERRA"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.TERRA, this, "\r\n");
			pScheme.Options["WHEAT"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.WHEAT, this, "\r\n");
			pScheme.Options["WOODLAND"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.WOODLAND, this, "\r\n");
			
			pScheme.Options["9.1BRIGHT"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.OLD9_BRIGHT, this, "\r\n");
			pScheme.Options["9.1GREYSCALE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.OLD9_GREYSCALE, this, "\r\n");
			pScheme.Options["9.1COMMERCE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.OLD9_COMMERCE, this, "\r\n");
			pScheme.Options["9.1INDUSTRY"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.OLD9_INDUSTRY, this, "\r\n");

        	// The BRICK, GRANITE, MEDICAL, LEATHER and COFFEE schemes and their SM variants are
        	// filled only when the schemes directory is found or the task is being migrated.
        	// Otherwise those options keep whatever code they already held.
        	if (ChartScheme.DoesSchemesDirectoryExist(
					this) || MigratingTaskMode)
	        {
				pScheme.Options["BRICK"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.BRICK, this, "\r\n");
				pScheme.Options["GRANITE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.GRANITE, this, "\r\n");
				pScheme.Options["MEDICAL"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.MEDICAL, this, "\r\n");
				pScheme.Options["LEATHER"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.LEATHER, this, "\r\n");
				pScheme.Options["COFFEE"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.COFFEE, this, "\r\n");

				pScheme.Options["BRICKSM"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.BRICKSM, this, "\r\n");
				pScheme.Options["GRANITESM"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.GRANITESM, this, "\r\n");
				pScheme.Options["MEDICALSM"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.MEDICALSM, this, "\r\n");
				pScheme.Options["LEATHERSM"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.LEATHERSM, this, "\r\n");
				pScheme.Options["COFFEESM"].GARRETRAOption = GARRETRA.EG.Tasks.BaseGraph.ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.COFFEESM, this, "\r\n");
	        }
		}

		/// <summary>
		/// Runs after the base class has loaded state. The order matters: scheme code is
		/// regenerated before Scheme_Changed runs, so that handler sees fresh code for the selected
		/// scheme.
		/// </summary>
		protected override void OnXmlStateChanged(EventArgs e)
		{
			base.OnXmlStateChanged (e);

			PropertyString pTexName = State.Properties["PropBarTextureName"] as PropertyString;
			PropertyString pTexPath = State.Properties["PropBarTexturePath"] as PropertyString;
			// Rebuilds texture state from the saved texture path and name properties.
			BarTextureUtility.UpdateTextureState(this, pTexPath.Value, pTexName.Value);

			GenerateGARRETRACodeSchemes();
			// Replays a change on PropBarScheme so the current scheme selection is applied to the
			// rest of the state.
			this.Scheme_Changed(this, new StateChangedEventArgs(this.State.Properties["PropBarScheme"]));

			PropertyInt pInt = State.Properties["PropErrorBarCLM"] as PropertyInt;
			// Reapplies the lower bound of 50 for PropErrorBarCLM on every state load.
			pInt.Min = 50;

			// Set the condition to have Show legend when the bar type is either Stacked or Group by.
			PropertyBool pLegend = this.GetPropertyBool("PropShowLegend");
			// Of the 3D types, only 3DGROUP_STACK_VERTICAL is in the list, so the legend checkbox
			// stays disabled for the other 3D and all simple or grouped types.
			pLegend.Condition.SetExpression("(pOpList:PropBarType.STACKED_VERTICAL) | (pOpList:PropBarType.STACKED_HORIZONTAL) | (pOpList:PropBarType.GROUPSTACKED_VERTICAL) | (pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | (pOpList:PropBarType.3DGROUP_STACK_VERTICAL)", this);

			// Set the property code fragment property to be enabled under the same circumstance
			PropertyGroup pGroup = this.GetPropertyGroup("PropLegendGroup");
			PropertyCodeFragment pLegStyle = pGroup.GetPropertyCodeFragment("PropCodeLegend");
			// The legend code fragment needs the same bar-type test plus PropShowLegend being
			// checked.
			pLegStyle.Condition.SetExpression(
				"(pBool:PropShowLegend=true)& ((pOpList:PropBarType.STACKED_VERTICAL) | (pOpList:PropBarType.STACKED_HORIZONTAL) | (pOpList:PropBarType.GROUPSTACKED_VERTICAL) | (pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | (pOpList:PropBarType.3DGROUP_STACK_VERTICAL))", this);

			// The whole legend group uses the same expression, so it is enabled and disabled
			// together with its code fragment.
			pGroup.Condition.SetExpression(
				"(pBool:PropShowLegend=true) & ((pOpList:PropBarType.STACKED_VERTICAL) | (pOpList:PropBarType.STACKED_HORIZONTAL) | (pOpList:PropBarType.GROUPSTACKED_VERTICAL) | (pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | (pOpList:PropBarType.3DGROUP_STACK_VERTICAL))", this);

			// Set the condition to draw the frame around the bar chart area.
			string expressionHasValue = 
				"((pGroup:PropHorizontalAxisGroup.pColor:PropHorizontalAxisColor.isAutomatic & pGroup:PropVerticalAxisGroup.pColor:PropVerticalAxisColor.isAutomatic & (pGroup:PropHorizontalAxisGroup.pInt:PropHorizontalAxisWidth = 1) & (pGroup:PropVerticalAxisGroup.pInt:PropVerticalAxisWidth = 1) & pGroup:PropHorizontalAxisGroup.pOpList:PropHorizontalAxisStyle.SOLID & pGroup:PropVerticalAxisGroup.pOpList:PropVerticalAxisStyle.SOLID) & " +
				conditionNoBlock + ")";
			// This is the complement of the default-axes-plus-checkbox test, ANDed with
			// conditionNoBlock. Example: with the horizontal axis width at 2, the inner
			// conjunction is false, its negation is true, and the result equals conditionNoBlock.
			string expressionNoValue = 
				"(!(pGroup:PropHorizontalAxisGroup.pColor:PropHorizontalAxisColor.isAutomatic & pGroup:PropVerticalAxisGroup.pColor:PropVerticalAxisColor.isAutomatic & (pGroup:PropHorizontalAxisGroup.pInt:PropHorizontalAxisWidth = 1) & (pGroup:PropVerticalAxisGroup.pInt:PropVerticalAxisWidth = 1) & pGroup:PropHorizontalAxisGroup.pOpList:PropHorizontalAxisStyle.SOLID & pGroup:PropVerticalAxisGroup.pOpList:PropVerticalAxisStyle.SOLID & pBool:PropDrawFrame) & " + 
				conditionNoBlock + ")";

			// Set the DrawFrame property
			PropertyBool pBool = (PropertyBool)State.Properties["PropDrawFrame"];
			// The frame checkbox is enabled only while both axes use automatic colour, width 1 and
			// solid style, and conditionNoBlock holds.
			pBool.Condition.SetExpression(expressionHasValue, this);

			// Set the DrawFrameCode property
			expressionHasValue = "(" + expressionHasValue + " & pBool:PropDrawFrame)";
			// Fragment 0 needs default axes, conditionNoBlock and the checkbox. Fragment 1 needs
			// conditionNoBlock and not both default axes and the checkbox. Because of this, at
			// most one fragment is active at a time. Example: with default axes and the box
			// checked, fragment 0 applies; if the box is then unchecked, fragment 1 applies.
			PropertyCodeFragment pCode = (PropertyCodeFragment)State.Properties["DrawFrameCode"];
			pCode.Fragments[0].Condition.SetExpression(expressionHasValue, this);
			// Fragments whose condition is false are hidden rather than merely disabled.
			pCode.HideWhenConditionFalse = true;

			pCode.Fragments[1].Condition.SetExpression(expressionNoValue, this);
			pCode.HideWhenConditionFalse = true;

			// OnXmlStateChanged calls need to be made to update any wizard - related flags
			WizardIsWizardViewChanged(null, new StateChangedEventArgs(null, EventTypes.ETYPE_XMLSTATECHANGED));
		}

		/// <summary>
		/// Reinitializes the wizard's chart variables whenever the active data changes.
		/// </summary>
		public override void ActiveDataHasChanged()
		{
			base.ActiveDataHasChanged ();
			WizardInitChartByVar();
		}

		/// <summary>
		/// Returns the code text of the option currently selected in PropBarStatistics.
		/// </summary>
		private string GetCurrentOptionCode()
		{
			return this.GetPropertyOptionList("PropBarStatistics").Value.GARRETRACode();
		}

		/// <summary>
		/// Maps the wizard's height-or-length choice onto RoleSUM. A variable option replaces the
		/// role's single variable. A frequency or percentage statistic clears that variable.
		/// </summary>
		public virtual void WizardBarHeightOrLengthVarChanged(object sender, StateChangedEventArgs e)
		{
			PropertyBool pIsWizard = this.GetPropertyBool("Properites_IsWizardView");
			if(!pIsWizard.Value)
				return;

			// A null event lets other methods force the update directly without a real selection
			// event.
			if(e==null || e.EventType == EventTypes.ETYPE_PROPERTYLIST_SELECTION_CHANGED)
			{
				Role r = this.State.Roles["RoleSUM"];
				PropertyOptionList pVar = this.GetPropertyOptionList("Properties_BarHeightOrLengthVar_Wiz");
				if(pVar == null)
					return;
				if(pVar.SelectedIndex<0)
					return;
				// Only options backed by a data column carry a Variable in RelatedObject.
				// Statistic options such as FREQUENCY leave v null and fall through to the branch
				// below.
				Variable v = pVar.Options[pVar.SelectedIndex].RelatedObject as Variable;

				if( null != v)
				{
					// When the role holds exactly one variable, it is replaced only if it differs,
					// so reselecting the same column leaves the role unchanged. Example: the role
					// holds A and the user picks B, so A is removed and B is added.
					if(r.Variables.Count==1)
					{
                        if (!r.Variables.Contains(v))
						{
							r.Variables.RemoveAt(0);
							r.Variables.Add(v);
						}
					}
					else
					{
						// Reached when the role has zero variables, or more than one, in which
						// case the new variable is appended.
						r.Variables.Add(v);
					}
				}
				else if(pVar.Value == pVar.Options["FREQUENCY"] || pVar.Value == pVar.Options["CUMULATIVEFREQUENCY"] || pVar.Value == pVar.Options["PERCENTAGE"] || pVar.Value == pVar.Options["CUMULATIVEPERCENTAGE"])
				{
					// Frequency and percentage statistics need no analysis variable, so a single
					// assigned variable is removed. If the role holds several variables, nothing
					// is removed.
					if(r.Variables.Count==1)
					{
						r.Variables.RemoveAt(0);
					}
				}
			}
		}

		/// <summary>
		/// Applies the wizard's bars variable to RoleCHART using the same single-variable
		/// replacement rule as the height handler, but without a statistic branch.
		/// </summary>
		public virtual void WizardBarsVarChanged(object sender, StateChangedEventArgs e)
		{
			PropertyBool pIsWizard = this.GetPropertyBool("Properites_IsWizardView");
			if(!pIsWizard.Value)
				return;

			if(e==null || e.EventType == EventTypes.ETYPE_PROPERTYLIST_SELECTION_CHANGED)
			{
				Role r = this.State.Roles["RoleCHART"];
				PropertyOptionList pVar = this.GetPropertyOptionList("Properties_BarsVar_Wiz");
				if(pVar == null)
					return;
				if(pVar.SelectedIndex<0)
					return;
				Variable v = pVar.Options[pVar.SelectedIndex].RelatedObject as Variable;

				if( null != v)
				{
					if(r.Variables.Count==1)
					{
                        if (!r.Variables.Contains(v))
						{
							r.Variables.RemoveAt(0);
							r.Variables.Add(v);
						}
					}
					else
					{
						r.Variables.Add(v);
					}
				}
			}
		}

		/// <summary>
		/// Switches PropBarType between each simple, stacked or colored form and its grouped
		/// counterpart when the group-by checkbox changes. It also sets whether the depth checkbox
		/// can be used.
		/// </summary>
		public virtual void WizardEnableGroupByVarChanged(object sender, StateChangedEventArgs e)
		{
			PropertyBool pIsWizard = this.GetPropertyBool("Properites_IsWizardView");
			if(!pIsWizard.Value)
				return;

			// Runs when the box is ticked or unticked (or its saved value restored) and on direct
			// null-event calls.
			if(e==null || e.EventType == EventTypes.PropertyValueChanged)
			{
				PropertyBool pGroup = this.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
				if(pGroup == null)
					return;

				PropertyOptionList pList = this.State.Properties["PropBarType"] as PropertyOptionList;
				if(pList == null)
					return;

				// if the format is already grouped, no need to change anything, otherwise, set to group by.
				if(pGroup.Value)
				{
					// Example: STACKED_VERTICAL becomes GROUPSTACKED_VERTICAL. Types already
					// grouped, or 3D types, match no branch and are left unchanged.
					if(pList.Value == pList.Options["SIMPLE_VERTICAL"])
						pList.Value = pList.Options["GROUPED_VERTICAL"];
					else if(pList.Value == pList.Options["STACKED_VERTICAL"])
						pList.Value = pList.Options["GROUPSTACKED_VERTICAL"];
					else if(pList.Value == pList.Options["COLORED_VERTICAL"])
						pList.Value = pList.Options["GROUPEDCOLORED_VERTICAL"];

					else if(pList.Value == pList.Options["SIMPLE_HORIZONTAL"])
						pList.Value = pList.Options["GROUPED_HORIZONTAL"];
					else if(pList.Value == pList.Options["STACKED_HORIZONTAL"])
						pList.Value = pList.Options["GROUPSTACKED_HORIZONTAL"];
					else if(pList.Value == pList.Options["COLORED_HORIZONTAL"])
						pList.Value = pList.Options["GROUPEDCOLORED_HORIZONTAL"];

					// Set the default value for the wiz_depth var to false.
					PropertyBool pDepth = this.GetPropertyBool("Properties_EnableDepthVar_Wiz");
					// The depth option is disabled while grouping is on.
					pDepth.Condition.SetExpression("false", this);
					
					// Passing null for both arguments pushes the currently selected group-by
					// variable into RoleGROUP at once.
					this.WizardGroupByVarChanged(null, null);
				}
				else
				{
					// This is the reverse mapping, from grouped forms back to their ungrouped
					// counterparts. Other types are left unchanged.
					if(pList.Value == pList.Options["GROUPED_VERTICAL"])
						pList.Value = pList.Options["SIMPLE_VERTICAL"];
					else if(pList.Value == pList.Options["GROUPSTACKED_VERTICAL"])
						pList.Value = pList.Options["STACKED_VERTICAL"];
					else if(pList.Value == pList.Options["GROUPEDCOLORED_VERTICAL"])
						pList.Value = pList.Options["COLORED_VERTICAL"];
					
					else if(pList.Value == pList.Options["GROUPED_HORIZONTAL"])
						pList.Value = pList.Options["SIMPLE_HORIZONTAL"];
					else if(pList.Value == pList.Options["GROUPSTACKED_HORIZONTAL"])
						pList.Value = pList.Options["STACKED_HORIZONTAL"];
					else if(pList.Value == pList.Options["GROUPEDCOLORED_HORIZONTAL"])
						pList.Value = pList.Options["COLORED_HORIZONTAL"];

					// If it is set to horizontal, then set the Enable DepthVar to false and un- 
					// check and make it uncheckable, otherwise, set to true.

					PropertyBool pDepth = this.GetPropertyBool("Properties_EnableDepthVar_Wiz");
					PropertyBool pHori = this.GetPropertyBool("Properties_HorizontalChart_Wiz");
					// Depth is offered only for vertical charts, so it stays disabled while the
					// horizontal option is checked.
					if(pHori.Value)
					{
						pDepth.Condition.SetExpression("false", this);
					}
					else
					{
						pDepth.Condition.SetExpression("true", this);
					}
				}
			}
		}

		/// <summary>
		/// Assigns the wizard's group-by variable to RoleGROUP, using the same replacement rule as
		/// the other variable handlers.
		/// </summary>
		public virtual void WizardGroupByVarChanged(object sender, StateChangedEventArgs e)
		{
			PropertyBool pIsWizard = this.GetPropertyBool("Properites_IsWizardView");
			if(!pIsWizard.Value)
				return;

			if(e==null || e.EventType == EventTypes.ETYPE_PROPERTYLIST_SELECTION_CHANGED)
			{
				PropertyBool pEnable = this.GetPropertyBool("Properties_EnableGroupByVar_Wiz");

				if(pEnable == null)
					return;

				// With grouping off, the handler returns without touching RoleGROUP, so any
				// variable already there stays assigned.
				if(pEnable.Value == false)
					return;
			
				Role r = this.State.Roles["RoleGROUP"];
				PropertyOptionList pVar = this.GetPropertyOptionList("Properties_GroupByVar_Wiz");
				if(pVar == null)
					return;
				if(pVar.SelectedIndex<0)
					return;
				Variable v = pVar.Options[pVar.SelectedIndex].RelatedObject as Variable;

				if( null != v)
				{
					if(r.Variables.Count==1)
					{
                        if (!r.Variables.Contains(v))
						{
							r.Variables.RemoveAt(0);
							r.Variables.Add(v);
						}
					}
					else
					{
						r.Variables.Add(v);
					}
				}
			}
		}

		/// <summary>
		/// Switches PropBarType between vertical 2D forms and their 3D group forms when the depth
		/// checkbox changes. It also locks or unlocks the group-by and horizontal options and
		/// PropBar2D.
		/// </summary>
		public virtual void WizardEnableDepthVarChanged(object sender, StateChangedEventArgs e)
		{
			PropertyBool pIsWizard = this.GetPropertyBool("Properites_IsWizardView");
			if(!pIsWizard.Value)
				return;

			if(e==null || e.EventType == EventTypes.PropertyValueChanged)
			{
				PropertyBool pDepth = this.GetPropertyBool("Properties_EnableDepthVar_Wiz");
				if(pDepth == null)
					return;

				PropertyBool pGroup = this.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
				if(pGroup == null)
					return;

				PropertyBool pHori = this.GetPropertyBool("Properties_HorizontalChart_Wiz");
				if(pHori == null)
					return;

				PropertyOptionList pList = this.State.Properties["PropBarType"] as PropertyOptionList;
				if(pList == null)
					return;

				// if the format is the same as 3D, no need to change anything, otherwise, set to 3D.
				if(pDepth.Value)
				{
					// Example: COLORED_VERTICAL becomes 3DGROUP_COLOR_VERTICAL. Horizontal and
					// grouped types match no branch and are left as they are.
					if(pList.Value == pList.Options["SIMPLE_VERTICAL"])
						pList.Value = pList.Options["3DGROUP_VERTICAL"];
					else if(pList.Value == pList.Options["STACKED_VERTICAL"])
						pList.Value = pList.Options["3DGROUP_STACK_VERTICAL"];
					else if(pList.Value == pList.Options["COLORED_VERTICAL"])
						pList.Value = pList.Options["3DGROUP_COLOR_VERTICAL"];

					// Uncheck it and make it uncheckable
					pGroup.Condition.SetExpression("false", this);
					// Depth charts cannot be grouped or horizontal, so both checkboxes are
					// disabled.
					pHori.Condition.SetExpression("false", this);

					PropertyBool pPropBar2D = this.GetPropertyBool("PropBar2D");					
					// PropBar2D is turned off for the depth chart, and bPropBar2DSetbyCode records
					// that this code did it. Unchecking depth later restores only a value this
					// code changed.
					if (pPropBar2D!=null && pPropBar2D.Value)
					{
						pPropBar2D.Value = false;
						bPropBar2DSetbyCode = true;
					}
	
					// Applies the currently selected depth variable right away.
					this.WizardDepthVarChanged(null, null);
				}
				else
				{
					if(pList.Value == pList.Options["3DGROUP_VERTICAL"])
						pList.Value = pList.Options["SIMPLE_VERTICAL"];
					else if(pList.Value == pList.Options["3DGROUP_STACK_VERTICAL"])
						pList.Value = pList.Options["STACKED_VERTICAL"];
					else if(pList.Value == pList.Options["3DGROUP_COLOR_VERTICAL"])
						pList.Value = pList.Options["COLORED_VERTICAL"];

					// restore check boxes to be checkable
					pGroup.Condition.SetExpression("true", this);
					pHori.Condition.SetExpression("true", this);

					// PropBar2D is restored only if this code cleared it. If PropBar2D is already
					// true again, nothing is set and the flag stays true.
					if (bPropBar2DSetbyCode)
					{
						PropertyBool pPropBar2D = this.GetPropertyBool("PropBar2D");					
						if (pPropBar2D!=null && !pPropBar2D.Value)				
						{
							pPropBar2D.Value = true;
							bPropBar2DSetbyCode = false;
						}					
					}
				}
			}
		}
	}
}
