/*
 * Handles property-state events and wiring for a bar graph task model, all through the
 * string-keyed properties in this.State.Properties. Changing the bar type toggles panels, tick and
 * axis controls and the null-placement conditions, and may force related values such as bar
 * spacing and legend display. Binding or unbinding the chart role sets the kinds of entries
 * allowed in reference-line, tick-value and bar-value lists from its first variable's group, and
 * the sum role adjusts the chosen statistic. DefineStateObjectDependencies attaches condition
 * expressions, including a pair that picks between two frame code fragments, and then calls the
 * base version. Validity is forced to true while the wizard view is active.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using CCC = GARRETRA.EG.Tasks.CommonTaskClasses;
using TS = GARRETRA.EG.Tasks.TaskSDK;
using BASE = GARRETRA.EG.Tasks.BaseGraph;
using BarApperance = GARRETRA.EG.Tasks.GraphAppearance;
using EG = GARRETRA.EG;
using EGUI = GARRETRA.EG.Controls;
using SISU = GARRETRA.SharedUI;

using GARRETRA.SharedImages;
namespace GARRETRA.EG.Tasks.BarGraph
{
    public partial class BarGraphModel : BASE.BaseGraphModel
    {
        /// <summary>
        /// provides an overwrite for SAR code validity.  The code is treated as valid while
        /// the wizard view is active, otherwise the framework validity is used
        /// </summary>
        /// <param name="isValid">is the sar valid or not on this pass</param>
        /// <param name="reason">reason the model may not be valid</param>
        public override void GARRETRACodeValidity(out bool isValid, out string reason)
        {
            // check what view is active, while we are in the wizard
            // the code is always treated as valid
            if (this.Views.ActiveView != null && this.Views.ActiveView == this.Views.WizardView)
            {
                // Both out parameters have to be assigned before the early return; an empty reason
                // goes with a valid result.
                isValid = true;
                reason = string.Empty;
                return;
            }

            // Any other active view, or no active view at all, defers to the framework's own
            // validity check.
            base.GARRETRACodeValidity(out isValid, out reason);
        }

        /// <summary>
        /// method inspects the selected bar type and determines visibility of the advanced bar 
        /// not in use, adjusts grouping axis if interleaved
        /// will also hide the legend panel if stacked is not used for vertical and horizontal
        /// </summary>
        protected void BarType_Changed(object sender, TS.StateChangedEventArgs rea)
        {
            // The guard keeps the writes below to PropBarSize, PropBarSpace and PropShowLegend,
            // and the panel toggles, from running while the task is migrating or when no view is
            // shown.
            if (this.MigratingTaskMode || this.Views.ActiveView == null)
                return;

            // Only a change of value is acted on; every other state event type for the bar type
            // leaves all panels and properties as they are.
            if (rea.EventType == TS.EventTypes.PropertyStateChangedValue)
            {
                // The handler expects to be subscribed to the bar type option list; the as-cast
                // gives null for any other sender, and the next line then dereferences it.
                TS.PropertyOptionList oProp = sender as TS.PropertyOptionList;
                // Choosing INTERLEAVED hides the advanced bar panel and forces bar size to SPACE
                // with a spacing of 0. Switching to another type shows the panel again but leaves
                // those two values as INTERLEAVED set them.
                if (oProp.Value == oProp.Options["INTERLEAVED"])
                {
                    this.BarAdvancedPanel.Hidden = true;
                    TS.PropertyOptionList op = this.State.Properties["PropBarSize"] as TS.PropertyOptionList;
                    op.Value = op.Options["SPACE"];
                    TS.PropertyInt opInt = this.State.Properties["PropBarSpace"] as TS.PropertyInt;
                    opInt.Value = Convert.ToInt32(0);                    
                }
                else
                    this.BarAdvancedPanel.Hidden = false;

                // The legend panel is shown only for the five stacked variants. Entering one of
                // them also switches PropShowLegend on, while leaving them hides the panel without
                // clearing PropShowLegend.
                if (oProp.Value != oProp.Options["STACKED_VERTICAL"]
                    && oProp.Value != oProp.Options["STACKED_HORIZONTAL"]
                    && oProp.Value != oProp.Options["GROUPSTACKED_VERTICAL"]
                    && oProp.Value != oProp.Options["GROUPSTACKED_HORIZONTAL"]
                    && oProp.Value != oProp.Options["3DGROUP_STACK_VERTICAL"])
                {
                    this.LegendPanel.Hidden = true;
                }
                else
                {
                    this.LegendPanel.Hidden = false;
                    TS.PropertyBool showLegend = this.State.Properties["PropShowLegend"] as TS.PropertyBool;
                    showLegend.Value = true;
                }

                // Each axis has a null-first and a blank-last property, and every branch below
                // sets them to opposite constant conditions, so exactly one of each pair is
                // enabled.
                TS.PropertyGroup hAxis = this.State.Properties["PropHorizontalAxisGroup"] as TS.PropertyGroup;
                TS.Property nullFirstH = hAxis.Properties["PropNull1_HorizontalPB"];
                TS.Property blankLastH = hAxis.Properties["PropNull2_HorizontalPB"];

                TS.PropertyGroup vAxis = this.State.Properties["PropVerticalAxisGroup"] as TS.PropertyGroup;
                TS.Property nullFirstV = vAxis.Properties["PropNull1_VerticalPB"];
                TS.Property blankLastV = vAxis.Properties["PropNull2_VerticalPB"];


                // The four 3D variants show the depth axis, hide reference lines and enable
                // blank-last on both axes. For example, 3DGROUP_COLOR_VERTICAL gives nullFirst
                // false and blankLast true, and SIMPLE_VERTICAL gives the reverse.
                if (oProp.Value == oProp.Options["3DGROUP_VERTICAL"]
                   || oProp.Value == oProp.Options["3DGROUP_COLOR_VERTICAL"]
                   || oProp.Value == oProp.Options["3DGROUP_STACK_VERTICAL"]
                   || oProp.Value == oProp.Options["3DGROUP_VERTICAL_GROUP"])
                {
                    this.DepthAxis.Hidden = false;
                    this.RefLines.Hidden = true;

                    nullFirstH.Condition.SetExpression("false", this);
                    blankLastH.Condition.SetExpression("true", this);
                    nullFirstV.Condition.SetExpression("false", this);
                    blankLastV.Condition.SetExpression("true", this);
                }
                else
                {
                    this.DepthAxis.Hidden = true;
                    this.RefLines.Hidden = false;

                    nullFirstH.Condition.SetExpression("true", this);
                    blankLastH.Condition.SetExpression("false", this);
                    nullFirstV.Condition.SetExpression("true", this);
                    blankLastV.Condition.SetExpression("false", this);
                }

                 
                
                // Only the seven horizontal variants show the horizontal tick panels. Every other
                // type, including INTERLEAVED and all 3D types, shows the vertical tick panels
                // instead.
                if (oProp.Value == oProp.Options["SIMPLE_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["STACKED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPSTACKED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["COLORED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPEDCOLORED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPEDGROUPED_HORIZONTAL"])   
                {   
                    this.VerticalMajorTicks.Hidden = true;
                    this.VerticalMinorTicks.Hidden = true;
                    this.HorizontalMajorTicks.Hidden = false;
                    this.HorizontalMinorTicks.Hidden = false;
                }
                else
                {
                    this.VerticalMajorTicks.Hidden = false;
                    this.VerticalMinorTicks.Hidden = false;
                    this.HorizontalMajorTicks.Hidden = true;
                    this.HorizontalMinorTicks.Hidden = true;
                }

                // The group axis is shown for the grouped types of both orientations and for
                // INTERLEAVED. The 3D types are not in this list, so 3DGROUP_VERTICAL_GROUP, for
                // example, hides it.
                if (oProp.Value == oProp.Options["GROUPED_VERTICAL"]
                    || oProp.Value == oProp.Options["GROUPSTACKED_VERTICAL"]
                    || oProp.Value == oProp.Options["GROUPEDCOLORED_VERTICAL"]
                    || oProp.Value == oProp.Options["GROUPEDGROUPED_VERTICAL"]
                    || oProp.Value == oProp.Options["INTERLEAVED"]
                    || oProp.Value == oProp.Options["GROUPED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPSTACKED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPEDCOLORED_HORIZONTAL"]
                    || oProp.Value == oProp.Options["GROUPEDGROUPED_HORIZONTAL"])
                {
                    this.GroupAxis.Hidden = false;
                }
                else
                {
                    this.GroupAxis.Hidden = true;
                }

            }
        }

        /// <summary>
        /// Attaches enable and visibility conditions, and option keywords, to bar-specific
        /// properties. It does this before the base version adds its own dependencies.
        /// </summary>
        public override void DefineStateObjectDependencies()
        {
            TS.PropertyCollection oProps = this.State.Properties;
            TS.PropertyBool oProp;

            TS.PropertyGroup oGroup = oProps["PropNumberBarsGroup"] as TS.PropertyGroup;
            TS.PropertyInt numberOfBars = oGroup.Properties["PropNumberOfBars"] as TS.PropertyInt;
            // The bar count is enabled only while the PropNumberBars option in the same group is
            // set to ENTERBAR.
            numberOfBars.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.ENTERBAR", this);

            TS.PropertyGroup hAxisBarGroup = oProps["PropHorizontalAxisGroup"] as TS.PropertyGroup;
            // A constant false condition keeps axis reversal disabled for the horizontal axis, and
            // the next pair does the same for the vertical axis.
            hAxisBarGroup.GetPropertyBool("PropHorizontalReverseAxis").Condition.SetExpression("false", this);

            TS.PropertyGroup vAxisBarGroup = oProps["PropVerticalAxisGroup"] as TS.PropertyGroup;
            vAxisBarGroup.GetPropertyBool("PropVerticalReverseAxis").Condition.SetExpression("false", this);
            // The horizontal ref lines are only used when the relation of
            // to the Y axis are valid, hidden if not
            TS.PropertyGroup hRefLinesGroup = oProps["PropHorizontalRefLinesGroup"] as TS.PropertyGroup;
            // The horizontal reference-line group is hidden, not just disabled, whenever
            // conditionNoBlockHor is false.
            hRefLinesGroup.Condition.SetExpression(this.conditionNoBlockHor, this);
            hRefLinesGroup.HideWhenConditionFalse = true;
            // These assignments attach option keywords to the reference-line properties: LREF for
            // style, CREF for color and REF for the value list. AUTOREF is set as the false code
            // of the specify flag.
            hRefLinesGroup.GetPropertyOptionList("PropHorizontalRefStyle").GARRETRAOption = "LREF";            
            hRefLinesGroup.GetPropertyColor("PropHorizontalRefColor").GARRETRAOption = "CREF";
            hRefLinesGroup.GetPropertyBool("PropHorizontalRefSpecify").FalseCode = "AUTOREF";
            TS.PropertyUserItemList hRefValues = oProps["PropHorizontalRefValue"] as TS.PropertyUserItemList;
            hRefValues.GARRETRAOption = "REF";
            oProp = oProps["PropHorizontalSpecifyLineRef"] as TS.PropertyBool;

            //////////////////
            // Frame Section
            //////////////////
            oProp = (TS.PropertyBool)oProps["PropDrawFrame"];
            // This condition on PropDrawFrame is overwritten further down by the fuller frame
            // expression. Only the HideWhenConditionFalse setting made here remains in effect.
            oProp.Condition.SetExpression(conditionNoBlock, this);
            oProp.HideWhenConditionFalse = true;

            //////////////////////////
            // The Horizontal Axis Ticks Section
            //////////////////////////
            oProp = (TS.PropertyBool)oProps["PropHorizontalTickZero"];
            // The zero-tick option on the horizontal axis is permanently false and therefore
            // always hidden; the vertical axis gets the same treatment next.
            oProp.Condition.SetExpression("false", this);
            oProp.HideWhenConditionFalse = true;

            //////////////////////////
            // The Vertical Axis Ticks Section
            //////////////////////////
            oProp = (TS.PropertyBool)oProps["PropVerticalTickZero"];
            oProp.Condition.SetExpression("false", this);
            oProp.HideWhenConditionFalse = true;

            //////////////////////////
            // The Axis Symmetric Section
            //////////////////////////
            oProp = (TS.PropertyBool)oProps["PropTicksOff"];
            // Turning ticks off is available only while conditionNoBlock holds; it is disabled but
            // not hidden otherwise.
            oProp.Condition.SetExpression(conditionNoBlock, this);

            // the expression logged on to keep the code correct, can turn frame on if 
            // this condition is not met
            string expression = "((pGroup:PropHorizontalAxisGroup.pColor:PropHorizontalAxisColor.isAutomatic & pGroup:PropVerticalAxisGroup.pColor:PropVerticalAxisColor.isAutomatic & (pGroup:PropHorizontalAxisGroup.pInt:PropHorizontalAxisWidth = 1) & (pGroup:PropVerticalAxisGroup.pInt:PropVerticalAxisWidth = 1) & pGroup:PropHorizontalAxisGroup.pOpList:PropHorizontalAxisStyle.SOLID & pGroup:PropVerticalAxisGroup.pOpList:PropVerticalAxisStyle.SOLID) & " + conditionNoBlock + ")";
            // the expression used as a reason to turn off axis when we have interaction
            string expression2 = "(!(pGroup:PropHorizontalAxisGroup.pColor:PropHorizontalAxisColor.isAutomatic & pGroup:PropVerticalAxisGroup.pColor:PropVerticalAxisColor.isAutomatic & (pGroup:PropHorizontalAxisGroup.pInt:PropHorizontalAxisWidth = 1) & (pGroup:PropVerticalAxisGroup.pInt:PropVerticalAxisWidth = 1) & pGroup:PropHorizontalAxisGroup.pOpList:PropHorizontalAxisStyle.SOLID & pGroup:PropVerticalAxisGroup.pOpList:PropVerticalAxisStyle.SOLID & pBool:PropDrawFrame) & " + conditionNoBlock + ")";

            // PropDrawFrame is enabled only while both axes keep automatic color, width 1 and
            // SOLID style under conditionNoBlock. For example, setting the horizontal axis width
            // to 2 makes the condition false and disables the frame option.
            oProp = (TS.PropertyBool)oProps["PropDrawFrame"];
            oProp.Condition.SetExpression(expression, this);
            // tack the frame condition on as the original condition does not include this information.
            // if we add the elements used to address the internal members in this condition, then the
            // condition would breakdown in the alter constructor
            expression = "(" + expression + " & pBool:PropDrawFrame)";

            TS.PropertyCodeFragment drawFrameCodeProp = (TS.PropertyCodeFragment)oProps["DrawFrameCode"];
            
            // DrawFrameCode must hold at least two fragments; index 0 and index 1 take the two
            // mutually exclusive conditions built above.
            drawFrameCodeProp.Fragments[0].Condition.SetExpression(expression, this);
            drawFrameCodeProp.Fragments[1].Condition.SetExpression(expression2, this);


            base.DefineStateObjectDependencies();
        }

        /// <summary>
        /// Runs on chart role bind or unbind and sets list entry types from the first variable's
        /// group. The tick list on the category side and the reference list follow that group,
        /// while the opposite tick list becomes Numeric. For a vertical bar with a DateTime
        /// variable, the reference and horizontal tick lists become Date and the vertical tick list
        /// becomes Numeric.
        /// </summary>
        public virtual void ChartRoleChanged(object sender, TS.StateChangedEventArgs e)
        {
            if ((e.EventType == TS.EventTypes.RoleBound) || (e.EventType == TS.EventTypes.RoleUnbound))
            {
                // The sender must be a Role; its variables are read after the orientation check
                // and again for the bar-value list.
                TS.Role oRole = sender as TS.Role;
                TS.PropertyOptionList oPropType = this.State.Properties["PropBarType"] as TS.PropertyOptionList;

                if (oPropType.Value == oPropType.Options["SIMPLE_HORIZONTAL"]
                    || (oPropType.Value == oPropType.Options["GROUPED_HORIZONTAL"])
                    || oPropType.Value == oPropType.Options["STACKED_HORIZONTAL"]
                    || oPropType.Value == oPropType.Options["GROUPSTACKED_HORIZONTAL"]
                    || oPropType.Value == oPropType.Options["COLORED_HORIZONTAL"]
                    || oPropType.Value == oPropType.Options["GROUPEDCOLORED_HORIZONTAL"]
                    || oPropType.Value == oPropType.Options["GROUPEDGROUPED_HORIZONTAL"]
                    )
                {
                    TS.PropertyGroup oPropTicks = (TS.PropertyGroup)this.State.Properties["PropVerticalMajorTicksGroup"];
                    TS.PropertyUserItemList oPropVertList = (TS.PropertyUserItemList)oPropTicks.Properties["PropVerticalSpecifyValue"];
                    TS.PropertyUserItemList oPropRefList = (TS.PropertyUserItemList)this.State.Properties["PropHorizontalRefValue"];
                    // During migration both lists are reset to None regardless of any bound
                    // variables.
                    if (this.MigratingTaskMode)
                    {
                        oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.None;
                        oPropVertList.ListType = TS.PropertyUserItemList.ListTypes.None;
                    }
                    else if (oRole.Variables.Count > 0)
                    {
                        switch (oRole.Variables[0].Group)
                        {
                            case TS.Variable.Groups.Alphanumeric:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.Alpha;
                                oPropVertList.ListType = TS.PropertyUserItemList.ListTypes.Alpha;
                                break;
                            case TS.Variable.Groups.DateTime:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.Date;
                                oPropVertList.ListType = TS.PropertyUserItemList.ListTypes.Date;
                                break;
                            case TS.Variable.Groups.Numeric:
                            // Other is handled like Numeric, so both lists accept numeric entries.
                            case TS.Variable.Groups.Other:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                                oPropVertList.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                                break;
                            default:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.None;
                                oPropVertList.ListType = TS.PropertyUserItemList.ListTypes.None;
                                break;
                        }

                        TS.PropertyGroup oPropTicks1 = (TS.PropertyGroup)this.State.Properties["PropHorizontalMajorTicksGroup"];
                        TS.PropertyUserItemList oPropHorizList1 = (TS.PropertyUserItemList)oPropTicks1.Properties["PropHorizontalSpecifyValue"];
                        // The tick list on the opposite axis is always Numeric once a variable is
                        // present.
                        oPropHorizList1.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                    }
                }
                else
                {
                    TS.PropertyGroup oPropTicks = (TS.PropertyGroup)this.State.Properties["PropHorizontalMajorTicksGroup"];
                    TS.PropertyUserItemList oPropHorizList = (TS.PropertyUserItemList)oPropTicks.Properties["PropHorizontalSpecifyValue"];
                    TS.PropertyUserItemList oPropRefList = (TS.PropertyUserItemList)this.State.Properties["PropHorizontalRefValue"];
                    if (this.MigratingTaskMode)
                    {
                        oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.None;
                        oPropHorizList.ListType = TS.PropertyUserItemList.ListTypes.None;
                    }
                    else if (oRole.Variables.Count > 0)
                    {

                        switch (oRole.Variables[0].Group)
                        {
                            case TS.Variable.Groups.Alphanumeric:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.Alpha;
                                oPropHorizList.ListType = TS.PropertyUserItemList.ListTypes.Alpha;
                                break;
                            case TS.Variable.Groups.DateTime:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.Date;
                                oPropHorizList.ListType = TS.PropertyUserItemList.ListTypes.Date;
                                break;
                            case TS.Variable.Groups.Numeric:
                            case TS.Variable.Groups.Other:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                                oPropHorizList.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                                break;
                            default:
                                oPropRefList.ListType = TS.PropertyUserItemList.ListTypes.None;
                                oPropHorizList.ListType = TS.PropertyUserItemList.ListTypes.None;
                                break;
                        }
							
                        // This is the mirror of the horizontal case: the vertical tick list is
                        // always Numeric.
                        TS.PropertyGroup oPropTicks1 = (TS.PropertyGroup)this.State.Properties["PropVerticalMajorTicksGroup"];
                        TS.PropertyUserItemList oPropVerticalList1 = (TS.PropertyUserItemList)oPropTicks1.Properties["PropVerticalSpecifyValue"];
                        oPropVerticalList1.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                    }
                }

                // Unlike the lists above, the bar-value list is updated during migration as well,
                // and it is null-checked before use.
                if (oRole.Variables.Count > 0)
                {
                    TS.PropertyGroup oPropBars = this.State.Properties["PropNumberBarsGroup"] as TS.PropertyGroup;
                    TS.PropertyUserItemList oPropListBars = oPropBars.Properties["PropBarValues"] as TS.PropertyUserItemList;
                    if (oPropListBars != null)
                    {
                        switch (oRole.Variables[0].Group)
                        {
                            case TS.Variable.Groups.Alphanumeric:
                                oPropListBars.ListType = TS.PropertyUserItemList.ListTypes.Alpha;
                                break;
                            case TS.Variable.Groups.DateTime:
                                oPropListBars.ListType = TS.PropertyUserItemList.ListTypes.Date;
                                break;
                            case TS.Variable.Groups.Numeric:
                            case TS.Variable.Groups.Other:
                                oPropListBars.ListType = TS.PropertyUserItemList.ListTypes.Numeric;
                                break;
                            default:
                                oPropListBars.ListType = TS.PropertyUserItemList.ListTypes.None;
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Binding a sum variable forces SUM unless SUM or MEAN is already chosen, and unbinding
        /// turns SUM or MEAN back into FREQUENCY. For example, FREQUENCY plus a bind gives SUM,
        /// MEAN plus a bind stays MEAN, and MEAN plus an unbind gives FREQUENCY. Other event types
        /// change nothing.
        /// </summary>
        public virtual void SumRoleChanged(object sender, TS.StateChangedEventArgs e)
        {
            TS.PropertyOptionList oPropType = this.State.Properties["PropBarStatistics"] as TS.PropertyOptionList;
            switch (e.EventType)
            {
                case TS.EventTypes.RoleBound:
                    if (oPropType.Value != oPropType.Options["SUM"]
                        && oPropType.Value != oPropType.Options["MEAN"])
                        oPropType.Value = oPropType.Options["SUM"];
                    break;
                case TS.EventTypes.RoleUnbound:
                    if (oPropType.Value == oPropType.Options["SUM"]
                        || oPropType.Value == oPropType.Options["MEAN"])
                        oPropType.Value = oPropType.Options["FREQUENCY"];

                    break;
            }
        }

        /// <summary>
        /// Refreshes the stored texture name from the current selection on every event, whatever
        /// its type, so the two values stay in step.
        /// </summary>
        public virtual void PropBarTexture_Changed(object sender, TS.StateChangedEventArgs e)
        {
            TS.PropertyString oPropBarTextureName = this.State.Properties["PropBarTextureName"] as TS.PropertyString;
            oPropBarTextureName.Value = BarTextureUtility.GetSelectedTextureName(this);
        }

        // Used by the code fragment to get the fully qualified path to the texture.
        public string GetQualifiedTextureName()
        {
            // Resolution of the qualified path is left entirely to BarTextureUtility for the
            // current model.
            return BarTextureUtility.GetSelectedTextureQualifiedName(this);
        }
    }
}
