/*
 * Supplies the MixedModels resource managers, registration metadata and the conversion of legacy
 * task XML into the current state. The static constructor loads the two resource managers once for
 * all instances, the instance constructor fills in the add-in metadata, and
 * ProcessPre3TaskStateXML builds a fresh state with Connect, copies the legacy settings into it
 * and returns the result as XML. The conversion makes two passes: the first collects the server
 * name, quantitative variables and fixed effects with their legacy IDs, and the second maps every
 * other node onto properties, roles, titles and custom code using the effect index gathered first.
 */
namespace GARRETRA.EG.Tasks.MixedModels
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using GARRETRA.Shared.AddIns;
	using GARRETRA.EG.Utilities;
	using GARRETRA.EG.Tasks.TaskSDK;	// TaskModel and TaskResourceManager
	using GARRETRA.EG.Tasks.CommonTaskClasses;

	public partial class MixedModels : TaskModel
	{
		/// <summary>
		/// Static and shared by every instance; DefineProperties and the other Define methods build
		/// their ResourceID values from TaskTranslate.
		/// </summary>
		internal static TaskResourceManager TaskTranslate;
		internal static TaskResourceManager TaskNonTranslate;

		static MixedModels()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// For an assembly whose simple name is N, the resources are looked up as N.Translate
			// and N.DoNotTranslate in that same assembly.
			TaskTranslate = TaskResourceManager.GetResourceManager(executingAssembly.GetName().Name + ".Translate", executingAssembly);
			TaskNonTranslate = TaskResourceManager.GetResourceManager(executingAssembly.GetName().Name + ".DoNotTranslate", executingAssembly);
		}


		#region Required Methods and Properties for all Task Interfaces

		public override TaskResourceManager Translatable
		{
			get
			{
				return TaskTranslate;
			}
		}

		public override TaskResourceManager NonTranslatable
		{
			get
			{
				return TaskNonTranslate;
			}
		}


		#endregion Required Methods and Properties for all Task Interfaces


		#region Required TaskModel Constructor

		
		/// <summary>
		/// NoInlining keeps this constructor from being inlined into callers in other assemblies,
		/// so Assembly.GetExecutingAssembly below reports this assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MixedModels() : 
			base()
		{
			_AddInName = Assembly.GetExecutingAssembly().FullName;
			AddInDescriptionKey = "_AddInDescription";

			FriendlyNameKey = "_FriendlyName";
			TaskNameKey = "_TaskName";
			_TaskCategoryID = TaskCategories.ANLYSCAT_AnlyBAYES;

			TaskDescriptionKey = "_TaskDescription";

			_CLSID = "2DFE3E4D-3A20-4FCE-8BC0-6D3E623EEA8E";
			_RequiresData = true;
			_GeneratesListOutput = true;

			ProcsUsedKey = "_ProcsUsed";
			_MajorVersion = 3;
			_MinorVersion = 1;
			// The flags are combined: BASE and STAT are both required, while GRAPH is optional.
			_ProductsRequired = GARRETRAProducts.BASE | GARRETRAProducts.STAT;
			_ProductsOptional = GARRETRAProducts.GRAPH;

			_NumericColsRequired = 0;

		}


		#endregion Required TaskModel Constructor


		#region Processing the Pre 3.1 version of the Mixed Models Task

		/// <summary>
		/// Legacy XML goes in as XMLPre3 and the converted state comes out in XML3, read from
		/// XmlState after every node has been handled. The first pass runs outside any try block,
		/// so bad effect data stops the whole conversion; in the second pass each node has its own
		/// try, so a failing node shows an error box and the remaining nodes still migrate.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
		{
			// In the 3.0 (Pre3) XML the order of the nodes was changed so it is no longer possible to 
			// process the Pre3 nodes sequentially. The server, the quantitative variables and the effects
			// are therefore read in a first pass, and the effect IDs are kept in a hashtable.

			EnablePre3TaskMigration();
			Connect(null);  // This call initializes the State and the newly added EffectsList
			
			XmlDocument docPre3 = new XmlDocument();
			docPre3.LoadXml(XMLPre3);

			string strDMServer = string.Empty;
			bool bSavePredictedMeans= false;
			bool bSavePredictions= false;
			Hashtable arrLSEffects = new Hashtable();

			// Only the children of the document's first node are read here; nested nodes are
			// handled inside their cases.
			foreach(XmlNode node in docPre3.FirstChild.ChildNodes)
			{
				switch(node.Name)
				{
					case "m_strDMServer":
						strDMServer = node.Attributes.GetNamedItem("Value").Value;
						break;
					// Pre3: RoleINDEP Role Variables
					case "m_listQuantVars":
						XmlNodeToVarRole(node, "RoleINDEP");
						break;
					case "m_listEffects":
						PropertyGLMEffects effects = _state.Properties.GetPropertyGLMEffects("GLMEffects");
						foreach(XmlNode nodeEffect in node.ChildNodes)
						{
							string strEffect = string.Empty;
							string strFriendlyEffect;
							bool bIsClassEffect = false;
							string EffectID = string.Empty;

							foreach(XmlNode nodeInnerEffect in nodeEffect.ChildNodes)
							{
								switch(nodeInnerEffect.Name)
								{
									case "m_strEffect":
										strEffect = nodeInnerEffect.Attributes.GetNamedItem("Value").Value;
										break;
									case "m_strFriendlyEffect":
										strFriendlyEffect = nodeInnerEffect.Attributes.GetNamedItem("Value").Value;
										break;
									case "m_bIsClassEffect":
										// Any value other than "0" counts as a class effect.
										bIsClassEffect = nodeInnerEffect.Attributes.GetNamedItem("Value").Value != "0" ? true : false;
										break;
									case "m_lEffectID":
										EffectID = nodeInnerEffect.Attributes.GetNamedItem("Value").Value;
										break;
								}
							}
							// Effects with no text are skipped and their IDs are not recorded. The
							// map pairs each legacy ID with the effect's index in GLMEffects, e.g.
							// a third effect added with ID 7 is stored as 7 to 2. Hashtable.Add
							// throws on a repeated ID.
							if (strEffect != string.Empty)
							{
								effects.Effects.Add(strEffect, bIsClassEffect);
								arrLSEffects.Add(EffectID, effects.Effects.Count-1);
							}
						}
						break;
				}
			}

			// These groups are fetched once and reused by the cases of the second pass.
			PropertyGroup grpPredictions = _state.Properties.GetPropertyGroup("PredictionsGroup");
			PropertyGroup grpPredPlots = _state.Properties.GetPropertyGroup("PredictedPlotsGroup");
			PropertyGroup grpPredPlotsPlot = grpPredPlots.GetPropertyGroup("Properties_PredictedPlots");

			PropertyGroup grpResPlots = _state.Properties.GetPropertyGroup("ResidualPlotsGroup");
			PropertyGroup grpResPlotsRes = grpResPlots.GetPropertyGroup("PropResidualPlots");
			PropertyGroup grpRandomResPlotsRes = grpResPlots.GetPropertyGroup("PropRandomResidualPlots");

			PropertyGroup grpMeansPlots = _state.Properties.GetPropertyGroup("MeansPlotsGroup");
			PropertyGroup grpMainEffPlots = grpMeansPlots.GetPropertyGroup("PropMainEffectsGroup");
			PropertyGroup grpTwoWayEffPlots = grpMeansPlots.GetPropertyGroup("PropTwoWayEffectsGroup");

			PropertyGroup grpModelOptions = _state.Properties.GetPropertyGroup("PropModelOptionsGroup");
			PropertyGroup grpAdvancedOptions = _state.Properties.GetPropertyGroup("PropAdvancedOptions");


			// Iterate through the 3.0 node list populating the 3.0 state
			foreach(XmlNode node in docPre3.FirstChild.ChildNodes)
			{
				try
				{
					switch (node.Name)
					{
						#region Task Model Parameters in Order
						case "#comment":
						case "strFriendlyName":
						case "m_listVARVars":
						case "m_strDMServer":
						case "m_strFreqVar":
						case "m_strServerName":
						case "m_lCurrentPlotTab":
						case "m_lPredLimits":
						case "m_bDirty":
							// These nodes are not migrated to 3.1 so ignore them
							break;
					
						case "m_listByVars":
							XmlNodeToByRole(node, "RoleBY");
							break;

						case "m_listClassVars":
							XmlNodeToClassRole(node, "RoleCLASS");
							break;

						case "m_strWeightVar":
						{
							Role arole = _state.Roles["RoleWEIGHT"];
							string strDataFlow = node.Attributes.GetNamedItem("Value").Value;
							// An empty name leaves the role empty; a non-empty name is looked up
							// among ActiveData's columns.
							if (strDataFlow.Length > 0)
								arole.Variables.Add(ActiveData.Columns[strDataFlow]);
							break;
						}

						case "m_strIDVar":
						{
							Role arole = _state.Roles["RoleID"];
							string strDataFlow = node.Attributes.GetNamedItem("Value").Value;
							if (strDataFlow.Length > 0)
								arole.Variables.Add(ActiveData.Columns[strDataFlow]);
							break;
						}

						case "m_lPredictionsOptions":
							// Each bit of the saved value feeds one property; for example 0x21 has
							// bits 0x1 and 0x20 set, which correspond to Properties_OriginalSample
							// and Properties_SavePredictions.
							XmlNodeValueFromFlagToPropertyBool(grpPredictions, "Properties_OriginalSample", node, 0x1);
							XmlNodeValueFromFlagToPropertyBool(grpPredictions, "Properties_AdditionalData", node, 0x8);
							XmlNodeValueFromFlagToPropertyBool(grpPredictions, "Properties_SavePredictions", node, 0x20);
							XmlNodeValueFromFlagToPropertyBool(grpPredictions, "Properties_ShowPredictions", node, 0x10);
							break;

						//	Migrated to the AdditionalDataToPredict input dataset
						case "m_strDataToPredict":
							// The server read in the first pass is needed here, which is one
							// reason that pass must finish first.
							XmlNodeValueToInputDataSetName("AdditionalDataToPredict", node, strDMServer);
							break;

						// Titles and footnote
						case "m_arySections":
						{
							// Pairs each legacy section ID with the title that receives its text.
							string[,] arrTitles = new string[,]
							{
								{ "10026", "TitleProcReg" },
								{ "10029", "TitlePlots" },
								{ "10033", "TitlePredictions" },
								{ "8153", "Footnote" }
							};
							XmlNodeToTitles(node, arrTitles);
							break;
						}

						case "m_mapTaskVarLabels":
							XmlNodeToTaskVarLabel(node);
							break;

						case "m_mapTaskVarFormats":
							XmlNodeToTaskVarFormat(node);
							break;

						// Code statements
						case "m_mapCodeStatements":
							// A piece is stored only when its m_strLabel node is reached, so the
							// section's m_lResID and the piece's m_lstrCode must come earlier in
							// the XML; an unset type reaches the default case and throws. Piece _0
							// fills the Before slot and piece _1 the BeforeSemicolon slot of the
							// matching statement.
							foreach(XmlNode nodeSection in node.ChildNodes)
							{
								string strCodeType= string.Empty;
								foreach(XmlNode nodeCodeSection in nodeSection.ChildNodes)
								{
									switch(nodeCodeSection.Name)
									{
										case "m_lResID":
											strCodeType= nodeCodeSection.Attributes.GetNamedItem("Value").Value;
											break;
										case "m_lID":
											break;
										case "m_bEnabled":
											break;
										case "m_aryCodePieces":
											foreach(XmlNode nodeCode in nodeCodeSection.ChildNodes)
											{
												string strCode= string.Empty;
												foreach(XmlNode nodeCodeBits in nodeCode.ChildNodes)
												{
													switch(nodeCodeBits.Name)
													{
														case "m_lstrCode":
															strCode = nodeCodeBits.Attributes.GetNamedItem("Value").Value;
															break;
														case "m_strLabel":
															switch (strCodeType)
															{
																// PROC MIXED
																case "11008":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["BeforeProcMIXED"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["InProcMIXEDBeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;
																// CLASS Statement
																case "11009":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["BeforeCLASS"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["InCLASSBeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;

																// MODEL Statement
																case "11010":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["BeforeMODEL"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["InMODELBeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;

																// RANDOM Statement
																case "11012":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["BeforeRANDOM"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["InRANDOMBeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;

																// LSMEANS
																case "11018":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["BeforeLSMEANS"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["InLSMEANSBeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;

																// Plots
																case "11016":
																	// One legacy plot piece is copied into all three
																	// plot slots, and the GPLOT pieces below into both
																	// GPLOT slots.
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["Plots_Before_MeansPLOT"].UserCode = strCode;
																			_state.CustomCode["Plots_Before_PredictedPLOT"].UserCode = strCode;
																			_state.CustomCode["Plots_Before_ResidualPLOT"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["Plots_MeansPLOT_BeforeSemicolon"].UserCode = strCode;
																			_state.CustomCode["Plots_PredictedPLOT_BeforeSemicolon"].UserCode = strCode;
																			_state.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;

																// Additional GPlots
																case "11019":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["Plots_Before_ProcMeansGPLOT"].UserCode = strCode;
																			_state.CustomCode["Plots_Before_ProcGPLOT"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["Plots_ProcMeansGPLOT_BeforeSemicolon"].UserCode = strCode;
																			_state.CustomCode["Plots_ProcGPLOT_BeforeSemicolon"].UserCode = strCode;
																			break;
																	}
																	break;

																// Framework Code
																case "28035":
																	switch(nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			_state.CustomCode["Framework_BeforeTaskHousekeepingCode"].UserCode = strCode;
																			break;
																		case "m_aryCodePieces_1":
																			_state.CustomCode["Framework_AfterTaskCode"].UserCode = strCode;
																			break;
																	}
																	break;

																default:
																	// The exception leaves the whole m_mapCodeStatements
																	// node; the catch below reports it, and later
																	// sections of that node are not read.
																	throw new Exception("Unhandled custom code piece (ResID=" + strCodeType + ")");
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
						#endregion Task Model Parameters in Order

						#region Model Options Group
						case "m_strConfidenceLevel":
							PropertyConfidenceLevel confidenceLevel = grpModelOptions.GetPropertyConfidenceLevel("ConfidenceLevel");
							// Parsed with invariant culture, so a saved 95.5 reads the same under
							// any regional setting.
							double dConfPercentValue = Convert.ToDouble(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
							confidenceLevel.SetPercentValue(dConfPercentValue);

							break;

						case "m_strSingularity":
							XmlNodeValueToPropertyDouble(grpAdvancedOptions, "PropSingular", node);
							break;

						case "m_strZeta":
							XmlNodeValueToPropertyDouble(grpAdvancedOptions, "PropZeta", node);
							break;

						case "m_bShowInterceptTests":
							XmlNodeValueToPropertyBool("Intercept", node);
							break;

						case "m_bIntercept":
							XmlNodeValueToPropertyBool("PropIncludeIntercept", node);
							break;

						case "m_bSolution":
							XmlNodeValueToPropertyBool(grpModelOptions, "ShowParameterEstimates", node);
							break;

						case "m_fConfLimitsOpts":
							XmlNodeValueFromFlagToPropertyBool(grpModelOptions, "CL", node, 4);
							break;

						case "m_fEstimableFunctions":
							// PropE exists only for this case: it is added so the helper can read
							// bit 1 into it, expands into E1 to E3 when set, and is removed before
							// the next node. Bits 2, 4 and 8 feed E1, E2 and E3 directly, and a
							// saved value of 1 turns on all three.
							PropertyBool PropE = new PropertyBool("PropE", this);
							grpAdvancedOptions.Properties.Add(PropE);
							XmlNodeValueFromFlagToPropertyBool(grpAdvancedOptions, "PropE", node, 1);
							XmlNodeValueFromFlagToPropertyBool(grpAdvancedOptions, "PropE1", node, 2);
							XmlNodeValueFromFlagToPropertyBool(grpAdvancedOptions, "PropE2", node, 4);
							XmlNodeValueFromFlagToPropertyBool(grpAdvancedOptions, "PropE3", node, 8);
							if (_state.Properties.Contains("PropAdvancedOptions"))
							{
								if(PropE.Value == true)
								{
									PropertyBool E1 = grpAdvancedOptions.Properties.GetPropertyBool("PropE1");
									PropertyBool E2 = grpAdvancedOptions.Properties.GetPropertyBool("PropE2");
									PropertyBool E3 = grpAdvancedOptions.Properties.GetPropertyBool("PropE3");

									E1.Value = true;
									E2.Value = true;
									E3.Value = true;
								}
							}
							grpAdvancedOptions.Properties.Remove(PropE);

							break;

						case "m_fHypothesisType":
						{
							PropertyGroup grpHypGrp = _state.Properties.GetPropertyGroup("HypothesisGroup");
							XmlNodeValueFromFlagToPropertyBool(grpHypGrp, "HType1", node, 0x1);
							XmlNodeValueFromFlagToPropertyBool(grpHypGrp, "HType2", node, 0x2);
							XmlNodeValueFromFlagToPropertyBool(grpHypGrp, "HType3", node, 0x4);
							break;
						}

						case "m_lDF":
						{
							PropertyOptionList propMethod = base.GetPropertyOptionList("PropDDFM");
							string strDDFMstate = node.Attributes.GetNamedItem("Value").Value;
							// Codes outside 0 to 4 leave the DEFAULT choice.
							switch (strDDFMstate)
							{
								case "0":
									propMethod.Value = propMethod.Options["CONTAIN"];
									break;
								case "1":
									propMethod.Value = propMethod.Options["BETWITHIN"];
									break;
								case "2":
									propMethod.Value = propMethod.Options["RESIDUAL"];
									break;
								case "3":
									propMethod.Value = propMethod.Options["SATTERTH"];
									break;
								case "4":
									propMethod.Value = propMethod.Options["KENWARDROGER"];
									break;

							}
							break;
						}

						case "m_lEstMethod":
						{
							PropertyOptionList propMethod = base.GetPropertyOptionList("PropMethod");
							string strMETHODstate = node.Attributes.GetNamedItem("Value").Value;
							// Codes outside 0 to 5 leave REML.
							switch (strMETHODstate)
							{
								case "0":
									propMethod.Value = propMethod.Options["REML"];
									break;
								case "1":
									propMethod.Value = propMethod.Options["ML"];
									break;
								case "2":
									propMethod.Value = propMethod.Options["MIVQUE0"];
									break;
								case "3":
									propMethod.Value = propMethod.Options["TYPE1"];
									break;
								case "4":
									propMethod.Value = propMethod.Options["TYPE2"];
									break;
								case "5":
									propMethod.Value = propMethod.Options["TYPE3"];
									break;
							}
							break;
						}
						#endregion Model Options Group

						#region Task Options
						case "m_strDSNameOUT":
							XmlNodeValueToOutputDataSetName("OutDatasets_PredOut", node, strDMServer);
							break;

						// Predictions (New to 3.1)
						case "m_bPredictMeans":
							PropertyBool bSavePredMeans = grpPredictions.GetPropertyBool("Properties_SavePredictedMeans");
							int iSavePredMeansState = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
							// Any nonzero saved value turns on saving of predicted means.
							bSavePredMeans.Value = iSavePredMeansState == 0 ? false : true;
							break;
						#endregion Task Options


						#region Analysis Variables
						case "m_strDependentVar":
						{
							Role arole = _state.Roles["RoleDEP"];
							string strDataFlow = node.Attributes.GetNamedItem("Value").Value;
							if (strDataFlow.Length > 0)
								arole.Variables.Add(ActiveData.Columns[strDataFlow]);

							break;
						}
						#endregion Analysis Variables


						#region Least Squares Means Task

						case "m_fMeanPlotTypes":
						{
							int iMeanPlotTypesState = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
							// These flags are only stored here; the m_fMeansPlots case reads them,
							// so that node has to follow this one in the XML or its plot settings
							// are not migrated.
							bSavePredictedMeans = (iMeanPlotTypesState & 0X1) == 0X1 ? true : false;
							bSavePredictions = (iMeanPlotTypesState & 0X2) == 0X2 ? true : false;

							break;
						}
							
						case "m_arrayLSMeans":
						{
							// PropertyGroup in State
							PropertyGroup grpLSMeansEffects = base.GetPropertyGroup("LeastSquaresEffectsSettings");
							// New items are named from the current count, e.g. with two items
							// already present the next ones are obj2 and obj3.
							int iNumLSProps = grpLSMeansEffects.Properties.Count;
							
							foreach(XmlNode nodeLSMeansObj in node)
							{
								// Each Object contains a PropertyGroup in the new structure
								// it will be stored in a LeastSquaresEffectsPropertyGroup to 
								// allow us to do stuff like confidence limits etc
								// this will be iNumLSProps + 1 
								if (nodeLSMeansObj.Name != "#comment")
								{
									LeastSquaresEffectsPropertyGroup lsmpg = new LeastSquaresEffectsPropertyGroup("obj" + iNumLSProps.ToString(), this);
							
									foreach(XmlNode nodeLSMeansObjProps in nodeLSMeansObj.ChildNodes)
									{
										switch(nodeLSMeansObjProps.Name)
										{	
											case "m_arrayEffectIDs":
												foreach(XmlNode nodeLSMeansObjedEffs in nodeLSMeansObjProps.ChildNodes)
												{
													string EffectID = nodeLSMeansObjedEffs.Attributes.GetNamedItem("Value").Value;
													// Get the index of the corresponding GLM Effect based on the hashtable containing
													// the 3.0 IDs and EGs collection indexes.
													if ( arrLSEffects.Count > 0 )
													{
														// The legacy ID becomes the GLMEffects index
														// recorded in the first pass, and that effect's text
														// selects the option of the same name in this item's
														// Effects list. An ID missing from the map makes the
														// unboxing cast throw, which the node's catch
														// reports.
														int iGLMEffectID = (int)arrLSEffects[EffectID];
														PropertyGroup grpLSClassEffsCat = lsmpg.GetPropertyGroup("ClassEffectsCategory");
														PropertyOptionList poLSClassEffs = grpLSClassEffsCat.GetPropertyOptionList("Effects");
														PropertyGLMEffects globClassEffs = base.State.Properties.GetPropertyGLMEffects("GLMEffects");
														string strEffName = globClassEffs.Effects[iGLMEffectID].ToString();

														// Now find the option to mark selected == true;
														foreach (Option op in poLSClassEffs.Options )
														{
															if (op.Name == strEffName)
															{
																op.Selected = true;
															}
														}
													}
												}
												break;

											case "m_strLabel":
												continue;
											
											case "m_lDiff":
												PropertyGroup grpCompL = lsmpg.GetPropertyGroup("Comparisons");
												PropertyOptionList poPDIFF = grpCompL.GetPropertyOptionList("PDIFF");

												string selPDIFFString = nodeLSMeansObjProps.Attributes.GetNamedItem("Value").Value;
												// Codes 1 to 5 pick DEFAULT, ALL, CONTROL, CONTROLL
												// and CONTROLU; anything else, such as 0, selects
												// NONE.
												switch (selPDIFFString)
												{
													case "1":
													{
														poPDIFF.Value = poPDIFF.Options["DEFAULT"];
														break;
													}
													case "2":
													{
														poPDIFF.Value = poPDIFF.Options["ALL"];
														break;
													}
													case "3":
													{
														poPDIFF.Value = poPDIFF.Options["CONTROL"];
														break;
													}
													case "4":
													{
														poPDIFF.Value = poPDIFF.Options["CONTROLL"];
														break;
													}
													case "5":
													{
														poPDIFF.Value = poPDIFF.Options["CONTROLU"];
														break;
													}
													default:
													{
														poPDIFF.Value = poPDIFF.Options["NONE"];
														break;
													}
													       
												}
												break;

											case "m_lAdjust":
												PropertyGroup grpComp=  lsmpg.GetPropertyGroup("Comparisons");
												PropertyOptionList poADJUST = grpComp.GetPropertyOptionList("ADJUST");
												
												string selADJUSTString = nodeLSMeansObjProps.Attributes.GetNamedItem("Value").Value;
												// Codes 1 to 7 choose the adjustment; anything else
												// selects DEFAULT.
												switch(selADJUSTString)
												{
													case "1":
														poADJUST.Value = poADJUST.Options["BON"];
														break;
													case "2":
														poADJUST.Value = poADJUST.Options["DUNNETT"];
														break;
													case "3":
														poADJUST.Value = poADJUST.Options["SCHEFFE"];
														break;
													case "4":
														poADJUST.Value = poADJUST.Options["SIDAK"];
														break;
													case "5":
														poADJUST.Value = poADJUST.Options["SMM"];
														break;
													case "6":
														poADJUST.Value = poADJUST.Options["TUKEY"];
														break;
													case "7":
														poADJUST.Value = poADJUST.Options["T"];
														break;
													default:
														poADJUST.Value = poADJUST.Options["DEFAULT"];
														break;
												}
												break;

											case "m_bCL":
												PropertyGroup grpConfid1 = lsmpg.GetPropertyGroup("ConfidenceLimits");
												PropertyBool pbLSCL = grpConfid1.GetPropertyBool("CL");
												pbLSCL.Value = nodeLSMeansObjProps.Attributes.GetNamedItem("Value").Value != "0" ? true : false;
												break;

											case "m_strConfLevel":
												PropertyGroup grpConfid2 = lsmpg.GetPropertyGroup("ConfidenceLimits");
												PropertyDouble pdALPHA2 = grpConfid2.GetPropertyDouble("ALPHA2");
												double dCL = Convert.ToDouble(nodeLSMeansObjProps.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
												// The saved level goes straight into ALPHA2 without
												// conversion.
												pdALPHA2.Value = dCL;
												break;
							
											case "m_bE":
												PropertyGroup grpCov = lsmpg.GetPropertyGroup("PropCovariates");
												PropertyBool pbCOV = grpCov.GetPropertyBool("PropLMatrix");
												pbCOV.Value  = nodeLSMeansObjProps.Attributes.GetNamedItem("Value").Value != "0" ? true : false;
												break;

											case "m_strAt":
												PropertyGroup grpCovB = lsmpg.GetPropertyGroup("PropCovariates");
												PropertyOptionList poCOV = grpCovB.GetPropertyOptionList("PropCovariatesOptions");
												string strPROPCOV = nodeLSMeansObjProps.Attributes.GetNamedItem("Value").Value;
												// An empty value selects the first covariate option,
												// MEANS the second, and any other text the third,
												// after which the text is parsed into per-covariate
												// values.
												if (strPROPCOV == string.Empty)
												{
													poCOV.SelectedIndex = 0;
												}
												else if (strPROPCOV == "MEANS")
												{
													poCOV.SelectedIndex = 1;
												}
												else 
												{
													poCOV.SelectedIndex = 2;
													// Now we need to parse the string
													this.ParseCovariateString(strPROPCOV, lsmpg);
												}
												break;

											default:
												break;
										}
									}
									grpLSMeansEffects.Properties.Add(lsmpg);
									iNumLSProps += 1;
								}
							}

							break;
						}
						#endregion Least Squares Means Task


						#region Random Effects Tab 

						case "m_arrayRandom":
						{
							PropertyGroup grpRandoEffectsSettings = base.GetPropertyGroup("RandomEffectsSettings");
							int iNumLSProps = grpRandoEffectsSettings.Properties.Count;
							
							foreach(XmlNode nodeRandomObj in node)
							{
								// Each Object contains a PropertyGroup in the new structure
								// it will be stored in a RandomEffectsPropertyGroup to 
								// allow us to do stuff like confidence limits etc
								// this will be iNumLSProps + 1 
								if (nodeRandomObj.Name != "#comment")
								{
									// Random items are named obj plus the current count, like the
									// LSMEANS items.
									RandomEffectsPropertyGroup rpg = new RandomEffectsPropertyGroup("obj" + iNumLSProps.ToString(), this);

									PropertyGroup grpGMatrix = rpg.GetPropertyGroup("PropGMatrixOptions");
									PropertyGroup grpRandEffectCIs = rpg.GetPropertyGroup("PropRandomConfidenceLimitsGroup");
							
									foreach(XmlNode nodeRandomObjProps in nodeRandomObj.ChildNodes)
									{
										switch(nodeRandomObjProps.Name)
										{	
											case "m_arrayEffectIDs":
											
												foreach(XmlNode nodeRandomObjedEffs in nodeRandomObjProps.ChildNodes)
												{
													
													string EffectID = nodeRandomObjedEffs.Attributes.GetNamedItem("Value").Value;
													// Get the index of the corresponding GLM Effect based on the hashtable containing
													// the 3.0 IDs and EGs collection indexes.
													int iGNodeEffectID = (int)arrLSEffects[EffectID];
													PropertyGroup grpRandomClassEffsCat = rpg.GetPropertyGroup("ClassEffectsCategory");
													PropertyGLMEffects gRandomClassEffs = grpRandomClassEffsCat.GetPropertyGLMEffects("PropRandomEffects");
													PropertyGLMEffects globRandomClassEffs = base.State.Properties.GetPropertyGLMEffects("GLMEffects");

													// Only one-way effects are copied into the random
													// list; higher-order effects listed for this item
													// are dropped.
													if (globRandomClassEffs.Effects[iGNodeEffectID].Ways == 1)
													{
														string strEffName1 = globRandomClassEffs.Effects[iGNodeEffectID].ToString();  	
														gRandomClassEffs.Effects.Add(strEffName1, false);
													}
												}
												break;

											case "m_bCL":
												base.XmlNodeValueToPropertyBool(grpRandEffectCIs, "PropRandomConfidenceLimit", nodeRandomObjProps);
												break;

											case "m_strConfLevel":
												base.XmlNodeValueToPropertyDouble(grpRandEffectCIs, "PropRandomConfidenceLimitValue", nodeRandomObjProps);
												break;

											case "m_bG":
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropG", nodeRandomObjProps);
												break;

											case "m_bGC":
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropGC", nodeRandomObjProps);
												break;

											case "m_bGCI":
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropGCI", nodeRandomObjProps);
												break;

											case "m_bGI":
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropGI", nodeRandomObjProps);
												break;

											case "m_bSolution":
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropSOLUTION", nodeRandomObjProps);
												break;

											case "m_bGCorr":
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropGCORR", nodeRandomObjProps);
												break;

											case "m_bNofullz":
												#region NOFULLZ - removed in 3.1
												// NOFULLZ property was removed so we need to warn people if this value was true
												PropertyBool PropNoFullZ = new PropertyBool("PropNOFULLZ", this);
												// Same temporary-property approach as PropE: read
												// the flag, warn once for this item if it was on,
												// then remove the property.
												grpGMatrix.Properties.Add(PropNoFullZ);
												base.XmlNodeValueToPropertyBool(grpGMatrix, "PropNOFULLZ", nodeRandomObjProps);
												if(PropNoFullZ.Value == true)
												{
													string strNofullzCaption = base.TaskString("TaskMigration.Caption");
													string strNofullzMessage = base.TaskString("NOFULLZ.Warning");
													EGMessageBox.Show(strNofullzMessage,strNofullzCaption,MessageBoxButtons.OK, MessageBoxIcon.Information);
												}
												grpGMatrix.Properties.Remove(PropNoFullZ);
												#endregion NOFULLZ

												break;

											default:
												break;
										}
									}
									grpRandoEffectsSettings.Properties.Add(rpg);
									iNumLSProps += 1;
								}
							}

							break;
						}

						#endregion Random Effects Tab

						#region Residual Plots
						case "m_bPredictedRandom":
							base.XmlNodeValueToPropertyBool(grpPredPlotsPlot, "PropObsVsRandPred", node);
							break;

						case "m_fMeansPlots":
							// PropMainObsMeans and PropTwoWayObsMeans migrate only when bit 0x1 of
							// m_fMeanPlotTypes was set, the Pred pair only when bit 0x2 was.
							if (bSavePredictedMeans)
							{
								XmlNodeValueFromFlagToPropertyBool(grpMainEffPlots, "PropMainObsMeans", node, 0X1);
								XmlNodeValueFromFlagToPropertyBool(grpTwoWayEffPlots, "PropTwoWayObsMeans", node, 0X2);
							}
							if (bSavePredictions)
							{
								XmlNodeValueFromFlagToPropertyBool(grpMainEffPlots, "PropMainPredMeans", node, 0X1);
								XmlNodeValueFromFlagToPropertyBool(grpTwoWayEffPlots, "PropTwoWayPredMeans", node, 0X2);
							}
							break;
		
						case "m_fResidualPlots":
							// Bits 0x1 and 0x4 go to the fixed residual plots, bits 0x8 and 0x20
							// to the random residual plots.
							XmlNodeValueFromFlagToPropertyBool(grpResPlotsRes, "PropResVsIndep", node, 0X4);
							XmlNodeValueFromFlagToPropertyBool(grpResPlotsRes, "PropResVsPred", node, 0X1);
							XmlNodeValueFromFlagToPropertyBool(grpRandomResPlotsRes, "PropRandResVsIndep", node, 0X20);
							XmlNodeValueFromFlagToPropertyBool(grpRandomResPlotsRes, "PropRandResVsPred", node, 0X8);
							break;

						case "m_fPredictedPlots":
							XmlNodeValueFromFlagToPropertyBool(grpPredPlotsPlot, "Properties_ObsVsPred", node, 0X1);
							XmlNodeValueFromFlagToPropertyBool(grpPredPlotsPlot, "Properties_ObsVsIndep", node, 0X2);
							break;
						#endregion Residual Plots

						#region General Plots
						case "m_lMeansSEBars":
							PropertyOptionList PropertyOptionLine = grpMeansPlots.GetPropertyOptionList("StandardErrorBarHeight");
							string strLimitsState = node.Attributes.GetNamedItem("Value").Value;
							// Values other than 1, 2 and 3 keep the current setting.
							switch (strLimitsState)
							{
								case "1":
									PropertyOptionLine.Value = PropertyOptionLine.Options["1"];
									break; 
								case "2":
									PropertyOptionLine.Value = PropertyOptionLine.Options["2"];
									break;
								case "3":
									PropertyOptionLine.Value = PropertyOptionLine.Options["3"];
									break;
							}
							break;
						#endregion General Plots
					}

				}
				catch(Exception ex)
				{
					string strGARRETRAHelp  = "Task Migration";	
					// The failing node's name, message and stack trace are shown, and the loop
					// moves on to the next node.
					String strOutput = String.Format("The task failed to migrate {0}\r\r{1}\r{2}",node.Name, ex.Message, ex.StackTrace);
					EGMessageBox.Show(strOutput, strGARRETRAHelp ,MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Serializes the migrated state, including every node handled without error before or
			// after a failing one.
			XML3 = XmlState;
		}

		#endregion Processing the Pre 3.1 version of the Mixed Models Task
	}
}
