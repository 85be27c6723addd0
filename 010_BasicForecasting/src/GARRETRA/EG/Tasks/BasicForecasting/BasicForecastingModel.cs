/*
 * Builds a forecasting task for the task framework and turns its settings into a generated script
 * that runs PROC FORECAST, optionally prints the forecasts and parameter estimates, and draws
 * GPLOT charts of actuals, forecasts and residuals. The framework calls the Define overrides to
 * fill State with roles, properties, titles, custom code pieces and datasets. Many properties
 * carry condition expressions that enable them only when other properties or roles allow it, and
 * code fragments read values through Parameters, several naming private methods of this class by
 * string. GARRETRACode moves CurrentInputData through stages 0, 1 and 2 and appends fragments in a
 * fixed order so their pieces form whole statements. Event handlers keep dependent values in step,
 * and ProcessPre3TaskStateXML maps older state XML onto the same properties.
 */
namespace GARRETRA.EG.Tasks.BasicForecasting
{
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;

using GARRETRA.Shared.AddIns;
using GARRETRA.SharedUI;

using GARRETRA.EG.Utilities;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Tasks.TaskSDK;

//*********************************************************************
/// <summary>
///Modelling - Forecasting
///</summary>
public class BasicForecastingModel : TaskModel
{
    //*********************************************************************
    /// <summary>
    /// Resource Manger for those items requiring translation during runtime
    /// </summary>
    //*********************************************************************
    internal static TaskResourceManager TaskTranslate;

    //*********************************************************************
    /// <summary>
    /// Resource Manager for those items NOT requiring translation during runtime
    /// </summary>
    //*********************************************************************
    internal static TaskResourceManager TaskNonTranslate;

    //*********************************************************************
    /// <summary>
    /// The current static constructor for this class
    /// </summary>
    //*********************************************************************
    static BasicForecastingModel()
    {
        // The two resource base names are built from the executing assembly's short name, so the
        // embedded resources must carry that prefix; an assembly named Forecast would need
        // Forecast.Translate and Forecast.DoNotTranslate.
        Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

        // The managers are static, so one pair serves every instance; the ResourceIDs created
        // throughout this class pass TaskTranslate directly rather than going through the
        // Translatable property.
        TaskTranslate = 
            TaskResourceManager.GetResourceManager(asm.GetName().Name + ".Translate", asm);
        
        // In this class the non-translatable manager is reached only through the NonTranslatable
        // property below.
        TaskNonTranslate =
            TaskResourceManager.GetResourceManager(asm.GetName().Name + ".DoNotTranslate", asm);

    } // static BasicForecastingModel(): 

    //*********************************************************************
    /// <summary>
    /// Property returning the current TaskTranslate (Translatable)
    /// </summary>
    //*********************************************************************
    public override TaskResourceManager Translatable
    {
        get 
        {
            // Returns the shared static manager, so every instance reports the same translatable
            // resources.
            return TaskTranslate;
        } // get
    } //  public override TaskResourceManager Translatable

    //*********************************************************************
    /// <summary>
    /// Property returning the current TaskNonTranslate (Non-Translatable)
    /// </summary>
    //*********************************************************************
    public override TaskResourceManager NonTranslatable
    {
        get 
        {
            return TaskNonTranslate;
        } // get
    } // public override TaskResourceManager NonTranslatable

    //*****************************************************************************
    /// <summary>
    /// Reference to the ForecastingOptionsPanel
    /// </summary>
    /// <remarks>
    /// Required for updating the UI after the time ID variables have
    /// been changed.
    /// </remarks>
    //*****************************************************************************
    private ForecastOptionsPanel ForecastingOptionsPanel = null;

    //*********************************************************************
    /// <summary>
    /// The name of the properties used in this task
    /// </summary>
    public enum Properties
    {
        /// <summary>
        /// The name of the property containing the OptionList indicating 
        /// what forecasting method model should be used to fit the model.
        /// </summary>
        Properties_ForecastingMethod,
        /// <summary>
        /// The name of the property containing the integer indicating
        /// the number of forecasts to produce.
        /// </summary>
        Properties_ForecastIntervals,
        /// <summary>
        /// The name of the property containing the OptionList indicating
        /// the time interval for forecasting.
        /// </summary>
        Properties_TimeInterval,
        /// <summary>
        /// The name of the property containing the GarretraPlainGroupBox the 
        /// groups the Time Units Per Interval GroupBox.
        /// </summary>
        Properties_TimeUnitsPerIntervalGarretraLabel,
        /// <summary>
        /// The name of the property containing the integer indicating the number
        /// of time units per interval for a time ID variable.
        /// </summary>
        Properties_TimeUnitsPerInterval,
        /// <summary>
        /// The name of the property containing the GARRETRA plain groupbox for Seasonal Cycle Length
        /// </summary>
        Properties_SeasonalCycleLengthGarretraPlainGroupBox,
        /// <summary>
        /// The name of the property containing the OptionList of Seasonal Cycle Length
        /// </summary>
        Properties_SeasonalCycleLength,
        /// <summary>
        /// The name of the property containing the GARRETRA plain groupbox for Intervals Per Seasonal Cycle
        /// </summary>
        Properties_IntervalsPerSeasonalCycleGarretraLabel,
        /// <summary>
        /// The name of the property containing the Intervals Per Seasonal Cycle property.
        /// </summary>
        Properties_IntervalsPerSeasonalCycle,
        /// <summary>
        /// The name of the property containing the value of the degree of time 
        /// trend model that is to be fit to the data.
        /// </summary>
        Properties_DegreeOfTimeTrendModel,
        /// <summary>
        /// The name of the property containing the value of the confidence
        /// limit used for forecasting.
        /// </summary>
        Properties_ConfidenceLevel,
        /// <summary>
        /// The name of the property containing the "Constant Smoothing Weight" GARRETRA plain group box
        /// </summary>
        Properties_ComponentSmoothingWeightsGarretraPlainGroupBox,
        /// <summary>
        /// The name of the Component Smoothing Weights Code Fragment property
        /// </summary>
        Properties_ComponentSmoothingWeightsFrag,
        /// <summary>
        /// The name of the property containing the "Show Constant
        /// Smoothing Weight" checkbox.
        /// </summary>
        Properties_ShowConstantSmoothingWeight,
        /// <summary>
        /// The name of the property containing the value of the 
        /// "Constant smoothing weight" textbox.
        /// </summary>
        Properties_ConstantSmoothingWeight,
        /// <summary>
        /// The name of the property containing the "Show Linear
        /// and Quadratic Smoothing Weight" checkbox.
        /// </summary>
        Properties_ShowLinearQuadraticSmoothingWeight,
        /// <summary>
        /// The name of the property containing the value of the "Linear
        /// and Quadratic smoothing weight" textbox.
        /// </summary>
        Properties_LinearQuadraticSmoothingWeight,
        /// <summary>
        /// The name of the property containing the 
        /// "Show Seasonal Smoothing Weight" checkbox.
        /// </summary>
        Properties_ShowSeasonalSmoothingWeight,
        /// <summary>
        /// The name of the property containing the value of the
        /// "Seasonal smoothing weight" textbox.
        /// </summary>
        Properties_SeasonalSmoothingWeight,
        /// <summary>
        /// The name of the property containing the boolean indicating
        /// whether parameter estimates are to be output to a dataset.
        /// </summary>
        Properties_SaveParameterEstimates,
        /// <summary>
        /// The name of the property containing the boolean indicating
        /// whether the r-squared value should be output to OUTEST with
        /// statistics of fit.
        /// </summary>
        Properties_SaveRSquared,
        /// <summary>
        /// The name of the property containing the boolean indicating
        /// whether the Theil's U value should be output to OUTEST with
        /// stastics of fit.
        /// </summary>
        Properties_SaveTheil,
        /// <summary>
        /// The name of the Properties_ShowOUTFITSTATS boolean
        /// </summary>
        Properties_ShowOUTFITSTATS,
        /// <summary>
        /// The name of the Properties_ShowOUTESTTHEIL boolean
        /// </summary>
        Properties_ShowOUTESTTHEIL,
        /// <summary>
        /// The name of the Properties_ShowOUTESTALL boolean
        /// </summary>
        Properties_ShowOUTESTALL,
        /// <summary>
        /// The name of the property containing the indicate
        /// whether forecasts are to be output to a table.
        /// </summary>
        Properties_ShowForecasts,
        /// <summary>
        /// The name of the property containing the value indicating
        /// whether parameter estimates should be output to a table.
        /// </summary>
        Properties_ShowParameterEstimates,
        /// <summary>
        /// The name of the property containing the code used to display
        /// a table of forecasts if it is required.
        /// </summary>
        Properties_DisplayForecastsFrag,
        /// <summary>
        /// The name of the "Create New Time ID Name" property
        /// </summary>
        Properties_CreateNewTimeIDName,
        /// <summary>
        /// The name of the "Create new ID variable" code 
        /// fragment
        /// </summary>
        Properties_CreateNewTimeIDVarFrag,
        /// <summary>
        /// The name of the Time ID Variable Code Fragment property
        /// </summary>
        Properties_TimeIDVarFrag,
        /// <summary>
        /// The name of the Common Plots Code Fragment property
        /// </summary>
        Properties_CommonPlotFrag,
        /// <summary>
        /// The name of the property that controls whether or not the actual
        /// values will be plotted.
        /// </summary>
        Properties_ShowActualValuesPlot,
        /// <summary>
        /// The name of the code fragment used to plot the actual data values.
        /// </summary>
        Properties_ActualValuesPlotFrag,
        /// <summary>
        /// The name of the property that control whether or not the forecasts
        /// will be plotted.
        /// </summary>
        Properties_ShowForecastDataPlot,
        /// <summary>
        /// The name of the code fragment used to plot the forecasts.
        /// </summary>
        Properties_ForecastDataPlotFrag,
        /// <summary>
        /// The name of the property containing the check box on whether to 
        /// "plot one-step-ahead predictions" or not.
        /// </summary>
        Properties_ShowActualAndOneStep,
        /// <summary>
        /// The name of the property that controls whether or not confidence
        /// limits will be plotted.
        /// </summary>
        Properties_ShowConfidenceLimits,
        /// <summary>
        /// The name of the property that controls whether or not the residual
        /// data values will be plotted.
        /// </summary>
        Properties_ShowResidualsPlot,
        /// <summary>
        /// The name of the code fragment used to plot the residuals.
        /// </summary>
        Properties_ResidualsPlotFrag,
        /// <summary>
        /// The name of the property containing the option to plot
        /// only a subset of the actual data points.
        /// </summary>
        Properties_LimitAcutalDataShown,
        /// <summary>
        /// The name of the property containing the GarretraLabel for the 
        /// textbox for specifying the number of intervals to plot.
        /// </summary>
        Properties_IntervalsToShowGarretraLabel,
        /// <summary>
        /// The name of the property containing the number of intervals
        /// to plot when a subset is requested.
        /// </summary>
        Properties_IntervalsToShow,
    }; // public enum Properties

    //*********************************************************************
    /// <summary>
    /// Default Constructor 
    /// </summary>
    //*********************************************************************
    public BasicForecastingModel()
    {
        //
        // Task "top level" properties
        //
        this._AddInName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
        // The Key fields store resource keys rather than display text; AddInName, by contrast, is
        // the assembly's full name read at construction.
        this.AddInDescriptionKey = "_AddInDescription";

        this.FriendlyNameKey = "_FriendlyName";
        this.TaskNameKey = "_TaskName";

        
        this._TaskCategoryID = TaskModel.TaskCategories.Forecasting;
        this.TaskDescriptionKey = "_TaskDescription";

        this._CLSID = "7692C179-1A38-496A-A312-1005634A7E4C";
        // The task needs data, and NumericColsRequired below is 1, in line with RoleFORECAST,
        // whose MinNumVars is 1.
        this._RequiresData = true;
        this._GeneratesListOutput = false;
        this.ProcsUsedKey = "_ProcsUsed";
        // Required and optional products are combined with bitwise OR, so each field is a set of
        // flags rather than one product value.
        this._ProductsRequired = GARRETRAProducts.BASE | GARRETRAProducts.ETS;
        this._ProductsOptional = GARRETRAProducts.STAT;

        // Version 3.0 is the format that ProcessPre3TaskStateXML produces when it rewrites older
        // state into the properties defined here.
        this._MajorVersion = 3;  
        this._MinorVersion = 0;

        //
        // Number of Numeric columns required by this task
        //
        this._NumericColsRequired = 1;
    } // public BasicForecastingModel(): base() 

