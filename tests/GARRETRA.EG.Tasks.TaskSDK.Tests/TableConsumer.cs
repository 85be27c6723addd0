using System;
using System.Globalization;
using System.Windows.Forms;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.Tests
{
	/// <summary>The host's side of the contract over a small in-memory table (tests only).</summary>
	public class TableConsumer : ISASTaskConsumer, ISASTaskData, ISASTaskDataAccessor
	{
		private string		_member;
		private string[]	_names;
		private string[][]	_rows;

		/// <summary>The first row holds the column names; a column whose values all parse as numbers is numeric.</summary>
		public TableConsumer(string member, params string[][] rows)
		{
			_member = member;
			_names = rows[0];
			_rows = new string[rows.Length - 1][];
			Array.Copy(rows, 1, _rows, 0, _rows.Length);
		}

		public ISASTaskData ActiveData { get { return this; } }
		public string AssignedServer { get { return "Local"; } set {} }
		public bool Supported(OptionalName Name) { return false; }
		public object Option(EnvironmentOption Option) { return null; }
		public void ParameterizedCodeChanged() {}
		public void ValidStateChanged(bool valid) {}
		public bool VerifyTaskClosing(IWin32Window Owner) { return true; }
		public ISASTaskDisplay Display { get { return null; } }
		public ISASTaskSubmit Submit { get { return null; } }
		public ISASTaskUtilities Utilities { get { return null; } }
		public string Version(string Server) { return null; }
		public string MemberName(string Server, string Library, string Root) { return Root; }
		public void ExecuteTask(bool RunNow) {}
		public int Libraries(string Server, out string[] Items) { Items = new string[] { "WORK" }; return 1; }
		public int Servers(out string[] Items) { Items = new string[] { "Local" }; return 1; }
		public object Workspace(string Server) { return null; }
		public ISASTaskDataName DataName(IWin32Window Owner, string Cookie, string Member, bool Output) { return null; }
		public ISASTaskData LibrefData(string Server, string Library, string Member) { return null; }
		public ISASTaskData FilerefData(string Server, string Source) { return null; }

		public string Label { get { return _member; } }
		public string Server { get { return "Local"; } }
		public string Library { get { return "WORK"; } }
		public string Member { get { return _member; } }
		public string Table { get { return _member; } }
		public string File { get { return null; } }
		public ISASTaskDataAccessor Accessor { get { return this; } }
		public DataType Type { get { return DataType.Garretra; } }
		public SourceType Source { get { return SourceType.GarretraDataset; } }
		public string Statistics { get { return null; } }
		public object Option(DataOption Option) { return null; }
		public ISASTaskFlatFile FlatFile() { return null; }
		public ISASTaskFlatFile FlatFileAt(string TempFilePath) { return null; }

		public int ColumnCount { get { return _names.Length; } }
		public int RowCount { get { return _rows.Length; } }
		public bool Open() { return true; }
		public void Close() {}
		public int ColumnNames(out string[] Names) { Names = _names; return _names.Length; }
		public ISASTaskDataColumn ColumnInfoByIndex(int Index) { return new Column(this, Index); }
		public ISASTaskDataColumn ColumnInfoByName(string Name) { int i = Array.IndexOf(_names, Name); return i < 0 ? null : new Column(this, i); }
		public void GenerateStatistic() {}
		public void GenerateDiscrete(string Name, bool MissingAreDiscrete) {}
		public bool Value(int Column, int Row, out string Formatted, out object Raw) { Formatted = _rows[Row][Column]; Raw = Formatted; return true; }

		private class Column : ISASTaskDataColumn
		{
			private TableConsumer _t;
			private int _i;
			public Column(TableConsumer t, int i) { _t = t; _i = i; }
			public int Index { get { return _i; } }
			public string Name { get { return _t._names[_i]; } }
			public string Label { get { return string.Empty; } }
			public int Length { get { return 8; } }
			public string Format { get { return string.Empty; } }
			public string Informat { get { return string.Empty; } }
			public int SortPosition { get { return 0; } }
			public SortDirection Sorted { get { return SortDirection.None; } }
			public VariableGroup Group
			{
				get
				{
					double d;
					foreach (string[] row in _t._rows)
						if (!double.TryParse(row[_i], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
							return VariableGroup.Character;
					return VariableGroup.Numeric;
				}
			}
			public bool Discrete(out object[] Values) { Values = null; return false; }
			public double Statistic(Statistics Stat) { return 0; }
		}
	}
}
