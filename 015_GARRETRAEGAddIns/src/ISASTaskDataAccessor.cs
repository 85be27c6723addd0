using System;

namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Accessor object provides all access to the data.
	/// </summary>
	public interface ISASTaskDataAccessor
	{
		/// <summary>
		/// Whether these counts are valid before Open is not defined here; call Open first and
		/// Close when done.
		/// </summary>
		int                             ColumnCount {get; }
		int                             RowCount {get; }		
		bool							Supported(OptionalName Name);

		/// <summary>
		/// Open the dataset for access.
		/// </summary>
		bool							Open();

		/// <summary>
		/// Close the dataset after you have finished processing it.
		/// </summary>
		void							Close();
		/// <summary>
		/// Retrieve the names of the columns
		/// </summary>
		int								ColumnNames(out string[] Names);

		/// <summary>
		/// Get a column information object by using its index in the varible list.
		/// </summary>
		ISASTaskDataColumn				ColumnInfoByIndex(int Index);
		/// <summary>
		/// Get a column information object by using its name
		/// </summary>
		ISASTaskDataColumn				ColumnInfoByName(string Name);
		/// <summary>
		/// Runs asynchronously, and completion is reported through
		/// ISASTaskDataAccessorSink.StatisticComplete.
		/// </summary>
		void							GenerateStatistic();
		/// <summary>
		/// Finishes through DiscreteComplete with the same column name; the flag controls whether
		/// missing values count as a discrete value.
		/// </summary>
		void							GenerateDiscrete(string Name, bool MissingAreDiscrete);

		/// <summary>
		/// Retrieves the value of one cell in the open dataset.
		/// </summary>
		bool							Value(int Column, int Row, out string Formatted, out object Raw);
	} // ISASTaskDataAccessor
} // GARRETRA.EG.AddIns
