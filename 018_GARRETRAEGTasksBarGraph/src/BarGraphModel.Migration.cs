/*
 * Migrates a saved bar-chart task from the older pre-3 XML layout into this model's current task
 * State, then returns that State as XML. ProcessPre3TaskStateXML makes two passes over the
 * children of the document's first node. The first pass reads the chart-type code and sets
 * PropBarType. A switch on that code then either ends early or lets the second pass run. The early
 * exits return a GUID with no XML, or an error message with no GUID. The second pass maps each
 * recognised property node onto State properties, roles, titles and custom code, mostly through
 * BaseGraphModel helpers. Several cases carry values between iterations in local variables, so
 * they depend on the order of nodes in the input.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Controls;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.BarGraph
{
	/*
	 * Model for the Bar Chart task.
	 * 
	 * This class extends the base model for graph tasks, BaseGraphModel.  The types of charts 
	 * that this task can generate are Vertical, Horizontal, Grouped, Stacked, GroupStacked, 
	 * Colored, GroupedColored, and 3DGroup.
	 */
	public partial class BarGraphModel : BaseGraphModel
	{		
		/// <summary>
		/// The result comes back through GUID3 and XML3. On the full path, XML3 receives
		/// base.XmlState and GUID3 keeps whatever value the caller passed in. For chart codes
		/// grouped under a GUID, GUID3 is set and XML3 is null. For a missing or unknown code, XML3
		/// holds a readable message and GUID3 is null. Malformed XML makes LoadXml throw
		/// XmlException, and a non-numeric integer value makes Convert.ToInt32 throw
		/// FormatException. An unrecognised custom-code resource ID throws Exception, and State
		/// changes already made are not rolled back by this method.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
		{
			// strResolutionID and strNameSpace carry label RTF text from one iteration of the
			// second pass to the next. The auto-label node stores its text in strResolutionID and
			// the user-label node stores its text in strNameSpace. The following LabelMode node
			// consumes one of them and clears both. Both start empty.
			string strNameSpace    = "";
			string strResolutionID = "";
			string strResolutionIDValue = "";			

			// The base model's migration setup and its Connect call with a null argument run
			// before the XML is parsed and before any State property is read or written below.
			// Keep them ahead of the two passes if this method is reordered.
			base.EnablePre3TaskMigration();

			base.Connect(null);
			
			// Load XML from string
			XmlDocument xml       = new XmlDocument();
			// Parsing happens before either pass, so a malformed string throws here and the switch
			// statements never see a node. Both passes read property nodes as the children of
			// xml.FirstChild.
			xml.LoadXml(XMLPre3);
            
			// ichartType stays 0 when no m_lChartType node exists, and the chart-type switch then
			// turns that into the "could not be determined" message. strTexture holds the
			// m_strTexture value until the m_strTexturePath node is reached in the second pass.
			int ichartType = 0;
			string strTexture = string.Empty;

            // Handling m_lChartType separately because we need this information
            // to translate the whole XML
            foreach (XmlNode PropertyNode in xml.FirstChild.ChildNodes)
            {
                // The first pass looks at only two node names and ignores all others, which the
                // second pass handles. It has to finish before the chart-type switch below so that
                // codes that are handed off or rejected leave the method before any other State
                // property is touched.
                switch (PropertyNode.Name)
                {
                    case "m_strDMServer":
                        strResolutionIDValue = PropertyNode.Attributes.GetNamedItem("Value").Value;
                        break;
                    case "m_lChartType":
                        // The Value attribute must hold an integer. If the attribute is absent,
                        // GetNamedItem returns null and reading .Value throws
                        // NullReferenceException, and the same holds for every
                        // GetNamedItem("Value").Value read in this method.
                        ichartType = System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value);
                        {
                            // The option list is fetched for each chart-type node. If the input
                            // contains more than one m_lChartType node, the last one decides both
                            // PropBarType and the ichartType value used by the switch after this
                            // loop.
                            PropertyOptionList opts = State.Properties.GetPropertyOptionList("PropBarType");

                            // The legacy integer code is translated into a PropBarType option key.
                            // For example, 24810 selects GROUPED_HORIZONTAL and 24730 selects
                            // 3DGROUP_VERTICAL_GROUP. Codes not listed fall to SIMPLE_VERTICAL
                            // here. That value lasts only if the switch after this loop lets the
                            // second pass run.
                            switch (ichartType)
                            {
                                case 24610:
                                    opts.Value = opts.Options["GROUPED_VERTICAL"];
                                    break;
                                case 24620:
                                    opts.Value = opts.Options["STACKED_VERTICAL"];
                                    break;
                                case 24640:
                                    opts.Value = opts.Options["COLORED_VERTICAL"];
                                    break;
                                case 24630:
                                    opts.Value = opts.Options["GROUPSTACKED_VERTICAL"];
                                    break;
                                case 24650:
                                    opts.Value = opts.Options["GROUPEDCOLORED_VERTICAL"];
                                    break;
                                case 24660:
                                    opts.Value = opts.Options["GROUPEDGROUPED_VERTICAL"];
                                    break;
                                case 24700:
                                    opts.Value = opts.Options["3DGROUP_VERTICAL"];
                                    break;
                                case 24710:
                                    opts.Value = opts.Options["3DGROUP_STACK_VERTICAL"];
                                    break;
                                case 24720:
                                    opts.Value = opts.Options["3DGROUP_COLOR_VERTICAL"];
                                    break;
                                case 24730:
                                    opts.Value = opts.Options["3DGROUP_VERTICAL_GROUP"];
                                    break;
                                case 24800:
                                    opts.Value = opts.Options["SIMPLE_HORIZONTAL"];
                                    break;
                                case 24810:
                                    opts.Value = opts.Options["GROUPED_HORIZONTAL"];
                                    break;
                                case 24820:
                                    opts.Value = opts.Options["STACKED_HORIZONTAL"];
                                    break;
                                case 24840:
                                    opts.Value = opts.Options["COLORED_HORIZONTAL"];
                                    break;
                                case 24830:
                                    opts.Value = opts.Options["GROUPSTACKED_HORIZONTAL"];
                                    break;
                                case 24850:
                                    opts.Value = opts.Options["GROUPEDCOLORED_HORIZONTAL"];
                                    break;
                                case 24860:
                                    opts.Value = opts.Options["GROUPEDGROUPED_HORIZONTAL"];
                                    break;
                                case 25430:
                                    opts.Value = opts.Options["GRPSTK"];
                                    break;
                                case 25810:
                                    opts.Value = opts.Options["INTERLEAVED"];
                                    break;
                                // 24600 shares the default branch, so it produces SIMPLE_VERTICAL
                                // just as an unlisted code does.
                                case 24600:
                                default:
                                    opts.Value = opts.Options["SIMPLE_VERTICAL"];
                                    break;
                            }
                        }
                        break;
                }
            }


			// Set GUIDs for chart type
			switch (ichartType)
			{
                // Each group of codes in this block returns at once with a fixed GUID in GUID3 and
                // null in XML3. None of the property nodes from the second pass are applied, and
                // base.XmlState is not produced. For example, 24950 returns the GUID assigned in
                // the second group, and 25600 returns the GUID assigned in its own one-code group.
                case 24900:
                case 24910:
                case 24920:
                case 24930:
                case 24940:
                case 24960:
                case 24970:
                case 24980:
                case 24990:
                case 25000:
					GUID3 = "0199DB3C-3CD8-4F56-B9FC-3E23047F2A36";
					XML3  = null;
					return;
                case 24950:
                case 25010:
                case 25020:
					GUID3 = "12DCBF05-0420-4A13-81E4-9698565B5A2A";
					XML3  = null;
					return;
                case 25100:
				case 25110:
				case 25120:
				case 25130:
				case 25140:
					GUID3 = "0F7C3669-1AD7-414B-8D9D-27C85047B779";
					XML3  = null;
					return;
                case 25200:
				case 25210:
				case 25220:
				case 25230:
				case 25240:
					GUID3 = "C7CC1BC4-593C-4CA1-9739-E6D694C8C1BA";
					XML3  = null;
					return;
                case 25300:
				case 25310:
				case 25320:
				case 25330:
					GUID3 = "3C33B31D-2DB6-46AC-954B-F4D13DAD5CD4";
					XML3  = null;
					return;
                case 25400:
                case 25410:
                case 25420:
                case 25430:
					GUID3 = "2DEBFE1A-CCEA-4769-B031-A8943A6C4826";
					XML3  = null;
					return;
                case 25440:
                case 25450:
					GUID3 = "ADDF2362-59E8-4224-84B3-A2F4117853FE";
					XML3  = null;
					return;
                case 25500:
                case 25510:				
                case 25520:
					GUID3 = "DB2921C2-7F95-435F-A99B-D7E1CA852686";
					XML3  = null;
					return;
                case 25600: 
					GUID3 = "0D429186-FC81-43E3-B1F7-ABA0055AC049";
					XML3  = null;
					return;
                case 25030:
				case 25700:
				case 25710:
				case 25720:
				case 25730:
				case 25740:
				case 25750:
				case 25760:
					GUID3 = "0F5EAD80-7865-42EE-94A2-223189FA76AE";
					XML3  = null;
					return;
                case 25800:
					GUID3 = "61F14B1F-7558-4132-8F73-AB7FF95251E0";
					XML3  = null;
					return;
                // 0 is the value ichartType keeps when no m_lChartType node was found, or when the
                // node itself holds 0. XML3 then carries a message instead of state, and GUID3 is
                // cleared.
                case 0:
					XML3  = "Graph type could not be determined.";
					GUID3 = null;
					return;
                // Only the codes listed here reach the second pass. Each of them has a named case
                // in the PropBarType switch above, so PropBarType is set explicitly before the
                // other properties are migrated.
                case 24600:
                case 24610:
                case 24620:
                case 24630:
                case 24640:
                case 24650:
                case 24660:
                case 24700:
                case 24710:
                case 24720:
                case 24730:
                case 24800:
                case 24810:
                case 24820:
                case 24830:
                case 24840:
                case 24850:
                case 24860:
                case 25810:
					break;
                default:
					// Any other code ends the method with a message. For example, m_lChartType
					// 99999 gives XML3 "An unknown chart type was encountered (m_lChartType
					// =99999." and GUID3 null.
					XML3  = "An unknown chart type was encountered (m_lChartType =" + ichartType + ".";
					GUID3 = null;
					return;
			}	

			// Iterate through each property setting supported by the Bar task.
			// and call the appropriate utility method to map the property 
			// values from the Pre3 XML to the new Task State.
			foreach (XmlNode PropertyNode in xml.FirstChild.ChildNodes)
			{
				// Each recognised node name updates one part of State, and names with no case are
				// skipped silently. Nodes are processed strictly in document order. The texture,
				// log-base, legend rows and columns, axis label and custom code cases each read
				// values that an earlier node must already have set.
				switch (PropertyNode.Name)
				{

					// Bar chart type.
					case "m_lChartType":
						// Already applied in the first pass, so the node is skipped here.
						break;

					// Variable labels and formats
					case "m_mapTaskVarLabels":
						// Label and format maps are nested structures, so the whole node goes to
						// base helpers rather than a single Value attribute.
						base.XmlNodeToTaskVarLabel(PropertyNode);
						break;
					case "m_mapTaskVarFormats":
						base.XmlNodeToTaskVarFormat(PropertyNode);
						break;

					// Custom code
					case "m_mapCodeStatements":
						// Each statement child holds an m_lResID and an m_aryCodePieces list. The
						// resource ID decides which pair of named custom-code slots the pieces
						// fill.
						foreach (XmlNode StatementNode in PropertyNode.ChildNodes)
						{
							// strResID is reset for each statement. If m_aryCodePieces comes
							// before m_lResID, the pieces see an empty ID, which reaches the
							// default case below and throws.
							string strResID = string.Empty;
							foreach (XmlNode StatementProp in StatementNode.ChildNodes)
							{
								switch (StatementProp.Name)
								{
									case "m_lResID":
										strResID = StatementProp.Attributes.GetNamedItem("Value").Value;
										break;
									case "m_aryCodePieces":
										foreach (XmlNode PieceNode in StatementProp.ChildNodes)
										{
											// strCode is reset for each piece, and the code is
											// stored only when the m_strLabel child is reached.
											// Within a piece, m_lstrCode therefore has to come
											// before m_strLabel, or an empty string is written to
											// the slot.
											string strCode = string.Empty;
											foreach (XmlNode PieceProp in PieceNode.ChildNodes)
											{
												switch (PieceProp.Name)
												{
													case "m_lstrCode":
														strCode = PieceProp.Attributes.GetNamedItem("Value").Value;
														break;
													case "m_strLabel":
														string strBeforeCode = null;
														string strInCode = null;
														// The resource ID chooses a before/in pair of slot
														// names. For example, 8783 gives BeforeAxis1 and
														// InAxis1, and 28035 gives Framework_BeforeTaskCode
														// and Framework_AfterTaskCode.
														switch (strResID)
														{
															case "8767":
																strBeforeCode = "BeforeGraphProc";
																strInCode = "InGraphProc";
																break;
															case "8768":
																strBeforeCode = "BeforeGraphOptions";
																strInCode = "InGraphOptions";
																break;
															case "8770":
																strBeforeCode = "BeforeGraphSymbol";
																strInCode = "InGraphSymbol";
																break;
															case "8783":
																strBeforeCode = "BeforeAxis1";
																strInCode = "InAxis1";
																break;
															case "8784":
																strBeforeCode = "BeforeAxis2";
																strInCode = "InAxis2";
																break;
															case "8785":
																strBeforeCode = "BeforeAxis3";
																strInCode = "InAxis3";
																break;
															// 8786 leaves both names null, so its pieces are
															// read and then discarded without touching
															// State.CustomCode.
															case "8786":
																break;
															case "28035":
																strBeforeCode = "Framework_BeforeTaskCode";
																strInCode = "Framework_AfterTaskCode";
																break;
															// An ID with no case aborts the whole migration by
															// throwing. Properties already set from earlier
															// nodes stay as they are.
															default:
																throw new Exception("Unhandled custom code piece (ResID=" + strResID + ")");
														}
														string strCodeName = null;
														// The piece node's own name picks the slot.
														// m_aryCodePieces_0 goes to the "before" name and
														// m_aryCodePieces_1 goes to the "in" name. Any other
														// piece name leaves strCodeName null and is skipped.
														// For example, a _1 piece under ID 8768 lands in
														// InGraphOptions.
														if (PieceNode.Name == "m_aryCodePieces_0")
															strCodeName = strBeforeCode;
														else if (PieceNode.Name == "m_aryCodePieces_1")
															strCodeName = strInCode;
														if (strCodeName != null)
														{
															// UserCode is assigned, not appended. A later piece
															// that resolves to the same slot name replaces the
															// code from an earlier one.
															CustomCodePiece codePiece = State.CustomCode[strCodeName];
															codePiece.UserCode = strCode;
														}
														break;
												}
											}
										}
										break;
								}
							}
						}
						break;

					// TASK VARIABLES.
					// Classification
					case "m_ll2D":
						base.XmlNodeValueToPropertyBool("PropBar2D", PropertyNode);
						if(PropertyNode.Attributes.GetNamedItem("Value").Value == "0")
						{
							PropertyNode.Attributes.GetNamedItem("Value").Value = "1";
						}
						else
						{
							PropertyNode.Attributes.GetNamedItem("Value").Value = "0";
						}
						break;
					// Each single-variable role case looks up the column by name in
					// ActiveData.Columns and adds it to the role. An empty name triggers continue,
					// which here moves the outer foreach on to the next property node and leaves
					// the role unchanged.
					case "m_tChartVars":
						Role Vert = State.Roles["RoleCHART"];
						string VertVarName = PropertyNode.Attributes.GetNamedItem("Value").Value;
						if (VertVarName.Length == 0)
							continue;
						Vert.Variables.Add(ActiveData.Columns[VertVarName]);
						break;
					// The group variable goes to RoleGROUP and follows the same empty-name rule as
					// the chart variable above.
					case "m_tGroupVar":
						Role Group = State.Roles["RoleGROUP"];
						string GroupVarName = PropertyNode.Attributes.GetNamedItem("Value").Value;
						if (GroupVarName.Length == 0)
							continue;
						Group.Variables.Add(ActiveData.Columns[GroupVarName]);
						break;
					// The subgroup variable is placed in RoleSTACK, the role that the stacked
					// chart types use.
					case "m_tSubgroupVar":
						Role SubGroup = State.Roles["RoleSTACK"];
						string SubGroupVarName = PropertyNode.Attributes.GetNamedItem("Value").Value;
						if (SubGroupVarName.Length == 0)
							continue;
						SubGroup.Variables.Add(ActiveData.Columns[SubGroupVarName]);
						break;
					// The sum variable goes to RoleSUM, with the same skip on an empty name.
					case "m_tSumVar":
						Role Sum = State.Roles["RoleSUM"];
						string SumVarName = PropertyNode.Attributes.GetNamedItem("Value").Value;
						if (SumVarName.Length == 0)
							continue;
						Sum.Variables.Add(ActiveData.Columns[SumVarName]);
						break;
					case "m_tByVar":
						// The BY node can name several variables, so a base helper parses it
						// instead of a single-name column lookup.
						base.XmlNodeValueToMultipleRoleVars("RoleBY", PropertyNode);
						break;

					// Appearance
					case "m_lBarWidth":
						// Bar width is copied as an integer through the top-level overload of the
						// helper.
						base.XmlNodeValueToPropertyInt("PropBarWidth", PropertyNode);
						break;
					case "m_lNoAxes":
						base.XmlNodeValueToPropertyBool("PropTicksOff", PropertyNode);
						break;
					// These cases change nothing in State, and the value is dropped.
					case "m_lAxisCurrent":
						break;
					case "m_lVaxisReverse":
						// The reverse-axis flag sits inside PropVerticalAxisGroup and uses the
						// group overload of the helper. The tick-zero and major/minor flags below
						// use top-level properties instead.
						PropertyGroup propVert = State.Properties.GetPropertyGroup("PropVerticalAxisGroup");
						base.XmlNodeValueToPropertyBool(propVert, "PropVerticalReverseAxis", PropertyNode);
						break;
					case "m_lVaxisBegin0":
						base.XmlNodeValueToPropertyBool("PropVerticalTickZero", PropertyNode);
						break;
					case "m_lVaxisAngle":
						break;
					case "m_lVaxisMajorFlag":
						base.XmlNodeValueToPropertyBool("PropVerticalMajorTicks", PropertyNode);
						break;
					case "m_lVaxisMajorTicks":
						PropertyGroup propMajorVert = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						PropertyOptionList listMajorVert = propMajorVert.GetPropertyOptionList("PropVerticalTickOption");
						// Major tick mode codes: 1 gives USE, 2 gives LOG and 3 gives SPECIFY. 0
						// and every other integer give AUTOMATIC.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listMajorVert.Value = listMajorVert.Options["USE"];
								break;
							case 2:
								listMajorVert.Value = listMajorVert.Options["LOG"];
								break;
							case 3:
								listMajorVert.Value = listMajorVert.Options["SPECIFY"];
								break;
							case 0:
							default:
								listMajorVert.Value = listMajorVert.Options["AUTOMATIC"];
								break;
						}
						break;
					case "m_lVaxisMajorTicksNum":
						PropertyGroup propColorVert = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						// Major tick count, colour, minor tick number and minor colour are written
						// into their tick groups rather than as top-level properties.
						base.XmlNodeValueToPropertyInt (propColorVert, "PropVerticalMajorTicksCount", PropertyNode);
						break;
					case "m_lVaxisMajorTicksColor":
						PropertyGroup propVMTC = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						base.XmlNodeValueToPropertyColor (propVMTC, "PropVerticalMajorColor", PropertyNode);
						break;
					case "m_lVaxisMinorFlag":
						base.XmlNodeValueToPropertyBool("PropVerticalMinorTicks", PropertyNode);
						break;
					case "m_lVaxisMinorTicks":
						PropertyGroup propMinVert = State.Properties.GetPropertyGroup("PropVerticalMinorTicksGroup");
						base.XmlNodeValueToPropertyInt(propMinVert, "PropVerticalMinorTicksNumber", PropertyNode);
						break;
					case "m_lVaxisMinorTicksColor":
						PropertyGroup propMinColor = State.Properties.GetPropertyGroup("PropVerticalMinorTicksGroup");
						base.XmlNodeValueToPropertyColor(propMinColor, "PropVerticalMinorColor", PropertyNode);
						break;
					// The colour-name string is dropped, because the colour itself is migrated
					// from m_lVaxisMinorTicksColor.
					case "m_strVaxisMinorTicksColorname":
						break;
					// Values "1" and "2" select the E or PI entry of PropVerticalLogBase. That
					// choice is what the m_lVaxisLogBase case below checks before it writes.
					case "m_lVaxisLog":
						PropertyGroup propLogVal = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						PropertyOptionList listLogVal = propLogVal.GetPropertyOptionList("PropVerticalLogBase");

						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								listLogVal.Value = listLogVal.Options["E"];
								break;
							case "2":
								listLogVal.Value = listLogVal.Options["PI"];
								break;
							default:
								listLogVal.Value = listLogVal.Options[""];
								break;
						}
						break;
					case "m_lVaxisLogBase":
						PropertyGroup propLogBase = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						PropertyOptionList listLogBase = propLogBase.GetPropertyOptionList("PropVerticalLogBase");
						// If m_lVaxisLog already chose E or PI, continue skips this node so it
						// cannot overwrite that choice. This works only when m_lVaxisLog comes
						// before m_lVaxisLogBase; otherwise the later log node decides. Example:
						// log "1" then base "1" keeps E, while log "0" then base "1" ends as
						// LOGBASE2.
						if (listLogBase.Value == listLogBase.Options["E"]
							|| (listLogBase.Value == listLogBase.Options["PI"]))
							continue;
					
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								listLogBase.Value = listLogBase.Options["LOGBASE2"];
								break;
							case "0":
							default:                                
								listLogBase.Value = listLogBase.Options["LOGBASE10"];
								break;
						}
						break;
					case "m_lVaxisLogStyle":
						PropertyGroup propTickLog = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						PropertyOptionList listTickLog = propTickLog.GetPropertyOptionList("PropVerticalLogStyle");
						// 1 gives VALUESPOWER. 0 and every other integer give VALUESBASE.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listTickLog.Value = listTickLog.Options["VALUESPOWER"];
								break;
							case 0:
							default:
								listTickLog.Value = listTickLog.Options["VALUESBASE"];
								break;
						}
						break;
					case "m_lVaxisColor":
						PropertyGroup propColorVertAx = State.Properties.GetPropertyGroup("PropVerticalAxisGroup");
						base.XmlNodeValueToPropertyColor(propColorVertAx, "PropVerticalAxisColor", PropertyNode);
						break;
					case "m_lVaxisWidth":
						PropertyGroup propWidth = State.Properties.GetPropertyGroup("PropVerticalAxisGroup");
						base.XmlNodeValueToPropertyInt(propWidth, "PropVerticalAxisWidth", PropertyNode);
						break;
					case "m_lVaxisStyle":
						PropertyGroup propStyle = State.Properties.GetPropertyGroup("PropVerticalAxisGroup");
						PropertyOptionList listStyle = propStyle.GetPropertyOptionList("PropVerticalAxisStyle");						
						// Legacy line style codes: 0 is NONE, 4 is DASHED, 34 is DOTS and 41 is
						// DOTS_DASHES. Any other integer, for example 1, becomes SOLID. The
						// horizontal and depth axis style cases use the same table.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 0:
								listStyle.Value = listStyle.Options["NONE"];
								break;
							case 4:
								listStyle.Value = listStyle.Options["DASHED"];
								break;
							case 34:
								listStyle.Value = listStyle.Options["DOTS"];
								break;
							case 41:
								listStyle.Value = listStyle.Options["DOTS_DASHES"];
								break;
							default:
								listStyle.Value = listStyle.Options["SOLID"];
								break;
						}
						break;
					// The horizontal-axis cases repeat the vertical ones, writing to the
					// PropHorizontal properties and groups with the same code tables.
					case "m_lHaxisReverse":
						PropertyGroup propHorizReverse = State.Properties.GetPropertyGroup("PropHorizontalAxisGroup");
						base.XmlNodeValueToPropertyBool(propHorizReverse, "PropHorizontalReverseAxis", PropertyNode);
						break;
					case "m_lHaxisBegin0":
						base.XmlNodeValueToPropertyBool("PropHorizontalTickZero", PropertyNode);
						break;
					case "m_lHaxisAngle":
						break;
					case "m_lHaxisMajorFlag":
						base.XmlNodeValueToPropertyBool("PropHorizontalMajorTicks", PropertyNode);
						break;
					case "m_lHaxisMajorTicks":
						PropertyGroup propMajorHoriz = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						PropertyOptionList listMajorHoriz = propMajorHoriz.GetPropertyOptionList("PropHorizontalTickOption");
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listMajorHoriz.Value = listMajorHoriz.Options["USE"];
								break;
							case 2:
								listMajorHoriz.Value = listMajorHoriz.Options["LOG"];
								break;
							case 3:
								listMajorHoriz.Value = listMajorHoriz.Options["SPECIFY"];
								break;
							case 0:
							default:
								listMajorHoriz.Value = listMajorHoriz.Options["AUTOMATIC"];
								break;
						}
						break;
					case "m_lHaxisMajorTicksNum":
						PropertyGroup propColorHorizAx = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						base.XmlNodeValueToPropertyInt (propColorHorizAx, "PropHorizontalMajorTicksCount", PropertyNode);
						break;
					case "m_lHaxisMajorTicksColor":
						PropertyGroup propColorHorizA = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						base.XmlNodeValueToPropertyColor (propColorHorizA, "PropHorizontalMajorColor", PropertyNode);
						break;
					case "m_lHaxisMinorFlag":
						base.XmlNodeValueToPropertyBool("PropHorizontalMinorTicks", PropertyNode);
						break;
					case "m_lHaxisMinorTicks":
						PropertyGroup propMinHoriz = State.Properties.GetPropertyGroup("PropHorizontalMinorTicksGroup");
						base.XmlNodeValueToPropertyInt(propMinHoriz, "PropHorizontalMinorTicksNumber", PropertyNode);
						break;
					case "m_lHaxisMinorTicksColor":
						PropertyGroup propColorHorizMin = State.Properties.GetPropertyGroup("PropHorizontalMinorTicksGroup");
						base.XmlNodeValueToPropertyColor(propColorHorizMin, "PropHorizontalMinorColor", PropertyNode);
						break;
					case "m_strHaxisMinorTicksColorname":
						break;
					case "m_lHaxisLog":
						PropertyGroup propHorizLog = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						PropertyOptionList listHorizLog = propHorizLog.GetPropertyOptionList("PropHorizontalLogBase");

						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								listHorizLog.Value = listHorizLog.Options["E"];
								break;
							case "2":
								listHorizLog.Value = listHorizLog.Options["PI"];
								break;
							default:
								listHorizLog.Value = listHorizLog.Options[""];
								break;
						}
						break;
					// The same order rule as the vertical axis applies: an E or PI chosen by an
					// earlier m_lHaxisLog node survives this node.
					case "m_lHaxisLogBase":
						PropertyGroup propHorizLogBase = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						PropertyOptionList listHorizLogBase = propHorizLogBase.GetPropertyOptionList("PropHorizontalLogBase");
						if (listHorizLogBase.Value == listHorizLogBase.Options["E"]
							|| (listHorizLogBase.Value == listHorizLogBase.Options["PI"]))
							continue;
					
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								listHorizLogBase.Value = listHorizLogBase.Options["LOGBASE2"];
								break;
							case "0":
							default:            
								listHorizLogBase.Value = listHorizLogBase.Options["LOGBASE10"];
								break;
						}
						break;
					case "m_lHaxisLogStyle":
						PropertyGroup propTickHoriz = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						PropertyOptionList listTickHoriz = propTickHoriz.GetPropertyOptionList("PropHorizontalLogStyle");
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listTickHoriz.Value = listTickHoriz.Options["VALUESPOWER"];
								break;
							case 0:
							default:
								listTickHoriz.Value = listTickHoriz.Options["VALUESBASE"];
								break;
						}
						break;
					case "m_lHaxisColor":
						PropertyGroup propColorHorizMajAx = State.Properties.GetPropertyGroup("PropHorizontalAxisGroup");
						base.XmlNodeValueToPropertyColor(propColorHorizMajAx, "PropHorizontalAxisColor", PropertyNode);
						break;
					case "m_lHaxisWidth":
						PropertyGroup propWidthHoriz = State.Properties.GetPropertyGroup("PropHorizontalAxisGroup");
						base.XmlNodeValueToPropertyInt(propWidthHoriz, "PropHorizontalAxisWidth", PropertyNode);
						break;
					case "m_lHaxisStyle":
						PropertyGroup propHorizStyle = State.Properties.GetPropertyGroup("PropHorizontalAxisGroup");
						PropertyOptionList listHorizStyle = propHorizStyle.GetPropertyOptionList("PropHorizontalAxisStyle");
						
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 0:
								listHorizStyle.Value = listHorizStyle.Options["NONE"];
								break;
							case 4:
								listHorizStyle.Value = listHorizStyle.Options["DASHED"];
								break;
							case 34:
								listHorizStyle.Value = listHorizStyle.Options["DOTS"];
								break;
							case 41:
								listHorizStyle.Value = listHorizStyle.Options["DOTS_DASHES"];
								break;
							default:
								listHorizStyle.Value = listHorizStyle.Options["SOLID"];
								break;
						}
						break;
					// Depth-axis reverse, tick, log and angle settings have no target in State and
					// are dropped. For the depth axis, only colour, width, style and label are
					// migrated.
					case "m_lDaxisReverse":
						break;
					case "m_lDaxisBegin0":
						break;
					case "m_lDaxisAngle":
						break;
					case "m_lDaxisMajorFlag":
						break;
					case "m_lDaxisMajorTicks":
						break;
					case "m_lDaxisMajorTicksNum":
						break;
					case "m_lDaxisMajorTicksColor":
						break;
					case "m_strDaxisMajorTicksColorname":
						break;
					case "m_lDaxisMinorFlag":
						break;
					case "m_lDaxisMinorTicks":
						break;
					case "m_lDaxisMinorTicksColor":
						break;
					case "m_strDaxisMinorTicksColorname":
						break;
					case "m_lDaxisLog":
						break;
					case "m_lDaxisLogBase":
						break;
					case "m_lDaxisLogStyle":
						break;
					case "m_lDaxisColor":
						PropertyGroup propColorDepth = State.Properties.GetPropertyGroup("PropDepthAxisGroup");
						base.XmlNodeValueToPropertyColor(propColorDepth, "PropDepthAxisColor", PropertyNode);
						break;
					case "m_lDaxisWidth":
						PropertyGroup propWidthDepth = State.Properties.GetPropertyGroup("PropDepthAxisGroup");
						base.XmlNodeValueToPropertyInt(propWidthDepth, "PropDepthAxisWidth", PropertyNode);
						break;
					case "m_lDaxisStyle":
						PropertyGroup propDepthStyle = State.Properties.GetPropertyGroup("PropDepthAxisGroup");
						PropertyOptionList listDepthStyle = propDepthStyle.GetPropertyOptionList("PropDepthAxisStyle");
						
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 0:
								listDepthStyle.Value = listDepthStyle.Options["NONE"];
								break;
							case 4:
								listDepthStyle.Value = listDepthStyle.Options["DASHED"];
								break;
							case 34:
								listDepthStyle.Value = listDepthStyle.Options["DOTS"];
								break;
							case 41:
								listDepthStyle.Value = listDepthStyle.Options["DOTS_DASHES"];
								break;
							default:
								listDepthStyle.Value = listDepthStyle.Options["SOLID"];
								break;
						}
						break;
					
					// Reference Lines
					case "m_lHrefType":
						// Two booleans are set together. "1" turns both on and "2" turns both off.
						// Any other value turns PropHorizontalSpecifyLineRef on and
						// PropHorizontalRefSpecify off.
						PropertyBool propSetLine = State.Properties.GetPropertyBool("PropHorizontalSpecifyLineRef");
						PropertyGroup propGroup = State.Properties.GetPropertyGroup("PropHorizontalRefLinesGroup");
						PropertyBool propType = propGroup.GetPropertyBool("PropHorizontalRefSpecify");

						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								propSetLine.Value = true;
								propType.Value = true;
								break;
							case "2":
								propSetLine.Value = false;
								propType.Value = false;
								break;
							default:
								propSetLine.Value = true;
								propType.Value = false;
								break;
						}
						break;
					case "m_strHRef":
						// Each m_strHRef node adds its value to the reference-line list. Repeated
						// nodes contribute one item each, in document order.
						PropertyUserItemList propList = State.Properties.GetPropertyUserItemList("PropHorizontalRefValue");
						propList.Items.Add(PropertyNode.Attributes.GetNamedItem("Value").Value);
						break;
					case "m_lHrefStyle":
						PropertyGroup refHoriz = State.Properties.GetPropertyGroup("PropHorizontalRefLinesGroup");
						PropertyOptionList listRef = refHoriz.GetPropertyOptionList("PropHorizontalRefStyle");

						// Reference line style is compared as a string and uses the option key
						// DOTS_DASHED. "0" has no case here, so it ends as SOLID.
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "4":
								listRef.Value = listRef.Options["DASHED"];
								break;
							case "34":
								listRef.Value = listRef.Options["DOTS"];
								break;
							case "41":
								listRef.Value = listRef.Options["DOTS_DASHED"];
								break;
							default:
								listRef.Value = listRef.Options["SOLID"];
								break;
						}
						break;
					case "m_lHrefColor":
						PropertyGroup refColor = State.Properties.GetPropertyGroup("PropHorizontalRefLinesGroup");
						base.XmlNodeValueToPropertyColor(refColor, "PropHorizontalRefColor", PropertyNode);
						break;

					// Legend
					case "m_lShowFrame":
						// Frame drawing and legend visibility are plain top-level booleans.
						base.XmlNodeValueToPropertyBool("PropDrawFrame", PropertyNode);
						break;
					case "m_bLegend":
						base.XmlNodeValueToPropertyBool("PropShowLegend", PropertyNode);
						break;
					case "m_lLegendPos":
						PropertyGroup legendLegend = State.Properties.GetPropertyGroup("PropLegendGroup");
						PropertyOptionList listLegend = legendLegend.GetPropertyOptionList("PropPosition");
						// Position codes 1 to 4, 6 and 7 keep the same option key. "0" is stored
						// as option "8". "5" and any unlisted value become option "5".
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								listLegend.Value = listLegend.Options["1"];
								break;
							case "2":
								listLegend.Value = listLegend.Options["2"];
								break;
							case "3":
								listLegend.Value = listLegend.Options["3"];
								break;
							case "4":
								listLegend.Value = listLegend.Options["4"];
								break;
							case "6":
								listLegend.Value = listLegend.Options["6"];
								break;
							case "7":
								listLegend.Value = listLegend.Options["7"];
								break;
							case "0":
								listLegend.Value = listLegend.Options["8"];
								break;
							default:
								listLegend.Value = listLegend.Options["5"];
								break;
						}
						break;
					case "m_lLegendFrame":
						PropertyGroup legendStyle = State.Properties.GetPropertyGroup("PropLegendGroup");
						PropertyOptionList listStyleFrame = legendStyle.GetPropertyOptionList("PropLegendFrameStyle");
						
						// "1" gives BLOCK and "2" gives SHADOW. Every other value gives LINE.
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								listStyleFrame.Value = listStyleFrame.Options["BLOCK"];
								break;
							case "2":
								listStyleFrame.Value = listStyleFrame.Options["SHADOW"];
								break;
							default:
								listStyleFrame.Value = listStyleFrame.Options["LINE"];
								break;
						}
						break;

					case "m_lLegendLayout":
						PropertyGroup legendLayoutProp = State.Properties.GetPropertyGroup("PropLegendGroup");
						PropertyBool legendFlag = legendLayoutProp.GetPropertyBool("PropSpecifyLegendLayout");
						PropertyBool legendGARRETRAFlag = legendLayoutProp.GetPropertyBool("PropLegendLayout");
						// Resulting PropSpecifyLegendLayout/PropLegendLayout pairs: "0" gives
						// true/true, "1" gives true/false, and any unlisted value gives
						// false/true. "2" sets only PropSpecifyLegendLayout to false and leaves
						// PropLegendLayout as it was.
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "0":
								legendFlag.Value = true;
								legendGARRETRAFlag.Value = true;
								break;
							case "1":
								legendFlag.Value = true;
								legendGARRETRAFlag.Value = false;
								break;
							case "2":
								legendFlag.Value = false;
								break;
							default:
								legendFlag.Value = false;
								legendGARRETRAFlag.Value = true;
								break;
						}
						break;

					case "m_lLegendRows":
						PropertyGroup legendRows = State.Properties.GetPropertyGroup("PropLegendGroup");
						PropertyBool legendFlagRows = legendRows.GetPropertyBool("PropLegendLayout");
						// Rows and columns share PropLegendLayoutNumber. A row count is copied
						// only while PropLegendLayout is true, and a column count only while it is
						// false. This relies on m_lLegendLayout having been handled first. For
						// example, after layout "1" the column node is written and the row node is
						// skipped.
						if(legendFlagRows.Value)
							base.XmlNodeValueToPropertyInt(legendRows, "PropLegendLayoutNumber", PropertyNode);
						break;
					case "m_lLegendColumns":
						PropertyGroup legendCols = State.Properties.GetPropertyGroup("PropLegendGroup");
						PropertyBool legendFlagCols = legendCols.GetPropertyBool("PropLegendLayout");
						if(!legendFlagCols.Value)
							base.XmlNodeValueToPropertyInt(legendCols, "PropLegendLayoutNumber", PropertyNode);
						break;
					case "m_lLegendFrameColor":
						PropertyGroup legendFrame = State.Properties.GetPropertyGroup("PropLegendGroup");
						// The four legend colours go into PropLegendGroup through the group
						// overload of the colour helper.
						base.XmlNodeValueToPropertyColor(legendFrame, "PropLegendFrameColor", PropertyNode);
						break;
					case "m_lLegendBackColor":
						PropertyGroup legendBack = State.Properties.GetPropertyGroup("PropLegendGroup");
						base.XmlNodeValueToPropertyColor(legendBack, "PropLegendBackgroundColor", PropertyNode);
						break;
					case "m_lLegendBlockColor":
						PropertyGroup legendBlock = State.Properties.GetPropertyGroup("PropLegendGroup");
						base.XmlNodeValueToPropertyColor(legendBlock, "PropLegendBlockColor", PropertyNode);
						break;
					case "m_lLegendShadowColor":
						PropertyGroup legendShadow = State.Properties.GetPropertyGroup("PropLegendGroup");
						base.XmlNodeValueToPropertyColor(legendShadow, "PropLegendShadowColor", PropertyNode);
						break;

					// Appearance Tab - Bar color and texture.
					case "m_strTexture":
						// The value is held until m_strTexturePath arrives. If the path node comes
						// first, UpdateTextureState receives the initial empty string instead of
						// this name.
						strTexture = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_strTexturePath":
						// Passes this model, the texture path and the remembered texture name to
						// the texture helper, which updates State itself.
						BarTextureUtility.UpdateTextureState(this, PropertyNode.Attributes.GetNamedItem("Value").Value, strTexture);
						break;
					case "m_lTextureType":
						// The legacy value is inverted in the node before conversion. A stored "1"
						// therefore reaches PropBarColorTexture as "0", and any other stored value
						// reaches it as "1".
						if(PropertyNode.Attributes.GetNamedItem("Value").Value == "1")
						{
							PropertyNode.Attributes.GetNamedItem("Value").Value = "0";
						}
						else
						{
							PropertyNode.Attributes.GetNamedItem("Value").Value = "1";
						}
						base.XmlNodeValueToPropertyBool("PropBarColorTexture", PropertyNode);
						break;
					case "m_lTextureColor":
						base.XmlNodeValueToPropertyColor("PropBarColor", PropertyNode);
						break;
					// Side drawing, XY type, rotation and tilt have no target in State and are
					// dropped.
					case "m_lDrawSides":
						break;
					case "m_lXYType":
						break;
					case "m_lRotate":
						break;
					case "m_lTilt":
						break;

					case "m_strBarShape":
						PropertyOptionList barShape = State.Properties.GetPropertyOptionList("PropBarShape");
						// Shape names are matched as exact, case-sensitive strings. Anything other
						// than the four listed names becomes BLOCK.
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "Cylinder":
								barShape.Value = barShape.Options["CYLINDER"];
								break;
							case "Hexagon":
								barShape.Value = barShape.Options["HEXAGON"];
								break;
							case "Prism":
								barShape.Value = barShape.Options["PRISM"];
								break;
							case "Star":
								barShape.Value = barShape.Options["STAR"];
								break;
							default:
								barShape.Value = barShape.Options["BLOCK"];
								break;
						}
						break;

					case "m_lBarCriteria":
						PropertyGroup propBars = State.Properties.GetPropertyGroup("PropNumberBarsGroup");
						PropertyOptionList listSetFlag = propBars.GetPropertyOptionList("PropNumberBars");
						PropertyBool boolSetFlag = State.Properties.GetPropertyBool("PropSpecifyNumberBars");							
						// PropSpecifyNumberBars is set true first and cleared only by the default
						// branch. 1 (ONEBAR), 2 (ENTERBAR) and 3 (SPECIFYBAR) keep it true. 0 or
						// any other integer selects ONEBAR with the flag false.
						boolSetFlag.Value = true;
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listSetFlag.Value = listSetFlag.Options["ONEBAR"];
								break;
                            case 2:
								listSetFlag.Value = listSetFlag.Options["ENTERBAR"];
								break;
							case 3:
								listSetFlag.Value = listSetFlag.Options["SPECIFYBAR"];
								break;
							default:
								listSetFlag.Value = listSetFlag.Options["ONEBAR"];
								boolSetFlag.Value = false;
								break;
						}
						break;
					case "m_lMissing":
						// Missing-value, skip-zero and percent flags map one-to-one onto top-level
						// booleans.
						base.XmlNodeValueToPropertyBool("PropBarMissingValues", PropertyNode);
						break;
					case "m_lSkipZero":
						base.XmlNodeValueToPropertyBool("PropBarSkipZero", PropertyNode);
						break;
					case "m_lG100":
						base.XmlNodeValueToPropertyBool("PropBarCalcPercent", PropertyNode);
						break;
					case "m_tStatType":
						PropertyOptionList listRound = State.Properties.GetPropertyOptionList("PropBarStatistics");
						// The keywords sum, mean, cfreq, pct and cpct map to named statistics. Any
						// other string, for example freq, gives FREQUENCY.
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "sum":
								listRound.Value = listRound.Options["SUM"];
								break;
							case "mean":
								listRound.Value = listRound.Options["MEAN"];
								break;
							case "cfreq":
								listRound.Value = listRound.Options["CUMULATIVEFREQUENCY"];
								break;
							case "pct":
								listRound.Value = listRound.Options["PERCENTAGE"];
								break;
							case "cpct":
								listRound.Value = listRound.Options["CUMULATIVEPERCENTAGE"];
								break;
							default:
								listRound.Value = listRound.Options["FREQUENCY"];
								break;
						}
						break;
					case "m_lDisplayStatX":
						base.XmlNodeValueToPropertyBool("PropBarAdditionalStats", PropertyNode);
						break;
					case "m_strDisplayStatTypeX":
						PropertyOptionList listAddStat = State.Properties.GetPropertyOptionList("PropAddStats");							
						// The additional statistic has a different default from the main one: freq
						// has its own case, and anything unlisted, including pct, becomes
						// PERCENTAGE.
						switch (PropertyNode.Attributes.GetNamedItem("Value").Value)
						{
							case "sum":
								listAddStat.Value = listAddStat.Options["SUM"];
								break;
							case "mean":
								listAddStat.Value = listAddStat.Options["MEAN"];
								break;
							case "freq":
								listAddStat.Value = listAddStat.Options["FREQUENCY"];
								break;
							case "cfreq":
								listAddStat.Value = listAddStat.Options["CUMULATIVEFREQUENCY"];
								break;
							case "cpct":
								listAddStat.Value = listAddStat.Options["CUMULATIVEPERCENTAGE"];
								break;
							default:
								listAddStat.Value = listAddStat.Options["PERCENTAGE"];
								break;
						}
						break;
					case "m_lBarOrder":
						PropertyOptionList listOrder = State.Properties.GetPropertyOptionList("PropBarOrder");
						// 1 gives ASCENDING and 2 gives DESCENDING. Every other integer gives
						// AUTOMATIC.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listOrder.Value = listOrder.Options["ASCENDING"];
								break;
							case 2:
								listOrder.Value = listOrder.Options["DESCENDING"];
								break;
							default:
								listOrder.Value = listOrder.Options["AUTOMATIC"];
								break;
						}
						break;
					case "m_lBarLevels":
						PropertyGroup propBarsNum = State.Properties.GetPropertyGroup("PropNumberBarsGroup");
						// The bar count is written inside PropNumberBarsGroup, next to the list
						// that m_strMidpoints fills.
						base.XmlNodeValueToPropertyInt(propBarsNum, "PropNumberOfBars", PropertyNode);
						break;
					case "m_lBarWidthSpace":
						PropertyOptionList listBarSize = State.Properties.GetPropertyOptionList("PropBarSize");
						// 1 gives WIDTH and 2 gives SPACE. Every other integer gives AUTOMATIC.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listBarSize.Value = listBarSize.Options["WIDTH"];
								break;
							case 2:
								listBarSize.Value = listBarSize.Options["SPACE"];
								break;
							default:
								listBarSize.Value = listBarSize.Options["AUTOMATIC"];
								break;
						}
						break;
					case "m_lOutlineColor":
						base.XmlNodeValueToPropertyColor("PropBarOutlineColor", PropertyNode);
						break;
					case "m_lBarSpace":
						base.XmlNodeValueToPropertyInt("PropBarSpace", PropertyNode);
						break;
					case "m_lErrorBarsType":
						PropertyOptionList listErrorType = State.Properties.GetPropertyOptionList("PropErrorBarType");					
						// 1 gives BOTH and 2 gives TOP. Every other integer gives BARS.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								listErrorType.Value = listErrorType.Options["BOTH"];
								break;
							case 2:						
								listErrorType.Value = listErrorType.Options["TOP"];
								break;
							default:
								listErrorType.Value = listErrorType.Options["BARS"];
								break;
						}
						break;
					case "m_lErrorBarsCLM":
						base.XmlNodeValueToPropertyInt("PropErrorBarCLM", PropertyNode);
						break;
					case "m_lErrorBarsColor":
						base.XmlNodeValueToPropertyColor("PropErrorBarColor", PropertyNode);
						break;
					case "m_lErrorBarsFlag":
						base.XmlNodeValueToPropertyBool("PropErrorBars", PropertyNode);
						break;
					case "m_strMidpoints":
						PropertyGroup propAdd = State.Properties.GetPropertyGroup("PropNumberBarsGroup");
						PropertyUserItemList lstAdd = propAdd.GetPropertyUserItemList("PropBarsValue");
						// Each midpoint node adds one value to PropBarsValue, so the list holds
						// every midpoint in document order.
						lstAdd.Items.Add(PropertyNode.Attributes.GetNamedItem("Value").Value);
						break;

					case "m_lScheme":
						PropertyOptionList schemeType = State.Properties.GetPropertyOptionList("PropBarScheme");						
						// Scheme integers 1 to 21 map in order to the named schemes; for example,
						// 7 is GREYSCALE and 17 is BRICKSM. 0 and any value outside 1 to 21 give
						// DEFAULT.
						switch (System.Convert.ToInt32(PropertyNode.Attributes.GetNamedItem("Value").Value))
						{
							case 1:
								schemeType.Value = schemeType.Options["SPRING"];
								break;
							case 2:
								schemeType.Value = schemeType.Options["FALL"];
								break;
							case 3:
								schemeType.Value = schemeType.Options["SOUTHWEST"];
								break;
							case 4:
								schemeType.Value = schemeType.Options["BEACH"];
								break;
							case 5:
								schemeType.Value = schemeType.Options["MIAMI99"];
								break;
							case 6:
								schemeType.Value = schemeType.Options["BRIGHT"];
								break;
							case 7:
								schemeType.Value = schemeType.Options["GREYSCALE"];
								break;
							case 8:
								schemeType.Value = schemeType.Options["COMMERCE"];
								break;
							case 9:
								schemeType.Value = schemeType.Options["FINANCE"];
								break;
							case 10:
								schemeType.Value = schemeType.Options["INDUSTRY"];
								break;
							case 11:
								schemeType.Value = schemeType.Options["INTERNATIONAL"];
								break;
							case 12:
								schemeType.Value = schemeType.Options["BRICK"];
								break;
							case 13:
								schemeType.Value = schemeType.Options["GRANITE"];
								break;
							case 14:
								schemeType.Value = schemeType.Options["MEDICAL"];
								break;
							case 15:
								schemeType.Value = schemeType.Options["LEATHER"];
								break;
							case 16:
								schemeType.Value = schemeType.Options["COFFEE"];
								break;
							case 17:
								schemeType.Value = schemeType.Options["BRICKSM"];
								break;
							case 18:
								schemeType.Value = schemeType.Options["GRANITESM"];
								break;
							case 19:
								schemeType.Value = schemeType.Options["MEDICALSM"];
								break;
							case 20:
								schemeType.Value = schemeType.Options["LEATHERSM"];
								break;
							case 21:
								schemeType.Value = schemeType.Options["COFFEESM"];
								break;
							default:
								schemeType.Value = schemeType.Options["DEFAULT"];
								break;
						}
						break;

					case "m_strVTick":
						PropertyGroup propListVert = State.Properties.GetPropertyGroup("PropVerticalMajorTicksGroup");
						PropertyUserItemList lstVert = propListVert.GetPropertyUserItemList("PropVerticalSpecifyValue");
						// Each tick value node adds one value to the specified major-tick list of
						// its own axis group.
						lstVert.Items.Add(PropertyNode.Attributes.GetNamedItem("Value").Value);
						break;
					case "m_strHTick":
						PropertyGroup propListHoriz = State.Properties.GetPropertyGroup("PropHorizontalMajorTicksGroup");
						PropertyUserItemList lstHoriz = propListHoriz.GetPropertyUserItemList("PropHorizontalSpecifyValue");
						lstHoriz.Items.Add(PropertyNode.Attributes.GetNamedItem("Value").Value);
						break;

					case "m_lChartAreaBackColor":
						// Chart-area colours and custom width and height are top-level properties.
						// m_lSpecifyChartSize, near the end of the switch, sets PropCustomChart.
						base.XmlNodeValueToPropertyColor("PropBackgroundColor", PropertyNode);
						break;
					case "m_lChartAreaFrameColor":
						base.XmlNodeValueToPropertyColor("PropFrameColor", PropertyNode);
						break;
					case "m_lChartAreaWidth":
						base.XmlNodeValueToPropertyInt("PropCustomWidth", PropertyNode);
						break;
					case "m_lChartAreaHeight":
						base.XmlNodeValueToPropertyInt("PropCustomHeight", PropertyNode);
						break;

					// TITLES, FOOTNOTES, & LABELS
					case "m_strTitleUserLabel":
						TitleSection graphTitle = State.Titles["TitleGraph"];
						// The user title text is stored as it is. Whether it is shown depends on
						// UseDefault, which the mode node sets.
						graphTitle.UserLines =PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lTitleLabelMode":
						TitleSection graphTitleDef = State.Titles["TitleGraph"];
						// UseDefault is true only for the exact string "0". Any other mode value
						// selects the user lines from m_strTitleUserLabel.
						graphTitleDef.UseDefault = PropertyNode.Attributes.GetNamedItem("Value").Value == "0";
						break;
					case "m_strFootUserLabel":
						TitleSection graphFoot = State.Titles["Footnote"];
						graphFoot.UserLines = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lFootLabelMode":
						TitleSection graphFootDef = State.Titles["Footnote"];
						// The footnote follows the same rule as the title, with "0" meaning the
						// default text.
						graphFootDef.UseDefault = PropertyNode.Attributes.GetNamedItem("Value").Value == "0";
						break;
					case "m_strLegendAutoLabelRTF":
						// The legend's auto-label RTF is held in strResolutionID until the
						// matching LabelMode node.
						strResolutionID = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_strLegendUserLabelRTF":
						// The legend's user-label RTF is held in strNameSpace until the matching
						// LabelMode node.
						strNameSpace = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lLegendLabelMode":
						PropertyGroup propLGroup = State.Properties.GetPropertyGroup("PropLegendGroup");
						// Mode "0" stores the auto RTF, and any other mode stores the user RTF. If
						// the matching text node has not been seen yet, the variable still holds
						// the empty string left by the start of the method or by the previous
						// label case.
						if (PropertyNode.Attributes.GetNamedItem("Value").Value == "0")
						{
							base.XmlNodeValueToPropertyRich(propLGroup, "PropLegendLabel", strResolutionID, PropertyRichLabel.LabelTypes.RTF);
						}
						else
						{
							base.XmlNodeValueToPropertyRich(propLGroup, "PropLegendLabel", strNameSpace, PropertyRichLabel.LabelTypes.RTF);
						}
						// Clearing both variables after each label stops one section's RTF from
						// being picked up by a later section's mode node.
						strResolutionID = strNameSpace = "";
						break;
					case "m_strVaxisAutoLabelRTF":
						strResolutionID = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_strVaxisUserLabelRTF":
						strNameSpace = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lVaxisLabelMode":
						PropertyGroup propVGroup = State.Properties.GetPropertyGroup("PropVerticalAxisGroup");
						// The vertical-axis label uses the same auto/user selection and reset as
						// the legend, writing into PropVerticalAxisGroup.
						if (PropertyNode.Attributes.GetNamedItem("Value").Value == "0")
						{
							base.XmlNodeValueToPropertyRich(propVGroup, "PropVerticalAxis", strResolutionID, PropertyRichLabel.LabelTypes.RTF);
						}
						else
						{
							base.XmlNodeValueToPropertyRich(propVGroup, "PropVerticalAxis", strNameSpace, PropertyRichLabel.LabelTypes.RTF);
						}
						strResolutionID = strNameSpace = "";
						break;
					case "m_strHaxisAutoLabelRTF":
						strResolutionID = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_strHaxisUserLabelRTF":
						strNameSpace = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lHaxisLabelMode":
						PropertyGroup propHGroup = State.Properties.GetPropertyGroup("PropHorizontalAxisGroup");
						// The horizontal-axis label uses the same selection, writing into
						// PropHorizontalAxisGroup.
						if (PropertyNode.Attributes.GetNamedItem("Value").Value == "0")
						{
							base.XmlNodeValueToPropertyRich(propHGroup, "PropHorizontalAxis", 
								strResolutionID, PropertyRichLabel.LabelTypes.RTF);
						}
						else
						{
							base.XmlNodeValueToPropertyRich(propHGroup, "PropHorizontalAxis", strNameSpace, PropertyRichLabel.LabelTypes.RTF);
						}
						strResolutionID = strNameSpace = "";
						break;
					case "m_strDaxisAutoLabelRTF":
						strResolutionID = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_strDaxisUserLabelRTF":
						strNameSpace = PropertyNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lDaxisLabelMode":
						PropertyGroup propDGroup = State.Properties.GetPropertyGroup("PropDepthAxisGroup");
						// The depth-axis label uses the same selection, writing into
						// PropDepthAxisGroup, although the other depth tick settings above are
						// dropped.
						if (PropertyNode.Attributes.GetNamedItem("Value").Value == "0")
						{
							base.XmlNodeValueToPropertyRich(propDGroup, "PropDepthAxis", 
								strResolutionID, PropertyRichLabel.LabelTypes.RTF);
						}
						else
						{
							base.XmlNodeValueToPropertyRich(propDGroup, "PropDepthAxis", strNameSpace, PropertyRichLabel.LabelTypes.RTF);
						}
						strResolutionID = strNameSpace = "";
						break;

					// OVERRIDES
					case "m_lSpecifyChartSize":
						// Sets whether the custom width and height copied above are used.
						base.XmlNodeValueToPropertyBool("PropCustomChart", PropertyNode);
						break;
				}
			}
			// Reached only for the codes let through by the chart-type switch. XML3 becomes the
			// serialized State after every node has been applied, and GUID3 keeps its incoming
			// value.
			XML3 = base.XmlState;
		}	
	}
}
