/*
 * Defines a logistic regression task on the task SDK. It declares the roles, properties, titles,
 * custom code pieces, output datasets and views, then assembles a PROC LOGISTIC program from them.
 * GARRETRACode walks the state in a fixed order and switches CurrentInputData.State between the
 * slots set in DefineCurrentInputData, so each fragment's dataset parameter names the right table.
 * Change handlers keep DiscreteValuesCount, the minimum counts of the independent and class roles,
 * the prediction dataset options and the flag column names in step with the data.
 * ProcessPre3TaskStateXML rebuilds this state from the older XML format in two passes.
 * GARRETRACodeValidity marks the state invalid when no predictions or plots are requested.
 */
using System;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Utilities;
using System.Xml.XPath;

using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.LogisticRegression
{
	/// <summary>
	/// Logistic Regression.
	/// </summary>
	public class LogisticRegressionModel : TaskModel
	{
		// ------------------
		// Class constructor
		// ------------------

		static LogisticRegressionModel()
		{
			// Runs once for the type, before any instance exists. Both resource managers are
			// therefore ready for the instance constructor and for DefineProperties, which builds
			// ResourceIDs from TaskTranslate. Each manager looks up resources named after the
			// executing assembly plus a suffix: one set holds translatable strings and the other
			// holds strings that must stay fixed.
			Assembly assembly = Assembly.GetExecutingAssembly();
			TaskTranslate = TaskResourceManager.GetResourceManager( assembly.GetName().Name + ".Translate", assembly );
			TaskNonTranslate = TaskResourceManager.GetResourceManager( assembly.GetName().Name + ".DoNotTranslate", assembly );
		}

		/// <summary>
		/// Holds the dependent role's panel once DefineViews has created it. Until then it is null,
		/// and discrete value updates only change DiscreteValuesCount. After that they also refill
		/// the panel, posted to its thread when needed.
		/// </summary>
		private DependentRolePropertiesPanel _dependentRolePropertiesPanel = null;

		/// <summary>
		/// Sets the identity and requirements that the base TaskModel reports. The key strings are
		/// resource names looked up through the Translatable manager, not display text.
		/// </summary>
		public LogisticRegressionModel() : base()
		{
			_AddInName  = System.Reflection.Assembly.GetExecutingAssembly().FullName;
			AddInDescriptionKey = "_AddInDescription";
			FriendlyNameKey = "_FriendlyName";
			TaskNameKey = "_TaskName";
			_TaskCategoryID = TaskModel.TaskCategories.TaskMisc;			// ID of the default category under which the task lives
			TaskDescriptionKey = "_TaskDescription";
			_CLSID = "197AC995-8634-450C-A8CC-E0E7CE7A3A14";
			_RequiresData = true;
			_GeneratesListOutput = true;
			ProcsUsedKey = "_ProcsUsed";
			// GARRETRA software requirements
			_ProductsRequired = GARRETRAProducts.ProductSTAT;
			_ProductsOptional = GARRETRAProducts.ProductQC;
			_MajorVersion = 3;
			_MinorVersion = 0;
			// min number of variables required by the task
			_NumericColsRequired = 0; // a response variable is needed, and it might be a character variable sometimes!
		}

		// TRANSLATION
		internal static GARRETRA.EG.Tasks.TaskSDK.TaskResourceManager TaskTranslate;
		/// <summary>
		/// Hands the static translatable manager to the base class, so every instance shares one
		/// resource set; NonTranslatable below does the same for the fixed strings.
		/// </summary>
		public override TaskResourceManager Translatable
		{
			get { return TaskTranslate; }
		}

		// TRANSLATION
		internal static GARRETRA.EG.Tasks.TaskSDK.TaskResourceManager TaskNonTranslate;
		public override TaskResourceManager NonTranslatable
		{
			get { return TaskNonTranslate; }
		}

		#region PRE-3.0 MIGRATION CODE

		/// <summary>
		/// Performs the task state migration for 2.x to 3.0. In this method, the full state of 
		/// the task is set as though the task was newly created. 
		/// </summary>
		/// <param name="XMLPre3">The Task State in Pre3 format</param>
		/// <param name="GUID3">The GUID used to serialize the latest Task State</param>
		/// <param name="XML3">The migrated 3.x XML</param>
		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
		{
			// Since the user can't save 2.x task state in 3.0, this method always does
			// a migration.

			string activeColumns = string.Empty;
			// Reused by both passes and by several cases to hold the raw Value attribute of the
			// current node.
			string activeVar;

			// get off migration pipe stream
			EnablePre3TaskMigration();

			// Connect to EGWork
			base.Connect(null);

			// Load the state
			XmlDocument xmlFileIn = new XmlDocument();
			// The members of the old task are serialized as children of the document's first node,
			// with each setting in the child's Value attribute. Both passes below walk that same
			// list.
			xmlFileIn.LoadXml(XMLPre3);
			
			// First pass - handle the active columns and the effects

			
			foreach (XmlNode node in xmlFileIn.FirstChild.ChildNodes)
			{
				// The first pass must run before the second. The m_strDMServer value is handed to
				// the dataset name conversions. The effects added to GLMEffects here are what the
				// Properties_EffectsToInclude options are built from, so m_saInclude can only
				// match effects already loaded. Blank effect names are skipped.
				switch (node.Name)
				{
					case "m_strDMServer":
						activeColumns = node.Attributes.GetNamedItem("Value").Value;
						continue;

					case "m_listEffects":
						PropertyGLMEffects prop = this.State.Properties.GetPropertyGLMEffects("GLMEffects");
						foreach (XmlNode nodeChild in node.ChildNodes)
						{
							activeVar = nodeChild.Attributes.GetNamedItem("Value").Value;

							if (activeVar != string.Empty)
								prop.Effects.Add(activeVar, false);
						}
						break;
				}
			}

			// cache commonly used items

			PropertyGroup pgFitStats = this.State.Properties.GetPropertyGroup("Properties_Statistics");
			// Groups looked up once here are reused by the flag cases below. The residual and
			// influence groups sit one level down, inside their plot groups.
			PropertyGroup pgPL = this.State.Properties.GetPropertyGroup("Properties_ConfLimitsParams");
			PropertyGroup pgOR = this.State.Properties.GetPropertyGroup("Properties_CondOddsRatios");
			PropertyGroup pgRoc = this.State.Properties.GetPropertyGroup("RocPlotsGroup");
			PropertyGroup plotGroupResidual  = this.State.Properties.GetPropertyGroup("ResidualPlotsGroup");
			PropertyGroup pgResidual = plotGroupResidual.GetPropertyGroup("Properties_ResidualPlots");
			PropertyGroup plotGroupInfluence = this.State.Properties.GetPropertyGroup("InfluencePlotsGroup");
			PropertyGroup pgInfluence = plotGroupInfluence.GetPropertyGroup("Properties_InfluencePlots");
			// The second SLE and SLS values are held here. They are applied only if the selection
			// method turns out to be stepwise, so m_strSLE_1 and m_strSLS_1 must come before
			// m_lSelectionMethod in the XML.
			string sle = string.Empty;
			string sls = string.Empty;

			// Second pass - all else
			foreach (XmlNode node in xmlFileIn.FirstChild.ChildNodes)
			{
				// Each node is converted inside its own try, so an exception stops only the rest
				// of that node. This includes the exception thrown for an unknown custom code
				// resource. The user sees a message box and the loop moves on to the next node.
				try
				{
					switch (node.Name)
					{
						case "#comment":
						case "strFriendlyName":
						case "m_listVARVars":
						case "m_listEffects":
						case "m_strDMServer":
							// do nothing
							break;

						case "m_listByVars":
							base.XmlNodeToByRole(node, "RoleBY");
							break;
				
						case "m_listClassVars":
							base.XmlNodeToClassRole(node, "RoleCLASS");
							break;
				
						case "m_strFreqVar":
							// The frequency, weight and response nodes each name at most one
							// column. A blank value leaves the role empty; otherwise the active
							// data column with that name is added.
							VariablesRole RoleFreq = this.State.Roles["RoleFREQ"];
							activeVar =  node.Attributes.GetNamedItem("Value").Value;
							if (activeVar.Length > 0)
								RoleFreq.Variables.Add( (Variable) this.ActiveData.Columns[activeVar] );
							break;
				
						case "m_strWeightVar":
							VariablesRole RoleWeight = this.State.Roles["RoleWEIGHT"];
							activeVar = node.Attributes.GetNamedItem("Value").Value;
							if (activeVar.Length > 0)
								RoleWeight.Variables.Add( (Variable) this.ActiveData.Columns[activeVar] );
							break;

						case "m_strPredOutTablePerm":
							// Old output and input dataset names are converted together with the
							// server value read in the first pass.
							base.XmlNodeValueToOutputDataSetName("OutDatasets_PredOut", node, activeColumns);
							break;
				
						case "m_lPredictionsOptions":
							// The old options are a bit mask. Example: 0x21 sets ORIGINAL_SAMPLE
							// and SAVE_PREDICTIONS, so Properties_OriginalSample and
							// Properties_SavePredictions become true. Every other flag becomes
							// false, except the display flag handled at the end.
							const int DISPLAY_OUTPUT =			0x00000080;
							const int SAVE_PREDICTIONS =		0x00000020;
							const int SAVE_DIAGSTATS =			0x00000040;
							const int SHOW_PREDICTIONS =		0x00000010;
							const int ORIGINAL_SAMPLE =			0x00000001;
							const int INCLUDE_ADDTNL_PREDICT =	0x00000008;
							const int RESIDUAL =				0x00000002;
							const int PVALUE =					0x00000004;
							
							// Parsed with the invariant culture so the digits read the same under
							// any regional setting.
							int temp = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
							PropertyGroup predops = this.State.Properties.GetPropertyGroup("PredictionsGroup");
							PropertyBool pb = predops.GetPropertyBool("Properties_OriginalSample");
							pb.Value = (temp & ORIGINAL_SAMPLE) == ORIGINAL_SAMPLE;
							PropertyGroup predstats = predops.GetPropertyGroup("Properties_AdditionalStats");
							pb = predstats.GetPropertyBool("AdditionalStatsResidual");
							pb.Value = (temp & RESIDUAL) == RESIDUAL;
							pb = predstats.GetPropertyBool("AdditionalStatsPredLimits");
							pb.Value = (temp & PVALUE) == PVALUE;
							pb = predops.GetPropertyBool("Properties_AdditionalData");
							pb.Value = (temp & INCLUDE_ADDTNL_PREDICT) == INCLUDE_ADDTNL_PREDICT;
							pb = predops.GetPropertyBool("Properties_ShowPredictions");
							pb.Value = (temp & SHOW_PREDICTIONS) == SHOW_PREDICTIONS;
							pb = predops.GetPropertyBool("Properties_SavePredictions");
							pb.Value = (temp & SAVE_PREDICTIONS) == SAVE_PREDICTIONS;
							pb = predops.GetPropertyBool("Properties_SaveDiagnosticStats");
							pb.Value = (temp & SAVE_DIAGSTATS) == SAVE_DIAGSTATS;
							pb = predops.GetPropertyBool("Properties_DisplayOutput");
							// This bit is read inverted: a set bit makes Properties_DisplayOutput
							// false and a clear bit makes it true. In the 0x21 example, bit 0x80
							// is clear, so the output is displayed.
							pb.Value = (temp & DISPLAY_OUTPUT) != DISPLAY_OUTPUT;
							break;

						case "m_strDataToPredict":
							base.XmlNodeValueToInputDataSetName("AdditionalDataToPredict", node, activeColumns);
							break;

						case "m_arySections":
							// Each pair maps an old section identifier to the name of the title
							// section that receives its text.
							base.XmlNodeToTitles(node,
								new string[,] {{"16012", "TitleProcLog"},
								{"16015", "TitlePlots"},
								{"16018", "TitlePredictions"},
								{"28020", "Footnote"}});
							break;
				
						case "m_mapTaskVarLabels":
							base.XmlNodeToTaskVarLabel(node);
							break;
				
						case "m_mapTaskVarFormats":
							base.XmlNodeToTaskVarFormat(node);
							break;

						case "m_mapCodeStatements":
							// Each child describes one custom code statement. resourceID is reset
							// to blank for every statement and picks the target pieces, so
							// m_lResID must come before m_aryCodePieces within the statement.
							foreach (XmlNode nodeResTabData in node.ChildNodes)
							{
								string resourceID = string.Empty;
								foreach (XmlNode nodeMyGARRETRACode in nodeResTabData.ChildNodes)
								{
									switch(nodeMyGARRETRACode.Name)
									{
										case "m_lResID":
											resourceID = nodeMyGARRETRACode.Attributes.GetNamedItem("Value").Value;
											break;

										case "m_lID":
										case "m_bEnabled":
											// do nothing
											break;

										case "m_aryCodePieces":
											foreach (XmlNode nodeCode in nodeMyGARRETRACode.ChildNodes)
											{
												// Within a piece, m_lstrCode stores its text in
												// scratch and m_strLabel then writes scratch out.
												// The code node must therefore come before the label
												// node; if the label comes first, the empty scratch
												// is written.
												string scratch = string.Empty;

												foreach(XmlNode nodeTemp in nodeCode.ChildNodes)
												{
													switch(nodeTemp.Name)
													{
														case "m_lstrCode":
															scratch = nodeTemp.Attributes.GetNamedItem("Value").Value;
															break;
														case "m_strLabel":
															// The resource number picks a pair of custom code
															// pieces. Piece 0 goes to the before-statement piece
															// and piece 1 to the before-semicolon piece. A piece
															// with any other name reaches continue, which moves
															// to the next child of that piece. An unknown
															// resource number throws to the catch below, which
															// ends the conversion of the whole
															// m_mapCodeStatements node.
															switch(resourceID)
															{
																case "8501":
																	// COMM_PROC_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["BeforeProcLogistic"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["InProcLogisticBeforeSemicolon"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "8502":
																	// COMM_MODELv2_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["BeforeModelStmt"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["InModelStmtBeforeSemicolon"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "8503":
																	// COMM_ROCCURVEPLOT_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["Plots_Before_ProcGPLOT_RocCurve"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["Plots_ProcGPLOT_RocCurve_BeforeSemicolon"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "8504":
																	// COMM_ROCCURVE_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["Plots_Before_RocCurve"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["Plots_RocCurve_BeforeSemicolon"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "8505":
																	// COMM_GPLOT_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["Plots_Before_ProcGPLOT"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["Plots_ProcGPLOT_BeforeSemicolon"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "8506":
																	// COMM_RESIDUAL_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		// One old residual code piece fans out to every
																		// residual and influence plot. The same text is
																		// copied into twenty-one before-statement pieces
																		// here and into twenty-one before-semicolon pieces
																		// in the next case.
																		case "m_aryCodePieces_0":
																			this.State.CustomCode["Plots_Before_ResidualDevVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDevVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDevVsCase"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualPearsonVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualPearsonVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualPearsonVsCase"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDiffDevVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDiffDevVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDiffDevVsCase"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDiffChiVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDiffChiVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_ResidualDiffChiVsCase"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceDFBetaVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceDFBetaVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceDFBetaVsCase"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceLevVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceLevVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceLevVsCase"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceCiVsPredY"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceCiVsIndep"].UserCode = scratch;
																			this.State.CustomCode["Plots_Before_InfluenceCiVsCase"].UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			this.State.CustomCode["Plots_ResidualDevVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDevVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDevVsCase_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualPearsonVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualPearsonVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualPearsonVsCase_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDiffDevVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDiffDevVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDiffDevVsCase_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDiffChiVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDiffChiVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_ResidualDiffChiVsCase_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceDFBetaVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceDFBetaVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceDFBetaVsCase_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceLevVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceLevVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceLevVsCase_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceCiVsPredY_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceCiVsIndep_BeforeSemicolon"].UserCode = scratch;
																			this.State.CustomCode["Plots_InfluenceCiVsCase_BeforeSemicolon"].UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "8507":
																	// COMM_PREDICT_CODE_BEFORE
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["Predictions_Before_ProcPrint"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["Predictions_ProcPrint_BeforeSemicolon"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																case "28035":
																	// COMM_FRAMEWORK_CODE_AFTER
																	switch (nodeCode.Name)
																	{
																		case "m_aryCodePieces_0":
																			CustomCodePiece ccp = this.State.CustomCode["Framework_BeforeTaskHousekeepingCode"];
																			ccp.UserCode = scratch;
																			break;
																		case "m_aryCodePieces_1":
																			ccp = this.State.CustomCode["Framework_AfterTaskCode"];
																			ccp.UserCode = scratch;
																			break;
																		default:
																			continue;
																	}
																	break;

																default:
																	throw new Exception("Unhandled custom code piece (ResID=" + resourceID + ")");
															}
															break;
														default:
															continue;
													}
												}
											}
											break;
									}
								}
							}
							break;

						// These old settings are read but dropped; nothing in the new state is set
						// from them.
						case "m_iCurrentTabIndex":
						case "m_bTestParameterizedCode":
						case "m_bSaveParameterizedCode":
						case "m_bUseReplaceableValues":
						case "m_bCreateModelFitOutputTable":
						case "m_strModelFitOutputTableName":
						case "m_bWLS":
						case "m_bOutUpperIsSelected":
						case "m_bOutLowerIsSelected":
						case "m_strOutputConfidenceLevel":
						case "m_strDMActiveDataSource":
						case "m_strDMTableName":
						case "m_strDMCommand":
						case "m_strDMProviderSource":
						case "m_mapOutputDataSets":	
						case "m_strIDVar":
						case "m_listOutputDatasets":
						case "m_aryStatementIDs":
						case "m_lShowLabels":
						case "m_lSortByNameAscending":
						case "m_bDirty":
						case "m_listOutputVars":
						case "m_fOutputDatasetIsFile":
						case "m_fOutputDatasetCreate":
							// do nothing
							break;

						case "m_lActiveStatementID":
							// do nothing
							break;

						case "m_strConfidenceLevel":
							PropertyConfidenceLevel confLevel = this.State.Properties.GetPropertyConfidenceLevel("Properties_ConfidenceLevel");
							// The level is stored as a percentage, for example 95. It is parsed
							// with the invariant culture and passed on as a percent.
							double percent = Convert.ToDouble(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
							confLevel.SetPercentValue(percent);
							break;

						// The first SLE and SLS values go straight into the properties. For
						// stepwise selection, the second values held above later overwrite them.
						case "m_strSLE_0":
							base.XmlNodeValueToPropertyDouble("Properties_SLE", node);
							break;

						case "m_strSLE_1":
							sle = node.Attributes.GetNamedItem("Value").Value;
							break;

						case "m_strSLS_0":
							base.XmlNodeValueToPropertyDouble("Properties_SLS", node);
							break;

						case "m_strSLS_1":
							sls = node.Attributes.GetNamedItem("Value").Value;
							break;

						// Each call gets the bit for one option in the old option word, and the
						// group that holds the target property. Properties_CTABLE sits at the top
						// level, so no group is passed for it.
						case "m_fModelOptions":
							base.XmlNodeValueFromFlagToPropertyBool("Properties_CTABLE", node, 0x00000040);
							base.XmlNodeValueFromFlagToPropertyBool(pgFitStats, "Properties_Influence", node, 0x00000080);
							base.XmlNodeValueFromFlagToPropertyBool(pgFitStats, "Properties_Lackfit", node, 0x00000200);
							base.XmlNodeValueFromFlagToPropertyBool(pgFitStats, "Properties_Rsquare", node, 0x00000400);
							base.XmlNodeValueFromFlagToPropertyBool(pgRoc, "PlotRocCurve", node, 0x00000800);
							base.XmlNodeValueFromFlagToPropertyBool(pgFitStats, "Properties_Aggregate", node, 0x00001000);
							break;

						case "m_fModelEstOptions":
							base.XmlNodeValueFromFlagToPropertyBool(pgFitStats, "Properties_Corrb", node, 0x00000008);
							base.XmlNodeValueFromFlagToPropertyBool(pgFitStats, "Properties_Covb", node, 0x00000010);
							break;

						// Old codes 0 to 4 map to NONE, FORWARD, BACKWARD, STEPWISE and SCORE. Any
						// other value leaves the NONE default set by DefineProperties.
						case "m_lSelectionMethod":
							PropertyOptionList poModelSel = this.GetPropertyOptionList("Properties_ModelSelectionMethod");
							string newVal = node.Attributes.GetNamedItem("Value").Value;
						
							switch(newVal)
							{
								case "0":
									poModelSel.Value = poModelSel.Options["NONE"];
									break;

								case "1":
									poModelSel.Value = poModelSel.Options["FORWARD"];
									break;

								case "2":
									poModelSel.Value = poModelSel.Options["BACKWARD"];
									break;

								// Only stepwise takes the held second values. Example: m_strSLE_1
								// of 0.1 and m_strSLS_1 of 0.2 set the properties to 0.1 and 0.2,
								// replacing whatever the first values wrote.
								case "3":
									PropertyDouble pd = this.State.Properties.GetPropertyDouble("Properties_SLE");
									pd.Value = Convert.ToDouble(sle, NumberFormatInfo.InvariantInfo);
									pd = this.State.Properties.GetPropertyDouble("Properties_SLS");
									pd.Value = Convert.ToDouble(sls, NumberFormatInfo.InvariantInfo);
									poModelSel.Value = poModelSel.Options["STEPWISE"];
									break;

								case "4":
									poModelSel.Value = poModelSel.Options["SCORE"];
									break;
							}
							break;

						case "m_bIntercept":
							base.XmlNodeValueToPropertyBool("PropIncludeIntercept", node);
							break;

						case "m_bUseInclude":
							// do nothing
							break;

						// Options are matched by their GARRETRAOption text, and only the first match is
						// selected. An effect that was not loaded in the first pass is silently
						// skipped.
						case "m_saInclude":
							PropertyOptionList poToForce = this.GetPropertyOptionList("Properties_EffectsToInclude");
							foreach (XmlNode nodeEffect in node.ChildNodes)
							{
								string effect = nodeEffect.Attributes.GetNamedItem("Value").Value;

								if (effect != string.Empty)
								{
									for (int x = 0; x < poToForce.Options.Count; x++)
									{
										if (poToForce.Options[x].GARRETRAOption == effect)
										{
											poToForce.Options[x].Selected = true;
											break;
										}
									}
								}
							}
							break;

						case "m_strResponseVar":
							VariablesRole res = this.State.Roles["RoleDEP"];
							activeVar =  node.Attributes.GetNamedItem("Value").Value;
							if (activeVar.Length > 0)
								res.Variables.Add( (Variable) this.ActiveData.Columns[activeVar] );
							break;

						case "m_lResponseVarLevels":
							// do nothing
							break;

						// The normalize flag belongs to the first weight variable's properties. It
						// is applied only when the weight node has already added a variable. A
						// value of 0 clears the flag and any other integer sets it.
						case "m_bNormalizeWeight":
							VariablesRole wtRole = this.State.Roles["RoleWEIGHT"];
							if (wtRole.VariableProperties.Count > 0)
							{
								VariableProperties varProps = wtRole.VariableProperties[0];
								if (varProps != null)
								{
									PropertyBool pbNormalize = varProps.GetPropertyBool("Normalize");
									pbNormalize.Value = ! (Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value) == 0);
								}
							}
							break;

						// Each m_strPProb node adds one item to the Properties_PPROB list, in
						// document order.
						case "m_strPProb":
							PropertyUserItemList pprob = this.GetPropertyUserItemList("Properties_PPROB");
							pprob.Items.Add(node.Attributes.GetNamedItem("Value").Value);
							break;

						// Code 1 hands the node to the PL flag, 2 to the Wald flag and 3 to both.
						// Any other code leaves both untouched. The odds ratio limits in the next
						// case follow the same scheme.
						case "m_lCLPARM":
							newVal = node.Attributes.GetNamedItem("Value").Value;
							switch (newVal)
							{
								case "1":
									this.XmlNodeValueToPropertyBool(pgPL, "Properties_CLPARM_PL", node);
									break;

								case "2":
									this.XmlNodeValueToPropertyBool(pgPL, "Properties_CLPARM_WALD", node);
									break;

								case "3":
									this.XmlNodeValueToPropertyBool(pgPL, "Properties_CLPARM_PL", node);
									this.XmlNodeValueToPropertyBool(pgPL, "Properties_CLPARM_WALD", node);
									break;
							}
							break;

						case "m_lCLODDS":
							newVal = node.Attributes.GetNamedItem("Value").Value;
							switch (newVal)
							{
								case "1":
									this.XmlNodeValueToPropertyBool(pgOR, "Properties_CLODDS_PL", node);
									break;

								case "2":
									this.XmlNodeValueToPropertyBool(pgOR, "Properties_CLODDS_WALD", node);
									break;

								case "3":
									this.XmlNodeValueToPropertyBool(pgOR, "Properties_CLODDS_PL", node);
									this.XmlNodeValueToPropertyBool(pgOR, "Properties_CLODDS_WALD", node);
									break;
							}
							break;

						// The old numbering is 0 for CLOGLOG, 1 for LOGIT and 2 for PROBIT, which
						// differs from the option order in DefineProperties. Any other value keeps
						// the LOGIT default.
						case "m_lLinkFunction":
							PropertyOptionList poLink = this.GetPropertyOptionList("Properties_LinkFunction");
							newVal = node.Attributes.GetNamedItem("Value").Value;
						
							switch(newVal)
							{
								case "0":
									poLink.Value = poLink.Options["CLOGLOG"];
									break;

								case "1":
									poLink.Value = poLink.Options["LOGIT"];
									break;

								case "2":
									poLink.Value = poLink.Options["PROBIT"];
									break;
							}
							break;

						// Each old mask bit feeds one residual plot flag. For example, 0x00000100
						// feeds Properties_DevVsPredY and 0x00010000 feeds Properties_DevVsCase.
						// The influence mask below works the same way with its own bits.
						case "m_fResidualPlots":
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DevVsCase", node, 0x00010000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DevVsIndep", node, 0x00001000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DevVsPredY", node, 0x00000100);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DiffChiVsCase", node, 0x00080000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DiffChiVsIndep", node, 0x00008000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DiffChiVsPredY", node, 0x00000800);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DiffDevVsCase", node, 0x00040000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DiffDevVsIndep", node, 0x00004000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_DiffDevVsPredY", node, 0x00000400);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_PearsonVsCase", node, 0x00020000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_PearsonVsIndep", node, 0x00002000);
							base.XmlNodeValueFromFlagToPropertyBool(pgResidual, "Properties_PearsonVsPredY", node, 0x00000200);
							break;

						case "m_fInfluencePlots":
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_CiVsCase", node, 0x00000800);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_CiVsIndep", node, 0x00000200);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_CiVsPredY", node, 0x00000080);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_DFBetaVsCase", node, 0x00000400);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_DFBetaVsIndep", node, 0x00000100);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_DFBetaVsPredY", node, 0x00000040);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_LevVsCase", node, 0x00001000);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_LevVsIndep", node, 0x00000010);
							base.XmlNodeValueFromFlagToPropertyBool(pgInfluence, "Properties_LevVsPredY", node, 0x00000002);
							break;

						case "m_listQuantVars":
							base.XmlNodeToVarRole(node, "RoleINDEP");
							break;
	

						// Keys name independent variables. An entry is applied only when the role
						// has properties under that key, so units for variables not yet added from
						// m_listQuantVars are skipped. The value is trimmed and parsed into the
						// Units list.
						case "m_mapUnitsOfChange":
							foreach (XmlNode nodeUnits in node.ChildNodes)
							{
								string key = nodeUnits.Attributes.GetNamedItem("Key").Value;
								string units = nodeUnits.Attributes.GetNamedItem("Value").Value;
								VariablesRole indRole = this.State.Roles["RoleINDEP"];

								VariableProperties varProps = indRole.VariableProperties[key];

								if (varProps != null)
								{
									PropertyGroup pgUnits = varProps.GetPropertyGroup("UnitsSettings");
									PropertyUserItemList pUnits = pgUnits.GetPropertyUserItemList("Units");
									pUnits.Items.FromString(units.Trim());
								}
							}
							break;

						// Same as the units map, but the value fills the StdDev list in the same
						// UnitsSettings group.
						case "m_mapUnitsOfChangeSD":
							foreach (XmlNode nodeUnits in node.ChildNodes)
							{
								string key = nodeUnits.Attributes.GetNamedItem("Key").Value;
								string units = nodeUnits.Attributes.GetNamedItem("Value").Value;
								VariablesRole indRole = this.State.Roles["RoleINDEP"];

								VariableProperties varProps = indRole.VariableProperties[key];

								if (varProps != null)
								{
									PropertyGroup pgUnits = varProps.GetPropertyGroup("UnitsSettings");
									PropertyUserItemList pUnits = pgUnits.GetPropertyUserItemList("StdDev");
									pUnits.Items.FromString(units.Trim());
								}
							}
							break;

						// For class variables, old coding 0 selects EFFECT and any other integer
						// selects REFERENCE. Keys without properties in the class role are
						// skipped.
						case "m_mapClassCoding":
							foreach (XmlNode nodeUnits in node.ChildNodes)
							{
								string key = nodeUnits.Attributes.GetNamedItem("Key").Value;
								int val = Convert.ToInt32(nodeUnits.Attributes.GetNamedItem("Value").Value);
								VariablesRole indRole = this.State.Roles["RoleCLASS"];

								VariableProperties varProps = indRole.VariableProperties[key];

								if (varProps != null)
								{
									PropertyOptionList pListCoding = varProps.GetPropertyOptionList("CodingStyle");
									if (val == 0)
										pListCoding.Value = pListCoding.Options["EFFECT"];
									else
										pListCoding.Value = pListCoding.Options["REFERENCE"];
								}
							}
							break;
					}
				}
				catch(Exception ex)
				{
					// The message names the failing node and includes the exception text and stack
					// trace. Once it is dismissed, the migration continues with the remaining
					// nodes.
					string errorTitle = "Task Migration";
					string errorMsg = string.Format("The task failed to migrate {0}\r\r{1}\r{2}", node.Name, ex.Message, ex.StackTrace);
					EGMessageBox.Show(errorMsg, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}   

			// The migrated result is whatever the base class serializes from the state built
			// above; GUID3 is passed through unchanged.
			XML3 = base.XmlState;
		}

		#endregion

		// ------------------------------------
		// Role Definitions
		// ------------------------------------
		public override void DefineRoles()
		{
			// Dependent
			Role roleDEP = new Role("RoleDEP", this);
			// The response role takes one variable, numeric or character. Its handler refreshes
			// the discrete value count whenever a variable is added or removed. That count enables
			// or disables every option conditioned on DiscreteValuesCount = 2.
			roleDEP.MaxNumVars = 1;
			roleDEP.Label = TaskString("RoleDEP_Label");
			roleDEP.Type = Role.RoleTypes.NumericData | Role.RoleTypes.CharacterData;
			roleDEP.IncludePropertiesCode = true;
			roleDEP.VariablePropertiesType = typeof(DependentRoleVariableProperties);
			roleDEP.StateChanged += new StateChangedEventHandler(roleDEP_StateChanged);
			State.Roles.Add(roleDEP);

			// Independent
			Role roleINDEP = new Role("RoleINDEP", this);
			roleINDEP.Label = TaskString("RoleINDEP_Label");
			roleINDEP.MinNumVars = 0;
			roleINDEP.MaxNumVars = 0;
			roleINDEP.GARRETRAOption = "UNITS";
			roleINDEP.SuppressVariablesWithNoPropertiesCode = true;
			roleINDEP.IncludePropertiesCode = true;
			roleINDEP.VariablePropertiesType = typeof(IndependentRoleVariableProperties);
			// RoleStateChanged is hooked here and on the class role. When either role gains or
			// loses a variable, it recalculates the minimum counts of both roles through
			// UpdateRequiredRoles.
			roleINDEP.StateChanged += new StateChangedEventHandler(RoleStateChanged);
			State.Roles.Add(roleINDEP);

			// Class Variables
			Role roleCLASS = new Role("RoleCLASS", this);
			roleCLASS.IncludePropertiesCode = true;
			// Class variables are written into one shared statement instead of one per variable.
			roleCLASS.OneStatementPerVariable = false;
			roleCLASS.VariablePropertiesType = typeof(LogisticClassVariableProperties);
			roleCLASS.StateChanged += new StateChangedEventHandler(RoleStateChanged);
			State.Roles.Add(roleCLASS);

			// BY
			State.Roles.Add(new Role("RoleBY", this));

			// Frequency
			State.Roles.Add(new Role("RoleFREQ", this));

			// Weight
			Role roleWEIGHT = new Role("RoleWEIGHT", this);
			// The weight variable's properties hold the Normalize flag that the migration sets.
			roleWEIGHT.IncludePropertiesCode = true;
			roleWEIGHT.VariablePropertiesType = typeof(WeightRoleVariableProperties);
			State.Roles.Add(roleWEIGHT);
		}

		//---------------------------
		// Property Definitions
		//---------------------------
		public override void DefineProperties()
		{
			// Order matters in this method. GLMEffects is added before
			// Properties_EffectsToInclude, which builds its options from it. The ROCEPS parameter
			// and the plot output condition are wired at the end, after the groups they read have
			// been added.
			base.DefineProperties();

			// Root of procedure command
			PropertyCodeFragment pCodeRoot = new PropertyCodeFragment( "ProcLogistic", this );
			// Fragment 0 opens the PROC statement and fragment 1 closes it. GARRETRACode inserts the
			// predictions options, the descending option and custom code between them. Fragment 2
			// ends the step.
			pCodeRoot.Fragments[0].Code = "PROC LOGISTIC DATA={0}\r\n";
			pCodeRoot.Fragments[0].Parameters[0] = new Parameter( this.CurrentInputData, "GARRETRACode" );
			pCodeRoot.Fragments[1].Code = "\t;\r\n";
			pCodeRoot.Fragments[2].Code = "RUN;\r\nQUIT;\r\n\r\n";
			State.Properties.Add(pCodeRoot);

			// Output
			PropertyCodeFragment pOutputStmtForPlot = new PropertyCodeFragment( "OutputStmtForPlot", this );
			// The plot output keeps a fixed set of statistics under fixed names with a 1 or 0
			// suffix. Fragments 1 to 3 finish the DFBETAS list and the statement.
			pOutputStmtForPlot.Fragments[0].Code = "\r\n\tOUTPUT OUT={0} PREDPROBS=INDIVIDUAL\r\n\t\tPREDICTED=_predicted1 RESCHI=_reschi1 RESDEV=_resdev1 DIFCHISQ=_difchisq1 DIFDEV=_difdev1\r\n\t\tDFBETAS=_dfbetas0";
			pOutputStmtForPlot.Fragments[0].Parameters[0] = new Parameter(base.CurrentInputData, "GARRETRACode", true);

			// Appends the end of the DFBETAS range, taken from the number of independent
			// variables. Example: three independents give DFBETAS=_dfbetas0-_dfbetas3. With none,
			// the condition fails and only _dfbetas0 is written.
			pOutputStmtForPlot.Fragments[1].Code = "-_dfbetas{0}";
			pOutputStmtForPlot.Fragments[1].Condition.SetExpression("role:RoleINDEP.count > 0", this);
			pOutputStmtForPlot.Fragments[1].Parameters[0] = new Parameter(base.State.Roles["RoleINDEP"].Variables, "Count");

			pOutputStmtForPlot.Fragments[2].Code = "\r\n\t\tH=_h1 C=_c1;\r\n";
			// Ends the procedure step, then rewrites the plot dataset with _index_ set to the row
			// number, so each row carries its position.
			pOutputStmtForPlot.Fragments[3].Code = "\tRUN;\r\nDATA {0}; SET {0}; _index_ = _n_; RUN;\r\n";
			pOutputStmtForPlot.Fragments[3].Parameters[0] = new Parameter(base.CurrentInputData, "GARRETRACode");
			State.Properties.Add(pOutputStmtForPlot);

			PropertyCodeFragment pOutputStmtForPredict = new PropertyCodeFragment( "OutputStmtForPredict", this );
			pOutputStmtForPredict.Fragments[0].Code = "\r\n\tOUTPUT OUT={0}";
			pOutputStmtForPredict.Fragments[0].Parameters[0] = new Parameter(base.CurrentInputData, "GARRETRACode", true);

			pOutputStmtForPredict.Fragments[1].Code = "\r\n\t\tPREDPROBS=INDIVIDUAL";

			// Residual variable names are built from the dependent variable by
			// BuildOutVarnamesFromNames, with the given prefix. They are written only while
			// AdditionalStatsResidual in the predictions group is on.
			pOutputStmtForPredict.Fragments[2].Code = "\r\n\t\tRESCHI={0}\r\n\t\tRESDEV={1}\r\n\t\tDIFCHISQ={2}\r\n\t\tDIFDEV={3}";
			pOutputStmtForPredict.Fragments[2].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsResidual", this);
			pOutputStmtForPredict.Fragments[2].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RESCHI");
			pOutputStmtForPredict.Fragments[2].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RESDEV");
			pOutputStmtForPredict.Fragments[2].Parameters[2] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "DIFCHISQ");
			pOutputStmtForPredict.Fragments[2].Parameters[3] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "DIFDEV");

			pOutputStmtForPredict.Fragments[3].Code = "\r\n\t\tC={0}\r\n\t\tCBAR={1}\r\n\t\tH={2}\r\n\t\tDFBETAS=_ALL_\r\n\t\tSTDXBETA={3}\r\n\t\tXBETA={4}";
			// Diagnostic statistics need both SavePredictions and SaveDiagnosticStats; either one
			// alone writes nothing here.
			pOutputStmtForPredict.Fragments[3].Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_SavePredictions & pGroup:PredictionsGroup.pBool:Properties_SaveDiagnosticStats", this);
			pOutputStmtForPredict.Fragments[3].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "C");
			pOutputStmtForPredict.Fragments[3].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "CBAR");
			pOutputStmtForPredict.Fragments[3].Parameters[2] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "H");
			pOutputStmtForPredict.Fragments[3].Parameters[3] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STDXBETA");
			pOutputStmtForPredict.Fragments[3].Parameters[4] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "XBETA");

			pOutputStmtForPredict.Fragments[4].Code = "\r\n\t\tUPPER={0}\r\n\t\tLOWER={1}";
			pOutputStmtForPredict.Fragments[4].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsPredLimits", this);
			pOutputStmtForPredict.Fragments[4].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "UPPER");
			pOutputStmtForPredict.Fragments[4].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "LOWER");

			pOutputStmtForPredict.Fragments[5].Code = ";\r\n";
			// Unless predictions are requested for the original sample or for additional data, the
			// whole statement is suppressed, including the closing semicolon of fragment 5.
			pOutputStmtForPredict.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
			State.Properties.Add(pOutputStmtForPredict);

			// Discrete Values Count
			PropertyInt pInt = new PropertyInt("DiscreteValuesCount", this);
			// Holds the number of distinct response values found for the dependent variable. The
			// user does not set it; UpdateDiscreteValues and VariableStateChanged do. Many options
			// test it for the value 2.
			pInt.Value = 0;
			pInt.Parameterizable = false;
			State.Properties.Add(pInt);

			//glm effects
			PropertyGLMEffects effects = new PropertyGLMEffects("GLMEffects", this);
			State.Properties.Add(effects);

			// Model
			PropertyCodeFragment pModelRoot = new PropertyCodeFragment( "ModelStmt", this );
			// Both parameters name members of this model. The first writes the dependent variable
			// and the second writes the effects list. Example: response Y with effects A and B
			// gives MODEL Y=A B, followed by a slash for the options that GARRETRACode appends.
			pModelRoot.Fragments[0].Code = "\tMODEL {0}={1}\t\t/\r\n";
			pModelRoot.Fragments[0].Parameters[0] = new Parameter(this, "GetDepVarForPlotsCode");
			pModelRoot.Fragments[0].Parameters[1] = new Parameter(this, "BuildEffectsList");
			// Written only when the ROC plot is requested. Its ROCEPS value is bound at the end of
			// this method.
			pModelRoot.Fragments[1].Code = "\t\tOUTROC=WORK.EGOUTROC ROCEPS={0}\r\n";
			pModelRoot.Fragments[1].Condition.SetExpression("pGroup:RocPlotsGroup.pBool:PlotRocCurve", this);
			pModelRoot.Fragments[2].Code = "\t;\r\n";
			State.Properties.Add(pModelRoot);

			// Model selection method
			PropertyOptionList pSelection = new PropertyOptionList("Properties_ModelSelectionMethod", this);
			pSelection.Description.ID = new ResourceID("PropModelSelectionMethod.Description", TaskTranslate);
			pSelection.GARRETRAOption = "SELECTION";
			pSelection.ShowGARRETRAOption = true;
			pSelection.ShowEquals = true;
			pSelection.TabCount = 2;
			pSelection.Options.Add("NONE", "NONE", new ResourceID("ModelSelectionMethod_NONE", TaskTranslate));
			pSelection.Options.Add("FORWARD", "FORWARD", new ResourceID("ModelSelectionMethod_FORWARD", TaskTranslate));
			pSelection.Options.Add("BACKWARD", "BACKWARD", new ResourceID("ModelSelectionMethod_BACKWARD", TaskTranslate));
			pSelection.Options.Add("STEPWISE", "STEPWISE", new ResourceID("ModelSelectionMethod_STEPWISE", TaskTranslate));
			pSelection.Options.Add("SCORE", "SCORE", new ResourceID("ModelSelectionMethod_SCORE", TaskTranslate));
			// SCORE is offered only while the class role is empty.
			pSelection.Options["SCORE"].Condition.SetExpression("role:RoleCLASS.count = 0", this);
			pSelection.Value = pSelection.Options["NONE"];
			pSelection.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Selection", TaskTranslate);
			State.Properties.Add(pSelection);

			// Significance level for entry
			PropertyDouble pSLE = new PropertyDouble("Properties_SLE", this);
			pSLE.Description.ID = new ResourceID("PropSLE.Description", TaskTranslate);
			pSLE.GARRETRAOption = "SLE";
			pSLE.Value = 0.05;
			pSLE.TabCount = 2;
			pSLE.Min = 0;
			pSLE.Max = 1;
			pSLE.Validation = Property.ValidationType.RangeInclusive;
			// SLE applies to forward and stepwise selection, and SLS to backward and stepwise.
			// Both default to 0.05 and accept 0 through 1 inclusive.
			pSLE.Condition.SetExpression("pOpList:Properties_ModelSelectionMethod.FORWARD | pOpList:Properties_ModelSelectionMethod.STEPWISE", this);
			pSLE.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Selection", TaskTranslate);
			State.Properties.Add(pSLE);

			// Significance level for staying
			PropertyDouble pSLS = new PropertyDouble("Properties_SLS", this);
			pSLS.Description.ID = new ResourceID("PropSLS.Description", TaskTranslate);
			pSLS.GARRETRAOption = "SLS";
			pSLS.Value = 0.05;
			pSLS.TabCount = 2;
			pSLS.Min = 0;
			pSLS.Max = 1;
			pSLS.Validation = Property.ValidationType.RangeInclusive;
			pSLS.Condition.SetExpression("pOpList:Properties_ModelSelectionMethod.BACKWARD | pOpList:Properties_ModelSelectionMethod.STEPWISE", this);
			pSLS.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Selection", TaskTranslate);
			State.Properties.Add(pSLS);

			// Effects forced into the model
			PropertyOptionList pEffectsToInclude = new PropertyOptionList("Properties_EffectsToInclude", this);
			pEffectsToInclude.Description.ID = new ResourceID("PropEffectsToInclude.Description", TaskTranslate);
			pEffectsToInclude.AllowReordering = true;
			pEffectsToInclude.MutuallyExclusive = false;
			// The options are built from the effects in GLMEffects, each carrying its effect as
			// RelatedObject, which BuildEffectsList reads back. With selection NONE, the list is
			// hidden.
			pEffectsToInclude.Options.StateObjectsToPopulateFrom.Add(State.Properties["GLMEffects"]);
			pEffectsToInclude.Condition.SetExpression("!pOpList:Properties_ModelSelectionMethod.NONE", this);
			pEffectsToInclude.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Selection", TaskTranslate);
			State.Properties.Add(pEffectsToInclude);

			PropertyCodeFragment pInclude = new PropertyCodeFragment("PropInclude", this);
			// Writes a count, not names. BuildEffectsList lists the forced effects first in the
			// MODEL statement, so INCLUDE=n covers the first n effects. Example: two selected
			// effects give INCLUDE=2.
			pInclude.Fragments[0].Code = "\t\tINCLUDE={0}\r\n";
			pInclude.Fragments[0].Parameters[0] = new Parameter(this, "NumberOfEffectsToForceIntoModel");
			pInclude.Condition.SetExpression("!pOpList:Properties_ModelSelectionMethod.NONE", this);
			State.Properties.Add(pInclude);

			// Intercept
			PropertyBool pIntercept = new PropertyBool("PropIncludeIntercept", this);
			pIntercept.Description.ID = new ResourceID("PropIncludeIntercept.Description", TaskTranslate);
			// Unchecking the intercept writes NOINT.
			pIntercept.FalseCode = "NOINT";
			pIntercept.Value = true;
			pIntercept.TabCount = 2;
			pIntercept.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Selection", TaskTranslate);
			State.Properties.Add(pIntercept);

			// Statistics
			PropertyGroup pStatistics = new PropertyGroup("Properties_Statistics", this);
			pStatistics.Description.ID = new ResourceID("PropStatistics.Description", TaskTranslate);
			pStatistics.TabCount = 2;
			pStatistics.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pStatistics);

			PropertyBool pCorrb = new PropertyBool("Properties_Corrb", this);
			pCorrb.Description.ID = new ResourceID("PropCorrb.Description", TaskTranslate);
			pCorrb.TrueCode = "CORRB";
			pCorrb.Value = false;
			pCorrb.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pStatistics.Properties.Add(pCorrb);

			PropertyBool pCovb = new PropertyBool("Properties_Covb", this);
			pCovb.Description.ID = new ResourceID("PropCovb.Description", TaskTranslate);
			pCovb.TrueCode = "COVB";
			pCovb.Value = false;
			pCovb.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pStatistics.Properties.Add(pCovb);

			PropertyBool pInfluence = new PropertyBool("Properties_Influence", this);
			pInfluence.Description.ID = new ResourceID("PropInfluence.Description", TaskTranslate);
			pInfluence.TrueCode = "INFLUENCE";
			pInfluence.Value = false;
			// Influence, lack of fit, the classification table, the PPROB list and the residual,
			// influence and ROC plot groups all require exactly two discrete response values.
			pInfluence.Condition.SetExpression("pInt:DiscreteValuesCount = 2", this);
			pInfluence.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pStatistics.Properties.Add(pInfluence);

			PropertyBool pLackfit = new PropertyBool("Properties_Lackfit", this);
			pLackfit.Description.ID = new ResourceID("PropLackfit.Description", TaskTranslate);
			pLackfit.TrueCode = "LACKFIT";
			pLackfit.Value = false;
			pLackfit.Condition.SetExpression("pInt:DiscreteValuesCount = 2", this);
			pLackfit.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pStatistics.Properties.Add(pLackfit);

			PropertyBool pAggregate = new PropertyBool("Properties_Aggregate", this);
			pAggregate.Description.ID = new ResourceID("PropAggregate.Description", TaskTranslate);
			// AGGREGATE SCALE=NONE is offered only when class variables are present.
			pAggregate.TrueCode = "AGGREGATE SCALE=NONE";
			pAggregate.Value = false;
			pAggregate.Condition.SetExpression("role:RoleCLASS.count > 0", this);
			pAggregate.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pStatistics.Properties.Add(pAggregate);

			PropertyBool pRsquare = new PropertyBool("Properties_Rsquare", this);
			pRsquare.Description.ID = new ResourceID("PropRsquare.Description", TaskTranslate);
			pRsquare.TrueCode = "RSQUARE";
			pRsquare.Value = false;
			pRsquare.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pStatistics.Properties.Add(pRsquare);

			// Classification table
			PropertyBool pCtable = new PropertyBool("Properties_CTABLE", this);
			pCtable.Description.ID = new ResourceID("PropCTABLE.Description", TaskTranslate);
			pCtable.TrueCode = "CTABLE";
			pCtable.Value = false;
			pCtable.TabCount = 2;
			pCtable.Condition.SetExpression("pInt:DiscreteValuesCount = 2", this);
			pCtable.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pCtable);

			PropertyUserItemList pPprob = new PropertyUserItemList("Properties_PPROB", this);
			pPprob.Description.ID = new ResourceID("PropPPROB.Description", TaskTranslate);
			pPprob.GARRETRAOption = "PPROB";
			pPprob.ShowGARRETRAOption = true;
			pPprob.ShowEquals = true;
			pPprob.ShowParenthesis = true;
			pPprob.Delimiter = ' ';
			pPprob.TabCount = 2;
			pPprob.MinimumValue = 0;
			pPprob.MaximumValue = 1;
			pPprob.ListType = PropertyUserItemList.ListTypes.Double;
			// PPROB values are doubles from 0 to 1, separated by spaces inside parentheses after
			// PPROB=, for example PPROB=(0.3 0.5). The list needs the classification table as well
			// as a two-valued response.
			pPprob.Condition.SetExpression("pInt:DiscreteValuesCount = 2 & pBool:Properties_CTABLE", this);
			pPprob.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pPprob);

			// Link function
			PropertyOptionList pLink = new PropertyOptionList("Properties_LinkFunction", this);
			pLink.Description.ID = new ResourceID("PropLinkFunction.Description", TaskTranslate);
			pLink.GARRETRAOption = "LINK";
			pLink.ShowGARRETRAOption = true;
			pLink.ShowEquals = true;
			pLink.Options.Add("LOGIT", "LOGIT", new ResourceID("LinkFunction_LOGIT", TaskTranslate));
			pLink.Options.Add("PROBIT", "PROBIT", new ResourceID("LinkFunction_PROBIT", TaskTranslate));
			pLink.Options.Add("CLOGLOG", "CLOGLOG", new ResourceID("LinkFunction_CLOGLOG", TaskTranslate));
			// LOGIT is the default. The odds ratio group below is enabled only while LOGIT is
			// selected.
			pLink.Value = pLink.Options["LOGIT"];
			pLink.TabCount = 2;
			pLink.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pLink);

			// Confidence limits for parameters
			PropertyGroup pConfLimits = new PropertyGroup("Properties_ConfLimitsParams", this);
			pConfLimits.Description.ID = new ResourceID("PropConfLimitsParams.Description", TaskTranslate);
			pConfLimits.MemberStoredProcessDescriptionsIncludeParent = true;
			pConfLimits.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pConfLimits);

			PropertyBool pClparmPL = new PropertyBool("Properties_CLPARM_PL", this);
			pClparmPL.Description.ID = new ResourceID("ProfileLikelihood.Description", TaskTranslate);
			pClparmPL.TrueCode = "CLPARM=PL";
			pClparmPL.Value = false;
			pClparmPL.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pConfLimits.Properties.Add(pClparmPL);

			PropertyBool pClparmWald = new PropertyBool("Properties_CLPARM_WALD", this);
			pClparmWald.Description.ID = new ResourceID("IndividualWaldTests.Description", TaskTranslate);
			pClparmWald.TrueCode = "CLPARM=WALD";
			pClparmWald.Value = false;
			pClparmWald.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pConfLimits.Properties.Add(pClparmWald);

			PropertyCodeFragment pClparmCode = new PropertyCodeFragment("CLPARM_Code", this);
			// The three fragments form a truth table over the two flags. PL alone writes
			// CLPARM=PL, Wald alone writes CLPARM=WALD, both write CLPARM=BOTH, and neither writes
			// nothing. GARRETRACode appends all three, so at most one appears.
			pClparmCode.Fragments[0].Code = "\t\tCLPARM=PL\r\n";
			pClparmCode.Fragments[0].Condition.SetExpression("pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_PL & !pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_WALD", this);
			pClparmCode.Fragments[1].Code = "\t\tCLPARM=WALD\r\n";
			pClparmCode.Fragments[1].Condition.SetExpression("!pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_PL & pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_WALD", this);
			pClparmCode.Fragments[2].Code = "\t\tCLPARM=BOTH\r\n";
			pClparmCode.Fragments[2].Condition.SetExpression("pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_PL & pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_WALD", this);
			State.Properties.Add(pClparmCode);

			// Conditional odds ratios
			PropertyGroup pOddsRatios = new PropertyGroup("Properties_CondOddsRatios", this);
			pOddsRatios.Description.ID = new ResourceID("PropCondOddsRatios.Description", TaskTranslate);
			pOddsRatios.MemberStoredProcessDescriptionsIncludeParent = true;
			pOddsRatios.Condition.SetExpression("pOpList:Properties_LinkFunction.LOGIT", this);
			pOddsRatios.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pOddsRatios);

			PropertyBool pCloddsPL = new PropertyBool("Properties_CLODDS_PL", this);
			pCloddsPL.Description.ID = new ResourceID("ProfileLikelihood2.Description", TaskTranslate);
			pCloddsPL.TrueCode = "CLODDS=PL";
			pCloddsPL.Value = false;
			pCloddsPL.FalseWhenDisabled = true;
			pCloddsPL.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pOddsRatios.Properties.Add(pCloddsPL);

			PropertyBool pCloddsWald = new PropertyBool("Properties_CLODDS_WALD", this);
			pCloddsWald.Description.ID = new ResourceID("IndividualWaldTests2.Description", TaskTranslate);
			pCloddsWald.TrueCode = "CLODDS=WALD";
			pCloddsWald.Value = false;
			pCloddsWald.FalseWhenDisabled = true;
			pCloddsWald.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			pOddsRatios.Properties.Add(pCloddsWald);

			PropertyCodeFragment pCloddsCode = new PropertyCodeFragment("CLODDS_Code", this);
			// Same truth table as CLPARM_Code, over the two odds ratio flags.
			pCloddsCode.Fragments[0].Code = "\t\tCLODDS=PL\r\n";
			pCloddsCode.Fragments[0].Condition.SetExpression("pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_PL & !pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_WALD", this);
			pCloddsCode.Fragments[1].Code = "\t\tCLODDS=WALD\r\n";
			pCloddsCode.Fragments[1].Condition.SetExpression("!pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_PL & pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_WALD", this);
			pCloddsCode.Fragments[2].Code = "\t\tCLODDS=BOTH\r\n";
			pCloddsCode.Fragments[2].Condition.SetExpression("pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_PL & pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_WALD", this);
			State.Properties.Add(pCloddsCode);

			// Confidence level
			PropertyConfidenceLevel pConfLevel = new PropertyConfidenceLevel("Properties_ConfidenceLevel", this);
			pConfLevel.Description.ID = new ResourceID("PropConfidenceLevel.Description", TaskTranslate);
			pConfLevel.Values.Add(90d);
			pConfLevel.Values.Add(95d);
			pConfLevel.Values.Add(99d);
			// 95 is preselected from the 90, 95 and 99 list, and other values may be typed. The
			// level is written only when at least one limit option is on.
			pConfLevel.Percent = "95";
			pConfLevel.OnlyAllowValuesInList = false;
			pConfLevel.Condition.SetExpression("pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_PL | pGroup:Properties_ConfLimitsParams.pBool:Properties_CLPARM_WALD | pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_PL | pGroup:Properties_CondOddsRatios.pBool:Properties_CLODDS_WALD", this);
			pConfLevel.TabCount = 2;
			pConfLevel.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model/Options", TaskTranslate);
			State.Properties.Add(pConfLevel);

			// Model Plot
			PlotsPropertyGroups pPlotModel = new PlotsPropertyGroups("ProcGPlot", this);
			pPlotModel.ByRole = State.Roles["RoleBY"];
			pPlotModel.ByRoleGARRETRACodeIndex = 1;
			State.Properties.Add(pPlotModel);

			// Residual Plot
			ResidualPlotsPropertyGroup2 pResidualGroup = new ResidualPlotsPropertyGroup2("ResidualPlotsGroup", this);
			State.Properties.Add(pResidualGroup);
			pResidualGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Residual", TaskTranslate);
			pResidualGroup.SetStoredProcessCategoryOnMembers(pResidualGroup.StoredProcessCategory);																								   
			pPlotModel.AddPlotGroup("ResidualPlotsGroup");
			// Like the influence and ROC groups below, the residual group is hidden unless the
			// response has exactly two discrete values.
			pResidualGroup.Condition.SetExpression("pInt:DiscreteValuesCount = 2", this);

			// Influence Plot
			InfluencePlotsPropertyGroup2 pInfluenceGroup = new InfluencePlotsPropertyGroup2("InfluencePlotsGroup", this);
			State.Properties.Add(pInfluenceGroup);
			pInfluenceGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Influence", TaskTranslate);
			pInfluenceGroup.SetStoredProcessCategoryOnMembers(pInfluenceGroup.StoredProcessCategory);																								   
			pPlotModel.AddPlotGroup("InfluencePlotsGroup");
			pInfluenceGroup.Condition.SetExpression("pInt:DiscreteValuesCount = 2", this);

			// Roc Plot
			RocPlotsPropertyGroup pRocCurve = new RocPlotsPropertyGroup("RocPlotsGroup", this);
			State.Properties.Add(pRocCurve);
			pRocCurve.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/ROCCurve", TaskTranslate);
			pRocCurve.SetStoredProcessCategoryOnMembers(pRocCurve.StoredProcessCategory);																								   
			pPlotModel.AddPlotGroup("RocPlotsGroup");
			pRocCurve.Condition.SetExpression("pInt:DiscreteValuesCount = 2", this);

			// Predictions
			PredictionsPropertyGroup pPredictions = new PredictionsPropertyGroup("PredictionsGroup", this);
			pPredictions.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Predictions", TaskTranslate);
			pPredictions.SetStoredProcessCategoryOnMembers(pPredictions.StoredProcessCategory);
			State.Properties.Add(pPredictions);

			// Bound here rather than where fragment 1 is defined, because RocPlotsGroup, which
			// owns ROCEPS, exists only once it has been added above. The value is written as its
			// string form.
			pModelRoot.Fragments[1].Parameters[0] = new Parameter(base.GetPropertyDouble(base.GetPropertyGroup("RocPlotsGroup"), "ROCEPS"), "ValueAsString");
			// The plot OUTPUT statement is emitted only when the model plot group reports that
			// some plot needs output statement code. The group supplies that expression once all
			// three plot groups are registered with it.
			pOutputStmtForPlot.Condition.SetExpression(pPlotModel.PlotsGenerated(PlotsPropertyGroup.GeneratedCodeType.OutputStatement), this);
		}

		//------------------------------
		// Title Definitions
		//------------------------------
		public override void DefineTitles()
		{
			// Adds four title sections: the procedure title, the plot title owned by the ProcGPlot
			// group, the predictions title and the footnote.
			base.DefineTitles();

			TitleSection tsProcLog = new TitleSection( "TitleProcLog", this );
			tsProcLog.Description.ID = new ResourceID("TitleProcLog_Description", TaskTranslate );
			tsProcLog.TaskDefault.ID = new ResourceID("TitleProcLog_Default", TaskTranslate );
			tsProcLog.GARRETRAOption = "TITLE";
			State.Titles.Add(tsProcLog);

			// The plot title comes from the ProcGPlot property, so that property must already
			// exist when this runs.
			State.Titles.Add((State.Properties["ProcGPlot"] as PlotsPropertyGroups).GPlotTitle);

			TitleSection tsPred = new TitleSection( "TitlePredictions", this );
			tsPred.Description.ID = new ResourceID("TitlePredictions_Description", TaskTranslate );
			tsPred.TaskDefault.ID = new ResourceID("TitlePredictions_Default", TaskTranslate );
			// The predictions title is used only when predictions are both displayed and shown.
			tsPred.Condition.SetExpression( "pGroup:PredictionsGroup.pBool:Properties_DisplayOutput & pGroup:PredictionsGroup.pBool:Properties_ShowPredictions", this );	
			tsPred.GARRETRAOption = "TITLE";
			State.Titles.Add(tsPred);

			TitleSection tsFootnote = new TitleSection( "Footnote", this );
			tsFootnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.DefaultFootnotes;
			// The footnote takes its description from the SDK resources and its default text from
			// the global footnote default.
			tsFootnote.Description.ID = new ResourceID("DefaultFootnote_Description", TranslateSDK );
			tsFootnote.GARRETRAOption = "FOOTNOTE";
			State.Titles.Add(tsFootnote);
		}

		// ---------------------------
		// User-definable GARRETRA code
		// ---------------------------
		public override void DefineCustomCode()
		{
			// always call the base class
			base.DefineCustomCode();

			// Add your custom code pieces here
			State.CustomCode.Add( new CustomCodePiece( "BeforeProcLogistic", this ) );
			// Only the procedure and MODEL statement pieces are declared here. GARRETRACode emits
			// them before PROC LOGISTIC, before the PROC statement's semicolon, before MODEL and
			// before the MODEL semicolon.
			State.CustomCode.Add( new CustomCodePiece( "InProcLogisticBeforeSemicolon", this ) );
			State.CustomCode.Add( new CustomCodePiece( "BeforeModelStmt", this ) );
			State.CustomCode.Add( new CustomCodePiece( "InModelStmtBeforeSemicolon", this ) );
		}

		//---------------------------------
		// Output Dataset Definitions
		//---------------------------------
		public override void DefineOutputDatasets()
		{
			// This output is used to append an output dataset with AdditionalData rows for TEMPTABLE3
			Dataset datasetWithAdditionalDataToPredict = new Dataset("WithAdditionalDataToPredict", this);
			// Each dataset defined here is placed in a CurrentInputData slot by
			// DefineCurrentInputData. This one exists only when additional data is to be
			// predicted, and it keeps the input's unused variables.
			datasetWithAdditionalDataToPredict.RootName = "TMP0TempTableAddtnlPredictData";
			datasetWithAdditionalDataToPredict.ContainsUnusedVarsFromInput = true;
			datasetWithAdditionalDataToPredict.UnusedVarsNeeded = true;
			datasetWithAdditionalDataToPredict.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
			State.OutputData.Add(datasetWithAdditionalDataToPredict);

			Dataset datasetSorted = new Dataset("Sorted", this);
			datasetSorted.RootName = "SORTTempTableSorted";
			datasetSorted.AutoName = true;
			State.OutputData.Add(datasetSorted);

			// This is used for making scored data with just the Out='' variables
			Dataset datasetVar2 = new Dataset("OutDatasets_TempPlotOut", this);
			// The plot table has no condition, so it is declared even when no plot is requested.
			datasetVar2.RootName = "TMP1TempTableForPlots";
			State.OutputData.Add(datasetVar2);

			// This is user facing and is mandatory
			Dataset datasetPred = State.OutputData["OutDatasets_PredOut"];
			// The user-facing predictions table already exists in State.OutputData and is only
			// configured here. Its root name ends with the trimmed member name of the active data,
			// for example PREDLogRegPredictionsCARS for a member named CARS, and with nothing when
			// there is no active data. ActiveDataHasChanged recomputes it.
			datasetPred.RootName = "PREDLogRegPredictions" + (base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);
			datasetPred.ShowLabel = true;
			datasetPred.Description.ID = new ResourceID("IDS_LOGISTIC_DATASET_LABEL_PREDICTIONS", TaskTranslate);
			datasetPred.Description.ID.Parameters[0] = new Parameter(base.ActiveData, "ShortName");
			datasetPred.ContainsUnusedVarsFromInput = true;

			// This is used to append an output dataset with AdditionalData rows for PredOutDatasets
			Dataset datasetWithAdditionalData = new Dataset("OutDatasets_TempPredOut", this);
			datasetWithAdditionalData.RootName = "TMP2TempTablePredictions";
			// The temporary predictions table is used only when predictions are not saved.
			datasetWithAdditionalData.Condition.SetExpression("!pGroup:PredictionsGroup.pBool:Properties_SavePredictions", this);
			State.OutputData.Add(datasetWithAdditionalData);
		}

		//-------------------------------
		// CurrentInputData Definition
		//-------------------------------
		public override void DefineCurrentInputData()
		{
			// The slot numbers here are the values GARRETRACode assigns to CurrentInputData.State
			// before it appends fragments whose dataset parameter reads CurrentInputData. Changing
			// a slot changes which table those fragments name. Slot 2, the sorted copy, is what
			// PROC LOGISTIC reads.
			base.DefineCurrentInputData();

			// The active data is in the first slot
			base.CurrentInputData.Set(0, base.ActiveData);
			base.CurrentInputData.Set(1, base.State.OutputData["WithAdditionalDataToPredict"]);
			base.CurrentInputData.Set(2, base.State.OutputData["Sorted"]);
			base.CurrentInputData.Set(3, base.State.OutputData["OutDatasets_TempPlotOut"]); // used for plots
			base.CurrentInputData.Set(4, State.OutputData["OutDatasets_PredOut"]); // used for labels in the table!
			base.CurrentInputData.Set(5, base.State.OutputData["OutDatasets_TempPredOut"]); // used for predictions
		}

		//---------------------------------
		// Task State Object Dependencies
		//---------------------------------
		public override void DefineStateObjectDependencies()
		{
			// Both prediction source flags share one handler, so toggling either one recomputes
			// the dataset options. A missing flag is simply not hooked.
			PropertyGroup predOptions = State.Properties.GetPropertyGroup("PredictionsGroup");
			PropertyBool pBool = predOptions.GetPropertyBool("Properties_OriginalSample");
			if (pBool != null)
			{
				pBool.StateChanged += new StateChangedEventHandler(DataToPredictChanged);
			}

			pBool = predOptions.GetPropertyBool("Properties_AdditionalData");
			if (pBool != null)
			{
				pBool.StateChanged += new StateChangedEventHandler(DataToPredictChanged);
			}

			base.DefineStateObjectDependencies();
		}

		/// <summary>
		/// After state is loaded from XML, recomputes the discrete value count and reruns the
		/// predictions group's dependent variable check. These are the same two steps
		/// roleDEP_StateChanged runs.
		/// </summary>
		protected override void OnXmlStateChanged(EventArgs e)
		{
			base.OnXmlStateChanged (e);

			UpdateDiscreteValues();

			PredictionsPropertyGroup pgPredict = (PredictionsPropertyGroup) State.Properties.GetPropertyGroup("PredictionsGroup");
			pgPredict.CheckDependentVarCharacteristics();
		}

		//-----------------------------
		// State Change Handlers 
		//------------------------------

		public override void ActiveDataHasChanged()
		{
			base.ActiveDataHasChanged();
			// Renames the predictions table after the new active data, as in DefineOutputDatasets.
			if (State.OutputData.Contains("OutDatasets_PredOut"))
			{
				State.OutputData["OutDatasets_PredOut"].RootName = "PREDLogRegPredictions" +
					(base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);
			}

			// make sure the flags related to additional data don't clash with any columns on the active dataset
			PropertyGroup predOptions = State.Properties.GetPropertyGroup("PredictionsGroup");

			// A missing flag property, or no AdditionalDataToPredict input, ends the method before
			// any renaming; the root name above is still updated.
			PropertyString flagName = predOptions.GetPropertyString("Properties_AdditionalDataFlagName");
			if (flagName == null)
				return;

			PropertyString flag = predOptions.GetPropertyString("Properties_AdditionalDataFlag");
			if (flag == null)
				return;

			PropertyString tempDependentName = predOptions.GetPropertyString("Properties_TempDependentVarName");
			if (tempDependentName == null)
				return;

			if (! State.InputData.Contains("AdditionalDataToPredict"))
				return;

			// Makes each name unique against the columns of both the active data and the
			// additional data. A counter is appended to the current value until no column matches.
			// Example: FLAG, clashing with FLAG and FLAG1, becomes FLAG1 and then FLAG12, because
			// each counter is appended to the already changed name.
			bool clash = ActiveData.Columns.Contains(flagName.Value) || State.InputData["AdditionalDataToPredict"].Columns.Contains(flagName.Value);
			int x=1;
			while(clash)
			{
				flagName.Value = flagName.Value + x.ToString(NumberFormatInfo.InvariantInfo);
				clash = ActiveData.Columns.Contains(flagName.Value) || State.InputData["AdditionalDataToPredict"].Columns.Contains(flagName.Value);
				x++;
			}

			// Same rule for the flag value and then for the temporary dependent name; each loop
			// restarts its counter at 1.
			clash = ActiveData.Columns.Contains(flag.Value) || State.InputData["AdditionalDataToPredict"].Columns.Contains(flag.Value);
			x=1;
			while(clash)
			{
				flag.Value = flag.Value + x.ToString(NumberFormatInfo.InvariantInfo);
				clash = ActiveData.Columns.Contains(flag.Value) || State.InputData["AdditionalDataToPredict"].Columns.Contains(flag.Value);
				x++;
			}

			clash = ActiveData.Columns.Contains(tempDependentName.Value) || State.InputData["AdditionalDataToPredict"].Columns.Contains(tempDependentName.Value);
			x=1;
			while(clash)
			{
				tempDependentName.Value = tempDependentName.Value + x.ToString(NumberFormatInfo.InvariantInfo);
				clash = ActiveData.Columns.Contains(tempDependentName.Value) || State.InputData["AdditionalDataToPredict"].Columns.Contains(tempDependentName.Value);
				x++;
			}
		}

		/// <summary>
		/// Adding or removing the response variable refreshes the discrete value count and lets the
		/// predictions group recheck the dependent variable. Other event types are ignored.
		/// </summary>
		protected void roleDEP_StateChanged(object sender, StateChangedEventArgs e)
		{
			if (e.EventType == EventTypes.DataObjectCollectionObjectAdded ||
				e.EventType == EventTypes.DataObjectCollectionObjectRemoved)
			{
				UpdateDiscreteValues();
				PredictionsPropertyGroup pgPredict = (PredictionsPropertyGroup) State.Properties.GetPropertyGroup("PredictionsGroup");
				pgPredict.CheckDependentVarCharacteristics();
			}
		}

		/// <summary>
		/// Updates "DiscreteValuesCount" and the Discrete values dialog when
		/// the Roles change.
		/// </summary>
		private void UpdateDiscreteValues()
		{
			// Only the first dependent variable counts, since the role holds at most one.
			Variable var = null;
			if (State.Roles["RoleDEP"].Variables.Count > 0)
			{
				var = (Variable) State.Roles["RoleDEP"].Variables[0];
			}
			
			if (var != null)
			{
				// The handler is attached before the discrete values are generated so it receives
				// the change event. VariableStateChanged detaches it after the first
				// TaskVariableDiscreteValuesChanged.
				var.StateChanged += new StateChangedEventHandler(VariableStateChanged);
				var.GenerateDiscreteValues(false);
			}
			else
			{
				// With no response variable, the count drops to 0, which disables every option
				// that needs two values. The panel is cleared if it exists.
				base.GetPropertyInt("DiscreteValuesCount").Value = 0;
				if (null != _dependentRolePropertiesPanel)
					_dependentRolePropertiesPanel.PopulateDiscreteValues(null);
			}
		}

		
		/// <summary>
		/// Receives the result of GenerateDiscreteValues. The number of discrete values, or 0 when
		/// there are none, goes into DiscreteValuesCount. A response with two values gives 2, which
		/// enables the options conditioned on it.
		/// </summary>
		protected void VariableStateChanged(object sender, StateChangedEventArgs e)
		{
			if (e.EventType == EventTypes.TaskVariableDiscreteValuesChanged)
			{
				VariableChangedEventArgs vce = (VariableChangedEventArgs) e;
				// Removing a newly built delegate works because delegates compare by target and
				// method. The handler added in UpdateDiscreteValues is therefore detached after
				// one call.
				vce.Variable.StateChanged -= new StateChangedEventHandler(VariableStateChanged);

				{
					// When the event arrives off the panel's thread, the count and the panel
					// refill are posted with BeginInvoke so both run on the panel's thread.
					// Without a panel, the count is set directly.
					if ( null != _dependentRolePropertiesPanel && _dependentRolePropertiesPanel.InvokeRequired )
						_dependentRolePropertiesPanel.BeginInvoke(new SetDiscreteCountDelegate(SetDiscreteCount), ((vce.Variable.DiscreteValues != null) ? vce.Variable.DiscreteValues.Count : 0));
					else
						base.GetPropertyInt("DiscreteValuesCount").Value = ((vce.Variable.DiscreteValues != null) ? vce.Variable.DiscreteValues.Count : 0);
				}

				if (null != _dependentRolePropertiesPanel)
				{
					if ( ! _dependentRolePropertiesPanel.InvokeRequired )
						_dependentRolePropertiesPanel.PopulateDiscreteValues(vce.Variable);
					else
						_dependentRolePropertiesPanel.BeginInvoke(new DependentRolePropertiesPanel.DiscreteValuesPopulator(_dependentRolePropertiesPanel.PopulateDiscreteValues), vce.Variable);
				}
			}
		}

		/// <summary>
		/// Target of the BeginInvoke in VariableStateChanged; the delegate type below matches its
		/// signature.
		/// </summary>
		protected void SetDiscreteCount(int newCount)
		{
			base.GetPropertyInt("DiscreteValuesCount").Value = newCount;
		}

		protected delegate void SetDiscreteCountDelegate(int newCount);

		//----------------------------------------
		// Code Generation support
		//----------------------------------------
		private int NumberOfEffectsToForceIntoModel
		{
			// Counts the selected options in Properties_EffectsToInclude; the INCLUDE= fragment
			// writes this number.
			get 
			{
				int forcedEffectCount = 0;

				PropertyOptionList pdd = base.GetPropertyOptionList("Properties_EffectsToInclude");

				foreach(Option pd in pdd.Options)
				{
					if (pd.Selected)
						forcedEffectCount++;
				}
				return forcedEffectCount;
			}
		}

		/// <summary>
		/// Builds the right-hand side of the MODEL statement. Forced effects come first, in list
		/// order, followed by each remaining GLMEffects entry whose code string is not yet present.
		/// Example: effects A, B and A*B with B forced give B A A*B. The duplicate test compares
		/// code strings exactly, case included.
		/// </summary>
		private string BuildEffectsList()
		{
			System.Collections.Specialized.StringCollection theEffectsList = new System.Collections.Specialized.StringCollection();

			// First put all of the effects from Properties_EffectsToInclude in
			// preserving the order they appear in the listview box.
			PropertyOptionList forcedEffects = base.GetPropertyOptionList("Properties_EffectsToInclude");	
			foreach (Option pd in forcedEffects.Options)
			{
				if (pd.Selected)
				{
					PropertyGLMEffects.Effect effect = pd.RelatedObject as PropertyGLMEffects.Effect;
					
					if (effect != null)
					{
						theEffectsList.Add(effect.ToCodeString());
					}
				}
			}


			// Now put all of the effects listed in PropertyGLMEffects
			// (represented in EffectsPanel)
			// into the collection if they are not already in. This way, we eliminate
			// duplicates and lack of synchronization between EffectsPanel and 
			// Properties_EffectsToInclude
			PropertyGLMEffects properties = ((PropertyGLMEffects) State.Properties["GLMEffects"]);
			foreach (PropertyGLMEffects.Effect effect in properties.Effects)
			{
				if (! theEffectsList.Contains(effect.ToCodeString()))
					theEffectsList.Add(effect.ToCodeString());
			}

			// Now build the effects code string from the collection.
			StringBuilder buildEffectsList = new StringBuilder();
			// sepNeeded puts one space between entries and none before the first or after the
			// last. An empty list gives an empty string.
			bool sepNeeded = false;
			foreach (string effectString in theEffectsList)
			{
				if (sepNeeded)
					buildEffectsList.Append(" ");

				buildEffectsList.Append(effectString);
				sepNeeded = true;
			}
			return buildEffectsList.ToString();
		}

		//---------------------------
		// Code Generation
		//---------------------------
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			// The intercept check runs regardless of the base verdict and can overwrite its
			// reason. The later checks run only while the state is still valid, so each of them
			// can only report the first failure.
			base.GARRETRACodeValidity (out isValid, out reason);

			// Check if the code is valid when the effects to include in the model list is empty and the
			// include intercept option is not checked. If the code is not valid, then the
			// reason should be specified.
			if (! State.Properties.GetPropertyBool("PropIncludeIntercept").Value)
			{
				// Do this validity only if the user has chosen not to include an intercept 
				if ((State.Roles["RoleDEP"].Variables.Count == 1 && 
					 State.Roles["RoleINDEP"].Variables.Count < 1 &&
					 State.Roles["RoleCLASS"].Variables.Count < 1))
				{
					// With the intercept off, a response with no independent and no class variable
					// is rejected.
					isValid = false;
					reason = TaskString("GARRETRACodeInvalid_NeedAdditionalVariable");
				}
				if (isValid &&
					((PropertyGLMEffects)State.Properties["GLMEffects"]).Effects.Count < 1)
				{
					isValid = false;
					reason = TaskString("GARRETRACodeInvalid_NeedAtLeastOneEffect");
				}
			}

			if (isValid)
			{
				PropertyGroup predOptions = (PropertyGroup) State.Properties["PredictionsGroup"];
				PropertyBool pb = (PropertyBool) predOptions.Properties["Properties_AdditionalData"];
				Dataset ds = State.InputData["AdditionalDataToPredict"];
						
				if (pb.Value)
				{
					// Additional data counts as supplied only with a server and either a file path
					// or both a member and a libref. For example, a member without a libref and
					// without a file path fails.
					if (ds.Server == string.Empty ||
						(ds.FilePath == string.Empty &&
						(ds.Member == string.Empty || ds.Libref == string.Empty)))
					{
						isValid = false;
						reason = TaskString("GARRETRACodeInvalid_MustSupplyAdditionalData");
					}
				}
			}

			if (isValid)
			{
				// Any DFBETA plot needs at least as many effects as there are independent
				// variables. Example: three independents and two effects fail. With no
				// independents the check is skipped.
				if  (base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_DFBetaVsPredY").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_DFBetaVsIndep").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_DFBetaVsCase").Value)
				{
					// need main effect for every item in RoleINDEP
					int quantCount = State.Roles["RoleINDEP"].Variables.Count;

					if (quantCount > 0 && 
						((PropertyGLMEffects)State.Properties["GLMEffects"]).Effects.Count < quantCount)
					{
						isValid = false;
						reason = TaskString("GARRETRACodeInvalid_NeedMainEffectForDFBetaPlots");
					}
				}
			}

			if (! isValid)
				return;

			// validity check for predictions or plots
			bool predict = false;

			// this is the last chance to decide if a PROC PRINT is needed or not.
			if ( base.GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_DisplayOutput").Value || 
				(base.GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_AdditionalData").Value && !base.State.InputData["AdditionalDataToPredict"].Exists) ||
				 (base.GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_OriginalSample").Value && base.GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_SavePredictions").Value))
			{
				// predict becomes true when predictions are displayed, when additional data is
				// requested but its input does not exist, or when the original sample is both
				// predicted and saved.
				predict = true;
			}

			if (! predict)
			{
				// Otherwise, any residual, influence or ROC plot also counts as something to
				// produce.
				if ( base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DevVsPredY").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_PearsonVsPredY").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DiffDevVsPredY").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DiffChiVsPredY").Value ||											
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DevVsIndep").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_PearsonVsIndep").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DiffDevVsIndep").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DiffChiVsIndep").Value ||											
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DevVsCase").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_PearsonVsCase").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DiffDevVsCase").Value ||
					base.GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPlots").GetPropertyBool("Properties_DiffChiVsCase").Value ||
					
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_DFBetaVsPredY").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_LevVsPredY").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_CiVsPredY").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_DFBetaVsIndep").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_LevVsIndep").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_CiVsIndep").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_DFBetaVsCase").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_LevVsCase").Value ||
					base.GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePlots").GetPropertyBool("Properties_CiVsCase").Value ||						
					base.GetPropertyGroup("RocPlotsGroup").GetPropertyBool("PlotRocCurve").Value)
				{
					predict = true;
				}
			}

			// With neither predictions nor plots requested, the state is invalid.
			if (! predict)
			{
				isValid = false;
				reason = TaskString("GARRETRACodeInvalid_DoSomething");
			}
		}

		/// <summary>
		/// Recomputes the options of the predictions table and the temporary predictions table
		/// whenever either prediction source flag changes. It returns without changes if any flag
		/// or dataset is missing.
		/// </summary>
		public virtual void DataToPredictChanged(object sender, StateChangedEventArgs e)
		{
			PropertyGroup predOptions = State.Properties.GetPropertyGroup("PredictionsGroup");

			PropertyBool pBoolMainSample = predOptions.GetPropertyBool("Properties_OriginalSample");
			if (pBoolMainSample == null)
				return;
			
			bool MainSample = pBoolMainSample.Value;
			
			PropertyBool pBoolAdditionalData = predOptions.GetPropertyBool("Properties_AdditionalData");
			if (pBoolAdditionalData == null)
				return;

			bool bAdditionalData = pBoolAdditionalData.Value;
			
			Dataset main = State.OutputData["OutDatasets_PredOut"];
			if (main == null)
				return;
			Dataset appendedDataset = State.OutputData["OutDatasets_TempPredOut"];
			if (appendedDataset == null)
				return;
			
			// With both sources on, the flag column is dropped from the appended tables. With only
			// additional data, rows whose flag is not set are kept: the flag marks the original rows,
			// which are filtered out. Without additional data, the options are cleared.
			if (bAdditionalData)
			{		
				if (MainSample)
				{
					if (bAdditionalData)
					{
						// if the two datasets are being appended, the dataflag
						// column needs to be dropped
						PropertyString pStringFlag = predOptions.GetPropertyString("Properties_AdditionalDataFlagName");
						// Example: a flag name of ADDFLAG gives DROP=ADDFLAG on both tables.
						string myOptions = "DROP=" + pStringFlag.Value;
						
						main.Options = myOptions;    
						appendedDataset.Options = myOptions;
					}
				}
				else
				{
					if (bAdditionalData)
					{
						// if the appended dataset is being used, nearly every row should be dropped
						PropertyString pStringFlag = predOptions.GetPropertyString("Properties_AdditionalDataFlagName");
						// With the same flag name, this gives WHERE=(NOT ADDFLAG) on both tables.
						string myOptions = "WHERE=(NOT " + pStringFlag.Value + ")";
						main.Options = myOptions;    
						appendedDataset.Options = myOptions;
					}
				}
			}
			else
			{
				// Without additional data, neither table gets options, so DROP or WHERE text left
				// from an earlier setting is removed.
				main.Options = "";
				appendedDataset.Options = "";
			}
		}

		/// <summary>
		/// Returns the statement code of the single response variable, or an empty string when the
		/// role is empty. ModelStmt calls it by name.
		/// </summary>
		public string GetDepVarForPlotsCode()
		{
			string modelPlotDep = string.Empty;

			Role roleDep = State.Roles["RoleDEP"];
			if (roleDep.Variables.Count > 0)
			{
				modelPlotDep = roleDep.Variables[0].CodeStringForStatement;
			}

			return modelPlotDep;
		}

		//---------------------------
		// Views
		//---------------------------
		public override void DefineViews()
		{
			// Builds one view with, in order: the data panel, the role panels, the model panels, a
			// plots parent holding the three plot panels, predictions, and titles.
			TaskView tv = new TaskView();
			tv.AddPanel(TaskView.StandardPanels.Data, 10330);

			// DEPENDENT, INDEPENDENT and CLASS is the same as PROC GLM
			_dependentRolePropertiesPanel = new DependentRolePropertiesPanel( this );
			// The dependent panel is also stored in the field, so discrete value updates can
			// refill it later; the other role panels are not kept.
			tv.SetPropertyControlForRoleVariables(this.State.Roles["RoleDEP"] , _dependentRolePropertiesPanel );
			tv.SetPropertyControlForRoleVariables(this.State.Roles["RoleINDEP"] , new IndependentRolePropertiesPanel( this ) );
			tv.SetPropertyControlForRoleVariables(this.State.Roles["RoleCLASS"] , new LogisticClassPropertiesPanel( this ) );
			
			tv.SetPropertyControlForRoleVariables(this.State.Roles["RoleBY"] , new ByPropertiesPanel ( this ) );
			tv.SetPropertyControlForRoleVariables(this.State.Roles["RoleWEIGHT"] , new WeightRolePropertiesPanel ( this ) );

			// Model
			TaskPanel tpModel = new TaskPanel(TaskString("Title.Model"));
			tv.AddPanel(tpModel);
			tv.AddPanel(new ModelEffectsPanel(), tpModel);
			tv.AddPanel(new ModelSelectionPanel(), tpModel);
			tv.AddPanel(new ModelOptionsPanel(), tpModel);
			
			PlotsParentPanel tpPlots = new PlotsParentPanel();

			ResidualPlotsPanel2 pnlResiduals = new ResidualPlotsPanel2();
			pnlResiduals.Property = base.GetPropertyGroup("ResidualPlotsGroup");
			pnlResiduals.HelpID = 10331;

			InfluencePlotsPanel2 pnlInfluence = new InfluencePlotsPanel2();
			pnlInfluence.Property = base.GetPropertyGroup("InfluencePlotsGroup");
			pnlInfluence.HelpID = 10332;
			
			RocPlotsPanel pnlROC = new RocPlotsPanel();
			pnlROC.HelpID = 10333;
			pnlROC.Property = base.GetPropertyGroup("RocPlotsGroup");

			// The plot panels are registered twice: in the parent's own list, and as child panels
			// of the parent in the view.
			tpPlots.Panels.Add(pnlResiduals);
			tpPlots.Panels.Add(pnlInfluence);
			tpPlots.Panels.Add(pnlROC);

			tv.AddPanel(tpPlots);
			tv.AddPanel(pnlResiduals,tpPlots);
			tv.AddPanel(pnlInfluence,tpPlots);
			tv.AddPanel(pnlROC,tpPlots);

			PredictionsPanel pnlPredictions = new PredictionsPanel();
			pnlPredictions.Property = base.GetPropertyGroup("PredictionsGroup");
			pnlPredictions.HelpID = 10334;
			tv.AddPanel(pnlPredictions);

			tv.AddPanel(TaskView.StandardPanels.Titles);
			
			base.Views.Add( tv );

		}

 
		/// <summary>
		/// Assembles the program in a fixed order, switching CurrentInputData.State before each
		/// part that names a dataset. It uses 0 while the predictions group builds its input and 1
		/// while sorting into Sorted. It uses 2 for the PROC statement so it reads the sorted copy,
		/// 5 for the prediction OUTPUT statement and printed predictions, and 3 for the plot OUTPUT
		/// statement.
		/// </summary>
		public override string GARRETRACode()
		{
			// Create control variables for convenience
			PropertyCollection props = this.State.Properties;
			RoleCollection roles = this.State.Roles;
			CustomCodeCollection ccCollection = this.State.CustomCode;
			OutputDataCollection datasets = this.State.OutputData;

			// Create a StringBuilder to hold the new GARRETRA code; initialize to 8K
			StringBuilder GARRETRACode = new StringBuilder(8192);

			// Append task-fragment code
			base.CurrentInputData.State = 0;
			// Task start code comes first, then the predictions group piece 3, which can build a
			// combined input when additional data is predicted.
			GARRETRACode.Append(this.TaskCodeStart());

			// ONLY IF "PREDICTIONS GROUP" requires unique datasets
			// create a consolidated dataset if we need to build a scored
			// dataset appended with AdditionalData or keep only the additonal data
			GARRETRACode.Append( props["PredictionsGroup"].GARRETRACode(3) );

			base.CurrentInputData.State = 1;
			GARRETRACode.Append( this.SortByVariables( base.CurrentInputData, base.State.OutputData["Sorted"]) );

			// Titles
			base.CurrentInputData.State = 2;
			GARRETRACode.Append( State.Titles["TitleProcLog"].GARRETRACode() );
			GARRETRACode.Append( State.Titles["Footnote"].GARRETRACode() );

			// Logistic procedure with the estimation method
			GARRETRACode.Append(ccCollection["BeforeProcLogistic"].Code);
			// The predictions group's options, the response sort order option and custom code go
			// between fragments 0 and 1 of the PROC statement, so they land before its semicolon.
			GARRETRACode.Append( props["ProcLogistic"].GARRETRACode(0) );
			GARRETRACode.Append( props["PredictionsGroup"].GARRETRACode(0) );

			// Descending option goes after dataset name
			if (roles["RoleDEP"].Variables.Count > 0)
			{
				// The sort order option is read from the ResponseVar group of the dependent
				// variable's properties, keyed by the variable's name. It is skipped when there is
				// no response.
				GARRETRACode.Append(((PropertyBool) (((PropertyGroup) roles["RoleDEP"].VariableProperties[roles["RoleDEP"].Variables[0].Name]).Properties.GetPropertyGroup("ResponseVar").GetPropertyBool("SortOrder"))).GARRETRACode());
			}

			GARRETRACode.Append(ccCollection["InProcLogisticBeforeSemicolon"].Code);
			GARRETRACode.Append( props["ProcLogistic"].GARRETRACode(1) );

			// Class
			GARRETRACode.Append(roles["RoleCLASS"].GARRETRACode(this));

			// By
			GARRETRACode.Append(roles["RoleBY"].GARRETRACode(this));

			// Frequency
			GARRETRACode.Append(roles["RoleFREQ"].GARRETRACode(this));

			// Weight
			GARRETRACode.Append(roles["RoleWEIGHT"].GARRETRACode(this));

			// Model
			GARRETRACode.Append(ccCollection["BeforeModelStmt"].Code);
			// The options below are appended in this order after the MODEL slash. Fragment 1 then
			// adds OUTROC when the ROC plot is on, and fragment 2 closes the statement after the
			// custom code.
			GARRETRACode.Append( props["ModelStmt"].GARRETRACode(0) );
			GARRETRACode.Append( props["Properties_ModelSelectionMethod"].GARRETRACode() );
			GARRETRACode.Append( props["Properties_SLE"].GARRETRACode() );
			GARRETRACode.Append( props["Properties_SLS"].GARRETRACode() );
			GARRETRACode.Append( props["PropInclude"].GARRETRACode() );
			GARRETRACode.Append( props["PropIncludeIntercept"].GARRETRACode() );
			GARRETRACode.Append( props["Properties_Statistics"].GARRETRACode() );
			GARRETRACode.Append( props["Properties_CTABLE"].GARRETRACode() );
			GARRETRACode.Append( props["Properties_PPROB"].GARRETRACode() );
			GARRETRACode.Append( props["Properties_LinkFunction"].GARRETRACode() );
			// All three CLPARM and all three CLODDS fragments are appended; their conditions let
			// at most one of each through.
			GARRETRACode.Append( props["CLPARM_Code"].GARRETRACode(0)) ;
			GARRETRACode.Append( props["CLPARM_Code"].GARRETRACode(1)) ;
			GARRETRACode.Append( props["CLPARM_Code"].GARRETRACode(2)) ;
			GARRETRACode.Append( props["CLODDS_Code"].GARRETRACode(0)) ;
			GARRETRACode.Append( props["CLODDS_Code"].GARRETRACode(1)) ;
			GARRETRACode.Append( props["CLODDS_Code"].GARRETRACode(2)) ;
			GARRETRACode.Append( props["Properties_ConfidenceLevel"].GARRETRACode() );
			GARRETRACode.Append( props["ModelStmt"].GARRETRACode(1) );

			//Custom Code here.
			GARRETRACode.Append(ccCollection["InModelStmtBeforeSemicolon"].Code);
			GARRETRACode.Append( props["ModelStmt"].GARRETRACode(2) );

			// LABEL Statement
			GARRETRACode.Append( base.State.Roles.FormatLabelCode() );

			// Units Statement
			GARRETRACode.Append(roles["RoleINDEP"].GARRETRACode(this));

			// Output statements
			base.CurrentInputData.State = 5;
			// The prediction OUTPUT statement writes to slot 5. The plot OUTPUT statement that
			// follows writes to slot 3 and ends with a RUN and the row numbering step.
			GARRETRACode.Append( props["OutputStmtForPredict"].GARRETRACode(0) );
			GARRETRACode.Append( props["OutputStmtForPredict"].GARRETRACode(1) );
			GARRETRACode.Append( props["OutputStmtForPredict"].GARRETRACode(2) );
			GARRETRACode.Append( props["OutputStmtForPredict"].GARRETRACode(3) );
			GARRETRACode.Append( props["OutputStmtForPredict"].GARRETRACode(4) );
			GARRETRACode.Append( props["OutputStmtForPredict"].GARRETRACode(5) );

			base.CurrentInputData.State = 3;
			GARRETRACode.Append( props["OutputStmtForPlot"].GARRETRACode(0) );
			GARRETRACode.Append( props["OutputStmtForPlot"].GARRETRACode(1) );
			GARRETRACode.Append( props["OutputStmtForPlot"].GARRETRACode(2) );
			GARRETRACode.Append( props["OutputStmtForPlot"].GARRETRACode(3) );

			// Fragment 2 of the procedure adds RUN and QUIT after both OUTPUT statements; the plot
			// code follows.
			GARRETRACode.Append(props["ProcLogistic"].GARRETRACode(2));
			
			// Plot Statement
			GARRETRACode.Append( props["ProcGPlot"].GARRETRACode() );

			// Output 
			base.CurrentInputData.State = 5;
			// With slot 5 active, the predictions group writes piece 7, then the predictions
			// title, then piece 5, before the task end code.
			GARRETRACode.Append( props["PredictionsGroup"].GARRETRACode(7) );

			//Titles
			GARRETRACode.Append( State.Titles["TitlePredictions"].GARRETRACode() );
			GARRETRACode.Append( props["PredictionsGroup"].GARRETRACode(5) );

			// Append task-fragment code
			GARRETRACode.Append(this.TaskCodeEnd());

			return GARRETRACode.ToString();
		}

		/// <summary>
		/// Only adding or removing variables in the class or independent role recomputes the
		/// minimums. DefineRoles attaches this handler to both roles.
		/// </summary>
		protected void RoleStateChanged(object sender, StateChangedEventArgs e)
		{
			if (e.EventType == EventTypes.DataObjectCollectionObjectAdded ||
				e.EventType == EventTypes.DataObjectCollectionObjectRemoved)
			{
				RoleChangedEventArgs rce = (RoleChangedEventArgs) e;
				string roleName = rce.Role.Name;

				if (roleName == "RoleCLASS" ||
					roleName == "RoleINDEP")
				{
					UpdateRequiredRoles();
				}
			}
		}

		/// <summary>
		/// Recomputes the role minimums when the intercept option's selection changes.
		/// </summary>
		protected void PropIncludeIntercept_StateChanged(object sender, StateChangedEventArgs e)
		{
			if (e.EventType == EventTypes.ItemSelectedChanged)
			{
				UpdateRequiredRoles();
			}
		}

		private void UpdateRequiredRoles()
		{
			bool noIntercept = State.Properties.GetPropertyBool("PropIncludeIntercept").Value;

			// noIntercept holds the PropIncludeIntercept value. When it is false and one role is
			// empty, the other role needs at least one variable. Example: intercept off, no
			// independents and no class variables give both roles a minimum of 1. Adding a class
			// variable drops the independent minimum to 0, while the class minimum stays 1.
			State.Roles["RoleCLASS"].MinNumVars = (noIntercept || State.Roles["RoleINDEP"].Variables.Count > 0) ? 0 : 1;
			State.Roles["RoleINDEP"].MinNumVars = (noIntercept || State.Roles["RoleCLASS"].Variables.Count > 0) ? 0 : 1;
		}
	}
}
