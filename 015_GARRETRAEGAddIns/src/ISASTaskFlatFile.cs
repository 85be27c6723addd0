/*
 * Describes a flat file behind task data and the settings used to read it, such as delimiter,
 * column breaks, heading row and row range. The sink's two methods report success or an error
 * message for the client copy and the submittable copy.
 */
namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Description for ISASTaskFlatFile.
	/// </summary>
	public interface ISASTaskFlatFile
	{
		string						FileName {get; }
		string						FilePath {get; }
		string						FileRef {get; }
		string						Server {get; }
		bool						IsDelimited {get; set; }
		string						Delimiter {get; set; }
		int[]						ColumnBreaks {get; set; }
		bool						FirstDataRowContainsColumnHeadings {get; set; }
		int							FirstDataRow {get;set; }
		int							NumDataRows {get;set; }
		/// <summary>
		/// This is read-only, while the settings above it can be set.
		/// </summary>
		bool						SchemaSettingsChanged {get; }

		ISASTaskData				Data {get;}
		ISASTaskFlatFile			ClientCopy {get;}
		ISASTaskFlatFile			SubmittableCopy {get;}
		void						GenerateClientCopy();
		/// <summary>
		/// This overload takes a limit on the number of lines to retrieve.
		/// </summary>
		void						GenerateClientCopy(int maxLinesToRetrieve);
		void						BeginEnsureSubmittable();
		string						ReadLines();
		string						ReadLines(int startLine, int lineCount);
	}

	public interface ISASTaskFlatFileSink
	{
		void						ClientCopyComplete(bool success, string errorMessage);
		void						SubmittableCopyComplete(bool success, string errorMessage);
	}
}
