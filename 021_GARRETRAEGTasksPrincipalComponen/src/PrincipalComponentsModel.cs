/*
 * Defines the task model for a principal components analysis. It declares the roles, properties,
 * titles, custom code slots and output data sets that the task framework keeps in State, and
 * builds from them a program that runs PROC PRINCOMP plus an optional scree plot and component
 * plot. The Define* overrides create the state objects. DefineStateObjectDependencies then wires
 * code fragments whose parameters point at those objects by name, so it relies on all of them
 * already existing. Handlers on the analysis and BY roles keep dimension limits, the component
 * count and the vectors option in step as variables change. GARRETRACode joins the fragments in a
 * fixed order, and ProcessPre3TaskStateXML maps an older saved state's XML nodes onto the same
 * properties.
 */
using System;
using System.ComponentModel; // Required for CancelEventArgs
using System.Globalization; // Needed for NumberFormatInfo
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.PrincipalComponents
{
	/// <summary>
	/// Task Model for PrincipalComponents
	/// </summary>
	public class PrincipalComponentsModel : TaskModel
	{
		//*****************************************************************************
		//*****************************************************************************
		//
		// Statics
		//
		//*****************************************************************************
		//*****************************************************************************

		private const double k_dbl_singularity = 1.0E-8;

		/// <summary>
		/// A static constructor runs once, before the type is first used, so both resource managers
		/// exist before any instance reads Translatable or NonTranslatable. Each base name is the
		/// executing assembly's simple name joined to a .resx file name.
		/// </summary>
		static PrincipalComponentsModel()
		{
			// Set up the translatable and non-translatable resource managers.
			//
			// The task template includes two .resx files.  If your task has
			// string literals and does not need internationalization, these
			// literals can go into the DoNotTranslate.resx file.
			//
			// When the program needs a translatable string, it uses 
			// TranslatableX to refer to the TaskResourceManager created here.
			// X is the name of the .resx file containing the string.
			//
			// When the program needs a non-translatable string, it uses
			// NonTranslatableX to refer to the TaskResourceManager created
			// here.
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

			// For an assembly whose simple name is Tasks, this looks up the "Tasks.Translate"
			// resources; every ResourceID built in this class passes this manager.
			TaskTranslate = TaskResourceManager.GetResourceManager(
				assembly.GetName().Name + ".Translate", assembly);

			// Holds the strings that are not translated. TaskString lookups and the property
			// descriptions in this class use the translatable manager instead.
			TaskNonTranslate =
				TaskResourceManager.GetResourceManager(
				assembly.GetName().Name + ".DoNotTranslate", assembly);
		}

		/// <summary>
		/// These are static and so shared by every instance of the model. Being internal, other
		/// types in this assembly can reach them directly.
		/// </summary>
		static internal TaskResourceManager TaskTranslate;
		static internal TaskResourceManager TaskNonTranslate;

		/// <summary>
		/// Hands the base class the shared static manager, so every instance returns the same
		/// object.
		/// </summary>
		public override TaskResourceManager Translatable
		{
			get { return TaskTranslate;}
		}

		/// <summary>
		/// Like Translatable, this returns the single static manager created in the static
		/// constructor.
		/// </summary>
		public override TaskResourceManager NonTranslatable
		{
			get { return TaskNonTranslate;}
		}

		/// <summary>
		/// Converts a task state saved by an older version of the task into
		/// the current task state XML.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
		{
			// Stays empty when the saved state has no m_strDMServer node. It is passed as-is to
			// both output data set migrations.
			string serverName = string.Empty;
			bool noIntercept = false;

			// Migration mode is switched on and the model is connected with a null consumer before
			// any node is read. The handlers below look up properties, roles and custom code
			// pieces in State by name, so those objects must be in place from here on.
			EnablePre3TaskMigration();
			Connect((GARRETRA.Shared.AddIns.ISASTaskConsumer)null);

			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml fetches no external DTDs or entities referenced by the
			// saved text.
			doc.XmlResolver = null;
			// Malformed XML throws here, outside the per-node try below, so the exception reaches
			// the caller and XML3 is never produced.
			doc.LoadXml(XMLPre3);

			// The first pass collects the server name and the no-intercept flag. The second pass
			// needs them for output data set names and the analysis type, whatever order the
			// nodes appear in.
			foreach (XmlNode node in doc.FirstChild.ChildNodes)
			{
				// doc.FirstChild is taken as the root, so the saved text must begin with the root
				// element rather than an XML declaration or comment. A matching node without a
				// Value attribute throws here, outside any try.
				if (node.Name == "m_strDMServer")
					serverName = node.Attributes.GetNamedItem("Value").Value;
				else if (node.Name == "m_bNoint")
				{
					// Receives the parsed flag. The TryParse call below assigns it whether or not
					// parsing succeeds.
					int nointValue;
					// The parse uses the invariant culture. Text that is not an integer leaves
					// noIntercept false instead of throwing, and any nonzero integer such as "1"
					// or "-1" counts as true.
					if (int.TryParse(node.Attributes.GetNamedItem("Value").Value, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out nointValue))
						noIntercept = nointValue != 0;
				}
			}

			// Second pass: each node is handled in its own try. A failing node shows a message box
			// and migration moves on to the next node. Node names with no case are ignored.
			foreach (XmlNode node in doc.FirstChild.ChildNodes)
			{
				try
				{
					// Dispatches on the element name written by the older state. Each case writes
					// into one role, title set, custom code piece, property or output data set.
					switch (node.Name)
					{
						case "m_listVARVars":
							// Variable list nodes are handed to base helpers that fill the named
							// role. The BY list uses its own helper.
							XmlNodeToVarRole(node, "RoleVAR");
							break;

						case "m_listByVars":
							XmlNodeToByRole(node, "RoleBY");
							break;

						case "m_strFreqVar":
							// FREQ and WEIGHT each hold a single variable name in the node's
							// value, but they go through the same helper used for roles that
							// accept several variables.
							XmlNodeValueToMultipleRoleVars("RoleFREQ", node);
							break;

						case "m_strWeightVar":
							XmlNodeValueToMultipleRoleVars("RoleWEIGHT", node);
							break;

						case "m_arySections":
						{
							// Column 0 of each row holds a key from the older state and column 1
							// the title section it fills. The four targets are the TitlePrinComp,
							// TitleScreePlot, TitlePrinCompPlot and Footnote sections created in
							// DefineTitles.
							string[,] titleMap = new string[4, 2];
							titleMap[0, 0] = "8085";
							titleMap[0, 1] = "TitlePrinComp";
							titleMap[1, 0] = "8081";
							titleMap[1, 1] = "TitleScreePlot";
							titleMap[2, 0] = "8079";
							titleMap[2, 1] = "TitlePrinCompPlot";
							titleMap[3, 0] = "8086";
							titleMap[3, 1] = "Footnote";
							XmlNodeToTitles(node, titleMap);
							break;
						}

						case "m_mapTaskVarLabels":
							XmlNodeToTaskVarLabel(node);
							break;

						case "m_mapTaskVarFormats":
							XmlNodeToTaskVarFormat(node);
							break;

						case "m_mapCodeStatements":
							// Each statement holds m_lID and its code pieces. Children are read in
							// document order, so m_lID must come before m_aryCodePieces. Otherwise
							// resId is still empty when a label is reached, and the default case
							// throws.
							foreach (XmlNode statement in node.ChildNodes)
							{
								// Reset for every statement, so one statement's id never carries
								// over to the next.
								string resId = string.Empty;
								foreach (XmlNode statementItem in statement.ChildNodes)
								{
									if (statementItem.Name == "m_lID")
									{
										resId = statementItem.Attributes.GetNamedItem("Value").Value;
									}
									else if (statementItem.Name == "m_aryCodePieces")
									{
										foreach (XmlNode piece in statementItem.ChildNodes)
										{
											// Reset for every piece. The code is stored only when
											// m_strLabel is reached, so m_lstrCode must come
											// before it. A label seen first stores an empty
											// string.
											string code = string.Empty;
											foreach (XmlNode pieceItem in piece.ChildNodes)
											{
												if (pieceItem.Name == "m_lstrCode")
												{
													code = pieceItem.Attributes.GetNamedItem("Value").Value;
												}
												else if (pieceItem.Name == "m_strLabel")
												{
													string beforeName;
													string inName;
													// Maps the older id to the pair of custom code slots
													// it fills. For example, id "4" with piece
													// m_aryCodePieces_1 stores the code in
													// InScreePlotGCHART. The "28035" pair names pieces
													// that DefineCustomCode here does not add.
													switch (resId)
													{
														case "0":
															beforeName = "BeforeProcPRINCOMP";
															inName = "InProcPRINCOMP";
															break;
														case "1":
															beforeName = "BeforeProcPRINCOMPRUN";
															inName = "InProcPRINCOMPRUN";
															break;
														case "2":
															beforeName = "BeforeScreePlotSetup";
															inName = "InScreePlotSetup";
															break;
														case "4":
															beforeName = "BeforeScreePlotGCHART";
															inName = "InScreePlotGCHART";
															break;
														case "5":
															beforeName = "BeforeScreePlotBY";
															inName = "InScreePlotBY";
															break;
														case "6":
															beforeName = "BeforeScreePlotFORMAT";
															inName = "InScreePlotFORMAT";
															break;
														case "7":
															beforeName = "BeforeScreePlotVBAR";
															inName = "InScreePlotVBAR";
															break;
														case "3":
															beforeName = "BeforeScreePlotRunAndClear";
															inName = "InScreePlotRunAndClear";
															break;
														case "8":
															beforeName = "BeforePrincipalComponentsPlotProcCORR";
															inName = "InPrincipalComponentsPlotProcCORR";
															break;
														case "9":
															beforeName = "BeforePrincipalComponentsPlotRUN1";
															inName = "InPrincipalComponentsPlotRUN1";
															break;
														case "10":
															beforeName = "BeforePrincipalComponentsPlotGOPTIONSVectors";
															inName = "InPrincipalComponentsPlotGOPTIONSVectors";
															break;
														case "11":
															beforeName = "BeforePrincipalComponentsPlotProcGANNO";
															inName = "InPrincipalComponentsPlotProcGANNO";
															break;
														case "12":
															beforeName = "BeforePrincipalComponentsPlotRUN2";
															inName = "InPrincipalComponentsPlotRUN2";
															break;
														case "13":
															beforeName = "BeforePrincipalComponentsPlotEnd";
															inName = "InPrincipalComponentsPlotEnd";
															break;
														case "14":
															beforeName = "BeforePrincipalComponentsPlotGOPTIONSNoVectors";
															inName = "InPrincipalComponentsPlotGOPTIONSNoVectors";
															break;
														case "15":
															beforeName = "BeforePrincipalComponentsPlotProcGPLOT";
															inName = "InPrincipalComponentsPlotProcGPLOT";
															break;
														case "16":
															beforeName = "BeforePrincipalComponentsPlotRUN3";
															inName = "InPrincipalComponentsPlotRUN3";
															break;
														case "28035":
															beforeName = "Framework_BeforeTaskHousekeepingCode";
															inName = "Framework_AfterTaskCode";
															break;
														default:
															// Throwing leaves the whole m_mapCodeStatements
															// node. The catch below reports it once, and any
															// statements after the unknown id are not migrated.
															throw new Exception("Unhandled custom code piece (ResID=" + resId + ")");
													}

													// The _0 piece fills the "Before" slot and the _1
													// piece the "In" slot. A piece with any other name
													// is read but stored nowhere.
													if (piece.Name == "m_aryCodePieces_0")
													{
														CustomCodePiece customPiece = State.CustomCode[beforeName];
														customPiece.UserCode = code;
													}
													else if (piece.Name == "m_aryCodePieces_1")
													{
														CustomCodePiece customPiece = State.CustomCode[inName];
														customPiece.UserCode = code;
													}
												}
											}
										}
									}
								}
							}
							break;

						case "m_iVariance":
						{
							// Maps the older integer to a divisor: "1" gives N, "2" gives WDF and
							// "3" gives Weight. Anything else, including "0", falls back to DF.
							PropertyVardef varianceOfDivisor = GetPropertyVardef("Properties_VarianceOfDivisor");
							switch (node.Attributes.GetNamedItem("Value").Value)
							{
								case "1":
									varianceOfDivisor.Value = PropertyVardef.Vardef.N;
									break;
								case "2":
									varianceOfDivisor.Value = PropertyVardef.Vardef.WDF;
									break;
								case "3":
									varianceOfDivisor.Value = PropertyVardef.Vardef.Weight;
									break;
								default:
									varianceOfDivisor.Value = PropertyVardef.Vardef.DF;
									break;
							}
							break;
						}

						// Repeats the first pass's assignment, but with Convert, which throws on
						// text that is not an integer. That error is caught and reported below,
						// and noIntercept keeps the value from the first pass.
						case "m_bNoint":
							// noIntercept starts as false, is already set by the first pass and
							// is read when m_bCovariance is handled, whatever the node order.
							noIntercept = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;

						case "m_bCovariance":
						{
							// Because noIntercept was already set in the first pass, the four
							// combinations below do not depend on node order. For example,
							// covariance 1 with no-intercept 1 selects "Uncorrected covariances",
							// whose code is "COV\n\tNOINT".
							bool covariance = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							PropertyOptionList analysisType = GetPropertyOptionList("Properties_AnalysisType");
							if (covariance && noIntercept)
								analysisType.Value = analysisType.Options["Uncorrected covariances"];
							else if (covariance)
								analysisType.Value = analysisType.Options["Covariances"];
							else if (noIntercept)
								analysisType.Value = analysisType.Options["Uncorrected correlations"];
							else
								analysisType.Value = analysisType.Options["Correlations"];
							break;
						}

						case "m_str_NumPrinComp":
						{
							PropertyInt numPrincipalComponents = GetPropertyInt("Properties_NumPrincipalComponentsToBeComputed");
							// This Convert.ToInt32 overload parses with the current culture, while
							// the flag conversions use the invariant culture. Text that does not
							// parse throws, and the catch reports it while the property keeps its
							// default of 0.
							numPrincipalComponents.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);
							break;
						}

						case "m_str_prefix":
						{
							PropertyString prefix = GetPropertyString("Properties_PrefixString");
							prefix.Value = node.Attributes.GetNamedItem("Value").Value;
							break;
						}

						case "m_str_singularity":
						{
							PropertyDouble singularity = GetPropertyDouble("Properties_SingularityCriterion");
							// Parses with the current culture. A value that fails to parse is
							// reported, and the property keeps its default of k_dbl_singularity.
							singularity.Value = Convert.ToDouble(node.Attributes.GetNamedItem("Value").Value);
							break;
						}

						case "m_bStandardize":
						{
							PropertyBool stdScores = GetPropertyBool("Properties_StandardizeCompScores");
							stdScores.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}

						case "m_strOutTableData":
							// Joins the saved data set value with the server name from the first
							// pass, through the shared base helper.
							XmlNodeValueToOutputDataSetName("OutDatasets_OutPrincipalComponents", node, serverName);
							break;

						case "m_strOutTableStat":
							// Migrated through the same helper and server name as the scores
							// table, but into the OUTSTAT data set.
							XmlNodeValueToOutputDataSetName("OutDatasets_OutStatPrincipalComponents", node, serverName);
							break;

						case "m_bOutStatCreate":
						{
							PropertyBool staticsTable = GetPropertyBool("Properties_CreateStaticsTable");
							// Like the other flag nodes, any nonzero integer turns the option on
							// and zero turns it off.
							staticsTable.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}

						case "m_bOutDataCreate":
						{
							PropertyBool compTable = GetPropertyBool("Properties_CreateDataAndScoresTable");
							compTable.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}

						case "m_b_scree_plot":
						{
							PropertyBool screeShow = GetPropertyBool("Properties_ShowScreePlot");
							screeShow.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}

						case "m_b_positive_eigenvalues":
						{
							PropertyOptionList screePlotType = GetPropertyOptionList("Properties_ScreePlotType");
							bool positiveOnly = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							// Positive-only selects the option whose code adds a where=(eigenvalue
							// >0) data set option to the chart's input. Zero selects all
							// eigenvalues.
							if (positiveOnly)
								screePlotType.Value = screePlotType.Options["_PositiveEigenvalues"];
							else
								screePlotType.Value = screePlotType.Options["_AllEigenvalues"];
							break;
						}

						case "m_b_princomp_plot":
						{
							PropertyBool showCompPlot = GetPropertyBool("Properties_ShowPrinCompPlot");
							showCompPlot.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}

						case "m_radio_plot_type":
						{
							PropertyBool vectorsShow = GetPropertyBool("Properties_ShowVectors");
							// The older radio value is treated as a flag: nonzero turns vectors
							// on. ByRoleChanged may later turn it off if BY variables are present.
							vectorsShow.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}

						case "m_str_dimension_one":
						{
							// Max is raised before Value is assigned, so the stored value never
							// exceeds the limit. For example, a saved 5 against the default Max of
							// 3 first lifts Max to 5.
							PropertyInt minDimension = GetPropertyInt("Properties_MinDimension");
							int minValue = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);
							if (minDimension.Max < minValue)
								minDimension.Max = minValue;
							minDimension.Value = minValue;
							break;
						}

						case "m_str_dimension_two":
						{
							PropertyInt maxDimension = GetPropertyInt("Properties_MaxDimension");
							// Uses the same raise-then-assign order as the minimum dimension,
							// starting from the default Max of 3.
							int maxValue = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);
							if (maxDimension.Max < maxValue)
								maxDimension.Max = maxValue;
							maxDimension.Value = maxValue;
							break;
						}

						case "m_str_var_id":
						{
							// The ID variable cannot be matched to an option yet, because options
							// come from the active data. The raw name is kept in an extra
							// property, and OnXmlStateChanged resolves it later.
							PropertyString idVariableMigration = new PropertyString("Properties_IdVariable_Migration", this);
							idVariableMigration.Value = node.Attributes.GetNamedItem("Value").Value;
							State.Properties.Add(idVariableMigration);
							break;
						}

						case "m_listPartialVars":
							// Partial variables are filled through the same role helper as the
							// analysis variables.
							XmlNodeToVarRole(node, "RolePARTIAL");
							break;

						case "m_b_no_print":
						{
							PropertyBool supressReport = GetPropertyBool("Properties_SuppressReport");
							// A true value here combined with no other results makes
							// GARRETRACodeValidity report the task as invalid.
							supressReport.Value = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo) != 0;
							break;
						}
					}
				}
				catch (Exception ex)
				{
					// Failures are only reported, never rethrown. The message joins the node name,
					// the exception message and the stack trace with carriage returns.
					string caption = "Task Migration Exception";
					string message = string.Format("The task failed to migrate {0}\r\r{1}\r{2}", node.Name, ex.Message, ex.StackTrace);
					GARRETRA.EG.Utilities.EGMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// The result is the model's state serialized after every handler has run. GUID3 is
			// passed back unchanged.
			XML3 = XmlState;
		}

		//*****************************************************************************
		//*****************************************************************************
		//
		// Constructors
		//
		//*****************************************************************************
		//*****************************************************************************

		/// <summary> 
		/// Default constructor.
		/// </summary>
		public PrincipalComponentsModel() : base()
		{
			// The AddInName is the fully qualified name of the assembly.  It is 
			// used by the Add-In manager when a task model and view need to be 
			// created.  Normally, the value for AddInName is the same for
			// every task.
			_AddInName = System.Reflection.Assembly.GetExecutingAssembly().FullName;

			// Key into task "NonTranslatable" resx file (a Task Reference property).
			AddInDescriptionKey = "_AddInDescription";

			// FriendlyNameKey = A task is named and categorized in three places - the
			// task banner;  the windows program menu;  and (if released) the
			// workspace manager.
			//
			// 1) Task banner uses (in order of priority (highest first) the following 
			//    settings: _FriendlyName in the resx;  FinalName;  FriendlyName.  This
			//    is a window (or page = IPage) property and not directly a task property.
			//
			// 2) Windows program menu:  a formatted "TaskName" == <SeeAlso>.\<TaskName>
			//    <TaskName> = contains ampersands to make underlined letters and also
			//    contains both the category and task name.  A separate configuration file,
			//    TaskNodes.xml, has the category label.  The formatted <SeeAlso>.\<TaskName> looks
			//    like this "Describe\Univariate Analysis\&Distribution Analysis" -> &is the ampersand
			//    that underlines "Distribution Analysis".
			//
			// 3) Workspace manager:  FriendlyName + TaskCategoryID (and a Taskname suffix that
			//    is retrieved when the task is run).
			FriendlyNameKey = "_FriendlyName";

			// ** KEEP ** Section (2) above is the default Windows prog menu key if the task is
			//    set up to go into an GARRETRA window.
			TaskNameKey = "_TaskName";

			// Another Task Reference property that appears in two places.  If the <FriendlyName>ControlPanel
			// is supported,  the ControlPanels collection in the State object stores what to do and the
			// FriendlyName+TaskCategoryID is the Item's Data memeber as an integer.
            _TaskCategoryID = TaskModel.TaskCategories.Multivariate;

			TaskDescriptionKey = "_TaskDescription";  // Resx string that displays in panel beneath Browse tree

			// CLSID is the GARRETRA Component ID.  It is required and is added to every GARRETRA task.  It
			// is a GUID that is written to the IDE tasks database so that all of the reporting knows what
			// the task was that was invoked..
			_CLSID = "2CA35611-DBC3-423A-BD1E-799BD69C41C0";

			// Set to true if the task requires that an ActiveData be there.
			_RequiresData = true; 

			// Set to true if the task (like Table1 List) generates list output
			_GeneratesListOutput = false;  

			// Metadata for the stored process and maintenance of the task:  we've found that
			// relying on the class and method line number is not precise enough as methods are
			// added or changed.  With this machine-readable procs_used metadata, the stored process
			// metadata refresher can set a stored process prompt metadata value that changes the prompt
			// value && description so the user is alerted that they need to check on this stored process.
			ProcsUsedKey = "_ProcsUsed";  // The Procedures Used.  Maintained on a per-task basis.

			// Task interactions:  tasks may require that other GARRETRA products are present on the user's site.
			//                     Thaese values get checked when the task is about to run.
			_ProductsRequired = TaskModel.GARRETRAProducts.GARRETRA_Base | TaskModel.GARRETRAProducts.GRAPH; 
			// Optional products are kept in a mask separate from the required ones, which are
			// OR-ed together so that both must be present.
			_ProductsOptional = TaskModel.GARRETRAProducts.STAT;

			// Call this version 3.0. Be sure to change value to match one in Properties/Task/AssemblyInfo.cs.
			_MajorVersion = 3;
			_MinorVersion = 0;

			// Set minimum and maximum requirements for this task. Zero is used for numeric column
			// maximum to indicate no limit.
			_NumericColsRequired = 1;

			// Set a flag so that the output dataset type labels will use the new strings from resx file.
			PreserveDatasetType = true;
		}

		//******************************************************************************
		//******************************************************************************
		//
		//  Method:  DefineRoles
		//
		//  Description:
		//
		//              <Args or fields>
		//
		//  Input: (none)
		//
		//  Output: <Args and/or return values>
		//
		//******************************************************************************
		public override void DefineRoles()
		{
			//**************************************
			//
			// Define Analysis Role
			//
			//**************************************
			Role analysisRole = new Role("RoleVAR", this);
			// MinNumVars 1 makes at least one analysis variable mandatory. Unique false means a
			// variable assigned here can also be assigned to other roles.
			analysisRole.Label = TaskString("IDS_ANALYSIS_VARIABLES");
			analysisRole.MinNumVars = 1;
			// Zero is also used for the partial role, while FREQ and WEIGHT set 1.
			analysisRole.MaxNumVars = 0;
			analysisRole.Unique = false;
			analysisRole.Type = Role.RoleTypes.ScalarOrNumeric;
			// The keyword the role writes when its GARRETRACode runs, both in the main PROC
			// PRINCOMP step and in the plot step.
			analysisRole.GARRETRAOption = "VAR";
			State.Roles.Add(analysisRole);
      
			//*************************
			// Define Partial Role
			//**************************
			Role partialRole = new Role("RolePARTIAL", this);
			// Partial variables are optional (minimum 0) and use the same scalar-or-numeric type
			// as the analysis role.
			partialRole.Label = TaskString("IDS_PARTIAL_VARIABLES");
			partialRole.MinNumVars = 0;
			partialRole.MaxNumVars = 0;
			partialRole.Unique = false;
			partialRole.Type = Role.RoleTypes.ScalarOrNumeric;
			partialRole.GARRETRAOption = "PARTIAL";
			State.Roles.Add(partialRole);

			//**************************************
			//
			// Define By role for use in Stored Process
			//
			//**************************************
			Role byRole = new Role("RoleBY", this);
			// The BY role gets no label or limits here. DefineViews attaches ByPropertiesPanel to
			// it, and its variable count drives ByRoleChanged and the ShowVectors condition.
			State.Roles.Add(byRole);

			//**************************************
			//
			// Define FREQ Role
			//
			//**************************************
			Role freqRole = new Role("RoleFREQ", this);
			// FREQ and WEIGHT each take at most one variable.
			freqRole.Label = TaskString("IDS_FREQUENCY_VARIABLE");
			freqRole.MinNumVars = 0;
			freqRole.MaxNumVars = 1;
			freqRole.Unique = false;
			freqRole.Type = Role.RoleTypes.ScalarOrNumeric;
			freqRole.GARRETRAOption = "FREQ";
			State.Roles.Add(freqRole);

			//**************************************
			//
			// Define Weight Role
			//
			//**************************************
			Role weightRole = new Role("RoleWEIGHT", this);
			weightRole.Label = TaskString("IDS_RELATIVE_WEIGHT_VARIABLE");
			weightRole.MinNumVars = 0;
			weightRole.MaxNumVars = 1;
			weightRole.Unique = false;
			weightRole.Type = Role.RoleTypes.ScalarOrNumeric;
			weightRole.GARRETRAOption = "WEIGHT";
			State.Roles.Add(weightRole);

			// State change event handlers
			State.Roles["RoleVAR"].StateChanged += new StateChangedEventHandler(NumberOfPrinCompVariablesChanged);
			// Only the BY role has a second handler. The FREQ, WEIGHT and PARTIAL roles do not
			// affect any other property.
			State.Roles["RoleBY"].StateChanged += new StateChangedEventHandler(ByRoleChanged);
		}

		//*************************************************************************
		//******************************************************************************
		//
		//  Method:  DefineProperties
		//
		//  Description:
		//
		//              <Args or fields>
		//
		//  Input: (none)
		//
		//  Output: <Args and/or return values>
		//
		//******************************************************************************
		public override void DefineProperties()
		{
			// The base properties are defined first, and this task's properties are then appended
			// to the same collection.
			base.DefineProperties();

			PropertyCollection properties = this.State.Properties;
			TaskStateObjectCollection outputData = this.State.OutputData;

			//**************************************
			// Define the Analysis type options list
			//
			//**************************************
			PropertyOptionList analysisType = new PropertyOptionList("Properties_AnalysisType", this);
			analysisType.Description.ID = new ResourceID("PropPrincipalComponents_AnalysisType.Description", TaskTranslate);
			// Each option has a name, the code it emits and a label. "Correlations" emits nothing
			// and leaves the procedure default, while "Uncorrected covariances" emits COV and
			// NOINT on separate lines.
			analysisType.Options.Add("Correlations", "", new ResourceID("AnalysisType_Correlations", TaskTranslate)); 
			analysisType.Options.Add("Covariances", "COV", new ResourceID("AnalysisType_Covariances", TaskTranslate));
			analysisType.Options.Add("Uncorrected correlations", "NOINT", new ResourceID("AnalysisType_UncorrectedCorrelations", TaskTranslate));
			analysisType.Options.Add("Uncorrected covariances", "COV\n\tNOINT", new ResourceID("AnalysisType_UncorrectedCovariances", TaskTranslate));
			// The default selection is by option name. ProcessPre3TaskStateXML selects options the
			// same way, so these names must stay in step with it.
			analysisType.Value = analysisType.Options["Correlations"];
			analysisType.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Analysis", TaskTranslate);
			State.Properties.Add(analysisType);

			PropertyInt numPrincipalComponents = new PropertyInt("Properties_NumPrincipalComponentsToBeComputed", this);
			numPrincipalComponents.Description.ID = new ResourceID("PropPrincipalComponents_NumPrincipalComponentsToBeComputed.Description", TaskTranslate);
			// The Max of long.MaxValue is temporary. NumberOfPrinCompVariablesChanged lowers Max
			// to the variable count and resets Value on every add or remove.
			numPrincipalComponents.GARRETRAOption = "N";
			numPrincipalComponents.Min = 0;
			numPrincipalComponents.Max = long.MaxValue;
			numPrincipalComponents.Validation = Property.ValidationType.NonNegativeInteger;
			numPrincipalComponents.Value = 0;
			numPrincipalComponents.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Analysis", TaskTranslate);
			State.Properties.Add(numPrincipalComponents);

			PropertyString prefix = new PropertyString("Properties_PrefixString", this);
			prefix.Description.ID = new ResourceID("PropPrincipalComponents_PrefixString.Description", TaskTranslate);
			// The default prefix comes from the resources. GetPrefixLength and the plot fragments
			// read the current value to build score variable names.
			prefix.Value = TaskString("IDS_DEFAULT_PREFIX_STRING");
			prefix.GARRETRAOption = "PREFIX";
			// The handler cancels any text longer than 26 characters. Values are written in double
			// quotes.
			prefix.Validation.Method += new PropertyStringValidationHandler(_PrefixSting_OnValidating);
			prefix.Validation.ErrorMessage = TaskString("PrefixSting.Error");
			prefix.Quoting = PropertyString.Quote.Double;
			prefix.UseNSuffix = true;
			prefix.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Analysis", TaskTranslate);
			State.Properties.Add(prefix);

			PropertyDouble singularity = new PropertyDouble("Properties_SingularityCriterion", this);
			singularity.Description.ID = new ResourceID("PropPrincipalComponents_SingularityCriterion.Description", TaskTranslate);
			singularity.GARRETRAOption = "SINGULAR";
			// The default of 1E-8 lies inside the range from Min (1E-16) to Max (0.0001).
			singularity.Value = k_dbl_singularity;
			singularity.Validation = Property.ValidationType.NonNegativeFloat;
			singularity.Max = 0.0001; // default is 1E-8 and max and min are arbitrary choices.
			singularity.Min = 1E-16;
			singularity.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Analysis", TaskTranslate);
			State.Properties.Add(singularity);

			PropertyVardef varianceOfDivisor = new PropertyVardef("Properties_VarianceOfDivisor", this);
			varianceOfDivisor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Analysis", TaskTranslate);
			// This property gets no description or default here. ProcessPre3TaskStateXML sets its
			// Value from the older divisor code.
			State.Properties.Add(varianceOfDivisor);

			PropertyBool screeShow = new PropertyBool("Properties_ShowScreePlot", this);
			screeShow.Description.ID = new ResourceID("PropPrincipalComponents_ShowScreePlot.Description", TaskTranslate);
			screeShow.Value = false;
			// The scree plot option is only enabled when at least one component is requested,
			// since a count of zero leaves no eigenvalues to chart.
			screeShow.Condition.SetExpression("pInt:Properties_NumPrincipalComponentsToBeComputed > 0", this);
			screeShow.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(screeShow);

			PropertyOptionList screePlotType = new PropertyOptionList("Properties_ScreePlotType", this);
			screePlotType.Description.ID = new ResourceID("PropPrincipalComponents_ScreePlotType.Description", TaskTranslate);
			screePlotType.StoredProcessDescription.ID = new ResourceID("PropPrincipalComponents_ScreePlotType.StoredProcessDescription", TaskTranslate);
			screePlotType.Options.Add("_AllEigenvalues", "", new ResourceID("PropPrincipalComponents_ScreePlotType.Options._AllEigenvalues", TaskTranslate)); 
			// The code is placed into the scree chart's data set options before rename=. The
			// positive choice yields DATA=eigen(where=(eigenvalue >0) rename=(number=Component)).
			// TabCount 0 and no appended line break keep it inline.
			screePlotType.Options.Add("_PositiveEigenvalues", "where=(eigenvalue >0)\r\n\t", new ResourceID("PropPrincipalComponents_ScreePlotType.Options._PositiveEigenvalues", TaskTranslate));
			screePlotType.TabCount = 0;
			screePlotType.AppendCRLF = false;
			screePlotType.Value = screePlotType.Options["_AllEigenvalues"];
			// The plot type only matters while the scree plot is on, and its condition follows
			// that flag.
			screePlotType.Condition.SetExpression("pBool:Properties_ShowScreePlot", this);
			screePlotType.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(screePlotType);

			PropertyBool showCompPlot = new PropertyBool("Properties_ShowPrinCompPlot", this);
			showCompPlot.Description.ID = new ResourceID("PropPrincipalComponents_ShowPrinCompPlot.Description", TaskTranslate);
			showCompPlot.Value = false;
			// FalseWhenDisabled makes the flag false whenever its condition fails. The plot
			// fragments, which test pBool:Properties_ShowPrinCompPlot, then switch off as well.
			showCompPlot.FalseWhenDisabled = true;
			// A plot needs at least two components. The listed active data types exclude the same
			// eight special data set kinds that the scores table and the plot's OUT= fragment
			// exclude.
			showCompPlot.Condition.SetExpression("(pInt:Properties_NumPrincipalComponentsToBeComputed > 1) & !activeData.typeIs(ACE) & !activeData.typeIs(CORR) & !activeData.typeIs(COV) & !activeData.typeIs(EST) & !activeData.typeIs(FACTOR) & !activeData.typeIs(SSCP) & !activeData.typeIs(UCORR) & !activeData.typeIs(UCOV)", this);
			showCompPlot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(showCompPlot);

			PropertyBool vectorsShow = new PropertyBool("Properties_ShowVectors", this);
			vectorsShow.Description.ID = new ResourceID("PropPrincipalComponents_ShowVectors.Description", TaskTranslate);
			vectorsShow.Value = false;
			// Vectors are only offered with the component plot and no BY variables. ByRoleChanged
			// also clears the flag when BY variables are added.
			vectorsShow.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleBY = 0", this);
			vectorsShow.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(vectorsShow);

      // The vectors note and the label properties below are display text for the plots panel.
      // Marked not parameterizable, they emit no code and only show while the component plot is
      // on.
      PropertyString vectorsNote = new PropertyString("Properties_VectorsNote", this);
			vectorsNote.Description.ID = new ResourceID("PropPrincipalComponents_VectorsNote.Description", TaskTranslate);
			vectorsNote.Parameterizable = false;
			vectorsNote.Value = TaskString("IDS_VECTORS_NOTE_LABEL");
			vectorsNote.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			State.Properties.Add(vectorsNote);

			PropertyString dimensionsLabel = new PropertyString("Properties_DimensionsLabel", this);
			dimensionsLabel.Description.ID = new ResourceID("PropPrincipalComponents_DimensionsLabel.Description", TaskTranslate);
			dimensionsLabel.Parameterizable = false;
			dimensionsLabel.Value = TaskString("IDS_DIMENSIONS_LABEL");
			dimensionsLabel.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			State.Properties.Add(dimensionsLabel);

			PropertyInt minDimension = new PropertyInt("Properties_MinDimension", this);
			minDimension.Description.ID = new ResourceID("PropPrincipalComponents_MinDimension.Description", TaskTranslate);
			// The minimum and maximum dimensions name the plotted components. With prefix Prin and
			// values 1 and 2, the no-vectors fragment emits PLOT Prin1 * Prin2.
			minDimension.Value = 1;
			minDimension.Min = 1;
			// The starting Max of 3 is replaced by the variable count in
			// NumberOfPrinCompVariablesChanged and may be raised during migration.
			minDimension.Max = 3;
			minDimension.Validation = Property.ValidationType.NonNegativeFloat;
			minDimension.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			minDimension.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(minDimension);

			PropertyString dimensionsToLabel = new PropertyString("Properties_DimensionsToLabel", this);
			dimensionsToLabel.Description.ID = new ResourceID("PropPrincipalComponents_DimensionsToLabel.Description", TaskTranslate);
			dimensionsToLabel.Parameterizable = false;
			dimensionsToLabel.Value = TaskString("IDS_DIMENSIONS_TO_LABEL");
			dimensionsToLabel.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			State.Properties.Add(dimensionsToLabel);

			PropertyInt maxDimension = new PropertyInt("Properties_MaxDimension", this);
			maxDimension.Description.ID = new ResourceID("PropPrincipalComponents_MaxDimension.Description", TaskTranslate);
			// Defaults to 2, so a fresh task plots the first two components. The role handler also
			// forces 2 when exactly two variables are assigned.
			maxDimension.Value = 2;
			maxDimension.Min = 1;
			maxDimension.Max = 3;
			maxDimension.Validation = Property.ValidationType.NonNegativeFloat;
			maxDimension.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			maxDimension.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(maxDimension);

			PropertyString idVariableLabel = new PropertyString("Properties_IdVariableLabel", this);
			idVariableLabel.Description.ID = new ResourceID("PropPrincipalComponents_IdVariableLabel.Description", TaskTranslate);
			idVariableLabel.Parameterizable = false;
			idVariableLabel.Value = TaskString("IDS_IDVARIABLE_LABEL");
			idVariableLabel.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			State.Properties.Add(idVariableLabel);

			PropertyBool compTable = new PropertyBool("Properties_CreateDataAndScoresTable", this);
			compTable.Description.ID = new ResourceID("PropPrincipalComponents_CreateDataAndScoresTable.Description", TaskTranslate);
			compTable.Value = false;
			// Output scores can only be written for ordinary input. The same exclusion list gates
			// the OUT= data set in DefineOutputDatasets.
			compTable.Condition.SetExpression("!activeData.typeIs(ACE) & !activeData.typeIs(CORR) & !activeData.typeIs(COV) & !activeData.typeIs(EST) & !activeData.typeIs(FACTOR) & !activeData.typeIs(SSCP) & !activeData.typeIs(UCORR) & !activeData.typeIs(UCOV)", this);
			compTable.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(compTable);

			PropertyBool staticsTable = new PropertyBool("Properties_CreateStaticsTable", this);
			staticsTable.Description.ID = new ResourceID("PropPrincipalComponents_CreateStaticsTable.Description", TaskTranslate);
			// The statistics table has no condition, so it is offered for every input type.
			staticsTable.Value = false;
			staticsTable.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(staticsTable);

			PropertyBool stdScores = new PropertyBool("Properties_StandardizeCompScores", this);
			stdScores.Description.ID = new ResourceID("PropPrincipalComponents_StandardizeCompScores.Description", TaskTranslate);
			stdScores.Value = false;
			// When true, this emits STD followed by a line break among the PROC PRINCOMP options.
			// The plot's PRINCOMP step writes STD whatever this flag holds.
			stdScores.TrueCode = "STD";
			stdScores.AppendCRLFWhenTrue = true;
			stdScores.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(stdScores);

			PropertyBool supressReport = new PropertyBool("Properties_SuppressReport", this);
			supressReport.Description.ID = new ResourceID("PropPrincipalComponents_SuppressReport.Description", TaskTranslate);
			supressReport.Value = false;
			// Emits NOPRINT when true. GARRETRACodeValidity rejects the case where this is set and
			// no other result is requested.
			supressReport.TrueCode = "NOPRINT";
			supressReport.AppendCRLFWhenTrue = true;
			supressReport.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(supressReport);
		}
		//* END of Method -- DefineProperties() *****************************************

		//******************************************************************************
		//******************************************************************************
		//
		//  Method:  DefineTitles
		//
		//  Description:
		//
		//              <Args or fields>
		//
		//  Input: (none)
		//
		//  Output: <Args and/or return values>
		//
		//******************************************************************************
		public override void DefineTitles()
		{
			// Base titles come first, then this task's four sections are appended.
			base.DefineTitles ();

			// This section has no condition, so its title is always written before the main PROC
			// PRINCOMP step.
			TitleSection titleSection1 = new TitleSection("TitlePrinComp", this);
			titleSection1.Description.ID = new ResourceID("TitlePrinComp.Description", TaskTranslate);
			titleSection1.TaskDefault.ID = new ResourceID("TitlePrinComp.Default", TaskTranslate);
			titleSection1.GARRETRAOption = "TITLE";
			State.Titles.Add(titleSection1);

			TitleSection titleSection2 = new TitleSection("TitleScreePlot", this);
			titleSection2.Description.ID = new ResourceID("TitleScreePlot.Description", TaskTranslate);
			titleSection2.TaskDefault.ID = new ResourceID("TitleScreePlot.Default", TaskTranslate);
			// The scree plot title follows the scree plot flag. GARRETRACode writes it just before
			// the chart fragment.
			titleSection2.Condition.SetExpression("pBool:Properties_ShowScreePlot", this);
			titleSection2.GARRETRAOption = "TITLE";
			State.Titles.Add(titleSection2);

			TitleSection titleSection3 = new TitleSection("TitlePrinCompPlot", this);
			titleSection3.Description.ID = new ResourceID("TitlePrinCompPlot.Description", TaskTranslate);
			titleSection3.TaskDefault.ID = new ResourceID("TitlePrinCompPlot.Default", TaskTranslate);
			titleSection3.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			titleSection3.GARRETRAOption = "TITLE";
			State.Titles.Add(titleSection3);

			TitleSection footnote = new TitleSection("Footnote", this);
			// With no global default the footnote starts empty. It still writes a FOOTNOTE
			// statement through its option.
			footnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.None;
			footnote.Description.ID = new ResourceID("Footnote.Description", TaskTranslate);
			footnote.GARRETRAOption = "FOOTNOTE";
			State.Titles.Add(footnote);
		}

		//******************************************************************************
		//******************************************************************************
		//
		//  Method:  DefineCustomCode
		//
		//  Description:
		//
		//              <Args or fields>
		//
		//  Input: (none)
		//
		//  Output: <Args and/or return values>
		//
		//******************************************************************************
		public override void DefineCustomCode()
		{
			// After the base pieces, each insertion point gets a Before/In pair, 34 pieces in all.
			// The names must match those used in ProcessPre3TaskStateXML,
			// DefineStateObjectDependencies and GARRETRACode, since every lookup is by name.
			base.DefineCustomCode();
 
			State.CustomCode.Add(new CustomCodePiece("BeforeProcPRINCOMP", this));
			State.CustomCode.Add(new CustomCodePiece("InProcPRINCOMP", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeProcPRINCOMPRUN", this));
			State.CustomCode.Add(new CustomCodePiece("InProcPRINCOMPRUN", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeScreePlotSetup", this));
			State.CustomCode.Add(new CustomCodePiece("InScreePlotSetup", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeScreePlotGCHART", this));
			State.CustomCode.Add(new CustomCodePiece("InScreePlotGCHART", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeScreePlotBY", this));
			State.CustomCode.Add(new CustomCodePiece("InScreePlotBY", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeScreePlotFORMAT", this));
			State.CustomCode.Add(new CustomCodePiece("InScreePlotFORMAT", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeScreePlotVBAR", this));
			State.CustomCode.Add(new CustomCodePiece("InScreePlotVBAR", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeScreePlotRunAndClear", this));
			State.CustomCode.Add(new CustomCodePiece("InScreePlotRunAndClear", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotProcCORR", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotProcCORR", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotRUN1", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotRUN1", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotGOPTIONSVectors", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotGOPTIONSVectors", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotProcGANNO", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotProcGANNO", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotRUN2", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotRUN2", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotEnd", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotEnd", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotGOPTIONSNoVectors", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotGOPTIONSNoVectors", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotProcGPLOT", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotProcGPLOT", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePrincipalComponentsPlotRUN3", this));
			State.CustomCode.Add(new CustomCodePiece("InPrincipalComponentsPlotRUN3", this));			
		}

		//******************************************************************************
		//******************************************************************************
		//
		//  Method:  DefineOutputDatasets
		//
		//  Description:
		//
		//              <Args or fields>
		//
		//  Input: (none)
		//
		//  Output: <Args and/or return values>
		//
		//******************************************************************************
		public override void DefineOutputDatasets()
		{
			// The root name joins a fixed prefix with the trimmed active member name, so a member
			// "CARS " gives "PCSTPrinCompScoresCARS". With no active data only the prefix is used.
			// ActiveDataHasChanged recomputes it later.
			Dataset principalComponentsDataset = new Dataset("OutDatasets_OutPrincipalComponents", this);
			principalComponentsDataset.DatasetType = Dataset.DatasetTypes.Output;			
			principalComponentsDataset.RootName = string.Format(@"PCSTPrinCompScores{0}", this.ActiveData.Exists == true ? this.ActiveData.Member.Trim() : string.Empty);
			principalComponentsDataset.GARRETRAOption = "OUT";
			principalComponentsDataset.ShowLabel = true;
			principalComponentsDataset.Description.ID = new ResourceID("IDS_PRINCOMP_OUTDATA_LABEL", TaskTranslate);
			// The description's first placeholder is filled from the active data's ShortName.
			principalComponentsDataset.Description.ID.Parameters[0] = new Parameter(this.ActiveData, "ShortName");
			// The OUT= data set is written only when requested and only for ordinary input,
			// matching the enable condition of the data-and-scores property.
			principalComponentsDataset.Condition.SetExpression("pBool:Properties_CreateDataAndScoresTable & !activeData.typeIs(ACE) & !activeData.typeIs(CORR) & !activeData.typeIs(COV) & !activeData.typeIs(EST) & !activeData.typeIs(FACTOR) & !activeData.typeIs(SSCP) & !activeData.typeIs(UCORR) & !activeData.typeIs(UCOV)", this);
			// Input variables that are not assigned to any role are carried through into the
			// scores table.
			principalComponentsDataset.ContainsUnusedVarsFromInput = true;  // Include the 'pass through' variables. 
			State.OutputData.Add(principalComponentsDataset);

			Dataset principalComponentsDatasetStat = new Dataset("OutDatasets_OutStatPrincipalComponents", this);
			principalComponentsDatasetStat.DatasetType = Dataset.DatasetTypes.Output;	
			principalComponentsDatasetStat.RootName = string.Format(@"PCDTPrinCompStats{0}", this.ActiveData.Exists == true ? this.ActiveData.Member.Trim() : string.Empty);
			principalComponentsDatasetStat.GARRETRAOption = "OUTSTAT";
			principalComponentsDatasetStat.ShowLabel = true;
			principalComponentsDatasetStat.Description.ID = new ResourceID("IDS_PRINCOMP_OUTSTAT_LABEL", TaskTranslate);
			principalComponentsDatasetStat.Description.ID.Parameters[0] = new Parameter(this.ActiveData, "ShortName");
			// OUTSTAT= depends only on the checkbox. It has no input-type exclusions.
			principalComponentsDatasetStat.Condition.SetExpression("pBool:Properties_CreateStaticsTable", this);
			State.OutputData.Add(principalComponentsDatasetStat);

			// Temporary tables: this one receives the sorted input, and every PROC PRINCOMP step
			// reads from it.
			Dataset tmpOData = new Dataset("PrinCompTempDS", this);
			tmpOData.DatasetType = Dataset.DatasetTypes.CommonTempTable;
			tmpOData.RootName = "TMP0TempTableInput";
			State.OutputData.Add(tmpOData);

			// This receives the plot step's OUT= scores. GPLOT and the vectors code read it.
			Dataset tmpOData2 = new Dataset("PrinCompTempDS2", this);
			tmpOData2.DatasetType = Dataset.DatasetTypes.CommonTempTable;
			tmpOData2.RootName = "TMP1TempTableWork";
			State.OutputData.Add(tmpOData2);

			// PROC CORR output in the vectors path. It is deleted again at the start of the second
			// vectors fragment.
			Dataset tmpOData3 = new Dataset("TempCorrDS", this);
			tmpOData3.DatasetType = Dataset.DatasetTypes.CommonTempTable;
			tmpOData3.RootName = "TMP2TempTableCorr";
			State.OutputData.Add(tmpOData3);

			// Receives the eigenvalues table through an ODS OUTPUT statement, and is the input of
			// the scree chart.
			Dataset tmpOData4 = new Dataset("TempEigenDS", this);
			tmpOData4.DatasetType = Dataset.DatasetTypes.CommonTempTable;
			tmpOData4.RootName = "TMP3TempTableEigen";
			State.OutputData.Add(tmpOData4);

			// Used as GOUT= of PROC GANNO in the vectors path.
			Dataset tmpOData5 = new Dataset("TempAnnoDS", this);
			tmpOData5.DatasetType = Dataset.DatasetTypes.CommonTempTable;
			tmpOData5.RootName = "TMP4TempTableAnno";
			State.OutputData.Add(tmpOData5);

			Dataset tmpOData6 = new Dataset("PrinCompAnnoDS", this);
			tmpOData6.DatasetType = Dataset.DatasetTypes.CommonTempTable;
			tmpOData6.RootName = "TMP5TempTableAnno2";
			// The annotate data set produced by the plotting macro exists only under the vectors
			// plot's own condition.
			tmpOData6.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleVAR > 1 & pBool:Properties_ShowVectors", this);
			State.OutputData.Add(tmpOData6);
		}

		//******************************************************************************
		//******************************************************************************
		//
		//  Method:  DefineViews
		//
		//  Description:
		//
		//              <Args or fields>
		//
		//  Input: (none)
		//
		//  Output: <Args and/or return values>
		//
		//******************************************************************************
		public override void DefineViews()
		{
			TaskView taskView = new TaskView();
			// The panels appear in the order added: data, analysis, plots, results, then titles.
			taskView.AddPanel(TaskView.StandardPanels.Data, 10440);
			taskView.AddPanel(new AnalysisPanel());
			taskView.AddPanel(new PlotsPanel());
			taskView.AddPanel(new ResultsPanel());
			taskView.AddPanel(TaskView.StandardPanels.Titles);
			// Variables in the BY role get an extra properties control supplied by
			// ByPropertiesPanel.
			taskView.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new ByPropertiesPanel(this));

			Views.Add(taskView);
		}
		//* END of Method -- DefineViews() **********************************************

		//*************************************************************************
		//*****************************************************************************
		//
		//  Method:  NumberOfPrinCompVariablesChanged - StateChanged
		//
		//  Description:
		// 
		//     Internal handler method that captures a StateChanged Event for the
		//     Analysis Variables role and keeps the dimension limits and the
		//     number of principal components in sync with the variable count.
		//   
		//  Input: (none)
		//
		//  Output: <Args or fields>
		//
		//*****************************************************************************
	
		protected virtual void NumberOfPrinCompVariablesChanged(object sender, StateChangedEventArgs e)
		{
			// Only adding and removing variables are handled. Any other event type changes
			// nothing.
			switch (e.EventType)
			{
				case EventTypes.Add:
				case EventTypes.Remove:
					//Guaranteed that the Sender = RoleVAR and the
					//	eventType is Add or Remove...so keep count below
					//	in sync...

					TaskStateObjectCollection properties =
						State.Properties;
					// Counts the variables currently in the analysis role, after the add or remove
					// has taken effect.
					int nVars =
						((TaskStateObjectCollection)
						this.State.Roles["RoleVAR"].Variables).Count;

					// With no variables left, the dimension properties keep their old Max and
					// Value, while the component count below still drops to 0.
					if (nVars > 0)
					{
						PropertyInt maxPropertyInt = GetPropertyInt("Properties_MaxDimension");
						maxPropertyInt.Max = nVars;

						// For example, going from 5 variables to 2 sets Max to 2 and clips a Value
						// of 3 down to 2. Going from 1 variable to 2 leaves Value at or below 2,
						// and the branch below raises it to 2.
						if (maxPropertyInt.Value > maxPropertyInt.Max)
						{
							maxPropertyInt.Value = (int)maxPropertyInt.Max;
						}
						else if (nVars == 2)
						{
							maxPropertyInt.Value = 2;
						}

						PropertyInt minPropertyInt = GetPropertyInt("Properties_MinDimension");
						minPropertyInt.Max = nVars;

						// Only clipping happens for the minimum. For example, a minimum of 3 with
						// two variables becomes 2, and a smaller value is left as chosen.
						if (minPropertyInt.Value > minPropertyInt.Max)
						{
							minPropertyInt.Value = (int)minPropertyInt.Max;
						}
					}

					PropertyInt numPrincipalComponents = GetPropertyInt("Properties_NumPrincipalComponentsToBeComputed");
					// Max is lowered before Value is assigned, so Value never exceeds the new
					// limit. Each add or remove overwrites a count the user entered earlier.
					numPrincipalComponents.Max = nVars;

					// Always set 'Properties_NumPrincipalComponentsToBeComputed'
					// to the number of variables if they only chose variables
					// or if they added variables after setting the 
					// 'Properties_NumPrincipalComponentsToBeComputed.
					numPrincipalComponents.Value = nVars;
					break;
			}

		}
		//* END of Event Method -- NumberOfPrinCompVariablesChanged ************************************

		//*****************************************************************************
		//*****************************************************************************
		//
		//  Method:  ByRoleChanged
		//
		//  Description:
		// 
		//     Internal handler method that captures a StateChanged Event for the
		//     By-Grouping role.  When a By role is set we want to make the
		//     Show Vectors property false.
		//   
		//  Input: (none)
		//
		//  Output: <Args or fields>
		//
		//*****************************************************************************
		//*****************************************************************************
		
		protected void ByRoleChanged(object sender, StateChangedEventArgs e)
		{
			switch (e.EventType)
			{
				case EventTypes.Add:
				case EventTypes.Remove:
					//Guaranteed that the Sender = RoleBY and the
					//	eventType is Add or Remove...so keep count below
					//	in sync...

					if (((TaskStateObjectCollection)
						this.State.Roles["RoleBY"].Variables).Count > 0)
					{
						PropertyBool showVectors = GetPropertyBool("Properties_ShowVectors");
						showVectors.Value = false;
					}
					break;
			}
		}
		//* END of Event Method -- ByRoleChanged ************************************

    //******************************************************************************
    //******************************************************************************
    //
    //  Method:  DefineStateObjectDependencies
    //
    //  Description:
    //
    //              <Args or fields>
    //
    //  Input: (none)
    //
    //  Output: <Args and/or return values>
    //
    //******************************************************************************
    //******************************************************************************

    public override void DefineStateObjectDependencies()
		{
			PropertyCollection properties = State.Properties;
			RoleCollection roles = State.Roles;

			// Defined here rather than in DefineProperties. Its options come from the active data
			// in ActiveDataHasChanged, and an empty selection is allowed, meaning no ID variable.
			PropertyOptionList idVariable = new PropertyOptionList("Properties_IdVariable", this); 
			idVariable.Description.ID = new ResourceID("PropPrincipalComponents_IdVariableLabel.Description", TaskTranslate);
			idVariable.NullSelectionIsValid = true;
			idVariable.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot", this);
			idVariable.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
			State.Properties.Add(idVariable);

			// N= is emitted only when the requested count differs from the number of analysis
			// variables. For 5 variables and a count of 3 it writes a tab, N=3 and a line break;
			// when the two match, nothing is written.
			PropertyCodeFragment nEqualsFrag = new PropertyCodeFragment("Properties_PrinCompNEqualsFrag", this);
			nEqualsFrag.Fragments[0].Code = "	N={0} \r\n";
			nEqualsFrag.Fragments[0].Parameters[0] = new Parameter(properties["Properties_NumPrincipalComponentsToBeComputed"], "Value");
			nEqualsFrag.Condition.SetExpression("pInt:Properties_NumPrincipalComponentsToBeComputed != roleCount:RoleVAR", this);
			State.Properties.Add(nEqualsFrag);

			// Scree Plot statement
			PropertyCodeFragment screePlot = new PropertyCodeFragment("Properties_ScreePlotFrag", this);
			// Fragment 0 is a comment line. Fragment 1 routes the eigenvalues table into
			// TempEigenDS. GARRETRACode writes both before PROC PRINCOMP so the ODS OUTPUT
			// statement is active when that step runs.
			screePlot.Fragments[0].Code = TaskString("IDS_COMMENT_PRINCOMP_SCREEPLOT_EIGENVALUES") + "\r\n";

			screePlot.Fragments[1].Code = "ODS output eigenvalues={0}; \r\n\r\n";
			screePlot.Fragments[1].Parameters[0] = new Parameter(State.OutputData["TempEigenDS"], "ShortName");

			// Scree Plot Proc
			screePlot.Fragments[2].Code = @"GOPTIONS PUBLISH;
GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT;
" + TaskString("IDS_COMMENT_PRINCOMP_SCREEPLOT_EIGENVALUES") + @"
{2}AXIS1 MINOR=none
MAJOR=(NUMBER=5)
LABEL=('Eigenvalue');
pattern1 VALUE=SOLID{3};
{4}PROC GCHART
	DATA={15}
	({0}rename=(number=Component)){5};
{13}{6}{14}{7}	FORMAT eigenvalue BEST8.{8};
{9}	VBAR Component / TYPE=sum SUMVAR=eigenvalue DISCRETE
	RAXIS=axis1 FRAME
	DESCRIPTION=" + TaskString("IDS_DESC_PRINCOMP_SCREEPLOT") + "{10};\r\n{1}" + @"{11}RUN;
	QUIT;
GOPTIONS RESET=pattern FTEXT= CTEXT= HTEXT={12};


" + TaskString("IDS_DESC_PRINCOMP_PLOT_CLEAR") + @"
SYMBOL1; AXIS1; RUN; QUIT;

";

			// The parameter indexes must match the placeholders {0} to {15} in the chart template.
			// {15} is the eigenvalue table, {0} the where option and {6} the BY statement.
			screePlot.Fragments[2].Parameters[0] = new Parameter(properties["Properties_ScreePlotType"], "GARRETRACode");
			screePlot.Fragments[2].Parameters[1] = new Parameter(this.State.Roles, "FormatLabelCode");
			screePlot.Fragments[2].Parameters[2] = new Parameter(State.CustomCode["BeforeScreePlotSetup"], "Code");
			screePlot.Fragments[2].Parameters[3] = new Parameter(State.CustomCode["InScreePlotSetup"], "Code");
			screePlot.Fragments[2].Parameters[4] = new Parameter(State.CustomCode["BeforeScreePlotGCHART"], "Code");
			screePlot.Fragments[2].Parameters[5] = new Parameter(State.CustomCode["InScreePlotGCHART"], "Code");
			// The role's GARRETRACode receives the model and 1 as arguments. The same pair is
			// passed for every role placed in the fragments below.
			screePlot.Fragments[2].Parameters[6] = new Parameter(State.Roles["RoleBY"], "GARRETRACode", new object[] { this, 1 });
			screePlot.Fragments[2].Parameters[7] = new Parameter(State.CustomCode["BeforeScreePlotFORMAT"], "Code");
			screePlot.Fragments[2].Parameters[8] = new Parameter(State.CustomCode["InScreePlotFORMAT"], "Code");
			screePlot.Fragments[2].Parameters[9] = new Parameter(State.CustomCode["BeforeScreePlotVBAR"], "Code");
			screePlot.Fragments[2].Parameters[10] = new Parameter(State.CustomCode["InScreePlotVBAR"], "Code");
			screePlot.Fragments[2].Parameters[11] = new Parameter(State.CustomCode["BeforeScreePlotRunAndClear"], "Code");
			screePlot.Fragments[2].Parameters[12] = new Parameter(State.CustomCode["InScreePlotRunAndClear"], "Code");
			screePlot.Fragments[2].Parameters[13] = new Parameter(State.CustomCode["BeforeScreePlotBY"], "Code");
			screePlot.Fragments[2].Parameters[14] = new Parameter(State.CustomCode["InScreePlotBY"], "Code");
			screePlot.Fragments[2].Parameters[15] = new Parameter(State.OutputData["TempEigenDS"], "ShortName");
			// TabCount 0 keeps the fragment text flush, as written in the template.
			screePlot.TabCount = 0;
			// Repeats the component-count test from the scree flag's enable condition, so no chart
			// code is produced for a count of zero.
			screePlot.Condition.SetExpression("pBool:Properties_ShowScreePlot & pInt:Properties_NumPrincipalComponentsToBeComputed > 0", this);
			State.Properties.Add(screePlot);

			// Principal Components Plot 
			PropertyCodeFragment prinCompPlot = new PropertyCodeFragment("Properties_PrinCompPlotFrag", this);
			// A second PROC PRINCOMP run just for the plots. It reads PrinCompTempDS, writes
			// scores to PrinCompTempDS2 and always uses NOPRINT and STD. Fragment 3 clears the
			// symbol settings and is emitted last by GARRETRACode.
			prinCompPlot.Fragments[0].Code = @"PROC PRINCOMP DATA={0}
";
			prinCompPlot.Fragments[1].Code = "	OUT={0}(LABEL=\"" + TaskString("IDS_DESC_PRINCOMP_PLOT") + "\")\r\n";
			prinCompPlot.Fragments[2].Code = @"{0}	NOPRINT 
{1}{2}{3}{4}	STD; 
{5}{6}{7}{8}{9}{10};
RUN;
";

			prinCompPlot.Fragments[0].Parameters[0] = new Parameter(
				State.OutputData["PrinCompTempDS"], "ShortName");
			prinCompPlot.Fragments[1].Parameters[0] = new Parameter(
				State.OutputData["PrinCompTempDS2"], "ShortName");

			// {0} to {4} reuse the same option properties as the main step, so both runs use the
			// same analysis type, count, prefix, singularity and divisor.
			prinCompPlot.Fragments[2].Parameters[0] = new Parameter(
				State.Properties["Properties_AnalysisType"], "GARRETRACode");
			prinCompPlot.Fragments[2].Parameters[1] = new Parameter(
				State.Properties["Properties_NumPrincipalComponentsToBeComputed"], "GARRETRACode");
			prinCompPlot.Fragments[2].Parameters[2] = new Parameter(
				State.Properties["Properties_PrefixString"], "GARRETRACode");
			prinCompPlot.Fragments[2].Parameters[3] = new Parameter(
				State.Properties["Properties_SingularityCriterion"], "GARRETRACode");
			prinCompPlot.Fragments[2].Parameters[4] = new Parameter(
				State.Properties["Properties_VarianceOfDivisor"], "GARRETRACode");

			// {5} to {9} emit the BY, VAR, FREQ, PARTIAL and WEIGHT statements, and {10} emits the
			// format and label code.
			prinCompPlot.Fragments[2].Parameters[5] = new Parameter(
				State.Roles["RoleBY"], "GARRETRACode", new object[] {this, 1});
			prinCompPlot.Fragments[2].Parameters[6] = new Parameter(
        State.Roles["RoleVAR"], "GARRETRACode", new object[] {this, 1});
			prinCompPlot.Fragments[2].Parameters[7] = new Parameter(
				State.Roles["RoleFREQ"], "GARRETRACode", new object[] {this, 1});
			prinCompPlot.Fragments[2].Parameters[8] = new Parameter(
				State.Roles["RolePARTIAL"], "GARRETRACode", new object[] {this, 1});
			prinCompPlot.Fragments[2].Parameters[9] = new Parameter(
				State.Roles["RoleWEIGHT"], "GARRETRACode", new object[] {this, 1});
			prinCompPlot.Fragments[2].Parameters[10] = new Parameter(
				State.Roles, "FormatLabelCode");

			// Do not create 'empty' PRINCOMP plots
			prinCompPlot.Fragments[1].Condition.Expression = "!activeData.typeIs(ACE) & !activeData.typeIs(CORR) & !activeData.typeIs(COV) & !activeData.typeIs(EST) & !activeData.typeIs(FACTOR) & !activeData.typeIs(SSCP) & !activeData.typeIs(UCORR) & !activeData.typeIs(UCOV)";

			prinCompPlot.Fragments[3].Code = @"/* Clear previous Symbol statements */
SYMBOL1; AXIS1; RUN; QUIT;

";
			// The plot steps need at least two analysis variables, so that at least two components
			// can exist to plot.
			prinCompPlot.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleVAR > 1", this);  
			State.Properties.Add(prinCompPlot);

			//*******************************************
			//
			// Plot PCs using proc gplot and labeling no vectors
			//
			//*******************************************
			PropertyCodeFragment prinCompPlotFrag3 = new PropertyCodeFragment("Properties_PrinCompPlotNoVectorsFrag", this);
			// Fragment 0 stops in the middle of the PLOT statement with no semicolon. GARRETRACode
			// then writes the optional "= id" fragment and fragment 1, which begins with
			// /DESCRIPTION=, giving PLOT Prin1 * Prin2 = id /DESCRIPTION=... in that exact order.
			prinCompPlotFrag3.Fragments[0].Code = @"{0}GOPTIONS PUBLISH;
GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT;
{1}symbol1 value = SQUARE;
{2}PROC GPLOT DATA={8} NOCACHE{3};
{4}	PLOT {5}{6} * {5}{7} ";

			prinCompPlotFrag3.Fragments[0].Parameters[0] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotGOPTIONSNoVectors"], "Code");
			prinCompPlotFrag3.Fragments[0].Parameters[1] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotGOPTIONSNoVectors"], "Code");
			prinCompPlotFrag3.Fragments[0].Parameters[2] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotProcGPLOT"], "Code");
			prinCompPlotFrag3.Fragments[0].Parameters[3] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotProcGPLOT"], "Code");
			prinCompPlotFrag3.Fragments[0].Parameters[4] = new Parameter(
				State.Roles["RoleBY"], "GARRETRACode", new object[] {this, 1});
			prinCompPlotFrag3.Fragments[0].Parameters[5] = new Parameter(
				properties["Properties_PrefixString"], "Value");
			prinCompPlotFrag3.Fragments[0].Parameters[6] = new Parameter(
				properties["Properties_MinDimension"], "Value");
			prinCompPlotFrag3.Fragments[0].Parameters[7] = new Parameter(
				properties["Properties_MaxDimension"], "Value");
			prinCompPlotFrag3.Fragments[0].Parameters[8] = new Parameter(
				State.OutputData["PrinCompTempDS2"], "ShortName");

			// Plot description and run
			prinCompPlotFrag3.Fragments[1].Code = "/DESCRIPTION=\"" +
				TaskString("TitlePrinCompPlot.Default") +
				"\";\r\n{0}{1}RUN{2};\r\nQUIT;\r\n";
			prinCompPlotFrag3.Fragments[1].Parameters[0] =
				new Parameter(this.State.Roles, "FormatLabelCode");
			prinCompPlotFrag3.Fragments[1].Parameters[1] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotRUN3"], "Code");
			prinCompPlotFrag3.Fragments[1].Parameters[2] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotRUN3"], "Code");

			// This is the no-vectors branch. It is mutually exclusive with the vectors fragment
			// through the ShowVectors test, so only one of the two plot paths is emitted.
			prinCompPlotFrag3.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleVAR > 1 & !pBool:Properties_ShowVectors", this);
			State.Properties.Add(prinCompPlotFrag3);

			//*******************************************
			//
			// Add ID to plots for non-vectors
			//
			//*******************************************
			PropertyCodeFragment prinCompPlotFrag3a = new PropertyCodeFragment("Properties_PrinCompPlotNoVectorsIDFrag", this);
			// Emitted only when an ID variable is selected. It supplies the "= id" part of the
			// open PLOT statement.
			prinCompPlotFrag3a.Fragments[0].Code = @"= {0} ";
			prinCompPlotFrag3a.Fragments[0].Parameters[0] = new Parameter(
				properties["Properties_IdVariable"], "Value");
			prinCompPlotFrag3a.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleVAR > 1 & !pBool:Properties_ShowVectors & pOpList:Properties_IdVariable.any(true)", this);  
			State.Properties.Add(prinCompPlotFrag3a);

			//*******************************************
			//
			// Plot PCs using biplot with vectors
			//
			//*******************************************
			PropertyCodeFragment prinCompPlotFrag4 = new PropertyCodeFragment("Properties_PrinCompPlotVectorsFrag", this);
			// PROC CORR correlates the analysis variables with every score variable (prefix
			// followed by a colon), writing to TempCorrDS. The DATA step stacks the scores, marked
			// SCORE, over the CORR rows. It stops inside IF inscore THEN DO so the ID fragment can
			// add _name_ before fragment 1 closes it with END.
			prinCompPlotFrag4.Fragments[0].Code = @"{2}PROC CORR NOPRINT DATA={6} OUT={7}{3}; 
	VAR {0} {8}:; 
	WITH {0}; 
{1}{4}RUN{5}; 
DATA {6}; 
SET {6}(in=inscore) 
	{7}(WHERE=(_TYPE_='CORR')); 
IF inscore THEN DO; 
_TYPE_ = 'SCORE'; 
";

			// GetVars supplies the analysis variable names for both the VAR and WITH statements.
			prinCompPlotFrag4.Fragments[0].Parameters[0] = new Parameter(
				State.Roles["RoleVAR"].Variables, "GetVars");
			prinCompPlotFrag4.Fragments[0].Parameters[1] = new Parameter(
				State.Roles, "FormatLabelCode");
			prinCompPlotFrag4.Fragments[0].Parameters[2] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotProcCORR"], "Code");
			prinCompPlotFrag4.Fragments[0].Parameters[3] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotProcCORR"], "Code");
			prinCompPlotFrag4.Fragments[0].Parameters[4] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotRUN1"], "Code");
			prinCompPlotFrag4.Fragments[0].Parameters[5] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotRUN1"], "Code");
			prinCompPlotFrag4.Fragments[0].Parameters[6] = new Parameter(
				State.OutputData["PrinCompTempDS2"], "ShortName");
			prinCompPlotFrag4.Fragments[0].Parameters[7] = new Parameter(
				State.OutputData["TempCorrDS"], "ShortName");
			prinCompPlotFrag4.Fragments[0].Parameters[8] = new Parameter(
				properties["Properties_PrefixString"], "Value");

			// Fragment 1 deletes TempCorrDS. It then finds the highest component number by testing
			// prefix1, prefix2 and so on with varnum until one is missing, and stores it in
			// _maxprin. _myplot reads the dimension number with %substr and calls %plotit only
			// when both dimensions are at most _maxprin. Title and footnote labels are removed
			// before GANNO draws.
			prinCompPlotFrag4.Fragments[1].Code = @"END; 
RUN; 
PROC DELETE DATA={14}; 
RUN; 
QUIT;GOPTIONS PUBLISH; 
{1}GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT; 
{2}" + TaskString("IDS_COMMENT_PRINCOMP_MACRO_VARS") + @" 
DATA _null_; 
dsid = open(""{13}""); 
	_maxn_ = 0; 
	DO _i_ = 1 to 9999; 
	IF varnum(dsid,""{9}"" || left(trim(put(_i_,32.)))) > 0 
	THEN _maxn_ = _i_; 
	ELSE leave; 
END; 

	CALL symput('_maxprin',left(trim(put(_maxn_,32.)))); 
	rc = CLOSE(dsid); 
{0}RUN; 

OPTIONS nodate nonumber;

/* --- macro definition --- */ 
%macro _myplot(plotvar1,plotvar2); 
%let dim1 = %substr(&plotvar1,{16}); 
%let dim2 = %substr(&plotvar2,{16}); 
%if &dim1 <= &_maxprin and &dim2 <= &_maxprin 
%then %do; 

%plotit(data={13}, 
plotvars=&plotvar1 &plotvar2, 
labelvar=_name_, 
labsize=1 1.5, 
out={12}, 
method=none, 
datatype=mdpref2 2.5); 

%end; 
%mend; 

%_myplot({9}{10},{9}{11});  /* --- {9}{10} by {9}{11} --- */ 

/* Remove the TITLE and FOOTNOTE from the data set */
/* generated by the PLOTIT macro.                  */
DATA {12};
    SET {12};
    IF UPCASE(FUNCTION) = ""LABEL"" AND (UPCASE(COMPRESS(COMMENT)) = ""TEXT,FOOTNOTE""  OR UPCASE(COMPRESS(COMMENT)) = ""TEXT,TITLE"")  THEN
        DELETE;
RUN;

{3}PROC GANNO ANNO={12} GOUT={15} NAME=""BIPLOT"" 
DESCRIPTION=""" + string.Format(TaskString("IDS_DESC_PRINCOMP_PLOT_VECTORS"), "{10}", "{11}" )+ @"""{4}; 
{0}{7}RUN{8}; 
{5}goptions reset=all device=WIN; 
{6}QUIT; 
";

			prinCompPlotFrag4.Fragments[1].Parameters[0] = new Parameter(
				State.Roles, "FormatLabelCode");
			prinCompPlotFrag4.Fragments[1].Parameters[1] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotGOPTIONSVectors"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[2] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotGOPTIONSVectors"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[3] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotProcGANNO"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[4] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotProcGANNO"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[5] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotEnd"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[6] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotEnd"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[7] = new Parameter(
				State.CustomCode["BeforePrincipalComponentsPlotRUN2"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[8] = new Parameter(
				State.CustomCode["InPrincipalComponentsPlotRUN2"], "Code");
			prinCompPlotFrag4.Fragments[1].Parameters[9] = new Parameter(
				properties["Properties_PrefixString"], "Value");
			prinCompPlotFrag4.Fragments[1].Parameters[10] = new Parameter(
				properties["Properties_MinDimension"], "Value");
			prinCompPlotFrag4.Fragments[1].Parameters[11] = new Parameter(
				properties["Properties_MaxDimension"], "Value");
			prinCompPlotFrag4.Fragments[1].Parameters[12] = new Parameter(
				State.OutputData["PrinCompAnnoDS"], "ShortName");
			prinCompPlotFrag4.Fragments[1].Parameters[13] = new Parameter(
				State.OutputData["PrinCompTempDS2"], "ShortName");
			prinCompPlotFrag4.Fragments[1].Parameters[14] = new Parameter(
				State.OutputData["TempCorrDS"], "ShortName");
			prinCompPlotFrag4.Fragments[1].Parameters[15] = new Parameter(
				State.OutputData["TempAnnoDS"], "ShortName");
			// {16} is bound to the private method by name, so renaming GetPrefixLength breaks the
			// binding.
			prinCompPlotFrag4.Fragments[1].Parameters[16] = new Parameter(
				this, "GetPrefixLength");

			// The vectors branch requires ShowVectors, which is itself only enabled when no BY
			// variables are assigned.
			prinCompPlotFrag4.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleVAR > 1 & pBool:Properties_ShowVectors", this);  
			State.Properties.Add(prinCompPlotFrag4);

			//*******************************************
			//
			// Add ID to plots for vectors
			//
			//*******************************************
			PropertyCodeFragment prinCompPlotFrag4a = new PropertyCodeFragment("Properties_PrinCompPlotVectorsIDFrag", this);
			// Sets the point label inside the scores DO block when an ID variable is selected.
			// Without an ID, _name_ keeps whatever the input supplies.
			prinCompPlotFrag4a.Fragments[0].Code = @"_name_ = {0}; 
";
			prinCompPlotFrag4a.Fragments[0].Parameters[0] = new Parameter(
				properties["Properties_IdVariable"], "Value");
			prinCompPlotFrag4a.Condition.SetExpression("pBool:Properties_ShowPrinCompPlot & roleCount:RoleVAR > 1 & pBool:Properties_ShowVectors & pOpList:Properties_IdVariable.any(true)", this);  
			State.Properties.Add(prinCompPlotFrag4a);

			// The base dependencies are defined after this task's fragments.
			base.DefineStateObjectDependencies();
		}
    //******************************************************************************
    //******************************************************************************
    //
    //  Method:  GARRETRACode
    //
    //  Description:
    //		This method returns the complete task code.
    //
    //  Input: (none)
    //
    //  Output: <Args and/or return values>
    //
    //******************************************************************************
    //******************************************************************************

    public override string GARRETRACode()
    {
      PropertyCollection properties = State.Properties;
      RoleCollection roles = State.Roles;

      DatasetCollection outputDataCol = State.OutputData;
      CustomCodeCollection customCode = State.CustomCode;

      Dataset prinCompTemp = State.OutputData["PrinCompTempDS"];

      // The input state is NoScoring only while the start code and the sort are generated.
      // Everything after this runs with Scoring.
      CurrentInputData.State = DataState.NoScoring;
      StringBuilder garretra = new StringBuilder();
      garretra.Append(TaskCodeStart());
      // Sorts the current input by the BY variables into PrinCompTempDS. Both PROC PRINCOMP steps
      // read that table rather than the original input.
      garretra.Append(SortByVariables(CurrentInputData, prinCompTemp));
      CurrentInputData.State = DataState.Scoring;

      garretra.Append("\r\n" + State.Titles["TitlePrinComp"].GARRETRACode() +
        "\r\n");
      garretra.Append(State.Titles["Footnote"].GARRETRACode() +
        "\r\n");
      // Each fragment's condition decides whether it contributes text. When the scree plot is off,
      // neither the comment nor the ODS OUTPUT statement is written.
      garretra.Append(properties["Properties_ScreePlotFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_ScreePlotFrag"].GARRETRACode(1));
      garretra.Append(customCode["BeforeProcPRINCOMP"].Code);
      // The PROC statement is written with no semicolon. The options below follow on their own
      // lines, and the ";" after STD closes the statement.
      garretra.Append(@"PROC PRINCOMP DATA = " + prinCompTemp.ShortName + "\r\n");
      garretra.Append(customCode["InProcPRINCOMP"].Code);
      garretra.Append(outputDataCol["OutDatasets_OutPrincipalComponents"].GARRETRACode());
      garretra.Append(outputDataCol["OutDatasets_OutStatPrincipalComponents"].GARRETRACode());
      garretra.Append(properties["Properties_AnalysisType"].GARRETRACode());
      garretra.Append(properties["Properties_SuppressReport"].GARRETRACode());
      // Index 0 selects the single N= fragment, which adds text only when the count differs from
      // the variable count.
      garretra.Append(properties["Properties_PrinCompNEqualsFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_PrefixString"].GARRETRACode());
      garretra.Append(properties["Properties_SingularityCriterion"].GARRETRACode());
      garretra.Append(properties["Properties_VarianceOfDivisor"].GARRETRACode());
      garretra.Append(properties["Properties_StandardizeCompScores"].GARRETRACode());
      garretra.Append(";\r\n");

      // The statements come after the PROC statement's semicolon and before RUN, and custom code
      // can be placed around that RUN.
      garretra.Append(roles["RoleBY"].GARRETRACode(this));
      garretra.Append(roles["RoleVAR"].GARRETRACode(this));
      garretra.Append(roles["RoleFREQ"].GARRETRACode(this));
      garretra.Append(roles["RolePARTIAL"].GARRETRACode(this));
      garretra.Append(roles["RoleWEIGHT"].GARRETRACode(this));
      garretra.Append(State.Roles.FormatLabelCode());

      garretra.Append(customCode["BeforeProcPRINCOMPRUN"].Code);
      garretra.Append("RUN;\r\n");
      garretra.Append(customCode["InProcPRINCOMPRUN"].Code);

      // Scree plot
      garretra.Append(State.Titles["TitleScreePlot"].GARRETRACode() + "\r\n");
      // The chart step comes after RUN, so the eigenvalue table captured by ODS exists by then.
      garretra.Append(properties["Properties_ScreePlotFrag"].GARRETRACode(2));

      // Principal Components Plot
      garretra.Append(properties["Properties_PrinCompPlotFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_PrinCompPlotFrag"].GARRETRACode(1));
      garretra.Append(properties["Properties_PrinCompPlotFrag"].GARRETRACode(2));

      // Title and footnote for plots
      garretra.Append(State.Titles["TitlePrinCompPlot"].GARRETRACode() + "\r\n");

      // Principal Components Plot
      garretra.Append(properties["Properties_PrinCompPlotNoVectorsFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_PrinCompPlotNoVectorsIDFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_PrinCompPlotNoVectorsFrag"].GARRETRACode(1));

      // These also depend on order: the DO block opened in fragment 0 receives the optional _name_
      // line before fragment 1 closes it with END.
      garretra.Append(properties["Properties_PrinCompPlotVectorsFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_PrinCompPlotVectorsIDFrag"].GARRETRACode(0));
      garretra.Append(properties["Properties_PrinCompPlotVectorsFrag"].GARRETRACode(1));

      // Clear previous symbol statements
      garretra.Append(properties["Properties_PrinCompPlotFrag"].GARRETRACode(3));

      garretra.Append("\r\n");
      // The closing framework code follows a blank line after all plot code.
      garretra.Append(TaskCodeEnd());

      return garretra.ToString();
    }
    //* END of Method -- GARRETRACode()***************************************************

//******************************************************************************
//******************************************************************************
//
//  Method:  (properties event handlers)
//
//******************************************************************************


        private void _PrefixSting_OnValidating(object sender, string text, 
            System.ComponentModel.CancelEventArgs e)
		{
			// The length of the Prefix cannot exceed 26 characters.
        
			PropertyString prefix = 
				GetPropertyString("Properties_PrefixString");
			if (prefix != null)
			{
				// The check is on the incoming text, not the stored value. For example, 26
				// characters pass and 27 cancel the edit.
				if (text.Length > 26)
					e.Cancel = true;
			}
		}

 
    //******************************************************************************
    //******************************************************************************
    //
    //  Method:  GARRETRACodeValidity 
    //
    //  Description:
    //
    //              <Args or fields>
    //
    //  Input: (none)
    //
    //  Output: <Args and/or return values>
    //
    //******************************************************************************
    //******************************************************************************
    
    public override void GARRETRACodeValidity(out bool isValid, out string reason)
    {
      isValid = true;
      reason = string.Empty;

      // The base call overwrites the defaults just set. If the check below also fails, its reason
      // replaces the base one; otherwise the base result stands.
      base.GARRETRACodeValidity(out isValid, out reason);

      // UI-Level Validation
      // Check for a suppressed report with no other results requested.
      PropertyBool suppressReport = GetPropertyBool("Properties_SuppressReport");
      if (suppressReport.Value)
      {
        PropertyBool createDataAndScoresTable = GetPropertyBool("Properties_CreateDataAndScoresTable");
        PropertyBool createStaticsTable = GetPropertyBool("Properties_CreateStaticsTable");
        PropertyBool showScreePlot = GetPropertyBool("Properties_ShowScreePlot");
        PropertyBool showPrinCompPlot = GetPropertyBool("Properties_ShowPrinCompPlot");

        // The task is invalid only when every result is off: no scores table, no statistics table,
        // no component plot and no scree plot.
        if (createDataAndScoresTable.Value == false && createStaticsTable.Value == false &&
          showPrinCompPlot.Value == false && showScreePlot.Value == false)
        {
          isValid = false;
          reason = TaskString("NOTVALID_NORESULTS");
        }
      }
    }
    //* END of Method -- GARRETRACodeValidity ************************************
    /// <summary>
    /// This property set the idVariable options with the
    /// varaibles in the active data after data becomes valid.
    /// </summary>
    public override void ActiveDataHasChanged()
    {
      base.ActiveDataHasChanged();
      
      // make an optional property list for the idVariable that include the variables
      // on active data
      PropertyOptionList idVariable = GetPropertyOptionList("Properties_IdVariable");
      // Only scalar variables from the active data are offered as ID choices.
      idVariable.Options.VariableFilter = Variable.Groups.AllScalar;

      // The check keeps repeated calls for the same active data from adding it to the source list
      // a second time.
      if (! idVariable.Options.StateObjectsToPopulateFrom.Contains(ActiveData))
        idVariable.Options.StateObjectsToPopulateFrom.Add(ActiveData);

      // Set output dataset name
      if (State.OutputData.Contains("OutDatasets_OutPrincipalComponents"))
      {
        State.OutputData["OutDatasets_OutPrincipalComponents"].RootName = string.Format(@"PCSTPrinCompScores{0}", this.ActiveData.Exists == true ? this.ActiveData.Member.Trim() : string.Empty);
        State.OutputData["OutDatasets_OutStatPrincipalComponents"].RootName = string.Format(@"PCDTPrinCompStats{0}", this.ActiveData.Exists == true ? this.ActiveData.Member.Trim() : string.Empty);
      }
    }
    /// <summary>
    /// Empty entry point.
    /// </summary>
    [STAThread]
    static void Main()
    {}

    /// <summary>
    /// Applies the id variable carried over from a migrated older task state.
    /// </summary>
    protected override void OnXmlStateChanged(EventArgs e)
    {
      base.OnXmlStateChanged(e);
      
      PropertyString idVariableString = null;
      // The migration property exists only after ProcessPre3TaskStateXML met m_str_var_id. It
      // stays in State after the name is applied here.
      if (State.Properties.Contains("Properties_IdVariable_Migration"))
      {
        idVariableString = GetPropertyString("Properties_IdVariable_Migration");

        // get the id variable to the right value
        string valueString = idVariableString.Value;
        PropertyOptionList idVariable = GetPropertyOptionList("Properties_IdVariable");
        // A negative index means no option has that name, for example a variable missing from the
        // active data. In that case the ID selection is left unchanged.
        int index = idVariable.Options.FindIndexOfName(valueString);
        if(index >= 0)
          idVariable.Value = idVariable.Options[index];

      }
    }

    //*****************************************************************
    //  The biplot macro extracts the component number from the
    //	variable name, so it needs the position that follows the
    //	prefix.
    //*****************************************************************
    private string GetPrefixLength()
    {
      PropertyString prefix = GetPropertyString("Properties_PrefixString");
      string prefixStr = (String)prefix.ValueAsString;
      // %substr positions start at 1, so the component number starts one past the prefix. With
      // prefix Prin (4 characters) this returns "5", and %substr(Prin12,5) gives 12.
      int retVal = prefixStr.Length + 1;
      return retVal.ToString();
    }
	}
}
