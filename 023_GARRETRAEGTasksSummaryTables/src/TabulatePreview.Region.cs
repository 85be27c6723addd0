using System;
using System.Drawing;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	public partial class TabulatePreview
	{
		/// <summary>
		/// The cell at (row, column) with its type, its text (the item's label when labels are
		/// shown, else its name; a statistic's name) and its bounds inside the grid lines, spanning
		/// the cells it heads (those to its right with no left border and below with no top
		/// border). False for a place outside the table.
		/// </summary>
		private bool GetRegionInfoRC(int row, int column, out TPCELLTYPE type, out string text, out Rectangle bounds, out TPTableCell cell)
		{
			type = TPCELLTYPE.PlaceHolder;
			text = String.Empty;
			bounds = Rectangle.Empty;
			cell = this.GetTableCell(row, column);
			if(cell == null) return(false);
			type = cell.CellType;
			if(cell.TreeItem != null && cell.TreeItem.Occupant != null)
			{
				TPVariable variable = cell.TreeItem.Occupant as TPVariable;
				TPStatistic statistic = cell.TreeItem.Occupant as TPStatistic;
				if(variable != null)
					text = (this.ShowVariableLabels && cell.TreeItem.Label.Length > 0) ? cell.TreeItem.Label : variable.Name;
				else if(statistic != null)
					text = statistic.Value;
			}
			int rowHeight = this.GetRowHeight();
			int x = 0;
			for(int c = 0; c < column; c++) x += this.TableColumnWidths[c];
			int width = this.TableColumnWidths[column];
			for(int c = column + 1; c < this.TableColumnWidths.Count && this.GetTableCell(row, c).LeftBorder == TPCELLBORDER.None; c++)
				width += this.TableColumnWidths[c];
			int height = rowHeight;
			for(int r = row + 1; r < this.TableCells.Count - 1 && this.GetTableCell(r, column).TopBorder == TPCELLBORDER.None; r++)
				height += rowHeight;
			bounds = new Rectangle(x + 1, row * rowHeight + 1, width - 1, height - 1);
			return(true);
		}
	}
}
