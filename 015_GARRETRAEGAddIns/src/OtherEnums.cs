namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Returns the type of the vendor-specific data source associated with an add-in.
	/// </summary>
	public enum DataType
	{
		///<summary> Unknown data source</summary>
		Unknown = 0,
		///<summary> GARRETRA data set</summary>
		Garretra,
		///<summary> An ActiveX Data Object (ADO) data source</summary>
		Ado,
		///<summary> An Open DataBase Connectivity (ODBC) data source</summary>
		Odbc,
		///<summary> An OLE DataBase (OLE DB) data source</summary>
		Oledb,
		///<summary> A GARRETRA/Multi-Dimensional Database Query Language (GARRETRA/MDDBQL) data object</summary>
		Mddb=6,
	} // DataType 

	/// <summary>
	/// Options you can choose in ISASTaskData.Option()
	/// </summary>
	public enum DataOption
	{
		/// <summary>Only read access is available without providing a password. [String]</summary>
		PasswordReadOnly = 1,
		/// <summary>The data source is write-protected. [String]</summary>
		PasswordReadWrite,
		/// <summary>Transactions other than deleting a file or changing the password are permitted. [String]</summary>
		PasswordAlter,
		/// <summary>The first observation of the data source.</summary>
		FirstObs=10,
		/// <summary>The number of records in the data source. [Integer]</summary>
		Obs,
	} // DataOption 

	/// <summary>
	/// Options you can choose in ISASTaskConsumer.Option()
	/// </summary>
	public enum EnvironmentOption
	{
		/// <summary>Display column names in alphabetical order.</summary>
		DisplayColumnInAlphaOrder=1,
		/// <summary>Display the label for a column if one is supplied; otherwise, display the column name.</summary>
		DisplayColumnUsingLabel,
		/// <summary>Exclude unreferenced column names.</summary>
		FilterUnusedVariables,
		/// <summary>Graph data is embedded in the results.</summary>
		EmbeddedActiveXGraphData=10,
		/// <summary>Allow accessible features in the EG GUI.</summary>
		EnableAccessibilityFeatures,
		/// <summary>Use the SQL procedure for sorting.</summary>
		SortUsingProcSQL,
		/// <summary>Location of the directory with texture map files used for 3D graphics.</summary>
		GraphTextureMapLocation,
		/// <summary>Name of the host application.</summary>
		HostApplicationName,
		/// <summary>The name of the default server.</summary>
		DefaultServer = 20,
		/// <summary>The name of the default output library.</summary>
		DefaultOutputLibrary,
		/// <summary>Default footnote</summary>
		DefaultFootnote,
		/// <summary>Default graph height</summary>
		DefaultGraphHeight,
		/// <summary>Default graph width</summary>
		DefaultGraphWidth,
		/// <summary>Whether the consumer supports the run pinned mode.</summary>
		SupportsRunPinnedMode=30,
		/// <summary>Whether the consumer supports the run later mode.</summary>
		SupportsRunLaterMode,
		/// <summary>The max import rows in case there are filters on the source tables.</summary>
		ImportLookAheadRows =50
	} // EnvironmentOption 
}
