/*
 * Defines two data holders for the tabulate preview. A table cell carries its type, top and left
 * borders, tree references, and rectangles for its text and for five drop sites. A statistic
 * carries its value, whether it is numeric, where it applies (row, column or page), a twin
 * statistic name and a translated description. Both types offer a reset to defaults and a Copy
 * that assigns every field from the source. All statistics share one lazily created static
 * ResourceManager, and ResetResourceManager discards it so the next lookup builds a new one.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using System.Drawing.Text;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Permissions;

using GARRETRA.Shared;
using GARRETRA.Shared.AddIns;
using GARRETRA.SharedUI;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	#region TPTableCell
	public class TPTableCell
	{
		public TPCELLTYPE CellType;
		public TPCELLBORDER TopBorder;
		public TPCELLBORDER LeftBorder;
		public TPTableTreeItem TreeItem;
		public DataTreeNode TreeNode;
		public Rectangle Text;
		public Rectangle DropSiteNorth;
		public Rectangle DropSiteEast;
		public Rectangle DropSiteSouth;
		public Rectangle DropSiteWest;
		public Rectangle DropSiteCell;


		public TPTableCell()
		{
			// A new cell starts as a placeholder with no borders, no tree links and empty
			// rectangles.
			ResetItemData();
		}


		/// <summary>
		/// Source must be non-null because Copy reads its fields without a check.
		/// </summary>
		public TPTableCell(TPTableCell source)
		{
			Copy(source);
		}


		public void ResetItemData()
		{
			CellType = TPCELLTYPE.PlaceHolder;
			TopBorder = TPCELLBORDER.None;
			LeftBorder = TPCELLBORDER.None;
			TreeItem = null;
			TreeNode = null;
			Text = Rectangle.Empty;
			DropSiteNorth = Rectangle.Empty;
			DropSiteEast = Rectangle.Empty;
			DropSiteSouth = Rectangle.Empty;
			DropSiteWest = Rectangle.Empty;
			DropSiteCell = Rectangle.Empty;
		}


		public void Copy(TPTableCell source)
		{
			CellType = source.CellType;
			LeftBorder = source.LeftBorder;
			TopBorder = source.TopBorder;
			TreeItem = source.TreeItem;
			TreeNode = source.TreeNode;
			Text = source.Text;
			DropSiteNorth = source.DropSiteNorth;
			DropSiteEast = source.DropSiteEast;
			DropSiteSouth = source.DropSiteSouth;
			DropSiteWest = source.DropSiteWest;
			DropSiteCell = source.DropSiteCell;
		}
	}
	#endregion


	#region TPStatistic
	public class TPStatistic
	{
		public string Value;
		public string DescriptionID;				// resource ID
		public string Description;					// translated
		public bool NumericStat;
		public bool ColStat;
		public bool RowStat;
		public bool PageStat;
		public string TwinStatName;
		public bool NeedsToBeQuoted;
		/// <summary>
		/// Shared by all statistics and created on the first description lookup.
		/// </summary>
		private static ResourceManager rm = null;


		public TPStatistic()
		{
			ResetItemData();
		}


		/// <summary>
		/// Description is looked up only when descID is non-empty and is otherwise empty;
		/// NeedsToBeQuoted always starts false whatever the other arguments are.
		/// </summary>
		public TPStatistic(string value, string descID, bool numeric, bool col, bool row, bool page, string twinName)
		{
			// Initialize and then get the translation.

			Value = value;
			DescriptionID = descID;
			if (descID != string.Empty)
			{
				if (rm == null)
				{
					// This path resolves the assembly with GetExecutingAssembly, while
					// RefreshDescription uses the assembly of this.GetType().
					rm = new ResourceManager("GARRETRA.EG.Tasks.SummaryTables.TabulatePreview.Translatable",
						Assembly.GetExecutingAssembly());
				}
				// GetString uses the current UI culture and returns null if the resources exist
				// but hold no entry for descID.
				Description = rm.GetString(descID);
			}
			else
			{
				Description = string.Empty;
			}

			NumericStat = numeric;
			ColStat = col;
			RowStat = row;
			PageStat = page;
			TwinStatName = twinName;
			NeedsToBeQuoted = false;
		}


		public void ResetItemData()
		{
			Value = string.Empty;
			DescriptionID = string.Empty;
			Description = string.Empty;
			NumericStat = false;
			ColStat = false;
			RowStat = false;
			PageStat = false;
			TwinStatName = string.Empty;
			NeedsToBeQuoted = false;
		}


		public void Copy(TPStatistic source)
		{
			Value = source.Value;
			DescriptionID = source.DescriptionID;
			Description = source.Description;
			NumericStat = source.NumericStat;
			ColStat = source.ColStat;
			RowStat = source.RowStat;
			PageStat = source.PageStat;
			TwinStatName = source.TwinStatName;
			NeedsToBeQuoted = source.NeedsToBeQuoted;
		}


		/// <summary>
		/// The next constructor call or RefreshDescription call creates a new ResourceManager.
		/// </summary>
		public static void ResetResourceManager()
		{
			rm = null;
		}


		/// <summary>
		/// Call after the UI culture changes so Description is reloaded from DescriptionID; an
		/// empty ID clears Description.
		/// </summary>
		public void RefreshDescription()
		{
			// Get a new translation with the current culture

			if (DescriptionID != string.Empty)
			{
				if (rm == null)
				{
					rm = new ResourceManager("GARRETRA.EG.Tasks.SummaryTables.TabulatePreview.Translatable",
						Assembly.GetAssembly(this.GetType()));
				}
				Description = rm.GetString(DescriptionID);
			}
			else
			{
				Description = string.Empty;
			}
		}


		/// <summary>
		/// Returns Value, not the translated Description, so string conversion shows the
		/// untranslated value.
		/// </summary>
		public override string ToString()
		{
			return Value;
		}
	}
	#endregion
}
