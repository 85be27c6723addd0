using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Controls;
using GARRETRA.EG.Controls.GraphicObjects;

namespace GraphicViewExample
{
	/// <summary>
	/// A form with a GraphicView: two tasks joined by an arrow, a label and an ellipse. Click to
	/// select, drag to move, drag from a task's right edge to another task to connect, F2 to
	/// rename, arrow keys to move between tasks.
	/// </summary>
	public class ExampleForm : Form
	{
		private GraphicView m_View = new GraphicView();

		public ExampleForm()
		{
			Text = "GraphicView example";
			ClientSize = new Size(640, 400);

			m_View.Dock = DockStyle.Fill;
			m_View.ShowGrid = true;
			m_View.SnapToGrid = true;
			m_View.AllowDragging = true;
			m_View.LabelEdit = true;
			m_View.AllowMouseClickEdit = true;
			Controls.Add(m_View);

			TaskGraphic import = new TaskGraphic(60, 80);
			import.SetImage(SystemIcons.Information);
			import.Label.Text = "Import Data";
			TaskGraphic stats = new TaskGraphic(240, 80);
			stats.SetImage(SystemIcons.Application);
			stats.Label.Text = "Summary Statistics";
			stats.Child = true;

			LabelGraphic note = new LabelGraphic(60, 220, 200, 20, "Process flow: import, then summarize");
			EllipseGraphic ellipse = new EllipseGraphic(400, 200, 120, 70);
			ellipse.Border = true;
			ellipse.Fill = true;
			ellipse.FillColor = Color.LightSteelBlue;

			GraphicObjectCollection shapes = m_View.DrawingObjects;
			shapes.Add(import);
			shapes.Add(stats);
			shapes.Add(note);
			shapes.Add(ellipse);
			import.Connect(stats);
		}

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}
}
