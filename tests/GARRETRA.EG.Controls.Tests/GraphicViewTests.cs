using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Controls;
using GARRETRA.EG.Controls.GraphicObjects;
using Xunit;

namespace GARRETRA.EG.Controls.Tests
{
	// The view with its mouse and key handlers reachable, as a user's mouse would reach them.
	public class TestView : GraphicView
	{
		public System.Collections.Generic.List<UpdateType> Updates = new System.Collections.Generic.List<UpdateType>();

		public TestView()
		{
			Size = new Size(500, 400);
			UpdateEvent += (s, e) => Updates.Add(e.UpdateType);
		}

		public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		public void Move(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
		public void Release(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		public void Drag(int x1, int y1, int x2, int y2)
		{
			Press(x1, y1);
			Move((x1 + x2) / 2, (y1 + y2) / 2);
			Move(x2, y2);
			Release(x2, y2);
		}
		public void Key(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
	}

	public class GraphicViewTests
	{
		// As the example: tasks A (60,80) and B (240,80), 36 x 36, joined by an arrow, and task C
		// (60,200) on its own.
		private static TestView MakeView(out TaskGraphic a, out TaskGraphic b, out TaskGraphic c)
		{
			TestView view = new TestView();
			view.AllowDragging = true;
			a = new TaskGraphic(60, 80);
			a.Label.Text = "Import Data";
			b = new TaskGraphic(240, 80);
			b.Label.Text = "Summary Statistics";
			c = new TaskGraphic(60, 200);
			c.Label.Text = "Standardize";
			view.DrawingObjects.Add(a);
			view.DrawingObjects.Add(b);
			view.DrawingObjects.Add(c);
			a.Connect(b);
			using (Bitmap bmp = new Bitmap(500, 400))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				view.DrawingObjects.DrawObjects(g, 1f, false, 0);
			}
			return view;
		}

		// A control shown on the canvas is hidden with its graphic.
		[Fact]
		public void HidingAControlGraphicHidesItsControl()
		{
			TestView view = new TestView();
			Button button = new Button();
			ControlGraphic graphic = new ControlGraphic(60, 80, button, view);
			view.DrawingObjects.Add(graphic);
			using (Bitmap bmp = new Bitmap(500, 400))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				view.DrawingObjects.DrawObjects(g, 1f, false, 0);
				Assert.True(button.Visible);
				graphic.Visible = false;
				view.DrawingObjects.DrawObjects(g, 1f, false, 0);
			}
			Assert.False(button.Visible);
		}

		private static ArrowGraphic ArrowBetween(GraphicObjectCollection shapes, GraphicObject from, GraphicObject to)
		{
			foreach (GraphicObject g in shapes)
			{
				ArrowGraphic arrow = g as ArrowGraphic;
				if (arrow != null && arrow.ConnectFrom == from && arrow.ConnectTo == to)
					return arrow;
			}
			return null;
		}

		[Fact]
		public void ClickSelectsShape()
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			view.Press(250, 90);
			view.Release(250, 90);
			Assert.Same(b, view.SelectedObject);
			Assert.True(b.Selected);
			Assert.False(a.Selected);
			Assert.Contains(UpdateType.GraphicSelected, view.Updates);
		}

		[Fact]
		public void DragMovesShapeOntoGrid()
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			view.ShowGrid = true;
			view.SnapToGrid = true;
			view.Drag(70, 210, 173, 251);
			Assert.Equal(new Point(160, 240), c.GetPosition());
			Assert.Contains(UpdateType.GraphicMoved, view.Updates);
		}

