using System;
using System.Data;

namespace GARRETRA.EG.StoredProcesses.Misc
{
	/// <summary>
	/// The list of values a prompt parameter offers: table "enumeratedValues" with the columns
	/// "value" (what the list shows) and "desc" (what the parameter takes), as the parameter
	/// editor's grid maps them.
	/// </summary>
	[System.ComponentModel.DesignerCategory("code")]
	internal class EnumeratedDataSet : DataSet
	{
		private EnumeratedDataTable m_table;

		internal EnumeratedDataSet()
		{
			m_table = new EnumeratedDataTable();
			Tables.Add(m_table);
		}

		internal EnumeratedDataTable EnumeratedData
		{
			get { return m_table; }
		}

		internal class EnumeratedDataTable : DataTable
		{
			internal EnumeratedDataTable() : base("enumeratedValues")
			{
				Columns.Add("value", typeof(string));
				Columns.Add("desc", typeof(string));
			}

			internal DataRow AddEnumeratedDataRow(string value, string desc)
			{
				return Rows.Add(new object[] { value, desc });
			}
		}
	}
}
