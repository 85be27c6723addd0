// Stands in for the suite's main program: one column of the CSV data as the host describes it to a
// task (ISASTaskDataColumn). A CSV column has no label; a date column has the format DATE9.
using System;
using System.Collections.Generic;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	public class CsvColumn : ISASTaskDataColumn
	{
		private int m_Index;
		private string m_Name;
		private string[] m_Cells;
		private bool m_Numeric;
		private bool m_Date;
		private object[] m_Discrete;

		public CsvColumn(int index, string name, string[] cells)
		{
			m_Index = index;
			m_Name = name;
			m_Cells = cells;
			// Numeric when every value that is not missing is a number and there is at least one.
			double number;
			foreach (string cell in cells)
			{
				if (CsvData.IsMissing(cell))
					continue;
				m_Numeric = CsvData.TryNumber(cell, out number);
				if (!m_Numeric)
					break;
			}
			// A date column: every value that is not missing is a date.
			DateTime date;
			m_Date = m_Numeric;
			foreach (string cell in cells)
				if (!CsvData.IsMissing(cell) && !CsvData.TryDate(cell, out date))
					m_Date = false;
		}

		internal string Cell(int row)
		{
			return m_Cells[row];
		}

		internal object RawValue(int row)
		{
			if (!m_Numeric)
				return m_Cells[row];
			double number;
			return (!CsvData.IsMissing(m_Cells[row]) && CsvData.TryNumber(m_Cells[row], out number)) ? number : double.NaN;
		}

		internal void GenerateDiscrete(bool missingAreDiscrete)
		{
			List<object> values = new List<object>();
			HashSet<object> seen = new HashSet<object>();
			for (int row = 0; row < m_Cells.Length; row++)
			{
				if (!missingAreDiscrete && CsvData.IsMissing(m_Cells[row]))
					continue;
				object value = RawValue(row);
				if (seen.Add(value))
					values.Add(value);
			}
			if (m_Numeric)
				values.Sort((a, b) => ((double)a).CompareTo((double)b));
			else
				values.Sort((a, b) => string.CompareOrdinal((string)a, (string)b));
			m_Discrete = values.ToArray();
		}

		public int Index { get { return m_Index; } }
		public string Name { get { return m_Name; } }
		public string Label { get { return string.Empty; } }

		/// <summary>
		/// 8 bytes for a number; the longest value for text.
		/// </summary>
		public int Length
		{
			get
			{
				if (m_Numeric)
					return 8;
				int length = 1;
				foreach (string cell in m_Cells)
					length = Math.Max(length, cell.Length);
				return length;
			}
		}

		public string Format { get { return m_Date ? "DATE9." : string.Empty; } }
		public string Informat { get { return string.Empty; } }
		public int SortPosition { get { return 0; } }
		public SortDirection Sorted { get { return SortDirection.None; } }
		public VariableGroup Group { get { return m_Date ? VariableGroup.Date : m_Numeric ? VariableGroup.Numeric : VariableGroup.Character; } }

		public bool Discrete(out object[] Values)
		{
			Values = m_Discrete;
			return m_Discrete != null;
		}

		/// <summary>
		/// N counts the values that are not missing; the others are NaN for a character column
		/// or when there are too few values.
		/// </summary>
		public double Statistic(Statistics Stat)
		{
			List<double> values = new List<double>();
			for (int row = 0; row < m_Cells.Length; row++)
			{
				if (CsvData.IsMissing(m_Cells[row]))
					continue;
				values.Add(m_Numeric ? (double)RawValue(row) : double.NaN);
			}
			int n = values.Count;
			if (Stat == Statistics.N)
				return n;
			if (!m_Numeric || n == 0)
				return double.NaN;
			double sum = 0, min = double.MaxValue, max = double.MinValue;
			foreach (double v in values)
			{
				sum += v;
				min = Math.Min(min, v);
				max = Math.Max(max, v);
			}
			double mean = sum / n;
			switch (Stat)
			{
				case Statistics.MAX:
					return max;
				case Statistics.MIN:
					return min;
				case Statistics.MEAN:
					return mean;
				case Statistics.STD:
					if (n < 2)
						return double.NaN;
					double squares = 0;
					foreach (double v in values)
						squares += (v - mean) * (v - mean);
					return Math.Sqrt(squares / (n - 1));
				default:
					return double.NaN;
			}
		}
	}
}
