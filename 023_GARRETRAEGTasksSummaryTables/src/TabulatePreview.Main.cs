/*
 * Parses a TABLE statement string into a DataTree of column, row and page dimensions, lays that
 * tree out as a grid of TPTableCell objects with pixel column widths, and paints a preview bitmap
 * from the grid. Control runs SetTableStatement, then ParseTableStatement, then
 * RecalcTreeDepthAndWidthInfo, then CreateTableFromTree, then DrawThePreview. ParseTableStatement
 * strips comments, splits off options at '/' and dimensions at ',' from the right, and builds
 * nodes with the recursive ParseTableStatementDimension. RecalcTreeDepthAndWidthInfo computes
 * spans, depths and text widths per node, CreateTableFromTree fills TableCells and
 * TableColumnWidths, and DrawThePreview renders and raises PreviewBitmapUpdated. Measuring and
 * drawing need a parent control, so most steps return early without one and a statement is cached
 * until ParentControl is set. Variables and statistics live in case-insensitive tables that the
 * parser looks names up in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.Resources;
using GARRETRA.Shared;
using GARRETRA.SharedImages;
using GARRETRA.EG.Controls;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	public partial class TabulatePreview
	{
		/// <summary>
		/// Raised at the end of each completed DrawThePreview, on both the empty-table message path
		/// and the full grid path; handlers should read PreviewBitmap at that point because the
		/// bitmap may have been replaced.
		/// </summary>
		public delegate void PreviewBitmapUpdatedEvent();
		public event PreviewBitmapUpdatedEvent PreviewBitmapUpdated;

		/// <summary>
		/// Pixel offset of the stacked page outlines drawn when a page dimension exists;
		/// DrawThePreview adds twice this value to both the width and the height of the bitmap to
		/// make room for them.
		/// </summary>
		private const int PageShadowWidth = 8;
		private const int PageShadowHeight = 8;
		/// <summary>
		/// Inset taken from a region's left and top edges before its label is centred in the
		/// remaining space, so text never touches the grid line drawn on those edges.
		/// </summary>
		private const int CellBorderWidth = 5;
		private const int CellBorderHeight = 5;
		private const int DropSiteWidth = 2;
		private const int DropSiteHeight = 2;

		private const string LOWERALPHAS_STRING = "abcdefghijklmnopqrstuvwxyz";
		private const string UPPERALPHAS_STRING = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private const string ALPHABETICS_STRING = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private const string NUMERICS_STRING = "0123456789";
		private const string ALPHANUMERICS_STRING = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
		/// <summary>
		/// Characters allowed in a name; the char-array form is handed to IndexOfFirstNotIn to find
		/// where a statistic name, format name or style keyword value ends.
		/// </summary>
		private const string SASNAMECHARACTERS_STRING = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_";

		/// <summary>
		/// Token kinds reported by PeekAtNextTableStatementToken. Unknown is returned for anything
		/// the lexer cannot classify, and ExtractNextTableStatementToken consumes nothing for it;
		/// EndOfStatement is returned once only whitespace or comments remain.
		/// </summary>
		private enum TABLETOKEN
		{
			Unknown = 0,
			Identifier,
			Statistic,
			ALL,
			Asterisk,
			LeftParen,
			RightParen,
			Initial,
			Format,
			EqualSign,
			LeftBrace,
			RightBrace,
			CrossAttrib,
			EndOfStatement = 99
		}

		/// <summary>
		/// Bit set built by GetRTLPItemTypes describing the item kinds found at a node (Current,
		/// bits 0 to 8), among its ancestors below the dimension root (Parent, bits 10 to 18) and
		/// anywhere in its subtree (Child, bits 20 to 28). Each Parent value is the Current value
		/// shifted left by 10 bits and each Child value by 20 bits, e.g. CurrentClassVar 0x40
		/// becomes ParentClassVar 0x10000 and ChildClassVar 0x4000000.
		/// </summary>
		[Flags()]
		public enum GRTLPIT
		{
			None = 0x00000000,
			CurrentCountStat = 0x00000001,
			CurrentNumericStat = 0x00000002,
			CurrentColumnStat = 0x00000004,
			CurrentRowStat = 0x00000008,
			CurrentPageStat = 0x00000010,
			CurrentAnalysisVar = 0x00000020,
			CurrentClassVar = 0x00000040,
			CurrentALL = 0x00000080,
			CurrentInitial = 0x00000100,
			CurrentMask = 0x000003FF,
			/// <summary>
			/// Every statistic sets exactly one of the count and numeric bits, so a non-zero AND
			/// with this mask means a statistic sits at the current node.
			/// </summary>
			CurrentStatisticMask = 0x00000003,
					
			ParentCountStat = 0x00000400,
			ParentNumericStat = 0x00000800,
			ParentColumnStat = 0x00001000,
			ParentRowStat = 0x00002000,
			ParentPageStat = 0x00004000,
			ParentAnalysisVar = 0x00008000,
			ParentClassVar = 0x00010000,
			ParentALL = 0x00020000,
			ParentInitial = 0x00040000,
			ParentMask = 0x000FFC00,
			ParentStatisticMask = 0x00000C00,
			
			ChildCountStat = 0x00100000,
			ChildNumericStat = 0x00200000,
			ChildColumnStat = 0x00400000,
			ChildRowStat = 0x00800000,
			ChildPageStat = 0x01000000,
			ChildAnalysisVar = 0x02000000,
			ChildClassVar = 0x04000000,
			ChildALL = 0x08000000,
			ChildInitial = 0x10000000,
			ChildMask = 0x3FF00000,
			ChildStatisticMask = 0x00300000,
			
			/// <summary>
			/// Each Any value ORs the Current, Parent and Child bit of one kind, e.g. AnyCountStat
			/// 0x00100401 is 0x00100000 | 0x00000400 | 0x00000001, so a single AND tests for that
			/// kind anywhere on the node's path.
			/// </summary>
			AnyCountStat = 0x00100401,
			AnyNumericStat = 0x00200802,
			AnyColumnStat = 0x00401004,
			AnyRowStat = 0x00802008,
			AnyPageStat = 0x01004010,
			AnyAnalysisVar = 0x02008020,
			AnyClassVar = 0x04010040,
			AnyALL = 0x08020080,
			AnyInitial = 0x10040100,
			/// <summary>
			/// Union of the Current, Parent and Child statistic masks; ParseTableStatement uses it
			/// to decide which dimension holds statistics.
			/// </summary>
			AnyStatisticMask = 0x00300C03
		}
		/// <summary>
		/// Chooses how RemoveItemsFromTree matches nodes: by their Selected flag, or by reference
		/// equality between their Occupant and a given object.
		/// </summary>
		private enum RIFTTYPE
		{
			SelectedItems = 0,
			MatchingItems
		}
		private readonly SharedImages.Images.IMAGEID[] CellTypeImageIDs = new SharedImages.Images.IMAGEID[] {
					SharedImages.Images.IMAGEID.ClassLevel, SharedImages.Images.IMAGEID.AnalysisVariable};

		private readonly char[] ALPHABETICS = ALPHABETICS_STRING.ToCharArray();
		private readonly char[] NUMERICS = NUMERICS_STRING.ToCharArray();
		private readonly char[] ALPHANUMERICS = ALPHANUMERICS_STRING.ToCharArray();
		private readonly char[] SASNAMECHARACTERS = SASNAMECHARACTERS_STRING.ToCharArray();

		/// <summary>
		/// Loaded lazily by whichever of InitializeTheDrawingInfo, DrawThePreview or AddALL runs
		/// first; all three test for null before creating it, so construction order does not
		/// matter.
		/// </summary>
		private ResourceManager rmTranslatable = null;

		private Control _ParentControl = null;
		/// <summary>
		/// Grid of rows, each an ArrayList of TPTableCell with one cell per entry in
		/// TableColumnWidths. The final row and column only carry the borders that close the bottom
		/// and right of the table: the final row adds one pixel to the bitmap height, and the final
		/// column's width is normally left at zero.
		/// </summary>
		private ArrayList TableCells = null;

		/// <summary>
		/// Integer list over CollectionBase whose Capacity setter really resizes the list.
		/// CreateTableFromTree can therefore set the column count once and then assign any column
		/// index directly.
		/// </summary>
		private class Int32Array : CollectionBase
		{
			public int this[int index]
			{
				get { return((int)this.List[index]); }
				set { this.List[index] = value; }
			}
			public int Add(int integer)
			{
				return(this.List.Add(integer));
			}
			public void Insert(int index, int integer)
			{
				this.List.Insert(index, integer);
			}
			public void RemoveAt(int index)
			{
				this.List.RemoveAt(index);
			}
			/// <summary>
			/// Unlike ArrayList.Capacity, this reports and sets the element count. Example: with 3
			/// entries, setting 5 appends two zeros; setting 1 afterwards removes the last four
			/// entries.
			/// </summary>
			public int Capacity
			{
				get { return(this.List.Count);}
				set
				{
					if(value > this.List.Count)
					{
						while(value > this.List.Count)
							this.List.Add(0);
					}
					else if(value < this.List.Count)
					{
						while(value < this.List.Count)
							this.List.RemoveAt(this.List.Count-1);
					}
				}
			}
		}
		/// <summary>
		/// Pixel width of each grid column, parallel to every row of TableCells.
		/// CalcRowColumnWidths fills the row-heading columns and CalcColumnsColumnWidth fills the
		/// columns under the column dimension.
		/// </summary>
		private Int32Array TableColumnWidths = null;

		/// <summary>
		/// Hashtable whose string-key members upper-case the key with the invariant culture, so
		/// Add("PctN") stores "PCTN" and later lookups of "pctn" or "PCTN" find it. Only the string
		/// overloads are redefined; Count, Clear and the inherited object-key members behave as in
		/// Hashtable.
		/// </summary>
		private class CaselessStringKeyedHashtable : Hashtable
		{
			public virtual void Add(string key, object value)
			{
				base.Add(key.ToUpper(CultureInfo.InvariantCulture), value);
			}
			public virtual bool Contains(string key)
			{
				return(base.Contains(key.ToUpper(CultureInfo.InvariantCulture)));
			}
			public virtual bool ContainsKey(string key)
			{
				return(base.ContainsKey(key.ToUpper(CultureInfo.InvariantCulture)));
			}
			public virtual void Remove(string key)
			{
				base.Remove(key.ToUpper(CultureInfo.InvariantCulture));
			}
			public virtual object this[string key]
			{
				get { return(base[key.ToUpper(CultureInfo.InvariantCulture)]); }
				set { base[key.ToUpper(CultureInfo.InvariantCulture)] = value; }
			}
		}

		/// <summary>
		/// Root nodes (column, row or page) that ParseTableStatement found to contain statistics or
		/// analysis variables; null when none does. At most one root may hold each kind.
		/// </summary>
		private DataTreeNode StatisticsDimension = null;
		private DataTreeNode AnalysisVarsDimension = null;

		/// <summary>
		/// Holds three top-level roots, RootColumn, RootRow and RootPage, each of whose subtrees is
		/// one dimension of the statement; every node's data is a TPTableTreeItem.
		/// </summary>
		private DataTree TableTree = null;
		private DataTreeNode RootColumn = null;
		private DataTreeNode RootRow = null;
		private DataTreeNode RootPage = null;

		private CaselessStringKeyedHashtable Statistics = null;
		private CaselessStringKeyedHashtable Variables = null;

		/// <summary>
		/// Shared TPVariable placed as the Occupant of every ALL node the parser creates; AddALL
		/// builds it once from translated resource strings.
		/// </summary>
		private TPVariable ALL = null;
		private TPStatistic PagePctN = null, PagePctSum = null;

		/// <summary>
		/// Pixel sizes derived from the parent font in InitializeTheDrawingInfo; they stay zero
		/// until a parent control has been attached.
		/// </summary>
		private int MinimumCellWidth, MinimumBoxAreaWidth;
		private Bitmap _PreviewBitmap = null;

		private bool _ShowVariableLabels = true;
		private bool _ShowNumbersInBody = false;

		/// <summary>
		/// Holds a statement passed to SetTableStatement while no parent control exists; the
		/// ParentControl setter parses it and sets it back to String.Empty, which means nothing is
		/// pending.
		/// </summary>
		private string tableStatementCache = String.Empty;
		/// <summary>
		/// Set by the parser routines before most false returns so a caller can show where parsing
		/// stopped; nothing in this class clears it.
		/// </summary>
		private string TableParsingErrorMessage;

		/// <summary>
		/// Catalogue of recognised statistics. The first argument is the Value used as the
		/// Statistics key and drawn in heading cells, the second is a description resource key, and
		/// the last names a partner statistic by value, pairing N with Sum and each PctN-style
		/// entry with its PctSum-style one. Among the four flags, ColPct entries differ in the
		/// second place, RowPct entries in the third and PagePct entries in the fourth.
		/// </summary>
		private TPStatistic[] StatisticInfo = new TPStatistic[] {
			new TPStatistic("CSS", "Statistic.Description.CSS", true, false, false, false, ""),
			new TPStatistic("CV", "Statistic.Description.CV", true, false, false, false, ""),
			new TPStatistic("Max", "Statistic.Description.Max", true, false, false, false, ""),
			new TPStatistic("Mean", "Statistic.Description.Mean", true, false, false, false, ""),
			new TPStatistic("Min", "Statistic.Description.Min", true, false, false, false, ""),
			new TPStatistic("N", "Statistic.Description.N", false, false, false, false, "Sum"),
			new TPStatistic("NMiss", "Statistic.Description.NMiss", true, false, false, false, ""),
			new TPStatistic("PctN", "Statistic.Description.PctN", false, false, false, false, "PctSum"),
			new TPStatistic("PctSum", "Statistic.Description.PctSum", true, false, false, false, "PctN"),
			new TPStatistic("Probt", "Statistic.Description.ProbT", true, false, false, false, ""),
			new TPStatistic("Range", "Statistic.Description.Range", true, false, false, false, ""),
			new TPStatistic("StdDev", "Statistic.Description.StdDev", true, false, false, false, ""),
			new TPStatistic("StdErr", "Statistic.Description.StdErr", true, false, false, false, ""),
			new TPStatistic("Sum", "Statistic.Description.Sum", true, false, false, false, "N"),
			new TPStatistic("SumWgt", "Statistic.Description.SumWgt", true, false, false, false, ""),
			new TPStatistic("USS", "Statistic.Description.USS", true, false, false, false, ""),
			new TPStatistic("t", "Statistic.Description.t", true, false, false, false, ""),
			new TPStatistic("Var", "Statistic.Description.Var", true, false, false, false, ""),
			new TPStatistic("Median", "Statistic.Description.Median", true, false, false, false, ""),
			new TPStatistic("Q1", "Statistic.Description.Q1", true, false, false, false, ""),
			new TPStatistic("Q3", "Statistic.Description.Q3", true, false, false, false, ""),
			new TPStatistic("QRange", "Statistic.Description.QRange", true, false, false, false, ""),
			new TPStatistic("P1", "Statistic.Description.P1", true, false, false, false, ""),
			new TPStatistic("P5", "Statistic.Description.P5", true, false, false, false, ""),
			new TPStatistic("P10", "Statistic.Description.P10", true, false, false, false, ""),
			new TPStatistic("P90", "Statistic.Description.P90", true, false, false, false, ""),
			new TPStatistic("P95", "Statistic.Description.P95", true, false, false, false, ""),
			new TPStatistic("P99", "Statistic.Description.P99", true, false, false, false, ""),
			new TPStatistic("RepPctN", "Statistic.Description.RepPctN", false, false, false, false, "RepPctSum"),
			new TPStatistic("RepPctSum", "Statistic.Description.RepPctSum", true, false, false, false, "RepPctN"),
			new TPStatistic("ColPctN", "Statistic.Description.ColPctN", false, true, false, false, "ColPctSum"),
			new TPStatistic("ColPctSum", "Statistic.Description.ColPctSum", true, true, false, false, "ColPctN"),
			new TPStatistic("RowPctN", "Statistic.Description.RowPctN", false, false, true, false, "RowPctSum"),
			new TPStatistic("RowPctSum", "Statistic.Description.RowPctSUM", true, false, true, false, "RowPctN"),
			new TPStatistic("PagePctN", "Statistic.Description.PagePctN", false, false, false, true, "PagePctSum"),
			new TPStatistic("PagePctSum", "Statistic.Description.PagePctSum", true, false, false, true, "PagePctN")};

		private readonly int[] CornerTypes = new int[] {
			0, 16, 8, 13, 3, 13, 18, 16, 18, 17, 15, 17, 1, 2, 1, 14, 15, 14, 18, 16, 18, 10, 6, 10, 18, 16, 18,
			12, 9, 12, 11, 6, 11, 12, 9, 12, 7, 8, 7, 4, 5, 4, 7, 8, 7, 12, 9, 12, 11, 6, 11, 12, 9, 12,
			18, 16, 18, 13, 3, 23, 18, 6, 18, 17, 15, 17, 1, 2, 1, 14, 15, 17, 18, 16, 18, 10, 3, 13, 18, 16, 18};
		//------------------------- Methods and properties calling on the parent
		[Browsable(false)]
		public Control ParentControl
		{
			// Attaching a control runs the whole pipeline in order: fonts are measured first
			// because widths and the empty-table message need them, then the tree is reset, a
			// cached statement parsed, widths recalculated, and the grid rebuilt and painted.
			// Setting null only stores it; the existing grid and bitmap are left as they are.
			set
			{
				this._ParentControl = value;
				if(this._ParentControl != null)
				{
					this.InitializeTheDrawingInfo();
					this.InitialiseTable();
					// A cached statement is parsed only now because parsing ends by measuring,
					// laying out and painting, all of which need the control's font and graphics.
					if(this.tableStatementCache != String.Empty)
					{
						this.ParseTableStatement(this.tableStatementCache);
						this.tableStatementCache = String.Empty;
					}
					this.RecalcTreeDepthAndWidthInfo(this.RootRow);
					this.RecalcTreeDepthAndWidthInfo(this.RootColumn);
					this.CreateTableFromTree();
					this.DrawThePreview();
				}
			}
		}
		/// <summary>
		/// The same Bitmap instance is reused across redraws while its size is unchanged, and it is
		/// disposed and replaced when the size changes, so callers should not keep it beyond the
		/// next PreviewBitmapUpdated.
		/// </summary>
		[Browsable(false)]
		public Bitmap PreviewBitmap
		{
			get { return(_PreviewBitmap); }
		}
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowVariableLabels
		{
			get { return(_ShowVariableLabels); }
			set { _ShowVariableLabels = value; }
		}
		[Category("Appearance"), DefaultValue(false)]
		public bool ShowNumbersInBody
		{
			get { return(_ShowNumbersInBody); }
			set { _ShowNumbersInBody = value; }
		}

		/// <summary>
		/// Registers a variable that later statements can name; it does not touch the tree, so a
		/// statement that is already shown must be set again before the variable appears. Null
		/// arguments, a blank name, a name already registered (compared trimmed and
		/// case-insensitively) or an undefined enum value all throw.
		/// </summary>
		public void AddVariable(string name, VARTYPE type, TMVARTYPE tabulateType, string label, string format)
		{
			string key;
			TPVariable v;
			
			if(name == null) throw(new ArgumentNullException("name"));
			if(label == null) throw(new ArgumentNullException("label"));
			if(format == null) throw(new ArgumentNullException("format"));
			if(name.Trim().Length == 0)
				throw(new ArgumentException("The supplied variable name is either empty or consists solely of white space.", "name"));
			if(this.Variables.ContainsKey(name.Trim()))
				throw(new ArgumentException("The supplied variable name \"" + name + "\" has already been defined.", "name"));
			if(!Enum.IsDefined(typeof(VARTYPE), type)) throw(new InvalidEnumArgumentException("type", (int)type, typeof(VARTYPE)));
			if(!Enum.IsDefined(typeof(TMVARTYPE), tabulateType)) throw(new InvalidEnumArgumentException("tabulateType", (int)tabulateType, typeof(TMVARTYPE)));

			v = new TPVariable(name, type, tabulateType, label, format);
			key = name.Trim().ToUpper();
			// The parser looks an identifier up as a variable before trying statistics, so once a
			// variable shares a statistic's name, the statistic is marked to be written quoted to
			// keep the two apart.
			if(this.Statistics.ContainsKey(key))
			{
				TPStatistic s = (TPStatistic)this.Statistics[key];
				s.NeedsToBeQuoted = true;
				/*
				** Should cause the statistic to be drawn as name($) when shown as a "dropped" item.
				** See DrawSelectionStates
				*/
			}
			this.Variables.Add(name, v);
			/*
			** No need to affect the tree at this point - see SetTableStatement.
			*/
		}
		public int GetNumberOfVariables()
		{
			return(this.Variables.Count);
		}
		/// <summary>
		/// Removes every tree node, in all three dimensions, whose Occupant is this variable before
		/// forgetting the name; RemoveItemsFromTree also re-lays out and repaints. Null, blank or
		/// unregistered names throw.
		/// </summary>
		public void RemoveVariable(string name)
		{
			TPVariable v;

			if(name == null) throw(new System.ArgumentNullException("name"));
			if(name.Trim().Length == 0) throw(new ArgumentException("The supplied variable name is either empty or consists solely of white space.", "name"));
			if(!this.Variables.ContainsKey(name.Trim())) throw(new ArgumentException("The supplied variable name \"" + name + "\" has not been defined.", "name"));
			v = (TPVariable)this.Variables[name];
			this.RemoveItemsFromTree(RIFTTYPE.MatchingItems, v);

			this.Variables.Remove(name);
			v = null;
		}
		/// <summary>
		/// Resets the tree before clearing the table so that no node keeps pointing at a removed
		/// variable. ALL survives because it is held in its own field rather than in Variables.
		/// </summary>
		public void RemoveAllVariables()
		{
			this.InitialiseTable();
			this.Variables.Clear();
		}
		/// <summary>
		/// Repaints only: column widths and spans measured by RecalcTreeDepthAndWidthInfo,
		/// including those that depend on ShowVariableLabels, are kept from the last recalculation.
		/// </summary>
		public void Redraw_PreviewBitmap()
		{
			this.DrawThePreview();
		}
		/// <summary>
		/// Passes false so the page root is not recreated along with the column and row roots.
		/// </summary>
		public void ClearTable()
		{
			this.InitialiseTable(false);
		}

		/// <summary>
		/// Without a parent control, measuring and painting are deferred until ParentControl is
		/// set.
		/// </summary>
		public TabulatePreview() : this(null)
		{
		}
		/// <summary>
		/// Builds the variable and statistic tables, the empty tree and grid, and the ALL variable.
		/// InitialiseTable does nothing here unless a parent was passed, in which case the
		/// empty-table message is painted at once.
		/// </summary>
		public TabulatePreview(Control parent)
		{
			_ParentControl = parent;
			if(_ParentControl != null) this.InitializeTheDrawingInfo();

			Variables = new CaselessStringKeyedHashtable();

			Statistics = new CaselessStringKeyedHashtable();
			// Each statistic is keyed by its Value, upper-cased by CaselessStringKeyedHashtable,
			// so "PctN" is later found as "PCTN" and "Sum" as "SUM".
			foreach(TPStatistic statistic in this.StatisticInfo)
			{
				this.Statistics.Add(statistic.Value, statistic);
				/*
				** Remember the PAGE statistics, they're important later on.
				*/
				switch(statistic.Value)
				{
					case "PagePctN":
						PagePctN = statistic;
						break;
					case "PagePctSum":
						PagePctSum = statistic;
						break;
				}
			}

			StatisticsDimension = null;
			AnalysisVarsDimension = null;

			TableTree = new DataTree();
			TableCells = new ArrayList();
			TableColumnWidths = new Int32Array();

			// ALL must exist before any statement is parsed, because the parser stores this.ALL in
			// every ALL node it creates.
			this.AddALL();
			this.InitialiseTable();
		}

		/// <summary>
		/// Takes the average character width as the width of a five-letter sample divided by five,
		/// truncated; for example a 41-pixel sample gives 8, so MinimumCellWidth becomes 32.
		/// MinimumBoxAreaWidth is the translated box-area caption's width plus the same four
		/// characters of padding.
		/// </summary>
		private void InitializeTheDrawingInfo()
		{
			Graphics g = _ParentControl.CreateGraphics();
			int measuredCharWidth = (int)((double)g.MeasureString("WIXOM", _ParentControl.Font).Width / 5d);

			this.MinimumCellWidth = measuredCharWidth * 4;

			if(this.rmTranslatable == null)
				this.rmTranslatable = new ResourceManager("GARRETRA.EG.Tasks.SummaryTables.TabulatePreview.Translatable", Assembly.GetExecutingAssembly());
			this.MinimumBoxAreaWidth = (int)g.MeasureString(this.rmTranslatable.GetString("PreviewText.BoxArea"), this._ParentControl.Font).Width + measuredCharWidth * 4;

			g.Dispose();
		}
		/// <summary>
		/// Fixed row height in pixels: the font height plus 13 pixels of padding, so a 13-pixel
		/// font gives rows 26 pixels high.
		/// </summary>
		private int GetRowHeight()
		{
			return((9 + this._ParentControl.Font.Height + 2 + 2));
		}
		/// <summary>
		/// Paints either a framed empty-table message or the full grid into _PreviewBitmap, then
		/// raises PreviewBitmapUpdated. The grid path first fills each labelled region with the
		/// window colour and stores a centred text rectangle in its top-left cell's Text field.
		/// DrawSelectionStates then reads that rectangle to draw the labels, and the grid lines are
		/// drawn last.
		/// </summary>
		private void DrawThePreview()
		{
			int RowHeight;
			Size PreviewSize;

			Point Origin = new Point(0, 0);

			// Without a control there is no font to measure with, so nothing is drawn and no event
			// is raised.
			if(this._ParentControl == null) return;
			
			RowHeight = this.GetRowHeight();
			
			/*
			** Draw a message stating that no variables are currently selected
			** should there be no variables in the tree.
			*/
			if(((this.TableTree.GetChildItem(this.RootRow) == null) && (this.TableTree.GetChildItem(this.RootColumn) == null)) ||
				((this.TableTree.GetChildItem(this.RootRow) != null) && ((this.TableTree.GetItemData(this.TableTree.GetChildItem(this.RootRow)) as TPTableTreeItem).Type == TPTREENODE.Initial))
				&& (this.TableTree.GetChildItem(this.RootColumn) != null) && ((this.TableTree.GetItemData(this.TableTree.GetChildItem(this.RootColumn)) as TPTableTreeItem).Type == TPTREENODE.Initial))
			{
				// Reached when neither the row root nor the column root has a child, or when both
				// first children are Initial placeholders; because && binds tighter than ||, the
				// last four tests form one group.
				string message;
				Size textSize;
				Graphics g;
		
				if(this.rmTranslatable == null)
					this.rmTranslatable = new ResourceManager("GARRETRA.EG.Tasks.SummaryTables.TabulatePreview.Translatable", Assembly.GetExecutingAssembly());
				message = this.rmTranslatable.GetString("Misc.EmptyTableMessage");

				g = this._ParentControl.CreateGraphics();
				textSize = g.MeasureString(message, this._ParentControl.Font, Int32.MaxValue).ToSize();
				g.Dispose();
				textSize.Width += 1;
				textSize.Height += 1;
				// The message bitmap is the measured text plus one pixel, plus a 10-pixel margin
				// on every side; a 100x15 message gives a 121x36 bitmap. An existing bitmap of any
				// other size is disposed first.
				if(_PreviewBitmap != null)
				{
					if(this._PreviewBitmap.Size.Width != (textSize.Width + 20) || this._PreviewBitmap.Size.Height != (textSize.Height + 20))
					{
						this._PreviewBitmap.Dispose();
						this._PreviewBitmap = null;
					}
				}
				if(_PreviewBitmap == null)
					this._PreviewBitmap = new Bitmap(textSize.Width + 20, textSize.Height + 20);
				g = Graphics.FromImage(this._PreviewBitmap);
				g.FillRectangle(SystemBrushes.Control, 0, 0, textSize.Width + 20, textSize.Height + 20);
				// Two nested frames: the outer one on the bitmap edge and the inner one inset by
				// three pixels.
				g.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, textSize.Width + 19, textSize.Height + 19);
				g.DrawRectangle(SystemPens.ControlDarkDark, 3, 3, textSize.Width + 13, textSize.Height + 13);
				g.DrawString(message, this._ParentControl.Font, SystemBrushes.ControlText, new Rectangle(10, 10, textSize.Width, textSize.Height));
				g.Dispose();
				if(this.PreviewBitmapUpdated != null) this.PreviewBitmapUpdated();
			}
			else
			{
				// A page dimension counts only when the page root's first child is a real item,
				// not the Initial placeholder that ParseTableStatement inserts when no page
				// dimension is given.
				bool PageIsPresent = false;
				{
					DataTreeNode pageRow;
					if((pageRow = this.TableTree.GetChildItem(this.RootPage)) != null)
					{
						TPTableTreeItem pageRowTI;
						
						if((pageRowTI = (TPTableTreeItem)(this.TableTree.GetItemData(pageRow))).Type != TPTREENODE.Initial) PageIsPresent = true;
					}
				}
	
				/*
				** Determine the width and height of the table in PIXELS.
				*/
				PreviewSize = new Size(0, 0);
				// Width is the sum of every column width plus the page margins and one pixel for
				// the closing line. Height uses Count-1 rows because the last grid row is only a
				// border. Example: widths 100, 64, 64, 0 and four rows of 26 pixels with no page
				// give 229 by 79.
				foreach(int i in this.TableColumnWidths) PreviewSize.Width += i;
				PreviewSize.Width += ((PageIsPresent ? PageShadowWidth * 2 : 0) + 1);
				PreviewSize.Height = (RowHeight * (this.TableCells.Count - 1) + (PageIsPresent ? PageShadowHeight * 2 : 0) + 1);
	
				/*
				** Check the size of the preview bitmap and discard it if the
				** size doesn't match. This is also discarded before drawing a
				** message when there are no variables in the tree.
				*/
				if(_PreviewBitmap != null)
				{
					// The old bitmap is kept only when its size matches exactly; otherwise it is
					// disposed before a new one is made, so earlier references to it become
					// invalid.
					if(!_PreviewBitmap.Size.Equals(PreviewSize))
					{
						this._PreviewBitmap.Dispose();
						this._PreviewBitmap = null;
					}
				}
				if(_PreviewBitmap == null) this._PreviewBitmap = new Bitmap(PreviewSize.Width, PreviewSize.Height);
	
				using(Graphics g = Graphics.FromImage(_PreviewBitmap))
				{
					g.FillRectangle(SystemBrushes.Control, 0, 0, PreviewSize.Width, PreviewSize.Height);
	
					/*
					** Determine the text used in each cell and shrink it to fit the overall cell minus the borders.
					*/
					for(int row = 0; row < this.TableCells.Count; row++)
					{
						for(int column = 0; column < this.TableColumnWidths.Count; column++)
						{
							TPTableCell tableCell = this.GetTableCell(row, column);
							TPCELLTYPE cellType = tableCell.CellType;
							string output;
	
							
							// Cells lacking either border lie inside a larger spanned region, so
							// each region is handled once, from the top-left cell that carries
							// both borders.
							if(tableCell.LeftBorder == TPCELLBORDER.None || tableCell.TopBorder == TPCELLBORDER.None) continue;
							switch(cellType)
							{
								case TPCELLTYPE.ClassVar:
								case TPCELLTYPE.AnalysisVar:
								case TPCELLTYPE.Statistic:
								case TPCELLTYPE.Initial:
								case TPCELLTYPE.ALL:
									Rectangle cellBounds;
									// Supplies the text to show for the region and its pixel
									// bounds across all the columns and rows it spans.
									this.GetRegionInfoRC(row, column, out output, out cellBounds);
									g.FillRectangle(SystemBrushes.Window, cellBounds);
									if(output.Length > 0)
									{
										/*
										** Measure the height and width of the text in the console.
										*/
										Size contentSize = g.MeasureString(output, this._ParentControl.Font, Int32.MaxValue).ToSize();
										contentSize.Width += 1;
										contentSize.Height += 1;
										// The text rectangle starts from the region, is inset by
										// the 5-pixel border on the left and top, and is then
										// centred. Example: bounds 100x26 at (0,0) and text 40x14
										// give a rectangle at (32,8) sized 40x14.
										tableCell.Text = cellBounds;
										tableCell.Text.X += CellBorderWidth;
										tableCell.Text.Y += CellBorderHeight;
										tableCell.Text.Width -= CellBorderWidth;
										tableCell.Text.Height -= CellBorderHeight;
										tableCell.Text.X += (tableCell.Text.Width - contentSize.Width)/2;
										tableCell.Text.Y += (tableCell.Text.Height - contentSize.Height)/2;
										tableCell.Text.Width = contentSize.Width;
										tableCell.Text.Height = contentSize.Height;
										/*
										** The text itself is drawn by DrawSelectionStates.
										*/
									}
									break;
							}
						}
					}
					// Labels are drawn before the grid lines, so the borders are painted over the
					// label backgrounds rather than hidden by them.
					this.DrawSelectionStates();
				
					/*
					** Define the table colours
					*/
					ColorMap[] colorMaps = new ColorMap[5];
					colorMaps[0] = new ColorMap();
					colorMaps[1] = new ColorMap();
					colorMaps[2] = new ColorMap();
					colorMaps[3] = new ColorMap();
					colorMaps[4] = new ColorMap();
					/*
					** Custom colormap.
					*/
					colorMaps[0].OldColor = Color.FromArgb(0, 128, 128);
					colorMaps[0].NewColor = Color.FromArgb(0, 0, 0, 0);
					/*
					** Default colormaps.
					*/
					colorMaps[1].OldColor = Color.FromArgb(255, 255, 255);
					colorMaps[1].NewColor = SystemColors.ControlLightLight;
					colorMaps[2].OldColor = Color.FromArgb(192, 192, 192);
					colorMaps[2].NewColor = SystemColors.Control;
					colorMaps[3].OldColor = Color.FromArgb(128, 128, 128);
					colorMaps[3].NewColor = SystemColors.ControlDarkDark;
					colorMaps[4].OldColor = Color.FromArgb(0, 0, 0);
					colorMaps[4].NewColor = SystemColors.ControlDark;
					ImageAttributes ia = new ImageAttributes();
					ia.SetRemapTable(colorMaps);
					/*
					** Draw the grid lines in the preview table
					*/
					TPCELLBORDER[] LastCellLeftBorder = new TPCELLBORDER[this.TableColumnWidths.Count];
					for(int column = 0; column < LastCellLeftBorder.GetLength(0); column++)
						LastCellLeftBorder[column] = TPCELLBORDER.None;
					
					Origin.Y = 0;
					for(int row = 0; row < this.TableCells.Count; row++)
					{
						Origin.X = 0;
						for(int column = 0; column < this.TableColumnWidths.Count; column++)
						{
							TPTableCell tableCell = this.GetTableCell(row, column);
							
							// Normal borders use ControlDarkDark and Ghost borders the lighter
							// ControlDark. Each cell draws only its own top and left edges, which
							// is why the extra last row and column exist: they close the right and
							// bottom of the table.
							if(tableCell.TopBorder != TPCELLBORDER.None)
							{
								if(tableCell.TopBorder == TPCELLBORDER.Normal)
									g.DrawLine(SystemPens.ControlDarkDark, Origin.X, Origin.Y, Origin.X + TableColumnWidths[column], Origin.Y);
								else
									g.DrawLine(SystemPens.ControlDark, Origin.X, Origin.Y, Origin.X + TableColumnWidths[column], Origin.Y);
							}
							if(tableCell.LeftBorder != TPCELLBORDER.None)
							{
								if(tableCell.LeftBorder == TPCELLBORDER.Normal)
									g.DrawLine(SystemPens.ControlDarkDark, Origin.X, Origin.Y, Origin.X, Origin.Y + RowHeight);
								else
									g.DrawLine(SystemPens.ControlDark, Origin.X, Origin.Y, Origin.X, Origin.Y + RowHeight);
							}
							LastCellLeftBorder[column] = tableCell.LeftBorder;
							Origin.X += TableColumnWidths[column];
						}
						Origin.Y += RowHeight;
					}
					if(PageIsPresent)
					{
						/*
						** Place a dark grey page and shadow in the bottom right corner of the preview bitmap
						*/
						Point[] p = new Point[6];
						// Six-point outline of an L-shaped strip along the right and bottom edges.
						// It is filled once, then offset by the shadow size and filled again,
						// giving two stacked page edges behind the table inside the margins
						// reserved when the size was computed.
						p[0].X = PreviewSize.Width - 1 - PageShadowWidth * 2;
						p[0].Y = PageShadowHeight;
						p[1].X = PreviewSize.Width - 1 - PageShadowHeight;
						p[1].Y = PageShadowHeight;
						p[2].X = PreviewSize.Width - 1 - PageShadowHeight;
						p[2].Y = PreviewSize.Height - 1 - PageShadowHeight;
						p[3].X = PageShadowWidth;
						p[3].Y = PreviewSize.Height - 1 - PageShadowHeight;
						p[4].X = PageShadowWidth;
						p[4].Y = PreviewSize.Height - 1 - PageShadowHeight * 2;
						p[5].X = PreviewSize.Width - 1 - PageShadowWidth * 2;
						p[5].Y = PreviewSize.Height - 1 - PageShadowHeight * 2;
						g.FillPolygon(SystemBrushes.ControlDark, p);
						g.DrawPolygon(SystemPens.ControlDarkDark, p);
						for(int i = 0; i < p.GetLength(0); i++)
							p[i].Offset(PageShadowWidth, PageShadowHeight);
						g.FillPolygon(SystemBrushes.ControlDark, p);
						g.DrawPolygon(SystemPens.ControlDarkDark, p);
					}
		
				}
				if(PreviewBitmapUpdated != null) PreviewBitmapUpdated();
			}
		}
		/// <summary>
		/// Draws each region's label into the Text rectangle that DrawThePreview stored on its
		/// top-left cell and, when ShowNumbersInBody is set, a placeholder number in every body
		/// cell. It must run after that rectangle pass, because it reads tableCell.Text.
		/// </summary>
		private void DrawSelectionStates()
		{
			int row, column;
			TPTableCell tableCell;
			TPCELLTYPE cellType;
			string output;
			Rectangle cellBounds;
			StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap);

			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;

			Graphics g = Graphics.FromImage(_PreviewBitmap);

			/*
			** Determine the text used in each cell and shrink it to fit the overall
			** cell minus the borders.
			*/
			for(row = 0; row < this.TableCells.Count; row++)
			{
				for(column = 0; column < this.TableColumnWidths.Count; column++)
				{
					tableCell = this.GetTableCell(row, column);
					cellType = tableCell.CellType;

					if(tableCell.LeftBorder == TPCELLBORDER.None || tableCell.TopBorder == TPCELLBORDER.None) continue;
					switch(cellType)
					{
						case TPCELLTYPE.ClassVar:
						case TPCELLTYPE.AnalysisVar:
						case TPCELLTYPE.Statistic:
						case TPCELLTYPE.Initial:
						case TPCELLTYPE.ALL:
							bool sepOutItem = false;
							switch(cellType)
							{
								case TPCELLTYPE.ClassVar:
								case TPCELLTYPE.AnalysisVar:
								case TPCELLTYPE.ALL:
									// Variables and ALL show their label when labels are on and
									// the label is non-empty, and their name otherwise; statistics
									// always show their Value.
									if((this.ShowVariableLabels) && (tableCell.TreeItem.Label.Length > 0))
										output = tableCell.TreeItem.Label;
									else
										output = ((TPVariable)tableCell.TreeItem.Occupant).Name;

									// A label made only of spaces, such as one given as ' ' in the
									// statement, switches the item to the GrayText brush instead
									// of ControlText.
									if((tableCell.TreeItem.Label.Length > 0) && (tableCell.TreeItem.Label.Trim(new char[] {' '}).Length == 0))
										sepOutItem = true;

									cellBounds = tableCell.Text;
									break;
								case TPCELLTYPE.Statistic:
									output = ((TPStatistic)tableCell.TreeItem.Occupant).Value;

									if((tableCell.TreeItem.Label.Length > 0) && (tableCell.TreeItem.Label.Trim(new char[] {' '}).Length == 0))
										sepOutItem = true;

									cellBounds = tableCell.Text;
									break;
								// Initial placeholders and any other cell types get no text.
								default:
									output = String.Empty;
									cellBounds = Rectangle.Empty;
									break;
							}

							if(output.Length > 0)
							{
								// The window-colour background is padded two pixels around the
								// text box, then the box is restored before the text is centred in
								// it.
								cellBounds.Inflate(2, 2);
								g.FillRectangle(SystemBrushes.Window, cellBounds);
								cellBounds.Inflate(-2, -2);
								g.DrawString(output, this._ParentControl.Font, (sepOutItem ? SystemBrushes.FromSystemColor(SystemColors.GrayText) : SystemBrushes.ControlText), cellBounds, stringFormat);
							}
							break;
					}
				}
			}
			// The body runs from the row after the column headings to the row before the border
			// row, and from the column after the row headings to the column before the border
			// column.
			if(this.ShowNumbersInBody)
			{
				if(this.TableTree.GetChildItem(this.RootRow) != null || this.TableTree.GetChildItem(this.RootColumn) != null)
				{
					// MaxChildDepth of the row root is the number of heading columns the row
					// dimension occupies; for the column root it is the number of heading rows.
					int headingWidth = ((TPTableTreeItem)this.TableTree.GetItemData(this.RootRow)).MaxChildDepth;
					int headingHeight = ((TPTableTreeItem)this.TableTree.GetItemData(this.RootColumn)).MaxChildDepth;

					for(row = headingHeight; row < this.TableCells.Count - 1; row++)
					{
						for(column = headingWidth; column < ((ArrayList)this.TableCells[0]).Count - 1; column++)
						{
							this.GetRegionInfoRC(row, column, out cellBounds);
							g.DrawString("999", this._ParentControl.Font, SystemBrushes.ControlText, cellBounds, stringFormat);
						}
					}
				}
			}
			g.Dispose();
		}
		/// <summary>
		/// Returns null for any row or column outside the grid; the drawing loops stay inside the
		/// grid and so do not test the result.
		/// </summary>
		private TPTableCell GetTableCell(int row, int column)
		{
			if((row < 0) || (row >= this.TableCells.Count) || (column < 0) || (column >= this.TableColumnWidths.Count))
			{
				return(null);
			}
			ArrayList cells = (ArrayList)this.TableCells[row];
			return(TPTableCell)cells[column];
		}
		/// <summary>
		/// Convenience overloads that call the full version and discard the outputs they do not
		/// return.
		/// </summary>
		private bool GetRegionInfoRC(int row, int column, out Rectangle bounds)
		{
			TPCELLTYPE type;
			TPTableCell cell;
			string text;
			
			return(this.GetRegionInfoRC(row, column, out type, out text, out bounds, out cell));
		}
		private bool GetRegionInfoRC(int row, int column, out string text, out Rectangle bounds)
		{
			TPCELLTYPE type;
			TPTableCell cell;
			
			return(this.GetRegionInfoRC(row, column, out type, out text, out bounds, out cell));
		}
		private bool GetRegionInfoRC(int row, int column, out TPCELLTYPE type, out string text, out Rectangle bounds)
		{
			TPTableCell cell;
			
			return(this.GetRegionInfoRC(row, column, out type, out text, out bounds, out cell));
		}
		private void InitialiseTable()
		{
			this.InitialiseTable(true);
		}
		/// <summary>
		/// Does nothing without a parent control. Otherwise it empties the grid, deletes every tree
		/// node and recreates the root nodes, then re-lays out and repaints, which produces the
		/// empty-table message. With clearPageDim false, only the column and row roots are
		/// recreated.
		/// </summary>
		private void InitialiseTable(bool clearPageDim)
		{
			TPTableTreeItem rootTableTreeItem;
			
			if(this._ParentControl == null) return;

			foreach(ArrayList a in this.TableCells) a.Clear();
			this.TableCells.Clear();
			this.TableColumnWidths.Clear();
			
			this.TableTree.DeleteAllItems();
			rootTableTreeItem = new TPTableTreeItem();
			rootTableTreeItem.Type = TPTREENODE.RootColumn;
				rootTableTreeItem.ChildWidth = 0;
				rootTableTreeItem.MaxChildDepth = 0;
			this.RootColumn = this.TableTree.InsertItem(rootTableTreeItem, null, null);
			rootTableTreeItem = new TPTableTreeItem();
			rootTableTreeItem.Type = TPTREENODE.RootRow;
				rootTableTreeItem.ChildWidth = 0;
				rootTableTreeItem.MaxChildDepth = 0;
			this.RootRow = this.TableTree.InsertItem(rootTableTreeItem, null, null);
			if(this.AnalysisVarsDimension == this.RootColumn || this.AnalysisVarsDimension == this.RootRow) this.AnalysisVarsDimension = null;
			if(this.StatisticsDimension == this.RootColumn || this.StatisticsDimension == this.RootRow) this.StatisticsDimension = null;
			if(clearPageDim)
			{
				rootTableTreeItem = new TPTableTreeItem();
				rootTableTreeItem.Type = TPTREENODE.RootPage;
					rootTableTreeItem.ChildWidth = 0;
					rootTableTreeItem.MaxChildDepth = 0;
				this.RootPage = this.TableTree.InsertItem(rootTableTreeItem, null, null);
				if(this.AnalysisVarsDimension == this.RootPage) this.AnalysisVarsDimension = null;
				if(this.StatisticsDimension == this.RootPage) this.StatisticsDimension = null;
			}
			this.RecalcTreeDepthAndWidthInfo(this.RootColumn);
			this.RecalcTreeDepthAndWidthInfo(this.RootRow);
			this.RecalcTreeDepthAndWidthInfo(this.RootPage);
			this.CreateTableFromTree();
			this.DrawThePreview();
			return;
		}
		/// <summary>
		/// Walks each of the three roots in pre-order with GetNextTableTreeNode. A matching node is
		/// removed through DeleteParent, and the walk resumes from the node visited just before it,
		/// so the next step reads the tree as it is after the removal. The row and column layouts
		/// are then recalculated and the preview repainted.
		/// </summary>
		private void RemoveItemsFromTree(RIFTTYPE type, object itemObject)
		{
			DataTreeNode[] startNodes = new DataTreeNode[] {RootColumn, RootRow, RootPage};
			// With MatchingItems, a null object leaves nothing to match, so the tree is left
			// untouched and nothing is redrawn.
			if(type == RIFTTYPE.MatchingItems && itemObject == null) return;
			TPStatistic countStatistic;
			countStatistic = (TPStatistic)this.Statistics["N"];
			TPStatistic sumStatistic;
			sumStatistic = (TPStatistic)this.Statistics["SUM"];

			DataTreeNode firstAnalysisVar;
			firstAnalysisVar = null;
			DataTreeNode nextNode;
			DataTreeNode trailNode;
			foreach(DataTreeNode startNode in startNodes)
			{
				nextNode = startNode;
				while(nextNode != null)
				{
					if((nextNode = this.GetNextTableTreeNode(nextNode, startNode, out trailNode)) == null) break;
					TPTableTreeItem itemData = (TPTableTreeItem)TableTree.GetItemData(nextNode);

					if((type == RIFTTYPE.SelectedItems && itemData.Selected == true) || (type == RIFTTYPE.MatchingItems && itemData.Occupant == itemObject))
					{
						TableTree.DeleteParent(nextNode);
						nextNode = trailNode;
					}
					else
					{
						// Notes that at least one analysis variable survives; if the walk finds
						// none, AnalysisVarsDimension is cleared after the loop.
						switch(itemData.Type)
						{
							case TPTREENODE.AnalysisVar:
								firstAnalysisVar = startNode;
								break;
							case TPTREENODE.Statistic:
								break;
						}
					}
				}
			}
			if(firstAnalysisVar == null) this.AnalysisVarsDimension = null;
			
			this.RecalcTreeDepthAndWidthInfo(this.RootRow);
			this.RecalcTreeDepthAndWidthInfo(this.RootColumn);
			this.CreateTableFromTree();
			this.DrawThePreview();
		}
		private DataTreeNode GetNextTableTreeNode(DataTreeNode node, DataTreeNode endNode)
		{
			DataTreeNode dummyNode;
		
			return(GetNextTableTreeNode(node, endNode, out dummyNode));
		}
		/// <summary>
		/// Pre-order successor: the first child, otherwise the next sibling, otherwise the next
		/// sibling of the nearest ancestor below endNode, and null once endNode's subtree is
		/// exhausted. Example: under root R with children A (holding a1) and B, a1 leads to B, and
		/// B leads to null. previousNode always receives the input node.
		/// </summary>
		private DataTreeNode GetNextTableTreeNode(DataTreeNode node, DataTreeNode endNode, out DataTreeNode previousNode)
		{
			previousNode = node;
			if(node == null) return(null);
			DataTreeNode nextNode;

			/*
			** Firstly, look for a child item.
			*/
			if((nextNode = TableTree.GetChildItem(node)) != null) return(nextNode);

			/*
			** Secondly look for a sibling item.
			*/
			if((nextNode = TableTree.GetNextSiblingItem(node)) != null) return(nextNode);

			/*
			** Otherwise move up the tree until its possible to move across and
			** look for a sibling.
			*/
			DataTreeNode parentNode = node;
			while((parentNode = TableTree.GetParentItem(parentNode)) != null)
			{
				// The endNode test comes before the sibling test, so siblings of endNode are never
				// visited.
				if(parentNode == endNode) return(null);
				if((nextNode = TableTree.GetNextSiblingItem(parentNode)) != null)
					return(nextNode);
			}
			return(null);
		}
		/// <summary>
		/// Builds a GRTLPIT set for startNode. Child bits come from a pre-order walk of its whole
		/// subtree, Parent bits from its ancestors up to but excluding the dimension root, and
		/// Current bits from startNode itself. A statistic sets the count or numeric bit from
		/// NumericStat, plus at most one of the column, row and page bits, checked in that order.
		/// </summary>
		private GRTLPIT GetRTLPItemTypes(DataTreeNode startNode)
		{
			GRTLPIT types = GRTLPIT.None;
			
			DataTreeNode node, trailNode, nextNode;
			TPTableTreeItem itemData;
			TPStatistic curStat;
			TPTREENODE parentType = TPTREENODE.Unknown;
			
			/*
			** Traverse the tree from the startNode on downwards.
			*/
			node = this.TableTree.GetChildItem(startNode);
			while(node != null)
			{
				switch(((TPTableTreeItem)this.TableTree.GetItemData(node)).Type)
				{
					case TPTREENODE.Statistic:
						itemData = (TPTableTreeItem)this.TableTree.GetItemData(node);
						curStat = (TPStatistic)itemData.Occupant;
						
						if(curStat.NumericStat)
							types |= GRTLPIT.ChildNumericStat;
						else
							types |= GRTLPIT.ChildCountStat;
						
						if(curStat.ColStat)
							types |= GRTLPIT.ChildColumnStat;
						else if(curStat.RowStat)
							types |= GRTLPIT.ChildRowStat;
						else if(curStat.PageStat)
							types |= GRTLPIT.ChildPageStat;
						break;
					case TPTREENODE.ClassVar:
						types |= GRTLPIT.ChildClassVar;
						break;
					case TPTREENODE.AnalysisVar:
						types |= GRTLPIT.ChildAnalysisVar;
						break;
					case TPTREENODE.ALL:
						types |= GRTLPIT.ChildALL;
						break;
					case TPTREENODE.Initial:
						types |= GRTLPIT.ChildInitial;
						break;
				}
				
				// Same successor rule as GetNextTableTreeNode, written inline; the climb stops
				// when the parent is startNode or null, so only startNode's subtree is visited.
				if((nextNode = this.TableTree.GetChildItem(node)) == null)
				{
					if((nextNode = this.TableTree.GetNextSiblingItem(node)) == null)
					{
						nextNode = node;
						do
						{
							trailNode = this.TableTree.GetParentItem(nextNode);
							if(trailNode == null || trailNode == startNode)
							{
								nextNode = null;
								trailNode = null;
							}
							else
								nextNode = this.TableTree.GetNextSiblingItem(trailNode);
						}
						while(trailNode != null && nextNode == null);
					}
				}
				node = nextNode;
			}
			
			/*
			** Test the parent node.
			*/
			node = this.TableTree.GetParentItem(startNode);
			if(node != null) parentType = ((TPTableTreeItem)this.TableTree.GetItemData(node)).Type;
			// The climb stops at the first root-typed ancestor, so root nodes never contribute
			// Parent bits.
			while(node != null && (parentType != TPTREENODE.RootColumn &&
				parentType != TPTREENODE.RootRow &&
				parentType != TPTREENODE.RootPage))
			{
				switch(((TPTableTreeItem)this.TableTree.GetItemData(node)).Type)
				{
					case TPTREENODE.Statistic:
						itemData = (TPTableTreeItem)this.TableTree.GetItemData(node);
						curStat = (TPStatistic)itemData.Occupant;
						
						if(curStat.NumericStat)
							types |= GRTLPIT.ParentNumericStat;
						else
							types |= GRTLPIT.ParentCountStat;
						
						if(curStat.ColStat)
							types |= GRTLPIT.ParentColumnStat;
						else if(curStat.RowStat)
							types |= GRTLPIT.ParentRowStat;
						else if(curStat.PageStat)
							types |= GRTLPIT.ParentPageStat;
						break;
					case TPTREENODE.ClassVar:
						types |= GRTLPIT.ParentClassVar;
						break;
					case TPTREENODE.AnalysisVar:
						types |= GRTLPIT.ParentAnalysisVar;
						break;
					case TPTREENODE.ALL:
						types |= GRTLPIT.ParentALL;
						break;
					case TPTREENODE.Initial:
						types |= GRTLPIT.ParentInitial;
						break;
				}
				node = this.TableTree.GetParentItem(node);
				if(node != null) parentType = ((TPTableTreeItem)this.TableTree.GetItemData(node)).Type;
			}
			
			/*
			** Test the currently selected node.
			*/
			switch(((TPTableTreeItem)this.TableTree.GetItemData(startNode)).Type)
			{
				case TPTREENODE.Statistic:
					itemData = (TPTableTreeItem)this.TableTree.GetItemData(startNode);
					curStat = (TPStatistic)itemData.Occupant;
						
					if(curStat.NumericStat)
						types |= GRTLPIT.CurrentNumericStat;
					else
						types |= GRTLPIT.CurrentCountStat;
						
					if(curStat.ColStat)
						types |= GRTLPIT.CurrentColumnStat;
					else if(curStat.RowStat)
						types |= GRTLPIT.CurrentRowStat;
					else if(curStat.PageStat)
						types |= GRTLPIT.CurrentPageStat;
					break;
				case TPTREENODE.ClassVar:
					types |= GRTLPIT.CurrentClassVar;
					break;
				case TPTREENODE.AnalysisVar:
					types |= GRTLPIT.CurrentAnalysisVar;
					break;
				case TPTREENODE.ALL:
					types |= GRTLPIT.CurrentALL;
					break;
				case TPTREENODE.Initial:
					types |= GRTLPIT.CurrentInitial;
					break;
			}
			
			return(types);
		}
		/// <summary>
		/// Accepts only the three root nodes and throws for any other node. It needs the parent
		/// control for the Graphics used to measure text, which is disposed once the recursive pass
		/// is done.
		/// </summary>
		private void RecalcTreeDepthAndWidthInfo(DataTreeNode parentNode)
		{
			if(this._ParentControl == null) return;
			if(parentNode != this.RootColumn && parentNode != this.RootRow && parentNode != this.RootPage)
				throw(new ArgumentException("Expected parentNode to refer to RootColumn, RootRow or RootPage."));
				
			Graphics g = _ParentControl.CreateGraphics();
			RecalcTreeDepthAndWidthInfo_DescendNode(g, parentNode);
			g.Dispose();
		}
		/// <summary>
		/// Post-order pass over one node. Children with children are computed first; leaves are
		/// reset and given a span of 2 for a class variable and 0 otherwise. The parent then
		/// gathers each child's text width, its span in grid cells (ChildWidth) and its depth in
		/// heading levels (MaxChildDepth). Example: for A*N with A a class variable, N spans 1, A's
		/// span doubles to 2 and its depth is 1, so the root spans 2 and has depth 3.
		/// </summary>
		private void RecalcTreeDepthAndWidthInfo_DescendNode(Graphics g, DataTreeNode parentNode)
		{
			if(this._ParentControl == null) return;
			DataTreeNode childNode;
			TPTableTreeItem childTableItem, parentTableItem;
			int curTextWidth, curTextDepth;
			TPStatistic statistic;
			TPVariable variable;
			Size textSize;
			StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap);
			
			parentTableItem = (TPTableTreeItem)TableTree.GetItemData(parentNode);
			childNode = TableTree.GetChildItem(parentNode);
			
			parentTableItem.ChildWidth = 0;
			parentTableItem.MaxChildDepth = 0;
			parentTableItem.MaxChildTextWidth = 0;
			parentTableItem.TotalChildrenTextWidth = 0;
			while(childNode != null)
			{
				childTableItem = (TPTableTreeItem)TableTree.GetItemData(childNode);
				if(TableTree.ItemHasChildren(childNode))
				{
					RecalcTreeDepthAndWidthInfo_DescendNode(g, childNode);
				}
				else
				{
					childTableItem.MaxChildTextWidth = 0;
					childTableItem.TotalChildrenTextWidth = 0;
					childTableItem.MaxChildDepth = 0;
					if(childTableItem.Type == TPTREENODE.ClassVar)
						childTableItem.ChildWidth = 2;
					else
						childTableItem.ChildWidth = 0;
				}
				
				/*
				** Calculate the width of the text shown in the child cell.
				*/
				switch(childTableItem.Type)
				{
					case TPTREENODE.ClassVar:
					case TPTREENODE.AnalysisVar:
					case TPTREENODE.ALL:
						variable = (TPVariable)childTableItem.Occupant;
						string textToMeasure;
						if(this.ShowVariableLabels && variable.Label.Length > 0)
							textToMeasure = variable.Label;
						else
							textToMeasure = variable.Name;
						textSize = g.MeasureString(textToMeasure, this._ParentControl.Font, Int32.MaxValue, stringFormat).ToSize();
						// The text box adds 4 pixels before and 2 + 2 after the measured size, and
						// TextWidth adds 5 more, so 50 pixels of text give a TextWidth of 63.
						textSize.Width = 4 + textSize.Width + 2 + 2;
						textSize.Height = 4 + textSize.Height + 2 + 2;
						break;
					case TPTREENODE.Statistic:
						statistic = (TPStatistic)childTableItem.Occupant;
						textSize = g.MeasureString(statistic.Value, this._ParentControl.Font, Int32.MaxValue, stringFormat).ToSize();
						textSize.Width = 4 + textSize.Width + 2 + 2;
						textSize.Height = 4 + textSize.Height + 2 + 2;
						break;
					// An Initial placeholder has no text of its own and is sized to the minimum
					// cell width.
					case TPTREENODE.Initial:
						textSize = new Size(MinimumCellWidth, 0);
						break;
					default:
						// Root types never appear as children, so any other type here means the
						// tree was built wrongly.
						throw(new Exception("Unexpected data tree node type encountered."));
				}
				childTableItem.TextWidth = textSize.Width + 5;

				/*
				** Calculate the highest text width amongst the children.
				*/
				if((childTableItem.TextWidth >= childTableItem.TotalChildrenTextWidth))
					curTextWidth = childTableItem.TextWidth;
				else
					curTextWidth = childTableItem.TotalChildrenTextWidth;
				if(curTextWidth > parentTableItem.MaxChildTextWidth)
					parentTableItem.MaxChildTextWidth = curTextWidth;
					
				/*
				** Calculate the total cell width of the children to ensure there is enough space allocated to any
				** longer text at the parent level.
				*/
				if(childTableItem.Type == TPTREENODE.ClassVar)
					curTextWidth *= 2;
				parentTableItem.TotalChildrenTextWidth += curTextWidth;

				if(childTableItem.ChildWidth == 0)
				{
					// A leaf with no span of its own counts as 2 when its parent is a class
					// variable and the leaf is not ALL, an analysis variable or a statistic, or
					// when it is a class variable directly under a root; any other such leaf
					// counts as 1.
					if((parentTableItem.Type == TPTREENODE.ClassVar &&
						childTableItem.Type != TPTREENODE.ALL &&
						childTableItem.Type != TPTREENODE.AnalysisVar &&
						childTableItem.Type != TPTREENODE.Statistic) ||
						(childTableItem.Type == TPTREENODE.ClassVar &&
						(
						parentTableItem.Type == TPTREENODE.RootColumn ||
						parentTableItem.Type == TPTREENODE.RootRow ||
						parentTableItem.Type == TPTREENODE.RootPage)))
					{
						parentTableItem.ChildWidth += 2;
					}
					else
						parentTableItem.ChildWidth += 1;
				}
				else
					parentTableItem.ChildWidth += childTableItem.ChildWidth;

				/*
				** The max table depth should be one greater than the child depth.
				** A classvar consumes an additional depth for the statistics heading.
				*/
				curTextDepth = childTableItem.MaxChildDepth + 1;
				// Example: a class variable leaf gives a depth of 0 + 1 + 1 = 2, one level for its
				// name and one for its class values.
				if(childTableItem.Type == TPTREENODE.ClassVar) curTextDepth += 1;
				if(curTextDepth > parentTableItem.MaxChildDepth)
					parentTableItem.MaxChildDepth = curTextDepth;
				
				childNode = TableTree.GetNextSiblingItem(childNode);
			}
			// A class variable with children repeats its subtree under each of its two halves, so
			// its span doubles; CreateColumnFromTreeItem and CreateRowFromTreeItem then copy the
			// first half into the second.
			if(parentTableItem.Type == TPTREENODE.ClassVar && parentTableItem.MaxChildDepth >= 1)
				parentTableItem.ChildWidth *= 2;
			return;
		}
		/// <summary>
		/// Sizes the grid from the root metrics. The column dimension gives ChildWidth columns and
		/// MaxChildDepth heading rows; the row dimension gives MaxChildDepth heading columns and
		/// ChildWidth rows; one border row and one border column are added. Example: columns A*N (2
		/// wide, 3 deep) and rows X (1 wide, 1 deep) give 5 rows and 4 columns.
		/// </summary>
		private void CreateTableFromTree()
		{
			Size WorkAreaSizeCol, WorkAreaSizeRow;
			TPTableTreeItem rootTableTreeItem;
			
			if(this._ParentControl == null) return;

			rootTableTreeItem = (TPTableTreeItem)TableTree.GetItemData(RootColumn);
			WorkAreaSizeCol = new Size(rootTableTreeItem.ChildWidth, rootTableTreeItem.MaxChildDepth);
			// An empty column dimension still yields one body column and no heading rows; an empty
			// row dimension likewise yields one body row and no heading columns.
			if(WorkAreaSizeCol.Width == 0)
			{
				WorkAreaSizeCol.Width = 1;
				WorkAreaSizeCol.Height = 0;
			}
			
			rootTableTreeItem = (TPTableTreeItem)TableTree.GetItemData(RootRow);
			WorkAreaSizeRow = new Size(rootTableTreeItem.MaxChildDepth, rootTableTreeItem.ChildWidth);
			if(WorkAreaSizeRow.Height == 0)
			{
				WorkAreaSizeRow.Width = 0;
				WorkAreaSizeRow.Height = 1;
			}

			/*
			** Clean up the table
			*/
			for(int row = this.TableCells.Count - 1; row >= 0; row--)
			{
				ArrayList rowArray;
				
				rowArray = (ArrayList)this.TableCells[row];
				for(int column = rowArray.Count - 1; column >= 0; column--)
				{
					rowArray.RemoveAt(column);
				}
				this.TableCells.RemoveAt(row);
			}
			for(int column = this.TableColumnWidths.Count - 1; column >= 0; column--)
				this.TableColumnWidths.RemoveAt(column);
			
			/*
			** Set the sizes of the various arrays.
			*/
			this.TableCells.Capacity = WorkAreaSizeCol.Height + WorkAreaSizeRow.Height + 1;
			// Every cell starts with no borders, and the loop then sets the default frame. Cells
			// in the top-left box area get no borders. Cells on the line between the row headings
			// and the body, the outer edges and the body's inner lines get Normal borders, and
			// body cells inside the table get Ghost borders.
			for(int i = 0; i < (WorkAreaSizeCol.Height + WorkAreaSizeRow.Height + 1); i++)
			{
				ArrayList rowArray = new ArrayList(WorkAreaSizeCol.Width + WorkAreaSizeRow.Width + 1);
				for(int j = 0; j < (WorkAreaSizeCol.Width + WorkAreaSizeRow.Width + 1); j++)
				{
					TPTableCell tableCell = new TPTableCell();
					if(j < WorkAreaSizeRow.Width && i < WorkAreaSizeCol.Height) {}
					else if(i == (WorkAreaSizeCol.Height + WorkAreaSizeRow.Height)) {}
					else
					{
					// Left borders are Normal on the column where the body starts, on column 0
					// below the headings and on the border column within the heading rows; other
					// body cells get Ghost.
					if(j == WorkAreaSizeRow.Width || (j == 0 && i >=WorkAreaSizeCol.Height) || (j == (WorkAreaSizeCol.Width + WorkAreaSizeRow.Width) && i <WorkAreaSizeCol.Height)) tableCell.LeftBorder = TPCELLBORDER.Normal;
					else if(j > WorkAreaSizeRow.Width && i >=WorkAreaSizeCol.Height) tableCell.LeftBorder = TPCELLBORDER.Ghost;
					}
					if(j == (WorkAreaSizeCol.Width + WorkAreaSizeRow.Width)) {}
					else
					{
					// Top borders mirror the left-border rule: Normal on the first body row, on
					// row 0 right of the row headings and on the border row under the row
					// headings; other body cells get Ghost.
					if(i == WorkAreaSizeCol.Height || (i == 0 && j >=WorkAreaSizeRow.Width) || (i == (WorkAreaSizeRow.Height + WorkAreaSizeCol.Height) && j <WorkAreaSizeRow.Width)) tableCell.TopBorder = TPCELLBORDER.Normal;
					else if(i > WorkAreaSizeCol.Height && j >=WorkAreaSizeRow.Width) tableCell.TopBorder = TPCELLBORDER.Ghost;
					}
					rowArray.Add(tableCell);
				}
				this.TableCells.Add(rowArray);
			}
			// Resizes the width list to one entry per grid column, all zero, so the width passes
			// below can assign any index.
			this.TableColumnWidths.Capacity = WorkAreaSizeCol.Width + WorkAreaSizeRow.Width + 1;

			DataTreeNode childNode;
			int nextColumn;

			childNode = TableTree.GetChildItem(RootColumn);
			// Column headings start at row 0, just right of the row-heading columns; row headings
			// start at column 0, just below the column-heading rows.
			nextColumn = WorkAreaSizeRow.Width;
			while(childNode != null)
			{
				this.CreateColumnFromTreeItem(RootColumn, childNode, ref nextColumn, 0);
				childNode = TableTree.GetNextSiblingItem(childNode);
			}

			childNode = TableTree.GetChildItem(RootRow);
			int nextRow = WorkAreaSizeCol.Height;
			while(childNode != null)
			{
				this.CreateRowFromTreeItem(RootRow, childNode, 0, ref nextRow);
				childNode = TableTree.GetNextSiblingItem(childNode);
			}
			
			// Row-heading columns are sized first, then the columns under the column dimension,
			// starting from the same column the column headings began at.
			this.CalcRowColumnWidths();
			nextColumn = WorkAreaSizeRow.Width;
			this.CalcColumnsColumnWidth(RootColumn, ref nextColumn);
			
			return;
		}					
		/// <summary>
		/// Marks one node's heading region in the column area: depthOfThisNode rows from startRow
		/// across ChildWidth columns (at least 1), with the node recorded on its top-left cell. A
		/// class variable adds a row of ClassValue cells split by a Ghost line at the midpoint; its
		/// children fill the left half below and that half is then copied to the right. startColumn
		/// advances by the node's width, ready for the next sibling.
		/// </summary>
		private void CreateColumnFromTreeItem(DataTreeNode parentNode, DataTreeNode currentNode, ref int startColumn, int startRow)
		{
			/*
			** Use recursion to descend the tree creating the table as we go.
			*/
			int width, column, row, depthOfThisNode;
			TPTableTreeItem parentItem, currentItem;
			ArrayList workArray;
			TPTableCell tableCell;
			
			parentItem = (TPTableTreeItem)TableTree.GetItemData(parentNode);
			currentItem = (TPTableTreeItem)TableTree.GetItemData(currentNode);

			// Rows this node occupies are the levels its parent reserves minus those its own
			// subtree needs, less one for a class variable's value row. Example: parent depth 3
			// and a class variable of depth 1 give 1 row; a leaf of depth 0 beside deeper siblings
			// stretches all 3 rows down to the body.
			depthOfThisNode = parentItem.MaxChildDepth - currentItem.MaxChildDepth;
			if(currentItem.Type == TPTREENODE.ClassVar)
				depthOfThisNode -= 1;
			
			width = currentItem.ChildWidth;
			if(width == 0) width = 1;
	
			row = startRow;
			for(; row < startRow + depthOfThisNode; row++)
			{
				workArray = (ArrayList)this.TableCells[row];
				for(column = startColumn; column < startColumn + width; column++)
				{
					tableCell = (TPTableCell)workArray[column];
					if(column < startColumn + width && row < startRow + depthOfThisNode)
					{
						tableCell.CellType = (TPCELLTYPE)currentItem.Type;
					}
					if(column == startColumn || column == startColumn + width)
					{
						tableCell.LeftBorder = TPCELLBORDER.Normal;
					}
					if(row == startRow || row == startRow + depthOfThisNode)
					{
						tableCell.TopBorder = TPCELLBORDER.Normal;
					}
					if(row == startRow && column == startColumn)
					{
						tableCell.TreeItem = currentItem;
						tableCell.TreeNode = currentNode;
					}
				}
			}
			if(currentItem.Type == TPTREENODE.ClassVar)
			{
				workArray = (ArrayList)this.TableCells[row];
				for(column = startColumn; column < startColumn + width; column++)
				{
					tableCell = (TPTableCell)workArray[column];
					if(column == startColumn || column == startColumn + width)
					{
						tableCell.LeftBorder = TPCELLBORDER.Normal;
					}
					tableCell.TopBorder = TPCELLBORDER.Normal;
					tableCell.CellType = TPCELLTYPE.ClassValue;
					// The Ghost line at the midpoint splits the class-value row into two halves;
					// with a width of 4, the cell at startColumn + 2 gets it.
					if(column == startColumn + (width/2)) tableCell.LeftBorder = TPCELLBORDER.Ghost;
				}
				row += 1;
			}
			
			column = startColumn;
			DataTreeNode childNode = TableTree.GetChildItem(currentNode);
			while(childNode != null)
			{
				CreateColumnFromTreeItem(currentNode, childNode, ref column, row);
				childNode = TableTree.GetNextSiblingItem(childNode);
			}
			
			if(currentItem.Type == TPTREENODE.ClassVar && currentItem.MaxChildDepth > 0)
			{
				// Copies the first half's child layout (width/2 columns by MaxChildDepth rows)
				// into the second half that the doubled span reserved.
				CopyTableCells(startColumn, row, width / 2, currentItem.MaxChildDepth, startColumn + (width/2), row);
			}
			/*
			** Increment for the next pass at this node depth.
			*/
			startColumn = startColumn + width;
		}
		
		/// <summary>
		/// Same layout as CreateColumnFromTreeItem with rows and columns swapped: the node spans
		/// depth columns and ChildWidth rows, a class variable adds a column of ClassValue cells
		/// split at the middle row, children fill the top half, and that half is copied to the
		/// bottom. startRow advances by the node's width.
		/// </summary>
		private void CreateRowFromTreeItem(DataTreeNode parentNode, DataTreeNode currentNode, int startColumn, ref int startRow)
		{
			/*
			** Use recursion to descend the tree creating the table as we go.
			*/
			int width, column = 0, row, depth;
			TPTableTreeItem parentItem, currentItem;
			ArrayList workArray;
			TPTableCell tableCell;
			
			parentItem = (TPTableTreeItem)TableTree.GetItemData(parentNode);
			currentItem = (TPTableTreeItem)TableTree.GetItemData(currentNode);

			depth = parentItem.MaxChildDepth - currentItem.MaxChildDepth;
			if(currentItem.Type == TPTREENODE.ClassVar)
				depth -= 1;
			
			width = currentItem.ChildWidth;
			if(width == 0) width = 1;
			
			row = startRow;
			for(; row < startRow + width; row++)
			{
				workArray = (ArrayList)this.TableCells[row];
				for(column = startColumn; column < startColumn + depth; column++)
				{
					tableCell = (TPTableCell)workArray[column];
					tableCell.CellType = (TPCELLTYPE)currentItem.Type;
					if(column == startColumn || column == startColumn + depth)
					{
						tableCell.LeftBorder = TPCELLBORDER.Normal;
					}
					if(row == startRow || row == startRow + width)
					{
						tableCell.TopBorder = TPCELLBORDER.Normal;
					}
					if(row == startRow && column == startColumn)
					{
						tableCell.TreeItem = currentItem;
						tableCell.TreeNode = currentNode;
					}
				}
			}

			if(currentItem.Type == TPTREENODE.ClassVar)
			{
				row = startRow;
				for(; row < startRow + width; row++)
				{
					workArray = (ArrayList)this.TableCells[row];
					// column still holds startColumn + depth from the loop above, which is the
					// column just past the name cells.
					tableCell = (TPTableCell)workArray[column];
					if(row == startRow || row == startRow + width)
					{
						tableCell.TopBorder = TPCELLBORDER.Normal;
					}
					tableCell.LeftBorder = TPCELLBORDER.Normal;
					tableCell.CellType = TPCELLTYPE.ClassValue;
					if(row == startRow + (width/2)) tableCell.TopBorder = TPCELLBORDER.Ghost;
				}
				column += 1;
			}
			
			/*
			** Transpose rows, columns (with respect to CreateColumnFromTreeItem)
			*/
			row = startRow;
			DataTreeNode childNode = TableTree.GetChildItem(currentNode);
			while(childNode != null)
			{
				CreateRowFromTreeItem(currentNode, childNode, column, ref row);
				childNode = TableTree.GetNextSiblingItem(childNode);
			}
			if(currentItem.Type == TPTREENODE.ClassVar && currentItem.MaxChildDepth > 0)
			{
				CopyTableCells(column, startRow, currentItem.MaxChildDepth, width / 2, column, startRow + (width/2));
			}
			/*
			** Increment for the next pass at this node depth.
			*/
			startRow = startRow + width;
		}
		
		/// <summary>
		/// Copies a width-by-depth block of cells with TPTableCell.Copy. In both callers the source
		/// and target blocks sit side by side without overlapping, so the copy order does not
		/// matter.
		/// </summary>
		private void CopyTableCells(int sourceColumn, int sourceRow, int width, int depth, int targetColumn, int targetRow)
		{
			for(int y = 0; y < depth; y++)
			{
				int x;
				ArrayList sourceRowArray = (ArrayList)this.TableCells[sourceRow + y];
				ArrayList targetRowArray = (ArrayList)this.TableCells[targetRow + y];
				for(x = 0; x < width; x++)
				{
					TPTableCell sourceCell = (TPTableCell)sourceRowArray[sourceColumn + x];
					TPTableCell targetCell = (TPTableCell)targetRowArray[targetColumn + x];
					targetCell.Copy(sourceCell);
				}
			}
		}
		
		/// <summary>
		/// Recursively assigns pixel widths to the columns under parentNode, starting at
		/// nextColumn, and returns their total. Simple leaves are first marked -1 and then share
		/// the widest leaf TextWidth at this level, at least MinimumCellWidth. A branch gets its
		/// children's widths, or MinimumCellWidth for a childless class variable, and is stretched
		/// when that is narrower than its own text.
		/// </summary>
		private int CalcColumnsColumnWidth(DataTreeNode parentNode, ref int nextColumn)
		{
			/*
			** Use recursion to descend the tree distributing the table widths as we ascend.
			*/
			int width, minimumWidth;
			int branchWidth, gap, fixedGap, originalBranchWidth, endColumn;
			double ratio;
			DataTreeNode childNode;
			TPTableTreeItem childItem;
			
			width = 0;
			minimumWidth = 0;
			branchWidth = nextColumn;
			childNode = TableTree.GetChildItem(parentNode);
			while(childNode != null)
			{
				childItem = (TPTableTreeItem)TableTree.GetItemData(childNode);
				if(TableTree.ItemHasChildren(childNode) || childItem.Type == TPTREENODE.ClassVar)
				{
					originalBranchWidth = nextColumn;
					if(TableTree.ItemHasChildren(childNode))
						gap = this.CalcColumnsColumnWidth(childNode, ref nextColumn);
					else
					{
						TableColumnWidths[nextColumn] = this.MinimumCellWidth;
						nextColumn += 1;
						gap = this.MinimumCellWidth;
					}

					/*
					** ClassVars always consume double the width.
					*/
					if(childItem.Type == TPTREENODE.ClassVar)
					{
						endColumn = nextColumn;
						for(int column = originalBranchWidth; column < endColumn; column++)
						{
							// Repeats each width of the first half in the columns that follow,
							// matching the right half that CopyTableCells filled.
							TableColumnWidths[nextColumn] = TableColumnWidths[column];
							nextColumn += 1;
						}
						gap *= 2;
					}

					// The branch is narrower than its heading, so its widths are scaled to
					// TextWidth in proportion, and the last column takes whatever rounding left
					// over. Example: widths 40 and 40 with TextWidth 120 become 60 and 60.
					if(gap < childItem.TextWidth)
					{
						fixedGap = childItem.TextWidth;
						for(int column = originalBranchWidth; column < nextColumn; column++)
						{
							if(column != nextColumn - 1)
							{
								ratio = (double)TableColumnWidths[column]/(double)gap;
								gap -= TableColumnWidths[column];
								TableColumnWidths[column] = (int)((double)fixedGap * ratio);
								fixedGap -= TableColumnWidths[column];
							}
							else
								TableColumnWidths[column] = fixedGap;
						}
					}
				}
				else
				{
					TableColumnWidths[nextColumn] = -1;
					nextColumn += 1;
					if(childItem.TextWidth > minimumWidth) minimumWidth = childItem.TextWidth;
				}
				childNode = TableTree.GetNextSiblingItem(childNode);
			}
			// Only columns still marked -1, the simple leaves of this level, receive the shared
			// width; branch columns already hold their own widths.
			if(minimumWidth < this.MinimumCellWidth) minimumWidth = this.MinimumCellWidth;
			for(int column = branchWidth; column < nextColumn; column++)
			{
				if(this.TableColumnWidths[column] == -1) this.TableColumnWidths[column] = minimumWidth;
				width += TableColumnWidths[column];
			}
			// The total includes the columns of nested branches, so a caller can compare it
			// against its own heading width.
			return(width);
		}
		/// <summary>
		/// Each row-heading column gets the largest TextWidth among tree items recorded in that
		/// column across the body rows, at least MinimumCellWidth. If the total is under
		/// MinimumBoxAreaWidth, the shortfall is spread evenly with integer division, so 25 pixels
		/// over 2 columns adds 12 to each. With no row dimension, column 0 gets the box-area
		/// minimum before the column pass runs.
		/// </summary>
		private void CalcRowColumnWidths()
		{
			int columnHeadingHeight, rowHeadingWidth, columnOffset;
			int columnWidth;
			int row, column;
			
			rowHeadingWidth = ((TPTableTreeItem)TableTree.GetItemData(RootRow)).MaxChildDepth;
			columnHeadingHeight = ((TPTableTreeItem)TableTree.GetItemData(RootColumn)).MaxChildDepth;
			columnOffset = columnHeadingHeight + ((TPTableTreeItem)TableTree.GetItemData(RootRow)).ChildWidth;
			
			if(this.TableTree.GetChildItem(RootRow) != null)
			{
				int totalWidth = 0;
				for(column = 0; column < rowHeadingWidth; column++)
				{
					columnWidth = this.MinimumCellWidth;
					for(row = columnHeadingHeight; row < columnOffset; row++)
					{
						ArrayList rowArray;
						TPTableCell tableCell;
						rowArray = (ArrayList)TableCells[row];
						tableCell = (TPTableCell)rowArray[column];
						if(tableCell.TreeItem != null && tableCell.TreeItem.TextWidth > columnWidth)
							columnWidth = tableCell.TreeItem.TextWidth;
					}
					this.TableColumnWidths[column] = columnWidth;
					totalWidth += columnWidth;
				}
				if(totalWidth < this.MinimumBoxAreaWidth)
				{
					int extend = (this.MinimumBoxAreaWidth - totalWidth) / rowHeadingWidth;
					for(column = 0; column < rowHeadingWidth; column++)
						this.TableColumnWidths[column] += extend;
				}
			}
			else
			{
				column = 0;
				this.TableColumnWidths[column] = this.MinimumBoxAreaWidth;
				column += 1;
			}
		}

		/// <summary>
		/// Returns the index of the first character of source not found in chars, or -1 when every
		/// character is allowed or source is empty. Example: "Mean)" checked against name
		/// characters returns 4.
		/// </summary>
		private int IndexOfFirstNotIn(string source, char[] chars)
		{
			/*
			** Go through each character in source and look for a character to check
			** against the group of chars supplied. If all values are present in chars[],
			** return -1, otherwise return the characters position within source.
			*/
			for(int index = 0; index < source.Length; index ++)
			{
				char testThis = source[index];
				int testIndex = 0;
				for(; testIndex < chars.GetLength(0) && testThis != chars[testIndex]; testIndex ++);
				if(testIndex >= chars.GetLength(0)) return(index);
			}
			return(-1);
		}

		/// <summary>
		/// Advances buffer past the extracted text; on failure nextChar is 0, so buffer is left
		/// unchanged.
		/// </summary>
		private string ExtractTableStatistic(ref string buffer)
		{
			int nextChar;
			string extractedStatistic;

			extractedStatistic = ExtractTableStatistic(buffer, out nextChar);
			buffer = buffer.Substring(nextChar); 
			return(extractedStatistic);
		}
		/// <summary>
		/// Reads a quoted or bare name after leading whitespace and accepts it only if it is ALL or
		/// a known statistic, in any case. nextChar counts from the start of the untrimmed buffer,
		/// so leading spaces are included: "  Mean*X" gives "Mean" and a nextChar of 6.
		/// </summary>
		private string ExtractTableStatistic(string buffer, out int nextChar)
		{
			int index;
			nextChar = 0;
			string buf = buffer.TrimStart(null);
			if(buf.Length == 0) return(String.Empty);
			string result;

			char initialChar = buf[0];
			if(initialChar == '"' || initialChar == '\'')
			{
				buf = buf.Substring(1);
				result = String.Empty;
				index = buf.IndexOf(initialChar);
				if(index == -1) return(String.Empty);
				result = buf.Substring(0, index);
				buf = buf.Substring(index + 1);
				result.Trim();
				if(result.Length == 0) return(String.Empty);
			}
			else
			{
				index = this.IndexOfFirstNotIn(buf, SASNAMECHARACTERS);
				result = (index == -1 ? buf : buf.Substring(0, index)).Trim();
				if(result.Length == 0) return(String.Empty);
				buf = buf.Substring(result.Length);
			}
			if(String.Compare(result, "ALL", true) != 0 && !this.Statistics.ContainsKey(result)) return(String.Empty);
			nextChar = buffer.Length - buf.Length;
			return(result);
		}
		
		private TABLETOKEN PeekAtNextTableStatementToken(ref string dimension)
		{
			int peekAhead;
			return(this.PeekAtNextTableStatementToken(ref dimension, out peekAhead));
		}
		private TABLETOKEN PeekAtNextTableStatementToken(ref string dimension, out int nextPos)
		{
			int index;
			
			string buffer = dimension;
			buffer = buffer.TrimStart(null);
			
			while(buffer.Length >= 2 && buffer.Substring(0, 2) == "/*")
			{
				buffer = buffer.Substring(2);
				index = buffer.IndexOf("*/");
				// An unterminated comment swallows the rest of the text, which then reads as
				// EndOfStatement.
				if(index == -1) {buffer = string.Empty; break;}
				buffer = buffer.Substring(index + 2).TrimStart(null);
			}
			
			dimension = buffer;
			if(dimension.Length == 0)
			{
				nextPos = 0;
				return(TABLETOKEN.EndOfStatement);
			}
			
			string token;
			switch(dimension[0])
			{
				case '(':
					nextPos = 1;
					return(TABLETOKEN.LeftParen);
				case ')':
					nextPos = 1;
					return(TABLETOKEN.RightParen);
				case '{':
					nextPos = 1;
					return(TABLETOKEN.LeftBrace);
				case '}':
					nextPos = 1;
					return(TABLETOKEN.RightBrace);
				case '=':
					nextPos = 1;
					return(TABLETOKEN.EqualSign);
				// After '*', FORMAT or F followed by '=' and a format name yields Format, with
				// nextPos at the name; '{' yields CrossAttrib with nextPos past the brace;
				// anything else is a plain Asterisk of length 1. Example: "* f=8.2" gives Format
				// with nextPos 4, leaving "8.2".
				case '*':
					token = dimension.Substring(1).TrimStart(null);
					index = 0;
					if(token.Length >= 6 && String.Compare(token.Substring(0, 6), "FORMAT", true) == 0)
					{
						index = 6;
					}
					else if(token.Length >= 1 && String.Compare(token.Substring(0, 1), "F", true) == 0)
					{
						index = 1;
					}
					if(index > 0)
					{
						token = token.Substring(index).TrimStart(null);
						// A "*F" at the end crosses with a variable F; a "*F=" at the end names no format.
						if(token.Length > 0 && token[0] == '=')
						{
							token = token.Substring(1).TrimStart(null);
							if(token.Length == 0)
							{
								nextPos = 0;
								return(TABLETOKEN.Unknown);
							}
							if(token[0] != '"' && token[0] != '\'' && token[0] != '{')
							{
								nextPos = dimension.Length - token.Length;
								return(TABLETOKEN.Format);
							}
						}
					}
					else if(token.Length == 0)
					{
						nextPos = 0;
						return(TABLETOKEN.Unknown);
					}
					else if(token[0] == '{')
					{
						token = token.Substring(1).TrimStart(null);
						nextPos = dimension.Length - token.Length;
						return(TABLETOKEN.CrossAttrib);
					}
					nextPos = 1;
					return(TABLETOKEN.Asterisk);
				// A quoted token is tried as a variable and then as a statistic or ALL; an
				// unquoted one goes only to the variable reader, so bare statistic names and ALL
				// come back as Identifier and ParseTableStatementDimension resolves them.
				default:
					if(dimension[0] == '\'')
					{
						/*
						** Look for either a variable quoted to keep it's format specifier
						** within the string or look for a quoted statistic.
						*/
						token = GARRETRA.Shared.UtilityFunctions.GetGARRETRAVariable(dimension, out nextPos);
						if(token.Length > 0) return(TABLETOKEN.Identifier);
						token = this.ExtractTableStatistic(dimension, out nextPos);
						if(token.Length > 0) return(String.Compare(token, "ALL", true) == 0 ? TABLETOKEN.ALL : TABLETOKEN.Statistic);
					}
					else
					{
						token = GARRETRA.Shared.UtilityFunctions.GetGARRETRAVariable(dimension, out nextPos);
						if(token.Length > 0) return(TABLETOKEN.Identifier);
					}
					return(TABLETOKEN.Unknown);
			}
		}
		/// <summary>
		/// Consumes the token that the peek found: token takes the first nextPos characters and
		/// dimension the trimmed rest. A quoted identifier is unquoted by GetGARRETRAVariable; any
		/// other quoted token loses its outer quotes and has doubled quotes collapsed, so 'it''s'
		/// becomes it's. For Unknown nothing is consumed and token is empty.
		/// </summary>
		private TABLETOKEN ExtractNextTableStatementToken(ref string dimension, out string token)
		{
			TABLETOKEN result;
			int index;
			
			result = this.PeekAtNextTableStatementToken(ref dimension, out index);
			if(result != TABLETOKEN.Unknown)
			{
				token = dimension.Substring(0, index).TrimStart(null);
				dimension = dimension.Substring(index).TrimStart(null);
				if(token[0] == '\'' || token[0] == '"')
				{
					if(result == TABLETOKEN.Identifier)
					{
						token = GARRETRA.Shared.UtilityFunctions.GetGARRETRAVariable(ref token);
					}
					else
					{
						token = token.Substring(1, token.Length - 2).Replace(token[0] + token[0].ToString(), token[0].ToString());
					}
				}
			}
			else
				token = String.Empty;
			return(result);
		}
		
		/// <summary>
		/// Scans from the end for the last comma outside quotes, returns the text after it, and
		/// leaves the text before it, plus a space, in tableStmt. With no comma the whole statement
		/// is returned and tableStmt becomes empty. So "A, B*C, D" yields D, then B*C, then A. A
		/// mismatched quote returns an empty string and leaves tableStmt unchanged.
		/// </summary>
		private string ExtractDimensionFromTableStatement(ref string tableStmt)
		{
			int tableStmtDim = tableStmt.Length - 1;
			while(tableStmtDim > -1)
			{
				while(tableStmtDim > -1 && (tableStmt[tableStmtDim] != '"' && tableStmt[tableStmtDim] != '\'' && tableStmt[tableStmtDim] != ',')) {tableStmtDim -= 1;}
				if(tableStmtDim > -1 && tableStmt[tableStmtDim] != ',')
				{
					char quote = tableStmt[tableStmtDim];
					for(tableStmtDim -= 1; tableStmtDim > -1 && tableStmt[tableStmtDim] != quote; tableStmtDim -= 1);
					// A quote directly before the opening one means a doubled quote inside the
					// string, so the pair is skipped and the scan goes on to the real opening
					// quote.
					while(tableStmtDim > 0 && tableStmt[tableStmtDim - 1] == quote)
					{
						for(tableStmtDim -= 2; tableStmtDim > -1 && tableStmt[tableStmtDim] != quote; tableStmtDim -=1);
					}
					if(tableStmtDim == -1)
					{
						/*
						** Indicates a mis-matched quote in the table statement.
						*/
						return(String.Empty);
					}
					else
						tableStmtDim -= 1;
				}
				if(tableStmtDim > -1 && tableStmt[tableStmtDim] == ',') break;
			}
			string dim = tableStmt.Substring(tableStmtDim + 1).TrimStart(null);
			if(tableStmtDim == -1)
			{
				tableStmt = String.Empty;
			}
			else 
			{
				tableStmt = tableStmt.Substring(0, tableStmtDim).TrimStart(null) + " ";
			}
			return(dim);
		}
		/// <summary>
		/// Same backward scan as ExtractDimensionFromTableStatement, but for the last '/' outside
		/// quotes; it returns the option text after the slash. With no slash it returns an empty
		/// string and leaves tableStmt alone.
		/// </summary>
		private string ExtractOptionsFromTableStatement(ref string tableStmt)
		{
			int tableStmtStart = tableStmt.Length - 1;
			while(tableStmtStart > -1)
			{
				while(tableStmtStart > -1 && (tableStmt[tableStmtStart] != '"' && tableStmt[tableStmtStart] != '\'' && tableStmt[tableStmtStart] != '/')) {tableStmtStart -= 1;}
				if(tableStmtStart > -1 && tableStmt[tableStmtStart] != '/')
				{
					char quote = tableStmt[tableStmtStart];
					for(tableStmtStart -= 1; tableStmtStart > -1 && tableStmt[tableStmtStart] != quote; tableStmtStart -= 1);
					while(tableStmtStart > 0 && tableStmt[tableStmtStart - 1] == quote)
					{
						for(tableStmtStart -= 2; tableStmtStart > -1 && tableStmt[tableStmtStart] != quote; tableStmtStart -=1);
					}
					if(tableStmtStart == -1)
					{
						/*
						** Indicates a mis-matched quote in the table statement.
						*/
						return(String.Empty);
					}
					else
						tableStmtStart -= 1;
				}
				if(tableStmtStart > -1 && tableStmt[tableStmtStart] == '/') break;
			}
			string options;
			if(tableStmtStart == -1)
				options = String.Empty;
			else
			{
				options = tableStmt.Substring(tableStmtStart + 1).TrimStart(null);
				tableStmt = tableStmt.Substring(0, tableStmtStart).TrimStart(null) + " ";
			}
			return(options);
		}
		
		/// <summary>
		/// Parses a whole statement into a fresh tree and returns false at the first part that
		/// fails, without rebuilding the grid. Line breaks become spaces and comments are cut. The
		/// options after '/' are checked, then dimensions are split off from the right: the last
		/// becomes columns, the one before it rows, and the first pages. A missing page dimension
		/// gets an Initial placeholder. Finally each root is classified and recalculated, and the
		/// grid is built and drawn.
		/// </summary>
		private bool ParseTableStatement(string tableStmt)
		{
			/*
			** Remove comments from the table statement.
			*/
			int commentPos;

			string tableStatement = tableStmt;
			tableStatement = tableStatement.Replace('\r', ' ').Replace('\n', ' ');

			StringBuilder newBuffer = new StringBuilder();
			int startPos = 0;
			for(; (commentPos = tableStatement.IndexOf("/*", startPos)) != -1; startPos = commentPos + 2)
			{
				newBuffer.Append(tableStatement.Substring(startPos, commentPos - startPos));
				startPos = commentPos + 2;
				if((commentPos = tableStatement.IndexOf("*/", startPos)) == -1)
				{
					return(false);
				}
			}
			newBuffer.Append(tableStatement.Substring(startPos));
			tableStatement = newBuffer.ToString().Trim();
			

			/*
			** Remove the current contents of the tree.
			*/
			this.TableTree.DeleteAllItems();
			this.StatisticsDimension = null;
			this.AnalysisVarsDimension = null;
			this.RootRow = null;
			this.RootColumn = null;

			/*
			** Create the root nodes.
			*/
			TPTableTreeItem ti;
			
			ti = new TPTableTreeItem();
			ti.Type = TPTREENODE.RootColumn;
			// The three roots are the only top-level nodes; the classification loop below walks
			// them as siblings.
			this.RootColumn = this.TableTree.InsertItem(ti);
			ti = new TPTableTreeItem();
			ti.Type = TPTREENODE.RootRow;
			this.RootRow = this.TableTree.InsertItem(ti);
			ti = new TPTableTreeItem();
			ti.Type = TPTREENODE.RootPage;
			this.RootPage = this.TableTree.InsertItem(ti);
			
			string dimension;

			dimension = this.ExtractOptionsFromTableStatement(ref tableStatement);
			if(dimension.Length != 0)
			{
				// The options must be consumed entirely; leftover text fails the parse.
				if(!this.ParseTableStatementOptions(ref dimension) || dimension.Length != 0) {return(false);}
			}
			
			dimension = this.ExtractDimensionFromTableStatement(ref tableStatement);
			if(dimension.Length != 0)
			{
				if(!this.ParseTableStatementDimension(ref dimension, this.RootColumn, true) || dimension.Length != 0) {return(false);}
			}
			
			if(tableStatement.Length != 0)
			{
				dimension = this.ExtractDimensionFromTableStatement(ref tableStatement);
				// An empty remaining piece, as in ", B", fails the parse.
				if(dimension.Length == 0) return(false);
				if(!this.ParseTableStatementDimension(ref dimension, this.RootRow, true) || dimension.Length != 0) {return(false);}
			}
			
			// With no page dimension the page root still gets an Initial child, because
			// DrawThePreview and the page-statistic check both read that first child.
			if(tableStatement.Length == 0)
			{
				ti = new TPTableTreeItem();
				ti.Type = TPTREENODE.Initial;
				ti.TextWidth = this.MinimumCellWidth;
				this.TableTree.InsertItem(ti, this.RootPage);
			}
			else
			{
				dimension = this.ExtractDimensionFromTableStatement(ref tableStatement);
				if(dimension.Length == 0) return(false);
				if(!this.ParseTableStatementDimension(ref dimension, this.RootPage, true) || dimension.Length != 0) {return(false);}
			}

			/*
			** Iterate through the top level items in the tree (or will they be the only items in the tree)
			** to see if one or more is capable of be a StatisticsDimension or AnalysisVarsDimension. If
			** this option is specified, there can be only one to provide each type of member.
			*/
			DataTreeNode item, pageItem;
			GRTLPIT GRItemTypes;
			bool pageStatPresent = false;
			item = this.TableTree.GetChildItem(null);
			while(item != null)
			{
				// Given a root, GetRTLPItemTypes finds no ancestors and no matching current type,
				// so only Child bits describe the dimension's contents.
				GRItemTypes = this.GetRTLPItemTypes(item);
				
				if((GRItemTypes & GRTLPIT.AnyAnalysisVar) != 0)
				{
					// At most one dimension may contain analysis variables and at most one may
					// contain statistics; a second one fails the parse. Example: "N, Mean" puts
					// statistics in both rows and columns and returns false.
					if(this.AnalysisVarsDimension != null) return(false);
					this.AnalysisVarsDimension = item;
				}

				if((GRItemTypes & GRTLPIT.AnyStatisticMask) != 0)
				{
					/*
					** An initial cell is not classed as a statistic.
					*/
					if(this.StatisticsDimension != null) return(false);
					this.StatisticsDimension = item;
				}

				if((GRItemTypes & GRTLPIT.AnyPageStat) != 0) pageStatPresent = true;

				// Any top-level node other than the three roots fails the parse.
				if(item != this.RootColumn && item != this.RootRow && item != this.RootPage) return(false);
				this.RecalcTreeDepthAndWidthInfo(item);
				item = this.TableTree.GetNextSiblingItem(item);
			}
			
			/*
			** Disallow PAGE (N/PCTN/SUM/PCTSUM) or the ability to specify a PAGE
			** dimension when there are no other table dimensions
			*/
			pageItem = this.TableTree.GetChildItem(this.RootPage);
			// A statistic whose PageStat is set is rejected when the page dimension holds only the
			// Initial placeholder.
			if((ti = (TPTableTreeItem)this.TableTree.GetItemData(pageItem)).Type == TPTREENODE.Initial)
			{
				if(pageStatPresent) return(false);
			}

			/*
			** Repeat the main loop that creates the table grid and then paint the preview bitmap again.
			*/
			this.CreateTableFromTree();
			this.DrawThePreview();
			return(true);
		}
		/// <summary>
		/// Checks the option list after '/' without storing anything. BOX, MISSTEXT, PRINTMISS and
		/// INDENT are accepted in any case, each named by an identifier; any other token or option
		/// name fails with a message. Returns true only when the end of the text is reached.
		/// </summary>
		private bool ParseTableStatementOptions(ref string dimension)
		{
			/*
			** Ensure compatibility with GARRETRA 8.0 by supporting the MISSTEXT option in TABULATE
			*/
			string token;
			TABLETOKEN tableToken;
			int nextToken;
			char quote;
			string stringStore;
			bool store;
			
			/*
			** Create a dummy TPFontProperty.
			*/
			TPFontProperty fontProperty = new TPFontProperty();
			while(true)
			{
				tableToken = this.PeekAtNextTableStatementToken(ref dimension);
				switch(tableToken)
				{
					case TABLETOKEN.Identifier:
						/*
						** It should be a text class of option - get past that identifier.
						*/
						this.ExtractNextTableStatementToken(ref dimension, out token);
						break;
					case TABLETOKEN.EndOfStatement:
						/*
						** No token present - but that is perfectly valid, eg. PRINTMISS
						*/
						return(true);
					default:
						/*
						** Unknown token - unexpected in a TABLE /.../ statement.
						*/
						this.TableParsingErrorMessage = "An unexpected token was encountered within the TABLE statement options at:\n\r\t" + dimension;
						return(false);
				}
				switch(token.ToUpper())
				{
					case "BOX":
						/*
						** We have a box suffix.
						**  - tableToken should contain TABLETOKEN.Identifier to test for _PAGE_
						**  - a TPFontProperty needs to be handed to the style parse routine; a dummy one is used
						**    here as it isn't kept afterwards.
						*/
						tableToken = PeekAtNextTableStatementToken(ref dimension, out nextToken);
						if(tableToken != TABLETOKEN.EqualSign)
						{
							this.TableParsingErrorMessage = "Expected an equal sign (=) following the BOX option at:\n\r\t" + token + " " + dimension;
							return(false);
						}
						dimension = dimension.Substring(nextToken).TrimStart(null);

						tableToken = PeekAtNextTableStatementToken(ref dimension, out nextToken);

						quote = dimension[0];
						if(quote == '\"' || quote == '\'')
						{
							if(!this.ParseQuotedString(ref dimension, out stringStore))
							{
								this.TableParsingErrorMessage = "An error occurred while parsing a quoted string for the BOX option at:\n\r\t" + dimension;
								return(false);
							}
							/*
							** We have a string, but it isn't stored anywhere - there is no need to.
							*/
						}
						else if(tableToken == TABLETOKEN.Identifier)
						{
							this.ExtractNextTableStatementToken(ref dimension, out token);
							if(String.Compare(token, "_PAGE_", true) != 0)
							{
								this.TableParsingErrorMessage = "Expected the keyword _PAGE_ for the BOX option at:\n\r\tBOX=" + token + dimension;
								return(false);
							}
						}
						else if(dimension[0] == '{')
						{
							/*
							** Next up check for comma separated parameters in the form "option = value,[ option=value,]..."
							*/
							dimension = dimension.Substring(1).TrimStart(null);
							// Attributes inside the braces are read one after another until the
							// closing brace, which is consumed after the loop.
							while(dimension[0] != '}')
							{
								tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
								if(tableToken != TABLETOKEN.Identifier)
								{
									this.TableParsingErrorMessage = "Expected L, LABEL, S or STYLE as the BOX option attributes at:\n\r\t" + dimension;
									return(false);
								}
								
								stringStore = dimension.Substring(0, nextToken);
								dimension = dimension.Substring(nextToken).TrimStart(null);
								if(dimension[0] != '=')
								{
									this.TableParsingErrorMessage = "Expected an equal sign (=) following the " + stringStore.ToUpper() + " attribute of the BOX option at:\n\r\t" + stringStore + " " + dimension;
									return(false);
								}
								dimension = dimension.Substring(1).TrimStart(null);
								if(String.Compare(stringStore, "LABEL", true) == 0 || String.Compare(stringStore, "L", true) == 0)
								{
									quote = dimension[0];
									if(quote == '\"' || quote == '\'')
									{
										if(!this.ParseQuotedString(ref dimension, out stringStore))
										{
											this.TableParsingErrorMessage = "An error occurred while parsing a quoted string for the LABEL attribute of the BOX option at:\n\r\t" + dimension;
											return(false);
										}
										/*
										** We have a string, but it isn't stored anywhere - there is no need to.
										*/
										dimension.TrimStart(null);
									}
									else
									{
										tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
										if(tableToken == TABLETOKEN.Identifier)
										{
											this.ExtractNextTableStatementToken(ref dimension, out token);
											if(String.Compare(token, "_PAGE_", true) != 0)
											{
												this.TableParsingErrorMessage = "Expected the keyword _PAGE_ for LABEL attribute of the BOX option at:\n\r\t" + token + dimension;
												return(false);
											}
										}
										else
										{
											this.TableParsingErrorMessage = "An unexpected parameter was encountered for the LABEL attribute of the BOX option at:\n\r\t" + stringStore + " " + dimension;
											return(false);
										}
									}
								}
								else if(String.Compare(stringStore, "STYLE", true) == 0 || String.Compare(stringStore, "S", true) == 0)
								{
									if(dimension[0] != '{')
									{
										this.TableParsingErrorMessage = "Expected an opening brace ({) following the STYLE attribute of the BOX option at:\n\r\t" + stringStore + "=" + dimension;
										return(false);
									}
									dimension = dimension.Substring(1).TrimStart(null);
									
									store = false;
									// Style values go into the throwaway fontProperty, and store
									// is passed for both flags since neither result is kept.
									if(!this.ParseStyleOptions(ref dimension, fontProperty, ref store, ref store)) return(false);
									
									if(dimension[0] != '}')
									{
										this.TableParsingErrorMessage = "Expected a closing brace (}) to end the STYLE attribute parameter list for the BOX option at:\n\r\t" + dimension;
										return(false);
									}
									dimension = dimension.Substring(1).TrimStart(null);
								}
								else
									return(false);
							}
							dimension = dimension.Substring(1).TrimStart(null);
						}
						else
						{
							this.TableParsingErrorMessage = "Expected either a quoted string, _PAGE or brace ({) to follow the BOX option at:\n\r\t" + dimension;
							return(false);
						}
						// The peeked token only normalises dimension; the loop head peeks again
						// before reading the next option.
						tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
						break;
					case "MISSTEXT":
						tableToken = PeekAtNextTableStatementToken(ref dimension, out nextToken);
						if(tableToken != TABLETOKEN.EqualSign)
						{
							this.TableParsingErrorMessage = "Expected an equal sign (=) following the MISSTEXT option at:\n\r\t" + token + dimension;
							return(false);
						}
						dimension = dimension.Substring(nextToken).TrimStart(null);

						quote = dimension[0];
						if(quote == '\"' || quote == '\'')
						{
							if(!this.ParseQuotedString(ref dimension, out stringStore))
							{
								this.TableParsingErrorMessage = "An error occurred while parsing a quoted string for the MISSTEXT option at:\n\r\t" + dimension;
								return(false);
							}
						}
						tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
						break;
					case "PRINTMISS":
						tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
						break;
					case "INDENT":
						tableToken = PeekAtNextTableStatementToken(ref dimension, out nextToken);
						if(tableToken != TABLETOKEN.EqualSign)
						{
							this.TableParsingErrorMessage = "Expected an equal sign (=) following the INDENT option at:\n\r\t" + token + dimension;
							return(false);
						}
						dimension = dimension.Substring(nextToken).TrimStart(null);
						
						// INDENT needs at least one digit after '='; "INDENT=3" consumes "3" and
						// the digits are not checked further.
						nextToken = this.IndexOfFirstNotIn(dimension, NUMERICS);
						stringStore = (nextToken == -1 ? dimension : dimension.Substring(0, nextToken));
						if(stringStore.Length == 0)
						{
							this.TableParsingErrorMessage = "Expected an integer parameter for the INDENT option at:\n\r\t" + stringStore + dimension;
							return(false);
						}
						dimension = dimension.Substring(stringStore.Length).TrimStart(null);

						tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
						break;
					default:
						this.TableParsingErrorMessage = "An unexpected TABLE statement option was encountered at:\n\r\t" + token + dimension;
						return(false);
				}
			}
		}
		
		/// <summary>
		/// A recursive-descent parser for one dimension. Each name becomes a child of rootNode.
		/// After '*', the rest of the term nests under the last node inserted. The topLevel=false
		/// calls return after a single item, or after a parenthesised group, so crossing binds
		/// tighter than listing. parenOpen marks an open '(' at this level.
		/// </summary>
		private bool ParseTableStatementDimension(ref string dimension, DataTreeNode rootNode, bool topLevel)
		{
			/*
			** For this to work, the unpadded parentheses buffer needs to be used.
			*/
			bool parenOpen = false;
			// Holds the kind of the token most recently peeked; each branch of the loop decides
			// from it whether to consume.
			TABLETOKEN tableToken;
			string token;
			// Counts items read at this level since the last ')'; a ')' with none before it, as in
			// "()", fails the parse.
			int parenCount = 0;
			TPTableTreeItem ti;
			TPVariable v;
			TPStatistic s;
			int nextToken;
			char quote;
			string stringStore;
			// Set by ParseStyleOptions when any style list in this call gives BORDERWIDTH=0, and
			// never reset during the call.
			bool labelDelimPresent = false;
			// Last node inserted at this level; a following '*' nests the next item under it.
			DataTreeNode currentNode = null;
			
			while(true)
			{
				switch(tableToken = this.PeekAtNextTableStatementToken(ref dimension))
				{
					// A ')' with no '(' open at this level ends the level without consuming it, so
					// the level that opened the group reads and consumes it.
					case TABLETOKEN.RightParen:
						if(!parenOpen)
						{
							/*
							** Expected a corresponding opening parenthesis and didn't get one.
							*/
							return(true);
						}
						parenOpen = false;
						this.ExtractNextTableStatementToken(ref dimension, out token);
						if(parenCount == 0)
						{
							this.TableParsingErrorMessage = "A mis-matched closing parenthesis was encountered at:\n\r\t_" + dimension;
							return(false);
						}
						parenCount = 0;
						// A nested level returns as soon as its parenthesised group closes; the
						// top level keeps reading.
						if(!topLevel) return(true);
						break;
					case TABLETOKEN.EndOfStatement:
						if(parenOpen)
						{
							this.TableParsingErrorMessage = "The end of the dimension was ecountered before a matching right parenthesis was located at:\n\r\t_" + dimension;
							return(false);
						}
						/*
						** The end of the dimension was deemed acceptable at this point.
						*/
						return(true);
					case TABLETOKEN.LeftParen:
						/*
						** Consume the token.
						*/
						this.ExtractNextTableStatementToken(ref dimension, out token);
						parenOpen = true;
						break;
					case TABLETOKEN.Identifier:
					case TABLETOKEN.Statistic:
					case TABLETOKEN.ALL:

						// These three flags feed the column-only substitution of an ALL item made
						// after the attributes are read.
						bool stylePresent = false;
						bool allVar = false, blankLabel = false;

						/*
						** Determine whether the tree should contain a TPVariable or a TPStatistic.
						*/
						this.ExtractNextTableStatementToken(ref dimension, out token);
						parenCount += 1;
						ti = new TPTableTreeItem();
						switch(tableToken)
						{
							case TABLETOKEN.Identifier:
								// Identifiers are looked up as variables first (trailing spaces
								// ignored), then as ALL, then as statistics, so a variable that
								// shares a statistic's name wins when the name is written
								// unquoted.
								if(!this.Variables.ContainsKey(token.TrimEnd(null)))
								{
									/*
									** Does a variable exist by the supplied name, if not, look for a statistic and
									** an ALL, otherwise indicate an error. If neither are found, the last else needs to
									** catch the situation.
									*/
									if(String.Compare(token, "ALL", true) == 0)
									{
										ti = new TPTableTreeItem();
										ti.Type = TPTREENODE.ALL;
										ti.Occupant = this.ALL;
										ti.Label = this.ALL.Label;
										allVar = true;
									}
									else if(this.Statistics.ContainsKey(token.Trim()))
									{
										s = (TPStatistic)this.Statistics[token.Trim()];
										ti = new TPTableTreeItem();
										ti.Type = TPTREENODE.Statistic;
										ti.Occupant = s; 
										ti.Label = s.Value;
										ti.Format = String.Empty;
									}
									else
									{
										this.TableParsingErrorMessage = "Unable to find a variable name, statistic name or ALL when one was expected within a dimension of the TABLE statement at:\n\r\t" + token + " " + dimension;
										return(false);
									}
								}
								else
								{
									v = (TPVariable)this.Variables[token.TrimEnd(null)];
									// Classification variables become ClassVar nodes and
									// Independent ones AnalysisVar nodes; any other type throws
									// instead of returning false.
									switch(v.TableVarType)
									{
										case TMVARTYPE.Classification:
											ti.Type = TPTREENODE.ClassVar;
											break;
										case TMVARTYPE.Independent:
											ti.Type = TPTREENODE.AnalysisVar;
											break;
										default:
											/*
											** Safe switch - any variable not belonging to either of the
											** above types is probably invalid.
											*/
											throw(new Exception("A table variable type has been encountered which has not been accounted for in the TABLE parsing routines. The parser was processing the following:\n\r\t" + token + " " + dimension));
									}
									ti.Occupant = v;
									if(v.Label.Length != 0)
										ti.Label = v.Label;
									else
										ti.Label = v.Name;
									ti.Format = v.Format;
								}
								break;
							case TABLETOKEN.Statistic:
							case TABLETOKEN.ALL:
								switch(tableToken)
								{
									case TABLETOKEN.ALL:
										ti = new TPTableTreeItem();
										ti.Type = TPTREENODE.ALL;
										ti.Occupant = this.ALL;
										ti.Label = this.ALL.Label;
										ti.Format = String.Empty;
										allVar = true;
										break;
									case TABLETOKEN.Statistic:
										if(!this.Statistics.ContainsKey(token.Trim()))
											return(false);
										s = (TPStatistic)this.Statistics[token.Trim()];
										ti = new TPTableTreeItem();
										ti.Type = TPTREENODE.Statistic;
										ti.Occupant = s; 
										ti.Label = s.Value;
										ti.Format = String.Empty;
										break;
									default:
										/*
										** This Switch received its token on a PeekAtNextToken call. It is known
										** not to be possible for this Switch to allow an "Unknown" token through.
										*/
										throw(new Exception("An unknown token type has been encountered"));
								}
								break;
						}
						/*
						** Test for '=' and check whether there is any follow-up token of
						** ('string', {LABEL = ..., STYLE = ..,}, )... and
						*/
						tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
						// An '=' after an item introduces either a quoted label or a braced list
						// of LABEL/L and STYLE/S attributes.
						if(tableToken == TABLETOKEN.EqualSign)
						{
							dimension = dimension.Substring(nextToken).TrimStart(null);
							quote = dimension[0];
							if(quote == '\"' || quote == '\'')
							{
								if(!this.ParseQuotedString(ref dimension, out stringStore))
								{
									this.TableParsingErrorMessage = "An error occurred while parsing a quoted string for the label of a dimention item from:\n\r\t" + dimension;
									return(false);
								}
								ti.Label = stringStore;
							}
							else if(dimension[0] == '{')
							{
								/*
								** Parse the following.... LABEL, STYLE
								*/
								dimension = dimension.Substring(1).TrimStart(null);
								while(dimension[0] != '}')
								{
									tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
									if(tableToken != TABLETOKEN.Identifier)
									{
										this.TableParsingErrorMessage = "Expected L, LABEL, S or STYLE as an attribute of a dimension item at:\n\r\t" + dimension;
										return(false);
									}
									
									stringStore = dimension.Substring(0, nextToken).ToUpper();
									dimension = dimension.Substring(nextToken).TrimStart(null);
									if(String.Compare(stringStore, "LABEL", true) == 0 || String.Compare(stringStore, "L", true) == 0)
									{
										if(dimension[0] != '=')
										{
											this.TableParsingErrorMessage = "Expected an equal sign (=) following the LABEL attribute for a dimension item at:\n\r\t" + dimension;
											return(false);
										}
										dimension = dimension.Substring(1).TrimStart(null);
										if(!this.ParseQuotedString(ref dimension, out stringStore))
										{
											this.TableParsingErrorMessage = "An error occurred while parsing a quoted string for the LABEL attribute of a dimention item at:/n/r/t" + dimension;
											return(false);
										}
										ti.Label = stringStore;
									}
									else if(String.Compare(stringStore, "STYLE", true) == 0 || String.Compare(stringStore, "S", true) == 0)
									{
										// STYLE= takes a brace list for the heading font;
										// STYLE(CLASSLEV)= takes one for the class-level font and
										// is allowed only on class variables.
										if(dimension[0] == '=')
										{
											/*
											** Last token that can be processed cleanly is LABSTYLE and STYLE.
											*/
											dimension = dimension.Substring(1).TrimStart(null);
											if(dimension[0] != '{')
											{
												this.TableParsingErrorMessage = "Expected an opening brace ({) for the STYLE attribute of a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											dimension = dimension.Substring(1).TrimStart(null);
											
											if(!this.ParseStyleOptions(ref dimension, ti.HeadingFontProperty, ref ti.WrapLabel, ref labelDelimPresent)) return(false);
										
											if(dimension[0] != '}')
											{
												this.TableParsingErrorMessage = "Expected a closing brace (}) to terminate the STYLE attribute of a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											dimension = dimension.Substring(1).TrimStart(null);
										}
										else if(dimension[0] == '(')
										{
											/*
											** Parse the coordinates.	
											*/
											dimension = dimension.Substring(1);

											tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
											if(tableToken != TABLETOKEN.Identifier)
											{
												this.TableParsingErrorMessage = "Expected a CLASSLEV token to follow \"STYLE(\" on a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											this.ExtractNextTableStatementToken(ref dimension, out token);
											if(String.Compare(token, "CLASSLEV", true) != 0 || ti.Type != TPTREENODE.ClassVar)
											{
												this.TableParsingErrorMessage = "An unknown parameter was encountered following the STYLE attribute for a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
											if(tableToken != TABLETOKEN.RightParen)
											{
												this.TableParsingErrorMessage = "Expected a closing parenthesis ()) to follow \"STYLE(CLASSLEV\" on a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											this.ExtractNextTableStatementToken(ref dimension, out token);

											tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
											if(tableToken != TABLETOKEN.EqualSign)
											{
												this.TableParsingErrorMessage = "Expected an equal sign to follow \"STYLE(CLASSLEV)\" on a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											this.ExtractNextTableStatementToken(ref dimension, out token);
											tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
											if(tableToken != TABLETOKEN.LeftBrace)
											{
												this.TableParsingErrorMessage = "Expected an opening brace ({) to preceed the CLASSLEV style attributes for a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											dimension = dimension.Substring(nextToken).TrimStart(null);
											if(!this.ParseStyleOptions(ref dimension, ti.ClassLevelFontProperty, ref ti.ClassLevelWrapLabel, ref labelDelimPresent)) return(false);
											if(dimension[0] != '}')
											{
												this.TableParsingErrorMessage = "Expected a closing brace (}) to complete the CLASSLEV style attributes for a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											dimension = dimension.Substring(1).TrimStart(null);
										}
										else
										{
											return(false);
										}
									}
									else
										return(false);
								}
								dimension = dimension.Substring(1).TrimStart(null);
							}
							else
							{
								this.TableParsingErrorMessage = "Expected either a quoted string or an opening brace after the equal sign for a dimension item at: \n\r\t" + dimension;
								return(false);
							}
							// Exactly one space as the label sets blankLabel; a label of two
							// spaces does not.
							if(ti.Label == " ") blankLabel = true;
							tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
						}
						
						/*
						** Test for either "*" or "*{Formats}"
						*/
						while(tableToken == TABLETOKEN.Format || tableToken == TABLETOKEN.CrossAttrib)
						{
							dimension = dimension.Substring(nextToken).TrimStart(null);
							switch(tableToken)
							{
								case TABLETOKEN.Format:
									// Builds ti.Format from an optional '$', a run of name
									// characters and a required period, then, for non-'$' formats,
									// any digits after the period. Example: "8.2" gives "8.2" and
									// "$char." gives "$char.". A format that begins with the
									// period fails.
									ti.Format = String.Empty;

									if(dimension[0] == '$')
									{
										ti.Format = "$";
										dimension = dimension.Substring(1);
									}

									nextToken = this.IndexOfFirstNotIn(dimension, SASNAMECHARACTERS);
									token = (nextToken == -1 ? dimension : dimension.Substring(0, nextToken));
									dimension = dimension.Substring(token.Length);
									ti.Format += token + ".";
									if(dimension.Length == 0 || dimension[0] != '.' || ti.Format[0] == '.')
									{
										this.TableParsingErrorMessage = "Expected a period to terminate the format name for a dimension item at:\n\r\t" + dimension;
										return(false);
									}
									dimension = dimension.Substring(1);
									/*
									** Format.$ should be all valid without this next step, but 64.0 style characters
									** present a problem. The reasoning here is to specifically prevent:
									** FORMAT=14.0F
									** FORMAT=64.0 3
									** reaching the format. Just in case a $ is present along with some numeric
									** characters, each of those are going to be skipped too.
									*/
									if(ti.Format[0] != '$')
									{
										nextToken = this.IndexOfFirstNotIn(dimension, NUMERICS);
										token = (nextToken == -1 ? dimension : dimension.Substring(0, nextToken));
										dimension = dimension.Substring(token.Length);
										ti.Format += token;
									}

									/*
									** The following ensures that the last part of the Format.nnn specifier isn't followed by characters
									** or a reasonable equivalent like {}(). or a * or () means the end of the dimension or of the STYLE
									** specification.
									*/
									if(dimension.Length != 0 && dimension.Substring(0, 1).IndexOfAny(new char[] {' ', ')', '(', '*'}) == -1)
									{
										this.TableParsingErrorMessage = "An invalid format specification has been supplied for a dimension item at:\n\r\t" + dimension;
										return(false);
									}
									tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
									break;
								// "*{ STYLE={...} }" sets the data-value font and wrap flag on the
								// item; only S or STYLE is accepted inside the braces.
								case TABLETOKEN.CrossAttrib:
									/*
									** Check that {} items follow - within that braced statement a style attribute or a
									** style option should follow.
									*/
									tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
									while(tableToken != TABLETOKEN.RightBrace)
									{
										if(tableToken != TABLETOKEN.Identifier)
										{
											this.TableParsingErrorMessage = "Expected either the S or STYLE keyword for the attributes of the data values of a dimension item at:\n\r\t" + dimension;
											return(false);
										}
										
										stringStore = dimension.Substring(0, nextToken);
										dimension = dimension.Substring(nextToken).TrimStart(null);
										if(dimension[0] != '=')
										{
											this.TableParsingErrorMessage = "Expected an equal sign to follow STYLE keyword for the attributes of the data values of a dimension item at:/n/r/t" + dimension;
											return(false);
										}
										dimension = dimension.Substring(1).TrimStart(null);
										// As with the other keyword checks, this comparison
										// ignores case.
										if(String.Compare(stringStore, "STYLE", true) == 0 || String.Compare(stringStore, "S", true) == 0)
										{
											if(dimension[0] != '{')
											{
												this.TableParsingErrorMessage = "Expected an opening brace ({) to preceed the style attributes for the data values of a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											dimension = dimension.Substring(1).TrimStart(null);
											if(!ParseStyleOptions(ref dimension, ti.FontProperty, ref ti.WrapDataValue, ref labelDelimPresent)) return(false);
											// For column items, stylePresent copies
											// labelDelimPresent, so a BORDERWIDTH=0 in any earlier
											// style list of this call also counts.
											if(rootNode == RootColumn)
												stylePresent = labelDelimPresent;
										
											tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
											if(tableToken != TABLETOKEN.RightBrace)
											{
												this.TableParsingErrorMessage = "Expected a closing brace (}) to terminate the style attributes for the data values of a dimension item at:\n\r\t" + dimension;
												return(false);
											}
											dimension = dimension.Substring(nextToken);
											tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
										}
										else
											return(false);
									}
									// Steps past the closing brace of the cross-attribute list
									// before looking for further suffixes.
									dimension = dimension.Substring(nextToken);
									tableToken = this.PeekAtNextTableStatementToken(ref dimension, out nextToken);
									break;
							}
						}
						
						/*
						** PROC TABULATE creates TWO zero-width items in place of a single zero-width item when
						** the user specifies CLASS variable=""  for instance and has PRINTMISS set in the PROC
						** statement. The first of these items though isn't displayed when the statement is executed.
						** This means its omission of the first is all that is required to make the previewer draw
						** correctly.
						*/
						if(rootNode == RootColumn)
						{
							if(stylePresent)
							{
								if(blankLabel)
								{
									if(allVar)
									{
										ti = new TPTableTreeItem();
										ti.Type = TPTREENODE.Initial;
										ti.Occupant = null;
										ti.Label = String.Empty;
										ti.Format = String.Empty;
									}
								}
							}
						}
						
						/*
						** Allow zero-width items in the grid - they are valid.
						*/
						currentNode = this.TableTree.InsertItem(ti, rootNode, null);
						
						// Nested levels end after one item unless a '(' is open or a '*' follows.
						// Example: in "A*B C", B is placed under A and C beside A.
						if(!parenOpen && tableToken != TABLETOKEN.Asterisk)
							if(!topLevel) return(true);
						break;
					case TABLETOKEN.Asterisk:
						this.ExtractNextTableStatementToken(ref dimension, out token);
						// Chains cross through nested calls: in "A*B*C" the call that reads B
						// meets the second '*' and recurses again under B.
						if(!this.ParseTableStatementDimension(ref dimension, currentNode, false)) return(false);
						if(!parenOpen && !topLevel) return(true);
						break;
					default:
						this.TableParsingErrorMessage = "An unknown token type was encountered at: " + dimension;
						return(false);
				}
			}
		}
		
		/// <summary>
		/// Reads NAME=value pairs while the next token is an identifier and applies them to
		/// fontProperty, wordWrap and borderWidthFlag. It stops before the first other token,
		/// normally the closing brace, which it leaves for the caller. Unknown names and malformed
		/// values fail with a message.
		/// </summary>
		private bool ParseStyleOptions(ref string dimension, TPFontProperty fontProperty, ref bool wordWrap, ref bool borderWidthFlag)
		{
			string token;
			TABLETOKEN tabletoken;
			string option;

			option = String.Empty;

			int position;
			char quote;
			StringBuilder sb;
			tabletoken = this.PeekAtNextTableStatementToken(ref dimension, out position);
			while(tabletoken == TABLETOKEN.Identifier)
			{
				this.ExtractNextTableStatementToken(ref dimension, out token);

				tabletoken = this.PeekAtNextTableStatementToken(ref dimension, out position);
				if(tabletoken != TABLETOKEN.EqualSign)
				{
					this.TableParsingErrorMessage = "Expected an equal sign (=) to follow a Style Name at:\n\r\t" + token + " " + dimension;
					return(false);
				}
				dimension = dimension.Substring(position).TrimStart(null);

				switch(token.ToUpper())
				{
					case "BACKGROUND":
					case "FOREGROUND":
						if(dimension[0] != '#')
						{
							this.TableParsingErrorMessage = "Expected an hash (pound) sign (#) as a prefix for a Style colour value at:\n\r\t" + token + "=" + dimension;
							return(false);
						}
						dimension = dimension.Substring(1);
						/*
						** Require three 8bit colour values to be provided
						*/
						position = this.IndexOfFirstNotIn(dimension, "0123456789aAbBcCdDeEfF".ToCharArray());
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						if(option.Length != 6)
						{
							this.TableParsingErrorMessage = "Expected 6 hex digits to follow the hash (pound) sign (#) prefix for a Style colour value at:\n\r\t#" + dimension;
							return(false);
						}
						dimension = dimension.Substring(6).TrimStart(null);
						Color col;
						col = Color.FromArgb(255,
							Convert.ToInt32(option.Substring(0, 2), 16),
							Convert.ToInt32(option.Substring(2, 2), 16),
							Convert.ToInt32(option.Substring(4, 2), 16));
						if(String.Compare(token, "BACKGROUND", true) == 0)
						{
							fontProperty.BackColor = col;
						}
						else
						{
							fontProperty.ForeColor = col;
						}
						break;
					case "FONT_FACE":
						/*
						** Allow X', 'Y', 'Z' to supply fallback fonts.
						*/
						quote = dimension[0];
						if(quote != '\'' && quote != '\"')
						{
							this.TableParsingErrorMessage = "Expected a quote (') or double quote (\") to preceed the font name for a FONT_FACE Style attribute at:\n\r\t" + token + "=" + dimension;
							return(false);
						}
						dimension = dimension.Substring(1);
						sb = new StringBuilder();
						position = dimension.IndexOf(quote);
						while(position != -1 && dimension.Substring(position + 1, 1)[0] == quote)
						{
							sb.Append(dimension.Substring(0, position + 1));
							dimension = dimension.Substring(position + 2);
							position = dimension.IndexOf(quote);
						}
						if(position == -1)
						{
							this.TableParsingErrorMessage = "Expected a terminating quote (" + quote + ") to follow the font name for a FONT_FACE Style attribute at:\n\r\t=" + quote + sb.ToString() + dimension;
							return(false);
						}
						sb.Append(dimension.Substring(0, position));
						fontProperty.FontName = sb.ToString();
						dimension = dimension.Substring(position + 1).TrimStart(null);
						while(dimension[0] == ',')
						{
							dimension = dimension.Substring(1).TrimStart(null);
							quote = dimension[0];
							if(quote != '\'' && quote != '\"')
							{
								this.TableParsingErrorMessage = "Expected a quote (') or double quote (\") to preceed the font name for a FONT_FACE Style attribute at:\n\r\t" + dimension;
								return(false);
							}
							dimension = dimension.Substring(1);
							sb = new StringBuilder();
							position = dimension.IndexOf(quote);
							while(position != -1 && dimension.Substring(position + 1, 1)[0] == quote)
							{
								sb.Append(dimension.Substring(0, position + 1));
								dimension = dimension.Substring(position + 2);
								position = dimension.IndexOf(quote);
							}
							if(position == -1)
							{
								this.TableParsingErrorMessage = "Expected a terminating quote (" + quote + ") to follow the font name for a FONT_FACE Style attribute at:\n\r\t" + quote + sb.ToString() + dimension;
								return(false);
							}
							dimension = dimension.Substring(position + 1).TrimStart(null);
						}
						break;
					case "FONT_SIZE":
						double size;
						// A number may be followed by a two-letter unit, CM, MM, IN or PT, which
						// is converted to points; any other two-letter identifier, or none, treats
						// the number as an HTML size. Convert.ToInt32 rounds half to even, so 2.5
						// becomes size 2.
						if(!GARRETRA.Shared.UtilityFunctions.GetGARRETRANumber(ref dimension, out size))
						{
							this.TableParsingErrorMessage = "Expected a number for a FONT_SIZE Style attribute at:\n\r\t=" + dimension;
							return(false);
						}
						dimension = dimension.TrimStart(null);
						tabletoken = this.PeekAtNextTableStatementToken(ref dimension, out position);
						// position == 2 means the next identifier is exactly two characters long,
						// such as "pt".
						if(tabletoken == TABLETOKEN.Identifier && position == 2)
						{
							switch(dimension.Substring(0, 2).ToUpper())
							{
								case("CM"):
									fontProperty.HeightInPoints = TPFontProperty.CentimetresToPoints((Single)size);
									dimension = dimension.Substring(2).TrimStart(null);
									break;
								case("MM"):
									fontProperty.HeightInPoints = TPFontProperty.MillimetresToPoints((Single)size);
									dimension = dimension.Substring(2).TrimStart(null);
									break;
								case("IN"):
									fontProperty.HeightInPoints = TPFontProperty.InchesToPoints((Single)size);
									dimension = dimension.Substring(2).TrimStart(null);
									break;
								case("PT"):
									fontProperty.HeightInPoints = Convert.ToSingle(size);
									dimension = dimension.Substring(2).TrimStart(null);
									break;
								default:
									fontProperty.HeightInPoints = TPFontProperty.HTMLSizeToPoints(Convert.ToInt32(size));
									break;
							}
						}
						else
						{
							fontProperty.HeightInPoints = TPFontProperty.HTMLSizeToPoints(Convert.ToInt32(size));
						}
						break;
					case "FONT_STYLE":
						// The value is a run of name characters matched in any case; the same
						// reading is used for FONT_WEIGHT, JUST, NOBREAKSPACE and VJUST.
						position = this.IndexOfFirstNotIn(dimension, SASNAMECHARACTERS);
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						switch(option.ToUpper())
						{
							case("ROMAN"):
								fontProperty.Italic = false;
								break;
							case("ITALIC"):
								fontProperty.Italic = true;
								break;
							default:
								this.TableParsingErrorMessage = "Expected either ROMAN or ITALIC for the FONT_STYLE Style attribute at:\n\r\t=" + dimension;
								return(false);
						}
						dimension = dimension.Substring(option.Length).TrimStart(null);
						break;
					case "FONT_WEIGHT":
						position = this.IndexOfFirstNotIn(dimension, SASNAMECHARACTERS);
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						switch(option.ToUpper())
						{
							case("MEDIUM"):
								fontProperty.Bold = false;
								break;
							case("BOLD"):
								fontProperty.Bold = true;
								break;
							default:
								this.TableParsingErrorMessage = "Expected either MEDIUM or BOLD for the FONT_WEIGHT Style attribute at:\n\r\t=" + dimension;
								return(false);
						}
						dimension = dimension.Substring(option.Length).TrimStart(null);
						break;
					case "JUST":
						position = this.IndexOfFirstNotIn(dimension, SASNAMECHARACTERS);
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						switch(option.ToUpper())
						{
							case("L"):
							case("LEFT"):
								fontProperty.HorizAlign = StringAlignment.Near;
								break;
							case("C"):
							case("CENTER"):
								fontProperty.HorizAlign = StringAlignment.Center;
								break;
							case("R"):
							case("RIGHT"):
								fontProperty.HorizAlign = StringAlignment.Far;
								break;
							default:
								this.TableParsingErrorMessage = "Expected L, LEFT, R, RIGHT C or CENTER for the JUST Style attribute at:\n\r\t=" + dimension;
								return(false);
						}
						dimension = dimension.Substring(option.Length).TrimStart(null);
						break;
					case "NOBREAKSPACE":
						position = this.IndexOfFirstNotIn(dimension, SASNAMECHARACTERS);
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						switch(option.ToUpper())
						{
							case("ON"):
								// ON turns wrapping off and OFF turns it on.
								wordWrap = false;
								break;
							case("OFF"):
								wordWrap = true;
								break;
							default:
								this.TableParsingErrorMessage = "Expected either ON or OFF for the NOBREAKSPACE Style attribute at:\n\r\t=" + dimension;
								return(false);
						}
						dimension = dimension.Substring(option.Length).TrimStart(null);
						break;
					case "VJUST":
						position = this.IndexOfFirstNotIn(dimension, SASNAMECHARACTERS);
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						switch(option.ToUpper())
						{
							case("T"):
							case("TOP"):
								fontProperty.VertAlign = StringAlignment.Near;
								break;
							case("M"):
							case("MIDDLE"):
								fontProperty.VertAlign = StringAlignment.Center;
								break;
							case("B"):
							case("BOTTOM"):
								fontProperty.VertAlign = StringAlignment.Far;
								break;
							default:
								this.TableParsingErrorMessage = "Expected either T, TOP, B, BOTTOM, M or MIDDLE for the VJUST Style attribute at:\n\r\t=" + dimension;
								return(false);
						}
						dimension = dimension.Substring(option.Length).TrimStart(null);
						break;
					case "BORDERWIDTH":
						position = this.IndexOfFirstNotIn(dimension, NUMERICS);
						option = (position == -1 ? dimension : dimension.Substring(0, position));
						if(option.Length == 0)
						{
							this.TableParsingErrorMessage = "Expected an integer for the BORDERWIDTH Style attribute at:\n\r\t=" + dimension;
							return(false);
						}
						dimension = dimension.Substring(option.Length).TrimStart(null);
						// Only a width of zero raises the flag, and the flag is never cleared
						// here. A digit run too large for Int32 makes Convert.ToInt32 throw
						// OverflowException.
						if(Convert.ToInt32(option, 10) == 0)
						{
							borderWidthFlag = true;
						}
						break;
					default:
						this.TableParsingErrorMessage = "Unrecognised Style Name at:\n\r\t" + option + " " + dimension;
						return(false);
				}
				tabletoken = this.PeekAtNextTableStatementToken(ref dimension, out position);
			}

			return(true);
		}
	
		/// <summary>
		/// Reads a string delimited by the quote at dimension[0], collapsing doubled quotes, and
		/// leaves dimension trimmed after the closing quote: "'it''s' rest" gives it's and leaves
		/// "rest". If the first character is not a quote it returns false with dimension unchanged;
		/// with no closing quote it returns false after dimension has already been advanced.
		/// </summary>
		private bool ParseQuotedString(ref string dimension, out string quotedString)
		{
			quotedString = String.Empty;
			char quote = dimension[0];
			if(quote == '\"' || quote == '\'')
			{
				dimension = dimension.Substring(1);
				StringBuilder sb = new StringBuilder();
				int namePosition = dimension.IndexOf(quote);
				while(namePosition != -1 && namePosition < (dimension.Length - 1) && dimension.Substring(namePosition + 1, 1)[0] == quote)
				{
					sb.Append(dimension.Substring(0, namePosition + 1));
					dimension = dimension.Substring(namePosition + 2);
					namePosition = dimension.IndexOf(quote);
				}
				if(namePosition == -1) return(false);
				sb.Append(dimension.Substring(0, namePosition));
				dimension = dimension.Substring(namePosition + 1).TrimStart(null);
				quotedString = sb.ToString();
				return(true);
			}
			return(false);
		}
	
		/// <summary>
		/// Null returns false. Without a parent control the statement is cached and true is
		/// returned without checking its syntax. Otherwise a failed parse resets the preview to the
		/// empty table and returns false.
		/// </summary>
		public bool SetTableStatement(string tableStmt)
		{
			if(tableStmt == null) return(false);		
			/*
			** When this is called before a drawing surface is attached, the
			** statement is cached and then used to parse the string and
			** display the results when the drawing surface is attached.
			*/
			if(this._ParentControl == null)
			{
				this.tableStatementCache = tableStmt;
				return(true);
			}
			if(!this.ParseTableStatement(tableStmt))
			{
				this.InitialiseTable();
				return(false);
			}
			return(true);
		}
		
		/// <summary>
		/// Creates the shared ALL variable once, with translated name and label, a numeric type and
		/// the ALL tabulate type; later calls leave it unchanged.
		/// </summary>
		private void AddALL()
		{
			if(this.rmTranslatable == null)
				this.rmTranslatable = new ResourceManager("GARRETRA.EG.Tasks.SummaryTables.TabulatePreview.Translatable", Assembly.GetExecutingAssembly());

			if(this.ALL == null)
				this.ALL = new TPVariable(this.rmTranslatable.GetString("Misc.Total"), VARTYPE.Numeric, TMVARTYPE.ALL, this.rmTranslatable.GetString("Misc.Total (ALL)"), String.Empty);
		}
	}
}
