/*
 * Converts a saved task-state XML document from an older layout into this task's current state,
 * then returns the resulting state XML through the out parameter. It reads the XML in two passes
 * over the root's children. The first pass only finds the server name. The second pass dispatches
 * on each element name and writes roles, properties, titles and custom code into State. Time-ID
 * settings spread across several "base" children are held as node references and applied together
 * when "m_listIdVars" is reached. Each top-level node is migrated inside its own try block, so a
 * failure is reported in a message box and the loop moves on to the next node.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    /// <summary>
    /// Model class for Time Series Forecasting task for the Enterprise Guide GARRETRA ETS software release.
    /// </summary>
    public partial class ARIMAForecastingModel : TaskModel
    {
        /// <summary>
        /// Migrates task state XML saved by releases before 3 into the current task state.
        /// </summary>
        public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
        {
            // Both calls run before the XML is parsed, so they come before any role or property is
            // written from the old document.
            EnablePre3TaskMigration();
            Connect(null);

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the document
            // refers to.
            xmlDoc.XmlResolver = null;
            // A malformed document throws here, outside any try block, so the exception reaches
            // the caller and no state is changed.
            xmlDoc.LoadXml(XMLPre3);
            // Stays empty if neither the root nor "base" has an m_strDMServer child; that empty
            // value is then passed to every output data set name.
            string serverName = string.Empty;
            // First pass over the top-level children and the children of "base" only collects the
            // server name, which the output data set names in the second pass depend on; this keeps
            // migration independent of where m_strDMServer sits in the file.
            foreach (XmlNode node in xmlDoc.FirstChild.ChildNodes)
            {
                // If the name appears both at top level and inside "base", the one that comes
                // later in document order wins, because each match overwrites serverName.
                switch (node.Name)
                {
                    case "m_strDMServer":
                        // The value is always read from the element's "Value" attribute, which is
                        // the layout used by every scalar setting in the old format.
                        serverName = node.Attributes.GetNamedItem("Value").Value;
                        break;
                    case "base":
                        foreach (XmlNode baseNode in node.ChildNodes)
                        {
                            if (baseNode.Name == "m_strDMServer")
                                serverName = baseNode.Attributes.GetNamedItem("Value").Value;
                        }
                        break;
                }
            }
            // These keep references to "base" children whose values are applied only while
            // handling "m_listIdVars"; they hold nodes only if "base" appears earlier in the
            // document than "m_listIdVars".
            XmlNode createIdMethodNode = null;
            XmlNode intervalNode = null;
            XmlNode createIdDateNode = null;
            XmlNode createIdTimeNode = null;
            XmlNode createIdPartsNode = null;
            XmlNode periodicNode = null;
            XmlNode yearVarNode = null;
            XmlNode monthVarNode = null;
            XmlNode dayVarNode = null;
            // Second pass: every top-level child is matched by element name, and a name with no
            // case is skipped without effect.
            foreach (XmlNode node in xmlDoc.FirstChild.ChildNodes)
            {
                // The try wraps one whole top-level node, so an exception inside "base" skips
                // every remaining child of "base", while later top-level nodes are still
                // processed.
                try
                {
                    switch (node.Name)
                    {
                        // XML comments are child nodes named "#comment" and carry no settings.
                        case "#comment":
                            break;
                        case "base":
                            foreach (XmlNode baseNode in node.ChildNodes)
                            {
                                // Cases with only a break carry nothing into the new state, and
                                // names with no case are skipped the same way. Only the cases that
                                // call a helper or store a node affect the result.
                                switch (baseNode.Name)
                                {
                                    case "#comment":
                                        break;
                                    case "strFriendlyName":
                                        break;
                                    case "m_listVARVars":
                                        // The old analysis-variable list is placed in the
                                        // "RoleTIMESERIES" role.
                                        XmlNodeToVarRole(baseNode, "RoleTIMESERIES");
                                        break;
                                    case "m_listByVars":
                                        // The old by-variable list is placed in the "RoleBY" role.
                                        XmlNodeToByRole(baseNode, "RoleBY");
                                        break;
                                    case "m_strDMServer":
                                        break;
                                    case "m_strDMProviderSource":
                                        break;
                                    case "m_strDMTableName":
                                        break;
                                    case "m_strDMCommand":
                                        break;
                                    case "m_listClassVars":
                                        break;
                                    case "m_strFreqVar":
                                        break;
                                    case "m_strWeightVar":
                                        break;
                                    case "m_strIDVar":
                                        break;
                                    case "m_listOutputVars":
                                        break;
                                    case "m_fOutputDatasetIsFile":
                                        break;
                                    case "m_fOutputDatasetCreate":
                                        break;
                                    case "m_listOutputDatasets":
                                        break;
                                    case "m_listGARRETRATitles":
                                        break;
                                    case "m_listRTFTitles":
                                        break;
                                    case "m_iCurrentTabIndex":
                                        break;
                                    case "m_strPredOutTablePerm":
                                        break;
                                    case "m_strDataToPredict":
                                        break;
                                    case "m_arySections":
                                        // Each row pairs a legacy section id (column 0) with the
                                        // current title key (column 1), and XmlNodeToTitles uses
                                        // the table to route each saved section to its title.
                                        string[,] titleMap = new string[5, 2] {
                                    { "8746", "TitleAnalysis" },
                                    { "8749", "TitleActualsPlot" },
                                    { "8752", "TitleForecastsPlot" },
                                    { "8755", "TitleResidualsPlot" },
                                    { "8744", "Footnote" }
                                };
                                        XmlNodeToTitles(baseNode, titleMap);
                                        break;
                                    case "m_strDMActiveDataSource":
                                        break;
                                    case "m_mapTaskVarLabels":
                                        // Saved variable labels and formats are copied by
                                        // dedicated helpers so that they follow the variables
                                        // already assigned to roles.
                                        XmlNodeToTaskVarLabel(baseNode);
                                        break;
                                    case "m_mapTaskVarFormats":
                                        XmlNodeToTaskVarFormat(baseNode);
                                        break;
                                    case "m_mapCodeStatements":
                                        // Each child is one custom-code statement made of a
                                        // resource id and an array of code pieces.
                                        foreach (XmlNode statementNode in baseNode.ChildNodes)
                                        {
                                            // Reset for each statement. It is read when a piece's
                                            // m_strLabel is processed, so m_lResID must come
                                            // before m_aryCodePieces within the statement, or the
                                            // empty id falls to the default case and throws.
                                            string resId = String.Empty;
                                            foreach (XmlNode statementChild in statementNode.ChildNodes)
                                            {
                                                switch (statementChild.Name)
                                                {
                                                    case "m_lResID":
                                                        resId = statementChild.Attributes.GetNamedItem("Value").Value;
                                                        break;
                                                    case "m_lID":
                                                        break;
                                                    case "m_bEnabled":
                                                        break;
                                                    case "m_aryCodePieces":
                                                        // Assigned only in the two branches below and never
                                                        // read after the loop.
                                                        CustomCodePiece codePiece;
                                                        foreach (XmlNode pieceNode in statementChild.ChildNodes)
                                                        {
                                                            // Reset for each piece. The code is stored when the
                                                            // piece's m_strLabel is reached, so m_lstrCode must
                                                            // come before m_strLabel, or an empty string is
                                                            // stored.
                                                            string code = String.Empty;
                                                            foreach (XmlNode pieceChild in pieceNode.ChildNodes)
                                                            {
                                                                switch (pieceChild.Name)
                                                                {
                                                                    case "m_lstrCode":
                                                                        code = pieceChild.Attributes.GetNamedItem("Value").Value;
                                                                        break;
                                                                    case "m_strLabel":
                                                                        string beforeKey, inKey;
                                                                        // Each statement id maps to two custom-code keys:
                                                                        // one for code placed before the statement and one
                                                                        // for code inside it before its semicolon. For
                                                                        // example, a statement with id "9416" fills
                                                                        // "BeforeIdentifyStatement" and
                                                                        // "InIdentifyStatementBeforeSemicolon".
                                                                        switch (resId)
                                                                        {
                                                                            case "9415":
                                                                                beforeKey = "BeforeProcArima";
                                                                                inKey = "InProcArimaBeforeSemicolon";
                                                                                break;
                                                                            case "9416":
                                                                                beforeKey = "BeforeIdentifyStatement";
                                                                                inKey = "InIdentifyStatementBeforeSemicolon";
                                                                                break;
                                                                            case "9417":
                                                                                beforeKey = "BeforeEstimateStatement";
                                                                                inKey = "InEstimateStatementBeforeSemicolon";
                                                                                break;
                                                                            case "9418":
                                                                                beforeKey = "BeforeForecastStatement";
                                                                                inKey = "InForecastStatementBeforeSemicolon";
                                                                                break;
                                                                            case "9403":
                                                                                beforeKey = "BeforeProcGplotActuals";
                                                                                inKey = "InProcGplotActualsBeforeSemicolon";
                                                                                break;
                                                                            case "9404":
                                                                                beforeKey = "BeforePlotStatementActuals";
                                                                                inKey = "InPlotStatementActualsBeforeSemicolon";
                                                                                break;
                                                                            case "9405":
                                                                                beforeKey = "BeforeProcGplotForecast";
                                                                                inKey = "InProcGplotForecastBeforeSemicolon";
                                                                                break;
                                                                            case "9406":
                                                                                beforeKey = "BeforePlotStatementForecast";
                                                                                inKey = "InPlotStatementForecastBeforeSemicolon";
                                                                                break;
                                                                            case "9407":
                                                                                beforeKey = "BeforeProcGplotResiduals";
                                                                                inKey = "InProcGplotResidualsBeforeSemicolon";
                                                                                break;
                                                                            case "9408":
                                                                                beforeKey = "BeforePlotStatementResiduals";
                                                                                inKey = "InPlotStatementResidualsBeforeSemicolon";
                                                                                break;
                                                                            case "28035":
                                                                                beforeKey = "Framework_BeforeTaskHousekeepingCode";
                                                                                inKey = "Framework_AfterTaskCode";
                                                                                break;
                                                                            default:
                                                                                // This exception is caught by the per-node catch for
                                                                                // "base", so one unknown statement id stops
                                                                                // migration of every "base" child that follows it.
                                                                                throw new System.Exception(String.Concat("Unhandled custom code piece (ResID=", resId, ")"));
                                                                        }
                                                                        // The element name selects the slot: piece "_0" goes
                                                                        // to the before-key and piece "_1" to the in-key. A
                                                                        // piece with any other name is read, but its code is
                                                                        // not stored.
                                                                        if (pieceNode.Name == "m_aryCodePieces_0")
                                                                        {
                                                                            codePiece = State.CustomCode[beforeKey];
                                                                            codePiece.UserCode = code;
                                                                        }
                                                                        else if (pieceNode.Name == "m_aryCodePieces_1")
                                                                        {
                                                                            codePiece = State.CustomCode[inKey];
                                                                            codePiece.UserCode = code;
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
                                    case "m_lActiveStatementID":
                                        break;
                                    case "m_bTestParameterizedCode":
                                        break;
                                    case "m_bSaveParameterizedCode":
                                        break;
                                    case "m_bUseReplaceableValues":
                                        break;
                                    case "m_lShowLabels":
                                        break;
                                    case "m_lSortByNameAscending":
                                        break;
                                    case "m_bPlotForecasts":
                                        // Old boolean plot switches map one-to-one onto the
                                        // current Properties_* booleans through the helper, which
                                        // reads the node's Value attribute.
                                        XmlNodeValueToPropertyBool("Properties_ShowForecastDataPlot", baseNode);
                                        break;
                                    case "m_bPlotActuals":
                                        XmlNodeValueToPropertyBool("Properties_ShowActualValuesPlot", baseNode);
                                        break;
                                    case "m_bPlotResiduals":
                                        XmlNodeValueToPropertyBool("Properties_ShowResidualsPlot", baseNode);
                                        break;
                                    case "m_bPlot1Step":
                                        XmlNodeValueToPropertyBool("Properties_IncludeActualAndOneStep", baseNode);
                                        break;
                                    case "m_bPlotCL":
                                        XmlNodeValueToPropertyBool("Properties_ConfidenceLimitsOfForecasts", baseNode);
                                        break;
                                    case "m_bPlotCL1Step":
                                        XmlNodeValueToPropertyBool("Properties_ConfidenceLimitsOfPredictions", baseNode);
                                        break;
                                    case "m_strPlotIntervals":
                                        // The interval count is stored as an integer property even
                                        // though the old element name suggests a string value.
                                        XmlNodeValueToPropertyInt("Properties_IntervalsToShow", baseNode);
                                        break;
                                    case "m_bPlotLimitActuals":
                                        XmlNodeValueToPropertyBool("Properties_LimitActualDataShown", baseNode);
                                        break;
                                    case "m_bCreateNewIDVar":
                                        // Setting this first lets the time-ID handling in
                                        // "m_listIdVars" choose between an existing column and a
                                        // new time ID.
                                        XmlNodeValueToPropertyBool("Properties_CreateNewTimeID", baseNode);
                                        PropertyBool createNewTimeId = State.Properties.GetPropertyBool("Properties_CreateNewTimeID");
                                        // When no new time ID is requested, the name property is
                                        // cleared so that an earlier name is not left in the
                                        // state. The "m_listIdVars" branch sets it again only when
                                        // a new ID is requested.
                                        if (!createNewTimeId.Value)
                                        {
                                            PropertyString newTimeIdName = State.Properties.GetPropertyString("Properties_CreateNewTimeIDName");
                                            newTimeIdName.Value = string.Empty;
                                        }
                                        break;
                                    case "m_lCreateIDMethod":
                                        // Stored here and converted later, together with the other
                                        // time-ID nodes, once the time-ID variable's property
                                        // group exists.
                                        createIdMethodNode = baseNode;
                                        break;
                                    case "m_lInterval":
                                        intervalNode = baseNode;
                                        break;
                                    case "m_strIntervalValue":
                                        // An empty value is skipped, so
                                        // Properties_TimeUnitsPerInterval keeps its current value
                                        // instead of being parsed from an empty string.
                                        if (baseNode.Attributes.GetNamedItem("Value").Value != string.Empty)
                                            XmlNodeValueToPropertyInt("Properties_TimeUnitsPerInterval", baseNode);
                                        break;
                                    case "m_strNewIDFormat":
                                        break;
                                    case "m_tCreateIDDate":
                                        createIdDateNode = baseNode;
                                        break;
                                    case "m_tCreateIDTime":
                                        createIdTimeNode = baseNode;
                                        break;
                                    case "m_lCreateIDParts":
                                        createIdPartsNode = baseNode;
                                        break;
                                    case "m_bPeriodic":
                                        periodicNode = baseNode;
                                        break;
                                    case "m_strIdDateVar":
                                        break;
                                    case "m_strIdYearVar":
                                        yearVarNode = baseNode;
                                        break;
                                    case "m_strIdMonthVar":
                                        monthVarNode = baseNode;
                                        break;
                                    case "m_strIdDayVar":
                                        dayVarNode = baseNode;
                                        break;
                                    case "m_strIdHourVar":
                                        break;
                                    case "m_strIdMinuteVar":
                                        break;
                                    case "m_strIdSecondVar":
                                        break;
                                    case "m_strNewIDUserFormat":
                                        break;
                                    case "m_strNewIDUserLabel":
                                        break;
                                }
                            }
                            break;
                        case "m_listIdVars":
                            {
                                // Stays "" when an existing column is used as the time ID. It is
                                // set only in the new-ID branch, and because it is declared
                                // outside the loop, it keeps that value for later id variables.
                                string timeIdName = "";
                                Role timeIdRole = State.Roles["RoleTimeID"];
                                foreach (XmlNode idVarNode in node.ChildNodes)
                                {
                                    foreach (XmlNode idVarChild in idVarNode.ChildNodes)
                                    {
                                        // Only the m_strVarname child of each saved id variable is
                                        // used, and the other children are ignored.
                                        if (idVarChild.Name == "m_strVarname")
                                        {
                                            string varName = idVarChild.Attributes.GetNamedItem("Value").Value;
                                            // An empty name ends the scan of this id variable's
                                            // children, so none of the time-ID properties are
                                            // applied for it.
                                            if (varName == string.Empty)
                                                break;
                                            Variable column = ActiveData.Columns[varName];
                                            // This reads the value written while migrating
                                            // m_bCreateNewIDVar in "base". If "base" has not been
                                            // processed yet, the property's existing value decides
                                            // the branch.
                                            if (!State.Properties.GetPropertyBool("Properties_CreateNewTimeID").Value)
                                            {
                                                // With an existing column, the role gets the real
                                                // data column looked up by name in the active data.
                                                timeIdRole.Variables.Add(column);
                                            }
                                            else
                                            {
                                                // With a new time ID, the saved name becomes the
                                                // name of the new ID. The role gets the "NewTimeID"
                                                // task variable instead of a data column, and
                                                // PropPseudoVarTimeId marks that variable as a
                                                // pseudo variable.
                                                PropertyString newTimeIdNameProp = State.Properties.GetPropertyString("Properties_CreateNewTimeIDName");
                                                newTimeIdNameProp.Value = varName;
                                                Variable newTimeIdVar = State.Variables["NewTimeID"];
                                                timeIdRole.Variables.Add(newTimeIdVar);
                                                PropertyBool pseudoVarTimeId = State.Properties.GetPropertyBool("PropPseudoVarTimeId");
                                                pseudoVarTimeId.Value = true;
                                                timeIdName = varName;
                                            }
                                            // The role's per-variable properties are keyed by
                                            // variable name, and the first variable in the role is
                                            // the one whose groups receive every setting below.
                                            String timeIdVarName = ((TaskStateObject)timeIdRole.Variables[0]).Name;
                                            PropertyGroup timeIdProperties = timeIdRole.VariableProperties[timeIdVarName];
                                            PropertyGroup existingGroup = timeIdProperties.Properties.GetPropertyGroup("PropExistingGroup");
                                            PropertyGroup startingGroup = timeIdProperties.Properties.GetPropertyGroup("PropStartingGroup");
                                            PropertyString timeIdNameProp = timeIdProperties.Properties.GetPropertyString("PropTimeIDName");
                                            timeIdNameProp.Value = timeIdName;
                                            PropertyOptionList timeIdMethod = timeIdProperties.GetPropertyOptionList("PropTimeIDMethod");
                                            // A saved method of 1 selects EXISTING_DATE, while 0
                                            // and any other number select STARTING_DATE. A
                                            // non-numeric value throws FormatException, which the
                                            // per-node catch reports.
                                            switch (System.Convert.ToInt32(createIdMethodNode.Attributes.GetNamedItem("Value").Value))
                                            {
                                                case 1:
                                                    timeIdMethod.Value = timeIdMethod.Options["EXISTING_DATE"];
                                                    break;
                                                case 0:
                                                default:
                                                    timeIdMethod.Value = timeIdMethod.Options["STARTING_DATE"];
                                                    break;
                                            }
                                            // The old interval code sets two options together: the
                                            // task-level Properties_TimeInterval and the time-ID
                                            // group's PropTimeIDInterval. For example, code 2 sets
                                            // "_QTR" and "QUARTERLY".
                                            PropertyOptionList timeInterval = GetPropertyOptionList("Properties_TimeInterval");
                                            PropertyOptionList timeIdInterval = startingGroup.GetPropertyOptionList("PropTimeIDInterval");
                                            switch (System.Convert.ToInt32(intervalNode.Attributes.GetNamedItem("Value").Value))
                                            {
                                                case 0:
                                                    timeInterval.Value = timeInterval.Options["_YEAR"];
                                                    timeIdInterval.Value = timeIdInterval.Options["YEARLY"];
                                                    break;
                                                case 1:
                                                    timeInterval.Value = timeInterval.Options["_SEMIYEAR"];
                                                    timeIdInterval.Value = timeIdInterval.Options["SEMIANNUAL"];
                                                    break;
                                                case 2:
                                                    timeInterval.Value = timeInterval.Options["_QTR"];
                                                    timeIdInterval.Value = timeIdInterval.Options["QUARTERLY"];
                                                    break;
                                                case 4:
                                                    timeInterval.Value = timeInterval.Options["_SEMIMONTH"];
                                                    timeIdInterval.Value = timeIdInterval.Options["1_AND_16"];
                                                    break;
                                                case 5:
                                                    timeInterval.Value = timeInterval.Options["_TENDAY"];
                                                    timeIdInterval.Value = timeIdInterval.Options["1_11_AND_21"];
                                                    break;
                                                case 6:
                                                    timeInterval.Value = timeInterval.Options["_WEEK"];
                                                    timeIdInterval.Value = timeIdInterval.Options["WEEKLY"];
                                                    break;
                                                case 7:
                                                    timeInterval.Value = timeInterval.Options["_WEEKDAY"];
                                                    timeIdInterval.Value = timeIdInterval.Options["DAILY_NOWEEKEND"];
                                                    break;
                                                case 8:
                                                    timeInterval.Value = timeInterval.Options["_DAY"];
                                                    timeIdInterval.Value = timeIdInterval.Options["DAILY"];
                                                    break;
                                                case 9:
                                                    timeInterval.Value = timeInterval.Options["_HOUR"];
                                                    timeIdInterval.Value = timeIdInterval.Options["HOURLY"];
                                                    break;
                                                case 10:
                                                    timeInterval.Value = timeInterval.Options["_MINUTE"];
                                                    timeIdInterval.Value = timeIdInterval.Options["MINUTE"];
                                                    break;
                                                case 11:
                                                    timeInterval.Value = timeInterval.Options["_SECOND"];
                                                    timeIdInterval.Value = timeIdInterval.Options["SECOND"];
                                                    break;
                                                case 12:
                                                    timeInterval.Value = timeInterval.Options["_NUMUNITS"];
                                                    timeIdInterval.Value = timeIdInterval.Options["NUM_UNITS"];
                                                    break;
                                                // Code 3 and every unlisted code fall back to
                                                // monthly.
                                                case 3:
                                                default:
                                                    timeInterval.Value = timeInterval.Options["_MONTH"];
                                                    timeIdInterval.Value = timeIdInterval.Options["MONTHLY"];
                                                    break;
                                            }
                                            // The saved start date and start time go into the
                                            // starting group that is used when a time ID is
                                            // generated from a start value.
                                            XmlNodeValueToPropertyDateTime(startingGroup, "PropTimeIDDate", createIdDateNode);
                                            XmlNodeValueToPropertyDateTime(startingGroup, "PropTimeIDTime", createIdTimeNode);
                                            // The date-parts option lives in the existing-date
                                            // group. Codes 1, 3 and 5 select Y, YQ and YM, while
                                            // 13 and any other code select YMD.
                                            PropertyOptionList dateParts = existingGroup.GetPropertyOptionList("PropTimeIDDateParts");
                                            switch (System.Convert.ToInt32(createIdPartsNode.Attributes.GetNamedItem("Value").Value))
                                            {
                                                case 1:
                                                    dateParts.Value = dateParts.Options["Y"];
                                                    break;
                                                case 3:
                                                    dateParts.Value = dateParts.Options["YQ"];
                                                    break;
                                                case 5:
                                                    dateParts.Value = dateParts.Options["YM"];
                                                    break;
                                                case 13:
                                                default:
                                                    dateParts.Value = dateParts.Options["YMD"];
                                                    break;
                                            }
                                            // The periodic flag also belongs to the existing-date
                                            // group, so the group-scoped overload of the bool
                                            // helper is used.
                                            XmlNodeValueToPropertyBool(existingGroup, "PropPeriodic", periodicNode);
                                            // Each non-empty year, month or day column name is
                                            // added to its own part role, and empty names leave
                                            // that role unchanged.
                                            string partVarName = yearVarNode.Attributes.GetNamedItem("Value").Value;
                                            if (partVarName != string.Empty)
                                                State.Roles["RoleTimeID_Year"].Variables.Add(ActiveData.Columns[partVarName]);
                                            partVarName = monthVarNode.Attributes.GetNamedItem("Value").Value;
                                            if (partVarName != string.Empty)
                                                State.Roles["RoleTimeID_Month"].Variables.Add(ActiveData.Columns[partVarName]);
                                            partVarName = dayVarNode.Attributes.GetNamedItem("Value").Value;
                                            if (partVarName != string.Empty)
                                                State.Roles["RoleTimeID_Day"].Variables.Add(ActiveData.Columns[partVarName]);
                                        }
                                    }
                                }
                                break;
                            }
                        case "m_lStage2SubTab":
                            break;
                        case "m_lMethod":
                            // Codes "0", "1" and "2" select _ML, _ULS and _CLS. Any other value
                            // also selects _CLS.
                            PropertyOptionList estimationMethod = State.Properties["Properties_EstimationMethod"] as PropertyOptionList;
                            switch (node.Attributes.GetNamedItem("Value").Value)
                            {
                                case "0":
                                    estimationMethod.Value = estimationMethod.Options["_ML"];
                                    break;
                                case "1":
                                    estimationMethod.Value = estimationMethod.Options["_ULS"];
                                    break;
                                case "2":
                                    estimationMethod.Value = estimationMethod.Options["_CLS"];
                                    break;
                                default:
                                    estimationMethod.Value = estimationMethod.Options["_CLS"];
                                    break;
                            }
                            break;
                        case "m_strMaxIter":
                            XmlNodeValueToPropertyInt("Properties_MaxIterations", node);
                            break;
                        case "m_bShowIdentification":
                            // The old element stored "show" while the new property stores
                            // "suppress", so the attribute is inverted in place before conversion.
                            // "0" becomes "1", and any other value becomes "0". For example, a
                            // saved show flag of "1" yields suppress = false.
                            node.Attributes.GetNamedItem("Value").Value = node.Attributes.GetNamedItem("Value").Value == "0" ? "1" : "0";
                            XmlNodeValueToPropertyBool("Properties_SuppressID", node);
                            break;
                        case "m_bShowEstimates":
                            node.Attributes.GetNamedItem("Value").Value = node.Attributes.GetNamedItem("Value").Value == "0" ? "1" : "0";
                            XmlNodeValueToPropertyBool("Properties_SuppressDisplayedEstimationOutput", node);
                            break;
                        case "m_bShowForecasts":
                            node.Attributes.GetNamedItem("Value").Value = node.Attributes.GetNamedItem("Value").Value == "0" ? "1" : "0";
                            XmlNodeValueToPropertyBool("Properties_SuppressDisplayedForecastingOutput", node);
                            break;
                        case "m_bPlotAutocorr":
                            XmlNodeValueToPropertyBool("Properties_PlotAutocorrelations", node);
                            break;
                        case "m_bNoInt":
                            XmlNodeValueToPropertyBool("Properties_DropMeanTerm", node);
                            break;
                        case "m_strLead":
                            XmlNodeValueToPropertyInt("Properties_ForecastIntervals", node);
                            break;
                        case "m_iStationarityTest":
                            PropertyOptionList stationarityTests = State.Properties["Properties_StationarityTests"] as PropertyOptionList;
                            // Codes "0" to "3" select None, Dickey-Fuller, Phillips-Perron and
                            // Random Walk, and any other value falls back to None.
                            switch (node.Attributes.GetNamedItem("Value").Value)
                            {
                                case "0":
                                    stationarityTests.Value = stationarityTests.Options["_None"];
                                    break;
                                case "1":
                                    stationarityTests.Value = stationarityTests.Options["_DickeyFuller"];
                                    break;
                                case "2":
                                    stationarityTests.Value = stationarityTests.Options["_PhillipsPerron"];
                                    break;
                                case "3":
                                    stationarityTests.Value = stationarityTests.Options["_RandomWalk"];
                                    break;
                                default:
                                    stationarityTests.Value = stationarityTests.Options["_None"];
                                    break;
                            }
                            break;
                        case "m_strDFLag":
                            XmlNodeValueToPropertyInt("Properties_SeasonalLag", node);
                            break;
                        case "m_strAROrders":
                            PropertyUserItemList arOrders = State.Properties.GetPropertyUserItemList("Properties_AutoregressiveOrders");
                            // The list is cleared and the whole saved string is added as a single
                            // item, without being split.
                            arOrders.Items.Clear();
                            arOrders.Items.Add(node.Attributes.GetNamedItem("Value").Value);
                            break;
                        case "m_strPLags":
                            // The saved value is a run of parenthesized factors, and each factor's
                            // inner text becomes one list item.
                            String pLags = node.Attributes.GetNamedItem("Value").Value;
                            PropertyUserItemList arFactors = State.Properties.GetPropertyUserItemList("Properties_ARFactors");
                            arFactors.Items.Clear();
                            while (pLags != String.Empty)
                            {
                                int openPos, span;
                                // The loop stops when there is no '(' left, or when the first ')'
                                // comes before the first '('.
                                if ((openPos = pLags.IndexOf('(')) == -1 || (span = pLags.IndexOf(')') - openPos) < 0)
                                    break;
                                // span is the distance from '(' to ')', so span - 1 characters are
                                // taken. Tracing "(1,2)(12)": openPos 0, ')' at 4, span 4, factor
                                // "1,2". The remainder starts at index 5, which gives "(12)". That
                                // yields factor "12", and then 0+3+1 = 4 reaches the length and
                                // the loop ends.
                                string factor = pLags.Substring(openPos + 1, span - 1);
                                arFactors.Items.Add(factor);
                                // This stops when the closing parenthesis was the last character.
                                // Otherwise the rest of the string after it is parsed next, and
                                // any text between factors is skipped by the next IndexOf.
                                if (openPos + span + 1 >= pLags.Length)
                                    break;
                                pLags = pLags.Substring(openPos + span + 1);
                            }
                            break;
                        case "m_strQLags":
                            // Parsed exactly like the AR factors above, but into the MA factor
                            // list. For example, "(1)(12)" yields the two items "1" and "12".
                            String qLags = node.Attributes.GetNamedItem("Value").Value;
                            PropertyUserItemList maFactors = State.Properties.GetPropertyUserItemList("Properties_MAFactors");
                            maFactors.Items.Clear();
                            while (qLags != String.Empty)
                            {
                                int openPos, span;
                                if ((openPos = qLags.IndexOf('(')) == -1 || (span = qLags.IndexOf(')') - openPos) < 0)
                                    break;
                                string factor = qLags.Substring(openPos + 1, span - 1);
                                maFactors.Items.Add(factor);
                                if (openPos + span + 1 >= qLags.Length)
                                    break;
                                qLags = qLags.Substring(openPos + span + 1);
                            }
                            break;
                        case "m_bVarHasLags":
                            XmlNodeValueToPropertyBool("Properties_PerformDifference", node);
                            break;
                        case "m_strVarLags":
                            PropertyUserItemList differencingLags = State.Properties.GetPropertyUserItemList("Properties_DifferencingLags");
                            differencingLags.Items.Clear();
                            // As with the AR orders, the whole saved string becomes a single item.
                            differencingLags.Items.Add(node.Attributes.GetNamedItem("Value").Value);
                            break;
                        case "m_lStages":
                            // Parsed with the invariant culture. Stage count 0 turns both steps
                            // off, 1 enables estimation only, 2 enables both, and any higher value
                            // enables estimation only, because the forecast check is == 2.
                            int stages = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, CultureInfo.InvariantCulture.NumberFormat);
                            GetPropertyBool("Properties_PerformEstimationStep").Value = stages >= 1;
                            GetPropertyBool("Properties_PerformForecastStep").Value = stages == 2;
                            break;
                        case "m_strAlpha":
                            PropertyConfidenceLevel confidenceLevel = State.Properties["Properties_ConfidenceLevel"] as PropertyConfidenceLevel;
                            // The old value is a significance level, converted to a confidence
                            // percentage. For example, "0.05" gives 100 - 5 = 95. The invariant
                            // culture makes '.' the decimal separator whatever the user's locale
                            // is.
                            double alpha = Convert.ToDouble(node.Attributes.GetNamedItem("Value").Value, CultureInfo.InvariantCulture.NumberFormat);
                            confidenceLevel.SetPercentValue(100.0 - (alpha * 100.0));
                            break;
                        case "m_strNLag":
                            XmlNodeValueToPropertyInt("Properties_NumLags", node);
                            break;
                        case "m_bDSCreateOUTCOV":
                            XmlNodeValueToPropertyBool("Properties_SaveCorrelations", node);
                            break;
                        case "m_bDSCreateOUT":
                            XmlNodeValueToPropertyBool("Properties_SaveForecasts", node);
                            break;
                        case "m_bDSCreateOUTDIAG":
                            XmlNodeValueToPropertyBool("Properties_SaveDiagnosticStatistics", node);
                            break;
                        case "m_bDSCreateOUTEST":
                            XmlNodeValueToPropertyBool("Properties_SaveParameterEstimates", node);
                            break;
                        case "m_bDSCreateOUTMODEL":
                            XmlNodeValueToPropertyBool("Properties_SaveModelEstimates", node);
                            break;
                        case "m_strDSNameOUTCOV":
                            // The server name found in the first pass is passed to the helper for
                            // each output data set, which is why that pass runs before this one.
                            XmlNodeValueToOutputDataSetName("OutCorrelations", node, serverName);
                            break;
                        case "m_strDSNameOUT":
                            XmlNodeValueToOutputDataSetName("OutForecasts", node, serverName);
                            break;
                        case "m_strDSNameOUTDIAG":
                            XmlNodeValueToOutputDataSetName("OutDiagnosticStatistics", node, serverName);
                            break;
                        case "m_strDSNameOUTEST":
                            XmlNodeValueToOutputDataSetName("OutParameterEstimates", node, serverName);
                            break;
                        case "m_strDSNameOUTMODEL":
                            XmlNodeValueToOutputDataSetName("OutModelEstimates", node, serverName);
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    // The message names the failing top-level element and includes the exception
                    // text and stack trace. After the user dismisses the box, the loop continues
                    // with the next node.
                    String s = "Task Migration";
                    String msg = String.Format("The task failed to migrate {0}\r\r{1}\r{2}", node.Name, ex.Message, ex.StackTrace);
                    EGMessageBox.Show(msg, s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Assigned only after both passes, so the returned XML is read once every migrated
            // value has been written.
            XML3 = XmlState;
        }
    }
}
