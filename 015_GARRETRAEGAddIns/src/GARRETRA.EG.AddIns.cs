using System;

namespace GARRETRA.Shared.AddIns
{
	// Data Access
	/// <summary>
	/// The kind of location of an output data item.
	/// </summary>
	public enum OutputData
	{
        /// <summary>
        /// A libref-based data set.
        /// </summary>
		Libref = 0,
		/// <summary>
		/// Path to a data-based file.
		/// </summary>
		FilePath,
		/// <summary>
		/// The name of an SDS data item.
		/// </summary>
		SdsName,
		/// <summary>
		/// The kind of output data is unknown.
		/// </summary>
		Unknown,
		/// <summary>A libref-based data set.</summary>
		otnLIBRARY = Libref
	} // OutputData 

	/// <summary>
	/// Return GARRETRA task dialog return values.
	/// </summary>
	/// <remarks>Model: ISASTask.Show()</remarks>
	public enum ShowResult
	{
		///<summary>Canceled</summary>
		Canceled = 0,
		///<summary>Run</summary>
		RunNow,
		///<summary>RunLater</summary>
		RunLater,
		///<summary>Run pinned</summary>
		RunPinned						
	} // ShowResult()

	/// <summary>
	/// The type of the task's user interface.
	/// </summary>
	/// <remarks>Model: ISASTaskDescription.TaskType</remarks>
	public enum ShowType
	{
		/// <summary> Tool exposes a user interface with which users can enter data and
		/// set arguments. The Tool then uses this information to generate GARRETRA code.
		/// </summary>
		Code,
		/// <summary> Tool exposes a user interface with which users can enter data and
		/// set arguments. When closed, the tool generate GARRETRA code and run it.
		/// </summary>
		Wizard = 1
	} // ShowType 
	/// <summary>
	/// Names of optional features whose support can be queried with Supported().
	/// </summary>
	/// <remarks>Generic</remarks>
	public enum OptionalName 
	{ 
		/// <summary> Batch submission through the ISASTaskSubmit interface. </summary>
		Submit = 101,
		/// <summary> Access to the task’s dialog through the ISASTaskDisplay interface. </summary>
		Display,
		/// <summary> Version of a server. </summary>
		Version = 104,
		/// <summary> AssignedServer </summary>
		AssignServer,
		/// <summary> MemberName </summary>
		MemberName,
		/// <summary> ExecuteTask </summary>
		ExecuteTask,
		/// <summary> Libraries </summary>
		Libraries,
		/// <summary> Servers </summary>
		Servers,
		/// <summary> Workspace </summary>
		Workspace,
		/// <summary> LibrefData </summary>
		LibrefData,
		/// <summary> ValidStateChanged </summary>
		ValidStateChanged,
		/// <summary> DataName </summary>
		DataName,
		/// <summary> Utilities </summary>
		Utilities,
		/// <summary> Flat file data (ISASTaskFlatFile) </summary>
		FilerefData,
		/// <summary> ParameterizedCodeChanged </summary>
		ParameterizedCodeChanged,
		
		/// <summary> The server where the data is stored. </summary>
		Server =201,
		/// <summary> The table holding the data. </summary>
		Table,
		/// <summary> The type of the data source. </summary>
		Source,
		/// <summary> Identifies the type of data an ISASTaskData object encapsulates. </summary>
		Type,
		/// <summary> Statistics </summary>
		Statistics = 207,
		/// <summary> A string describing an internal ISASTaskData object. </summary>
		Label,
		/// <summary> Gets an interface for working with Flat File data. </summary>
		FlatFile,
		/// <summary> Gets an interface for working with Flat File data at a given path. </summary>
		FlatFileAt,
		/// <summary> Discrete values </summary>
		GenerateDiscrete = 300,
		/// <summary> Statistics </summary>
		GenerateStatistic,
		/// <summary> Value </summary>
		Value,
		
		/// <summary> Statistic </summary>
		Statistic = 401,
		/// <summary> Discrete </summary>
		Discrete,
	} // OptionalName 

