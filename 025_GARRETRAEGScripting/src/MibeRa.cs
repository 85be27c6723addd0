/*
 * Declares the COM-visible automation surface: enums for parameter types, item kinds, result
 * formats and numeric return codes, plus the interfaces a script client walks through. Control
 * starts at ISASEGApplication, whose Open or New yields an ISASEGProject. The project exposes
 * typed collections of items such as code, data, queries, tasks and cubes. Those items in turn
 * expose notes, logs, results, output datasets and publish actions. Every collection follows one
 * pattern: a DispId(-4) enumerator, a DispId(1) Count and a DispId(0) indexer taking an object.
 * Fixed Guid attributes give each type a stable identity for COM clients.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Members take implicit values 0 to 6, from ProjectParmTypeDate = 0 to
	/// ProjectParmTypeVariableName = 6. ISASEGProjectParameter.Type returns this enum, so COM
	/// clients may hold the raw numbers. New members belong at the end, since inserting one shifts
	/// every value after it.
	/// </summary>
	[Guid("0c65402d-7b0f-4965-ae9f-84376e6b626e")]
	public enum ProjectParameterType 
	{
		ProjectParmTypeDate,
		ProjectParmTypeDateTime,
		ProjectParmTypeTime,
		ProjectParmTypeFloat,
		ProjectParmTypeInteger,
		ProjectParmTypeString,
		ProjectParmTypeVariableName
	}

	/// <summary>
	/// Implicit values run 0 to 24 across 25 members, for example egLog = 0, egTask = 8 and
	/// egIntrNetApp = 24. The same ordering rule as ProjectParameterType applies: inserting a
	/// member renumbers everything after it.
	/// </summary>
	[Guid("bc515f38-4e1b-4a95-92e8-a9e765b40312")]
	public enum SASEGItemType
	{
		egLog,
		egCode,
		egData,
		egQuery,
		egContainer,
		egDocBuilder,
		egNote,
		egResult,
		egTask,
		egTaskCode,
		egProjectParameter,
		egOutputData,
		egStoredProcess,
		egStoredProcessParameter,
		egPublishAction,
		egCube,
		egCubeSlice,
		egCubeDetail,
		egReport,
		egReportSnapshot,
		egOrderedList,
		egSchedule,
		egLink,
		egFile,
		egIntrNetApp
	}

	/// <summary>
	/// Every value here is explicit, so moving lines does not change any number. A new code must
	/// take a number not already used; 1050 is the highest so far.
	/// </summary>
	[Guid("5fd448c4-3900-4639-ba78-1a2533f45ded")]
	public enum SASEGReturnCodes				
	{
		/// <summary>
		/// This value sits alone below the 1000-based block, so it cannot collide with any code
		/// counted up from 1000.
		/// </summary>
		EG_E_NOTIMPLEMENTEDYET								= 999,

		EG_E_OPENFAILED										= 1000, // Open project failed
		EG_E_NEWPROJECTFAILED								= 1001, // New project failed
		EG_E_INVALIDOPTION									= 1002, // Invalid option
		EG_E_NODEFAULTSASSERVER								= 1003,	// No default GARRETRA server defined
		EG_E_RUNFAILED										= 1004,	// Run failed
		EG_E_SAVEASFAILED									= 1005,	// SaveAs failed
		EG_E_SENDMAILFAILED									= 1006,	// SendMail failed
		EG_E_INVALIDSERVER									= 1007, // Invalid GARRETRA server
		EG_E_SAVEASDATASETFAILED							= 1008, // SaveAs to Dataset failed
		EG_E_CLOSEFAILED									= 1009,	// Close failed
		EG_E_SAVEFAILED										= 1010,	// Save failed
		EG_E_INVALIDDATASETNAME								= 1011, // Invalid dataset name
		EG_E_INVALIDLIBRARYNAME								= 1012, // Invalid library name
		EG_E_INVALIDLIBREFFORMAT							= 1013, // Invalid libref format
		EG_E_INVALIDINDEX									= 1014,	// Invalid index

		// The following MAPI-specific error codes are passed from MAPI
		EG_E_MAPI_USER_ABORT								= 1015,	// Never been seen
		EG_E_MAPI_FAILURE									= 1016,	// Never been seen
		EG_E_MAPI_LOGIN_FAILURE								= 1017, // Can't login to mail server
		EG_E_MAPI_DISK_FULL									= 1018,	// Never been seen
		EG_E_MAPI_INSUFFICIENT_MEMORY						= 1019, // Never been seen
		EG_E_MAPI_BLK_TOO_SMALL								= 1020,	// Never been seen
		EG_E_MAPI_TOO_MANY_SESSIONS							= 1021,	// Never been seen
		EG_E_MAPI_TOO_MANY_FILES							= 1022,	// Never been seen
		EG_E_MAPI_TOO_MANY_RECIPIENTS						= 1023,	// Never been seen
		EG_E_MAPI_ATTACHMENT_NOT_FOUND						= 1024,	// Attachment file not found
		EG_E_MAPI_ATTACHMENT_OPEN_FAILURE					= 1025,	// Could not open attachment
		EG_E_MAPI_ATTACHMENT_WRITE_FAILURE					= 1026,	// Never been seen
		EG_E_MAPI_UNKNOWN_RECIPIENT							= 1027,	// Recipient id not recognized
		EG_E_MAPI_BAD_RECIPTYPE								= 1028,	// Never been seen
		EG_E_MAPI_NO_MESSAGES								= 1029,	// Never been seen
		EG_E_MAPI_INVALID_MESSAGE							= 1030,	// Never been seen
		EG_E_MAPI_TEXT_TOO_LARGE							= 1031,	// Never been seen
		EG_E_MAPI_INVALID_SESSION							= 1032,	// Never been seen
		EG_E_MAPI_TYPE_NOT_SUPPORTED						= 1033,	// Never been seen
		EG_E_MAPI_AMBIGUOUS_RECIPIENT						= 1034,	// Recipient id ambiguous
		EG_E_MAPI_MESSAGE_IN_USE							= 1035,	// Never been seen
		EG_E_MAPI_NETWORK_FAILURE							= 1036,	// Network communication failure
		EG_E_MAPI_INVALID_EDITFIELDS						= 1037,	// Never been seen
		EG_E_MAPI_INVALID_RECIPS							= 1038,	// Never been seen
		EG_E_MAPI_NOT_SUPPORTED								= 1039,	// Never been seen
		EG_E_MAPI_NO_LIBRARY								= 1040,	// Never been seen
		EG_E_MAPI_INVALID_PARAMETER							= 1041,	// MAPI logon failed - default email profile invalid

		/// <summary>
		/// This is the first general code after the MAPI block, continuing the numbering at 1042.
		/// </summary>
		EG_E_INVALID_STYLE									= 1042,
		EG_E_INVALID_GRAPH_IMAGE_FORMAT						= 1043,	// invalid graph format specified
		EG_E_INVALID_OUTPUT_TABLE_TYPE						= 1044,	// invalid output table type specified
		EG_E_INVALIDCHANNEL									= 1045, // Invalid Publish to Channel
		EG_E_INVALID_PROJECT_FILE							= 1046,	// Invalid project file named
		EG_E_SERVERCONNECTFAILED							= 1047, // Cannot find specified server or credentials invalid
		EG_E_UNKNOWNPARAMETERTYPE							= 1048, // Unknown parameter type
		EG_E_UNKNOWNVARIABLENAMETYPE						= 1049, // Unknown variable name type
		EG_E_BADFILENAME					                = 1050  // File name is invalid
	}

	/// <summary>
	/// Implicit values run from egHTMLResult = 0 to egXMLResult = 4.
	/// </summary>
	[Guid("208b09b3-2240-4d45-a349-27b18ce12da3")]
	public enum SASEGResultFormat 
	{
		egHTMLResult,
		egRTFResult,
		egPDFResult,
		egTextResult,
		egXMLResult
	}

	//
	// MibeRa (Automation API) Interfaces
	//
	[Guid("9de9c0f0-7dc1-45c0-9b3d-fd0c65999f95")]
	public interface ISASEGApplication
	{
		/// <summary>
		/// Root of the object model: Project, Open and New all hand back an ISASEGProject, from
		/// which every other interface here is reached.
		/// </summary>
		ISASEGProject Project { get; } 
		string Version { get; }
		string Name { get; }

		/// <summary>
		/// These application-wide output switches and styles reappear on ISASEGCode and ISASEGTask,
		/// next to a per-item UseApplicationOptions flag. Which set takes effect is left to the
		/// implementing class.
		/// </summary>
		bool GenHTML {get; set;}
		bool GenRTF {get; set;}
		bool GenPDF {get; set;}
		bool GenListing {get; set;}
		bool GenGarretraReport {get; set;}

		string GraphImageFormat {get; set;}

		string TaskDefaultFootnote {get; set;}

		bool TaskUseProcSQLForSort {get; set;}
		bool TaskCustomCodeBefore {get; set;}
		bool TaskCustomCodeAfter {get; set;}

		bool CodeCustomCodeBefore {get; set;}
		bool CodeCustomCodeAfter {get; set;}

		bool CodeDisplayAllGeneratedCode {get; set;}

		bool PromptForCredentials {get; set;}

		string QueryOutputTableType {get; set;}

		string PDFODSStyle {get; set;} 
		string RTFODSStyle {get; set;} 
		string HTMLODSStyle {get; set;}
		string GarretraReportStyle {get; set;} 

		/// <summary>
		/// With the Optional attribute, COM and script callers may leave out the password argument
		/// entirely.
		/// </summary>
		ISASEGProject Open(string fileName, [Optional] string password);
		ISASEGProject New();

		void Quit();
	}

	/// <summary>
	/// Name and Type repeat the members of ISASEGItem. COM interop exposes only the members an
	/// interface declares itself, so repeating them keeps both callable through this interface. A
	/// single public property in an implementing class satisfies both declarations.
	/// </summary>
	[Guid("1f417566-3238-4678-85ee-365d91487d82")]
	public interface ISASEGCode : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }
	
		ISASEGResults Results { get; }
		ISASEGOutputDatasets OutputDatasets { get; }

		ISASEGLog Log { get; }
		ISASEGTaskCode TaskCode { get; }
	
		string Server { get; set; }
	
		string Text { get; set; }

		bool UseApplicationOptions {get; set;}

		bool GenHTML {get; set;}
		bool GenRTF {get; set;}
		bool GenPDF {get; set;}
		bool GenListing {get; set;}
		bool GenGarretraReport {get; set;}

		string GraphImageFormat {get; set;}

		string PDFODSStyle {get; set;}
		string RTFODSStyle {get; set;}
		string HTMLODSStyle {get; set;}
		string GarretraReportStyle {get; set;}

		ISASEGPublishActions PublishActions { get; }

		void Run();
		void SaveAs(string fileName);
		/// <summary>
		/// The recipient lists are object arrays because script callers build arrays of variants
		/// rather than typed string arrays.
		/// </summary>
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}

	[Guid("e863c9ea-b2e4-4a3a-8324-4bb92dcf1bf1")]
	public interface ISASEGCodeCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 marks the standard COM new-enum member, which lets script For Each loops walk
		/// the collection. The new modifier hides IEnumerable.GetEnumerator so the attribute
		/// applies to this declaration.
		/// </summary>
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The DispId values follow a pattern shared by all collections here: 1 for Count and 0 for
		/// the indexer. DispId 0 is the default member, so a script can write coll(x) without
		/// naming the indexer.
		/// </summary>
		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGCode this[object lIndex]{get;}
		/// <summary>
		/// Of all the collections here, only this one can create an item, and Add returns the new
		/// code item directly.
		/// </summary>
		[DispId(3)]
		ISASEGCode Add();
	}

	[Guid("6ceece18-5a27-42ca-b8bd-c7b000ee1a18")]
	public interface ISASEGContainer : ISASEGItem
	{
		string Name{get;set;}
		int Type{get;}
	
		ISASEGProjectItems Items{get;}
		ISASEGNotes Notes{get;}
	
		/// <summary>
		/// ContainerType is a plain int, kept separate from the Type it shares with ISASEGItem.
		/// </summary>
		int ContainerType{get;}
		void Run();
	}

	[Guid("e853d6d6-d37b-493a-90f5-b1ade9d7460f")]
	public interface ISASEGContainerCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGContainer this[object index]{get;}
	}

	[Guid("7b2352f0-258c-4351-a9b1-d029d8739a24")]
	public interface ISASEGCube : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }
	
		/// <summary>
		/// A cube reaches its slices and details only through these two collections; ISASEGProject
		/// lists cubes but not slices or details.
		/// </summary>
		ISASEGCubeSliceCollection CubeSliceCollection { get; }
		ISASEGCubeDetailCollection CubeDetailCollection { get; }
	
		string Server { get; }
	}

	[Guid("d719e140-2445-471a-b6f5-678545864dad")]
	public interface ISASEGCubeCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGCube this[object index]{get;}
	}

	[Guid("77dd1a85-e949-4b21-8c8d-91b22cd91e26")]
	public interface ISASEGCubeDetail : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }

		ISASEGTasks Tasks { get; }

		string Server { get; }
	
		ISASEGPublishActions PublishActions {get; }

		/// <summary>
		/// Both MDX and Server are read-only on slices, so a script can inspect them but not change
		/// them.
		/// </summary>
		string MDX { get; }

		void SaveAs(string fileName);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}

	[Guid("5825cba7-2487-44e9-9dca-99361c455a46")]	
	public interface ISASEGCubeDetailCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGCubeDetail this[object index]{get;}
	}

	[Guid("34a85ee0-f7ca-464b-9755-bf64d12c8439")]
	public interface ISASEGCubeSlice : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }

		ISASEGTasks Tasks { get; }

		string Server { get; }
	
		ISASEGPublishActions PublishActions {get; }

		string MDX { get; }

		void SaveAs(string fileName);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}
	
	[Guid("f587ca3d-9ef9-44ec-84ec-38b42e8fe2ac")]	
	public interface ISASEGCubeSliceCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGCubeSlice this[object index]{get;}
	}

	[Guid("1e8f88ae-d991-4b36-9c74-953fd55f730b")]
	public interface ISASEGData : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }
	
		ISASEGTasks Tasks { get; }

		string Server { get; }
		string FileName { get; }
	
		ISASEGPublishActions PublishActions {get; }
	
		/// <summary>
		/// Password is write-only: a script can supply it but never read it back.
		/// </summary>
		string Password {set;}

		void SaveAs(string fileName);
		/// <summary>
		/// Unlike SaveAs, which takes a file name, this writes to a server location given as three
		/// separate strings.
		/// </summary>
		void SaveAsDataset(string server, string libref, string member);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}
	
	[Guid("1091a26e-e3a1-44e9-a051-5cd21ae363f5")]
	public interface ISASEGDataCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGData this[object lIndex]{get;}
	}

	[Guid("9a60816b-6a5e-4518-aa9d-9965b6bd76ad")]
	public interface ISASEGDocumentBuilder : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }
	
		string Style { get; set; }
		ISASEGNotes Notes { get; }
	
		ISASEGPublishActions PublishActions {get; }

		void SaveAs(string fileName);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}
	
	[Guid("47eced5b-f17a-4dc7-bc6a-beb47a8252b1")]
	public interface ISASEGDocumentBuilderCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGDocumentBuilder this[object lIndex]{get;}
	}

	[Guid("FE0754C4-FCF0-47e7-A524-98F8850872D0")]
	public interface ISASEGFile : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }

		ISASEGTasks Tasks { get; }

		string Server { get; }
		string FileName { get; }
	
		ISASEGPublishActions PublishActions {get; }

		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}

	[Guid("EFA0175F-277D-49df-80A0-F89A32EA3722")]
	public interface ISASEGIntrNetApp : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }
	}
	
	/// <summary>
	/// Common base for the item interfaces here. Each of them repeats Name and Type, for the
	/// interop reason given on ISASEGCode.
	/// </summary>
	[Guid("7C8721F4-B911-4749-967F-EE37A3FDD338")]
	public interface ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }
	}

	[Guid("B5C11203-4702-4889-93C8-EE7DE8851EB1")]
	public interface ISASEGLink : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		/// <summary>
		/// From and To are typed object so a link can point at any item kind; callers must cast or
		/// query for the interface they need.
		/// </summary>
		object From { get; }
		object To { get; }
	}

	[Guid("49483d28-9aee-4bee-98cb-11ab8bff64e6")]
	public interface ISASEGLog : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		// read only properties
		string Text { get; }
	
		// functions
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
		/// <summary>
		/// The log's Text is read-only, so a script cannot edit a log but can save or mail it.
		/// </summary>
		void SaveAs(string fileName);
	}

	[Guid("d03fd64b-4a35-4309-820b-2f74e9fdf5e8")]
	public interface ISASEGNote : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		// read/write properties	
		string Text{get;set;}
	}

	[Guid("2bd0f46d-82ea-47e8-b2bb-68a9e12de90e")]
	public interface ISASEGNotes : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGNote this[object lIndex]{get;}
	}

	[Guid("079c6394-ce10-4657-9601-6e1f6672524c")]
	public interface ISASEGOrderedList : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		/// <summary>
		/// An ordered list holds its items through the same mixed-type ISASEGProjectItems
		/// collection that a container uses.
		/// </summary>
		ISASEGProjectItems Items { get; }

		void Run();
	}

	[Guid("482a2b62-34f9-4787-9b38-b9b445c98086")]
	public interface ISASEGOutputData : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		string Server { get; }
		string FileName { get; }

		ISASEGPublishActions PublishActions {get; }

		void SaveAs(string fileName);
		void SaveAsDataset(string server, string libref, string member);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}

	[Guid("c51e9f2c-866f-4a48-9a05-ea75cfd4fbd7")]
	public interface ISASEGOutputDatasets : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGOutputData this[object lIndex]{get;}
	}

	[Guid("b8e3efa2-e415-4b8c-958c-f7f371712451")]
	public interface ISASEGProject
	{
		ISASEGTasks Tasks { get; }
		ISASEGDataCollection DataCollection { get; }
		ISASEGCubeCollection CubeCollection { get; }
		ISASEGQueryCollection QueryCollection { get; }
		ISASEGCodeCollection CodeCollection { get; }
		ISASEGContainerCollection ContainerCollection { get; }
		ISASEGStoredProcessCollection StoredProcessCollection { get; }
		ISASEGDocumentBuilderCollection DocumentBuilderCollection { get; }

		ISASEGNotes Notes { get; }
		ISASEGProjectItems ProjectItems { get; }
		ISASEGProjectParameterList Parameters { get; }

		string Path { get; }
		bool Modified { get; }
		string Name { get; }

		void Close();
		void Run();

		void Save();
		void SaveAs(string fileName);

		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}

	[Guid("0070f172-ac17-4274-b4ca-7c5edccac8cf")]
	public interface ISASEGProjectItems : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		/// <summary>
		/// The indexer returns object rather than one item interface, because this collection can
		/// hold items of different kinds.
		/// </summary>
		[DispId(0)]
		object this[object lIndex]{get;}
	}
    
	/// <summary>
	/// Of these members, only Value and PromptForValue can be set. The rest describe the parameter
	/// and are read-only to scripts.
	/// </summary>
	[Guid("6d5264ed-1745-428e-a33f-1fd290cc2b5f")]
	public interface ISASEGProjectParameter
	{
		ProjectParameterType Type { get; }
		string DefaultValue { get; }
		string Name { get; }
		bool Password { get; }
		string Prompt { get; }

		string Value { get; set; }
		bool Required { get; }
		string Description { get; }
		bool PromptForValue { get; set; }

		/// <summary>
		/// The constraints are read-only. This interface declares no check that Value satisfies
		/// them; any such check lies with the implementing class.
		/// </summary>
		ISASEGProjectParameterConstraints Constraints { get; }
	}

	[Guid("0ee29f17-9adb-4162-848f-43944f03d1e5")]
	public interface ISASEGProjectParameterConstraints
	{
		bool HasList { get; }
		double Increment { get; }
		double RangeMax { get; }
		double RangeMin { get; }
		bool MultiSelectList { get; }
		string Separator { get; }
		int StringLengthMax { get; }
		int StringLengthMin { get; }
		VariableNameType VarType { get; }
		/// <summary>
		/// PickList is typed object, so its actual shape depends on the implementing class; HasList
		/// and MultiSelectList describe it.
		/// </summary>
		object PickList { get; }
	}

	[Guid("f3c494b7-d8dc-42a2-a1e3-cda0890bb923")]
	public interface ISASEGProjectParameterList : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGProjectParameter this[object lIndex]{get;}

		/// <summary>
		/// The parent is a raw window handle, not a Form, so a COM client that holds only a native
		/// handle can still pass an owner.
		/// </summary>
		bool PromptForValues(IntPtr parent);
	}

	[Guid("bbe55f2c-974f-4608-86f6-ecf649ca338a")]
	public interface ISASEGPublishAction : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGLog Log { get; }

		string Channel { get; set; }
		string GARRETRAServer { get; set; }
		string Title { get; set; }
		string Abstract { get; set; }
		/// <summary>
		/// DateTime crosses COM as the automation date type, so script callers pass an ordinary
		/// date value.
		/// </summary>
		DateTime ExpirationDate { get; set; }

		void Run();
	}

	[Guid("c74c303a-8e05-4bfa-a4d7-84455f3c2d77")]
	public interface ISASEGPublishActions : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGPublishAction this[object index]{get;}
	}

	[Guid("3870e2cc-beea-4456-bece-394172ef8204")]
	public interface ISASEGQuery : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }

		ISASEGTasks Tasks { get; }
		ISASEGOutputDatasets OutputDatasets { get; }
		ISASEGLog Log { get; }
		ISASEGTaskCode TaskCode { get; }
		ISASEGPublishActions PublishActions { get; }

		/// <summary>
		/// Each observation count comes with its own Enabled flag, so the two members of each pair
		/// are set separately.
		/// </summary>
		bool QueryInObsEnabled {get; set;}
		int QueryInObs {get; set;}

		bool QueryOutObsEnabled {get; set;}
		int QueryOutObs {get; set;}

		string QueryOutputTableType {get; set;}
		string QueryOutputTableName {get; set;}

		/// <summary>
		/// Validate returns its verdict as the bool and hands back the explanatory text through the
		/// out parameter; script callers must support by-reference arguments to receive it.
		/// </summary>
		bool Validate(out string log);

		void Run();
	}

	[Guid("f38cb2a2-a757-4e5e-8695-0c119bef22eb")]
	public interface ISASEGQueryCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGQuery this[object lIndex]{get;}
	}

	[Guid("dc516fc1-58c2-493a-ac54-ca4de983f19c")]
	public interface ISASEGReport : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		string Style { get; set; }

		void SaveAs(string fileName);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);

		ISASEGNotes Notes { get; }
	}

	[Guid("287eec25-00b8-4bf6-a956-14763dfb14c8")]
	public interface ISASEGResult : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		string Style { get; set; }

		/// <summary>
		/// Format is exposed as a plain int rather than an enum, so callers compare it against
		/// numeric values.
		/// </summary>
		int Format { get; }
	
		ISASEGPublishActions PublishActions { get; }

		void SaveAs(string fileName);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}

	[Guid("befe065f-79f4-4c47-b56d-60a37c2d413d")]
	public interface ISASEGResults : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGResult this[object lIndex]{get;}
	}

	[Guid("9754bbef-3988-44c7-bda5-3c4d48b6222b")]
	public interface ISASEGSchedule : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }
	}

	[Guid("940a0537-6aa2-4c61-a6b1-25d766c38d32")]
	public interface ISASEGStoredProcess : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }

		ISASEGResults Results { get; }
		ISASEGLog Log { get; }
		ISASEGStoredProcessParameterList Parameters { get; }

		void Run();
	}

	[Guid("039f5795-a6e4-454c-9cf0-620bd4f1b31a")]
	public interface ISASEGStoredProcessCollection : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGStoredProcess this[object lIndex]{get;}
	}

	[Guid("1de5ac0f-475a-4744-a020-c735af48b160")]
	public interface ISASEGStoredProcessParameter
	{
		string Value { get; set; }
		string UserPrompt { get; }
		string DefaultValue { get; }
		string Description { get; }
		/// <summary>
		/// Here Type is a string, unlike the int Type on items and the ProjectParameterType on
		/// project parameters.
		/// </summary>
		string Type { get; }
		bool Expert { get; }
		bool Required { get; }
		bool Modifiable { get; }
		bool Visible { get; }
		/// <summary>
		/// This is the only read-only name-like member here; it is separate from any display
		/// prompt.
		/// </summary>
		string GARRETRAVariableName { get; }
	}

	[Guid("7242838f-a006-4f10-a362-4e208f177267")]
	public interface ISASEGStoredProcessParameterList : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		[DispId(0)]
		ISASEGStoredProcessParameter this[object lIndex]{get;}
	}

	[Guid("9a0a58d0-d3ab-442d-9e5d-e0dea85520f1")]
	public interface ISASEGTask : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }

		ISASEGNotes Notes { get; }
	
		ISASEGResults Results { get; }
		ISASEGOutputDatasets OutputDatasets { get; }
		ISASEGPublishActions PublishActions { get; }

		ISASEGLog Log { get; }
		ISASEGTaskCode TaskCode { get; }

		/// <summary>
		/// This flag sits beside the task's own output settings, which mirror those on
		/// ISASEGApplication.
		/// </summary>
		bool UseApplicationOptions {get; set;}

		bool GenHTML {get; set;}
		bool GenRTF {get; set;}
		bool GenPDF {get; set;}
		bool GenListing {get; set;}
		bool GenGarretraReport {get; set;}

		string GraphImageFormat {get; set;}

		string PDFODSStyle {get; set;}
		string RTFODSStyle {get; set;}
		string HTMLODSStyle {get; set;}
		string GarretraReportStyle {get; set;}

		void Run();
	}

	[Guid("20a5936b-1e8b-4d2e-948a-10b8afb80ad2")]
	public interface ISASEGTaskCode : ISASEGItem
	{
		string Name { get; set; }
		int Type { get; }
		/// <summary>
		/// Text is read-only on task code, whereas ISASEGCode.Text can also be set.
		/// </summary>
		string Text { get; }

		void SaveAs(string fileName);
		void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text);
	}
	
	[Guid("5fab5daa-e7a3-4f7f-8fa2-26ea3f95ae0d")]
	public interface ISASEGTasks : System.Collections.IEnumerable
	{
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(1)]
		int Count{get;}
		/// <summary>
		/// As in every collection here, the index is an object, so a script can pass any variant;
		/// how the implementing class interprets it is not fixed by this interface.
		/// </summary>
		[DispId(0)]
		ISASEGTask this[object lIndex]{get;}
	}
}
