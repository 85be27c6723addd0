/*
 * Defines a data-transform task that turns columns assigned to roles, plus a few options, into a
 * text program. The program can sort the input, can copy the chosen columns under new names with
 * labels in a DATA step, and then runs PROC STANDARD. The Define* overrides register roles,
 * properties, custom code slots, output datasets and input data slots on the shared State.
 * GARRETRACode reads that State and moves CurrentInputData.State through slots 0, 1 and 2, so each
 * generated step reads the previous step's output. ProcessPre3TaskStateXML fills the same State
 * from an older XML layout and serializes it, and ActiveDataHasChanged keeps derived names in step
 * with the data source.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using GARRETRA.Shared;
using GARRETRA.Shared.AddIns;

using GARRETRA.EG.Tasks.TaskSDK;

// --------------------------
//		Task Information
// --------------------------
//	Name: Standardize data task
//	Date: Jan 2004
//	Scope: GARRETRA EG

namespace GARRETRA.EG.Tasks.Standardize
{
	public class StandardizeModel : TaskModel
	{


		//================================================================
		//	Define the task's resource managers
		//================================================================
		internal static TaskResourceManager _Translatable = null;
		internal static TaskResourceManager _NonTranslatable = null;
		/// <summary>
		/// The static constructor runs once for the type, before any instance exists, so both
		/// resource managers are ready before DefineProperties or GARRETRACode reads Translatable.
		/// </summary>
		static StandardizeModel()
		{
			Assembly asm = Assembly.GetExecutingAssembly();
			// The resource base names are the assembly's simple name plus a suffix: an assembly
			// named Std yields "Std.Translate" and "Std.DoNotTranslate".
			_Translatable = TaskResourceManager.GetResourceManager(asm.GetName().Name + ".Translate", asm);
			_NonTranslatable = TaskResourceManager.GetResourceManager(asm.GetName().Name + ".DoNotTranslate", asm);
		}
		/// <summary>
		/// Both overrides return the shared static managers, so every instance of the task reads
		/// the same resource sets.
		/// </summary>
		public override TaskResourceManager Translatable
		{
			get { return _Translatable; }
		}
		public override TaskResourceManager NonTranslatable
		{
			get { return _NonTranslatable; }
		}



		//================================================================
		//	Define the main task properties
		//================================================================
		public StandardizeModel()
		{
			// FullName is the assembly's full display name, which includes version and culture, so
			// this value changes whenever the assembly version does.
			_AddInName = Assembly.GetExecutingAssembly().FullName;
			AddInDescriptionKey = "TaskInfo.AddInDescription";
			FriendlyNameKey = "TaskInfo.FriendlyName";
			TaskNameKey = "TaskInfo.TaskName";
			TaskDescriptionKey = "TaskInfo.TaskDescription";
			ProcsUsedKey = "TaskInfo.ProcsUsed";
			_CLSID = "285708A2-09B9-4D6C-933F-0D605B41000D";
			_TaskCategoryID = GARRETRA.EG.Tasks.TaskSDK.TaskModel.TaskCategories.Transform;
			// The product flags are combined with a bitwise OR, so BASE and STAT are required
			// together rather than as alternatives.
			_ProductsRequired	=	GARRETRA.EG.Tasks.TaskSDK.TaskModel.GARRETRAProducts.BASE	|	GARRETRA.EG.Tasks.TaskSDK.TaskModel.GARRETRAProducts.STAT;
			_ProductsOptional = GARRETRA.EG.Tasks.TaskSDK.TaskModel.GARRETRAProducts.NONE;
			_RequiresData = true;
			_GeneratesListOutput = false;
			_MajorVersion = 3;
			_MinorVersion = 0;
			_NumericColsRequired = 1;
		}


		/// <summary>
		/// These role names are the keys that the migration code, GARRETRACode and DefineViews
		/// later use to look roles up in State.Roles, so renaming one here breaks each of those
		/// lookups.
		/// </summary>
		public override void DefineRoles()
		{
			State.Roles.Add( new Role("RoleVAR", this) );
			State.Roles.Add( new Role("RoleFREQ", this) );
			State.Roles.Add( new Role("RoleWEIGHT", this) );
			State.Roles.Add( new Role("RoleBY", this) );
		}


		/// <summary>
		/// Five properties are registered: two switches, two numeric targets shown only while their
		/// switch is on, and the Replace and AddVars flags that GARRETRACode reads when it builds
		/// the PROC STANDARD statement.
		/// </summary>
		public override void DefineProperties()
		{
			// call base so we have the BY property
			base.DefineProperties();

			// if true, produces options for MEAN=
			PropertyBool doMean = new PropertyBool("DoMean", this);
			doMean.Description.ID = new ResourceID("PropDoMean.Description", Translatable);
			doMean.Value = true;
			doMean.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Standardize", Translatable);
			State.Properties.Add(doMean);

			// standardizes data to new mean
			PropertyDouble NewMean = new PropertyDouble("Mean", this);
			NewMean.Description.ID = new ResourceID("PropNewMean.Description", Translatable);
			NewMean.GARRETRAOption = "MEAN";
			// The defaults target a mean of 0 and, below, a standard deviation of 1, which are the
			// usual z-score targets.
			NewMean.Value = 0;
			NewMean.Validation = PropertyBool.ValidationType.Strict;
			NewMean.Min = 0;
			// The condition names DoMean inside a string, so renaming the DoMean property also
			// requires changing this expression; GARRETRACode tests this Condition's value when it
			// chooses a label text.
			NewMean.Condition.SetExpression("pBool:DoMean = true", this);
			NewMean.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Standardize", Translatable);
			State.Properties.Add(NewMean);

			// if true, produces options for STD=
			PropertyBool doStd = new PropertyBool("DoStd", this);
			doStd.Description.ID = new ResourceID("PropDoStd.Description", Translatable);
			doStd.Value = true;
			doStd.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Standardize", Translatable);
			State.Properties.Add(doStd);


			// standardizes data to new std
			PropertyDouble NewStd = new PropertyDouble("Std", this);
			NewStd.Description.ID = new ResourceID("PropNewStd.Description", Translatable);
			NewStd.GARRETRAOption = "STD";
			NewStd.Value = 1;
			NewStd.Validation = PropertyBool.ValidationType.Strict;
			NewStd.Min = 1;
			// As with Mean, this condition string depends on the DoStd property name, and
			// GARRETRACode reads its value to decide whether the label mentions the new standard
			// deviation.
			NewStd.Condition.SetExpression("pBool:DoStd = true", this);
			NewStd.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Standardize", Translatable);
			State.Properties.Add(NewStd);


			// if false, no REPLACE option specified
			PropertyBool ReplaceVars = new PropertyBool("Replace", this);
			ReplaceVars.Description.ID = new ResourceID("PropReplace.Description", Translatable);
			ReplaceVars.Value = false;
			ReplaceVars.TrueCode = "REPLACE\r\n";
			ReplaceVars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Standardize", Translatable);
			State.Properties.Add(ReplaceVars);


			// when true, new vars are added
			PropertyBool AddColumns = new PropertyBool("AddVars", this);
			AddColumns.Description.ID = new ResourceID("PropAddVars.Description", Translatable);
			AddColumns.TrueDescription.ID = new ResourceID("AddNewStandardizedVariables", Translatable);
			AddColumns.FalseDescription.ID = new ResourceID("ReplaceExistingVariables", Translatable);
			AddColumns.Value = true;
			// AddVars is kept out of parameterization because GARRETRACode branches on its value
			// in C# to decide whether the DATA step is written and which input slot PROC STANDARD
			// reads.
			AddColumns.Parameterizable = false;
			AddColumns.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", Translatable);
			State.Properties.Add(AddColumns);
		}


		public override void DefineTitles()
		{
			base.DefineTitles();
		}


		public override void DefineCustomCode()
		{
			base.DefineCustomCode();
			// These slot names are read back by GARRETRACode and by the migration code.
			// BeforeProcStandard is emitted just before PROC STANDARD, and
			// InProcStandardBeforeSemicolon after the options but before the closing semicolon.
			State.CustomCode.Add( new CustomCodePiece("BeforeProcStandard", this) );
			State.CustomCode.Add( new CustomCodePiece("InProcStandardBeforeSemicolon", this) );
		}


		public override void DefineOutputDatasets()
		{
			// Sorted has no condition set here; DefineCurrentInputData puts it in input slot 1,
			// and GARRETRACode passes it to SortByVariables.
			Dataset sortTemp = new Dataset("Sorted", this);
			sortTemp.DatasetType = Dataset.DatasetTypes.File;
			sortTemp.RootName = "SORTTempTableSorted";
			sortTemp.AutoName = true;
			State.OutputData.Add(sortTemp);

			Dataset tempTable = new Dataset("Temp", this);
			tempTable.DatasetType = Dataset.DatasetTypes.File;
			tempTable.RootName = "TMP0TempTableKeepOldVarNames";
			tempTable.AutoName = true;
			// The Temp table exists only when AddVars is true, which matches the DATA step that
			// GARRETRACode writes only in that case.
			tempTable.Condition.SetExpression("pBool:AddVars", this);
			State.OutputData.Add(tempTable);

			Dataset OutTable = new Dataset("Out", this);
			// The root name appends the trimmed active member, so a member "CLASS " gives
			// "STNDStandardizedCLASS", and without active data the root is just
			// "STNDStandardized"; ActiveDataHasChanged recomputes it with the same format.
			OutTable.RootName = string.Format("STNDStandardized{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
			OutTable.AutoName = true;
			OutTable.DatasetType = Dataset.DatasetTypes.List;
			OutTable.GARRETRAOption = "OUT";
			OutTable.ShowLabel = true;
			OutTable.Description.ID = new ResourceID("DatasetOut.Description", Translatable);
			// The first parameter of the output description is bound to the active data's
			// ShortName property.
			OutTable.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			OutTable.ContainsUnusedVarsFromInput = true;
			// The condition "true" keeps Out present whatever the AddVars setting is, unlike Temp.
			OutTable.Condition.SetExpression("true", this);
			State.OutputData.Add(OutTable);
		}


		/// <summary>
		/// This method looks up Sorted and Temp by name, so both must already be in
		/// State.OutputData from DefineOutputDatasets when it runs.
		/// </summary>
		public override void DefineCurrentInputData()
		{
			base.DefineCurrentInputData();
			// Slot 0 is the unsorted active data that GARRETRACode hands to SortByVariables.
			CurrentInputData.Set(0, ActiveData);
			// These indexes are the values later assigned to CurrentInputData.State in
			// GARRETRACode. Reordering them changes which dataset each generated step reads.
			CurrentInputData.Set(1, State.OutputData["Sorted"]);
			CurrentInputData.Set(2, State.OutputData["Temp"]);
		}


		public override void DefineViews()
		{
			//----------------------------------------------------
			//	Define the various task views. For each, set:
			//		- parent task
			//		- panels
			//		- default code grouping order
			//		- code sections order
			//----------------------------------------------------
			TaskView SAStabbedView = new TaskView();
			SAStabbedView.AddPanel(TaskView.StandardPanels.DataSourceSelect, 10530);

			//---------------
			// include the custom role panel
			SAStabbedView.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new ByPropertiesPanel(this));
			// This task's custom columns panel
			SAStabbedView.TaskColumnsPanelType = typeof(ColumnsPanel);
			///------------------


			SAStabbedView.AddPanel(new StandardizePanel());
			SAStabbedView.AddPanel(new ResultsPanel());

			// The single tabbed view holds the data source panel, the custom BY panel and columns
			// panel type, and the two option panels added just before.
			Views.Add(SAStabbedView);
		}


		// Attribute nodes of the pre3 XML state
		private enum							Node
		{
			/// <summary>
			/// Each member name equals an element name in the older XML, and StringToEnumMap ties
			/// the two together, so a new member needs a matching entry there before its case can
			/// ever be reached.
			/// </summary>
			Comment,
			strFriendlyName,
			m_listVARVars,
			m_listByVars,
			m_listClassVars,
			m_strFreqVar,
			m_strWeightVar,
			m_strIDVar,
			m_listOutputVars,
			m_fOutputDatasetIsFile,
			m_fOutputDatasetCreate,
			m_listOutputDatasets,
			m_listGARRETRATitles,     
			m_listRTFTitles,
			m_iCurrentTabIndex,
			m_strPredOutTablePerm,
			m_strDataToPredict,
			m_arySections,
			m_strDMServer,
			m_strDMActiveDataSource,
			m_strDMTableName,
			m_strDMCommand,
			m_strDMProviderSource,
			m_mapTaskVarLabels,
			m_mapTaskVarFormats,
			m_mapOutputDataSets,
			m_lActiveStatementID,
			m_mapCodeStatements,
			m_aryStatementIDs,
			m_bTestParameterizedCode,
			m_bSaveParameterizedCode,
			m_bUseReplaceableValues,
			m_lShowLabels,
			m_lSortByNameAscending,
			m_iVardef,
			m_bDoMean,
			m_bDoStdDev,
			m_strStdDev,
			m_strMean,
			m_bReplace,
			m_bAddCols,
			m_strOutputTableName
		};


		//****************************************************************
		//	Method to convert a pre3 XML string into a three XML string.
		//****************************************************************
		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
		{
			// Convert attribute nodes to an enum so we can switch on it.
			Hashtable StringToEnumMap = new Hashtable(86, 0.5f);
			// The Hashtable indexer returns null for a key it does not hold, so any element name
			// not listed here is skipped by the second loop below.
			StringToEnumMap.Add("#comment", Node.Comment);
			StringToEnumMap.Add("strFriendlyName", Node.strFriendlyName);
			StringToEnumMap.Add("m_listVARVars", Node.m_listVARVars);
			StringToEnumMap.Add("m_listByVars", Node.m_listByVars);
			StringToEnumMap.Add("m_listClassVars", Node.m_listClassVars);
			StringToEnumMap.Add("m_strFreqVar", Node.m_strFreqVar);
			StringToEnumMap.Add("m_strWeightVar", Node.m_strWeightVar);
			StringToEnumMap.Add("m_strIDVar", Node.m_strIDVar);
			StringToEnumMap.Add("m_listOutputVars", Node.m_listOutputVars);
			StringToEnumMap.Add("m_fOutputDatasetIsFile", Node.m_fOutputDatasetIsFile);                
			StringToEnumMap.Add("m_fOutputDatasetCreate", Node.m_fOutputDatasetCreate);
			StringToEnumMap.Add("m_listOutputDatasets", Node.m_listOutputDatasets);                
			StringToEnumMap.Add("m_listGARRETRATitles", Node.m_listGARRETRATitles);
			StringToEnumMap.Add("m_listRTFTitles", Node.m_listRTFTitles);                
			StringToEnumMap.Add("m_iCurrentTabIndex", Node.m_iCurrentTabIndex);                
			StringToEnumMap.Add("m_strPredOutTablePerm", Node.m_strPredOutTablePerm);
			StringToEnumMap.Add("m_strDataToPredict", Node.m_strDataToPredict);
			StringToEnumMap.Add("m_arySections", Node.m_arySections);
			StringToEnumMap.Add("m_strDMServer", Node.m_strDMServer);
			StringToEnumMap.Add("m_strDMActiveDataSource", Node.m_strDMActiveDataSource);
			StringToEnumMap.Add("m_strDMTableName", Node.m_strDMTableName);
			StringToEnumMap.Add("m_strDMCommand", Node.m_strDMCommand);
			StringToEnumMap.Add("m_strDMProviderSource", Node.m_strDMProviderSource);                     
			StringToEnumMap.Add("m_mapTaskVarLabels", Node.m_mapTaskVarLabels);
			StringToEnumMap.Add("m_mapTaskVarFormats", Node.m_mapTaskVarFormats);
			StringToEnumMap.Add("m_mapOutputDataSets", Node.m_mapOutputDataSets);                
			StringToEnumMap.Add("m_lActiveStatementID", Node.m_lActiveStatementID);
			StringToEnumMap.Add("m_mapCodeStatements", Node.m_mapCodeStatements);
			StringToEnumMap.Add("m_aryStatementIDs", Node.m_aryStatementIDs);
			StringToEnumMap.Add("m_bTestParameterizedCode", Node.m_bTestParameterizedCode);
			StringToEnumMap.Add("m_bSaveParameterizedCode", Node.m_bSaveParameterizedCode);
			StringToEnumMap.Add("m_bUseReplaceableValues", Node.m_bUseReplaceableValues);
			StringToEnumMap.Add("m_lShowLabels", Node.m_lShowLabels);
			StringToEnumMap.Add("m_lSortByNameAscending", Node.m_lSortByNameAscending);
			StringToEnumMap.Add("m_iVardef", Node.m_iVardef);
			StringToEnumMap.Add("m_bDoMean", Node.m_bDoMean);
			StringToEnumMap.Add("m_bDoStdDev", Node.m_bDoStdDev);
			StringToEnumMap.Add("m_strStdDev", Node.m_strStdDev);
			StringToEnumMap.Add("m_strMean", Node.m_strMean);
			StringToEnumMap.Add("m_bReplace", Node.m_bReplace);
			StringToEnumMap.Add("m_bAddCols", Node.m_bAddCols);
			StringToEnumMap.Add("m_strOutputTableName", Node.m_strOutputTableName);


			// strDMServer is filled by a separate first pass, so the output table case can use it
			// even when m_strOutputTableName comes before m_strDMServer in the document.
			string			strDMServer = string.Empty;

			// Enable migration code.
			EnablePre3TaskMigration();

			// This method should be called BEFORE executing any code that touches
			// the model's state. you need to have all of the task's
			// roles, properties, titles, views, custom code etc defined
			// prior to calling this method.
			Connect(null);

			// create some XML document objects.
			XmlDocument  XMLTaskNodes = new XmlDocument();

			// Start working to get GARRETRA Names (2.1 server info).
			XMLTaskNodes.LoadXml(XMLPre3);

			// Only the direct children of the document's first child are scanned, in both passes.
			foreach(XmlNode node in XMLTaskNodes.FirstChild.ChildNodes)
			{
				switch ( node.Name )
				{
					case "m_strDMServer":
						// GetNamedItem returns null when the element has no Value attribute, and
						// reading .Value then throws a NullReferenceException.
						strDMServer = node.Attributes.GetNamedItem("Value").Value;
						break;
				}
			}

			foreach(XmlNode node in XMLTaskNodes.FirstChild.ChildNodes)
			{
				object mappedNode = StringToEnumMap [ node.Name ];
				if (mappedNode == null)
					continue;

				switch ( (Node)mappedNode )
				{
					//^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
					//	COMMENT
					//^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
					case Node.Comment:
						break;

					//--------------------------
					case Node.strFriendlyName:
						break;

					//--------------------------
					case Node.m_listVARVars:
						// Analysis variables go to RoleVAR, and on the next case BY variables go
						// to RoleBY, through the base-class helpers that take the target role
						// name.
						XmlNodeToVarRole(node, "RoleVAR");
						break;

					//--------------------------
					case Node.m_listByVars:
						XmlNodeToByRole(node, "RoleBY");
						break;

					//--------------------------
					case Node.m_strFreqVar:
						Role	FreqRole		= State.Roles["RoleFREQ"];
						string	strFreqVarName	= node.Attributes.GetNamedItem("Value").Value;
						// An empty Value means no frequency variable was chosen, so nothing is
						// added and the role stays empty; the weight case below follows the same
						// rule.
						if (strFreqVarName.Length > 0)
							FreqRole.Variables.Add(ActiveData.Columns[strFreqVarName]);
						break;

					//--------------------------
					case Node.m_strWeightVar:
						Role	WeightRole		= State.Roles["RoleWEIGHT"];
						string	strWeightVarName = node.Attributes.GetNamedItem("Value").Value;
						if (strWeightVarName.Length > 0)
							WeightRole.Variables.Add( ActiveData.Columns[strWeightVarName] );
						break;

					//--------------------------
					case Node.m_mapTaskVarLabels:
						XmlNodeToTaskVarLabel(node);
						break;

					//--------------------------
					case Node.m_mapTaskVarFormats:
						XmlNodeToTaskVarFormat(node);
						break;

					//--------------------------
					case Node.m_mapCodeStatements:
						// Each child wraps one statement. ResID is reset per statement and set
						// from m_lResID. The pieces in m_aryCodePieces are routed by that ResID,
						// so if m_lResID has not been read yet, no case matches and the default
						// case throws.
						foreach (XmlNode statementWrapNode in node.ChildNodes)
						{
							string				ResID = string.Empty;

							foreach(XmlNode statementNode in statementWrapNode.ChildNodes)
							{
								switch ( statementNode.Name )
								{
									case "m_lResID":
										ResID = statementNode.Attributes.GetNamedItem("Value").Value;
										break;

									case "m_lID":
										break;

									case "m_bEnabled":
										break;

									case "m_aryCodePieces":
									{
										// value is declared once per m_aryCodePieces element
										// rather than per piece, so a piece with no m_lstrCode
										// child is assigned the previous piece's code.
										string			value = string.Empty;

										foreach(XmlNode statementPieceWrapNode in statementNode.ChildNodes)
										{
											foreach(XmlNode statementPieceNode in statementPieceWrapNode.ChildNodes)
											{
												switch ( statementPieceNode.Name )
												{
													case "m_lstrCode":
														value = statementPieceNode.Attributes.GetNamedItem("Value").Value;
														break;

													case "m_strLabel":
														break;
												}
											}

											// For ResID 10200, piece 0 and piece 1 go to the two
											// slots defined in DefineCustomCode. For 28035 they go
											// to the framework's before-housekeeping and
											// after-task slots. Other piece names under a known
											// ResID are ignored, while an unknown ResID stops the
											// whole migration with an exception.
											switch (ResID)
											{
												//--------- BEFORE PROC STANDARD CODE piece
												case "10200":
													switch ( statementPieceWrapNode.Name )
													{
														case "m_aryCodePieces_0":
															State.CustomCode["BeforeProcStandard"].UserCode = value;
															break;

														case "m_aryCodePieces_1":
															State.CustomCode["InProcStandardBeforeSemicolon"].UserCode = value;
															break;
													}
													break;

												//--------- BEGIN and END CODE pieces
												case "28035":
													switch ( statementPieceWrapNode.Name )
													{
														case "m_aryCodePieces_0":
															State.CustomCode[ "Framework_BeforeTaskHousekeepingCode" ].UserCode = value;
															break;

														case "m_aryCodePieces_1":
															State.CustomCode[ "Framework_AfterTaskCode" ].UserCode = value;
															break;
													}
													break;

												default:
													throw (new Exception("Unhandled custom code piece (ResID=" + ResID + ")"));
											}
										}
									}
									break;
								}
							}
						}
						break;

					//--------------------------
					case Node.m_bDoMean:
						// These cases copy the stored values onto the properties registered in
						// DefineProperties, found by their current names, so the pairing of old
						// element name to new property name lives only in these calls.
						XmlNodeValueToPropertyBool("DoMean", node);
						break;

					//--------------------------
					case Node.m_bDoStdDev:
						XmlNodeValueToPropertyBool("DoStd", node);
						break;

					//--------------------------
					case Node.m_strStdDev:
						XmlNodeValueToPropertyDouble("Std", node);
						break;

					//--------------------------
					case Node.m_strMean:
						XmlNodeValueToPropertyDouble("Mean", node);
						break;

					//--------------------------
					case Node.m_bReplace:
						XmlNodeValueToPropertyBool("Replace", node);
						break;

					//--------------------------
					case Node.m_bAddCols:
						XmlNodeValueToPropertyBool("AddVars", node);
						break;

					//--------------------------
					case Node.m_strOutputTableName:
						Dataset		OutputDS = State.OutputData["Out"];
						string		Name	 = node.Attributes.GetNamedItem("Value").Value;
						// A split limit of 2 keeps everything after the first dot together:
						// "WORK.OUT" gives libref WORK and member OUT, "A.B.C" gives libref A and
						// member "B.C", and a name without a dot sets only the member.
						string[] split = Name.Split(new Char [] {'.'}, 2);
						if (split.GetLength(0) == 1)
						{
							// AutoName is switched off while Server and Member are assigned and is
							// set back to true afterwards, so Out ends this case with AutoName on.
							OutputDS.AutoName = false;
							OutputDS.Server = strDMServer;
							OutputDS.Member	= split[0];
							OutputDS.AutoName = true;
						}
						// dataset is not in a fileref - fixed the code according to Bug 94762
						if (split.GetLength(0) == 2)
						{
							OutputDS.AutoName = false;
							OutputDS.Server = strDMServer;
							OutputDS.Libref = split[0];
							OutputDS.Member = split[1];
							OutputDS.AutoName = true;
						}
						break;
				}
			}

			// Finally, serialize everything
			XML3 = XmlState;
		}



		//****************************************************************
		//	Cake! Produce the code.
		//****************************************************************
		public override string GARRETRACode()
		{
			// The program is built in this order: header, sort step, optional renaming DATA step,
			// the PROC STANDARD statement with options, role statements, RUN, and the end block.
			// CurrentInputData.State is set to 0 before the sort and to 1 after it.
			StringBuilder	Code = new StringBuilder(8192);

			// Shortcuts to common structures.
			PropertyCollection	P = State.Properties;
			RoleCollection		R = State.Roles;
			CustomCodePieceCollection CustomCode = State.CustomCode;
			Dataset				Out = State.OutputData["Out"];
			Dataset				TempTable = State.OutputData["Temp"];
			Dataset				SortTable = State.OutputData["Sorted"];

			// check data source setup for the task
			// Uses the InputData state
			CurrentInputData.State = 0;

			// General Task code header
			Code.Append(TaskCodeStart());

			// Sort By Variabless
			Code.Append(SortByVariables(CurrentInputData, SortTable));

			// Update state
			CurrentInputData.State = 1;

			////////////////////////////////////////////////////
			//	Create table from current data containing renamed standardized
			//	vars with  labels labelling these vars according to the values specified
			//  by the MEAN and STD options.
			////////////////////////////////////////////////////
			if ( GetPropertyBoolValue("AddVars") )
			{
				// This block runs only when AddVars is true. CurrentInputData.State is 1 at this
				// point, so the SET statement reads the Sorted slot that DefineCurrentInputData
				// put at index 1.
				Code.Append("\r\n");
				Code.Append(this.CommentBlock(Translatable.GetString("CodeComment.CreateOutVars")));
				Code.Append("DATA " + TempTable.ShortName + ";\r\n");
				Code.Append("\tSET " + CurrentInputData.GARRETRACode(true) + ";\r\n");

				PropertyDouble	pMean	= GetPropertyDouble("Mean");
				PropertyDouble  pStd	= GetPropertyDouble("Std");
				// ToString supplies the literal target values for the labels. In macro code mode a
				// parameterized property is replaced by an ampersand and its macro name, so a Mean
				// whose macro name is M is written as &M.
				string			strNewMean = pMean.ToString();
				string			strNewStd = pStd.ToString();

				// Reset strings expressed by macro var names for code to be generated in parameterized
				// macro code mode.
				if (GenerateMacroCode)
				{
					if (pMean.Parameterized)
						strNewMean = "&" + pMean.MacroName;
					if (pStd.Parameterized)
						strNewStd = "&" + pStd.MacroName;
				}

				string strVarName = string.Empty;
				string strAlternateVarName = string.Empty;
				foreach(Variable Var in R["RoleVAR"].Variables)
				{
					// A default alternate name is made only when none is set, so a name already
					// entered is kept; the default prefixes stnd_ to the result of
					// StripAmpersands, which turns Height into stnd_Height.
					if (Var.AlternateName == string.Empty)
						Var.AlternateName = string.Format("stnd_{0}", UtilityFunctions.StripAmpersands(Var.VariableName));

					// Both names are passed through GARRETRAValidLiteral so that names which are
					// not plain identifiers still produce a valid assignment and LABEL statement.
					strVarName = UtilityFunctions.GARRETRAValidLiteral(Var.VariableName, false, true);
					strAlternateVarName = UtilityFunctions.GARRETRAValidLiteral(Var.AlternateName, false, true);
					// Each chosen column is copied under its alternate name, and PROC STANDARD
					// later works on that copy because RoleVAR.UseAlternateVarName is set from
					// AddVars. Example: Height gives "stnd_Height = Height;".
					Code.Append("\t"+strAlternateVarName+" = "+strVarName+";\r\n");

					// CHECK to see which properties are actually selected, i.e. if mean and std are selected,
					// then exploit the full generality of the following code provided below. Else, if only the
					// mean property is checked (or only the standard deviation), then display only the property
					// that was chosen by the user.

					if ( pMean.Condition.Value && pStd.Condition.Value )
						Code.Append("\tLABEL " + strAlternateVarName + "=\"" + string.Format( Translatable.GetString("Code.VarLabel_Both"), Var.DisplayString, strNewMean, strNewStd ) + "\";\r\n");
					else if ( pMean.Condition.Value)
						Code.Append("\tLABEL " + strAlternateVarName + "=\"" + string.Format( Translatable.GetString("Code.VarLabel_Mean"), Var.DisplayString, strNewMean ) + "\";\r\n");
					else if ( pStd.Condition.Value)
						Code.Append("\tLABEL " + strAlternateVarName + "=\"" + string.Format( Translatable.GetString("Code.VarLabel_Std"), Var.DisplayString, strNewStd ) + "\";\r\n");
					else
						Code.Append("\tLABEL " + strAlternateVarName + "=\"" + string.Format( Translatable.GetString("Code.VarLabel_None"), Var.DisplayString ) + "\";\r\n");
				}
				// RUN ends the DATA step, and the state then moves to 2, so the PROC STANDARD
				// statement that follows reads the Temp slot.
				Code.Append("RUN;\r\n");

				// Update state
				CurrentInputData.State = 2;
			}

			///////////////////////////////////////////////////
			//	STANDARDIZEDTSET Code
			/////////////////////////
			Code.Append("\r\n");
			Code.Append(this.CommentBlock(Translatable.GetString("CodeComment.Standardize")));

			// Code Custom Code Statement before Proc
			Code.Append(State.CustomCode["BeforeProcStandard"].Code);

			Code.Append("PROC STANDARD\r\n");
			// DATA= reads the current slot: index 2 (Temp) when AddVars is true, and otherwise
			// index 1 (Sorted), because the state was left at 1.
			Code.Append("DATA=" + CurrentInputData.GARRETRACode(true) + "\r\n");
			Code.Append("OUT=" + Out.ShortNameWithOptions + "\r\n");

			// ADD code	(called m_bAddCols in state file)
			// REPLACE <yes/no>
			// MEAN = <yes/no, puts in value>
			// STD = <yes/no, puts in value>

			Code.Append(P["AddVars"].GARRETRACode());
			Code.Append(P["Mean"].GARRETRACode());
			Code.Append(P["Std"].GARRETRACode());
			Code.Append(P["Replace"].GARRETRACode());

			// Code Custom Code Statement before the semicolon
			Code.Append(CustomCode["InProcStandardBeforeSemicolon"].Code);
			Code.Append("\t;\r\n");

			// Variables writted directly, not using formatting templates to make this task
			// more readable (even if it takes more code)
			R["RoleVAR"].UseAlternateVarName = GetPropertyBoolValue("AddVars");
			// With AddVars true the role statement names the stnd_ copies made in the DATA step;
			// with it false it names the original columns.
			Code.Append( R["RoleVAR"].GARRETRACode(this) );
			Code.Append( R["RoleFREQ"].GARRETRACode(this) );
			Code.Append( R["RoleWEIGHT"].GARRETRACode(this) );
			Code.Append( R["RoleBY"].GARRETRACode(this) );

			Code.Append( R.FormatLabelCode() );

			Code.Append("\r\n");
			Code.Append("RUN;\r\n");

			// Create Stored Process code
			Code.Append(TaskCodeEnd());

			return Code.ToString();
		}



		/// <summary>
		/// Validity is decided entirely by the base class, and its result is returned unchanged.
		/// </summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			base.GARRETRACodeValidity(out isValid, out reason);
		}



		//****************************************************************
		//	Automatically assign new alternate variable names when active
		//	data changes
		//****************************************************************
		public override void ActiveDataHasChanged()
		{
			// Unlike GARRETRACode, this overwrites the alternate name of every variable in
			// State.Variables, so names entered earlier are replaced when the data source changes,
			// and no ampersands are stripped here.
			base.ActiveDataHasChanged();

			foreach(Variable Var in State.Variables)
			{
				Var.AlternateName	= string.Format("stnd_{0}", Var.VariableName);
			}
			// The Contains check skips the rename when Out is not in State.OutputData, and
			// otherwise recomputes the root name with the same format as DefineOutputDatasets.
			if ( State.OutputData.Contains ( "Out" ) )
				State.OutputData["Out"].RootName	= string.Format("STNDStandardized{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
		}



		/// <summary>
		/// An empty Form whose type DefineViews assigns to TaskColumnsPanelType; it adds no
		/// controls or behavior of its own.
		/// </summary>
		public class ColumnsPanel : Form
		{
			public ColumnsPanel()
			{
			}
		}
	}
}
