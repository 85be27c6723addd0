using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// The base of the bar, pie and donut layout pages: a task panel that reads which scheme
	/// the task's scheme list has chosen, for its preview.
	/// </summary>
	public class BarPieDonutBasePanel : TaskPanel
	{
		/// <summary>
		/// The scheme chosen in the option list of that name (options are named after the
		/// schemes: DEFAULT, SPRING, ..., 9.1BRIGHT); DEFAULT when none is chosen.
		/// </summary>
		protected ChartScheme.EChartScheme IdentifyScheme(string optionsListName)
		{
			PropertyOptionList list = Model != null && optionsListName != null && optionsListName.Length > 0
				? Model.State.Properties[optionsListName] as PropertyOptionList : null;
			if (list == null || list.Value == null)
				return ChartScheme.EChartScheme.DEFAULT;
			string name = list.Value.Name.ToUpperInvariant();
			if (name.StartsWith("9.1"))
				name = name.Substring(3) + "91";
			try
			{
				return (ChartScheme.EChartScheme)Enum.Parse(typeof(ChartScheme.EChartScheme), name);
			}
			catch (ArgumentException)
			{
				return ChartScheme.EChartScheme.DEFAULT;
			}
		}
	}


	/// <summary>
	/// The layout page of the pie and donut charts: where the slice names, percentages and
	/// statistics go (each with its sample picture), the colours and outline of the slices, the
	/// "other" slice, the dimension, and how grouped pies are laid out (with its picture). The
	/// derived page binds the controls to its properties.
	/// </summary>
	public class PDLayout : TaskPanel
	{
		protected PictureBox pictureBox1;
		protected Label label1;
		protected Label _LayoutNameLbl;
		protected Label _LayoutPercentageLlbl;
		protected Label _LayoutStatisticLbl;
		protected GARRETRACheckBox _LayoutOutlineColorLbl;
		protected GARRETRACheckBox _SliceColorsCB;
		protected GARRETRARadioButtonGroup _GroupedLayoutRBGTF;
		protected GARRETRANumericUpDown _GroupedLayoutUpDown;
		protected GARRETRAComboBox _LayoutNameCB;
		protected GARRETRAComboBox _LayoutPercentageCB;
		protected GARRETRAComboBox _LayoutStatValCB;
		protected GARRETRAColorPicker _LayoutOutlineColor;
		protected GARRETRARadioButtonGroup _DimensionRBGTF;
		protected GARRETRAPictureBox _PDNamePB;
		protected GARRETRAPictureBox _PDPcntPB;
		protected GARRETRAPictureBox _PDStatPB;
		protected GARRETRAStringEdit _OtherEdit;
		protected GARRETRANumericUpDown _OtherUpDown;
		protected GARRETRAPictureBox _GroupedLayoutPB;

		public PDLayout()
		{
			pictureBox1 = new PictureBox();
			label1 = new Label();
			_LayoutNameLbl = new Label();
			_LayoutPercentageLlbl = new Label();
			_LayoutStatisticLbl = new Label();
			_LayoutOutlineColorLbl = new GARRETRACheckBox();
			_SliceColorsCB = new GARRETRACheckBox();
			_GroupedLayoutRBGTF = new GARRETRARadioButtonGroup();
			_GroupedLayoutUpDown = new GARRETRANumericUpDown();
			_LayoutNameCB = new GARRETRAComboBox();
			_LayoutPercentageCB = new GARRETRAComboBox();
			_LayoutStatValCB = new GARRETRAComboBox();
			_LayoutOutlineColor = new GARRETRAColorPicker();
			_DimensionRBGTF = new GARRETRARadioButtonGroup();
			_PDNamePB = new GARRETRAPictureBox();
			_PDPcntPB = new GARRETRAPictureBox();
			_PDStatPB = new GARRETRAPictureBox();
			_OtherEdit = new GARRETRAStringEdit();
			_OtherUpDown = new GARRETRANumericUpDown();
			_GroupedLayoutPB = new GARRETRAPictureBox();

			SuspendLayout();
			Row(_LayoutNameLbl, "Slice name", _LayoutNameCB, _PDNamePB, 8);
			Row(_LayoutPercentageLlbl, "Percentage", _LayoutPercentageCB, _PDPcntPB, 64);
			Row(_LayoutStatisticLbl, "Statistic value", _LayoutStatValCB, _PDStatPB, 120);
			_SliceColorsCB.SetBounds(8, 176, 220, 22);
			_LayoutOutlineColorLbl.SetBounds(8, 202, 160, 22);
			_LayoutOutlineColor.SetBounds(172, 202, 60, 22);
			label1.Text = "Other slice";
			label1.SetBounds(8, 232, 90, 20);
			_OtherUpDown.SetBounds(100, 230, 60, 22);
			_OtherEdit.SetBounds(166, 230, 150, 22);
			_DimensionRBGTF.SetBounds(8, 260, 150, 90);
			_GroupedLayoutRBGTF.SetBounds(170, 260, 300, 120);
			_GroupedLayoutUpDown.SetBounds(8, 92, 60, 22);
			_GroupedLayoutPB.SetBounds(180, 20, 100, 90);
			_GroupedLayoutRBGTF.Controls.Add(_GroupedLayoutUpDown);
			_GroupedLayoutRBGTF.Controls.Add(_GroupedLayoutPB);
			pictureBox1.SetBounds(0, 0, 0, 0);
			Controls.AddRange(new Control[] { label1, _SliceColorsCB, _LayoutOutlineColorLbl, _LayoutOutlineColor, _OtherUpDown, _OtherEdit, _DimensionRBGTF, _GroupedLayoutRBGTF, pictureBox1 });
			Size = new Size(480, 390);
			ResumeLayout();
		}

		private void Row(Label label, string text, GARRETRAComboBox combo, GARRETRAPictureBox picture, int y)
		{
			label.Text = text;
			label.SetBounds(8, y + 3, 100, 20);
			combo.SetBounds(110, y, 160, 22);
			picture.SetBounds(290, y, 64, 48);
			Controls.Add(label);
			Controls.Add(combo);
			Controls.Add(picture);
		}
	}


	/// <summary>The index of each bar chart kind's picture in a bar task's image list.</summary>
	public enum BarTypeImageIndexer
	{
		SimpleVertical = 0,
		VerticalGrouped,
		SimpleStacked,
		VerticalGroupedStacked,
		ColoredVertical,
		VerticalGroupedColored,
		VerticalGroupGrouped,
		VerticalInterleaved,
		ThreeD,
		ThreeDStacked,
		ThreeDColoredGrouped,
		ThreeDGroupGrouped,
		HorizontalSimple,
		HorizontalGrouped,
		HorizontalStack,
		HorizontalGroupedStacked,
		HorizontalColored,
		HorizontalGroupedColored,
		HorizontalGroupGrouped
	}


	/// <summary>
	/// The options of one line variable of a bar-line chart: in the group PropLinePlotsSymbolGroup,
	/// the line plot (PropLinePlotsGroup: interpolation and marker) drawn by the SYMBOL statement
	/// whose number the variable is given.
	/// </summary>
	public class SumVarRoleVariableProperties : VariableProperties
	{
		private int m_SymbolNumber = 0;

		public SumVarRoleVariableProperties(string name, string varName, TaskModel model)
			: base(name, varName, model)
		{
			PropertyGroup symbols = new PropertyGroup("PropLinePlotsSymbolGroup", model);
			Properties.Add(symbols);
		}

		private PropertyGroup SymbolGroup
		{
			get { return Properties.GetPropertyGroup("PropLinePlotsSymbolGroup"); }
		}

		public bool ContainsPropLinePlotsGroup(string name)
		{
			return SymbolGroup.Properties.Contains(name);
		}

		/// <summary>Adds the line plot options: interpolation (the named one chosen) and marker.</summary>
		public void AddPropLinePlotsGroup(string name, string interpolation, string marker)
		{
			LinePlotsPropertyGroup group = new LinePlotsPropertyGroup(name, Model);
			group.SymbolNumber = m_SymbolNumber;
			PropertyOptionList interpol = new PropertyOptionList("PropPlotInterpolation", group);
			interpol.GARRETRAOption = "INTERPOL";
			interpol.Description.ID = BaseGraphModel.Text("PropPlotInterpolation.Description");
			interpol.ShowGARRETRAOption = true;
			interpol.ShowEquals = true;
			interpol.Options.Add("LINE", "JOIN", BaseGraphModel.Text("Interpolation.Line"));
			interpol.Options.Add("STEP", "STEPJ", BaseGraphModel.Text("Interpolation.Step"));
			interpol.Options.Add("SPLINE", "SPLINE", BaseGraphModel.Text("Interpolation.Spline"));
			interpol.Options.Add("NONE", "NONE", BaseGraphModel.Text("Interpolation.None"));
			Option chosen = interpol.Options[(interpolation == null ? string.Empty : interpolation).ToUpperInvariant()];
			interpol.Value = chosen != null ? chosen : interpol.Options["LINE"];
			group.Properties.Add(interpol);

			PropertyOptionList symbol = new PropertyOptionList("PropDataMarkerSymbol", group);
			symbol.GARRETRAOption = "VALUE";
			symbol.Description.ID = BaseGraphModel.Text("PropDataMarkerSymbol.Description");
			symbol.ShowGARRETRAOption = true;
			symbol.ShowEquals = true;
			foreach (string s in new string[] { "NONE", "SQUARE", "CIRCLE", "TRIANGLE", "DIAMOND", "STAR", "PLUS", "DOT" })
				symbol.Options.Add(s, s, BaseGraphModel.Text("Marker." + s));
			chosen = symbol.Options[(marker == null ? string.Empty : marker).ToUpperInvariant()];
			symbol.Value = chosen != null ? chosen : symbol.Options["NONE"];
			group.Properties.Add(symbol);
			SymbolGroup.Properties.Add(group);
		}

		/// <summary>Gives the variable the next SYMBOL number and moves next past it.</summary>
		public void UpdateSymbolStatementNumbers(ref int next)
		{
			m_SymbolNumber = next;
			next++;
			foreach (Property p in SymbolGroup.Properties)
			{
				LinePlotsPropertyGroup plot = p as LinePlotsPropertyGroup;
				if (plot != null)
					plot.SymbolNumber = m_SymbolNumber;
			}
		}
	}


	/// <summary>The line plot of one variable: its options make up the statement SYMBOLn ... ;.</summary>
	public class LinePlotsPropertyGroup : PropertyGroup
	{
		private int m_SymbolNumber = 0;

		public LinePlotsPropertyGroup(string name, TaskModel model) : base(name, model) {}

		public int SymbolNumber
		{
			get { return m_SymbolNumber; }
			set { m_SymbolNumber = value; }
		}

		public override string GARRETRACode()
		{
			if (!Enabled || m_SymbolNumber <= 0)
				return string.Empty;
			return "SYMBOL" + m_SymbolNumber + "\r\n" + base.GARRETRACode() + ";\r\n";
		}
	}


	/// <summary>Chooses the picture that fills the bars, from the pictures in a folder.</summary>
	public class BarTextureDialog : Form
	{
		private ListBox m_List = new ListBox();
		private PictureBox m_Preview = new PictureBox();
		private string m_Path = string.Empty;

		public BarTextureDialog()
		{
			Text = BaseGraphModel.BaseGraphTaskTranslate.GetString("BarTexture.Title");
			ClientSize = new Size(420, 260);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			m_List.SetBounds(8, 8, 200, 210);
			m_List.SelectedIndexChanged += delegate { ShowPreview(); };
			m_Preview.SetBounds(216, 8, 196, 210);
			m_Preview.SizeMode = PictureBoxSizeMode.Zoom;
			m_Preview.BorderStyle = BorderStyle.FixedSingle;
			Button ok = new Button();
			ok.Text = BaseGraphModel.BaseGraphTaskTranslate.GetString("Dialog.OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(252, 226, 76, 26);
			Button cancel = new Button();
			cancel.Text = BaseGraphModel.BaseGraphTaskTranslate.GetString("Dialog.Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(336, 226, 76, 26);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { m_List, m_Preview, ok, cancel });
		}

		/// <summary>The folder of the pictures.</summary>
		public string Path
		{
			get { return m_Path; }
			set
			{
				m_Path = value == null ? string.Empty : value;
				m_List.Items.Clear();
				if (Directory.Exists(m_Path))
				{
					foreach (string file in Directory.GetFiles(m_Path))
					{
						string ext = System.IO.Path.GetExtension(file).ToLowerInvariant();
						if (ext == ".gif" || ext == ".jpg" || ext == ".bmp" || ext == ".png")
							m_List.Items.Add(System.IO.Path.GetFileName(file));
					}
				}
			}
		}

		/// <summary>The file name of the chosen picture.</summary>
		public string ImageName
		{
			get { return m_List.SelectedItem as string; }
			set { m_List.SelectedItem = value; }
		}

		private void ShowPreview()
		{
			string name = ImageName;
			if (m_Preview.Image != null)
				m_Preview.Image.Dispose();
			m_Preview.Image = null;
			if (name != null)
			{
				using (Image image = Image.FromFile(System.IO.Path.Combine(m_Path, name)))
					m_Preview.Image = new Bitmap(image);
			}
		}
	}


	/// <summary>
	/// Shows where the reference lines of a bar chart go: at values of the response axis for a
	/// numeric chart column, or between the bars for a character one.
	/// </summary>
	public class RefLineExample : Form
	{
		private bool m_Numeric;

		public RefLineExample(bool isNumericVar, Form owner)
		{
			m_Numeric = isNumericVar;
			Owner = owner;
			Text = BaseGraphModel.BaseGraphTaskTranslate.GetString("RefLineExample.Title");
			ClientSize = new Size(300, 220);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			Label text = new Label();
			text.Text = BaseGraphModel.BaseGraphTaskTranslate.GetString(isNumericVar ? "RefLineExample.Numeric" : "RefLineExample.Character");
			text.SetBounds(8, 150, 284, 34);
			Button ok = new Button();
			ok.Text = BaseGraphModel.BaseGraphTaskTranslate.GetString("Dialog.OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(216, 188, 76, 26);
			AcceptButton = ok;
			Controls.AddRange(new Control[] { text, ok });
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle plot = new Rectangle(30, 10, 240, 130);
			Graphics g = e.Graphics;
			int[] heights = { 60, 100, 40, 80 };
			for (int i = 0; i < heights.Length; i++)
				g.FillRectangle(Brushes.SteelBlue, plot.Left + 15 + i * 58, plot.Bottom - heights[i], 30, heights[i]);
			g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
			g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
			using (Pen line = new Pen(Color.Red))
			{
				line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				if (m_Numeric)
					g.DrawLine(line, plot.Left, plot.Bottom - 70, plot.Right, plot.Bottom - 70);
				else
					g.DrawLine(line, plot.Left + 102, plot.Top, plot.Left + 102, plot.Bottom);
			}
		}
	}


	/// <summary>The page of the chart-by options: one chart for each value of a column.</summary>
	public class MultipleChartsDlg : PropertyPagePanel
	{
		public MultipleChartsDlg() : base("MultipleCharts.Title", BaseGraphModel.PropertyWizardEnableChartByVar, BaseGraphModel.PropertyWizardEnableChartByVarGarretraEdit) {}
	}

	/// <summary>The page of a pie chart's scheme.</summary>
	public class SchemePanel : PropertyPagePanel
	{
		public SchemePanel() : base("Scheme.Title", "PropScheme", "PropSliceColors") {}
	}

	/// <summary>The advanced page of the pie and donut charts.</summary>
	public class PDAdvancedPanel : PropertyPagePanel
	{
		public PDAdvancedPanel() : base("PDAdvanced.Title", "PropStatistics", "PropOtherNumber", "PropOtherLabel", "PropNumberParts", "PropSpecifyNumberParts", "PropNumberPartsGroup") {}
	}

	/// <summary>The kind of pie chart (simple, grouped, stacked).</summary>
	public class PieGraphPanel : PropertyPagePanel
	{
		public PieGraphPanel() : base("PieGraph.Title", BaseGraphModel.PropPieType, BaseGraphModel.PropDimension) {}
	}

	/// <summary>The line plots of a bar-line chart: which column's line is set, and its breaks.</summary>
	public class LinePlotsPage : PropertyPagePanel
	{
		public LinePlotsPage() : base("LinePlots.Title", "PropPlotsGroup", "PropPlotBreak", "PropPlotBreak2") {}
	}

	/// <summary>How the lines of a bar-line chart join their points.</summary>
	public class LineInterpolationPage : PropertyPagePanel
	{
		public LineInterpolationPage() : base("LineInterpolation.Title", "PropLinePlotsGroup") {}

		/// <summary>The options of the line variable chosen on the line plots page (the first, if none is chosen).</summary>
		protected override void UpdateControlProperties()
		{
			base.UpdateControlProperties();
			BaseGraphModel model = Model as BaseGraphModel;
			PropertyOptionList columns = model.GetPropertyGroup("PropPlotsGroup").GetPropertyOptionList("PropColumnsList");
			Option option = columns.Value != null ? columns.Value : (columns.Options.Count > 0 ? columns.Options[0] : null);
			if (option != null)
				AddControls(model.MapColumnsListOptionToLinePlotsGroupProperty(option), 8, 8);
		}

		/// <summary>Shows the variable chosen since the page was last shown.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Model != null)
				UpdateControlProperties();
		}
	}
}