	/// <summary>
	/// Sort direction of a column.
	/// </summary>
	public enum SortDirection
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		None = 0,
		/// <summary>
		/// Ascending order.
		/// </summary>
		Ascending=1,
		/// <summary>
		/// Descending order.
		/// </summary>
		Descending
	} // SortDirection 

	// Dataset and column information
	/// <summary>
	/// Describes the current source of the data.
	/// </summary>
	public enum SourceType
	{
		///<summary>Unknown</summary>
		Unknown = 0,
		///<summary>GARRETRA dataset</summary>
		GarretraDataset  = 1,
		///<summary>GARRETRA data query</summary>
		GarretraQuery = 2,
		///<summary>Excel spreadsheet</summary>
		ExcelSpreadSheet = 3,
		///<summary>Excel data query</summary>
		ExcelQuery = 4,
		///<summary>Access table</summary>
		AccessTable = 5,
		///<summary>Access data query</summary>
		AccessQuery = 6,
		///<summary>Lotus spreadsheet</summary>
		LotusSpreadSheet = 7,
		///<summary>dBase table</summary>
		DbaseTable = 8,
		///<summary>ADO (ActiveX Data Object) table</summary>
		AdoTable = 9,
		///<summary>ODBC (Open DataBase Connectivity) data</summary>
		OdbcData = 10,
		///<summary>Paradox table</summary>
		ParadoxTable = 11,
		///<summary>text table</summary>
		TextTable = 12,
		///<summary>HTML table</summary>
		HtmlTable = 13,
		///<summary>Exchange table</summary>
		ExchangeTable = 14,
		///<summary>OledbTable</summary>
		OledbTable = 15,
        ///<summary>MDDB (multidimensional database) cube</summary>
		MddbCube = 17
	} // SourceType 

	/// <summary>
	/// Statistics for use in retrieving statistical data about a variable.
	/// </summary>
	public enum Statistics
	{ 
        ///<summary>Maximum</summary>
		MAX = 1,
		///<summary>Mean</summary>
		MEAN,
		///<summary>Minimum</summary>
		MIN,
		///<summary>N</summary>
		N,
		///<summary>Standard deviation</summary>
		STD
	} // Statistics()	

	// Variable attributes
	/// <summary>
	/// Used to identify the group to which a particular variable belongs.
	/// Each variable identifies to the add-in what group it belongs to.
	/// </summary>
	public enum VariableGroup
	{
        /// <summary>Unknown</summary>
		Unknown=0,
		///<summary>Numeric</summary>
		Numeric=5,
		///<summary>Character</summary>
		Character=8,
		///<summary>Date</summary>
		Date=9,
		///<summary>Time</summary>
		Time=10,
		///<summary>Currency</summary>
		Currency=11,
		///<summary>Other</summary>
		Other=12,
		///<summary>OLE data</summary>
		OleData=13,
		///<summary>GeoRef</summary>
		GeoRef=14
	} // VariableGroup 

	/// <summary>
	/// Data types of a stored process parameter.
	/// </summary>
	public enum StoredProcessParameterTypes
	{
		/// <summary>The type is not supported.</summary>
		Unsupported=0,
		/// <summary>A string value.</summary>
		String,
		/// <summary>An integer value.</summary>
		Integer,
		/// <summary>A floating point value.</summary>
		Float,
		/// <summary>A Boolean value.</summary>
		Boolean,
		/// <summary>A multiple-line string.</summary>
		MultiLine,
		/// <summary>A color value.</summary>
		Color,
		/// <summary>A date value.</summary>
		Date,
		/// <summary>A time value.</summary>
		Time,
		/// <summary>A date and time value.</summary>
		DateTime,
		/// <summary>The type is not defined.</summary>
		Undefined = Unsupported

	} //StoredProcessParameterTypes


	/// <summary>
	/// specifies additional characteristics of a list of values.
	/// </summary>
	public enum StoredProcessParameterListOptions
	{
		/// <summary>No additional options are specified.</summary>
		None=0,
		/// <summary> Defines whether values outside the specified list of values are acceptable.
		/// </summary>
		AllowAdditionalValues,
		/// <summary> Defines whether multiple values can be passed in place of a single value.</summary>
		AllowMultipleSelect
	} // StoredProcessParameterListOptions

	/// <summary>
	/// Constraints enumerator contains a set of values that define the allowable constraints for GARRETRA Stored Processes.
	/// </summary>
	public enum StoredProcessParameterConstraints
	{
		/// <summary>No constraint specified</summary>
		None=0,
		/// <summary>Integer range.</summary>
		IntegerRange,
		/// <summary>String length.</summary>
		StringLength,
		/// <summary>Floating point number range.</summary>
		FloatingPointRange,
		/// <summary>
		/// Value list is defined, which identifies the set of accepted values for a given parameter.
		/// </summary>
		ListOfValues,
		/// <summary>Floating point number range.</summary>
		FloatRange = FloatingPointRange,
		/// <summary>Value list.</summary>
		List = ListOfValues
	} // StoredProcessParameterConstraints

	/// <summary>
	/// The return value of ShowParameterSelectionForm().
	/// </summary>
	public enum StoredProcessDialogResult
	{
		/// <summary>
		/// The parameter selection dialog was canceled.  Do nothing.
		/// </summary>
		Cancel=0,
		/// <summary>
		/// The parameter selection dialog was closed by pressing OK.
		/// You can read the resulting set of parameters from SelectedParameters().
		/// </summary>
		OK
	} // StoredProcessDialogResult

	/// <summary>
	/// The views that a task offers to the host.
	/// </summary>
	public enum ViewType
	{
		/// <summary>The task's own dialog of panels.</summary>
		Task = 0,
		/// <summary>Spellings of the task's dialog used by older tasks.</summary>
		FullPanels = Task, CodeView = Task, CODER = Task, DataCode = Task, ITEM_STORE_VIEW = Task,
		/// <summary>A wizard of pages.</summary>
		Wizard = 1,
		/// <summary>Spellings of the wizard used by older tasks.</summary>
		WizardView = Wizard, DESIGNER = Wizard, RESULTS_VIEW = Wizard
	} // ViewType
}
