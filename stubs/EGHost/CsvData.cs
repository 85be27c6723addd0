// Stands in for the suite's main program: the data that the host hands a task (ISASTaskData and its
// accessor), read from a CSV file. The header gives the column names; a column whose values all
// parse as numbers is numeric (a column of dates written yyyy-mm-dd is a numeric date column, its
// values days from 1 January 1960), any other column is character. Empty cells and "." are missing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	public class CsvData : ISASTaskData, ISASTaskDataAccessor
	{
		public const string ServerName = "Local";
		public const string LibraryName = "WORK";

		private string m_File;
		private string m_Member;
		private CsvColumn[] m_Columns;
		private int m_RowCount;

		/// <summary>
		/// Reads the whole file; the member name is the file name without its extension.
		/// </summary>
		public CsvData(string file, TextReader reader)
		{
			m_File = file;
			m_Member = Path.GetFileNameWithoutExtension(file);
			List<string[]> records = ReadRecords(reader);
			if (records.Count == 0)
			{
				throw new HostException(string.Format("{0} has no header line.", file));
			}
			string[] header = records[0];
			m_RowCount = records.Count - 1;
			for (int row = 1; row < records.Count; row++)
			{
				if (records[row].Length != header.Length)
				{
					throw new HostException(string.Format("{0}: row {1} has {2} values, the header has {3}.", file, row, records[row].Length, header.Length));
				}
			}
			m_Columns = new CsvColumn[header.Length];
			for (int col = 0; col < header.Length; col++)
			{
				string[] cells = new string[m_RowCount];
				for (int row = 0; row < m_RowCount; row++)
				{
					cells[row] = records[row + 1][col];
				}
				m_Columns[col] = new CsvColumn(col, header[col].Trim(), cells);
			}
		}

		public static CsvData Read(string file)
		{
			using (StreamReader reader = new StreamReader(file))
			{
				return new CsvData(Path.GetFullPath(file), reader);
			}
		}

		/// <summary>
		/// The task's sink (if it has one) hears when discrete values and statistics are ready.
		/// </summary>
		public ISASTaskDataAccessorSink Sink { get; set; }

		internal static bool IsMissing(string cell)
		{
			string s = cell.Trim();
			return s.Length == 0 || s == ".";
		}

		internal static bool TryNumber(string cell, out double value)
		{
			DateTime date;
			if (!TryDate(cell, out date))
				return double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			value = (date - new DateTime(1960, 1, 1)).TotalDays;
			return true;
		}

		internal static bool TryDate(string cell, out DateTime date)
		{
			return DateTime.TryParseExact(cell.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
		}

		// Comma separated records; a field in double quotes may hold commas, line breaks and
		// doubled quotes. Blank lines are skipped.
		private static List<string[]> ReadRecords(TextReader reader)
		{
			List<string[]> records = new List<string[]>();
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool inQuotes = false;
			bool started = false;
			int c;
			while ((c = reader.Read()) != -1)
			{
				char ch = (char)c;
				if (inQuotes)
				{
					if (ch != '"')
						field.Append(ch);
					else if (reader.Peek() == '"')
						field.Append((char)reader.Read());
					else
						inQuotes = false;
				}
				else if (ch == '"')
				{
					inQuotes = started = true;
				}
				else if (ch == ',')
				{
					fields.Add(field.ToString());
					field.Length = 0;
					started = true;
				}
				else if (ch == '\r' || ch == '\n')
				{
					if (ch == '\r' && reader.Peek() == '\n')
						reader.Read();
					if (started || field.Length > 0)
					{
						fields.Add(field.ToString());
						records.Add(fields.ToArray());
					}
					fields.Clear();
					field.Length = 0;
					started = false;
				}
				else
				{
					field.Append(ch);
					started = true;
				}
			}
			if (started || field.Length > 0)
			{
				fields.Add(field.ToString());
				records.Add(fields.ToArray());
			}
			return records;
		}

		#region ISASTaskData
		public string Label { get { return Path.GetFileName(m_File); } }
		public string Server { get { return ServerName; } }
		public string Library { get { return LibraryName; } }
		public string Member { get { return m_Member; } }
		public string Table { get { return LibraryName + "." + m_Member; } }
		public string File { get { return m_File; } }
		public ISASTaskDataAccessor Accessor { get { return this; } }
		public DataType Type { get { return DataType.Garretra; } }
		public SourceType Source { get { return SourceType.GarretraDataset; } }
		public string Statistics { get { return string.Empty; } }

		public object Option(DataOption Option)
		{
			switch (Option)
			{
				case DataOption.FirstObs:
					return 1;
				case DataOption.Obs:
					return m_RowCount;
				default:
					return string.Empty;
			}
		}

		public ISASTaskFlatFile FlatFile() { return null; }
		public ISASTaskFlatFile FlatFileAt(string TempFilePath) { return null; }
		#endregion

		#region ISASTaskDataAccessor
		public int ColumnCount { get { return m_Columns.Length; } }
		public int RowCount { get { return m_RowCount; } }

		/// <summary>
		/// Answers for both interfaces: the data has no flat file or statistics string; the
		/// accessor has values, discrete values and statistics.
		/// </summary>
		public bool Supported(OptionalName Name)
		{
			switch (Name)
			{
				case OptionalName.Server:
				case OptionalName.Table:
				case OptionalName.Source:
				case OptionalName.Type:
				case OptionalName.Label:
				case OptionalName.GenerateDiscrete:
				case OptionalName.GenerateStatistic:
				case OptionalName.Value:
				case OptionalName.Statistic:
				case OptionalName.Discrete:
					return true;
				default:
					return false;
			}
		}

		public bool Open() { return true; }
		public void Close() { }

		public int ColumnNames(out string[] Names)
		{
			Names = new string[m_Columns.Length];
			for (int i = 0; i < m_Columns.Length; i++)
				Names[i] = m_Columns[i].Name;
			return Names.Length;
		}

		public ISASTaskDataColumn ColumnInfoByIndex(int Index)
		{
			return (Index >= 0 && Index < m_Columns.Length) ? m_Columns[Index] : null;
		}

		/// <summary>
		/// Column names match without regard to case, as the suite's names do.
		/// </summary>
		public ISASTaskDataColumn ColumnInfoByName(string Name)
		{
			foreach (CsvColumn column in m_Columns)
			{
				if (string.Equals(column.Name, Name, StringComparison.OrdinalIgnoreCase))
					return column;
			}
			return null;
		}

		/// <summary>
		/// Statistics are worked out when read, so they are ready at once.
		/// </summary>
		public void GenerateStatistic()
		{
			if (Sink != null)
				Sink.StatisticComplete();
		}

		public void GenerateDiscrete(string Name, bool MissingAreDiscrete)
		{
			CsvColumn column = (CsvColumn)ColumnInfoByName(Name);
			if (column != null)
				column.GenerateDiscrete(MissingAreDiscrete);
			if (Sink != null)
				Sink.DiscreteComplete(Name);
		}

		/// <summary>
		/// Formatted is the cell as written; Raw is a double (NaN when missing) in a numeric
		/// column, the text in a character column.
		/// </summary>
		public bool Value(int Column, int Row, out string Formatted, out object Raw)
		{
			Formatted = null;
			Raw = null;
			if (Column < 0 || Column >= m_Columns.Length || Row < 0 || Row >= m_RowCount)
				return false;
			Formatted = m_Columns[Column].Cell(Row);
			Raw = m_Columns[Column].RawValue(Row);
			return true;
		}
		#endregion
	}
}