		[Fact]
		public void DragFromRightEdgeConnectsShapes()
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			view.Drag(93, 220, 250, 90);
			Assert.True(c.GetChildren().Contains(b));
			Assert.True(b.GetParents().Contains(c));
			Assert.NotNull(ArrowBetween(view.DrawingObjects, c, b));
			Assert.False(b.Selected);
		}

		// Snap rounds to the nearest line of the 20 grid, an exact half down, and only while the
		// grid is shown and snapping is on.
		[Theory]
		[InlineData(true, true, 29, 31, 20, 40)]
		[InlineData(true, true, 30, 10, 20, 0)]
		[InlineData(false, true, 29, 31, 29, 31)]
		[InlineData(true, false, 29, 31, 29, 31)]
		public void SnapToGrid(bool showGrid, bool snap, int x, int y, int ex, int ey)
		{
			GraphicView view = new GraphicView();
			view.ShowGrid = showGrid;
			view.SnapToGrid = snap;
			Assert.Equal(new Point(ex, ey), view.SNAP2GRID(x, y));
		}

		// On the shape, on its caption, in the connect band along its right edge, and beside it.
		[Theory]
		[InlineData(70, 90, "a", false)]
		[InlineData(78, 122, "a", false)]
		[InlineData(95, 90, "a", true)]
		[InlineData(89, 90, "a", false)]
		[InlineData(150, 98, "arrow", false)]
		[InlineData(150, 150, null, false)]
		public void HitTesting(int x, int y, string expected, bool expectConnect)
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			bool onConnect = false;
			GraphicObject hit = view.DrawingObjects.FindObjectAtPoint(new Point(x, y), ref onConnect);
			GraphicObject want = expected == "a" ? a : expected == "arrow" ? (GraphicObject)ArrowBetween(view.DrawingObjects, a, b) : null;
			Assert.Same(want, hit);
			Assert.Equal(expectConnect, onConnect);
		}

		// Points in surface units; with margins shown the surface sits 20 px further right and
		// down on screen. The band selects what it touches, dragged either way.
		[Theory]
		[InlineData(false, 40, 60, 80, 230, "ac")]
		[InlineData(false, 120, 260, 40, 60, "ac")]
		[InlineData(true, 40, 60, 80, 230, "ac")]
		[InlineData(true, 30, 60, 55, 230, "")]
		[InlineData(false, 250, 60, 300, 100, "b")]
		public void BandSelectsTouchedShapes(bool margins, int x1, int y1, int x2, int y2, string expected)
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			view.ShowMargins = margins;
			int m = margins ? 20 : 0;
			view.Drag(x1 + m, y1 + m, x2 + m, y2 + m);
			string selected = (a.Selected ? "a" : "") + (b.Selected ? "b" : "") + (c.Selected ? "c" : "");
			Assert.Equal(expected, selected);
		}

		[Fact]
		public void PressOnSelectedShapeMovesTheSelectionTogether()
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			view.Drag(40, 60, 80, 230);
			view.Drag(70, 90, 80, 110);
			Assert.Equal(new Point(70, 100), a.GetPosition());
			Assert.Equal(new Point(70, 220), c.GetPosition());
			Assert.False(b.Selected);

			view.Press(400, 350);
			view.Release(400, 350);
			Assert.Empty(view.SelectedObjects);
		}

		// A link that exists, a drop on the source itself or on empty surface adds nothing.
		[Theory]
		[InlineData(93, 90, 250, 90)]
		[InlineData(93, 90, 70, 90)]
		[InlineData(93, 90, 400, 350)]
		public void ConnectionRules(int x1, int y1, int x2, int y2)
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			view.Drag(x1, y1, x2, y2);
			Assert.Equal(new ArrayList { b }, a.GetChildren());
			Assert.Equal(4, view.DrawingObjects.Count);
		}

		// Right goes to the first child, Left to the first parent, Down and Up through the
		// parentless tasks in top-to-bottom order.
		[Theory]
		[InlineData("a", Keys.Right, "b")]
		[InlineData("b", Keys.Left, "a")]
		[InlineData("a", Keys.Down, "c")]
		[InlineData("c", Keys.Up, "a")]
		[InlineData("c", Keys.Right, "c")]
		public void KeyboardNavigation(string from, Keys key, string to)
		{
			TaskGraphic a, b, c;
			TestView view = MakeView(out a, out b, out c);
			Hashtable byName = new Hashtable { { "a", a }, { "b", b }, { "c", c } };
			view.SelectedObject = (GraphicObject)byName[from];
			view.Key(key);
			Assert.Same(byName[to], view.SelectedObject);
		}
	}
}
