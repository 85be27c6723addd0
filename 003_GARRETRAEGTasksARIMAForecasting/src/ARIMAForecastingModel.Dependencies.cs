/*
 * Builds the text templates that generate the PROC ARIMA ESTIMATE/FORECAST statements and the PROC
 * GPLOT plot steps, and registers them with the task state. Each PropertyCodeFragment holds
 * numbered pieces. Each piece has a format string whose {n} slots are filled from task properties,
 * custom-code hooks, titles, roles or model methods named by string. Pieces and whole fragments
 * can carry condition expressions over properties and role counts. The common plot fragment sets
 * the REFDATE and STARTDATE macro variables that the forecast and residual plot fragments later
 * reference. All of this must be added before the base DefineStateObjectDependencies call at the
 * end.
 */
using System;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    public partial class ARIMAForecastingModel : TaskModel
    {
        #region Task Model Generated Code
        /// <summary>
        /// Adds one PropertyCodeFragment to State.Properties for each generated section, then calls
        /// the base implementation last so that it runs after every fragment is registered.
        /// </summary>
        public override void DefineStateObjectDependencies()
        {
            #region Pre State Object Definition Generated Code
            // Short aliases for the state collections used below; Property and property refer to
            // the same collection.
            PropertyCollection Property = this.State.Properties;
            PropertyCollection property = Property;
            OutputDataCollection OutputData = this.State.OutputData;
            CustomCodeCollection customHook = this.State.CustomCode;
            #endregion Pre State Object Definition Generated Code

            // BEGIN CUSTOM CODE DEFINE STATE OBJ DEPENDENCIES
            
            PropertyCodeFragment propTimeIDVarFrag = new PropertyCodeFragment("Properties_TimeIDVarFrag", this);
            // Emits an "ID var;" line, with the variable name supplied at generation time by the
            // model method GetTimeIdVar.
            propTimeIDVarFrag.Fragments[0].Code = "\tID {0}; \r\n";
            propTimeIDVarFrag.Fragments[0].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            // This fragment is dropped when CreateNewTimeID is set, so the ID line only appears
            // for an existing time variable.
            propTimeIDVarFrag.Condition.SetExpression("!pBool:Properties_CreateNewTimeID", this);
            this.State.Properties.Add(propTimeIDVarFrag);

            //Identify the Properties that will go into the STATIONARITY option of the PROC ARIMA call
            PropertyCodeFragment STATIONARITYFrag = new PropertyCodeFragment("Properties_StationarityTestsFrag", this);
            // There are three alternative STATIONARITY options, each emitted only when its entry
            // is chosen in the StationarityTests option list. With orders "2" and seasonal lag
            // "12", a Dickey-Fuller choice yields "STATIONARITY=(ADF=2 12)".
            STATIONARITYFrag.Fragments[0].Code = "\t\tSTATIONARITY=(PP={0}) \r\n";
            // The Phillips-Perron and random-walk options also take their value from the
            // AutoregressiveOrders property.
            STATIONARITYFrag.Fragments[0].Parameters[0] = new Parameter(property["Properties_AutoregressiveOrders"], "GARRETRACode");
            STATIONARITYFrag.Fragments[0].Condition.SetExpression("pOpList:Properties_StationarityTests._PhillipsPerron", this);
            STATIONARITYFrag.Fragments[1].Code = "\t\tSTATIONARITY=(RW={0}) \r\n";
            STATIONARITYFrag.Fragments[1].Parameters[0] = new Parameter(property["Properties_AutoregressiveOrders"], "GARRETRACode");
            STATIONARITYFrag.Fragments[1].Condition.SetExpression("pOpList:Properties_StationarityTests._RandomWalk", this);
            STATIONARITYFrag.Fragments[2].Code = "\t\tSTATIONARITY=(ADF={0} {1}) \r\n";
            STATIONARITYFrag.Fragments[2].Parameters[0] = new Parameter(property["Properties_AutoregressiveOrders"], "GARRETRACode");
            // Only the Dickey-Fuller form takes a second value, the SeasonalLag property.
            STATIONARITYFrag.Fragments[2].Parameters[1] = new Parameter(property["Properties_SeasonalLag"], "GARRETRACode");
            STATIONARITYFrag.Fragments[2].Condition.SetExpression("pOpList:Properties_StationarityTests._DickeyFuller", this);
            this.State.Properties.Add(STATIONARITYFrag);

            //Now take the properties and mix with custom code to determine what goes into the ESTIMATE statement
            PropertyCodeFragment estimationFrag = new PropertyCodeFragment("Properties_EstimationFrag", this);
            // Builds the sequence: BeforeEstimateStatement hook code, then "ESTIMATE", then the
            // InEstimateStatementBeforeSemicolon hook, then a line holding the semicolon. This
            // lets user code wrap or extend the statement.
            estimationFrag.Fragments[0].Code = "{0}" + "\tESTIMATE " + "\r\n";
            estimationFrag.Fragments[0].Parameters[0] = new Parameter(customHook["BeforeEstimateStatement"], "Code");
            estimationFrag.Fragments[1].Code = "{0}" + "\t\t; " + "\r\n";
            estimationFrag.Fragments[1].Parameters[0] = new Parameter(customHook["InEstimateStatementBeforeSemicolon"], "Code");
            // The whole ESTIMATE section is emitted only when PerformEstimationStep is on.
            estimationFrag.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
            this.State.Properties.Add(estimationFrag);

            //Now take the properties and mix with custom code to determine what goes into the FORECAST statement
            PropertyCodeFragment forecastingFrag = new PropertyCodeFragment("Properties_ForecastingFrag", this);
            // Starts the FORECAST statement on a fresh line, preceded by any
            // BeforeForecastStatement hook code.
            forecastingFrag.Fragments[0].Code = "\r\n" + "{0}" + "\tFORECAST " + "\r\n";
            forecastingFrag.Fragments[0].Parameters[0] = new Parameter(customHook["BeforeForecastStatement"], "Code");
            forecastingFrag.Fragments[1].Code = "\t\t; " + "\r\n";
            forecastingFrag.Fragments[2].Code = "\t" + "{0}";
            // Emits the TimeInterval property text when there is no time ID role variable, or the
            // variable is not a PseudoVariable. It also does so when the variable is a pseudo
            // variable built from an existing date that is not periodic.
            forecastingFrag.Fragments[2].Parameters[0] = new Parameter(property["Properties_TimeInterval"], "GARRETRACode");
            forecastingFrag.Fragments[2].Condition.SetExpression(
                "(roleCount:RoleTimeID=0) " +
                        "|(roleCount:RoleTimeID>0 & !(role:RoleTimeID.var(0).classIs(PseudoVariable)))" +
                        "| " +
                        "((roleCount:RoleTimeID>0)" +
                        "&(role:RoleTimeID.var(0).classIs(PseudoVariable))" +
                        " & " +
                        "(role:RoleTimeID.properties.all(pGroup:PropExistingGroup.pBool:PropPeriodic=false))" +
                        " & " +
                        "(role:RoleTimeID.properties.all(pOpList:PropTimeIDMethod.EXISTING_DATE))" +
                   ")", this);
            // The ID= clause is unconditional within this fragment and names the variable returned
            // by GetTimeIdVar.
            forecastingFrag.Fragments[3].Code = "\t\t" + "ID=" + "{0}" + "\r\n";
            forecastingFrag.Fragments[3].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            forecastingFrag.Fragments[4].Code = "\t\t" + "{0}" + "\r\n";
            forecastingFrag.Fragments[4].Parameters[0] = new Parameter(this, "GetExistingTimeInterval");
            // This condition is the periodic counterpart of the one on fragment 2. For a pseudo
            // time ID built from an existing date, PropPeriodic=false selects fragment 2 and
            // PropPeriodic=true selects this one, so at most one of them applies.
            forecastingFrag.Fragments[4].Condition.SetExpression("" +
                "roleCount:RoleTimeID>0" +
                " & role:RoleTimeID.var(0).classIs(PseudoVariable)" +
                " & " +
                "role:RoleTimeID.properties.all(pGroup:PropExistingGroup.pBool:PropPeriodic=true)" +
                " & " +
                "role:RoleTimeID.properties.all(pOpList:PropTimeIDMethod.EXISTING_DATE)"
                , this);
            // Emits INTERVAL= from GetStartingTimeInterval when the pseudo time ID is generated
            // from a starting date.
            forecastingFrag.Fragments[5].Code = "\t\t" + "INTERVAL=" + "{0}" + "\r\n";
            forecastingFrag.Fragments[5].Parameters[0] = new Parameter(this, "GetStartingTimeInterval");
            // The NUM_UNITS interval choice is excluded here, so no INTERVAL= clause is written
            // for it.
            forecastingFrag.Fragments[5].Condition.SetExpression("" +
                "roleCount:RoleTimeID>0" +
                " & role:RoleTimeID.var(0).classIs(PseudoVariable)" +
                " & " +
                "role:RoleTimeID.properties.all(pOpList:PropTimeIDMethod.STARTING_DATE)" +
                " & " +
                "(role:RoleTimeID.properties.none(pGroup:PropStartingGroup.pOpList:PropTimeIDInterval.NUM_UNITS))"
                , this);
            // The whole FORECAST section is emitted only when PerformForecastStep is on.
            forecastingFrag.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
            this.State.Properties.Add(forecastingFrag);


            //Forecast and residuals plots have their own fragments, to allow end users to disable them as they wish
            PropertyCodeFragment commonPlotFrag = new PropertyCodeFragment("Properties_CommonPlotFrag", this);
            // Closes the preceding step, clears titles and footnotes, and opens the input data set
            // in a DATA _NULL_ step to count its observations. The pieces are written to join in
            // index order: fragment 0 ends at "PLOTSTART = ", so its value comes from fragment 1
            // or falls straight to fragment 2's "1;".
            commonPlotFrag.Fragments[0].Code = "RUN; TITLE; FOOTNOTE; \r\nDATA _NULL_; \r\n\tDSID = OPEN(\"{0}\"); \r\n" + "\r\n" + "\tNUMOBS = ATTRN(DSID, 'nobs'); \r\n" + "\tPLOTSTART = ";
            commonPlotFrag.Fragments[0].Parameters[0] = new Parameter(this.CurrentInputData, "GARRETRACode");
            // With LimitActualDataShown on and IntervalsToShow 24, 100 observations give PLOTSTART
            // = 76. With 10 observations the result is -14, which the IF resets to 1. With the
            // option off, this piece is skipped and PLOTSTART is simply 1.
            commonPlotFrag.Fragments[1].Code = "NUMOBS - {0}; \r\n" + "\tIF PLOTSTART < 1 THEN PLOTSTART = ";
            commonPlotFrag.Fragments[1].Parameters[0] = new Parameter(property["Properties_IntervalsToShow"], "GARRETRACode");
            commonPlotFrag.Fragments[1].Condition.SetExpression("pBool:Properties_LimitActualDataShown", this);
            // Opens a quoted variable name that fragment 3 or 4 fills in and fragment 5 closes.
            commonPlotFrag.Fragments[2].Code = "1; \r\n" + "\r\n" + "\tDATEVAR = VARNUM(DSID, \"";
            commonPlotFrag.Fragments[3].Code = "{0}";
            // Fragments 3 and 4 have opposite conditions on CreateNewTimeID, so exactly one
            // supplies the date variable name. It comes from GetTimeIdVar for a new ID and
            // GetTimeIDNoValidityCheck otherwise.
            commonPlotFrag.Fragments[3].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            commonPlotFrag.Fragments[3].Condition.SetExpression("pBool:Properties_CreateNewTimeID", this);
            commonPlotFrag.Fragments[4].Code = "{0}";
            commonPlotFrag.Fragments[4].Parameters[0] = new Parameter(this, "GetTimeIDNoValidityCheck");
            commonPlotFrag.Fragments[4].Condition.SetExpression("!pBool:Properties_CreateNewTimeID", this);
            // Reads the date at PLOTSTART and at the last observation. The step stores them as the
            // macro variables STARTDATE and REFDATE, used by the WHERE and HREF code in the plot
            // fragments below, then writes the footnote and sizes charts from the
            // _EGCHARTWIDTH/_EGCHARTHEIGHT macros.
            commonPlotFrag.Fragments[5].Code = "\"); \r\n" + "\r\n" + "\tSYSRC = FETCHOBS(DSID, PLOTSTART);\r\n" + "\tSTARTVAL = GETVARN(DSID, DATEVAR);\r\n" + "\r\n" + "\tSYSRC = FETCHOBS(DSID, NUMOBS);\r\n" + "\tREFVAL = GETVARN(DSID, DATEVAR);\r\n" + "\tRC = CLOSE(DSID); \r\n" + "\r\n" + "\tCALL SYMPUT('REFDATE', REFVAL); \r\n" + "\tCALL SYMPUT('STARTDATE', STARTVAL); \r\n" + "RUN; \r\n" + "{0}" + " \r\n" + "GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT; \r\n" + "\r\n";
            commonPlotFrag.Fragments[5].Parameters[0] = new Parameter(this.State.Titles["Footnote"], "GARRETRACode");
            // Runs only with no BY variables and at least one plot requested. The later pieces
            // that reference REFDATE or STARTDATE are guarded by RoleBY = 0 in the same way.
            commonPlotFrag.Condition.SetExpression("" +
"( roleCount:RoleBY = 0 ) & " +
            "( pBool:Properties_ShowActualValuesPlot | " +
            "pBool:Properties_ShowForecastDataPlot | " +
            "pBool:Properties_ShowResidualsPlot )" 
            ,this);

            this.State.Properties.Add(commonPlotFrag);

            //This portion of the plot code is used to plot the actual data, both in the Compare Forecast Results plot and the Forecast Data Plot
            PropertyCodeFragment actualValuesPlotFrag = new PropertyCodeFragment("Properties_ActualValuesPlotFrag", this);
            // Writes the localized comment plus the actuals title, SYMBOL1 as a blue joined line,
            // and the BeforeProcGplotActuals hook. It then opens PROC GPLOT on the current input
            // data.
            actualValuesPlotFrag.Fragments[0].Code = TaskString("PropActualValuesPlotFrag.Comment1") + "{0} \r\n"
           + "SYMBOL1 I=JOIN V=NONE C=BLUE;  \r\n"
            + "GOPTIONS PUBLISH; \r\n"
            + "{1}"
            + "PROC GPLOT DATA = {2}";
            actualValuesPlotFrag.Fragments[0].Parameters[0] = new Parameter(this.State.Titles["TitleActualsPlot"], "GARRETRACode");
            actualValuesPlotFrag.Fragments[0].Parameters[1] = new Parameter(customHook["BeforeProcGplotActuals"], "Code");
            actualValuesPlotFrag.Fragments[0].Parameters[2] = new Parameter(this.CurrentInputData, "GARRETRACode");
            actualValuesPlotFrag.Fragments[1].Code = " NOCACHE";
            // NOCACHE is appended to the PROC GPLOT statement only when BY variables are assigned.
            actualValuesPlotFrag.Fragments[1].Condition.SetExpression("roleCount:RoleBY > 0 ",this);
            // Ends the PROC statement after its hook and inserts the before-PLOT hook. It then
            // starts "PLOT (series...) * " using every variable in the RoleTIMESERIES role.
            actualValuesPlotFrag.Fragments[2].Code = "{0}; \r\n"
            + "{1}"
            + "\tPLOT ({2}) * ";
            actualValuesPlotFrag.Fragments[2].Parameters[0] = new Parameter(customHook["InProcGplotActualsBeforeSemicolon"], "Code");
            actualValuesPlotFrag.Fragments[2].Parameters[1] = new Parameter(customHook["BeforePlotStatementActuals"], "Code");
            actualValuesPlotFrag.Fragments[2].Parameters[2] = new Parameter(this.State.Roles["RoleTIMESERIES"].Variables, "GetVars");
            actualValuesPlotFrag.Fragments[3].Code = "{0}";
            // Fragments 3 and 4 have opposite CreateNewTimeID conditions and both pass
            // GetTimeIdVar, so the horizontal variable is the same either way.
            actualValuesPlotFrag.Fragments[3].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            actualValuesPlotFrag.Fragments[3].Condition.SetExpression("pBool:Properties_CreateNewTimeID", this);
            actualValuesPlotFrag.Fragments[4].Code = "{0}";
            actualValuesPlotFrag.Fragments[4].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            actualValuesPlotFrag.Fragments[4].Condition.SetExpression("!pBool:Properties_CreateNewTimeID", this);
            // Completes "y * time = 1", which ties the series to SYMBOL1, then appends the in-PLOT
            // hook and the semicolon.
            actualValuesPlotFrag.Fragments[5].Code = " = 1 / \r\n"
            + "{0}" + ";\r\n";
            actualValuesPlotFrag.Fragments[5].Parameters[0] = new Parameter(customHook["InPlotStatementActualsBeforeSemicolon"], "Code");
            actualValuesPlotFrag.Fragments[6].Code = "\tFORMAT {0} {1}; \r\n";
            actualValuesPlotFrag.Fragments[6].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            actualValuesPlotFrag.Fragments[6].Parameters[1] = new Parameter(this, "GetTimeIdFormat");
            actualValuesPlotFrag.Fragments[7].Code = "{0}";
            // Emits the BY statement text from the RoleBY role, only when that role has variables.
            actualValuesPlotFrag.Fragments[7].Parameters[0] = new Parameter(
                this.State.Roles["RoleBY"],
                "GARRETRACode",
                this);
            actualValuesPlotFrag.Fragments[7].Condition.SetExpression("roleCount:RoleBY > 0 ",this);
            actualValuesPlotFrag.Fragments[8].Code = "{0}";
            // Adds label code from the roles, with pseudo-variable handling for the RoleTimeID
            // role.
            actualValuesPlotFrag.Fragments[8].Parameters[0] = new Parameter(
                this.State.Roles,
                "FormatLabelCodeWithPseudos",
                "RoleTimeID");
            // Ends the GPLOT step and resets TITLE3, SYMBOL and TITLE so the next plot does not
            // inherit them.
            actualValuesPlotFrag.Fragments[9].Code = 
           "RUN; \r\n"
            + "QUIT; \r\n"
            + "\r\n"
            + "TITLE3;  \r\n"
            + "SYMBOL; \r\n"
            + "TITLE; \r\n"
            + "\r\n";
            actualValuesPlotFrag.Condition.SetExpression("pBool:Properties_ShowActualValuesPlot", this);
            this.State.Properties.Add(actualValuesPlotFrag);

            //This portion of the plot code is used to plot the One-Step predictions and the U_L and L_L values
            PropertyCodeFragment forecastDataPlotFrag = new PropertyCodeFragment("Properties_ForecastDataPlotFrag", this);
            forecastDataPlotFrag.Condition.SetExpression("pBool:Properties_ShowForecastDataPlot", this);
            // Copies the input to the OutPlot data set and blanks the lower and upper limit
            // variables on rows dated at or before REFDATE. For a GetPercent value of 95, the
            // variables L95 and U95 keep values only in the forecast horizon.
            forecastDataPlotFrag.Fragments[0].Code = "DATA {0};\r\n\tSET {1};\r\n\tIF ({3} <= &REFDATE) THEN DO;\r\n\t\tL{2} = .;\r\n\t\tU{2} = .;\r\n\tEND;\r\n\tOUTPUT;\r\nRUN;\r\n";
            forecastDataPlotFrag.Fragments[0].Parameters[0] = new Parameter(this.State.OutputData["OutPlot"], "ShortName");
            forecastDataPlotFrag.Fragments[0].Parameters[1] = new Parameter(this.CurrentInputData, "GARRETRACode");
            forecastDataPlotFrag.Fragments[0].Parameters[2] = new Parameter(this, "GetPercent");
            forecastDataPlotFrag.Fragments[0].Parameters[3] = new Parameter(this, "GetTimeIdVar");
            // This DATA step is written only when actuals and one-step values are included,
            // forecast limits are shown, prediction limits are not, and there are no BY variables.
            forecastDataPlotFrag.Fragments[0].Condition.SetExpression("" +
                "pBool:Properties_IncludeActualAndOneStep" +
                " & pBool:Properties_ConfidenceLimitsOfForecasts & " +
                "!pBool:Properties_ConfidenceLimitsOfPredictions" +
                " & roleCount:RoleBY=0"
                , this);
            // Writes the localized comment and forecast title, then the BeforeProcGplotForecast
            // hook. It opens PROC GPLOT with NOCACHE, then writes its in-statement hook and the
            // before-PLOT hook.
            forecastDataPlotFrag.Fragments[1].Code = 
                 TaskString("PropForecastDataPlotFrag.Comment1") + "{0} \r\n"
                + "GOPTIONS PUBLISH; \r\n"
                + "{1}"
                + "PROC GPLOT DATA = {2} NOCACHE\r\n"
                + "{3};"
                + "{4}"
                ;
            forecastDataPlotFrag.Fragments[1].Parameters[0] = new Parameter(this.State.Titles["TitleForecastsPlot"], "GARRETRACode");
            forecastDataPlotFrag.Fragments[1].Parameters[1] = new Parameter( customHook["BeforeProcGplotForecast"], "Code");
            forecastDataPlotFrag.Fragments[1].Parameters[2] = new Parameter(this.CurrentInputData, "GARRETRACode");
            forecastDataPlotFrag.Fragments[1].Parameters[3] = new Parameter(customHook["InProcGplotForecastBeforeSemicolon"], "Code");
            forecastDataPlotFrag.Fragments[1].Parameters[4] = new Parameter(customHook["BeforePlotStatementForecast"], "Code");
            // FORECAST is always drawn against the time ID with SYMBOL1. Fragment 3 adds the
            // actual series with symbol 2, and fragment 4 adds both limit variables with symbol 3.
            forecastDataPlotFrag.Fragments[2].Code = "\tPLOT\r\n"
                + "\t\tFORECAST * {0} = 1\r\n";
            forecastDataPlotFrag.Fragments[2].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            forecastDataPlotFrag.Fragments[3].Code = "\t{0} * {1} = 2\r\n";
            forecastDataPlotFrag.Fragments[3].Condition.SetExpression("pBool:Properties_IncludeActualAndOneStep", this);
            forecastDataPlotFrag.Fragments[3].Parameters[0] = new Parameter(this, "GetTimeSeriesVar");
            forecastDataPlotFrag.Fragments[3].Parameters[1] = new Parameter(this, "GetTimeIdVar");
            forecastDataPlotFrag.Fragments[4].Code = "\tL{0} * {1} = 3\r\n\tU{0} * {1} = 3\r\n";
            forecastDataPlotFrag.Fragments[4].Condition.SetExpression("pBool:Properties_ConfidenceLimitsOfForecasts", this);
            forecastDataPlotFrag.Fragments[4].Parameters[0] = new Parameter(this, "GetPercent");
            forecastDataPlotFrag.Fragments[4].Parameters[1] = new Parameter(this, "GetTimeIdVar");
            // Overlays all requested curves on one axis, followed by the in-PLOT hook text.
            forecastDataPlotFrag.Fragments[5].Code = "\t\t/ OVERLAY\r\n"
            +  "{0}\r\n";
            forecastDataPlotFrag.Fragments[5].Parameters[0] = new Parameter(customHook["InPlotStatementForecastBeforeSemicolon"], "Code");
            // Draws a dashed blue reference line at REFDATE, the last actual date, separating
            // history from forecasts.
            forecastDataPlotFrag.Fragments[6].Code = "\tHREF=&REFDATE CHREF=BLUE LHREF=4";
            forecastDataPlotFrag.Fragments[6].Condition.SetExpression("pBool:Properties_IncludeActualAndOneStep & roleCount:RoleBY=0", this);
            forecastDataPlotFrag.Fragments[18].Code = "\r\n\t;\r\n";
            // The WHERE statement is written only without BY variables, and fragments 8 and 9
            // complete it with opposite IncludeActualAndOneStep conditions. With actuals, rows
            // after STARTDATE are kept; for example, with 100 observations and 24 intervals, that
            // means rows after observation 76. Without actuals, only rows after REFDATE are kept.
            forecastDataPlotFrag.Fragments[7].Code = "\tWHERE {0} > ";
            forecastDataPlotFrag.Fragments[7].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            forecastDataPlotFrag.Fragments[7].Condition.SetExpression("roleCount:RoleBY=0", this);
            forecastDataPlotFrag.Fragments[8].Code = "&STARTDATE; \r\n";
            forecastDataPlotFrag.Fragments[8].Condition.SetExpression("pBool:Properties_IncludeActualAndOneStep & roleCount:RoleBY=0",this);
            forecastDataPlotFrag.Fragments[9].Code = "&REFDATE; \r\n";
            forecastDataPlotFrag.Fragments[9].Condition.SetExpression("!pBool:Properties_IncludeActualAndOneStep & roleCount:RoleBY=0", this);
            // Fragments 10 to 13 cover the four combinations of IncludeActualAndOneStep and
            // ConfidenceLimitsOfForecasts, so exactly one set of SYMBOL definitions is written.
            forecastDataPlotFrag.Fragments[10].Condition.SetExpression("pBool:Properties_IncludeActualAndOneStep & !pBool:Properties_ConfidenceLimitsOfForecasts", this);
            forecastDataPlotFrag.Fragments[10].Code = "\tSYMBOL1 I=JOIN V=NONE C=BLUE L=1;\r\n\tSYMBOL2 I=JOIN V=NONE C=BLACK L=4;\r\n";
            forecastDataPlotFrag.Fragments[11].Condition.SetExpression("!pBool:Properties_IncludeActualAndOneStep & pBool:Properties_ConfidenceLimitsOfForecasts", this);
            forecastDataPlotFrag.Fragments[11].Code = "\tSYMBOL1 I=JOIN V=NONE C=BLUE L=1;\r\n\tSYMBOL2 I=JOIN V=NONE C=MAGENTA L=1;\r\n\tSYMBOL3 I=JOIN V=NONE C=MAGENTA L=1;\r\n";
            forecastDataPlotFrag.Fragments[12].Condition.SetExpression("pBool:Properties_IncludeActualAndOneStep & pBool:Properties_ConfidenceLimitsOfForecasts", this);
            forecastDataPlotFrag.Fragments[12].Code = "\tSYMBOL1 I=JOIN V=NONE C=BLUE L=1;\r\n\tSYMBOL2 I=JOIN V=NONE C=BLACK L=4;\r\n\tSYMBOL3 I=JOIN V=NONE C=MAGENTA L=1;\r\n\tSYMBOL4 I=JOIN V=NONE C=MAGENTA L=1;\r\n";
            forecastDataPlotFrag.Fragments[13].Condition.SetExpression("!pBool:Properties_IncludeActualAndOneStep & !pBool:Properties_ConfidenceLimitsOfForecasts", this);
            forecastDataPlotFrag.Fragments[13].Code = "\tSYMBOL1 I=JOIN V=NONE C=BLUE L=1;\r\n";
            // Applies the time ID format to the horizontal variable.
            forecastDataPlotFrag.Fragments[14].Code = "\tFORMAT {0} {1}; \r\n";
            forecastDataPlotFrag.Fragments[14].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            forecastDataPlotFrag.Fragments[14].Parameters[1] = new Parameter(this, "GetTimeIdFormat");
            forecastDataPlotFrag.Fragments[15].Code = "{0}";
            // Emits the BY statement, then label code, as in the actuals plot.
            forecastDataPlotFrag.Fragments[15].Parameters[0] = new Parameter(
                this.State.Roles["RoleBY"],
                "GARRETRACode",
                this);
            forecastDataPlotFrag.Fragments[15].Condition.SetExpression("roleCount:RoleBY > 0 ", this);
            forecastDataPlotFrag.Fragments[16].Code = "{0}";
            forecastDataPlotFrag.Fragments[16].Parameters[0] = new Parameter(
                this.State.Roles,
                "FormatLabelCodeWithPseudos",
                "RoleTimeID");
            // Ends the step and resets titles and symbols for the plots that follow.
            forecastDataPlotFrag.Fragments[17].Code = "RUN; \r\n"
            + "QUIT; \r\n"
            + "\r\n"
            + "TITLE3;  \r\n"
            + "SYMBOL; \r\n"
            + "TITLE; \r\n"
            + "\r\n";
            this.State.Properties.Add(forecastDataPlotFrag);

            //This portion of the plot code is used to plot the residuals
            PropertyCodeFragment residualsPlotFrag = new PropertyCodeFragment("Properties_ResidualsPlotFrag", this);
            // Residual plot header: localized comment, residuals title, the
            // BeforeProcGplotResiduals hook, PROC GPLOT with NOCACHE plus its hook, then the
            // before-PLOT hook.
            residualsPlotFrag.Fragments[0].Code =
                 "\r\n"
                 + TaskString("PropResidualsPlotFrag.Comment1") + "{0} \r\n"
                + "\r\n"
                +"GOPTIONS PUBLISH; \r\n"
                + "{1}"
                + "PROC GPLOT DATA = {2} NOCACHE {3};\r\n"

                + "{4}"
                ;
            residualsPlotFrag.Fragments[0].Parameters[0] = new Parameter(this.State.Titles["TitleResidualsPlot"], "GARRETRACode");
            residualsPlotFrag.Fragments[0].Parameters[1] = new Parameter(customHook["BeforeProcGplotResiduals"], "Code");
            residualsPlotFrag.Fragments[0].Parameters[2] = new Parameter(this.CurrentInputData, "GARRETRACode");
            residualsPlotFrag.Fragments[0].Parameters[3] = new Parameter(customHook["InProcGplotResidualsBeforeSemicolon"], "Code");
            residualsPlotFrag.Fragments[0].Parameters[4] = new Parameter(customHook["BeforePlotStatementResiduals"], "Code");
            // Fragments 1 to 3 form "PLOT (RESIDUAL) * time = 1 / VREF=0", adding a zero reference
            // line. SYMBOL1 draws each residual as a blue needle.
            residualsPlotFrag.Fragments[1].Code = "\tPLOT (RESIDUAL) * ";
            residualsPlotFrag.Fragments[2].Code = "{0}";
            residualsPlotFrag.Fragments[2].Parameters[0] = new Parameter(this, "GetTimeIdVar");

            residualsPlotFrag.Fragments[3].Code = " = 1 / VREF=0 \r\n"
            + "{0}"
            + ";\r\n"
            + "\tSYMBOL1 I=NEEDLE V=NONE C=BLUE; \r\n";
            residualsPlotFrag.Fragments[3].Parameters[0] = new Parameter(customHook["InPlotStatementResidualsBeforeSemicolon"], "Code");
            // The {0} slot appears twice to bound the time ID on both sides. Only rows after
            // STARTDATE and up to REFDATE are plotted, which is the shown history without the
            // forecast horizon.
            residualsPlotFrag.Fragments[4].Code = "\tWHERE {0} > &STARTDATE & {0} <= &REFDATE; \r\n";
            residualsPlotFrag.Fragments[4].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            residualsPlotFrag.Fragments[4].Parameters[1] = new Parameter(
                this.State.Roles,
                "FormatLabelCodeWithPseudos",
                "RoleTimeID");
            residualsPlotFrag.Fragments[4].Condition.SetExpression("roleCount:RoleBY = 0 ",this);
            // Formats the time ID, then adds the BY statement and label code in the same order as
            // the other plots.
            residualsPlotFrag.Fragments[5].Code = "\tFORMAT {0} {1};\r\n";
            residualsPlotFrag.Fragments[5].Parameters[0] = new Parameter(this, "GetTimeIdVar");
            residualsPlotFrag.Fragments[5].Parameters[1] = new Parameter(this, "GetTimeIdFormat");
            residualsPlotFrag.Fragments[6].Code = "\t{0}";
            residualsPlotFrag.Fragments[6].Parameters[0] = new Parameter(
                this.State.Roles["RoleBY"],
                "GARRETRACode",
                this);
            residualsPlotFrag.Fragments[6].Condition.SetExpression("roleCount:RoleBY > 0 ",this);
            residualsPlotFrag.Fragments[7].Code = "{0}";
            residualsPlotFrag.Fragments[7].Parameters[0] = new Parameter(
                this.State.Roles,
                "FormatLabelCodeWithPseudos",
                "RoleTimeID");
            // Ends the residual plot step and resets titles and symbols.
            residualsPlotFrag.Fragments[8].Code = 
             "RUN; \r\n"
            + "QUIT; \r\n"
            +"\r\n"
            +"TITLE3;  \r\n"
            + "SYMBOL; \r\n"
            + "TITLE; \r\n"
            + "\r\n";
            // The residual plot is emitted only when ShowResidualsPlot is on.
            residualsPlotFrag.Condition.SetExpression("pBool:Properties_ShowResidualsPlot", this);
            this.State.Properties.Add(residualsPlotFrag);

            //Limit the maximum number of lagged sample autocorrelations to display in the autocorrelation plots
            PropertyCodeFragment numLagsFrag = new PropertyCodeFragment("Properties_NumLagsFrag", this);
            // Emits the NumLags property value as text. The condition below drops it when the
            // value is 24, so a setting of 24 adds nothing.
            numLagsFrag.Fragments[0].Code = "{0}";
            numLagsFrag.Fragments[0].Parameters[0] = new Parameter(property["Properties_NumLags"], "GARRETRACode");
            numLagsFrag.Condition.SetExpression("(pInt:Properties_NumLags != 24)", this);
            this.State.Properties.Add(numLagsFrag);

            // END CUSTOM CODE DEFINE STATE OBJ DEPENDENCIES
            // this is very important to call, so it can handle the rest of the Task Dependency logic
            base.DefineStateObjectDependencies();
        }
        #endregion

    }
}
