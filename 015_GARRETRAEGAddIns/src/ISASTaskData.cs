using System;

namespace GARRETRA.Shared.AddIns
{

	/// <summary>
	/// Interface to an instance of ISASTaskData
	/// </summary>
	public interface ISASTaskData
	{
		string								Label {get;}
		string								Server {get;}
		string								Library {get;}
		string								Member {get;}
		string								Table {get;}
		string								File {get;}
		/// <summary>
		/// Access to the accessor associated with this data.
		/// </summary>
		ISASTaskDataAccessor				Accessor {get;}
		DataType							Type {get;}
		SourceType							Source {get;}
		string								Statistics {get;}
		/// <summary>
		/// The option enum notes the value type, such as String or Integer, so callers must cast
		/// the returned object.
		/// </summary>
		object								Option(DataOption Option);
		ISASTaskFlatFile					FlatFile();
		ISASTaskFlatFile					FlatFileAt(string TempFilePath);
		/// <summary>
		/// Check support before calling the optional members named in OptionalName, such as
		/// FlatFile or Statistics.
		/// </summary>
		bool								Supported(OptionalName Name);
	} //IGarretraTaskData

} // GARRETRA.EG.AddIns
