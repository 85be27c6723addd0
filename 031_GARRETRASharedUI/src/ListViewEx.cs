using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>How a ListViewEx is presented: its name, and the column and order it is sorted by.</summary>
	public class ListViewPresentation
	{
		private string m_Name;
		private int m_SortColumn;
		private SortOrder m_SortOrder;

		public ListViewPresentation(string name, int sortColumn, SortOrder sortOrder)
		{
			m_Name = name;
			m_SortColumn = sortColumn;
			m_SortOrder = sortOrder;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public int SortColumn
		{
			get { return m_SortColumn; }
		}

		public SortOrder SortOrder
		{
			get { return m_SortOrder; }
		}
	}

	/// <summary>
	/// A list view that keeps its presentation: the header of the column it is sorted by shows
	/// the sort order (an arrow after the column's text).
	/// </summary>
	public class ListViewEx : ListView
	{
		private const string AscendingMark = " \u25B2";
		private const string DescendingMark = " \u25BC";

		private ListViewPresentation m_Presentation;
		private bool m_Mirrored;

		public ListViewEx()
		{
		}

		/// <summary>The presentation; setting it marks the sort column's header.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListViewPresentation Presentation
		{
			get { return m_Presentation; }
			set
			{
				m_Presentation = value;
				MarkSortColumn();
			}
		}

		/// <summary>Lays the list out from right to left.</summary>
		[DefaultValue(false)]
		public bool Mirrored
		{
			get { return m_Mirrored; }
			set
			{
				m_Mirrored = value;
				RightToLeftLayout = value;
			}
		}

		/// <summary>The comparer that sorts the items (null: none).</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IComparer Sorter
		{
			get { return ListViewItemSorter; }
			set { ListViewItemSorter = value; }
		}

		private void MarkSortColumn()
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				string text = Columns[i].Text;
				if (text.EndsWith(AscendingMark) || text.EndsWith(DescendingMark))
					text = text.Substring(0, text.Length - AscendingMark.Length);
				if (m_Presentation != null && m_Presentation.SortColumn == i && m_Presentation.SortOrder != SortOrder.None)
					text += m_Presentation.SortOrder == SortOrder.Ascending ? AscendingMark : DescendingMark;
				Columns[i].Text = text;
			}
		}
	}
}