    //*********************************************************************
    /// <summary>
    /// Translate pre-version 3 state xml into version 3.0 where possible
    /// </summary>
    /// <param name="XMLPre3"></param>
    /// <param name="GUID3"></param>
    /// <param name="XML3"></param>
    /// <remarks>
    /// The newly translated version 3.x XML is then consumed by this
    /// TaskModel-derived class.
    /// </remarks>
    //*********************************************************************
    public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
    {
        //
        // Load the specified xml into a xml document object.
        //
        XmlDocument xmld;

        
        //
        // Obtain the server name before migrating the properties.
        //
        string serverName = String.Empty;

        //
        // Nodes holding the pre-version 3 time ID settings
        //
        XmlNode idMethodNode                        = null;
        // These node locals are filled while the child named base is read and are consumed later
        // in the m_listIdVars case, so migrating the time ID settings depends on base coming
        // before m_listIdVars among the root's children; otherwise the locals are still null, the
        // dereference throws and the catch reports that node.
        XmlNode intervalNode                        = null;
        XmlNode datePartsNode                       = null;
        XmlNode timePartsNode                       = null;
        XmlNode idPartsNode                         = null;
        XmlNode periodicNode                        = null;
        XmlNode yearVarNode                         = null;
        XmlNode monthVarNode                        = null;
        XmlNode dayVarNode                          = null;

        //
        // Enable the migration code.
        //
        base.EnablePre3TaskMigration();

        // Create a model with no tasks.
        base.Connect(null);

        //
        // Convert the passed in xml to an XmlDocument
        //
        xmld = new XmlDocument();
        // With no resolver set, LoadXml does not fetch external resources such as DTDs that the
        // incoming text may refer to.
        xmld.XmlResolver = null;
        
        // LoadXml throws on malformed input and sits outside the per-node try, so such an
        // exception leaves the method. Both loops below read only the children of the document's
        // first child, which therefore has to be the element that holds the settings.
        xmld.LoadXml(XMLPre3);

        //
        // Migrate the datasource property to the new task.
        // 				
        foreach(XmlNode node in xmld.FirstChild.ChildNodes)
        {
            // This first pass only records the data server name, so it is already known when the
            // second pass reaches m_strDSNameOUT or m_strDSNameOUTEST, whatever the order of the
            // nodes. The pass has no try, so an exception here ends the method before any setting
            // is migrated.
            switch(node.Name)
            {
                // The Value attribute of the server node holds the name; it is later passed to
                // XmlNodeValueToOutputDataSetName for both output datasets.
                case "m_strDMServer":
                    //
                    // When migrating the data source information, save the server
                    // name so Roles can be migrated correctly.
                    //
                    serverName = node.Attributes.GetNamedItem("Value").Value;
                    break;
            }
        }

        //				
        //Set the values for the properties read from the pre-version 3 state xml
        //				
        foreach(XmlNode node in xmld.FirstChild.ChildNodes)
        {
            // The try wraps one node at a time: a failure in one setting shows a message and the
            // loop goes on with the next child, so a partly migrated state is still turned into
            // XML at the end.
            try
            {
                switch(node.Name)
                {
                    // Comment nodes and old settings with no counterpart in this task fall through
                    // here without effect; names that match no case at all are ignored in the same
                    // way.
                    case "#comment":
                    case "strFriendlyName":
                    case "m_lSelect":
                    case "m_strHoldoutValue":
                    case "m_bPrintSummary":
                    case "m_bPrintStat":
                    case "m_lAccumulateMethod":
                    case "m_bAccumulate":
                    case "m_lSetMissing":
                    case "m_strSetMissingValue":
                    case "m_lTransformMethod":
                    case "m_strBoxCoxValue":
                    case "m_bMeanMedian":
                        break;
                    case "m_listVARVars":
                        // Forecast variables and BY variables are handed to base helpers together
                        // with the role names defined in DefineRoles, so those names must match.
                        base.XmlNodeToVarRole(node, "RoleFORECAST");
                        break;
                    case "m_listByVars":
                        // The BY list goes into RoleBY, whose count later decides many plot
                        // conditions.
                        base.XmlNodeToByRole(node, "RoleBY");
                        break;
                    case "m_arySections":
                        // Each pair maps an old section identifier to the name of a title added in
                        // DefineTitles; pairs with null have no target title here.
                        base.XmlNodeToTitles(node, new string[,]
                            {
                                {"8749", "TitleActualsPlot"},
                                {"8752", "TitleForecastsPlot"},
                                {"8755", "TitleResidualsPlot"},
                                {"8773", "TitleForecastsTable"},
                                {"8776", "TitleParameterEstimatesTable"},
                                {"13000", null},
                                {"13003", null},
                                {"8744", "Footnote"},
                            }
                        );
                        break;
                    case "m_mapTaskVarLabels":
                        // Variable labels and formats are restored by base helpers and need no
                        // task-specific mapping.
                        base.XmlNodeToTaskVarLabel(node);
                        break;
                    case "m_mapTaskVarFormats":
                        base.XmlNodeToTaskVarFormat(node);
                        break;

                    // Custom code is nested four levels deep: each statement node holds m_lResID
                    // and m_aryCodePieces, and each code piece node holds m_lstrCode and
                    // m_strLabel. The value is stored when m_strLabel is reached, so it uses
                    // whatever identifier and code were read before it in child order.
                    case "m_mapCodeStatements":
                    {
                        foreach (XmlNode customCodeNode in node.ChildNodes)
                        {
                            // Reset for every statement node so one statement's identifier cannot
                            // carry over into the next; if m_lResID is not read before the labels,
                            // the identifier stays empty and the default case below throws.
                            string customCodePieceResID = string.Empty;

                            foreach(XmlNode customCodePieceNode in customCodeNode.ChildNodes)
                            {
                                switch(customCodePieceNode.Name)
                                {
                                    case "m_lResID":
                                        // The identifier is kept as a string, and the switch below
                                        // compares it as text.
                                        customCodePieceResID = ((XmlNamedNodeMap)customCodePieceNode.Attributes).GetNamedItem("Value").Value;
                                        break;
                                    //skip over these properties - they are not required
                                    case "m_lID":
                                    case "m_bEnabled":
                                        break;
                                    
                                    // Each child of m_aryCodePieces is one code piece, named by
                                    // position as m_aryCodePieces_0 or m_aryCodePieces_1.
                                    case "m_aryCodePieces":

                                        foreach(XmlNode customCodePieceSUBNode in customCodePieceNode.ChildNodes)
                                        {
                                            // Reset for every code piece; if m_strLabel comes
                                            // before m_lstrCode in a piece, the empty string is
                                            // what gets stored.
                                            string garretraCode = string.Empty;

                                            foreach(XmlNode subnode in customCodePieceSUBNode.ChildNodes)
                                            {
                                                switch(subnode.Name)
                                                {
                                                    case "m_lstrCode":
                                                        garretraCode = ((XmlNamedNodeMap)subnode.Attributes).GetNamedItem("Value").Value;
                                                        break;
                                                    case "m_strLabel":

                                                        // Each old identifier maps to one pair of pieces
                                                        // from DefineCustomCode: m_aryCodePieces_0 fills the
                                                        // piece placed before a statement, m_aryCodePieces_1
                                                        // the piece placed inside it before its semicolon.
                                                        // For example identifier 9411 with m_aryCodePieces_1
                                                        // fills InVARBeforeSemicolon. The keys must match
                                                        // DefineCustomCode exactly, including their
                                                        // spelling.
                                                        switch(customCodePieceResID)
                                                        {
                                                            case "9409":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforeProcFORCAST"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InProcFORCASTBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9410":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforeID"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InIDBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9411":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforeVAR"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InVARBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9412":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforePRINTForcasts"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InPRINTForcastsBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9413":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforePRINTEstimates"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InPRINTEstimatesBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9403":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforeGPLOTActual"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InGPLOTActualBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9404":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforePLOTActual"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InPLOTActualBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9405":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforeGPLOTForcasts"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InGPLOTForcastsBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9406":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforePLOTForcasts"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InPLOTForcastsBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9407":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforeGPLOTResidual"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InGPLOTResidualBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            case "9408":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["BeforePLOTResidual"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["InPLOTResidualBeforeSemicolon"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            // This identifier fills the two Framework_ pieces,
                                                            // which are not added by this class's own
                                                            // DefineCustomCode.
                                                            case "28035":
                                                                switch(customCodePieceSUBNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                        this.State.CustomCode["Framework_BeforeTaskHousekeepingCode"].UserCode = garretraCode;
                                                                        break;
                                                                    case "m_aryCodePieces_1":
                                                                        this.State.CustomCode["Framework_AfterTaskCode"].UserCode = garretraCode;
                                                                        break;
                                                                }
                                                                break;
                                                            default:
                                                                // An unknown identifier throws; the catch turns it
                                                                // into a message naming the m_mapCodeStatements
                                                                // node, and any custom code after that point in the
                                                                // node is not migrated.
                                                                throw new Exception("Unhandled custom code piece (ResID=" + 
                                                                    customCodePieceResID + ")");
                                                        }
                                                        break;
                                                } //switch(subnode.Name)
                                            }
                                        }
                                        break;
                                } //switch(customCodePieceNode.Name)
                            }
                        }
                        break;
                    }
                    // The base node holds the plot switches, which map straight onto boolean
                    // properties, and the time ID settings, which are only remembered here and
                    // interpreted in the m_listIdVars case.
                    case "base":
                    {
                        foreach(XmlNode node7 in node.ChildNodes)
                        {
                            switch(node7.Name)
                            {
                                case "m_bCreateNewIDVar":
                                    // Properties_CreateNewTimeID is set first because the
                                    // m_listIdVars case reads it to decide between the named
                                    // column and the NewTimeID pseudo variable.
                                    base.XmlNodeValueToPropertyBool(
                                        "Properties_CreateNewTimeID",
                                        node7
                                    );

                                    // The property is read back from the collection so the test
                                    // below sees the value that was just migrated.
                                    PropertyBool createNewTimeIDProp = (PropertyBool)this.State.Properties[
                                        "Properties_CreateNewTimeID"
                                    ];

                                    // When no new time ID is requested, the default name text is
                                    // cleared so no column name to create is carried into the new
                                    // state.
                                    if (!createNewTimeIDProp.Value)
                                    {
                                        PropertyString nameProp = (PropertyString)this.State.Properties[
                                            BasicForecastingModel.Properties.Properties_CreateNewTimeIDName.ToString()
                                        ];
                                        nameProp.Value = String.Empty;
                                    } // if (!createNewTimeIDProp.Value)
                                    break;
                                // The old plot switches map one to one: forecasts, actuals,
                                // residuals, one-step predictions and confidence limits each set
                                // their own Show property.
                                case "m_bPlotForecasts":
                                    base.XmlNodeValueToPropertyBool(
                                        BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(),
                                    node7
                                    );
                                    break;
                                case "m_bPlotActuals":
                                    base.XmlNodeValueToPropertyBool(
                                        BasicForecastingModel.Properties.Properties_ShowActualValuesPlot.ToString(),
                                        node7
                                    );
                                    break;
                                case "m_bPlotResiduals":
                                    base.XmlNodeValueToPropertyBool(
                                        BasicForecastingModel.Properties.Properties_ShowResidualsPlot.ToString(),
                                        node7
                                    );
                                    break;
                                case "m_bPlot1Step":
                                    base.XmlNodeValueToPropertyBool(
                                        BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString(),
                                        node7
                                    );
                                    break;
                                case "m_bPlotCL":
                                    base.XmlNodeValueToPropertyBool(
                                        BasicForecastingModel.Properties.Properties_ShowConfidenceLimits.ToString(),
                                        node7
                                    );
                                    break;
                                // The old plot interval count becomes IntervalsToShow, the number
                                // of rows kept when the plotted data is limited.
                                case "m_strPlotIntervals":
                                    base.XmlNodeValueToPropertyInt(
                                        BasicForecastingModel.Properties.Properties_IntervalsToShow.ToString(), 
                                        node7
                                    );
                                    break;
                                // The old limit flag becomes LimitAcutalDataShown, which enables
                                // IntervalsToShow and its label.
                                case "m_bPlotLimitActuals":
                                    base.XmlNodeValueToPropertyBool(
                                        BasicForecastingModel.Properties.Properties_LimitAcutalDataShown.ToString(),
                                        node7
                                    );
                                    break;
                                // From here the time ID nodes are only stored; their values are
                                // used in the m_listIdVars case, once a time ID variable and its
                                // property group exist.
                                case "m_lCreateIDMethod":
                                    idMethodNode = node7;
                                    break;
                                case "m_lInterval":
                                    intervalNode = node7;
                                    break;
                                case "m_strIntervalValue":
                                    // An empty value is skipped so the TimeUnitsPerInterval
                                    // default of 1 stays; the top-level m_strIntervalValue case
                                    // further down has no such check.
                                    if(((XmlNamedNodeMap)node7.Attributes).GetNamedItem("Value").Value!=string.Empty)
                                    {
                                        base.XmlNodeValueToPropertyInt(
                                            BasicForecastingModel.Properties.Properties_TimeUnitsPerInterval.ToString(),
                                            node7
                                        );
                                    } // if(((XmlNamedNodeMap)node7.Attributes).GetNamedItem("Value").Value!=string.Empty)
                                    
                                    break;
                                case "m_tCreateIDDate":
                                    datePartsNode = node7;
                                    break;
                                case "m_tCreateIDTime":
                                    timePartsNode = node7;
                                    break;
                                case "m_lCreateIDParts":
                                    idPartsNode = node7;
                                    break;
                                case "m_bPeriodic":
                                    periodicNode = node7;
                                    break;
                                case "m_strIdYearVar":
                                    yearVarNode = node7;
                                    break;
                                case "m_strIdMonthVar":
                                    monthVarNode = node7;
                                    break;
                                case "m_strIdDayVar":
                                    dayVarNode = node7;
                                    break;
                                // Hour, minute and second variable names, and the format and label
                                // of the old new-ID variable, are read here but carried into no
                                // property.
                                case "m_strIdHourVar":
                                    break;
                                case "m_strIdMinuteVar":
                                    break;
                                case "m_strIdSecondVar":
                                    break;
                                // The following constant is name of the generated newidvar dataset
                                // It is no longer needed as the new ID Var is now generated as a data note
                                case "m_strNewIDUserFormat":
                                // The following constant is the label of the NEWIDVAR
                                case "m_strNewIDUserLabel":
                                break;
                            }
                        }
                        break;
                    }
                    // Migrates the time ID. Either the named column joins RoleTimeID, or, when a
                    // new time ID was requested, the NewTimeID pseudo variable joins it, the old
                    // name becomes the name of the column to create and PropPseudoVarTimeId is
                    // set, which enables the NewTimeID dataset.
                    case "m_listIdVars":
                    {
                        // Stays empty when an existing column is used, so PropTimeIDName is
                        // cleared in that case; otherwise it carries the old variable name.
                        string roleChange = "";
                        // Fetched once; every entry in the old list adds to this same role.
                        Role newTimeIDRole = (Role)this.State.Roles["RoleTimeID"];

                        foreach(XmlNode node29 in node.ChildNodes)
                        {
                            foreach(XmlNode node29Child in node29.ChildNodes)
                            {
                                if (node29Child.Name == "m_strVarname") 
                                {
                                    string varName = 
                                        ((XmlNamedNodeMap)node29Child.Attributes)
                                        .GetNamedItem("Value").Value; 
                                    
                                    // An empty name ends the scan of this entry's children, so no
                                    // role or time ID property is touched for it.
                                    if (varName == string.Empty) 
                                    {
                                        break;
                                    }

                                    // The column is looked up by name in the active data.
                                    Variable outStateVariable = base.ActiveData.Columns[varName];
                                    
                                    if(!((PropertyBool)this.State.Properties["Properties_CreateNewTimeID"]).Value)
                                    {
                                        // With an existing column the variable itself joins the
                                        // role, and the properties set below describe that column.
                                        newTimeIDRole.Variables.Add(outStateVariable);
                                    } // if(!((PropertyBool)this.State.Properties["Properties_CreateNewTimeID"]).Value)
                                    else
                                    {
                                        PropertyString newTimeIDNameProperty = (PropertyString)this.State.Properties[
                                            BasicForecastingModel.Properties.Properties_CreateNewTimeIDName.ToString()
                                        ];
                                        //Set the value for the new time ID name to be 
                                        //the name of the item selected as a time-ID variable
                                        newTimeIDNameProperty.Value = varName;

                                        //Get the pseudo variable used for a new time ID
                                        Variable baseVar = (Variable)this.State.Variables["NewTimeID"];
                                        
                                        // The pseudo variable stands in for the column to be
                                        // generated; in the role it is named NewTimeID, not by the
                                        // old name.
                                        newTimeIDRole.Variables.Add(baseVar);
                                        
                                        PropertyBool propPseudoVarTimeIdProp = (PropertyBool)this.State.Properties[
                                            "PropPseudoVarTimeId"
                                        ];
                                        // Turning this on enables the NewTimeID output dataset,
                                        // whose condition tests it, and with it the stage-2 input
                                        // of DefineCurrentInputData.
                                        propPseudoVarTimeIdProp.Value = true;

                                        //Populate the roleChange variable for use below
                                        roleChange = varName;
                                    } // else (if(!((PropertyBool)this.State.Properties["Properties_CreateNewTimeID"]).Value))
                                    
                                    //Get a reference to the variable property
                                    //for the TimeID variable
                                    string timeIDVarName = ((Variable)newTimeIDRole.Variables[0]).Name;
                                    // The role allows one variable (MaxNumVars 1), so Variables[0]
                                    // is the variable just added; its property group is keyed by
                                    // that variable's name.
                                    PropertyGroup varPropGroup = 
                                        (PropertyGroup)newTimeIDRole.VariableProperties[timeIDVarName];
                                    
                                    //Convert the existing time ID properties from pre-version 3 state xml
                                    //into the format required by version 3.0
                                    {
                                        //Get the group properties contained within the variable property
                                        //for handling the assignment of the group properties read in from
                                        //the pre-version 3 state xml
                                        PropertyGroup existingGroup = 
                                            (PropertyGroup)varPropGroup.Properties["PropExistingGroup"];
                                        
                                        PropertyGroup startingGroup = 
                                            (PropertyGroup)varPropGroup.Properties["PropStartingGroup"];
                                        

                                        // PropTimeIDName receives roleChange, which is the old
                                        // name when a new column is created and empty otherwise.
                                        PropertyString nameProp = (PropertyString)varPropGroup.Properties.GetPropertyString("PropTimeIDName");
                                        nameProp.Value = roleChange;

                                        PropertyOptionList optionList = 
                                            varPropGroup.GetPropertyOptionList("PropTimeIDMethod");

                                        // Old method code 1 selects EXISTING_DATE; every other
                                        // code, 0 included, selects STARTING_DATE.
                                        switch (Convert.ToInt32(
                                            ((XmlNamedNodeMap)idMethodNode.Attributes).GetNamedItem("Value").Value))
                                        {
                                            case 1:
                                                optionList.Value = optionList.Options["EXISTING_DATE"];
                                                break;
                                            default:
                                                optionList.Value = optionList.Options["STARTING_DATE"];
                                                break;
                                        }
                        
                                        // The interval is written to both the task-level
                                        // Properties_TimeInterval and the starting group's
                                        // interval list. The top-level m_lInterval case also
                                        // writes Properties_TimeInterval, so whichever of the two
                                        // nodes is read later decides its final value.
                                        PropertyOptionList enumIntervalStrings = 
                                            base.GetPropertyOptionList("Properties_TimeInterval");
                        
                                        PropertyOptionList startIntervals = 
                                            startingGroup.GetPropertyOptionList("PropTimeIDInterval");

                                        // Old code 3 has no case here and falls to the default,
                                        // _MONTH with MONTHLY, as does any unknown code.
                                        switch (Convert.ToInt32(((XmlNamedNodeMap)intervalNode.Attributes).GetNamedItem("Value").Value))
                                        {
                        
                                            case 0:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_YEAR"];
                                                startIntervals.Value = startIntervals.Options["YEARLY"];
                                                break;
                                            
                                            case 1:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_SEMIYEAR"];
                                                startIntervals.Value = startIntervals.Options["SEMIANNUAL"];
                                                break;
                                            
                                            case 2:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_QTR"];
                                                startIntervals.Value = startIntervals.Options["QUARTERLY"];
                                                
                                                break;
                                            
                                            case 4:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_SEMIMONTH"];
                                                startIntervals.Value = startIntervals.Options["1_AND_16"];
                                                
                                                break;
                                            
                                            case 5:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_TENDAY"];
                                                startIntervals.Value = startIntervals.Options["1_11_AND_21"];
                                                
                                                break;
                                            
                                            case 6:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_WEEK"];
                                                startIntervals.Value = startIntervals.Options["WEEKLY"];
                                                
                                                break;
                                            
                                            case 7:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_WEEKDAY"];
                                                startIntervals.Value = startIntervals.Options["DAILY_NOWEEKEND"];
                                                break;
                                            
                                            case 8:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_DAY"];
                                                startIntervals.Value = startIntervals.Options["DAILY"];
                                                
                                                break;
                                            
                                            case 9:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_HOUR"];
                                                startIntervals.Value = startIntervals.Options["HOURLY"];
                                                
                                                break;
                                            
                                            case 10:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_MINUTE"];
                                                startIntervals.Value = startIntervals.Options["MINUTE"];
                                                
                                                break;
                                            
                                            case 11:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_SECOND"];
                                                startIntervals.Value = startIntervals.Options["SECOND"];
                                                
                                                break;
                                            
                                            case 12:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_NUMUNITS"];
                                                startIntervals.Value = startIntervals.Options["NUM_UNITS"];
                                                
                                                break;
                                            
                                            default:
                                                enumIntervalStrings.Value = enumIntervalStrings.Options["_MONTH"];
                                                startIntervals.Value = startIntervals.Options["MONTHLY"];
                                                
                                                break;
                                        }
                        
                                        // Start date and start time go into the starting group
                                        // from the remembered date and time nodes.
                                        base.XmlNodeValueToPropertyDateTime(startingGroup, "PropTimeIDDate", datePartsNode);
                        
                                        base.XmlNodeValueToPropertyDateTime(startingGroup, "PropTimeIDTime", timePartsNode);
                        
                                        PropertyOptionList idPartsList = 
                                            existingGroup.GetPropertyOptionList("PropTimeIDDateParts");

                                        // Old date parts code 1 selects option Y, 3 selects YQ, 5
                                        // selects YM, and 13 or any other value selects YMD.
                                        switch (Convert.ToInt32(
                                            ((XmlNamedNodeMap)idPartsNode.Attributes).GetNamedItem("Value").Value))
                                        {
                                            case 1:
                                                idPartsList.Value = idPartsList.Options["Y"];
                                                break;
                                            case 3:
                                                idPartsList.Value = idPartsList.Options["YQ"];
                                                break;
                                            case 5:
                                                idPartsList.Value = idPartsList.Options["YM"];
                                                break;
                                            case 13:
                                            default:
                                                idPartsList.Value = idPartsList.Options["YMD"];
                                                break;
                                        }
                        
                                        // The periodic flag goes into the existing group, where
                                        // PropPeriodic is one of the tests for fragment 0 of
                                        // PropTimeIntervalCodeFrag.
                                        base.XmlNodeValueToPropertyBool(existingGroup,"PropPeriodic",periodicNode);
                                        
                                        // Each non-empty year, month or day column name puts that
                                        // column into its own date part role; an empty name leaves
                                        // that role as it is.
                                        string yearVarName = ((XmlNamedNodeMap)yearVarNode.Attributes).GetNamedItem("Value").Value;
                                        
                                        if(yearVarName!=String.Empty)
                                        {
                                            // The column is taken from the active data by the
                                            // stored name.
                                            Variable objVarrole = base.ActiveData.Columns[yearVarName];
                                            Role expIDDateRole = this.State.Roles["RoleTimeID_Year"];
                                            expIDDateRole.Variables.Add(objVarrole);
                                        }
                                        
                                        string monthVarName = ((XmlNamedNodeMap)monthVarNode.Attributes).GetNamedItem("Value").Value;
                                        
                                        if(monthVarName!=String.Empty)
                                        {
                                            Variable objVarrole = base.ActiveData.Columns[monthVarName];
                                            Role expIDDateRole = this.State.Roles["RoleTimeID_Month"];
                                            expIDDateRole.Variables.Add(objVarrole);
                                        }
                                        
                                        string dayVarName = ((XmlNamedNodeMap)dayVarNode.Attributes).GetNamedItem("Value").Value;
                                        
                                        if(dayVarName!=String.Empty)
                                        {
                                            Variable objVarrole = base.ActiveData.Columns[dayVarName];
                                            Role expIDDateRole = this.State.Roles["RoleTimeID_Day"];
                                            expIDDateRole.Variables.Add(objVarrole);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case "m_fEstOpts":
                        // Both properties read the same m_fEstOpts node; the last argument picks
                        // the flag for each, 1 for Theil's U and 2 for R-squared.
                        base.XmlNodeValueFromFlagToPropertyBool(
                            BasicForecastingModel.Properties.Properties_SaveTheil.ToString(),
                            node, 1
                       );

                       base.XmlNodeValueFromFlagToPropertyBool(
                           BasicForecastingModel.Properties.Properties_SaveRSquared.ToString(), 
                           node, 2
                       );

                        break;
                    case "m_bPrintEstimates":
                        // The old print switches become ShowParameterEstimates and, below,
                        // ShowForecasts.
                        base.XmlNodeValueToPropertyBool(
                            BasicForecastingModel.Properties.Properties_ShowParameterEstimates.ToString(),
                            node
                        );
                    
                        break;
                    case "m_bPrintForecasts":
                        base.XmlNodeValueToPropertyBool(
                            BasicForecastingModel.Properties.Properties_ShowForecasts.ToString(),
                            node
                        );
                        break;
                    
                    // Old codes 0 to 3 map to the four method options; any other code leaves the
                    // value set in DefineProperties, _STEPAR.
                    case "m_lMethod":
                        PropertyOptionList forecastingMethodList = base.GetPropertyOptionList(
                            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString()
                        );
                        switch (((XmlNamedNodeMap)node.Attributes).GetNamedItem("Value").Value)
                        {
                            case "0":
                                forecastingMethodList.Value = 
                                    forecastingMethodList.Options["_STEPAR"];
                                break;
                            
                            case "1":
                                forecastingMethodList.Value = 
                                    forecastingMethodList.Options["_EXPO"];
                                break;
                            
                            case "2":
                                forecastingMethodList.Value = 
                                    forecastingMethodList.Options["_WINTERS"];
                                break;
                            
                            case "3":
                                forecastingMethodList.Value = 
                                    forecastingMethodList.Options["_ADDWINTERS"];
                                break;
                        }
                        break;
                    // Uses the same codes as m_lInterval in the base node but sets only
                    // Properties_TimeInterval, and an unknown code leaves the value unchanged
                    // instead of falling back to monthly; code 3 maps to _MONTH explicitly here.
                    case "m_lInterval":
                        PropertyOptionList TimeIntervalList = 
                            base.GetPropertyOptionList(
                            BasicForecastingModel.Properties.Properties_TimeInterval.ToString()
                        );
                        
                        string xmlValue = ((XmlNamedNodeMap)node.Attributes).GetNamedItem("Value").Value;
                        
                        switch (xmlValue)
                        {
                            case "0":
                                TimeIntervalList.Value = TimeIntervalList.Options["_YEAR"];
                                break;
                            case "1":
                                TimeIntervalList.Value = TimeIntervalList.Options["_SEMIYEAR"];
                                break;
                            case "2":
                                TimeIntervalList.Value = TimeIntervalList.Options["_QTR"];
                                break;
                            case "3":
                                TimeIntervalList.Value = TimeIntervalList.Options["_MONTH"];
                                break;
                            case "4":
                                TimeIntervalList.Value = TimeIntervalList.Options["_SEMIMONTH"];
                                break;
                            case "5":
                                TimeIntervalList.Value = TimeIntervalList.Options["_TENDAY"];
                                break;
                            case "6":
                                TimeIntervalList.Value = TimeIntervalList.Options["_WEEK"];
                                break;
                            case "7":
                                TimeIntervalList.Value = TimeIntervalList.Options["_WEEKDAY"];
                                break;
                            case "8":
                                TimeIntervalList.Value = TimeIntervalList.Options["_DAY"];
                                break;
                            case "9":
                                TimeIntervalList.Value = TimeIntervalList.Options["_HOUR"];
                                break;
                            case "10":
                                TimeIntervalList.Value = TimeIntervalList.Options["_MINUTE"];
                                break;
                            case "11":
                                TimeIntervalList.Value = TimeIntervalList.Options["_SECOND"];
                                break;
                            case "12":
                                TimeIntervalList.Value = TimeIntervalList.Options["_NUMUNITS"];
                                break;
                        }
                        break;
                    case "m_strIntervalValue":
                        
                        // Unlike the copy in the base node, an empty value is not skipped here.
                        base.XmlNodeValueToPropertyInt(
                            BasicForecastingModel.Properties.Properties_TimeUnitsPerInterval.ToString(),
                            node
                        );
                        break;
                    case "m_lSeasons":
                        
                        // The old season codes run from hours to quarters, while DefineProperties
                        // adds the options quarters first; the lookup is by key, so the differing
                        // order does not matter.
                        PropertyOptionList seasonalCycleLengthList = 
                            base.GetPropertyOptionList(
                            BasicForecastingModel.Properties.Properties_SeasonalCycleLength.ToString()
                        );

                        string propertySeasonsValue = 
                            ((XmlNamedNodeMap)node.Attributes).GetNamedItem("Value").Value;

                        switch (propertySeasonsValue)
                        {
                            case "0":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_ONEHOUR"];
                                break;
                            case "1":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_TWOHOURS"];
                                break;
                            case "2":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_THREEHOURS"];
                                break;
                            case "3":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_SIXHOURS"];
                                break;
                            case "4":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_EIGHTHOURS"];
                                break;
                            case "5":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_TWELVEHOURS"];
                                break;
                            case "6":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_ONEDAY"];
                                break;
                            case "7":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_ONEMONTH"];
                                break;
                            case "8":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_TWOMONTHS"];
                                break;
                            case "9":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_THREEMONTHS"];
                                break;
                            case "10":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_FOURMONTHS"];
                                break;
                            case "11":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_SIXMONTHS"];
                                break;
                            case "12":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_ONEQTR"];
                                break;
                            case "13":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_TWOQTRS"];
                                break;
                            case "14":
                                seasonalCycleLengthList.Value = seasonalCycleLengthList.Options["_NUMINTERVALS"];
                                break;
                        }
                        break;
                    case "m_strSeasonValue":
                        // The number of intervals per season is read as an integer; it is used
                        // only when the cycle length is _NUMINTERVALS.
                        base.XmlNodeValueToPropertyInt(
                            BasicForecastingModel.Properties.Properties_IntervalsPerSeasonalCycle.ToString(), 
                            node
                        );
                        break;
                    case "m_lTrend":
                        PropertyOptionList degreeOfTimeTrendModelList = 
                            base.GetPropertyOptionList(
                            BasicForecastingModel.Properties.Properties_DegreeOfTimeTrendModel.ToString()
                        );
                        
                        string propertiesTrendValue = 
                            ((XmlNamedNodeMap)node.Attributes).GetNamedItem("Value").Value;

                        // Old trend codes 0, 1 and 2 select the options whose code is TREND=1,
                        // TREND=2 and TREND=3.
                        switch (propertiesTrendValue)
                        {
                            case "0":
                                degreeOfTimeTrendModelList.Value = 
                                    degreeOfTimeTrendModelList.Options["_CONSTANT"];
                                break;
                            case "1":
                                degreeOfTimeTrendModelList.Value = 
                                    degreeOfTimeTrendModelList.Options["_LINEAR"];
                                break;
                            case "2":
                                degreeOfTimeTrendModelList.Value = 
                                    degreeOfTimeTrendModelList.Options["_QUADRATIC"];
                                break;
                        }
                        break;
                    case "m_strLead":
                        // The old lead count becomes the number of forecasts, the property emitted
                        // with the LEAD option.
                        base.XmlNodeValueToPropertyInt(
                            BasicForecastingModel.Properties.Properties_ForecastIntervals.ToString(),
                            node
                        );
                        break;
                    case "m_bWeight1Valid":
                        // Each WeightNValid flag sets the matching show checkbox and each WeightN
                        // string the matching weight: 1 constant, 2 linear and quadratic, 3
                        // seasonal.
                        base.XmlNodeValueToPropertyBool(
                            BasicForecastingModel.Properties.Properties_ShowConstantSmoothingWeight.ToString(),
                            node
                        );
                        break;
                    case "m_strWeight1":
                        // The weights are read as doubles by the base helper.
                        base.XmlNodeValueToPropertyDouble(
                            BasicForecastingModel.Properties.Properties_ConstantSmoothingWeight.ToString(),
                            node
                        );
                        break;
                    case "m_bWeight2Valid":
                        base.XmlNodeValueToPropertyBool(
                            BasicForecastingModel.Properties.Properties_ShowLinearQuadraticSmoothingWeight.ToString(),
                            node
                        );
                        break;
                    case "m_strWeight2":
                        base.XmlNodeValueToPropertyDouble(
                            BasicForecastingModel.Properties.Properties_LinearQuadraticSmoothingWeight.ToString(),
                            node
                        );
                        break;
                    case "m_bWeight3Valid":
                        base.XmlNodeValueToPropertyBool(
                            BasicForecastingModel.Properties.Properties_ShowSeasonalSmoothingWeight.ToString(),
                            node
                        );
                        break;
                    case "m_strWeight3":
                        base.XmlNodeValueToPropertyDouble(
                            BasicForecastingModel.Properties.Properties_SeasonalSmoothingWeight.ToString(),
                            node
                        );
                        break;
                    case "m_strAlpha":
                        {
                            //Setting the confidence level property from the alpha value,
                            //as there is only an alpha value in Pre-V3 state xml
                            PropertyConfidenceLevel propertyConfident = 
                                (PropertyConfidenceLevel)this.GetPropertyConfidenceLevel(
                                BasicForecastingModel.Properties.Properties_ConfidenceLevel.ToString()
                            );
                            // The alpha text is parsed with the invariant culture, so a point
                            // always separates the fraction whatever the user's locale. Example:
                            // alpha 0.05 gives 100 - 5 = 95 percent, and alpha 0.1 gives 90.
                            double result = Convert.ToDouble(((XmlNamedNodeMap)node.Attributes).GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
                            propertyConfident.SetPercentValue(100-result*100);
                        }
                        break;
                    // The old create-OUT flag has no counterpart: OutForecast has no condition in
                    // DefineOutputDatasets.
                    case "m_bDSCreateOUT":
                        break;
                    case "m_bDSCreateOUTEST":
                        // Saving estimates sets SaveParameterEstimates, the condition of the
                        // OutParameterEstimates dataset.
                        base.XmlNodeValueToPropertyBool(
                            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString(),
                            node
                        );
                        break;
                    case "m_strDSNameOUT":
                        // The dataset name is restored with the server name found in the first
                        // pass; the first argument is the dataset key from DefineOutputDatasets.
                        base.XmlNodeValueToOutputDataSetName(
                            "OutForecast",
                            node, serverName
                        );
                        break;
                    case "m_strDSNameOUTEST":
                        base.XmlNodeValueToOutputDataSetName(
                            "OutParameterEstimates",
                            node, serverName
                        );
                        break;
                } //switch(node.Name)
            } //try
            catch (Exception err) 
            {
                // The message names the node and includes the error text and stack trace; after it
                // the loop continues with the next child.
                EGMessageBox.Show( 
                    string.Format(
                        "The task failed to migrate {0}\r\r{1}\r{2}"
                        , node.Name
                        , err.Message
                        , err.StackTrace
                    )
                    , "Task Migration"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Stop
                );
            } //catch (Exception err) 
        }//foreach(XmlNode node in xmld.FirstChild.ChildNodes)

        //
        // Convert the task back to a string
        //
        XML3 = this.XmlState;
    } //END public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)


    /// <summary>
    /// Define the roles required by this task
    /// </summary>
    public override void DefineRoles()
    {
        //
        // Input variables role
        // 
        Role roleFORECAST = new Role("RoleFORECAST", this);
        roleFORECAST.Label = this.TaskString("IDS_FORECAST");
        roleFORECAST.MinNumVars = 1; 
        roleFORECAST.MaxNumVars = 0;
        roleFORECAST.Unique = false;
        // The VAR code supplies its own semicolon later in GARRETRACode.
        roleFORECAST.AppendSemicolon = false;
        roleFORECAST.Type = Role.RoleTypes.BOTH;
        // The role's code goes between the BeforeVAR and InVARBeforeSemicolon pieces in
        // GARRETRACode, which writes the VAR statement only when the role yields text.
        roleFORECAST.GARRETRAOption = "VAR";
        this.State.Roles.Add(roleFORECAST);
        
        //
        // Time ID role. The New ID pseudo variable is an option for this role.
        // If the New Id variable is chosen, the time ID properties are used to
        // create it.
        // 
        Role roleTimeID = new Role("RoleTimeID", "RoleID",this);
        // Exactly one time ID variable: MinNumVars and MaxNumVars are both 1, and GARRETRACode,
        // the interval accessors and the event handlers read only Variables[0].
        roleTimeID.Label = this.TaskString("IDS_TIMEID_VARIABLE");
        roleTimeID.MinNumVars = 1; 
        roleTimeID.MaxNumVars = 1; 
        roleTimeID.Unique = false;
        roleTimeID.Type = Role.RoleTypes.BOTH;
        roleTimeID.GARRETRAOption = "ID";
        roleTimeID.ExcludeRoles.Add("RoleFORECAST");
        roleTimeID.ExcludeRoles.Add("RoleBY");
        // Each variable in this role gets a property group of type TimeIDProperties; migration,
        // OnXmlStateChanged and the interval accessors read that group by the variable's name.
        roleTimeID.IncludePropertiesCode = true;
        roleTimeID.VariablePropertiesType = typeof(CommonTaskClasses.TimeIDProperties);
        // RoleTimeID_Changed keeps PropPseudoVarTimeId and the options panel in step with what the
        // role holds.
        roleTimeID.StateChanged += new StateChangedEventHandler(RoleTimeID_Changed);
        this.State.Roles.Add(roleTimeID);

        //
        // BY roles
        //
        Role BY = new Role("RoleBY", this);
        // The BY role keeps the framework defaults apart from its label; its count drives many
        // conditions below through roleCount:RoleBY.
        BY.Label = this.TaskString("IDS_BY");
        this.State.Roles.Add(BY);

        //
        // Finally, add the pseudo variable used to create a new ID variabe
        //

        //
        // NewTimeID variable
        //
        Variable newTimeIDVar = Variable.NewPseudoVariable(
            "NewTimeID", 
            new ResourceID("NewTimeID.Description", TaskTranslate),
            Variable.Groups.OTHERCONTINUOUS,
            this
        );
        // The pseudo variable is in the OTHERCONTINUOUS group, so RoleTimeID_Changed never shows
        // its not-a-date warning for it, and ActiveDataHasChanged skips it by its Pseudo class
        // instead.
        this.State.Variables.Add(newTimeIDVar);

        Role tiidRole = (Role)this.State.Roles["RoleTimeID"];
        Variable timidVar = (Variable)this.State.Variables["NewTimeID"];
        // Every role in State other than the time ID role gets the pseudo variable on its
        // prohibited list, so NewTimeID can sit only in RoleTimeID; a role added after this loop
        // would not get the prohibition.
        foreach (Role role in this.State.Roles)
        {
            if (role != tiidRole)
            {
                role.ProhibitedVariables.Add(timidVar);
            } // if (role != tiidRole)
        }
    } //END public override void DefineRoles()

    /// <summary>
    /// Define the properties used by this task
    /// </summary>
    public override void DefineProperties()
    {
        base.DefineProperties();

        //
        // Convenience object pointing to output datasets
        //
        DatasetCollection outputDatasets = this.State.OutputData;

        // Set during migration and read by its m_listIdVars case; CreateNewTimeIDName below is
        // enabled only while this flag is true.
        PropertyBool properties_CreateNewTimeID = new PropertyBool(
            "Properties_CreateNewTimeID", 
            this
        );
        properties_CreateNewTimeID.Description.ID = 
            new ResourceID("PropCreateNewTimeID.Description", TaskTranslate);

        properties_CreateNewTimeID.Value = false;
        
        //Normall False, properties disabled when widget is hidden 
        properties_CreateNewTimeID.FalseWhenDisabled = true;

        properties_CreateNewTimeID.Parameterizable = false;
        
        this.State.Properties.Add(properties_CreateNewTimeID);

        // Records whether RoleTimeID holds the NewTimeID pseudo variable. RoleTimeID_Changed and
        // migration set it, and the NewTimeID output dataset and OnXmlStateChanged test it.
        PropertyBool properties_PseudoVarTimeId = new PropertyBool(
            "PropPseudoVarTimeId",
            this
        );
        properties_PseudoVarTimeId.Parameterizable = false;

        properties_PseudoVarTimeId.Value = false;

        this.State.Properties.Add(properties_PseudoVarTimeId);

        PropertyString properties_CreateNewTimeIDName = new PropertyString(
            BasicForecastingModel.Properties.Properties_CreateNewTimeIDName.ToString(), 
            this
        );
        properties_CreateNewTimeIDName.Description.ID = 
            new ResourceID(
            "PropCreateNewTimeIDName.Description",
            TaskTranslate
        );

        // The default name text comes from the translated resources.
        properties_CreateNewTimeIDName.Value = TaskString("PropCreateNewTimeIDName.DefaultValue");
        
        // AppendCRLF, ShowEquals and TabCount are all turned off so the name's code has no line
        // break, equals sign or leading tab.
        properties_CreateNewTimeIDName.AppendCRLF = false;
        
        properties_CreateNewTimeIDName.ShowEquals = false;
        
        properties_CreateNewTimeIDName.TabCount = 0;

        //
        // Object property condition state
        // 
        properties_CreateNewTimeIDName.Condition.SetExpression(
            "pBool:" + 
            "Properties_CreateNewTimeID", 
            this
        );

        properties_CreateNewTimeIDName.Parameterizable = false;

        this.State.Properties.Add(properties_CreateNewTimeIDName);
        
        // The four methods share one option list; each option carries its whole clause, for
        // example METHOD=EXPO for _EXPO.
        PropertyOptionList properties_ForecastingMethod = new PropertyOptionList(
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString(),
            this
        );
        properties_ForecastingMethod.Description.ID = 
            new ResourceID(
            "PropForecastingMethod.Description", 
            TaskTranslate
        );

        //
        //STEPAR
        //
        properties_ForecastingMethod.Options.Add(
            "_STEPAR", 
            "METHOD=STEPAR", 
            new ResourceID(
                "PropForecastingMethod.Options.STEPAR",
                TaskTranslate),
            false);
        //
        //EXPO
        //
        properties_ForecastingMethod.Options.Add(
            "_EXPO", 
            "METHOD=EXPO",
            new ResourceID(
                "PropForecastingMethod.Options.EXPO", 
                TaskTranslate),
            false);
        //
        //WINTERS
        //
        properties_ForecastingMethod.Options.Add(
            "_WINTERS", 
            "METHOD=WINTERS", 
            new ResourceID(
                "PropForecastingMethod.Options.WINTERS",
                TaskTranslate),
            false);
        //
        //Additive Holt-Winters Forecasting Method Options
        //
        properties_ForecastingMethod.Options.Add(
            "_ADDWINTERS", 
            "METHOD=ADDWINTERS", 
            new ResourceID(
                "PropForecastingMethod.Options.ADDWINTERS",
                TaskTranslate),
            false);

        // Default _STEPAR, under which the smoothing weight group and all three show checkboxes
        // are disabled.
        properties_ForecastingMethod.Value = properties_ForecastingMethod.Options["_STEPAR"];

        properties_ForecastingMethod.GARRETRAOption = "METHOD";

        // ForecastingMethodChanged updates the forecasts plot's default title and resets the trend
        // degree when the method changes.
        properties_ForecastingMethod.StateChanged += new
            StateChangedEventHandler(ForecastingMethodChanged);

        // The stored process category groups the property with the other forecast options; the
        // plot and result properties further down use their own categories.
        properties_ForecastingMethod.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ForecastingMethod);

        PropertyInt properties_ForecastIntervals = new PropertyInt(
            BasicForecastingModel.Properties.Properties_ForecastIntervals.ToString(), 
            this
        );
        properties_ForecastIntervals.Description.ID = 
            new ResourceID(
            "PropForecastIntervals.Description", 
            TaskTranslate
        );

        // 12 forecasts by default, with 0 allowed as the lower bound and 32767 as the upper.
        properties_ForecastIntervals.Value = 12;
        properties_ForecastIntervals.Min = 0;
        properties_ForecastIntervals.Max = 32767; // short.MaxValue

        // Emitted with the LEAD option in the PROC FORECAST statement.
        properties_ForecastIntervals.GARRETRAOption = "LEAD";

        properties_ForecastIntervals.Validation = 
            Property.ValidationType.Numeric;

        properties_ForecastIntervals.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ForecastIntervals);

        PropertyOptionList properties_TimeInterval = new PropertyOptionList(
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString(), 
            this
        );
        properties_TimeInterval.Description.ID = 
            new ResourceID(
            "PropTimeInterval.Description", 
            TaskTranslate
        );

        //
        //YEAR
        //
        properties_TimeInterval.Options.Add(
            "_YEAR", 
            "INTERVAL=YEAR",
            new ResourceID(
            "PropTimeInterval.Options.YEAR", 
            TaskTranslate),
            false);

        //
        //SEMIYEAR
        //
        properties_TimeInterval.Options.Add(
            "_SEMIYEAR", 
            "INTERVAL=SEMIYEAR",
            new ResourceID(
            "PropTimeInterval.Options.SEMIYEAR", 
            TaskTranslate),
            false);

        //
        //QTR
        //
        properties_TimeInterval.Options.Add(
            "_QTR", 
            "INTERVAL=QTR",
            new ResourceID(
            "PropTimeInterval.Options.QTR", 
            TaskTranslate),
            false);
        
        //
        //MONTH
        //
        properties_TimeInterval.Options.Add(
            "_MONTH", 
            "INTERVAL=MONTH",
            new ResourceID(
            "PropTimeInterval.Options.MONTH", 
            TaskTranslate),
            false);
        
        //
        //SEMImONTH
        //
        properties_TimeInterval.Options.Add(
            "_SEMIMONTH", 
            "INTERVAL=SEMIMONTH",
            new ResourceID(
            "PropTimeInterval.Options.SEMIMONTH", 
            TaskTranslate),
            false);

        //
        //TENDAY
        //
        properties_TimeInterval.Options.Add(
            "_TENDAY", 
            "INTERVAL=TENDAY",
            new ResourceID(
            "PropTimeInterval.Options.TENDAY", 
            TaskTranslate),
            false);
        
        //
        //WEEK
        //
        properties_TimeInterval.Options.Add(
            "_WEEK", 
            "INTERVAL=WEEK",
            new ResourceID(
            "PropTimeInterval.Options.WEEK", 
            TaskTranslate),
            false);
        //
        //WEEKDAY
        //
        properties_TimeInterval.Options.Add(
            "_WEEKDAY", 
            "INTERVAL=WEEKDAY",
            new ResourceID(
            "PropTimeInterval.Options.WEEKDAY", 
            TaskTranslate),
            false);
        //
        //DAY
        //
        properties_TimeInterval.Options.Add(
            "_DAY", 
            "INTERVAL=DAY",
            new ResourceID(
            "PropTimeInterval.Options.DAY", 
            TaskTranslate),
            false);
        //
        //HOUR
        //
        properties_TimeInterval.Options.Add(
            "_HOUR", 
            "INTERVAL=HOUR",
            new ResourceID(
            "PropTimeInterval.Options.HOUR", 
            TaskTranslate),
            false);
        //
        //MINUTE
        //
        properties_TimeInterval.Options.Add(
            "_MINUTE", 
            "INTERVAL=MINUTE",
            new ResourceID(
            "PropTimeInterval.Options.MINUTE", 
            TaskTranslate),
            false);
        //
        //SECOND
        //
        properties_TimeInterval.Options.Add(
            "_SECOND", 
            "INTERVAL=SECOND",
            new ResourceID(
            "PropTimeInterval.Options.SECOND", 
            TaskTranslate),
            false);

        // _NUMUNITS has empty code. Example: with _QTR the list gives INTERVAL=QTR and
        // TimeUnitsPerInterval is disabled; with _NUMUNITS the list gives nothing and the integer
        // property, which also uses the INTERVAL option, supplies the interval.
        properties_TimeInterval.Options.Add(
            "_NUMUNITS", 
            "",
            new ResourceID(
            "PropTimeInterval.Options.NUMUNITS", 
            TaskTranslate),
            false);

        // The task-level interval is enabled only when the time ID role is empty or holds a real
        // column; with the pseudo variable the interval comes from the time ID's own starting or
        // existing group through PropTimeIntervalCodeFrag.
        properties_TimeInterval.Condition.SetExpression(
            "(roleCount:" + "RoleTimeID" + "=0) | " +
            "(roleCount:" + "RoleTimeID" + ">0 & !(role:" + "RoleTimeID" +
            ".var(0).classIs(PseudoVariable)))",
            this
        );

        // Default _NUMUNITS, so the interval is the unit count below, 1, until another option is
        // chosen.
        properties_TimeInterval.Value = properties_TimeInterval.Options["_NUMUNITS"];

        properties_TimeInterval.GARRETRAOption = "INTERVAL";

        properties_TimeInterval.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_TimeInterval);
        
        PropertyInt properties_TimeUnitsPerInterval = new PropertyInt(
            BasicForecastingModel.Properties.Properties_TimeUnitsPerInterval.ToString(), 
            this
        );
        properties_TimeUnitsPerInterval.Description.ID = 
            new ResourceID(
            "PropTimeUnitsPerInterval.Description", 
            TaskTranslate
        );

        // 1 to 32767, default 1.
        properties_TimeUnitsPerInterval.Value = 1;
        properties_TimeUnitsPerInterval.Min = 1;
        properties_TimeUnitsPerInterval.Max = 32767; // short.MaxValue

        // Shares the INTERVAL option with the interval list; the conditions keep the two from both
        // producing a value at once.
        properties_TimeUnitsPerInterval.GARRETRAOption = "INTERVAL";

        properties_TimeUnitsPerInterval.Validation = 
            Property.ValidationType.Numeric;

        // Enabled in two cases: a real time ID column with _NUMUNITS selected, or the pseudo
        // variable built from a starting date whose starting-group interval is NUM_UNITS. The
        // label below uses the same expression, so label and box appear together.
        properties_TimeUnitsPerInterval.Condition.SetExpression(
            "(!(role:" + "RoleTimeID" + ".var(0).classIs(PseudoVariable))" +
            " & pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString() +
            "._NUMUNITS" + ") |" +
            
            "(role:" + "RoleTimeID" + ".var(0).classIs(PseudoVariable) &  " +
            
            "role:" + "RoleTimeID" + ".properties.all(pOpList:" +
                        "PropTimeIDMethod.STARTING_DATE)" +
            
            " & role:" + "RoleTimeID" + ".properties.all(pGroup:" +
                        "PropStartingGroup.pOpList:PropTimeIDInterval.NUM_UNITS))",
            this
        );

        // PropTimeUnitsPerInterval_Changed copies a changed value into the pseudo variable's
        // starting group.
        properties_TimeUnitsPerInterval.StateChanged += 
            new StateChangedEventHandler(PropTimeUnitsPerInterval_Changed);

        properties_TimeUnitsPerInterval.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_TimeUnitsPerInterval);

        // This string property is the label shown beside the unit count box; it is not
        // parameterizable and follows the same condition.
        PropertyString properties_TimeUnitsPerIntervalGarretraLabel = new PropertyString(
            BasicForecastingModel.Properties.Properties_TimeUnitsPerIntervalGarretraLabel.ToString(),
            this
        );
        properties_TimeUnitsPerIntervalGarretraLabel.Description.ID = 
            new ResourceID(
            "PropTimeUnitsPerIntervalGarretraLabel.Description", 
            TaskTranslate
        );

        properties_TimeUnitsPerIntervalGarretraLabel.Value = 
            TaskString("PropTimeUnitsPerIntervalGarretraLabel.DefaultValue");

        properties_TimeUnitsPerIntervalGarretraLabel.Condition.SetExpression(
            "(!(role:" + "RoleTimeID" + ".var(0).classIs(PseudoVariable))" +
            " & pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString() +
            "._NUMUNITS" + ") |" +
            
            "(role:" + "RoleTimeID" + ".var(0).classIs(PseudoVariable) &  " +
            
            "role:" + "RoleTimeID" + ".properties.all(pOpList:" +
                        "PropTimeIDMethod.STARTING_DATE)" +
            
            " & role:" + "RoleTimeID" + ".properties.all(pGroup:" +
                        "PropStartingGroup.pOpList:PropTimeIDInterval.NUM_UNITS))",
            this
        );

        properties_TimeUnitsPerIntervalGarretraLabel.Parameterizable = false;
        
        this.State.Properties.Add(
            properties_TimeUnitsPerIntervalGarretraLabel
        );

        // Supplies the INTERVAL clause for the pseudo time ID, since Properties_TimeInterval is
        // then disabled. Fragment 0 covers a periodic existing date, fragment 1 a starting date
        // other than NUM_UNITS; for a starting date with NUM_UNITS neither applies and
        // TimeUnitsPerInterval supplies the value.
        PropertyCodeFragment properties_TimeIntervalCodeFrag = new PropertyCodeFragment(
            "PropTimeIntervalCodeFrag",
            this
        );
        properties_TimeIntervalCodeFrag.Parameterizable = false;

        // Both fragments write a tab, INTERVAL= and the value returned by their method, then a
        // line break.
        properties_TimeIntervalCodeFrag.Fragments[0].Code = "\tINTERVAL={0}\r\n";

        // The string names GetExistingTimeInterval of this class, so the method and the string
        // must be renamed together.
        properties_TimeIntervalCodeFrag.Fragments[0].Parameters[0] = new Parameter(this, 
            "GetExistingTimeInterval");

        //
        // This fragment should only be output if
        // 1. A time Id Variable has been selected.
        // 2. The time Id valiable is existing.
        // 3. It is periodic.
        // 4. It is operating in existing mode.
        //
        // Object property condition state
        // 
        properties_TimeIntervalCodeFrag.Fragments[0].Condition.SetExpression(
            " role:" + "RoleTimeID" +
            ".properties.all(pGroup:PropExistingGroup.pBool:PropPeriodic=true)" +
            " & role:" + "RoleTimeID" + ".properties.all(pOpList:" +
                        "PropTimeIDMethod.EXISTING_DATE)",
            this
        );

        properties_TimeIntervalCodeFrag.Fragments[1].Code = "\tINTERVAL={0}\r\n";

        // The string names GetStartingTimeInterval, which returns the starting group's interval
        // text.
        properties_TimeIntervalCodeFrag.Fragments[1].Parameters[0] = new Parameter(this, 
            "GetStartingTimeInterval");
        //
        // This fragment shoudl be output if
        // 1. A time Id Variable has been selected.
        // 2. The time ID variable is a date from a date/timtimeID.
        // 3. It is not a NUMVARS time ID variable.
        //
        properties_TimeIntervalCodeFrag.Fragments[1].Condition.SetExpression(
            " role:" + "RoleTimeID" + ".properties.all(pOpList:" +
                        "PropTimeIDMethod.STARTING_DATE)" +
            "& role:" + "RoleTimeID" + ".properties.none(pGroup:" +
                                "PropStartingGroup" + 
                                ".pOpList:" + 
                                "PropTimeIDInterval" + 
                                ".NUM_UNITS)",
                      this
        );

        // The whole fragment needs a pseudo variable in RoleTimeID, the mirror image of
        // Properties_TimeInterval's condition.
        properties_TimeIntervalCodeFrag.Condition.SetExpression(
            "roleCount:" + "RoleTimeID" + ">0 & role:" + 
            "RoleTimeID" + ".var(0).classIs(PseudoVariable)",
            this
        );

        this.State.Properties.Add(properties_TimeIntervalCodeFrag);

        PropertyNull properties_SeasonalCycleLengthGarretraPlainGroupBox =
            new PropertyNull(
            BasicForecastingModel.Properties.Properties_SeasonalCycleLengthGarretraPlainGroupBox.ToString(),
            this
            );

        properties_SeasonalCycleLengthGarretraPlainGroupBox.Description.ID = 
            new ResourceID(
            "PropSeasonalCycleLengthGarretraPlainGroupBox.Description",
            TaskTranslate
        );

        // The group box appears only for the two Winters methods and not for the _YEAR, _TENDAY,
        // _WEEK or _WEEKDAY intervals of the task-level list; unlike conditionWinters below it
        // does not look at the pseudo time ID's own interval.
        properties_SeasonalCycleLengthGarretraPlainGroupBox.Condition.SetExpression(
            "(pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._WINTERS | pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._ADDWINTERS) & " +
            "( " +
            "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._YEAR & " +
            "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._TENDAY & " +
            "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._WEEK & " +
            "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._WEEKDAY " +
            ")",
            this
        );

        this.State.Properties.Add(properties_SeasonalCycleLengthGarretraPlainGroupBox);

        //
        // Construct the Seasonal Cycle Length 
        //

        string QuarterlyCondition = 
            "pOpList:" + 
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._QTR";

        // The task-level tests nest: DailyWeekdays adds _DAY to the hour, minute and second test,
        // MonthlyAndSemimonthly adds _MONTH and _SEMIMONTH, and SemiAnnually adds _SEMIYEAR.
        // Example: with _HOUR selected the hour, one-day, month and six-month cycle options are
        // all enabled; with _QTR only the two quarter options and _NUMINTERVALS are.
        string hourly_minute_SecondCondition  = 
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._HOUR | " +
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._MINUTE | " +
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._SECOND";

        string DailyWeekdays = 
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._DAY | " +
            hourly_minute_SecondCondition;

        string MonthlyAndSemimonthly = 
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._MONTH | " +
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._SEMIMONTH | " +
                 DailyWeekdays;

        string SemiAnnually = 
            "pOpList:" +
            BasicForecastingModel.Properties.Properties_TimeInterval.ToString () +
            "._SEMIYEAR | " +
                MonthlyAndSemimonthly;

        // True when no time ID is set or it is a real column, that is when the task-level interval
        // list is the interval source; the pseudo variable case splits into the starting-date and
        // existing-date checks below.
        string stringNoValidityCheck = 
            "(roleCount:" + "RoleTimeID" + "=0 | " +
            "(roleCount:" + "RoleTimeID" + ">0 & !role:" + "RoleTimeID" +
            ".var(0).classIs(PseudoVariable)))";


        string stringNoValidityCheckWithPseudoVar = "(roleCount:" + "RoleTimeID" + ">0 & role:" + "RoleTimeID" +
            ".var(0).classIs(PseudoVariable))";

        string stringStartingCheck = "role:" + "RoleTimeID" + ".properties.all(pOpList:" + "PropTimeIDMethod.STARTING_DATE)";

        string stringExistingCheck = "role:" + "RoleTimeID" + ".properties.all(pOpList:" + "PropTimeIDMethod.EXISTING_DATE)";

        // Starting-date tests read PropStartingGroup.PropTimeIDInterval, existing-date tests
        // PropExistingGroup.PropTimeIDDateInterval, and both chains nest like the task-level
        // tests: semiannual includes monthly and 1_AND_16, which include daily, which includes
        // hourly, minute and second.
        string stringQuarterlyPropQTR = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.QUARTERLY)";

        string stringHourPropMinutePropSeconds = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.HOURLY) | " + 
            "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.MINUTE)" +
            "| role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.SECOND)";

        string stringDailyProp = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.DAILY) |" +
            stringHourPropMinutePropSeconds;

        string stringMonthly = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.MONTHLY) | " + 
            "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.1_AND_16)| " + 
            stringDailyProp;

