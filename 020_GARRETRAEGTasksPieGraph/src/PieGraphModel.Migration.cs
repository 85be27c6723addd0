/*
 * Converts a Pre-3.0 pie graph task state, given as XML text, into the model's current task state,
 * and returns that state as XML. ProcessPre3TaskStateXML parses the text and walks the children of
 * the document's first node once. It switches on each element's name and writes the element's
 * Value attribute into State, which covers roles, properties, titles, custom code and the scheme
 * code. Most elements are handled on their own, but some cases read values left by earlier ones:
 * the pie layout flag, the legend layout bool and the saved legend label texts. So the order of
 * elements in the old XML can change the result. The returned XML is read from XmlState only after
 * every element has been applied.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Xml;

using GARRETRA.Shared;
using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Controls;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;

using GARRETRA.EG.Tasks.BaseGraph;

namespace GARRETRA.EG.Tasks.PieGraph {
	public partial class PieGraphModel : BaseGraphModel {
		#region Pre-3.0 State Support

		/// <summary>
		/// ProcessPre3TaskStateXML(String, ref String, out String) - maps Pre-3.0 State XML to 3.1 (current) State.
		/// </summary>
		/// <param name="XMLPre3">Pre-3.0 State xml.</param>
		/// <param name="GUID3">Version 3.0 Global Unique Identifier that belongs to this State.</param>
		/// <param name="XML3">3.1 equivalent of State xml.</param>

		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3) {
			// declare string constants for Pre-3.0 member names
			const string cstrCustomCodePiece0XmlID		= "m_aryCodePieces";
			// Member names inside each m_mapCodeStatements entry: m_lResID picks the code area,
			// and each piece element holds its code in m_lstrCode and a label in m_strLabel.
			const string cstrCustomCodePieceResXmlID	= "m_lResID";
			const string cstrCustomCodePieceLstrXmlID	= "m_lstrCode";
			const string cstrCustomCodePieceLabelXmlID	= "m_strLabel";
			// ResIDs are compared as strings with the m_lResID value. 8767, 8768 and 28035 are
			// mapped to custom code areas below, while 8770 and 8783 to 8786 are accepted and
			// dropped.
			const string cstrCustomCodeProcBeginXmlID	= "8767";
			// Piece element names: the _0 piece goes to the first area of each pair and the _1
			// piece to the second. A piece with any other name is skipped without error.
			const string cstrCustomCodeProcBodyXmlID	= "m_aryCodePieces_0";
			const string cstrCustomCodeProcBody1XmlID	= "m_aryCodePieces_1";
			const string cstrCustomCodeProcEndXmlID		= "8768";
			const string cstrCustomCodeAdditionalXmlID	= "8770";
			const string cstrCustomCodeFrameworkXmlID	= "28035";
			const string cstrCustomCodeProcExtraXmlID	= "8783";
			const string cstrCustomCodeOptionsAfterXmlID= "8784";
			const string cstrCustomCodeAfterTaskXmlID	= "8785";
			const string cstrCustomCodeGPROutputX3DXmlID= "8786";
			const string cstrPropertyDMServerXmlID		= "m_strDMServer";
			const string cstrPropertyValueValueXmlID	= "Value";

			// Legend position codes from the old state. "5" has no constant because the default
			// branch below handles it.
			const string PropertyLegendGroup			= "PropLegendGroup";
			const string PropertyLegendPosition			= "PropPosition";
			const string cstrLayoutLeft					= "1";
			const string cstrLayoutLeftBottom			= "2";
			const string cstrLayoutBottom				= "3";
			const string cstrLayoutBottomRight			= "4";
			const string cstrLayoutRight				= "6";
			const string cstrLayoutTopRight				= "7";
			const string PropertyLegendFrameStyle		= "PropLegendFrameStyle";
			const string cstrLayoutNone					= "0";
			const string cstrStyleCornerBoxes			= "1";
			const string cstrStyleShadow				= "2";

			// Legend layout codes from the old state and the property names they are written to.
			const string chckSpecifyLayoutXmlID			= "PropSpecifyLegendLayout";
			const string chckAropsXmlID					= "PropLegendLayout";
			const string cstrAutomatic					= "0";
			const string cstrLayoutColumns				= "1";
			const string cstrLayoutRows					= "2";
			const string cstrUserDefN					= "PropLegendLayoutNumber";

			// Option keys of the PropPieType list that m_lChartType selects from.
			const string cstrPropertyString_PIETYPE_SIMPLE	= "SIMPLE";
			const string cstrPropertyString_PIETYPE_GROUP	= "GROUP";
			const string cstrPropertyString_PIETYPE_STACKED	= "STACKED";
			const string cstrPropertyString_PIETYPE_GRPSTK	= "GRPSTK";
			const string chckSpecifyNumberOfPartsXmlID	= "PropSpecifyNumberParts";
			const string PropertyNumberOfParts			= "PropNumberParts";
			const string PropertyNumberOfPartsGroup		= "PropNumberPartsGroup";
			const string spinnerNumberOfPartsValue		= "PropNumberOfParts";

			// Slice label option keys, used for all three lists: slice name, percentage and
			// statistic.
			const string cstrIdName						= "PropSliceName";
			const string cstrIDNSLICE					= "NOSLICE";
			const string cstrIDONSLICE					= "ONSLICE";
			const string cstrIDOUTSIDE					= "OUTSIDE";
			const string cstrIDARROWSLICE				= "ARROWSLICE";
			const string cstrIdPercent					= "PropSlicePercentage";
			const string cstrIdStat						= "PropSliceStatVal";
			const string PropertyGroupedLayoutBool		= "PropGroupedLayout";
			const string PropertyPartsValue				= "PropPartsValue";
			const string PropertyGroupNumberPartsValues	= "PropNumberPartsGroup";

			// Option keys of the PropScheme list, picked by the old numeric scheme index.
			const string PropertyListScheme				= "PropScheme";
			const string cstrPropertyListTypeDEFAULT	= "DEFAULT";
			const string cstrPropertyListTypeSPRING		= "SPRING";
			const string cstrPropertyListTypeFALL		= "FALL";
			const string cstrPropertyListTypeSOUTHWEST	= "SOUTHWEST";
			const string cstrPropertyListTypeBEACH		= "BEACH";
			const string cstrPropertyListTypeMIAMI99	= "MIAMI99";
			const string cstrPropertyListTypeBRIGHT		= "BRIGHT";
			const string cstrPropertyListTypeGREYSCALE	= "GREYSCALE";
			const string cstrPropertyListTypeCOMMERCE	= "COMMERCE";
			const string cstrPropertyListTypeFINANCE	= "FINANCE";
			const string cstrPropertyListTypeINDUSTRY	= "INDUSTRY";
			const string cstrPropertyListTypeINTERNATIONAL	= "INTERNATIONAL";
			const string cstrPropertyListTypeBRICK		= "BRICK";
			const string cstrPropertyListTypeGRANITE	= "GRANITE";
			const string cstrPropertyListTypeMEDICAL	= "MEDICAL";
			const string cstrPropertyListTypeLEATHER	= "LEATHER";
			const string cstrPropertyListTypeCOFFEE		= "COFFEE";
			const string cstrPropertyListTypeBRICKSM	= "BRICKSM";
			const string cstrPropertyListTypeGRANITESM	= "GRANITESM";
			const string cstrPropertyListTypeMEDICALSM	= "MEDICALSM";
			const string cstrPropertyListTypeLEATRHERSM	= "LEATHERSM";
			const string cstrPropertyListTypeCOFFEESM	= "COFFEESM";

			const string PropertyLegendLabelText		= "PropLegendLabel";

			// Legend label texts are held here until m_lLegendLabelMode is seen, because the mode
			// decides which text is stored. Both start empty, so a mode element with no text
			// before it stores an empty label.
			string strPreFontName = "";
			string strPreFontRTFName = "";
			// Set by m_lPieLayout and read by m_lPieAcross and m_lPieDown. If the layout element
			// is absent or comes later, this stays false and only the m_lPieDown value is applied.
			bool bPieAcross = false;
			// Both base calls run before anything below touches State or ActiveData.
			base.EnablePre3TaskMigration();
			base.Connect(null);
			XmlDocument XMLPre3Doc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities named in the old
			// text.
			XMLPre3Doc.XmlResolver = null;
			// Malformed text throws an XmlException here, after the base calls but before any
			// element has been applied to State.
			XMLPre3Doc.LoadXml(XMLPre3);
			foreach (XmlNode childNode in XMLPre3Doc.FirstChild.ChildNodes)
			{
				switch (childNode.Name)
				{
					case cstrPropertyDMServerXmlID:
						string strDMServer = childNode.Attributes.GetNamedItem(cstrPropertyValueValueXmlID).Value;
						break;
				}
			}
			// Single pass over the old members in document order. Element names with no case fall
			// to the default branch and are ignored.
			foreach (XmlNode node in XMLPre3Doc.FirstChild.ChildNodes) 
			{			
				switch (node.Name) 
				{		
					// Task variable labels and formats are each handed whole to a helper.
					case "m_mapTaskVarLabels":
						XmlNodeToTaskVarLabel(node);
						break;
					case "m_mapTaskVarFormats":
						XmlNodeToTaskVarFormat(node);
						break;
					// Each statement carries one ResID and a list of code pieces. Together they
					// decide which custom code area receives each piece.
					case "m_mapCodeStatements":
						foreach (XmlNode Statement in node.ChildNodes)
						{
							// Reset for every statement, so a ResID never carries over. If
							// m_lResID is missing or comes after m_aryCodePieces, the pieces are
							// matched against an empty string and the default branch throws.
							string strResID = string.Empty;												
							foreach (XmlNode member in Statement.ChildNodes) 
							{
								switch (member.Name) 
								{
									case cstrCustomCodePieceResXmlID:
										strResID = member.Attributes.GetNamedItem(cstrPropertyValueValueXmlID).Value;
										break;
									case cstrCustomCodePiece0XmlID:
										foreach (XmlNode piece in member.ChildNodes)
										{
											// Reset for every piece. The code is written only when
											// the m_strLabel element is reached, so m_lstrCode
											// must come before it; otherwise an empty string is
											// stored.
											string strCode = string.Empty;
											foreach (XmlNode lstrMember in piece.ChildNodes) 
											{
												switch (lstrMember.Name) 
												{
													case cstrCustomCodePieceLstrXmlID: //"m_lstrCode"
														strCode = lstrMember.Attributes.GetNamedItem(cstrPropertyValueValueXmlID).Value;
														break;
													case cstrCustomCodePieceLabelXmlID: //"m_strLabel"
														// Determine code area for each piece of code, and map pieces to new custom
														// code areas
														switch (strResID) 
														{
															// Example: a statement with m_lResID "8768" and a
															// piece named m_aryCodePieces_1 holding text T sets
															// InGraphOptions to T.
															case cstrCustomCodeProcBeginXmlID: // 8767
																switch (piece.Name)
																{
																	case cstrCustomCodeProcBodyXmlID:
																		State.CustomCode["BeforeGraphProc"].UserCode = strCode;
																		break;
																	case cstrCustomCodeProcBody1XmlID:
																		State.CustomCode["InGraphProc"].UserCode = strCode;
																		break;
																}
																break;
															case cstrCustomCodeProcEndXmlID: // 8768
																switch (piece.Name)
																{
																	case cstrCustomCodeProcBodyXmlID:
																		State.CustomCode["BeforeGraphOptions"].UserCode = strCode;
																		break;
																	case cstrCustomCodeProcBody1XmlID:
																		State.CustomCode["InGraphOptions"].UserCode = strCode;
																		break;
																}
																break;
															case cstrCustomCodeFrameworkXmlID: // 28035
																switch (piece.Name)
																{
																	case cstrCustomCodeProcBodyXmlID:
																		State.CustomCode["Framework_BeforeTaskCode"].UserCode = strCode;
																		break;
																	case cstrCustomCodeProcBody1XmlID:
																		State.CustomCode["Framework_AfterTaskCode"].UserCode = strCode;
																		break;
																}
																break;
																// the following ResIDs are not handled, but also are supported in Pre-3.0
																// State xml, so they are ignored
															case cstrCustomCodeAdditionalXmlID: //8770
															case cstrCustomCodeProcExtraXmlID: //8783
															case cstrCustomCodeOptionsAfterXmlID: //8784
															case cstrCustomCodeAfterTaskXmlID://8785
															case cstrCustomCodeGPROutputX3DXmlID://8786
																break;
															// Any other ResID stops the whole migration with
															// this exception. Values already written to State by
															// earlier elements stay in place.
															default:
																throw new Exception("Unhandled custom code piece (ResID=" + 
																	strResID + ")");
														}
														break;
													default:
														break;
												}
											}
										}
										break;
									default:
										break;
								}
							}
						}
						break;
					// Example: Value "1" is written to Prop2D, then flipped to "0" in the loaded
					// document, and that "0" is written to PropDimension. The flip changes only
					// the local parsed copy of the old XML.
					case "m_ll2D":
						// the 2D flag and the dimension flag use opposite values
						XmlNodeValueToPropertyBool("Prop2D", node);
						// GetNamedItem returns null when the attribute is missing, so a node
						// without Value throws a NullReferenceException here and in the other
						// cases.
						if (node.Attributes.GetNamedItem("Value").Value == "0")
							node.Attributes.GetNamedItem("Value").Value = "1";
						else
							node.Attributes.GetNamedItem("Value").Value = "0";
						XmlNodeValueToPropertyBool("PropDimension", node);
						break;
					// Each single-variable role gets the named column only when the value is
					// non-empty. An empty value leaves the role unchanged.
					case "m_tChartVars":
						Role roleCHART = State.Roles["RoleCHART"];
						string strCHARTTextValue = node.Attributes.GetNamedItem("Value").Value;
						if (strCHARTTextValue.Length > 0)
							roleCHART.Variables.Add(ActiveData.Columns[strCHARTTextValue]);
						break;
					case "m_tGroupVar":
						Role roleGROUP = State.Roles["RoleGROUP"];
						string strGROUPTextValue = node.Attributes.GetNamedItem("Value").Value;
						if (strGROUPTextValue.Length > 0)
							roleGROUP.Variables.Add(ActiveData.Columns[strGROUPTextValue]);
						break;
					case "m_tSubgroupVar":
						Role roleSTACK = State.Roles["RoleSTACK"];
						string strSTACKTextValue = node.Attributes.GetNamedItem("Value").Value;
						if (strSTACKTextValue.Length > 0)
							roleSTACK.Variables.Add(ActiveData.Columns[strSTACKTextValue]);
						break;
					case "m_tSumVar":
						Role roleANALYSIS = State.Roles["RoleSUM"];
						string strANALYSISTextValue = node.Attributes.GetNamedItem("Value").Value;
						if (strANALYSISTextValue.Length > 0)
							roleANALYSIS.Variables.Add(ActiveData.Columns[strANALYSISTextValue]);
						break;
					// The BY value may name several variables, so a helper splits it into the
					// RoleBY role.
					case "m_tByVar":
						XmlNodeValueToMultipleRoleVars("RoleBY", node);
						break;

					case "m_lShowFrame":
						XmlNodeValueToPropertyBool("PropDrawFrame", node);
						break;
					case "m_bLegend":
						XmlNodeValueToPropertyBool("PropShowLegend", node);
						break;
					// Codes 1, 2, 3, 4, 6 and 7 keep the same option key and "0" becomes option
					// "8". Everything else, including "5", falls to option "5"; for example, "9"
					// selects "5".
					case "m_lLegendPos":
						PropertyGroup pgrpLegend196 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						PropertyOptionList listPosition = pgrpLegend196.GetPropertyOptionList(PropertyLegendPosition);
					
						switch(node.Attributes.GetNamedItem("Value").Value) 
						{
							case cstrLayoutLeft:		// "1":
								listPosition.Value = listPosition.Options["1"];
								break;
							case cstrLayoutLeftBottom:	// "2":
								listPosition.Value = listPosition.Options["2"];
								break;
							case cstrLayoutBottom:		// "3":
								listPosition.Value = listPosition.Options["3"];
								break;
							case cstrLayoutBottomRight:	// "4":
								listPosition.Value = listPosition.Options["4"];
								break;
							case cstrLayoutRight:		// "6":
								listPosition.Value = listPosition.Options["6"];
								break;
							case cstrLayoutTopRight:	// "7":
								listPosition.Value = listPosition.Options["7"];
								break;
							case cstrLayoutNone:		// "0":
								listPosition.Value = listPosition.Options["8"];
								break;
							default:					// "5" and any other value
								listPosition.Value = listPosition.Options["5"];
								break;
						}
						break;		
					// "1" selects BLOCK and "2" selects SHADOW. "0" or any other value falls back
					// to LINE.
					case "m_lLegendFrame":
						PropertyGroup pgrpLegend197 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						PropertyOptionList olFrameStyle = pgrpLegend197.GetPropertyOptionList(PropertyLegendFrameStyle);
						switch(node.Attributes.GetNamedItem("Value").Value) 
						{
							case cstrStyleCornerBoxes:		// "1":
								olFrameStyle.Value = olFrameStyle.Options["BLOCK"];
								break;
							case cstrStyleShadow:			// "2":
								olFrameStyle.Value = olFrameStyle.Options["SHADOW"];
								break;
							default:						// "0" and any other value
								olFrameStyle.Value = olFrameStyle.Options["LINE"];
								break;
						}
						break;	
					// "0" sets both bools true and "1" sets SpecifyLegendLayout true and
					// PropLegendLayout false. "2" clears SpecifyLegendLayout and leaves
					// PropLegendLayout as it was. Any other value clears SpecifyLegendLayout and
					// sets PropLegendLayout true.
					case "m_lLegendLayout":
						PropertyGroup pgrpLegend200 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						PropertyBool pbSpecifyLegendLayout200 = pgrpLegend200.GetPropertyBool(chckSpecifyLayoutXmlID);
						PropertyBool pbAutomatic200 = pgrpLegend200.GetPropertyBool(chckAropsXmlID);
						// cstrAutomatic =  "0", Columns = "1",   Rows = "2";
						switch(node.Attributes.GetNamedItem("Value").Value) 
						{
							case cstrAutomatic :		// "0":
								pbSpecifyLegendLayout200.Value = true;
								pbAutomatic200.Value = true;
								break;
							case cstrLayoutColumns :	// "1":
								pbSpecifyLegendLayout200.Value = true;
								pbAutomatic200.Value = false;
								break;
							case cstrLayoutRows:		// "2":
								pbSpecifyLegendLayout200.Value = false;
								break;
							default:
								pbSpecifyLegendLayout200.Value = false;
								pbAutomatic200.Value = true;
								break;
						}
						break;
					// Rows and columns share PropLegendLayoutNumber, and PropLegendLayout at the
					// time the element is read decides which one is kept. When it is true only the
					// rows value is stored, and when false only the columns value. That is why
					// m_lLegendLayout must come first for the choice to follow the old layout.
					case "m_lLegendRows":
						PropertyGroup pgrpLegend202 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						PropertyBool pbAutomatic202 = pgrpLegend202.GetPropertyBool(chckAropsXmlID);
						if (pbAutomatic202.Value == true)
							XmlNodeValueToPropertyInt(pgrpLegend202, cstrUserDefN, node);					
						break;
					case "m_lLegendColumns":
						PropertyGroup pgrpLegend203 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						PropertyBool pbAutomatic203 = pgrpLegend203.GetPropertyBool(chckAropsXmlID);
						if (pbAutomatic203.Value == false)
							XmlNodeValueToPropertyInt(pgrpLegend203, cstrUserDefN, node);
						break;
					// The four legend colors are copied as they stand into the legend property
					// group.
					case "m_lLegendFrameColor":
						PropertyGroup pgrpLegend204 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						XmlNodeValueToPropertyColor(pgrpLegend204, "PropLegendFrameColor", node);
						break;
					case "m_lLegendBackColor":
						PropertyGroup pgrpLegend206 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						XmlNodeValueToPropertyColor(pgrpLegend206, "PropLegendBackgroundColor", node);
						break;
					case "m_lLegendBlockColor":
						PropertyGroup pgrpLegend208 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						XmlNodeValueToPropertyColor(pgrpLegend208, "PropLegendBlockColor", node);
						break;
					case "m_lLegendShadowColor":
						PropertyGroup pgrpLegend210 = State.Properties.GetPropertyGroup(PropertyLegendGroup);
						XmlNodeValueToPropertyColor(pgrpLegend210, "PropLegendShadowColor", node);
						break;				
					// Convert.ToInt32 throws FormatException for a non-numeric Value. Any number
					// other than the three listed selects SIMPLE.
					case "m_lChartType":
						PropertyOptionList listPieType = State.Properties.GetPropertyOptionList("PropPieType");
						switch (System.Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value)) 
						{
							case 25410: // 'GROUP'
								listPieType.Value = listPieType.Options[cstrPropertyString_PIETYPE_GROUP];
								break;
							case 25420: // 'STACKED'
								listPieType.Value = listPieType.Options[cstrPropertyString_PIETYPE_STACKED];
								break;
							case 25430: // 'GROUPED SLICES'
								listPieType.Value = listPieType.Options[cstrPropertyString_PIETYPE_GRPSTK];
								break;
							default: // GARRETRA_REGULAR
								listPieType.Value = listPieType.Options[cstrPropertyString_PIETYPE_SIMPLE];
								break;
						}
						break;
					// The checkbox is set true first and cleared only in the default branch. For
					// example, Value 0 or 7 selects ONEBAR with the checkbox off, while 1 selects
					// ONEBAR with it on.
					case "m_lBarCriteria":
						PropertyGroup pgrpNumberParts231= State.Properties.GetPropertyGroup(PropertyNumberOfPartsGroup);
						PropertyOptionList listNumberParts = pgrpNumberParts231.GetPropertyOptionList(
							PropertyNumberOfParts);
						PropertyBool chckSpecifyNumberOfParts = State.Properties.GetPropertyBool(
							chckSpecifyNumberOfPartsXmlID);
						chckSpecifyNumberOfParts.Value = true;
						switch (System.Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value)) 
						{
							case 1: // ONEBAR
								listNumberParts.Value = listNumberParts.Options["ONEBAR"];
								break;
							case 2: // BARWIDTH
								listNumberParts.Value = listNumberParts.Options["ENTERBAR"];
								break;
							case 3: // SPEC
								listNumberParts.Value = listNumberParts.Options["SPECIFYBAR"];
								break;
							default:
								listNumberParts.Value = listNumberParts.Options["ONEBAR"];
								chckSpecifyNumberOfParts.Value = false;
								break;
						}							
						break;
					// The number of parts goes to the spinner property in the same group that the
					// criteria list belongs to.
					case "m_lBarLevels":
						PropertyGroup pgrpNumberParts240 = State.Properties.GetPropertyGroup(PropertyNumberOfPartsGroup);
						XmlNodeValueToPropertyInt(pgrpNumberParts240, spinnerNumberOfPartsValue, node);
						break;
					// 0 selects ONSLICE, 1 OUTSIDE and 2 ARROWSLICE, and any other number selects
					// NOSLICE. Percentage and statistic below use the same mapping.
					case "m_lPieName":						
						PropertyOptionList listShowName241 = State.Properties.GetPropertyOptionList(cstrIdName);
						switch(System.Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value)) 
						{
							case 0 :							
								listShowName241.Value = listShowName241.Options[cstrIDONSLICE];
								break;
							case 1 :							
								listShowName241.Value = listShowName241.Options[cstrIDOUTSIDE];
								break;
							case 2 :							
								listShowName241.Value = listShowName241.Options[cstrIDARROWSLICE];
								break;
							default :							
								listShowName241.Value = listShowName241.Options[cstrIDNSLICE];
								break;							
						}
						break;						
					case "m_lPiePercent":
						PropertyOptionList listShowPercentage242 = State.Properties.GetPropertyOptionList(cstrIdPercent);
						switch(System.Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value)) 
						{
							case 0 :							
								listShowPercentage242.Value = listShowPercentage242.Options[cstrIDONSLICE];
								break;
							case 1 :							
								listShowPercentage242.Value = listShowPercentage242.Options[cstrIDOUTSIDE];
								break;
							case 2 :							
								listShowPercentage242.Value = listShowPercentage242.Options[cstrIDARROWSLICE];
								break;
							default : // NOSLICE					
								listShowPercentage242.Value = listShowPercentage242.Options[cstrIDNSLICE];
								break;							
						}
						break;
					case "m_lPieStat":
						PropertyOptionList listShowStat243 = State.Properties.GetPropertyOptionList(cstrIdStat);
						switch(System.Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value)) 
						{
							case 0 :							
								listShowStat243.Value = listShowStat243.Options[cstrIDONSLICE];
								break;
							case 1 :							
								listShowStat243.Value = listShowStat243.Options[cstrIDOUTSIDE];
								break;
							case 2 :							
								listShowStat243.Value = listShowStat243.Options[cstrIDARROWSLICE];
								break;
							default : // NOSLICE					
								listShowStat243.Value = listShowStat243.Options[cstrIDNSLICE];
								break;						
						}
						break;
					// A flag of "0" forces the option to NOSLICE, and any other flag leaves it
					// unchanged. The override holds only if the flag comes after m_lPieName, since
					// a later m_lPieName overwrites it.
					case "m_lPieNameF":
						string strPieNameChecked244 = node.Attributes.GetNamedItem("Value").Value;
						if (strPieNameChecked244 == "0") 
						{
							PropertyOptionList listShowName244 = State.Properties.GetPropertyOptionList(cstrIdName);
							listShowName244.Value = listShowName244.Options[cstrIDNSLICE];
						}
						break;
					case "m_lPiePercentF":
						string strPiePercentChk245 = node.Attributes.GetNamedItem("Value").Value;
						if (strPiePercentChk245 == "0") 
						{
							PropertyOptionList listShowPercentage245 = State.Properties.GetPropertyOptionList(cstrIdPercent);
							listShowPercentage245.Value = listShowPercentage245.Options[cstrIDNSLICE];
						}
						break;
					case "m_lPieStatF":
						string strPieStatChk246 = node.Attributes.GetNamedItem("Value").Value;
						if (strPieStatChk246 == "0")  
						{
							PropertyOptionList listShowStat246 = State.Properties.GetPropertyOptionList(cstrIdStat);
							listShowStat246.Value = listShowStat246.Options[cstrIDNSLICE];
						}
						break;
					// bPieAcross is true only for "0". The grouped layout bool is first written
					// from the same Value and then inverted, so it stores the opposite of what the
					// helper produced.
					case "m_lPieLayout":
						bPieAcross = node.Attributes.GetNamedItem("Value").Value == "0";
						XmlNodeValueToPropertyBool(PropertyGroupedLayoutBool, node);
						PropertyBool pbGroupedLayout247 = State.Properties.GetPropertyBool(PropertyGroupedLayoutBool);
						pbGroupedLayout247.Value = !pbGroupedLayout247.Value;
						break;
					// Across and down both write PropNumberAcrossDown, and bPieAcross picks which
					// one takes effect. Example: m_lPieLayout "0", then m_lPieAcross "3" and
					// m_lPieDown "2", stores 3.
					case "m_lPieAcross":
						if (bPieAcross)
							XmlNodeValueToPropertyInt("PropNumberAcrossDown",node);
						break;
					case "m_lPieDown":
						if (!bPieAcross)
							XmlNodeValueToPropertyInt("PropNumberAcrossDown",node);
						break;
					// Slice color matching and outline color are copied directly into their
					// properties.
					case "m_lMatchcolor":
						XmlNodeValueToPropertyBool("PropSliceColors",node);
						break;
					case "m_lOutlineColor":
						XmlNodeValueToPropertyColor("PropLayoutOutlineColor",node);
						break;
					// Each m_strMidpoints element appends one item and nothing clears the list
					// here. Several elements therefore add several values in document order.
					case "m_strMidpoints":
						PropertyGroup pgrpSpinnerPartsValue307 = State.Properties.GetPropertyGroup(
							PropertyGroupNumberPartsValues);
						PropertyUserItemList listPartsValue307 = 
							pgrpSpinnerPartsValue307.GetPropertyUserItemList(PropertyPartsValue);
						listPartsValue307.Items.Add(node.Attributes.GetNamedItem("Value").Value);
						break;			
					// Indexes 1 to 21 map to named schemes. 0, a negative number or anything above
					// 21 selects DEFAULT, and non-numeric text throws in Convert.ToInt32.
					case "m_lScheme":		
						PropertyOptionList listPropertyScheme = State.Properties.GetPropertyOptionList(PropertyListScheme);
						switch(System.Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value)) 
						{
							case 1: // SPRING
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeSPRING];
								break;
							case 2: // FALL
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeFALL];
								break;
							case 3: // SOUTHWEST
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeSOUTHWEST];
								break;
							case 4: // BEACH
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeBEACH];
								break;
							case 5: // MIAMI99
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeMIAMI99];
								break;
							case 6: // BRIGHT
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeBRIGHT];
								break;						
							case 7: // GREYSCALE
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeGREYSCALE];
								break;
							case 8: // COMMERCE
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeCOMMERCE];
								break;
							case 9: // FINANCE
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeFINANCE];
								break;
							case 10: // INDUSTRY
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeINDUSTRY];
								break;
							case 11: // INTERNATIONAL
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeINTERNATIONAL];
								break;
							case 12: // BRICK
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeBRICK];
								break;
							case 13: // GRANITE
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeGRANITE];
								break;
							case 14: // MEDICAL
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeMEDICAL];
								break;
							case 15: // LEATHER
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeLEATHER];
								break;
							case 16: // COFFEE
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeCOFFEE];
								break;
							case 17: // BRICKSM
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeBRICKSM];
								break;
							case 18: // GRANITESM
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeGRANITESM];
								break;
							case 19: // MEDICALSM
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeMEDICALSM];
								break;
							case 20: // LEATHERSM
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeLEATRHERSM];
								break;
							case 21: // COFFEESM
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeCOFFEESM];
								break;
							default: // DEFAULT
								listPropertyScheme.Value = listPropertyScheme.Options[cstrPropertyListTypeDEFAULT];
								break;								
						}// Scheme - value
						break;
					// Chart area colors and the custom width and height are copied straight into
					// their properties.
					case "m_lChartAreaBackColor":
						XmlNodeValueToPropertyColor("PropBackgroundColor", node);
						break;
					case "m_lChartAreaFrameColor":
						XmlNodeValueToPropertyColor("PropFrameColor", node);
						break;
					case "m_lChartAreaWidth":
						XmlNodeValueToPropertyInt("PropCustomWidth", node);
						break;
					case "m_lChartAreaHeight":
						XmlNodeValueToPropertyInt("PropCustomHeight", node);
						break;
					// The pattern string is stored as it stands in SchemeCode, with no check
					// against the scheme list.
					case "m_strPattern":
						SchemeCode = node.Attributes.GetNamedItem("Value").Value;
						break;
					// Title and footnote user text is copied verbatim into the UserLines of the
					// matching title.
					case "m_strTitleUserLabel":
						State.Titles["TitleGraph"].UserLines = 
							node.Attributes.GetNamedItem("Value").Value;
						break;
					// UseDefault becomes true only for exactly "0". "1" or any other value turns
					// it off.
					case "m_lTitleLabelMode":
						State.Titles["TitleGraph"].UseDefault = 
							node.Attributes.GetNamedItem(cstrPropertyValueValueXmlID).Value == "0";
						break;
					case "m_strFootUserLabel":
						State.Titles["Footnote"].UserLines = 
							node.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_lFootLabelMode":
						State.Titles["Footnote"].UseDefault = 
							node.Attributes.GetNamedItem(cstrPropertyValueValueXmlID).Value == "0";
						break;
					// Only stored here. These texts reach the legend property when
					// m_lLegendLabelMode is processed, so they must come before it.
					case "m_strLegendAutoLabelRTF":
						strPreFontRTFName = node.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_strLegendUserLabelRTF":
						strPreFontName = node.Attributes.GetNamedItem("Value").Value;
						break;
					// Mode "0" stores the auto label text and any other value stores the user
					// text, and both are written as RTF.
					case "m_lLegendLabelMode":
						PropertyGroup pgrpLegend348 = State.Properties.GetPropertyGroup(PropertyLegendGroup);

						if (node.Attributes.GetNamedItem("Value").Value == "0") 
							XmlNodeValueToPropertyRich(pgrpLegend348,PropertyLegendLabelText,strPreFontRTFName,PropertyRichLabel.LabelTypes.LABEL_RTF);
						else
							XmlNodeValueToPropertyRich(pgrpLegend348,PropertyLegendLabelText,strPreFontName,PropertyRichLabel.LabelTypes.LABEL_RTF);						
						
						// Both texts are cleared so a later mode element cannot reuse them.
						strPreFontRTFName = strPreFontName = "";
						break;
					
					// The custom chart size flag and the count of the other slice are copied
					// directly.
					case "m_lSpecifyChartSize":
						XmlNodeValueToPropertyBool("PropCustomChart", node);
						break;
					case "m_lChartOther":
						XmlNodeValueToPropertyInt("PropOtherNumber", node);
						break;					
					// The label for the other slice is copied as a plain string, without RTF
					// handling.
					case "m_strChartOtherLabel":
						PropertyString pstringOtherLabel = 
							State.Properties.GetPropertyString("PropOtherLabel");
						pstringOtherLabel.Value = node.Attributes.GetNamedItem(
							cstrPropertyValueValueXmlID).Value;
						break;
					default:
						break;
				}
			}
			// Read once, after every old element has been applied to State.
			XML3 = XmlState;

		}

		#endregion
	}
}