        string stringSemiAnnual = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.SEMIANNUAL) | " +
            stringMonthly;

        string stringExistingPropQTR = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.QUARTERLY)";

        string stringExistingPropHourMinutePropSeconds = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.HOURLY) | " +
            "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.MINUTE)" +
            "| role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.SECOND)";

        string stringExistingPropDaily = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.DAILY) |" +
            stringExistingPropHourMinutePropSeconds;

        string stringExistingPropMonthly = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.MONTHLY) | " + 
            "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.1_AND_16)| " + 
            stringExistingPropDaily;

        string stringExistingPropSemiAnnual = "role:" + "RoleTimeID" + ".properties.all(pGroup:" + "PropExistingGroup.pOpList:PropTimeIDDateInterval.SEMIANNUAL) | " +
            stringExistingPropMonthly;

        // Each option condition ORs three branches, one per interval source: the task-level list,
        // the starting group and the existing group. The role tests in the branches exclude each
        // other, so at most one branch can hold.
        string conditionQuarterlyQTR = 
            "(((" + stringNoValidityCheck + ") & (" + 
            QuarterlyCondition         + ") ) | ((" + 
            stringNoValidityCheckWithPseudoVar   + ") & (" + stringStartingCheck + ") & (" +
            stringQuarterlyPropQTR   +")) |((" + 
            stringNoValidityCheckWithPseudoVar   + ") & (" + stringExistingCheck + ") & (" +
            stringExistingPropQTR    + ")))";

        string conditionHourHourMinuteSecond = 
            "(((" + stringNoValidityCheck + ") & (" + 
            hourly_minute_SecondCondition + ") ) | ((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringStartingCheck+") & (" +
            stringHourPropMinutePropSeconds + ")) |((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringExistingCheck+") & (" +
            stringExistingPropHourMinutePropSeconds + ")))";

        string conditionDailyWeekdays = 
            "(((" + stringNoValidityCheck + ") & (" + 
            DailyWeekdays       + ") ) | ((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringStartingCheck + ") & (" +
            stringDailyProp     + ")) |((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringExistingCheck + ") & (" +
            stringExistingPropDaily      + ")))";

        string conditionMonthlyAndSemimonthly = 
            "(((" + stringNoValidityCheck + ") & (" + 
            MonthlyAndSemimonthly + ") ) | ((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringStartingCheck + ") & (" +
            stringMonthly + ")) |((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringExistingCheck + ") & (" +
            stringExistingPropMonthly + ")))";

        string conditionSemiAnnually = 
            "(((" + stringNoValidityCheck + ") & (" + 
            SemiAnnually+ ") ) | ((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringStartingCheck + ") & (" +
            stringSemiAnnual + ")) |((" + 
            stringNoValidityCheckWithPseudoVar + ") & (" + stringExistingCheck + ") & (" +
            stringExistingPropSemiAnnual+ ")))";

        // Enables the cycle length for the two Winters methods unless the active interval source
        // selects _YEAR, _TENDAY, _WEEK or _WEEKDAY in the task list, or YEARLY, DAILY_NOWEEKEND,
        // WEEKLY or 1_11_AND_21 in the time ID groups.
        string conditionWinters = 
            "(" +
                "(" +
                    "pOpList:" + BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() + "._WINTERS " +
                        "| " + 
                    "pOpList:" + BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() + "._ADDWINTERS" +
                ")" +
            ") & " +
            "(" +
                    "(" + stringNoValidityCheck + " & " +
                        "(" +
                           "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._YEAR & " +
                           "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._TENDAY & " +
                           "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._WEEK & " +
                           "!pOpList:" + BasicForecastingModel.Properties.Properties_TimeInterval.ToString () + "._WEEKDAY " +
                        ")" +
                    ") | " +
                    "(" + stringNoValidityCheckWithPseudoVar + "& " +
                        " " +
                        "(" +
                                "role:" + "RoleTimeID" + ".properties.all(pOpList:" + "PropTimeIDMethod.STARTING_DATE)" +
                                " & " +
                                "(" +
                                    "role:" + "RoleTimeID" + ".properties.none(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.YEARLY)" +
                                    " & " +
                                    "role:" + "RoleTimeID" + ".properties.none(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.DAILY_NOWEEKEND)" +
                                    "& " +
                                    "role:" + "RoleTimeID" + ".properties.none(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.WEEKLY)" +
                                    "& " +
                                    "role:" + "RoleTimeID" + ".properties.none(pGroup:" + "PropStartingGroup.pOpList:PropTimeIDInterval.1_11_AND_21)" +
                                ")" +
                        ")" +
                    ") " +
                    " | " +
                    "(" + stringNoValidityCheckWithPseudoVar + "& " +
                        " " +
                        "(" +
                                "role:" + "RoleTimeID" + ".properties.all(pOpList:" + "PropTimeIDMethod.EXISTING_DATE)" +
                                " & " +
                                "(" +
                                    "role:" + "RoleTimeID" + ".properties.none" +
                                        "(pGroup:" + "PropExistingGroup" + 
                                    ".pOpList:" + "PropTimeIDDateInterval" + ".YEARLY)" +
                                    " & " +
                                    "role:" + "RoleTimeID" + ".properties.none" +
                                        "(pGroup:" + "PropExistingGroup" + 
                                    ".pOpList:" + "PropTimeIDDateInterval" + ".DAILY_NOWEEKEND)" +
                                    "& " +
                                    "role:" + "RoleTimeID" + ".properties.none" +
                                        "(pGroup:" + "PropExistingGroup" + 
                                    ".pOpList:" + "PropTimeIDDateInterval" + ".WEEKLY)" +
                                    "& " +
                                    "role:" + "RoleTimeID" + ".properties.none" +
                                        "(pGroup:" + "PropExistingGroup" + 
                                    ".pOpList:" + "PropTimeIDDateInterval" + ".1_11_AND_21)" +
                                ")" +
                        ")" +
                    ")" +
            ")";

        // Fifteen options: two quarter lengths, six hour lengths, one day, five month lengths and
        // the free count _NUMINTERVALS.
        PropertyOptionList properties_SeasonalCycleLength = new PropertyOptionList(
            BasicForecastingModel.Properties.Properties_SeasonalCycleLength.ToString(), 
            this
        );
        properties_SeasonalCycleLength.Description.ID = 
            new ResourceID(
            "PropSeasonalCycleLength.Description", 
            TaskTranslate
        );

        properties_SeasonalCycleLength.Options.Add(
            "_ONEQTR", 
            "SEASONS=QTR",
            new ResourceID("PropSeasonalCycleLength.Options.ONEQTR", TaskTranslate),
            false
        );
        // Conditions are attached by position right after each Add, so the indexes 0 to 13 must
        // follow the Add order; inserting an option shifts every later index.
        properties_SeasonalCycleLength.Options[0].Condition.SetExpression(
            conditionQuarterlyQTR,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_TWOQTRS", 
            "SEASONS=QTR2",
            new ResourceID("PropSeasonalCycleLength.Options.TWOQTRS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[1].Condition.SetExpression(
            conditionQuarterlyQTR,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_ONEHOUR", 
            "SEASONS=HOUR",
            new ResourceID("PropSeasonalCycleLength.Options.ONEHOUR", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[2].Condition.SetExpression(
            conditionHourHourMinuteSecond,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_TWOHOURS", 
            "SEASONS=HOUR2",
            new ResourceID("PropSeasonalCycleLength.Options.TWOHOURS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[3].Condition.SetExpression(
            conditionHourHourMinuteSecond,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_THREEHOURS", 
            "SEASONS=HOUR3",
            new ResourceID("PropSeasonalCycleLength.Options.THREEHOURS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[4].Condition.SetExpression(
            conditionHourHourMinuteSecond,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_SIXHOURS", 
            "SEASONS=HOUR6",
            new ResourceID("PropSeasonalCycleLength.Options.SIXHOURS", 
            TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[5].Condition.SetExpression(
            conditionHourHourMinuteSecond,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_EIGHTHOURS", 
            "SEASONS=HOUR8",
            new ResourceID("PropSeasonalCycleLength.Options.EIGHTHOURS", 
            TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[6].Condition.SetExpression(
            conditionHourHourMinuteSecond,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_TWELVEHOURS", 
            "SEASONS=HOUR12",
            new ResourceID("PropSeasonalCycleLength.Options.TWELVEHOURS", 
            TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[7].Condition.SetExpression(
            conditionHourHourMinuteSecond,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_ONEDAY", 
            "SEASONS=DAY",
            new ResourceID("PropSeasonalCycleLength.Options.ONEDAY", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[8].Condition.SetExpression(
            conditionDailyWeekdays,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_ONEMONTH", 
            "SEASONS=MONTH",
            new ResourceID("PropSeasonalCycleLength.Options.ONEMONTH", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[9].Condition.SetExpression(
            conditionMonthlyAndSemimonthly,
            this
        );
        properties_SeasonalCycleLength.Options.Add(
            "_TWOMONTHS", 
            "SEASONS=MONTH2",
            new ResourceID("PropSeasonalCycleLength.Options.TWOMONTHS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[10].Condition.SetExpression(
            conditionMonthlyAndSemimonthly,
            this
        );

        properties_SeasonalCycleLength.Options.Add(
            "_THREEMONTHS", 
            "SEASONS=MONTH3",
            new ResourceID("PropSeasonalCycleLength.Options.THREEMONTHS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[11].Condition.SetExpression(
            conditionMonthlyAndSemimonthly,
            this
        );
        properties_SeasonalCycleLength.Options.Add(
            "_FOURMONTHS", 
            "SEASONS=MONTH4",
            new ResourceID("PropSeasonalCycleLength.Options.FOURMONTHS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[12].Condition.SetExpression(
            conditionMonthlyAndSemimonthly,
            this
        );
        properties_SeasonalCycleLength.Options.Add(
            "_SIXMONTHS", 
            "SEASONS=MONTH6",
            new ResourceID("PropSeasonalCycleLength.Options.SIXMONTHS", TaskTranslate),
            false
        );
        properties_SeasonalCycleLength.Options[13].Condition.SetExpression(
            conditionSemiAnnually,
            this
        );
        // _NUMINTERVALS has no option condition and empty code; when chosen,
        // Properties_IntervalsPerSeasonalCycle supplies the SEASONS clause.
        properties_SeasonalCycleLength.Options.Add(
            "_NUMINTERVALS", 
            "",
            new ResourceID("PropSeasonalCycleLength.Options.NUMINTERVALS", 
            TaskTranslate),
            false
        );
        // Index 14 is _NUMINTERVALS, the last option added, which makes it the default.
        properties_SeasonalCycleLength.Value = properties_SeasonalCycleLength.Options[14];

        properties_SeasonalCycleLength.GARRETRAOption = "SEASONS";

        // The list as a whole follows conditionWinters, while each option additionally follows its
        // own interval condition.
        properties_SeasonalCycleLength.Condition.SetExpression(
            conditionWinters,
            this
        );
        
        properties_SeasonalCycleLength.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_SeasonalCycleLength);
        
        PropertyInt properties_IntervalsPerSeasonalCycle = new PropertyInt(
            BasicForecastingModel.Properties.Properties_IntervalsPerSeasonalCycle.ToString(), 
            this
        );
        properties_IntervalsPerSeasonalCycle.Description.ID = 
            new ResourceID(
            "PropIntervalsPerSeasonalCycle.Description", 
            TaskTranslate
        );

        // Default and minimum 2, maximum 1000.
        properties_IntervalsPerSeasonalCycle.Value = 2;
        properties_IntervalsPerSeasonalCycle.Min = 2;
        properties_IntervalsPerSeasonalCycle.Max = 1000;

        // Shares the SEASONS option with the cycle length list, whose _NUMINTERVALS code is empty,
        // so only one SEASONS value results.
        properties_IntervalsPerSeasonalCycle.GARRETRAOption = "SEASONS";

        properties_IntervalsPerSeasonalCycle.Validation = 
            Property.ValidationType.Numeric;

        // Enabled only when the cycle length is _NUMINTERVALS and conditionWinters holds; the
        // label below shares this expression.
        string conditionString = 
            "((" +
                "pOpList:" + BasicForecastingModel.Properties.Properties_SeasonalCycleLength.ToString() +
                    "._NUMINTERVALS" +
            ") & " + conditionWinters + ")";

        properties_IntervalsPerSeasonalCycle.Condition.SetExpression(
            conditionString,
            this
        );

        properties_IntervalsPerSeasonalCycle.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_IntervalsPerSeasonalCycle);

        PropertyString properties_IntervalsPerSeasonalCycleGarretraLabel = new PropertyString(
            BasicForecastingModel.Properties.Properties_IntervalsPerSeasonalCycleGarretraLabel.ToString(),
            this
        );
        properties_IntervalsPerSeasonalCycleGarretraLabel.Description.ID = 
            new ResourceID(
            "PropIntervalsPerSeasonalCycleGarretraLabel.Description", 
            TaskTranslate
        );

        properties_IntervalsPerSeasonalCycleGarretraLabel.Value = 
            TaskString("PropIntervalsPerSeasonalCycleGarretraLabel.DefaultValue");

        properties_IntervalsPerSeasonalCycleGarretraLabel.Condition.SetExpression(
            conditionString,
            this
        );

        properties_IntervalsPerSeasonalCycleGarretraLabel.Parameterizable = false;
        
        this.State.Properties.Add(
            properties_IntervalsPerSeasonalCycleGarretraLabel
        );

        PropertyOptionList properties_DegreeOfTimeTrendModel = new PropertyOptionList(
            BasicForecastingModel.Properties.Properties_DegreeOfTimeTrendModel.ToString(),
            this
        );
        properties_DegreeOfTimeTrendModel.Description.ID = 
            new ResourceID(
            "PropDegreeOfTimeTrendModel.Description", 
            TaskTranslate
        );

        // The option codes are TREND=1, TREND=2 and TREND=3 for the constant, linear and quadratic
        // keys.
        properties_DegreeOfTimeTrendModel.Options.Add(
            "_CONSTANT", 
            "TREND=1",
            new ResourceID("PropDegreeOfTimeTrendModel.Options.CONSTANT", TaskTranslate),
            false
        );

        properties_DegreeOfTimeTrendModel.Options.Add(
            "_LINEAR", 
            "TREND=2",
            new ResourceID("PropDegreeOfTimeTrendModel.Options.LINEAR", TaskTranslate),
            false
        );

        properties_DegreeOfTimeTrendModel.Options.Add(
            "_QUADRATIC", 
            "TREND=3",
            new ResourceID("PropDegreeOfTimeTrendModel.Options.QUADRATIC", 
                TaskTranslate),
            false
        );

        // Default _LINEAR, which matches the 0.10557 defaults of the three smoothing weights and
        // the linear case of DegreeOfTimeTrendModelChanged.
        properties_DegreeOfTimeTrendModel.Value = properties_DegreeOfTimeTrendModel.Options["_LINEAR"];

        // DegreeOfTimeTrendModelChanged resets all three smoothing weights when the degree
        // changes.
        properties_DegreeOfTimeTrendModel.StateChanged += new 
            StateChangedEventHandler(DegreeOfTimeTrendModelChanged);
        
        properties_DegreeOfTimeTrendModel.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_DegreeOfTimeTrendModel);

        PropertyConfidenceLevel properties_ConfidenceLevel = new PropertyConfidenceLevel(
            BasicForecastingModel.Properties.Properties_ConfidenceLevel.ToString(), 
            this
        );
        properties_ConfidenceLevel.Description.ID = 
            new ResourceID(
            "PropConfidenceLevel.Description", 
            TaskTranslate
        );

        // Accepts 0.01 to 99.99 percent and offers 80, 90, 95 and 99; other values are allowed
        // because OnlyAllowValuesInList is false.
        properties_ConfidenceLevel.MinPercent = 0.01;
        properties_ConfidenceLevel.MaxPercent = 99.99;

        properties_ConfidenceLevel.Values.Add(80);
        properties_ConfidenceLevel.Values.Add(90);
        properties_ConfidenceLevel.Values.Add(95);
        properties_ConfidenceLevel.Values.Add(99);

        // Default 95 percent; GetConfidencePercent turns the stored value into the suffix of the L
        // and U rows that the forecast plot filters.
        properties_ConfidenceLevel.Percent = "95";
        properties_ConfidenceLevel.ShowPercent = true;
        properties_ConfidenceLevel.OnlyAllowValuesInList = false;

        // Emitted with the ALPHA option of PROC FORECAST.
        properties_ConfidenceLevel.GARRETRAOption = "ALPHA";

        properties_ConfidenceLevel.Validation = 
            Property.ValidationType.Numeric;
        
        properties_ConfidenceLevel.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ConfidenceLevel);

        PropertyNull properties_ComponentSmoothingWeightsGarretraPlainGroupBox = 
            new PropertyNull(
            BasicForecastingModel.Properties.Properties_ComponentSmoothingWeightsGarretraPlainGroupBox.ToString(), 
            this
            );

        properties_ComponentSmoothingWeightsGarretraPlainGroupBox.Description.ID = 
            new ResourceID(
            "PropComponentSmoothingWeightsGarretraPlainGroupBox.Description", 
            TaskTranslate
        );

        // The smoothing weights group is hidden for _STEPAR and shown for the other three methods.
        properties_ComponentSmoothingWeightsGarretraPlainGroupBox.Condition.SetExpression(
            "!pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._STEPAR",
            this
        );

        this.State.Properties.Add(
            properties_ComponentSmoothingWeightsGarretraPlainGroupBox
        );

        // The show checkboxes form a chain: constant needs a method other than _STEPAR, linear and
        // quadratic needs a Winters method and constant checked, seasonal needs a Winters method
        // and linear and quadratic checked. FalseWhenDisabled makes a disabled box read false, so
        // clearing an earlier box also turns off every later one.
        PropertyBool properties_ShowConstantSmoothingWeight = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowConstantSmoothingWeight.ToString(),
            this
        );
        properties_ShowConstantSmoothingWeight.Description.ID = 
            new ResourceID(
            "PropShowConstantSmoothingWeight.Description", 
            TaskTranslate
        );

        properties_ShowConstantSmoothingWeight.Value = false;

        properties_ShowConstantSmoothingWeight.FalseWhenDisabled = true;

        properties_ShowConstantSmoothingWeight.Condition.SetExpression(
            "!pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._STEPAR",
            this
        );

        properties_ShowConstantSmoothingWeight.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowConstantSmoothingWeight);

        PropertyDouble properties_ConstantSmoothingWeight = new PropertyDouble(
            BasicForecastingModel.Properties.Properties_ConstantSmoothingWeight.ToString(), 
            this
        );
        properties_ConstantSmoothingWeight.Description.ID = 
            new ResourceID(
            "PropConstantSmoothingWeight.Description", 
            TaskTranslate
        );

        // Each weight is limited to 0.0001 to 0.9999; the default 0.10557 is the linear-trend
        // value that DegreeOfTimeTrendModelChanged also sets.
        properties_ConstantSmoothingWeight.Min = 0.0001;
        properties_ConstantSmoothingWeight.Max = 0.9999;
        properties_ConstantSmoothingWeight.Value = 0.10557;

        // The same layout settings are used on all three weights, whose code the weight fragment
        // places one after another inside WEIGHT=( ).
        properties_ConstantSmoothingWeight.TabCount = 0;

        properties_ConstantSmoothingWeight.AppendCRLF = false;
        
        properties_ConstantSmoothingWeight.ShowEquals = false;

        properties_ConstantSmoothingWeight.Validation = 
            Property.ValidationType.Numeric;

        // Enabled only while its checkbox is on and the method is not _STEPAR.
        properties_ConstantSmoothingWeight.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowConstantSmoothingWeight.ToString() +
            " & " +

            "!pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._STEPAR",
            this
        );

        properties_ConstantSmoothingWeight.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ConstantSmoothingWeight);

        // Only for _WINTERS and _ADDWINTERS, and only once the constant weight is shown.
        PropertyBool properties_ShowLinearQuadraticSmoothingWeight = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowLinearQuadraticSmoothingWeight.ToString(),
            this
        );
        properties_ShowLinearQuadraticSmoothingWeight.Description.ID = 
            new ResourceID(
            "PropShowLinearQuadraticSmoothingWeight.Description", 
            TaskTranslate
        );

        properties_ShowLinearQuadraticSmoothingWeight.Value = false;

        properties_ShowLinearQuadraticSmoothingWeight.FalseWhenDisabled = true;

        properties_ShowLinearQuadraticSmoothingWeight.Condition.SetExpression(
            "( pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._WINTERS" +
            " | pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._ADDWINTERS" +
            " ) & " +
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowConstantSmoothingWeight.ToString(),
            this
        );

        properties_ShowLinearQuadraticSmoothingWeight.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowLinearQuadraticSmoothingWeight);

        // Same range and default as the constant weight; enabled by its checkbox together with a
        // Winters method.
        PropertyDouble properties_LinearQuadraticSmoothingWeight = new PropertyDouble(
            BasicForecastingModel.Properties.Properties_LinearQuadraticSmoothingWeight.ToString(), 
            this
        );
        properties_LinearQuadraticSmoothingWeight.Description.ID = 
            new ResourceID(
            "PropLinearQuadraticSmoothingWeight.Description", 
            TaskTranslate
        );

        properties_LinearQuadraticSmoothingWeight.Min = 0.0001;
        properties_LinearQuadraticSmoothingWeight.Max = 0.9999;
        properties_LinearQuadraticSmoothingWeight.Value = 0.10557;

        properties_LinearQuadraticSmoothingWeight.TabCount = 0;

        properties_LinearQuadraticSmoothingWeight.AppendCRLF = false;
        
        properties_LinearQuadraticSmoothingWeight.ShowEquals = false;

        properties_LinearQuadraticSmoothingWeight.Validation = 
            Property.ValidationType.Numeric;

        properties_LinearQuadraticSmoothingWeight.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowLinearQuadraticSmoothingWeight.ToString() +

            " & ( pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._WINTERS" +
            " | pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._ADDWINTERS" +
            " )",
            this
        );

        properties_LinearQuadraticSmoothingWeight.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_LinearQuadraticSmoothingWeight);

        // The last link of the chain, enabled when the linear and quadratic box is checked under a
        // Winters method.
        PropertyBool properties_ShowSeasonalSmoothingWeight = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowSeasonalSmoothingWeight.ToString(),
            this
        );
        properties_ShowSeasonalSmoothingWeight.Description.ID = 
            new ResourceID(
            "PropShowSeasonalSmoothingWeight.Description", 
            TaskTranslate
        );

        properties_ShowSeasonalSmoothingWeight.Value = false;

        properties_ShowSeasonalSmoothingWeight.FalseWhenDisabled = true;

        properties_ShowSeasonalSmoothingWeight.Condition.SetExpression(
            "( pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._WINTERS" +
            " | pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._ADDWINTERS" +
            " ) & " +
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowLinearQuadraticSmoothingWeight.ToString(),
            this
        );

        properties_ShowSeasonalSmoothingWeight.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowSeasonalSmoothingWeight);

        // Same range and default again; used as the third value of the WEIGHT list.
        PropertyDouble properties_SeasonalSmoothingWeight = new PropertyDouble(
            BasicForecastingModel.Properties.Properties_SeasonalSmoothingWeight.ToString(), 
            this
        );
        properties_SeasonalSmoothingWeight.Description.ID = 
            new ResourceID(
            "PropSeasonalSmoothingWeight.Description", 
            TaskTranslate
        );

        properties_SeasonalSmoothingWeight.Min = 0.0001;
        properties_SeasonalSmoothingWeight.Max = 0.9999;
        properties_SeasonalSmoothingWeight.Value = 0.10557;

        properties_SeasonalSmoothingWeight.TabCount = 0;

        properties_SeasonalSmoothingWeight.AppendCRLF = false;
        
        properties_SeasonalSmoothingWeight.ShowEquals = false;
        
        properties_SeasonalSmoothingWeight.Validation = 
            Property.ValidationType.Numeric;

        properties_SeasonalSmoothingWeight.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowSeasonalSmoothingWeight.ToString() +

            " & ( pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._WINTERS" +
            " | pOpList:" +
            BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString() +
            "._ADDWINTERS" +
            " )",
            this
        );

        properties_SeasonalSmoothingWeight.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.ForecastOptions",
            TaskTranslate
        );

        this.State.Properties.Add(properties_SeasonalSmoothingWeight);
        
        PropertyBool properties_ShowActualValuesPlot = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowActualValuesPlot.ToString(),
            this
        );
        properties_ShowActualValuesPlot.Description.ID = 
            new ResourceID(
            "PropShowActualValuesPlot.Description", 
            TaskTranslate
        );

        // Defaults: actuals plot off, forecasts plot on with one-step predictions and confidence
        // limits on, residuals plot off.
        properties_ShowActualValuesPlot.Value = false;

        properties_ShowActualValuesPlot.FalseWhenDisabled = true;

        properties_ShowActualValuesPlot.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowActualValuesPlot);

        PropertyBool properties_ShowForecastDataPlot = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(),
            this
        );
        properties_ShowForecastDataPlot.Description.ID = 
            new ResourceID(
            "PropShowForecastDataPlot.Description", 
            TaskTranslate
        );

        properties_ShowForecastDataPlot.Value = true;

        properties_ShowForecastDataPlot.FalseWhenDisabled = true;

        properties_ShowForecastDataPlot.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowForecastDataPlot);

        PropertyBool properties_ShowActualAndOneStep = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString(),
            this
        );
        properties_ShowActualAndOneStep.Description.ID = 
            new ResourceID(
            "PropShowActualAndOneStep.Description", 
            TaskTranslate
        );

        properties_ShowActualAndOneStep.Value = true;

        properties_ShowActualAndOneStep.FalseWhenDisabled = true;

        // One-step predictions and confidence limits are options of the forecasts plot, enabled
        // only while that plot is on; fragments 6 to 10, 14 and 15 of the forecast plot test them.
        properties_ShowActualAndOneStep.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(),
            this
        );

        properties_ShowActualAndOneStep.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowActualAndOneStep);

        PropertyBool properties_ShowConfidenceLimits = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowConfidenceLimits.ToString(),
            this
        );
        properties_ShowConfidenceLimits.Description.ID = 
            new ResourceID(
            "PropShowConfidenceLimits.Description", 
            TaskTranslate
        );

        properties_ShowConfidenceLimits.Value = true;

        properties_ShowConfidenceLimits.FalseWhenDisabled = true;

        properties_ShowConfidenceLimits.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(),
            this
        );

        properties_ShowConfidenceLimits.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowConfidenceLimits);

        PropertyBool properties_ShowResidualsPlot = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowResidualsPlot.ToString(),
            this
        );
        properties_ShowResidualsPlot.Description.ID = 
            new ResourceID(
            "PropShowResidualsPlot.Description", 
            TaskTranslate
        );

        properties_ShowResidualsPlot.Value = false;

        properties_ShowResidualsPlot.FalseWhenDisabled = true;

        properties_ShowResidualsPlot.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowResidualsPlot);
        
        PropertyBool properties_LimitAcutalDataShown = new PropertyBool(
            BasicForecastingModel.Properties.Properties_LimitAcutalDataShown.ToString(),
            this
        );
        properties_LimitAcutalDataShown.Description.ID = 
            new ResourceID(
            "PropLimitAcutalDataShow.Description", 
            TaskTranslate
        );

        properties_LimitAcutalDataShown.Value = false;

        properties_LimitAcutalDataShown.FalseWhenDisabled = true;

        
        // Limiting the plotted data needs at least one plot and no BY variables, the same
        // requirement as the common plot step that computes the start row it relies on.
        properties_LimitAcutalDataShown.Condition.SetExpression(
            "(pBool:" +
            BasicForecastingModel.Properties.Properties_ShowActualValuesPlot.ToString() +

            " | " +
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString() +

            " | " +
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowResidualsPlot.ToString () + 
            ")" +

            " & (" + 
            "roleCount:" + "RoleBY" + 
            " = 0)",
            this
        );

        properties_LimitAcutalDataShown.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_LimitAcutalDataShown);

        PropertyString properties_IntervalsToShowGarretraLabel = new PropertyString(
            BasicForecastingModel.Properties.Properties_IntervalsToShowGarretraLabel.ToString(),
            this
        );
        properties_IntervalsToShowGarretraLabel.Description.ID = 
            new ResourceID(
            "PropIntervalsToShowGarretraLabel.Description", 
            TaskTranslate
        );

        properties_IntervalsToShowGarretraLabel.Value = 
            TaskString("PropIntervalsToShowGarretraLabel.DefaultValue");

        properties_IntervalsToShowGarretraLabel.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_LimitAcutalDataShown.ToString() +
            "",
            this
        );

        properties_IntervalsToShowGarretraLabel.Parameterizable = false;
        
        this.State.Properties.Add(
            properties_IntervalsToShowGarretraLabel
        );

        PropertyInt properties_IntervalsToShow = new PropertyInt(
            BasicForecastingModel.Properties.Properties_IntervalsToShow.ToString(),
            this
        );
        properties_IntervalsToShow.Description.ID = 
            new ResourceID(
            "PropIntervalsToShow.Description", 
            TaskTranslate
        );

        // Default 24, from 1 to 1000; it is the number subtracted in PLOTSTART = NUMOBS - n of the
        // common plot step.
        properties_IntervalsToShow.Value = 24;
        properties_IntervalsToShow.Min = 1;
        properties_IntervalsToShow.Max = 1000;

        properties_IntervalsToShow.ShowEquals = false;

        properties_IntervalsToShow.TabCount = 0;

        properties_IntervalsToShow.AppendCRLF = false;

        properties_IntervalsToShow.Validation = 
            Property.ValidationType.Numeric;

        properties_IntervalsToShow.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_LimitAcutalDataShown.ToString() +
            "",
            this
        );

        properties_IntervalsToShow.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Plots",
            TaskTranslate
        );

        this.State.Properties.Add(properties_IntervalsToShow);

        // Turns on the OUTEST dataset and enables what depends on it: R-squared, Theil's U,
        // printing the estimates and the extra statistics label.
        PropertyBool properties_SaveParameterEstimates = new PropertyBool(
            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString(),
            this
        );
        properties_SaveParameterEstimates.Description.ID = 
            new ResourceID(
            "PropSaveParameterEstimates.Description", 
            TaskTranslate
        );
        
        properties_SaveParameterEstimates.StoredProcessDescription.ID = 
            new ResourceID(
            "PropSaveParameterEstimates.StoredProcessDescription", 
            TaskTranslate
        );

        
        properties_SaveParameterEstimates.Value = false;

        properties_SaveParameterEstimates.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Results",
            TaskTranslate
        );

        this.State.Properties.Add(properties_SaveParameterEstimates);

        // Enabled only when estimates are saved; with FalseWhenDisabled it reads false otherwise.
        PropertyBool properties_SaveRSquared = new PropertyBool(
            BasicForecastingModel.Properties.Properties_SaveRSquared.ToString(),
            this
        );
        properties_SaveRSquared.Description.ID = 
            new ResourceID(
            "PropSaveRSquared.Description", 
            TaskTranslate
        );

        properties_SaveRSquared.Value = false;

        properties_SaveRSquared.FalseWhenDisabled = true;

        properties_SaveRSquared.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString() +
            "",
            this
        );

        properties_SaveRSquared.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Results",
            TaskTranslate
        );

        this.State.Properties.Add(properties_SaveRSquared);

        // Same rule as R-squared; the pair decides which fit statistics flag is written.
        PropertyBool properties_SaveTheil = new PropertyBool(
            BasicForecastingModel.Properties.Properties_SaveTheil.ToString(),
            this
        );
        properties_SaveTheil.Description.ID = 
            new ResourceID(
            "PropSaveTheil.Description", 
            TaskTranslate
        );

        properties_SaveTheil.Value = false;

        properties_SaveTheil.FalseWhenDisabled = true;

        properties_SaveTheil.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString() +
            "",
            this
        );

        properties_SaveTheil.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Results",
            TaskTranslate
        );

        this.State.Properties.Add(properties_SaveTheil);

        PropertyBool properties_ShowOUTFITSTATS = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowOUTFITSTATS.ToString(),
            this
        );

        // The three hidden flags are always true but have complementary conditions: R-squared
        // alone enables OUTFITSTATS, Theil's U alone OUTESTTHEIL, and both enable OUTESTALL. With
        // neither checked, none of the three is enabled.
        properties_ShowOUTFITSTATS.TrueCode = "OUTFITSTATS";

        properties_ShowOUTFITSTATS.AppendCRLFWhenTrue = true;

        properties_ShowOUTFITSTATS.Value = true;

        properties_ShowOUTFITSTATS.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveRSquared.ToString() +
            " & !pBool:" +
            BasicForecastingModel.Properties.Properties_SaveTheil.ToString(),
            this
        );

        properties_ShowOUTFITSTATS.Parameterizable = false;

        this.State.Properties.Add(
            properties_ShowOUTFITSTATS
        );

        PropertyBool properties_ShowOUTESTTHEIL = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowOUTESTTHEIL.ToString(),
            this
        );

        // Enabled only for Theil's U without R-squared.
        properties_ShowOUTESTTHEIL.TrueCode = "OUTESTTHEIL";

        properties_ShowOUTESTTHEIL.AppendCRLFWhenTrue = true;

        properties_ShowOUTESTTHEIL.Value = true;

        properties_ShowOUTESTTHEIL.Condition.SetExpression(
            "!pBool:" +
            BasicForecastingModel.Properties.Properties_SaveRSquared.ToString() +
            " & " +
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveTheil.ToString(),
            this
        );

        properties_ShowOUTESTTHEIL.Parameterizable = false;

        this.State.Properties.Add(
            properties_ShowOUTESTTHEIL
        );

        PropertyBool properties_ShowOUTESTALL = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowOUTESTALL.ToString(),
            this
        );

        // Enabled only when both statistics are requested.
        properties_ShowOUTESTALL.TrueCode = "OUTESTALL";

        properties_ShowOUTESTALL.AppendCRLFWhenTrue = true;

        properties_ShowOUTESTALL.Value = true;

        properties_ShowOUTESTALL.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveRSquared.ToString() +
            "" + " & " +
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveTheil.ToString(),
            this
        );

        properties_ShowOUTESTALL.Parameterizable = false;

        this.State.Properties.Add(
            properties_ShowOUTESTALL
        );

        PropertyBool properties_ShowForecasts = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowForecasts.ToString(),
            this
        );
        properties_ShowForecasts.Description.ID = 
            new ResourceID(
            "PropShowForecasts.Description", 
            TaskTranslate
        );

        // Off by default; it enables the forecasts print step and its title.
        properties_ShowForecasts.Value = false;

        properties_ShowForecasts.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Results",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowForecasts);

        PropertyBool properties_ShowParameterEstimates = new PropertyBool(
            BasicForecastingModel.Properties.Properties_ShowParameterEstimates.ToString(),
            this
        );
        properties_ShowParameterEstimates.Description.ID = 
            new ResourceID(
            "PropShowParameterEstimates.Description", 
            TaskTranslate
        );
        
        properties_ShowParameterEstimates.StoredProcessDescription.ID = 
            new ResourceID(
            "PropShowParameterEstimates.StoredProcessDescription", 
            TaskTranslate
        );

        // Printing estimates reads the saved OUTEST dataset, so it is enabled only with
        // SaveParameterEstimates, and FalseWhenDisabled turns it off when saving is off.
        properties_ShowParameterEstimates.Value = false;

        properties_ShowParameterEstimates.FalseWhenDisabled = true;

        properties_ShowParameterEstimates.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString() +
            "",
            this
        );

        properties_ShowParameterEstimates.StoredProcessCategory.ID = 
            new ResourceID(
            "storedProcessCategory.Results",
            TaskTranslate
        );

        this.State.Properties.Add(properties_ShowParameterEstimates);
        
        // A value-less property, shown only while estimates are saved.
        PropertyNull properties_AdditionalStatisticsGarretraLabel = new PropertyNull(
            "Properties_AdditionalStatisticsGarretraLabel", 
            this
        );
        properties_AdditionalStatisticsGarretraLabel.Description.ID = 
            new ResourceID(
            "PropAdditionalStatisticsGarretraLabel.Description", 
            TaskTranslate
        );

        properties_AdditionalStatisticsGarretraLabel.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString() +
            "",
            this
        );

        this.State.Properties.Add(properties_AdditionalStatisticsGarretraLabel);
    } //public override void DefineProperties()

    //*********************************************************************
    /// <summary>
    /// Define the titles used by this task 
    /// </summary>
    //*********************************************************************
    public override void DefineTitles()
    {
        //Define the base titles
        base.DefineTitles();

        // Each title follows the property that turns on its plot or table, so a title is enabled
        // only where its output is.
        TitleSection actualValuesPlot = new TitleSection("TitleActualsPlot", this);
        actualValuesPlot.Description.ID = new ResourceID("TitleActualsPlot.Description", TaskTranslate);     
        actualValuesPlot.TaskDefault.ID = new ResourceID("TitleActualsPlot.Default", TaskTranslate);       
        actualValuesPlot.GARRETRAOption = "TITLE";                         
        actualValuesPlot.Condition.SetExpression("pBool:" + BasicForecastingModel.Properties.Properties_ShowActualValuesPlot.ToString(), this);
        this.State.Titles.Add(actualValuesPlot);


        TitleSection forecastsPlot = new TitleSection("TitleForecastsPlot", this);
        forecastsPlot.Description.ID = new ResourceID("TitleForecastsPlot.Description", TaskTranslate);     
        forecastsPlot.TaskDefault.ID = new ResourceID("TitleForecastsPlot.Default", TaskTranslate);       
        forecastsPlot.GARRETRAOption = "TITLE";                         
        forecastsPlot.Condition.SetExpression("pBool:" + BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(), this);
        this.State.Titles.Add(forecastsPlot);

        TitleSection residualsPlot = new TitleSection("TitleResidualsPlot", this);
        residualsPlot.Description.ID = new ResourceID("TitleResidualsPlot.Description", TaskTranslate);     
        residualsPlot.TaskDefault.ID = new ResourceID("TitleResidualsPlot.Default", TaskTranslate);       
        residualsPlot.GARRETRAOption = "TITLE";                         
        residualsPlot.Condition.SetExpression("pBool:" + BasicForecastingModel.Properties.Properties_ShowResidualsPlot.ToString(), this);
        this.State.Titles.Add(residualsPlot);

        TitleSection forecastsTable = new TitleSection("TitleForecastsTable", this);
        forecastsTable.Description.ID = new ResourceID("TitleForecastsTable.Description", TaskTranslate);     
        forecastsTable.TaskDefault.ID = new ResourceID("TitleForecastsTable.Default", TaskTranslate);       
        forecastsTable.GARRETRAOption = "TITLE";                         
        forecastsTable.Condition.SetExpression("pBool:" + BasicForecastingModel.Properties.Properties_ShowForecasts.ToString(), this);
        this.State.Titles.Add(forecastsTable);

        TitleSection parameterEstimatesTable = new TitleSection("TitleParameterEstimatesTable", this);
        parameterEstimatesTable.Description.ID = new ResourceID("TitleParameterEstimatesTable.Description", TaskTranslate);     
        parameterEstimatesTable.TaskDefault.ID = new ResourceID("TitleParameterEstimatesTable.Default", TaskTranslate);       
        parameterEstimatesTable.GARRETRAOption = "TITLE";                         
        parameterEstimatesTable.Condition.SetExpression("pBool:" + BasicForecastingModel.Properties.Properties_ShowParameterEstimates.ToString(), this);
        this.State.Titles.Add(parameterEstimatesTable);

        TitleSection footnoteTitle = new TitleSection("Footnote", this);
        // The footnote has no condition; its default comes from the global footnote setting, and
        // the print and plot steps include it through its code.
        footnoteTitle.GlobalDefaultType = TitleSection.GlobalDefaultTypes.Footnote;
        footnoteTitle.Description.ID = new ResourceID("Footnote.Description", TaskTranslate); 
        footnoteTitle.GARRETRAOption = "FOOTNOTE";  
        this.State.Titles.Add(footnoteTitle);
    }// END public override void DefineTitles()

    //*********************************************************************
    /// <summary>
    /// Define the custom code pieces used by this task
    /// </summary>
    //*********************************************************************
    public override void DefineCustomCode()
    {
        //Get base custom code pieces
        base.DefineCustomCode();

        //
        //FORECAST PROC
        //
        base.State.CustomCode.Add(new CustomCodePiece(
            "BeforeProcFORCAST",
            this)); 
        //
        //FORECAST PROC
        //
        base.State.CustomCode.Add(new CustomCodePiece("InProcFORCASTBeforeSemicolon",
            this));
        //
        //ID
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforeID",
            this));
        //
        //ID
        //
        base.State.CustomCode.Add(new CustomCodePiece("InIDBeforeSemicolon",
            this));   
        //
        //VAR
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforeVAR",
            this));
        //
        //VAR
        //
        base.State.CustomCode.Add(new CustomCodePiece("InVARBeforeSemicolon",
            this));        
        //
        //PRINTFORECAST
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforePRINTForcasts",
            this));
        //
        //PRINTFORECAST
        //
        base.State.CustomCode.Add(new CustomCodePiece("InPRINTForcastsBeforeSemicolon",
            this));                  
        //
        //PRINTESTIMATES
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforePRINTEstimates",
            this));
        //
        //PRINTESTIMATES
        //
        base.State.CustomCode.Add(new CustomCodePiece("InPRINTEstimatesBeforeSemicolon",
            this));        
        //
        //GPLOTACTUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforeGPLOTActual",
            this));
        //
        //GPLOTACTUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("InGPLOTActualBeforeSemicolon",
            this));                
        //
        //PLOTACTUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforePLOTActual",
            this));
        //
        //PLOTACTUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("InPLOTActualBeforeSemicolon",
            this));                                   
        //
        //GPLOTFORECAST
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforeGPLOTForcasts",
            this));
        //
        //GPLOTFORECAST
        //
        base.State.CustomCode.Add(new CustomCodePiece("InGPLOTForcastsBeforeSemicolon",
            this));                
        //
        //PLOTFORECAST
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforePLOTForcasts",
            this));
        //
        //PLOTFORECAST
        //
        base.State.CustomCode.Add(new CustomCodePiece("InPLOTForcastsBeforeSemicolon",
            this));                              
        //
        //GPLOTRESIDUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforeGPLOTResidual",
            this));
        //
        //GPLOTRESIDUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("InGPLOTResidualBeforeSemicolon",
            this));                
        //
        //PLOTRESIDUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("BeforePLOTResidual",
            this));
        //
        //PLOTRESIDUAL
        //
        base.State.CustomCode.Add(new CustomCodePiece("InPLOTResidualBeforeSemicolon",
            this));                        
    } //public override void DefineCustomCode()

    //*********************************************************************
    /// <summary>
    /// Define the datasets used in this task
    /// </summary>
    //*********************************************************************
    public override void DefineCurrentInputData()
    {
        //Get the base current input datasets
        base.DefineCurrentInputData();

        //Set the input datasets for each stage of the code
        base.CurrentInputData.Set(0, 
            base.ActiveData
        );

        // Stage 1 is the sorted input copy, and stage 2 is the generated time ID table (see
        // GARRETRACode).
        base.CurrentInputData.Set(1, 
            base.State.OutputData["ForecastTempDS"]
        );

        // GARRETRACode moves CurrentInputData to this stage before PROC FORECAST; the NewTimeID
        // dataset is enabled only while PropPseudoVarTimeId is true.
        base.CurrentInputData.Set(2, 
            base.State.OutputData["NewTimeID"]
        );
    } //public override void DefineCurrentInputData()

    //*********************************************************************
    /// <summary>
    /// Define the output datasets used in this task
    /// </summary>
    //*********************************************************************
    public override void DefineOutputDatasets()
    {
        // Create a Dataset object
        Dataset ForecastTempDS = new Dataset("ForecastTempDS", this);

        // Set properties on ForecastTempDS
        ForecastTempDS.DatasetType = Dataset.DatasetTypes.AnalysisFile;
        // Base name of the temporary copy passed to SortByVariables in GARRETRACode.
        ForecastTempDS.RootName = "TMP0TempTableInput";
        // Add the ForecastTempDS to State
        this.State.OutputData.Add(ForecastTempDS);

        // Create a Dataset object
        Dataset OutForecast = new Dataset("OutForecast", this);

        // Set properties on OutForecast
        OutForecast.DatasetType = Dataset.DatasetTypes.Regular;
        // The root name ends with the trimmed member name of the active data, or with nothing when
        // no data exists; a member named SALES followed by blanks gives FCS0ForecastSALES.
        // ActiveDataHasChanged recomputes it.
        OutForecast.RootName = string.Format("FCS0Forecast{0}", 
            this.ActiveData.Exists ? this.ActiveData.Member.Trim() : string.Empty);
        // The OUT dataset of PROC FORECAST; the forecasts table and the forecast and residual
        // plots all read it.
        OutForecast.GARRETRAOption = "OUT";
        OutForecast.ShowLabel = true;
        OutForecast.Description.ID = new ResourceID("IDS_FORECAST_OUT_LABEL", TaskTranslate);
        // Parameter 0 of the description resource is the active data's ShortName.
        OutForecast.Description.ID.Parameters[0] = new Parameter(
            this.ActiveData,
            "ShortName"
        );
        // Add the OutForecast to State
        this.State.OutputData.Add(OutForecast);
        
        // Create a Dataset object
        Dataset OutParameterEstimates = new Dataset("OutParameterEstimates", this);
        // Set properties on OutParameterEstimates
        OutParameterEstimates.DatasetType = Dataset.DatasetTypes.Regular;
        OutParameterEstimates.RootName = string.Format("FCS1ParameterEstimates{0}", 
            this.ActiveData.Exists ? this.ActiveData.Member.Trim() : string.Empty);
        // The OUTEST dataset, enabled only with SaveParameterEstimates and read by the estimates
        // print step.
        OutParameterEstimates.GARRETRAOption = "OUTEST";
        OutParameterEstimates.ShowLabel = true;
        OutParameterEstimates.Description.ID = new ResourceID("IDS_PARAMETERESTIMATES_OUT_LABEL", TaskTranslate);
        OutParameterEstimates.Description.ID.Parameters[0] = new Parameter(
            this.ActiveData,
            "ShortName"
        );
        OutParameterEstimates.Condition.SetExpression("pBool:" +
            BasicForecastingModel.Properties.Properties_SaveParameterEstimates.ToString(),
            this);
        // Add the OutParameterEstimates to State
        this.State.OutputData.Add(OutParameterEstimates);
        
        // Create a Dataset object
        Dataset NewTimeID = new Dataset("NewTimeID", this);

        // Set properties on NewTimeID
        NewTimeID.DatasetType = Dataset.DatasetTypes.AnalysisFile;

        NewTimeID.RootName = "TMP1TempTableNewTimeID";

        // The generated time ID table; its condition on PropPseudoVarTimeId ties it to the pseudo
        // variable being in RoleTimeID.
        NewTimeID.AutoName = true;

        // Set conditions on NewTimeID

        NewTimeID.Condition.SetExpression("pBool:" +
            "PropPseudoVarTimeId",
            this
        );

        // Add the NewTimeID to State
        this.State.OutputData.Add(NewTimeID);

    } //public override void DefineOutputDatasets()

    //*********************************************************************
    /// <summary>
    /// Defines the user interface for this task
    /// </summary>
    /// <remarks>
    /// This method defines the order of panels and which panels will be shown
    /// for that role, as well as the labels displayed on the panels.
    /// </remarks>
    //*********************************************************************
    public override void DefineViews()
    {
        // Create a TaskView object to define the tree on the left
        TaskView taskView  = new TaskView();

        // Data panel
        taskView.AddPanel(TaskView.StandardPanels.Data, 10050);

        // Options panel
        ForecastingOptionsPanel = new ForecastOptionsPanel();
        // Kept in a field so RoleTimeID_Changed can refresh the interval control; before this runs
        // the field is null and that refresh is skipped.
        taskView.AddPanel(ForecastingOptionsPanel);

        // Plots and results panels follow the options panel, then the standard results panel.
        taskView.AddPanel(new PlotsPanel());

        taskView.AddPanel(new ResultsPanel());

        taskView.AddPanel(TaskView.StandardPanels.Results);

        // BY Role Panel
        taskView.SetPropertyControlForRoleVariables(
            (Role)State.Roles["RoleBY"],
            new ByPropertiesPanel(this)
        );

        // Time ID Role Panel
        taskView.SetPropertyControlForRoleVariables(
            (Role)State.Roles["RoleTimeID"],
            (Variable)State.Variables["NewTimeID"],
            new TimeIDPropertyPanel(this)
        ); 
            
        // The finished view, with the BY and time ID property panels attached above, is registered
        // with the task.
        Views.Add(taskView);
    } //public override void DefineViews()

    //*********************************************************************
    /// <summary>
    /// Define the State Object Dependencies
    /// </summary>
    //*********************************************************************
    public override void DefineStateObjectDependencies()
    {

        //Get a convenient object pointing to the properties collection
        PropertyCollection properties = this.State.Properties;
        
        //Get a convenient object pointing to the output datasets
        DatasetCollection outputDatasets = this.State.OutputData;

        //Get a convenient object pointing to the code fragments
        CustomCodeCollection customCodePieces = this.State.CustomCode;

        //Create a new Code Fragment to display the Forecast information
        //Onto the Properties collection 
        //which will be output as a code fragment
        PropertyCodeFragment properties_DisplayForecastsFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_DisplayForecastsFrag.ToString(),
            this
        );

        //Setup Code Fragment for the Forecast infomation

        properties_DisplayForecastsFrag.Fragments[0].Code =
            TaskString("PropDisplayForecastsFrag.Comment1") + "{0} \r\n" + "{1} \r\n" +
                TaskString("PropDisplayForecastsFrag.Comment2") + "{3}PROC PRINT DATA={2}{4}; \r\nRUN; \r\nTITLE;\r\n\r\n";

        // The print step joins two translated comment lines with the parameters: 0 the title code,
        // 1 the footnote code, 2 the OUT dataset's short name, 3 and 4 the custom code before PROC
        // PRINT and before its semicolon.
        properties_DisplayForecastsFrag.Fragments[0].Parameters[0] = new Parameter(
            this.State.Titles["TitleForecastsTable"],
            "GARRETRACode"
        );

        properties_DisplayForecastsFrag.Fragments[0].Parameters[1] = new Parameter(
            this.State.Titles["Footnote"],
            "GARRETRACode"
        );

        properties_DisplayForecastsFrag.Fragments[0].Parameters[2] = new Parameter(
            outputDatasets["OutForecast"],
            "ShortName"
        );

        properties_DisplayForecastsFrag.Fragments[0].Parameters[3] = new Parameter(
            customCodePieces["BeforePRINTForcasts"],
            "Code"
        );

        properties_DisplayForecastsFrag.Fragments[0].Parameters[4] = new Parameter(
            customCodePieces["InPRINTForcastsBeforeSemicolon"],
            "Code"
        );

        // Printed only when ShowForecasts is on, the same switch as its title.
        properties_DisplayForecastsFrag.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowForecasts.ToString(),
            this
        );

        this.State.Properties.Add(properties_DisplayForecastsFrag);
        
        //Create a new Code Fragment to display the Parameter Estimates information
        //Onto the Properties collection 
        //which will be output as a code fragment
        PropertyCodeFragment properties_DisplayParameterEstimatesFrag = 
            new PropertyCodeFragment(
            "Properties_DisplayParameterEstimatesFrag",
            this
            );

        //Setup Code Fragment for the Parameter Estimates infomation

        properties_DisplayParameterEstimatesFrag.Fragments[0].Code =
            TaskString("PropDisplayParameterEstimatesFrag.Comment1") + "{0} \r\n" + "{1} \r\n" +
            TaskString("PropDisplayParameterEstimatesFrag.Comment2") + "{4}PROC PRINT DATA={2}{5}; \r\n{3}" + "RUN; \r\nTITLE;\r\n\r\n";

        // Parameters: 0 title, 1 footnote, 2 OUTEST short name, 3 the time ID format and label
        // statements inside the PROC PRINT step before RUN, 4 and 5 the custom code pieces.
        properties_DisplayParameterEstimatesFrag.Fragments[0].Parameters[0] = new Parameter(
            this.State.Titles["TitleParameterEstimatesTable"],
            "GARRETRACode"
        );

        properties_DisplayParameterEstimatesFrag.Fragments[0].Parameters[1] = new Parameter(
            this.State.Titles["Footnote"],
            "GARRETRACode"
        );

        properties_DisplayParameterEstimatesFrag.Fragments[0].Parameters[2] = new Parameter(
             outputDatasets["OutParameterEstimates"],
            "ShortName"
        );

        properties_DisplayParameterEstimatesFrag.Fragments[0].Parameters[3] = new Parameter(this,
            "GetTimeIDFormatLabelCode");

        properties_DisplayParameterEstimatesFrag.Fragments[0].Parameters[4] = new Parameter(
            customCodePieces["BeforePRINTEstimates"],
            "Code"
        );

        properties_DisplayParameterEstimatesFrag.Fragments[0].Parameters[5] = new Parameter(
            customCodePieces["InPRINTEstimatesBeforeSemicolon"],
            "Code"
        );

        //Set the criteria for when this fragment will be displayed
        properties_DisplayParameterEstimatesFrag.Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_ShowParameterEstimates.ToString(),
            this
        );

        this.State.Properties.Add(properties_DisplayParameterEstimatesFrag);

        //Construct the Component Smoothing Weights Code Fragment
        PropertyCodeFragment plots_ComponentSmoothingWeightsFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_ComponentSmoothingWeightsFrag.ToString(),
            this
        );
        
        // Fragments 0 to 3 emit a tab, WEIGHT=( and the constant weight; a space and the linear
        // and quadratic weight; a space and the seasonal weight; the closing parenthesis.
        // Fragments 0 and 3 share the constant checkbox, so the parentheses open and close
        // together around one, two or three weights.
        plots_ComponentSmoothingWeightsFrag.Fragments[0].Code = 
            "\tWEIGHT=({0}";
        plots_ComponentSmoothingWeightsFrag.Fragments[0].Parameters[0] = new Parameter(
            properties[BasicForecastingModel.Properties.Properties_ConstantSmoothingWeight.ToString()],
            "GARRETRACode"
        );
        
        
        //Condition
        plots_ComponentSmoothingWeightsFrag
            .Fragments[0].Condition.SetExpression(
                    "pBool:" + 
                    BasicForecastingModel.Properties.Properties_ShowConstantSmoothingWeight.ToString(),
                    this
        );
        
        
        plots_ComponentSmoothingWeightsFrag.Fragments[1].Code =
            " {0}";
        plots_ComponentSmoothingWeightsFrag.Fragments[1].Parameters[0] = new Parameter(
            properties[BasicForecastingModel.Properties.Properties_LinearQuadraticSmoothingWeight.ToString()],
            "GARRETRACode"
        );

        
        //Condition
        plots_ComponentSmoothingWeightsFrag.Fragments[1].Condition.SetExpression(
                    "pBool:" + 
                    BasicForecastingModel.Properties.Properties_ShowLinearQuadraticSmoothingWeight.ToString(),
                    this
        );

        
        plots_ComponentSmoothingWeightsFrag.Fragments[2].Code =
            " {0}";
        plots_ComponentSmoothingWeightsFrag.Fragments[2].Parameters[0] = new Parameter(
            properties[BasicForecastingModel.Properties.Properties_SeasonalSmoothingWeight.ToString()],
            "GARRETRACode"
        );

        //Condition
        plots_ComponentSmoothingWeightsFrag.Fragments[2]
            .Condition.SetExpression(
                    "pBool:" + 
                    BasicForecastingModel.Properties.Properties_ShowSeasonalSmoothingWeight.ToString(),
                    this
        );


        plots_ComponentSmoothingWeightsFrag.Fragments[3].Code =
            ") \r\n";
        
        //Condition
        plots_ComponentSmoothingWeightsFrag.Fragments[3]
            .Condition.SetExpression(
                    "pBool:" + 
                    BasicForecastingModel.Properties.Properties_ShowConstantSmoothingWeight.ToString(),
                    this
        );

        this.State.Properties.Add(
            plots_ComponentSmoothingWeightsFrag
        );
        
        // The ID statement text of PROC FORECAST; GARRETRACode wraps it in the ID custom code
        // pieces and a semicolon.
        PropertyCodeFragment plots_TimeIDVarFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_TimeIDVarFrag.ToString(),
            this
        );
        
        plots_TimeIDVarFrag.Fragments[0].Code =
            "\tID {0}\r\n";
        
        // The string names GetRoleTimeIDvarName, which delegates to TimeIDProperties.
        plots_TimeIDVarFrag.Fragments[0].Parameters[0] = new Parameter(
            this,
            "GetRoleTimeIDvarName"
        );

        this.State.Properties.Add(
            plots_TimeIDVarFrag
        );
        
        //Create a new Code Fragment to generate the common code to create plots

        PropertyCodeFragment properties_CommonPlotFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString(),
            this
        );

        // A DATA _NULL_ step that opens the plotted table, counts its rows, falling back to nlobsf
        // when nobs reports -1, and stores two macro variables: REFDATE, the time ID value of the
        // last row, and STARTDATE, that of row PLOTSTART. The plot clauses that use them are
        // enabled only without BY variables, matching this fragment's own condition.
        properties_CommonPlotFrag.Fragments[0].Code =
            "TITLE; FOOTNOTE; RUN; \r\nDATA _NULL_; \r\n\tDSID = OPEN(\"{0}\"); \r\n" +
            "\r\n\tNUMOBS = ATTRN(DSID, 'nobs'); \r\n\tIF NUMOBS = -1 THEN\r\n\t\tNUMOBS = ATTRN(DSID, 'nlobsf'); \r\n\tPLOTSTART = ";
        // The table is whatever CurrentInputData holds when code is generated, stage 2 in
        // GARRETRACode; OnXmlStateChanged sets this parameter again after loading.
        properties_CommonPlotFrag.Fragments[0].Parameters[0] = new Parameter(this, 
            "GetCurrentInputDataHack");
        
        // Fragments 0, 1 and 2 join into one assignment. With the limit on and IntervalsToShow 24:
        // PLOTSTART = NUMOBS - 24; then IF PLOTSTART < 1 THEN PLOTSTART = 1;, so 100 rows give 76
        // and 10 rows give 1. With the limit off fragment 1 is skipped and the text is PLOTSTART =
        // 1;.
        properties_CommonPlotFrag.Fragments[1].Code = "NUMOBS - {0}; \r\n\tIF PLOTSTART < 1 THEN PLOTSTART = ";

        properties_CommonPlotFrag.Fragments[1].Parameters[0] = new Parameter(
            properties[BasicForecastingModel.Properties.Properties_IntervalsToShow.ToString()],
            "GARRETRACode"
        );

        properties_CommonPlotFrag.Fragments[1].Condition.SetExpression(
            "pBool:" +
            BasicForecastingModel.Properties.Properties_LimitAcutalDataShown.ToString(),
            this
        );

        properties_CommonPlotFrag.Fragments[2].Code = "1; \r\n\r\n";

        // DATEVAR is the column number of the time ID variable, used by GETVARN below.
        properties_CommonPlotFrag.Fragments[3].Code =
            "\tDATEVAR = VARNUM(DSID, \"{0}\"); \r\n\r\n";

        properties_CommonPlotFrag.Fragments[3].Parameters[0] = new Parameter(this, 
            "GetRoleTimeIDvarName");

        // Fetches the last row and row PLOTSTART, reads the time ID from each, closes the table
        // and publishes both values with SYMPUT, then emits the footnote and the chart size
        // options.
        properties_CommonPlotFrag.Fragments[5].Code =
            "\tSYSRC = FETCHOBS(DSID, NUMOBS);\r\n" +
                    "\tREFVAL = GETVARN(DSID, DATEVAR);\r\n" +
                    "\tSYSRC = FETCHOBS(DSID, PLOTSTART);\r\n" +
            "\tSTARTVAL = GETVARN(DSID, DATEVAR);\r\n" +
            "\r\n\tRC = CLOSE(DSID); \r\n" +
            "\r\n\tCALL SYMPUT('REFDATE', REFVAL); \r\n" +
            "\tCALL SYMPUT('STARTDATE', STARTVAL); \r\n" +
            "RUN; \r\n" +
                "{0} \r\nGOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT; \r\n\r\n";
        properties_CommonPlotFrag.Fragments[5].Parameters[0] = new Parameter(
            this.State.Titles["Footnote"],
            "GARRETRACode"
        );

        // No BY variables and at least one plot turned on.
        properties_CommonPlotFrag.Condition.SetExpression(
            "(roleCount:RoleBY = 0) & ( " +
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowActualValuesPlot.ToString() +
            " | " +
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString() +
            " | " +
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowResidualsPlot.ToString() +
            ")",
            this
        );

        this.State.Properties.Add(properties_CommonPlotFrag);

        //Create a new Code Fragment to create the Actual Values Plot

        PropertyCodeFragment properties_ActualValuesPlotFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString(), 
            this
        );

        //Setup Code Fragment for the Actual Values Plot

        properties_ActualValuesPlotFrag.Fragments[0].Code =
            TaskString("PropActualValuesPlotFrag.Comment1") + "{0} \r\n" +
            "SYMBOL1 I=JOIN V=NONE C=BLUE;  \r\n" +
            "GOPTIONS PUBLISH;  \r\n" +
            "\r\n" +
            "{2}PROC GPLOT DATA = {1}";

        // The actuals plot reads the input data rather than the OUT dataset: parameter 1 is
        // CurrentInputData, which is at stage 2 when GARRETRACode reaches the plots.
        properties_ActualValuesPlotFrag.Fragments[0].Parameters[0] = new Parameter(
            this.State.Titles["TitleActualsPlot"],
            "GARRETRACode"
        );
        properties_ActualValuesPlotFrag.Fragments[0].Parameters[1] = new Parameter(
            this.CurrentInputData,
            "GARRETRACode"
        );
        properties_ActualValuesPlotFrag.Fragments[0].Parameters[2] = new Parameter(
            customCodePieces["BeforeGPLOTActual"],
            "Code"
        );

        // NOCACHE is added to PROC GPLOT only with BY variables; the other two plots use the same
        // pattern.
        properties_ActualValuesPlotFrag.Fragments[1].Code =
            " NOCACHE";

        properties_ActualValuesPlotFrag.Fragments[1].Condition.SetExpression(
            "roleCount:RoleBY > 0 ",
            this
        );

        // The GPLOT statement ends here after the optional NOCACHE and its in-statement piece; the
        // PLOT statement then starts with the forecast variables in parentheses, crossed with the
        // time ID from fragment 3.
        properties_ActualValuesPlotFrag.Fragments[2].Code =
            "{1}; \r\n" +
            "{2}" + "\tPLOT ({0}) * ";

        properties_ActualValuesPlotFrag.Fragments[2].Parameters[0] = new Parameter(
            this.State.Roles["RoleFORECAST"].Variables,
            "GetVars"
        );

        properties_ActualValuesPlotFrag.Fragments[2].Parameters[1] = new Parameter(
            customCodePieces["InGPLOTActualBeforeSemicolon"],
            "Code"
        );

        properties_ActualValuesPlotFrag.Fragments[2].Parameters[2] = new Parameter(
            customCodePieces["BeforePLOTActual"],
            "Code"
        );


        properties_ActualValuesPlotFrag.Fragments[3].Code =
            "{" + "0" + "}";

        properties_ActualValuesPlotFrag.Fragments[3].Parameters[0] = new Parameter(this,
        "GetRoleTimeIDvarName");

        // Completes the PLOT request with = 1 / followed by the in-statement piece and the
        // semicolon.
        properties_ActualValuesPlotFrag.Fragments[5].Code =
            " = 1 " + "/" +
            "{0}; \r\n"; // Semi-colon appended 

        properties_ActualValuesPlotFrag.Fragments[5].Parameters[0] = new Parameter(
            customCodePieces["InPLOTActualBeforeSemicolon"],
            "Code"
        );


        // Without BY variables the rows are limited to time ID values from STARTDATE onwards; with
        // BY no WHERE is written because the common step that sets STARTDATE is then disabled.
        properties_ActualValuesPlotFrag.Fragments[6].Code =
            "\tWHERE " +
            "{" + "0" + "}" + " >= &STARTDATE; \r\n";
            



        properties_ActualValuesPlotFrag.Fragments[6].Parameters[0] = new Parameter(this, 
            "GetRoleTimeIDvarName");
        properties_ActualValuesPlotFrag.Fragments[6].Condition.SetExpression(
            "roleCount:RoleBY = 0 ",
            this
        );


        properties_ActualValuesPlotFrag.Fragments[7].Code =
            " {0}";

        properties_ActualValuesPlotFrag.Fragments[7].Parameters[0] = new Parameter(this,
            "GetTimeIDFormatLabelCode");
        
        properties_ActualValuesPlotFrag.Fragments[8].Code =
            "{0}";

        // The BY role's code is generated with this task as argument and appears only with BY
        // variables.
        properties_ActualValuesPlotFrag.Fragments[8].Parameters[0] = new Parameter(
            this.State.Roles["RoleBY"],
            "GARRETRACode",
            new object[] { this }
        );
        
        properties_ActualValuesPlotFrag.Fragments[8].Condition.SetExpression(
            "roleCount:RoleBY > 0",
            this
        );

        // Closes the procedure and resets TITLE3, SYMBOL and TITLE so later steps start without
        // this plot's settings.
        properties_ActualValuesPlotFrag.Fragments[9].Code = "RUN; \r\nQUIT; \r\n\r\nTITLE3;  \r\n" +
            "SYMBOL; \r\nTITLE; \r\n\r\n";

        properties_ActualValuesPlotFrag.Condition.SetExpression(
            "pBool:" + 
            BasicForecastingModel.Properties.Properties_ShowActualValuesPlot.ToString(),
            this
        );

        this.State.Properties.Add(properties_ActualValuesPlotFrag);

        //Create a new Code Fragment to create the Forecast Data Plot

        PropertyCodeFragment properties_ForecastDataPlotFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString(), 
            this
        );

        //Setup Code Fragment for the Forecast Data Plot

        properties_ForecastDataPlotFrag.Fragments[0].Code =
            TaskString("PropForecastDataPlotFrag.Comment1") + "{0} \r\nGOPTIONS PUBLISH;  \r\n" +
                            "\r\n" +
                            "{2}PROC GPLOT DATA = {1}";
        properties_ForecastDataPlotFrag.Fragments[0].Parameters[0] = new Parameter(
            this.State.Titles["TitleForecastsPlot"],
            "GARRETRACode"
        );
        // The forecasts plot reads the OUT dataset, and = _TYPE_ in fragment 5 draws one series
        // per _TYPE_ value.
        properties_ForecastDataPlotFrag.Fragments[0].Parameters[1] = new Parameter(
            outputDatasets["OutForecast"],
            "ShortName"
        );

        properties_ForecastDataPlotFrag.Fragments[0].Parameters[2] = new Parameter(
            customCodePieces["BeforeGPLOTForcasts"],
            "Code"
        );

        properties_ForecastDataPlotFrag.Fragments[1].Code =
            " NOCACHE";

        properties_ForecastDataPlotFrag.Fragments[1].Condition.SetExpression(
            "roleCount:RoleBY > 0 ",
            this
        );

        properties_ForecastDataPlotFrag.Fragments[2].Code =
            "{1}; \r\n" +
            "{2}" + "\tPLOT ({0}) * ";
        

        properties_ForecastDataPlotFrag.Fragments[2].Parameters[0] = new Parameter(
            this.State.Roles["RoleFORECAST"].Variables,
            "GetVars"
        );

        properties_ForecastDataPlotFrag.Fragments[2].Parameters[1] = new Parameter(
            customCodePieces["InGPLOTForcastsBeforeSemicolon"],
            "Code"
        );

        properties_ForecastDataPlotFrag.Fragments[2].Parameters[2] = new Parameter(
            customCodePieces["BeforePLOTForcasts"],
            "Code"
        );


        properties_ForecastDataPlotFrag.Fragments[3].Code =
            "{" + "0" + "}";

        properties_ForecastDataPlotFrag.Fragments[3].Parameters[0] = new Parameter(
        this,
        "GetRoleTimeIDvarName"
        );
        properties_ForecastDataPlotFrag.Fragments[3].Condition.SetExpression(
            "pBool:" + 
            BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(),
            this
        );
 

        // No semicolon here: in GARRETRACode order fragment 15, 16 or 17 follows and ends the PLOT
        // statement.
        properties_ForecastDataPlotFrag.Fragments[5].Code =
            " = _TYPE_ " + "/" +
            "{0}"; // Semi-colon appended 

        properties_ForecastDataPlotFrag.Fragments[5].Parameters[0] = new Parameter(
            customCodePieces["InPLOTForcastsBeforeSemicolon"],
            "Code"
        );


        // Fragments 6 to 9 cover the four combinations of the one-step and limit switches, so
        // exactly one is enabled, and each opens a WHERE clause without its semicolon. RESIDUAL
        // and STD rows are always dropped; with both switches off ACTUAL, lead-0 and limit rows
        // too; with one-step only the limit rows; with limits only the ACTUAL and lead-0 rows.
        properties_ForecastDataPlotFrag.Fragments[6].Code =
            "\tSYMBOL1 I=JOIN V=NONE C=BLUE L=1; \r\n" +
            "\tWHERE _TYPE_ ^= 'RESIDUAL' & _TYPE_ ^= 'STD' & _TYPE_ ^= 'ACTUAL' & _LEAD_ ^= 0 & _TYPE_ ^= 'L{0}' & _TYPE_ ^= 'U{0}' ";
            
        // With a 95 percent level GetConfidencePercent returns 95, so the filter drops _TYPE_ L95
        // and U95.
        properties_ForecastDataPlotFrag.Fragments[6].Parameters[0] = new Parameter(this,
            "GetConfidencePercent");

        properties_ForecastDataPlotFrag.Fragments[6].Condition.SetExpression(
            "!pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & !pBool:" + BasicForecastingModel.Properties.Properties_ShowConfidenceLimits.ToString(),
            this
        );

        
        // Each variant declares as many SYMBOL statements as series it keeps: one, two, three or
        // four.
        properties_ForecastDataPlotFrag.Fragments[7].Code =
            "\tSYMBOL1 I=JOIN V=NONE C=BLACK L=4; \r\n" +
            "\tSYMBOL2 I=JOIN V=NONE C=BLUE L=1; \r\n" +
            "\tWHERE _TYPE_ ^= 'RESIDUAL' & _TYPE_ ^= 'STD' & _TYPE_ ^= 'L{0}' & _TYPE_ ^= 'U{0}'";
            
        properties_ForecastDataPlotFrag.Fragments[7].Parameters[0] = new Parameter(this,
            "GetConfidencePercent");


        properties_ForecastDataPlotFrag.Fragments[7].Condition.SetExpression(
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & !pBool:" + BasicForecastingModel.Properties.Properties_ShowConfidenceLimits.ToString(),
            this
        );

        properties_ForecastDataPlotFrag.Fragments[8].Code =
            "\tSYMBOL1 I=JOIN V=NONE C=BLUE L=1; \r\n" +
            "\tSYMBOL2 I=JOIN V=NONE C=MAGENTA L=1; \r\n" +
            "\tSYMBOL3 I=JOIN V=NONE C=MAGENTA L=1; \r\n" +
            "\tWHERE _TYPE_ ^= 'RESIDUAL' & _TYPE_ ^= 'STD' & _TYPE_ ^= 'ACTUAL' & _LEAD_ ^= 0";

        properties_ForecastDataPlotFrag.Fragments[8].Condition.SetExpression(
            "!pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & " +
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowConfidenceLimits.ToString(),
            this
        );


        properties_ForecastDataPlotFrag.Fragments[9].Code =
            "\tSYMBOL1 I=JOIN V=NONE C=BLACK L=4; \r\n" +
            "\tSYMBOL2 I=JOIN V=NONE C=BLUE L=1; \r\n" +
            "\tSYMBOL3 I=JOIN V=NONE C=MAGENTA L=1; \r\n" +
            "\tSYMBOL4 I=JOIN V=NONE C=MAGENTA L=1; \r\n" +
            "\tWHERE _TYPE_ ^= 'RESIDUAL' & _TYPE_ ^= 'STD'";

        properties_ForecastDataPlotFrag.Fragments[9].Condition.SetExpression(
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & " +
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowConfidenceLimits.ToString(),
            this
        );

        
        // Without BY variables fragment 10 or 14 ends the WHERE clause: with one-step values the
        // plot starts at STARTDATE, otherwise it keeps only time points after REFDATE, the last
        // row of the plotted input.
        properties_ForecastDataPlotFrag.Fragments[10].Code =
            " & " + "{" + "0" + "}" + " >= &STARTDATE;\r\n";
            
        properties_ForecastDataPlotFrag.Fragments[10].Parameters[0] = new Parameter(this,
            "GetRoleTimeIDvarName");


        properties_ForecastDataPlotFrag.Fragments[10].Condition.SetExpression(
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & (roleCount:RoleBY = 0)",
            this
        );

        properties_ForecastDataPlotFrag.Fragments[14].Code =
            " & " + "{" + "0" + "}" + " > &REFDATE;\r\n";
            
        properties_ForecastDataPlotFrag.Fragments[14].Parameters[0] = new Parameter(this,
            "GetRoleTimeIDvarName");
        
        properties_ForecastDataPlotFrag.Fragments[14].Condition.SetExpression(
            "!pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & (roleCount:RoleBY = 0)",
            this
        );

        properties_ForecastDataPlotFrag.Fragments[11].Code =
            "{" + "0" + "}";

        properties_ForecastDataPlotFrag.Fragments[11].Parameters[0] = new Parameter(this,
        "GetTimeIDFormatLabelCode");

        properties_ForecastDataPlotFrag.Fragments[12].Code =
            "{" + "0" + "}";

        properties_ForecastDataPlotFrag.Fragments[12].Parameters[0] = new Parameter(
            this.State.Roles["RoleBY"],
            "GARRETRACode",
            new object[] { this }
        );
        
        properties_ForecastDataPlotFrag.Fragments[12].Condition.SetExpression(
            "roleCount:RoleBY > 0",
            this
        );


        properties_ForecastDataPlotFrag.Fragments[13].Code = "RUN; \r\nQUIT; \r\n\r\nTITLE3;  \r\n" + 
            "SYMBOL; \r\nTITLE; \r\n\r\n";
            

        // Fragment 15 ends the PLOT statement with a reference line at REFDATE; 16 and 17 end it
        // with a bare semicolon, 16 without BY and 17 with BY. Exactly one of the three is
        // enabled.
        properties_ForecastDataPlotFrag.Fragments[15].Code =
            "\r\n" +
            "\tHREF=&REFDATE CHREF=BLUE LHREF=4; \r\n";

        properties_ForecastDataPlotFrag.Fragments[15].Condition.SetExpression(
            "pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & (roleCount:RoleBY = 0)",
            this
        );

        properties_ForecastDataPlotFrag.Fragments[16].Code =
            "; \r\n";

        properties_ForecastDataPlotFrag.Fragments[16].Condition.SetExpression(
            "!pBool:" + BasicForecastingModel.Properties.Properties_ShowActualAndOneStep.ToString() +
            " & (roleCount:RoleBY = 0)",
            this
        );

        properties_ForecastDataPlotFrag.Fragments[17].Code =
            "; \r\n";

        // GARRETRACode appends fragment 17 twice, once to end the PLOT statement and once to end
        // the WHERE clause; both apply only with BY variables.
        properties_ForecastDataPlotFrag.Fragments[17].Condition.SetExpression(
            "roleCount:RoleBY > 0",
            this
        );

        properties_ForecastDataPlotFrag.Condition.SetExpression(
            "pBool:" + 
            BasicForecastingModel.Properties.Properties_ShowForecastDataPlot.ToString(),
            this
        );

        this.State.Properties.Add(properties_ForecastDataPlotFrag);

        //Create a new Code Fragment to create the Residual Data Plot

        PropertyCodeFragment properties_ResidualsPlotFrag = new PropertyCodeFragment(
            BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString(), 
            this
        );

        //Setup Code Fragment for the Residual Data Plot

        properties_ResidualsPlotFrag.Fragments[0].Code =
            TaskString("PropResidualsPlotFrag.Comment1") + "{0} \r\n" +
                            "\r\n" +
                            "GOPTIONS PUBLISH;  \r\n" +
                            "\r\n" +
                            "{2}PROC GPLOT DATA = {1}";
        properties_ResidualsPlotFrag.Fragments[0].Parameters[0] = new Parameter(
            this.State.Titles["TitleResidualsPlot"],
            "GARRETRACode"
        );
        // Residuals also come from the OUT dataset; both WHERE variants keep only _TYPE_ RESIDUAL
        // rows.
        properties_ResidualsPlotFrag.Fragments[0].Parameters[1] = new Parameter(
            outputDatasets["OutForecast"],
            "ShortName"
        );

        properties_ResidualsPlotFrag.Fragments[0].Parameters[2] = new Parameter(
            customCodePieces["BeforeGPLOTResidual"],
            "Code"
        );

        properties_ResidualsPlotFrag.Fragments[1].Code =
            " NOCACHE";

        properties_ResidualsPlotFrag.Fragments[1].Condition.SetExpression(
            "roleCount:RoleBY > 0 ",
            this
        );

        properties_ResidualsPlotFrag.Fragments[2].Code =
            "{1}; \r\n" +
            "{2}" + "\tPLOT ({0}) * ";

        properties_ResidualsPlotFrag.Fragments[2].Parameters[0] = new Parameter(
            this.State.Roles["RoleFORECAST"].Variables,
            "GetVars"
        );

        properties_ResidualsPlotFrag.Fragments[2].Parameters[1] = new Parameter(
            customCodePieces["InGPLOTResidualBeforeSemicolon"],
            "Code"
        );

        properties_ResidualsPlotFrag.Fragments[2].Parameters[2] = new Parameter(
            customCodePieces["BeforePLOTResidual"],
            "Code"
        );
            

        properties_ResidualsPlotFrag.Fragments[3].Code =
            "{" + "0" + "}";

        properties_ResidualsPlotFrag.Fragments[3].Parameters[0] = new Parameter(this,
        "GetRoleTimeIDvarName");

        // Ends the PLOT statement with a zero reference line and the in-statement piece, then
        // styles the residuals as needles.
        properties_ResidualsPlotFrag.Fragments[5].Code =
            " = _TYPE_ " + "/" + " VREF=0" +
            "{" + "0" + "}" + "; \r\n" +
            "\tSYMBOL1 I=NEEDLE V=NONE C=BLUE; \r\n"; //semi colon optional

        properties_ResidualsPlotFrag.Fragments[5].Parameters[0] = new Parameter(
            customCodePieces["InPLOTResidualBeforeSemicolon"],
            "Code"
        );
        // Fragments 4 and 6 are alternatives: with BY only the RESIDUAL filter, without BY the
        // same filter plus the STARTDATE lower bound. GARRETRACode appends 5 before 4 so the PLOT
        // statement is complete first.
        properties_ResidualsPlotFrag.Fragments[4].Code =
            "\tWHERE _TYPE_ = 'RESIDUAL'; \r\n";

        properties_ResidualsPlotFrag.Fragments[4].Condition.SetExpression(
            "roleCount:RoleBY > 0",
            this
        );

        properties_ResidualsPlotFrag.Fragments[6].Code =
            "\tWHERE " +
            "{" + "0" + "}" + " >= &STARTDATE & _TYPE_ = 'RESIDUAL'; \r\n";
            

        properties_ResidualsPlotFrag.Fragments[6].Parameters[0] = new Parameter(this, 
            "GetRoleTimeIDvarName");
        properties_ResidualsPlotFrag.Fragments[6].Condition.SetExpression(
            "roleCount:RoleBY = 0",
            this
        );

        properties_ResidualsPlotFrag.Fragments[7].Code =
            "{0}";

        properties_ResidualsPlotFrag.Fragments[7].Parameters[0] = new Parameter(this,
            "GetTimeIDFormatLabelCode");
        
        properties_ResidualsPlotFrag.Fragments[8].Code =
            "{0}";

        properties_ResidualsPlotFrag.Fragments[8].Parameters[0] = new Parameter(
            this.State.Roles["RoleBY"],
            "GARRETRACode",
            new object[] { this }
        );
        
        properties_ResidualsPlotFrag.Fragments[8].Condition.SetExpression(
            "roleCount:RoleBY > 0",
            this
        );


        properties_ResidualsPlotFrag.Fragments[9].Code = "RUN; \r\nQUIT; \r\n\r\nTITLE3;  \r\n" +
            "SYMBOL; \r\nTITLE; \r\n\r\n";
        
        
        properties_ResidualsPlotFrag.Condition.SetExpression(
            "pBool:" + 
            BasicForecastingModel.Properties.Properties_ShowResidualsPlot.ToString(),
            this
        );

        this.State.Properties.Add(properties_ResidualsPlotFrag);

        // The base call comes after this task's fragments have been added to State.
        base.DefineStateObjectDependencies();
    } //public override void DefineStateObjectDependencies()

    //*********************************************************************
    /// <summary>
    /// event handler for the "Forecast Method Changed" event 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //*********************************************************************
    protected void ForecastingMethodChanged(object sender, StateChangedEventArgs e)
    {
        // Check the event type
        if (e.EventType == EventTypes.PropertyValue)
        {
            // Get a reference to the options list for this property                            
            PropertyOptionList ForecastingMethodList = this.GetPropertyOptionList(
                BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString()
            );
            
            // Only PropertyValue events are handled. The forecasts plot's default title follows
            // the method: _EXPO, _WINTERS and _ADDWINTERS have their own resource, and anything
            // else uses the _STEPAR one.
            TitleSection ForecastsPlotTitle = this.State.Titles["TitleForecastsPlot"];

            if (ForecastingMethodList.Value == ForecastingMethodList.Options["_EXPO"])
            {
                ForecastsPlotTitle.TaskDefault.ID = 
                    new ResourceID(
                        "PropForecastingMethod.Options._EXPO.Description", 
                        TaskTranslate
                    );

            }
            else if(ForecastingMethodList.Value == ForecastingMethodList.Options["_WINTERS"])
            {
                ForecastsPlotTitle.TaskDefault.ID = 
                    new ResourceID(
                        "PropForecastingMethod.Options._WINTERS.Description", 
                        TaskTranslate
                    );
            }
            else if(ForecastingMethodList.Value == ForecastingMethodList.Options["_ADDWINTERS"])
            {
                ForecastsPlotTitle.TaskDefault.ID = 
                    new ResourceID(
                        "PropForecastingMethod.Options._ADDWINTERS.Description", 
                        TaskTranslate
                    );

            }
            else
            {
                ForecastsPlotTitle.TaskDefault.ID = 
                    new ResourceID(
                        "PropForecastingMethod.Options._STEPAR.Description", 
                        TaskTranslate
                    );        
            }
            
            //
            // Set the value of the degree of time trend model based on the
            // value of the forcasting method selected.
            //
            if (ForecastingMethodList.Value != ForecastingMethodList.Options["_EXPO"])
            {
                // Every method except _EXPO resets the trend degree to _LINEAR, and _EXPO sets
                // _QUADRATIC. Because DegreeOfTimeTrendModelChanged listens on the trend property,
                // this assignment can in turn reset the three smoothing weights and replace values
                // the user entered.
                PropertyOptionList polDegreeOfTimeTrendModel = this.GetPropertyOptionList(
                                                                   BasicForecastingModel.Properties.Properties_DegreeOfTimeTrendModel.ToString());
                
                polDegreeOfTimeTrendModel.Value = polDegreeOfTimeTrendModel.Options["_LINEAR"];
            }
            else
            {
                PropertyOptionList polDegreeOfTimeTrendModel = this.GetPropertyOptionList(
                                                                   BasicForecastingModel.Properties.Properties_DegreeOfTimeTrendModel.ToString());
                
                polDegreeOfTimeTrendModel.Value = polDegreeOfTimeTrendModel.Options["_QUADRATIC"];
            }
        } // if (e.EventType == EventTypes.PropertyValue)
    } //protected void ForecastingMethodChanged(object sender, StateChangedEventArgs e)

    //*********************************************************************
    /// <summary>
    /// Event handler for "Degree Of Time Trend Model changed" event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //*********************************************************************
    protected void DegreeOfTimeTrendModelChanged(object sender, StateChangedEventArgs e)
    {
        //Check the event type
        if(e.EventType == EventTypes.PropertyValue)
        {
            //Get a convenient object pointing to the roles collections
            RoleCollection Roles = this.State.Roles;

            // Get a reference to the options list for this property                            
            PropertyOptionList DegreeTimeTrendModelList = this.GetPropertyOptionList(
                BasicForecastingModel.Properties.Properties_DegreeOfTimeTrendModel.ToString()
            );
            //Smoothing weight 1
            PropertyDouble constantSmoothingWeight = this.GetPropertyDouble(
                BasicForecastingModel.Properties.Properties_ConstantSmoothingWeight.ToString()
            );
            //Smoothing weight 2
            PropertyDouble linearQuadraticSmoothingWeight = this.GetPropertyDouble(
                BasicForecastingModel.Properties.Properties_LinearQuadraticSmoothingWeight.ToString()
            );
            //Smoothing weight 3
            PropertyDouble seasonalSmoothingWeight = this.GetPropertyDouble(
                BasicForecastingModel.Properties.Properties_SeasonalSmoothingWeight.ToString()
            );

            //Verify whether the user wants constant trend model
            if (DegreeTimeTrendModelList.Value == DegreeTimeTrendModelList.Options["_CONSTANT"])
            {
                //Default value of the smoothing weights for constant trend model
                constantSmoothingWeight.Value = 0.2;
                // Only PropertyValue events act here. All three weights get the same value for
                // each degree: 0.2 for constant, 0.10557 for linear, 0.07168 for quadratic; a
                // value that is none of the three options leaves the weights unchanged.
                linearQuadraticSmoothingWeight.Value = 0.2;
                seasonalSmoothingWeight.Value = 0.2;
            }//END if (DegreeTimeTrendModelList.Value == DegreeTimeTrendModelList.Options["_CONSTANT"])
            //Cehck whether the user wants linear trend model
            else if (DegreeTimeTrendModelList.Value == DegreeTimeTrendModelList.Options["_LINEAR"])
            {
                //Default value of the smoothing weights for linear trend model
                constantSmoothingWeight.Value = 0.10557;
                linearQuadraticSmoothingWeight.Value = 0.10557;
                seasonalSmoothingWeight.Value = 0.10557;
            }//END else if (DegreeTimeTrendModelList.Value == DegreeTimeTrendModelList.Options["_LINEAR"])
            //Check whether the user wants quadratic trend model
            else if (DegreeTimeTrendModelList.Value == DegreeTimeTrendModelList.Options["_QUADRATIC"])
            {
                //Default value of the smoothing weights for quadratic trend model
                constantSmoothingWeight.Value = 0.07168;
                linearQuadraticSmoothingWeight.Value = 0.07168;
                seasonalSmoothingWeight.Value = 0.07168;

            }//END else if (DegreeTimeTrendModelList.Value == DegreeTimeTrendModelList.Options["_QUADRATIC"])
            
        } // if(e.EventType == EventTypes.PropertyValue)
    } //protected void DegreeOfTimeTrendModelChanged(object sender, StateChangedEventArgs e)

    //*********************************************************************
    /// <summary>
    /// Gets and returns the garretra code for the ActiveData
    /// </summary>
    /// <returns></returns>
    //*********************************************************************
    public string GetCurrentInputDataHack()
    {
        // Named by string in the common plot step. In macro mode the dataset code of the current
        // stage is wrapped in %TRIM( ); otherwise it is returned as is.
        if (!this.GenerateMacroCode) 
        {
            return this.CurrentInputData.GARRETRACode();
        }
        else
        {
            return "%TRIM(" + this.CurrentInputData.GARRETRACode() + ")";
        }

    } //END public string GetCurrentInputDataHack()

    //*********************************************************************
    /// <summary>
    /// Generates the GARRETRA code for the current instance of this task
    /// </summary>
    /// <returns>The GARRETRA code for the current instance of this task</returns>
    //*********************************************************************
    public override string GARRETRACode()
    {
        //Get a convenient object pointing to the state's properties collection
        PropertyCollection properties = this.State.Properties;

        //Define and define a convenient reference to the task state roles collections
        RoleCollection roles = this.State.Roles;

        //Get a convenient object pointing to the output datasets
        DatasetCollection outputDatasets = this.State.OutputData;

        //Get a convenient object pointing to the code fragments
        CustomCodeCollection customCodePieces = this.State.CustomCode;
        
        //Get a reference to the temporary forecast input dataset 
        Dataset forecastTemp = (Dataset) this.State.OutputData["ForecastTempDS"];
        // Stage 0 is the active data that SortByVariables reads; the stages advance 0, 1, 2 in
        // this order so each step reads the data the previous one prepared.
        this.CurrentInputData.State = 0;
        
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        
        // TaskCodeStart here and TaskCodeEnd at the end bracket the whole script.
        sb.Append(this.TaskCodeStart());
        
        //
        // Produce the sort code if at all required.
        sb.Append(
            this.SortByVariables(
                this.CurrentInputData,
                forecastTemp,
                roles["RoleTimeID"]
            )
        );
        
        /////////////////////////////////////////////////
        // Do proc forecast     
        this.CurrentInputData.State = 1;
        // With the NewTimeID pseudo variable, the code that builds the time ID table is added
        // while the input is at stage 1: the starting-group code when PropTimeIDMethod is
        // STARTING_DATE, otherwise the existing-group code. With a real column, or no property
        // group, nothing is added.
        Role roleTimeID = (Role)roles["RoleTimeID"];
        if (roleTimeID.Variables.Count>0&&
            roleTimeID.Variables[0].Class==Variable.VariableClasses.Pseudo)
        {
            string name = ((Variable)roleTimeID.Variables[0]).Name;
            PropertyGroup group = roleTimeID.VariableProperties[name];
            
            if(group!=null)
            {
                PropertyOptionList mthdPropOptionList=((PropertyOptionList)group.Properties["PropTimeIDMethod"]);
            
                if (mthdPropOptionList.Value == mthdPropOptionList.Options["STARTING_DATE"])
                {
                    sb.Append(group.Properties["PropStartingGroupCode"].GARRETRACode());
                }
                else
                {
                    sb.Append(group.Properties["PropExistingGroupCode"].GARRETRACode());
                }
            }
        }

        // Stage 2 is set before PROC FORECAST and stays in force for every later fragment, the
        // plots included.
        this.CurrentInputData.State = 2;
        
        // PROC FORECAST options follow in a fixed order: DATA=, OUT=, OUTALL, OUTEST=, the fit
        // statistics flag, METHOD, INTERVAL, SEASONS, LEAD, TREND, ALPHA and WEIGHT, then the
        // in-statement piece and the semicolon. The conditions from DefineProperties decide which
        // of the alternative sources is enabled.
        sb.Append(
            "\r\n" +
        
            customCodePieces["BeforeProcFORCAST"].Code +
            "PROC FORECAST " + "\r\n" +

            "\tDATA = " + this.CurrentInputData.GARRETRACode(true) + "\r\n" +
            outputDatasets["OutForecast"].GARRETRACode() +
            "\tOUTALL \r\n" +
            outputDatasets["OutParameterEstimates"].GARRETRACode()
        );

        // Exactly one of these three flags is enabled when R-squared or Theil's U is requested,
        // and none otherwise.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ShowOUTFITSTATS.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_ShowOUTESTTHEIL.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_ShowOUTESTALL.ToString()].GARRETRACode(0) 
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastingMethod.ToString()].GARRETRACode(0)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_TimeInterval.ToString()].GARRETRACode(0)
        );
        
        // Fragments 0 and 1 are the existing-date and starting-date INTERVAL clauses for the
        // pseudo time ID; their conditions exclude each other.
        sb.Append(
            properties["PropTimeIntervalCodeFrag"].GARRETRACode(0)
        );
        sb.Append(
            properties["PropTimeIntervalCodeFrag"].GARRETRACode(1)
        );

        // TimeUnitsPerInterval also uses GARRETRAOption INTERVAL. Its condition limits it to the
        // _NUMUNITS case or the starting NUM_UNITS case, and in those cases the _NUMUNITS option
        // itself emits an empty string.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_TimeUnitsPerInterval.ToString()].GARRETRACode(0)
        );
        // SeasonalCycleLength and IntervalsPerSeasonalCycle both use SEASONS; the latter is
        // enabled only for _NUMINTERVALS, whose own code is empty.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_SeasonalCycleLength.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_IntervalsPerSeasonalCycle.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_ForecastIntervals.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_DegreeOfTimeTrendModel.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_ConfidenceLevel.ToString()].GARRETRACode(0)
        );

        // The four weight fragments are appended in index order, so the parenthesised list opens
        // before the weights and closes after them.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ComponentSmoothingWeightsFrag.ToString()].GARRETRACode(0) +
            properties[BasicForecastingModel.Properties.Properties_ComponentSmoothingWeightsFrag.ToString()].GARRETRACode(1) +
            properties[BasicForecastingModel.Properties.Properties_ComponentSmoothingWeightsFrag.ToString()].GARRETRACode(2) +
            properties[BasicForecastingModel.Properties.Properties_ComponentSmoothingWeightsFrag.ToString()].GARRETRACode(3) +

            customCodePieces["InProcFORCASTBeforeSemicolon"].Code + ";\r\n"
        );

        // The ID statement and its custom code pieces are written only when the time ID fragment
        // yields text.
        string tsVarName = properties[BasicForecastingModel.Properties.Properties_TimeIDVarFrag.ToString()].GARRETRACode(0);
        
        if(tsVarName.Length>0)
        {
            sb.Append(customCodePieces["BeforeID"].Code);
            sb.Append(tsVarName);
            sb.Append(customCodePieces["InIDBeforeSemicolon"].Code + ";\r\n");
        }

        // The VAR statement and its pieces are likewise written only when RoleFORECAST yields
        // text.
        string forecastOutput = 
            roles["RoleFORECAST"].GARRETRACode(this);
        
        if(forecastOutput.Length>0)
        {
            sb.Append(customCodePieces["BeforeVAR"].Code);
            sb.Append(forecastOutput);
            sb.Append(customCodePieces["InVARBeforeSemicolon"].Code + ";\r\n");  
        }

        sb.Append(
            roles["RoleBY"].GARRETRACode(this)
        );
        // Format and label statements for the time ID, the pseudo variable included, come before
        // RUN.
        sb.Append(
            this.State.Roles.FormatLabelCodeWithPseudos("RoleTimeID")
        );
        sb.Append(
            "\r\nRUN;TITLE; \r\n\r\n"
        );

        // After the procedure come the optional forecasts and estimates tables, then the common
        // plot step and the three plots.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_DisplayForecastsFrag.ToString()].GARRETRACode(0)
        );

        sb.Append(
            properties["Properties_DisplayParameterEstimatesFrag"].GARRETRACode(0)
        );
        
        // Indexes 0, 1, 2, 3 and 5 of the common fragment build the DATA _NULL_ step in that
        // order.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString()].GARRETRACode(0)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString()].GARRETRACode(1)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString()].GARRETRACode(2)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString()].GARRETRACode(3)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString()].GARRETRACode(5)
        );
        
        // Actuals plot: 0 to 3 build PROC GPLOT and the start of the PLOT statement, 5 ends it,
        // then 6 the WHERE clause, 7 format and label, 8 BY and 9 the closing statements.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(0)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(1)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(2)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(3)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(5)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(6)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(7)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(8)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ActualValuesPlotFrag.ToString()].GARRETRACode(9)
        );


        // Forecast plot order: 0 to 3 and 5 build the procedure and the PLOT request, 15, 16 or 17
        // end it, one of 6 to 9 opens the WHERE clause, 10, 14 or 17 end it, then 11 format and
        // label, 12 BY and 13 the closing statements.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(0)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(1)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(2)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(3)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(5)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(15)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(16)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(17)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(6)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(7)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(8)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(9)
        );
        // Fragment 10 (one-step shown) or fragment 14 (one-step hidden) closes the WHERE clause
        // with a date bound, but only without BY. With BY, the second GARRETRACode(17) call below
        // supplies the semicolon instead.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(10)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(14)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(17)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(11)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(12)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ForecastDataPlotFrag.ToString()].GARRETRACode(13)
        );

        
        // Residual plot order: 0 to 3 and 5 build the PLOT statement, then the WHERE variant 4 or
        // 6, format and label, BY and the closing statements.
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(0)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(1)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(2)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(3)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(5)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(4)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(6)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(7)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(8)
        );
        sb.Append(
            properties[BasicForecastingModel.Properties.Properties_ResidualsPlotFrag.ToString()].GARRETRACode(9)
        );

        // TaskCodeEnd closes what TaskCodeStart opened at the top.
        sb.Append(this.TaskCodeEnd());

        //Return a string representing the GARRETRA code for this object.
        return sb.ToString();
    } //END public override string GARRETRACode

    //*********************************************************************
    /// <summary>
    /// Occurs when the RoleTimeID role changes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //*********************************************************************
    protected void RoleTimeID_Changed(object sender, StateChangedEventArgs e)
    {
        // Handles two event types, before a variable is added and after one is removed; the
        // options panel's interval control is refreshed in both when the panel exists.
        Role rn = sender as Role;
        PropertyBool propPseudoVarTimeId = 
            (this.State.Properties["PropPseudoVarTimeId"] as PropertyBool);

        switch (e.EventType)
        {
            case (EventTypes.PreVariableAdded):
                if (ForecastingOptionsPanel != null)
                {
                    ForecastingOptionsPanel.UpdateTimeIntervalProperty();
                }

                //If a new time id is being added, turn that bool
                //on, otherwise off

                if ((e as RoleChangedEventArgs).Variable.Class == Variable.VariableClasses.Pseudo)
                {
                    propPseudoVarTimeId.Value = true;
                }
                else
                {
                    propPseudoVarTimeId.Value = false;
                }

                // The argument carries the variable being added; its group decides the warning and
                // its class the pseudo flag, rather than the role's current content.
                RoleChangedEventArgs rcea = (e as RoleChangedEventArgs);
                Variable var = rcea.Variable;

                // unit tests fail if you do this dialog during migration
                if (
                    var.Group != Variable.Groups.OTHERCONTINUOUS && 
                    this.MigratingTaskMode == false
                )
                {
                    // Shows a warning naming the variable when it is not in the OTHERCONTINUOUS
                    // group; NewTimeID is in that group, so only real columns can trigger it, and
                    // nothing is shown while MigratingTaskMode is true.
                    string text = String.Format(
                        this.TaskString("NotGARRETRADateMsg.Text"), var.DisplayString
                    );

                    string caption = String.Format(
                        this.TaskString("NotGARRETRADateMsg.Caption"), var.DisplayString
                    );

                    EGMessageBox.Show(text, caption);
                }

                if (var.Class == Variable.VariableClasses.Pseudo)
                {
                    propPseudoVarTimeId.Value = true;
                 }
                else
                {
                    propPseudoVarTimeId.Value = false;
                }
                break;
                case (EventTypes.VariableRemoved):
                if (ForecastingOptionsPanel != null)
                {
                    ForecastingOptionsPanel.UpdateTimeIntervalProperty();
                }

                // After removal the flag follows what is left: false for an empty role, otherwise
                // the class of the first remaining variable.
                if (rn.Variables.Count == 0)
                {
                   propPseudoVarTimeId.Value = false;
                }
                else
                {
                    if (rn.Variables[0].Class == Variable.VariableClasses.Pseudo)
                    {
                        propPseudoVarTimeId.Value = true;
                     }
                    else
                    {
                        propPseudoVarTimeId.Value = false;
                    }
                }
                // Without the new time ID its date part roles are off: their columns count against no other role.
                CommonTaskClasses.TimeIDProperties.UpdateDateRoles(this);
                break;
        }
    } //protected void RoleTimeID_Changed(object sender, StateChangedEventArgs e)

    //*********************************************************************
    /// <summary>
    /// Overrides the base's Load. This method is called when the framework needs
    /// to 'put' xml into this task object.
    /// </summary>
    /// <param name="e"></param>
    //*********************************************************************
    protected override void OnXmlStateChanged(EventArgs e) 
    {
        // Base loading runs first; every later step reads the state it restored.
        base.OnXmlStateChanged (e);
        // Reads PropPseudoVarTimeId, the flag that RoleTimeID holds the NewTimeID pseudo variable.
        PropertyBool propCreateNewTimeID = 
            (base.State.Properties[
            "PropPseudoVarTimeId"
            ] as PropertyBool);

        //If the state xml is looking for a pseudo-variable
        if (propCreateNewTimeID.Value == true)
        {
            //The role we need to examine
            Role timeIDRole = (Role) base.State.Roles["RoleTimeID"];
         
            //The var property group into which we need to enter  
            string timeIDVarName = timeIDRole.Variables[0].VariableName;
            
            //The grouped properties of the time ID variable
            CommonTaskClasses.TimeIDProperties timeIDProps =
                (CommonTaskClasses.TimeIDProperties)timeIDRole.VariableProperties[timeIDVarName];

            // When the loaded name of the column to create matches a column already in the data, a
            // unique name derived from it replaces it in both CreateNewTimeIDName and the time
            // ID's own PropTimeIDName, so the two stay equal.
            PropertyString nameProp = 
                timeIDProps.Properties.GetPropertyString("PropTimeIDName");
            
            //If the variable that the task is trying to set up 
            //already exists on the data, we need to use the 
            //"Create New Time ID" pipe, 
            if (CommonTaskClasses.TimeIDProperties.NameExistsInVariables(
                nameProp.Value,
                this
            ) == true)
            {
                string newName =
                    CommonTaskClasses.TimeIDProperties.CreateNewUniqueNameFromOldName(
                    nameProp.Value,
                    this
                );

                //Target the Create Time Id properties
                PropertyString createNewTimeIDProp = 
                    (base.State.Properties["Properties_CreateNewTimeIDName"] as PropertyString);
                
                createNewTimeIDProp.Value = newName;

                nameProp.Value = newName;
            } // if (CommonTaskClasses.TimeIDProperties.NameExistsInVariables(nameProp.Value, this) == true)
        } // if (propCreateNewTimeID.Value == true)


        // Date part roles are refreshed on every load, whether or not the pseudo variable is in
        // use.
        CommonTaskClasses.TimeIDProperties.UpdateDateRoles(this);
        
        if (
            this.State.Roles["RoleTimeID"].Variables.Count > 0 &&
            propCreateNewTimeID.Value == true
        )
        {
        
            //The role we need to examine
            Role timeIDRole = (Role) base.State.Roles["RoleTimeID"];
         
            //The var property group into which we need to enter
            string timeIDVarName = timeIDRole.Variables[0].Name;
        
            CommonTaskClasses.TimeIDProperties timeIDProps = 
                (CommonTaskClasses.TimeIDProperties)timeIDRole.VariableProperties[timeIDVarName];

            //If there is something there, we need to go about satisfying
            //the object conditions of that property based upon 
            //the defined conditions

            if (timeIDProps != null)
            {
                //Force the time id variables properties to fire off their events
                //which in certain conditions will have been ignored 
                //becaues the "IsImporting/EngineImporting" flags have been set.

                PropertyOptionList pol = 
                    timeIDProps.Properties.GetPropertyOptionList("PropTimeIDMethod");

                // Runs only when the role has a variable, the pseudo flag is on and the variable's
                // TimeIDProperties group exists.
                timeIDProps.MethodChangedAddStateChangedEventHandlers();
            } // if (timeIDProps != null)
        
        } // if (this.State.Roles["RoleTimeID"].Variables.Count > 0 &&
        
        //
        // Must fix the plots code fragment.  The input dataset code 
        // requires the CurrentInputData call which knows how to handle 
        // macros (the code needed to open the table I mean).  
        // The datasets don't know this, because they're datasets, not 
        // task views.
        //
        PropertyCodeFragment plotCodeFrag = 
            (PropertyCodeFragment) this.GetPropertyCodeFragment(
                BasicForecastingModel.Properties.Properties_CommonPlotFrag.ToString()
            );

        // The common plot fragment's parameter and code are set again to the same values as in
        // DefineStateObjectDependencies; a change in one of the two places must be made in the
        // other as well.
        plotCodeFrag.Fragments[0].Parameters[0] = new Parameter(this, 
            "GetCurrentInputDataHack");

        plotCodeFrag.Fragments[2].Code = 
            "1; \r\n\r\n";

        plotCodeFrag.Fragments[3].Code = 
            "\tDATEVAR = VARNUM(DSID, \"{0}\"); \r\n\r\n";


        plotCodeFrag.Fragments[5].Code =
            "\tSYSRC = FETCHOBS(DSID, NUMOBS);\r\n" +
            "\tREFVAL = GETVARN(DSID, DATEVAR);\r\n" +
            "\tSYSRC = FETCHOBS(DSID, PLOTSTART);\r\n" +
            "\tSTARTVAL = GETVARN(DSID, DATEVAR);\r\n" +
            "\r\n\tRC = CLOSE(DSID); \r\n" +
            "\r\n\tCALL SYMPUT('REFDATE', REFVAL); \r\n" +
            "\tCALL SYMPUT('STARTDATE', STARTVAL); \r\n" +
            "RUN; \r\n" +
            "{0} \r\nGOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT; \r\n\r\n";
    }
    //*********************************************************************
    /// <summary>
    /// Occurs when the active data is changed
    /// </summary>
    //*********************************************************************
    public override void ActiveDataHasChanged()
    {
        // After the base handling two steps follow: choose a default time ID if the role is empty,
        // then rename the output tables.
        base.ActiveDataHasChanged();
        
        Role role = (Role)this.State.Roles["RoleTimeID"];

        //if the time ID role is not populated, populate it with the first
        //continuous non-pseudo variable
        if (role.Variables.Count == 0)
        {
            role.Variables.Clear();
            // Scans State.Variables in order and takes the first OTHERCONTINUOUS variable that is
            // not a pseudo variable, which excludes NewTimeID even though it is in that group; if
            // none qualifies the role stays empty.
            for (int i = 0; i < this.State.Variables.Count; i++)
            {
                Variable variable = this.State.Variables[i];

                if ((variable.Group == Variable.Groups.OTHERCONTINUOUS) &&
                    (variable.Class!=Variable.VariableClasses.Pseudo))
                {
                    // Conditions are suspended while the variable is added and resumed in finally,
                    // so they come back even when Add throws.
                    base.SuspendConditions();

                    try
                    {
                        role.Variables.Add(variable);
                    }
                    finally
                    {
                        base.ResumeConditions();
                    }

                    break;
                }
            }
        }


        //
        //Update the root names of the output tables
        //

        DatasetCollection outputDatasets = this.State.OutputData;

        // The presence of ForecastTempDS shows that DefineOutputDatasets has run; the root names
        // are rebuilt as there, so a new member named CLAIMS gives FCS0ForecastCLAIMS and
        // FCS1ParameterEstimatesCLAIMS.
        if (outputDatasets.Contains("ForecastTempDS"))
        {
            outputDatasets["OutForecast"].RootName = 
                string.Format("FCS0Forecast{0}",
                this.ActiveData.Exists ? 
                this.ActiveData.Member.Trim() : string.Empty
            );

            outputDatasets["OutParameterEstimates"].RootName = 
                string.Format("FCS1ParameterEstimates{0}",
                this.ActiveData.Exists ? 
                this.ActiveData.Member.Trim() : string.Empty
            );       
        }
        
    } //public override void ActiveDataHasChanged()

    #region Accessors 

    //*********************************************************************
    /// <summary>
    /// Gets the garretra code for the time series role variable
    /// </summary>
    /// <returns>The GARRETRA code representing the time series variable</returns>
    //*********************************************************************
    private string GetTimeSeriesVar()
    {
        // Returns the statement code of the first variable in the role named RoleTIMESERIES, or an
        // empty string when it has none.
        Role roleTimeID = (Role)this.State.Roles["RoleTIMESERIES"];

        if (roleTimeID.Variables.Count > 0)
        {
            return roleTimeID.Variables[0].CodeStringForStatement;
        }
        else
        {
            return string.Empty;
        }
    } //private string GetTimeSeriesVar()

    //*********************************************************************
    /// <summary>
    /// Gets the role Time ID format
    /// </summary>
    /// <returns>The format of the Time ID variable</returns>
    //*********************************************************************
    private string GetTimeIdFormat()
    {
        // Format of the first time ID variable, or an empty string when the role is empty.
        Role roleTimeID = (Role)this.State.Roles["RoleTimeID"];

        if (roleTimeID.Variables.Count > 0)
        {
            return roleTimeID.Variables[0].Format;
        }
        else
        {
            return string.Empty;
        }
    } //private string GetTimeIdFormat()

    //*********************************************************************
    /// <summary>
    /// Gets the uppercase time id vars
    /// </summary>
    /// <returns>Returns a uppercase GARRETRA representation of the time Id Var</returns>
    //*********************************************************************
    private string GetUpperTimeIdVars()
    {
        // All time ID variable names from GetVars in upper case, or an empty string when the role
        // is empty.
        Role roleTimeID = (Role)this.State.Roles["RoleTimeID"];

        if (roleTimeID.Variables.Count > 0)
        {
            return roleTimeID.Variables.GetVars().ToUpper();
        }
        else
        {
            return string.Empty;
        }
    } //private string GetUpperTimeIdVars()

    //*********************************************************************
    /// <summary>
    /// Gets the time Id variable bypassing the validation properties
    /// </summary>
    /// <returns>A string of the GARRETRA code representing the time Id var</returns>
    //*********************************************************************
    private string GetTimeIDNoValidityCheck()
    {
        // VariableName of the first time ID variable, read straight from the role rather than
        // through TimeIDProperties.
        Role roleTimeID = (Role)this.State.Roles["RoleTimeID"];

        if (roleTimeID.Variables.Count > 0)
        {
            return roleTimeID.Variables[0].VariableName;
        }
        else
        {
            return string.Empty;
        }
    } //private string GetTimeIDNoValidityCheck()
    #endregion Accessors 

    #region Event Handlers

    //*********************************************************************
    /// <summary>
    /// event handler for the "Time Units Per Interval Changed" event 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //*********************************************************************
    public void PropTimeUnitsPerInterval_Changed(object sender, StateChangedEventArgs e)
    {
        // Check the event type
        if (e.EventType == EventTypes.PropertyValueChanged)
        {

            //
            // Obtain the role containing the time id variable
            //
            Role RoleTimeID = (Role)this.State.Roles["RoleTimeID"];

            // Only PropertyValueChanged events act, and only for the pseudo time ID with a
            // property group: the task-level unit count is copied into the starting group's
            // PropDateOrTime string, so a value of 7 is stored as "7". With a real column or an
            // empty role nothing changes.
            if (
                RoleTimeID.Variables.Count > 0 && 
                RoleTimeID.Variables[0].Class == Variable.VariableClasses.Pseudo
            )
            {
                string varName = (RoleTimeID.Variables[0]).Name;

                PropertyGroup VariableSpecificProperties = RoleTimeID.VariableProperties[
                    varName
                ];

                if (VariableSpecificProperties != null)
                {
                    PropertyGroup Starting = VariableSpecificProperties.Properties
                        .GetPropertyGroup(
                            "PropStartingGroup"
                        );
                    
                    PropertyString startingDatePartString =
                    Starting.GetPropertyString("PropDateOrTime");

                    PropertyInt globalProp = (PropertyInt) this.State.Properties[
                        BasicForecastingModel.Properties.Properties_TimeUnitsPerInterval.ToString()
                    ];

                    startingDatePartString.Value = globalProp.Value.ToString();
                }
            }
        }
    } //public void PropTimeUnitsPerInterval_Changed(object sender, StateChangedEventArgs e)
    #endregion Event Handlers

    #region Code Fragment Methods

    //*********************************************************************
    /// <summary>
    /// Translates the internal time interval confinguration into the
    /// underlying GARRETRA code. "External code" calls this. The
    /// time interval code is manufactured based on which of the frag's
    /// state's evaluation to "true". The fragment of choice is then
    /// evaluated to get the correct string
    /// </summary>
    /// <returns></returns>
    //*********************************************************************    
    private string GetStartingTimeInterval()
    {
        //Obtain a reference to Role Time ID - It will tell whether 
        //there is a time series variable present
        Role RoleTimeID = (Role)this.State.Roles["RoleTimeID"];

        // Named by string in fragment 1 of PropTimeIntervalCodeFrag, so its result fills
        // INTERVAL={0}: the starting group's PropDateIntervalString value. Without a pseudo time
        // ID, or without its property group, the result is empty.
        if (
            RoleTimeID.Variables.Count > 0 && 
            RoleTimeID.Variables[0].Class==Variable.VariableClasses.Pseudo
        )
        {
            //Record the name of the var on the first row of the role
            string varName = (RoleTimeID.Variables[0]).Name;

            //Store a reference to the grouped properties containing the 
            //specifics for each variable on the role
            PropertyGroup VariableSpecificProperties = RoleTimeID.VariableProperties[
                varName
            ];

            if (VariableSpecificProperties != null)
            {
                return VariableSpecificProperties.Properties.GetPropertyGroup(
                    "PropStartingGroup"
                    ).GetPropertyString("PropDateIntervalString").Value;
            }
            else
            {
                return string.Empty;
            }
        }
        else
        {
            return string.Empty;
        }
    } //private string GetStartingTimeInterval() 
    //*********************************************************************
    /// <summary>
    /// Translates the internal time interval confinguration into the
    /// underlying GARRETRA code. "External code" calls this. The
    /// time interval code is manufactured based on which of the frag's
    /// state's evaluation to "true". The fragment of choice is then
    /// evaluated to get the correct string
    /// </summary>
    /// <returns></returns>
    //*********************************************************************    
    private string GetExistingTimeInterval()
    {

        //Obtain a reference to Role Time ID - It will tell whether 
        //there is a time series variable present
        Role RoleTimeID = (Role)this.State.Roles["RoleTimeID"];

        // Named by string in fragment 0 of PropTimeIntervalCodeFrag: returns the GARRETRAOption of
        // the option selected in the existing group's PropTimeIDDateInterval list, or an empty
        // string without a pseudo time ID or its group.
        if (
            RoleTimeID.Variables.Count > 0 && 
            RoleTimeID.Variables[0].Class==Variable.VariableClasses.Pseudo
        )
        {
            //Record the name of the var on the first row of the role
            string varName = (RoleTimeID.Variables[0]).Name;

            //Store a reference to the grouped properties containing the 
            //specifics for each variable on the role
            PropertyGroup VariableSpecificProperties = RoleTimeID.VariableProperties[
                varName
            ];
            
            if (VariableSpecificProperties != null)
            {
                return ((PropertyOptionList)(VariableSpecificProperties.Properties
                    .GetPropertyGroup(
                    "PropExistingGroup"
                    ).GetPropertyOptionList(
                    "PropTimeIDDateInterval"
                    ))).Value.GARRETRAOption;
            }
            else
            {
                return string.Empty;
            }
        }
        else
        {
            return string.Empty;
        }
    } //private string GetExistingTimeInterval()

    #endregion Code Fragment Methods

    //*********************************************************************
    /// <summary>
    /// Method that gets the name of the variablein role time ID
    /// </summary>
    /// <returns></returns>
    //*********************************************************************
    private string GetRoleTimeIDvarName()
    {
        // Named by string in the ID statement, the common plot step and the PLOT and WHERE clauses
        // of each plot, so its result is the time ID column name used throughout the generated
        // code.
        return CommonTaskClasses.TimeIDProperties.getTimeIDvarName(this);
    } //private string GetRoleTimeIDvarName()

    //*********************************************************************
    /// <summary>
    /// Gets the name of the RoleTimeID variable and adjusts it to include
    /// the original name if it's a NEWIDVAR object.  The NEWIDVAR GARRETRA
    /// macro is not grouped in with the task and will crash.  It is only
    /// designed to work with commonPlots.
    /// </summary>
    /// <returns></returns>
    //*********************************************************************
    private string GetRoleTimeIDvarNameRaw()
    {
        return CommonTaskClasses.TimeIDProperties.getTimeIDvarNameRaw(this);
    } //private string GetRoleTimeIDvarNameRaw()

        
    //*********************************************************************
    /// <summary>
    /// Method that gets the 'Percent' value for the confidence level,
    /// the suffix of the limit rows' _TYPE_ in the plot's WHERE clause.
    /// </summary>
    /// <returns></returns>
    //*********************************************************************
    private int GetConfidencePercent()
    {
        // Named by string in fragments 6 and 7 of the forecast plot.
        PropertyConfidenceLevel confidenceLevel = 
            (PropertyConfidenceLevel)this.State.Properties[
            BasicForecastingModel.Properties.Properties_ConfidenceLevel.ToString()
        ];
        // The fraction is turned into a whole percent, which is the numeric suffix of the _TYPE_
        // L and U limit rows that the forecast plot filters out.
        // Example: a parsed value of 0.95 gives 95 (L95, U95). The cast truncates, so 0.955 also
        // gives 95.
        return (int)(Convert.ToDouble(
            confidenceLevel.ValueAsString) * 100);
    } //private int GetConfidencePercent()
        
    //*********************************************************************
    /// <summary>
    /// Gets the time ID format used to incorporate into labels in proc
    /// tables, etc.  We've overridden the time-Id's version of this function
    /// in order to get the NEWIDVAR functions as well.
    /// </summary>
    /// <returns>format labelCodeWithPseudos</returns>
    //*********************************************************************
    public string GetTimeIDFormatLabelCode()
    {
        // Named by string in the estimates print step and in each plot, where it places the time
        // ID format and label statements.
        return CommonTaskClasses.TimeIDProperties.getTimeIDFormatLabelCode(this);
    } //public string GetTimeIDFormatLabelCode()

    /// <summary>
    /// An empty Main marked STAThread; calling it does nothing.
    /// </summary>
    [STAThread]
    private static void Main()
    {
    }
} //public class BasicForecastingModel : TaskModel
} // namespace GARRETRA.EG.Tasks.BasicForecasting
