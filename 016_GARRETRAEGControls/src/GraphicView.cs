/*
 * A WinForms control that draws a collection of graphic objects on a scrollable, zoomable page
 * surface, and lets the user select, band-select, move, resize, connect and rename them with mouse
 * and keyboard. A mouse press picks a mode by setting one of the flags selectionDragging,
 * connectionDragging, dragging or resizing. OnMouseMove and the scroll timer act on that flag, and
 * OnMouseUp finishes the gesture and clears it. ScrollPosition holds the negated scroll bar values
 * and, with Zoom and the optional margin mOffset, converts client points to surface units (CC2GOC)
 * and back (GOC2CC, GOC2SC). Changes are reported through UpdateEvent, and ResizeSurfaceBounds
 * followed by AdjustScrollBars keeps the surface and the scroll bars in step after objects move or
 * the zoom changes. A static AutoArrange lays out parent and child hierarchies in columns on the
 * grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GARRETRA.EG.Controls.GraphicObjects;

namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// Holds the drawing objects, the current selection, the scroll and zoom state and the editing
	/// overlay. The same instance state is shared by the mouse, keyboard, drag-and-drop and timer
	/// handlers.
	/// </summary>
	public class GraphicView : System.Windows.Forms.Control
	{
		#region Public Delegate Definitions

		/// <summary>
		/// Signature of UpdateEvent handlers. Each notification carries an UpdateType, the object
		/// concerned, a point and a rotation value.
		/// </summary>
		public delegate void UpdateEventHandler(Object sender, UpdateEventArgs e);

		public delegate void SelectionChangedEventHandler(Object sender, SelectionChangedEventArgs e);

		#endregion

		#region Public Events

        /// <summary>
        /// Add and remove are marked Synchronized, so they lock on the instance and subscriptions
        /// from several threads are serialized. Subscribers receive selection, deselection, move,
        /// rotate, rename, delete and activate notifications through OnUpdate.
        /// </summary>
        public event UpdateEventHandler UpdateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mUpdateEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mUpdateEvent -= value;
            }
        }

		#endregion


		/// <summary>
		/// GridOffset rejects any spacing below this with ArgumentOutOfRangeException.
		/// </summary>
		private const float MinimumGridSize = 10.0f;

		#region Internal Declarations
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing delegate for UpdateEvent; OnUpdate invokes it when it is not null.
		/// </summary>
		private GraphicView.UpdateEventHandler mUpdateEvent;

		// Grid
		private bool m_bSnapToGrid = false;
	
		// Others
		private Point dragOffset;
		/// <summary>
		/// Client point of the last press; SelectRectangle ignores pointer moves that stay within 5
		/// pixels of it.
		/// </summary>
		private Point prevMousePT;
		private Point selectedPT;
		/// <summary>
		/// Negated scroll bar values in zoomed client pixels: a VScrollBar.Value of 200 is stored
		/// as Y = -200. OnPaint translates by it and CC2GOC subtracts it.
		/// </summary>
		internal Point ScrollPosition;
		/// <summary>
		/// Handle being dragged during a resize. OnMouseDown sets it, and SetCursor rewrites it
		/// whenever the pointer is over a node of an object.
		/// </summary>
		private GARRETRA.EG.Controls.GraphicObjects.NodeType selectionNode;
		private bool selectionDragging;
		private bool connectionDragging;
		/// <summary>
		/// Together with originalRotation, this offsets the angle computed in the rotate branch of
		/// OnMouseMove.
		/// </summary>
		private float startingRotation;
		private float originalRotation;
		/// <summary>
		/// While true, presses are ignored and moves only show the wait cursor.
		/// </summary>
		protected bool Busy;

		private bool dragging;
		private bool rotating;
		private bool resizing;

        /// <summary>
        /// While true, OnMouseMove skips all hit testing and mode handling and only calls the base
        /// method.
        /// </summary>
        private bool displayingMenu;
        #endregion

        #region Public Fields/Properties

		/// <summary>
		/// Margin width in surface units. It is applied to conversions, painting and surface size
		/// only when ShowMargins is set.
		/// </summary>
		internal int mOffset;

		/// <summary>
		/// Lets a slow second click on the selected object's label start a rename. BeginEdit still
		/// requires LabelEdit to be true.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool AllowMouseClickEdit
		{
			get { return mAllowMouseClickEdit; }
			set { mAllowMouseClickEdit = value; }
		}
		private bool mAllowDragging = false;
		private bool mAllowMouseClickEdit = false;

		/// <summary>
		/// BeginEdit does nothing unless this is true, whether it is started by F2 or by a click.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool LabelEdit
		{
			get { return mLabelEdit;}
			set { mLabelEdit = value;}
		}
		private bool mLabelEdit = false;

		/// <summary>
		/// The setter mirrors both the control and the edit box through RightToLeft, so the inline
		/// editor follows the view's direction.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool Mirrored
		{
			get { return m_Mirrored; }
			set
			{
				m_Mirrored = value;
				this.RightToLeft = m_Mirrored ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
				if (EditBox != null)
				{
					EditBox.RightToLeft = m_Mirrored ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
				}
			}
		}

		/// <summary>
		/// Snapping takes effect only when ShowGrid is also true and GridOffset is positive; see
		/// SNAP2GRID.
		/// </summary>
		public bool SnapToGrid
		{
			get { return m_bSnapToGrid; }
			set { m_bSnapToGrid = value; }
		}
        #endregion

		#region Private Declarations
		/// <summary>
		/// Band or connection line in zoomed surface pixels (client point minus ScrollPosition). X
		/// and Y are the press point, and Width and Height may be negative when dragging up or
		/// left.
		/// </summary>
		private System.Drawing.Rectangle selectionRect;
		/// <summary>
		/// Drawable area in unzoomed surface units: whole pages plus the margin on both sides.
		/// ResizeSurfaceBounds recomputes it; the setter only stores it.
		/// </summary>
		private System.Drawing.Rectangle m_SurfaceBounds;
		/// <summary>
		/// Size of one page in surface units, 850 by 1100 by default. The surface is always a whole
		/// number of pages.
		/// </summary>
		private System.Drawing.Rectangle m_PageSize;
		/// <summary>
		/// Screen resolutions recorded on each paint and passed on to the drawing collection.
		/// </summary>
		private int m_HorizRes;
		private int m_VertRes;
		private bool m_ShowGrid = false;
		private bool m_ShowMargins = false;
		/// <summary>
		/// True while the edit box is shown over a label; EndEdit clears it.
		/// </summary>
		private bool m_EditMode = false;
		/// <summary>
		/// Label text saved when editing begins, restored by EndEdit on cancel or on empty input.
		/// </summary>
		private string m_EditText;
		private bool m_Mirrored;

		// Tooltip
		private GARRETRA.EG.Controls.GraphicObjects.GraphicObject m_LastToolTipGraphic;

		private Color m_NonPrintingAreaColor;
		private Color m_GridColor;
		private float m_GridSize;
		private int m_AutoArrangeOffsetX;
		private int m_AutoArrangeOffsetY;
		private int m_GridLineWidth;
		private int m_MarginLineWidth;
		private Color m_MarginColor;
		private GARRETRA.EG.Controls.GraphicObjects.GraphicObject m_SelectedObject;
		private GARRETRA.EG.Controls.GraphicObjects.GraphicObject m_PreviousObject;
		private GARRETRA.EG.Controls.GraphicObjects.GraphicObject m_ConnectObject;
		private GARRETRA.EG.Controls.GraphicObjects.GraphicObject m_ResizingObject;
		/// <summary>
		/// Time of the last press on an object. The gap to the next press tells a slow second click
		/// (rename) from a double click.
		/// </summary>
		private DateTime m_LastClickDateTime;
		private GARRETRA.EG.Controls.GraphicObjects.GraphicObject m_EditingObject;
		/// <summary>
		/// Scale from surface units to client pixels. The Zoom setter keeps it at 0.05 or more, so
		/// the divisions by Zoom in the conversions cannot divide by zero.
		/// </summary>
		private float m_Zoom;
		private bool m_ShowScrollBars = true;
		/// <summary>
		/// OnDragOver scrolls directly on each drag-over event only when this is true; otherwise it
		/// starts the scroll timer.
		/// </summary>
		protected bool CanScroll = false;
		/// <summary>
		/// Guards BeginScroll, so the timer is started once per edge visit rather than on every
		/// mouse move.
		/// </summary>
		private bool ScrollTimerActive = false;
		/// <summary>
		/// True between OnDragEnter and the drop or leave. While it is set, MoveSelected changes
		/// nothing, so the timer's move step does not drag selected objects during an OLE drag.
		/// </summary>
		private bool DragScroll = false;

		/// <summary>
		/// Objects shown and hit tested. SetDrawingObjects or the instance AutoArrange may replace
		/// it with another collection.
		/// </summary>
		private GraphicObjectCollection m_DrawingObjects;
		/// <summary>
		/// Objects touched by the current band or connection drag. Their Selected flag is toggled
		/// on entry and again on exit, so this list records what has to be undone; it is cleared on
		/// mouse up.
		/// </summary>
		private GraphicObjectCollection m_SelectionObjects;
		/// <summary>
		/// Arrow reused to draw the connection being dragged; it is not added to DrawingObjects.
		/// </summary>
		private GARRETRA.EG.Controls.GraphicObjects.ArrowGraphic mArrow;
		#endregion

		#region Gui Controls
		/// <summary>
		/// Inline label editor, positioned over the label in client pixels and resized as the user
		/// types.
		/// </summary>
		private System.Windows.Forms.TextBox EditBox;
		private System.Windows.Forms.HScrollBar HScrollBar;
		private System.Windows.Forms.VScrollBar VScrollBar;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Ticks every 100 ms while the pointer sits near an edge during a drag, driving
		/// OnDragScrollTimerElapsedEvent.
		/// </summary>
		private System.Windows.Forms.Timer scrollTimer;
		#endregion

		public GraphicView()
		{
			// Set before InitializeComponent, which reads GridOffset; the page size must not be
			// empty for ResizeSurfaceBounds.
			m_Zoom = 1.0f;
			m_GridSize = 20.0f;
			m_GridLineWidth = 1;
			m_GridColor = Color.Gainsboro;
			m_MarginLineWidth = 1;
			m_MarginColor = Color.DarkGray;
			m_NonPrintingAreaColor = SystemColors.ControlDark;
			m_PageSize = new Rectangle(0, 0, 850, 1100);
			mOffset = 20;
			m_AutoArrangeOffsetX = 40;
			m_AutoArrangeOffsetY = 40;
			// Both collections exist before InitializeComponent, so handlers and painting find
			// DrawingObjects non-null from the start.
			m_DrawingObjects = new GraphicObjectCollection();
			m_SelectionObjects = new GraphicObjectCollection();
			mArrow = new ArrowGraphic();
			InitializeComponent();
		}

		/// <summary>
		/// The components container owns the tooltip and the scroll timer, so disposing it releases
		/// both.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Event Handlers
        /// <summary>
        /// Ignores EndScroll and maps the new bar value to ScrollPosition, capped so the last pixel
        /// of the surface stays at the client bottom. With Maximum 1500, client height 400 and
        /// NewValue 1200, min(1101, 1200) gives ScrollPosition.Y = -1101. Any label edit is
        /// committed first because the edit box sits at fixed client coordinates and would not
        /// follow the scroll.
        /// </summary>
        private void OnVirticalScrollEvent(object sender, ScrollEventArgs e)
		{
			if (e.Type != System.Windows.Forms.ScrollEventType.EndScroll)
			{
				EndEdit(false);
				this.ScrollPosition.Y = -Math.Min(this.VScrollBar.Maximum - this.ClientRectangle.Height + 1, e.NewValue);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Horizontal counterpart of the vertical handler, capped by the client width.
		/// </summary>
		private void OnHorizontalScrollEvent(object sender, ScrollEventArgs e)
		{
			if (e.Type != System.Windows.Forms.ScrollEventType.EndScroll)
			{
				EndEdit(false);
				this.ScrollPosition.X = -Math.Min(this.HScrollBar.Maximum - this.ClientRectangle.Width + 1, e.NewValue);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Each tick reads the current pointer. Within 18 pixels of an edge (the scroll bars
		/// excluded) it scrolls toward that edge; a positive amount scrolls up or left. A band drag
		/// scrolls two grid steps (40 at a GridOffset of 20) and extends the band; an object drag
		/// scrolls one step and moves the selection so the grabbed object follows the pointer.
		/// </summary>
		private void OnDragScrollTimerElapsedEvent(Object sender, EventArgs e)
		{
			Point globalPos = System.Windows.Forms.Control.MousePosition;
			Point mousePos = PointToClient(new Point(globalPos.X, globalPos.Y));

			if (this.selectionDragging)
			{
				if (mousePos.Y >= this.ClientRectangle.Height - (this.HScrollBar.Visible ? this.HScrollBar.Height : 0) - 18)
				{
					ScrollVertical(-(int)(this.m_GridSize * 2));
				}
				if (mousePos.X >= this.ClientRectangle.Width - (this.VScrollBar.Visible ? this.VScrollBar.Width : 0) - 18)
				{
					ScrollHorizontal(-(int)(this.m_GridSize * 2));
				}
				if (mousePos.Y <= 18)
				{
					ScrollVertical((int)(this.m_GridSize * 2));
				}
				if (mousePos.X <= 18)
				{
					ScrollHorizontal((int)(this.m_GridSize * 2));
				}

				SelectRectangle(mousePos);
			}
			else
			{
				if (mousePos.Y >= this.ClientRectangle.Height - (this.HScrollBar.Visible ? this.HScrollBar.Height : 0) - 18)
				{
					ScrollVertical(-(int)this.m_GridSize);
				}
				if (mousePos.X >= this.ClientRectangle.Width - (this.VScrollBar.Visible ? this.VScrollBar.Width : 0) - 18)
				{
					ScrollHorizontal(-(int)this.m_GridSize);
				}
				if (mousePos.Y <= 18)
				{
					ScrollVertical((int)this.m_GridSize);
				}
				if (mousePos.X <= 18)
				{
					ScrollHorizontal((int)this.m_GridSize);
				}

				// The pointer is converted after scrolling, so the target position already
				// reflects the new ScrollPosition.
				Point mouse = CC2GOC(mousePos);
				mouse.Offset(dragOffset.X, dragOffset.Y);

				if (m_SelectedObject != null)
				{
					Point offset = new Point(mouse.X - m_SelectedObject.X, mouse.Y - m_SelectedObject.Y);

					MoveSelected(offset);
					EnsureVisible(m_SelectedObject);
					ResizeSurfaceBounds();
				}
			}
		}

		/// <summary>
		/// Runs only while the box is visible and focused, so setting Text in BeginEdit does not
		/// trigger a resize before the box is shown. It copies the text into the label,
		/// recalculates the label, and resizes and recenters the box around the label's new width.
		/// </summary>
		private void OnEditBoxTextChanged(object sender, EventArgs e)
		{
			if (EditBox.Visible && EditBox.Focused)
			{
				int SelectionStart = EditBox.SelectionStart;

				SizeF size;
				SizeF size2 = SizeF.Empty;
				int LabelWidth = EditBox.Width;
				int Width = 0;

				using (Graphics g = this.CreateGraphics())
				{
					size = g.MeasureString(EditBox.Text, EditBox.Font);

					// Only non-empty text reaches the label, so clearing the box leaves the
					// label's last text in place for measuring.
					if (m_EditingObject != null && EditBox.Text.Length > 0)
					{
						m_EditingObject.Label.Text = EditBox.Text;
						m_EditingObject.Calculate(g);

                        // Label width is scaled only when zooming in; below 1 the box keeps the
                        // unscaled width, matching the font rule in BeginEdit.
                        Width = Zoom > 1f ? (int)(m_EditingObject.Label.Width * Zoom) : m_EditingObject.Label.Width;
					}
					// Empty text measures zero height, so a sample string supplies the line height
					// instead.
					if ((int)size.Height <= 0)
					{
						size2 = g.MeasureString("ABC", EditBox.Font);
					}
				}
				// The local named width holds the box height: one line per label width of text,
				// plus 4. A text 15 high and 250 wide in a 100-wide label gives 15 * (250 / 100 +
				// 1) + 4 = 49.
				LabelWidth = Width;

				// Get Min Width
				if (LabelWidth <= 40)
					LabelWidth = 40;

				// Get Width
				int width = (int)size.Height + 4;
				if ((int)size.Width > LabelWidth && LabelWidth > 0)
					width = (int)size.Height * ((int)size.Width / LabelWidth + 1) + 4;
				if ((int)size.Height <= 0)
					width = (int)size2.Height + 4;

				// Get Position
				Point ScrollPos = this.ScrollPosition;
                // Centers the box on the label: label coordinates plus the unzoomed scroll, then
                // zoomed. Center.X 100, ScrollPos.X -40 and Zoom 2 give (100 - 20) * 2 = 160, less
                // half the box width.
                int X = (int)((this.m_EditingObject.Label.Center.X + ScrollPos.X / Zoom) * Zoom) - LabelWidth / 2;
                int Y = (int)((this.m_EditingObject.Label.Y - 1 + ScrollPos.Y / Zoom) * Zoom);

				// The caret position saved at entry is put back after the box has been moved and
				// resized.
				EditBox.SelectionStart = 0;
                if (this.m_ShowMargins)
                    EditBox.Location = new Point(X + (int)(mOffset * Zoom), Y - 1 + (int)(mOffset * Zoom));
                else
                    EditBox.Location = new Point(X, Y - 1);
                EditBox.Size = new Size(LabelWidth + 1, width);
				EditBox.SelectionStart = SelectionStart;
			}
		}

		/// <summary>
		/// Return commits the text and Escape restores the saved text; both end editing and
		/// repaint.
		/// </summary>
		private void OnEditBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				EndEdit(false);
				this.Invalidate();
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				EndEdit(true);
				this.Invalidate();
			}
		}

		#endregion
		
        #region Event Creators

		/// <summary>
		/// Single point through which every notification of this control passes. A derived class
		/// can override it to see each one before subscribers do.
		/// </summary>
		protected virtual void OnUpdate(UpdateEventArgs e)
		{
			if (mUpdateEvent != null)
			{
				mUpdateEvent(this, e);
			}
		}

		/// <summary>
		/// Called by OnMouseUp only after CanConnect has accepted the pair; it links the objects
		/// through ConnectFrom.Connect.
		/// </summary>
		protected virtual void OnConnect(GARRETRA.EG.Controls.GraphicObjects.GraphicObject ConnectFrom, GARRETRA.EG.Controls.GraphicObjects.GraphicObject ConnectTo)
		{
			ConnectFrom.Connect(ConnectTo);
		}

		#endregion

		#region Events Handling

		/// <summary>
		/// Return, F2 and Delete are left alone while editing, so the edit box keeps those keys.
		/// Return and Delete only raise GraphicActivate or GraphicDeleted for the current object,
		/// which may be null; this method removes nothing itself.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					if (!IsEditMode)
					{
						e.Handled = true;
						OnUpdate(new UpdateEventArgs(UpdateType.GraphicActivate, m_SelectedObject, new Point(0, 0), 0));
					}
					break;
				case Keys.F2:
					if (!IsEditMode)
					{
						e.Handled = true;
						BeginEdit();
					}
					break;
				case Keys.Delete:
					if (!IsEditMode)
					{
						e.Handled = true;
						OnUpdate(new UpdateEventArgs(UpdateType.GraphicDeleted, m_SelectedObject, new Point(0, 0), 0));
					}
					break;
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					e.Handled = true;
					// Arrow keys walk the parent and child graph through GetNextGraphicObject.
					// When no move is possible the same object comes back and
					// RaiseSelectGraphicEvent does nothing.
					RaiseSelectGraphicEvent(GetNextGraphicObject(this.SelectedObject, e.KeyCode));
					break;
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// A press on empty surface clears the selection and starts a band, on a handle of the
		/// selected object a resize, on a shape's right edge a connection, and elsewhere on an
		/// object selects it and starts a move when AllowDragging is set. A double click activates
		/// the selected object; with AllowMouseClickEdit a later click on its label renames it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only left presses start a gesture; Busy and a missing collection end it here, after
			// the base event has fired.
			if (Busy || e.Button != MouseButtons.Left || DrawingObjects == null)
				return;

			// Any open edit is committed before hit testing, so the label text is settled before
			// the selection can change.
			EndEdit(false);
			if (!Focused)
				Focus();

			// pt is in surface units for hit testing, while prevMousePT keeps the client point for
			// the 5-pixel band threshold.
			Point pt = CC2GOC(e.X, e.Y);
			prevMousePT = new Point(e.X, e.Y);
			selectedPT = pt;

			bool onConnect = false;
			// FindObjectAtPoint also reports through onConnect whether the point lies on the
			// object's connection area.
			GraphicObject graphic = DrawingObjects.FindObjectAtPoint(pt, ref onConnect);

			if (graphic == null)
			{
				RaiseSelectGraphicEvent(null);
				m_SelectionObjects.Clear();
				// Band origin in zoomed surface pixels: a press at (50, 60) with ScrollPosition
				// (-100, 0) stores (150, 60).
				selectionRect = new Rectangle(e.X - ScrollPosition.X, e.Y - ScrollPosition.Y, 0, 0);
				selectionDragging = true;
			}
			else if (graphic.Selected && graphic.Nodes && graphic.HitNode(pt) && graphic.NodeAt(pt) != NodeType.None)
			{
				// A resize needs the object to be selected already and to show nodes, so the first
				// press on a shape only selects it.
				m_ResizingObject = graphic;
				selectionNode = graphic.NodeAt(pt);
				resizing = true;
			}
			else if (onConnect)
			{
				// A connection drag reuses the band rectangle: its origin is the arrow tail and
				// its far corner the tip.
				m_ConnectObject = graphic;
				m_SelectionObjects.Clear();
				selectionRect = new Rectangle(e.X - ScrollPosition.X, e.Y - ScrollPosition.Y, 0, 0);
				selectionDragging = true;
				connectionDragging = true;
			}
			else
			{
				// The previous press time is kept so the gap between the two presses can be
				// measured below.
				DateTime lastClick = m_LastClickDateTime;
				m_LastClickDateTime = DateTime.Now;
				// A real double click on the current object activates it and starts no drag.
				if (graphic == m_SelectedObject && e.Clicks > 1)
				{
					OnUpdate(new UpdateEventArgs(UpdateType.GraphicActivate, graphic, new Point(0, 0), 0));
					return;
				}
				// Rename needs the object already selected, the press on its label, and a gap
				// longer than the system double-click time; quicker second presses were handled as
				// a double click above.
				if (graphic == m_SelectedObject && AllowMouseClickEdit && graphic.Label != null && graphic.Label.HitTest(pt) &&
					(m_LastClickDateTime - lastClick).TotalMilliseconds > SystemInformation.DoubleClickTime)
				{
					BeginEdit();
					return;
				}

				// A press on an object of a multiple selection keeps the others, so they move
				// together.
				if (graphic.Selected)
					SelectObject(graphic, false);
				else
					RaiseSelectGraphicEvent(graphic);

				// Object at (100, 80) pressed at (110, 95) gives (-10, -15); a later pointer at
				// (200, 200) then targets (190, 185).
				dragOffset = new Point(graphic.X - pt.X, graphic.Y - pt.Y);
				// With AllowDragging off, the press only selects and OnMouseMove moves nothing.
				dragging = AllowDragging;
			}
			Invalidate();
		}

		/// <summary>
		/// Ends what the press started: a connection is made when it ends on another shape that
		/// CanConnect accepts, a band leaves its objects selected, and moved objects snap to the
		/// grid.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The edge-scroll timer is stopped whatever the gesture was.
			EndScroll();
			if (connectionDragging)
			{
				// Undo the highlight of the shapes the arrow tip passed over.
				foreach (GraphicObject g in m_SelectionObjects)
					g.Selected = !g.Selected;

				// The target may be null or the source itself; CanConnect rejects both, and arrows
				// are excluded as targets here.
				GraphicObject target = DrawingObjects.FindObjectAtPoint(CC2GOC(e.X, e.Y));
				if (!(target is ArrowGraphic) && CanConnect(m_ConnectObject, target))
					OnConnect(m_ConnectObject, target);
			}
			else if (selectionDragging)
			{
				// If the band dropped the previous primary object, the first selected object in
				// collection order becomes primary and takes the control's focus state.
				if (m_SelectedObject == null || !m_SelectedObject.Selected)
				{
					ArrayList selected = SelectedObjects;
					m_SelectedObject = selected.Count > 0 ? (GraphicObject)selected[0] : null;
					if (m_SelectedObject != null)
						m_SelectedObject.Focus = Focused;
				}
			}
			else if (dragging)
			{
				// Every selected object is snapped, not only the grabbed one. Snapping changes
				// positions only when grid and snapping are on, and each change is reported as
				// GraphicMoved.
				foreach (GraphicObject g in m_DrawingObjects)
				{
					Point snapped = SNAP2GRID(g.GetPosition());
					if (g.Selected && snapped != g.GetPosition())
					{
						g.SetPosition(snapped);
						OnUpdate(new UpdateEventArgs(UpdateType.GraphicMoved, g, snapped, 0.0f));
					}
				}
			}

			// All mode flags are reset and the capture taken in SetCursor is released, so the next
			// press starts clean.
			m_SelectionObjects.Clear();
			selectionDragging = false;
			connectionDragging = false;
			dragging = false;
			resizing = false;
			Capture = false;

			// The surface is resized first, because AdjustScrollBars derives its ranges from
			// SurfaceBounds.
			ResizeSurfaceBounds();
			AdjustScrollBars();
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// During a band drag, only the band and edge scrolling are updated. Otherwise the tooltip
		/// and cursor follow the pointer, and the primary object is moved, rotated or resized, but
		/// only while it is selected and no label is being edited.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (Busy)
			{
				Cursor.Current = Cursors.WaitCursor;
				return;
			}
			else if (!displayingMenu)
			{
				if (selectionDragging && e.Button == MouseButtons.Left)
				{
					SelectRectangle(new Point(e.X, e.Y));

					// The same 18-pixel edge zone as the timer uses; reaching it starts the timer,
					// which keeps scrolling while the pointer rests there.
					if (e.Y >= this.ClientRectangle.Height - (this.HScrollBar.Visible ? this.HScrollBar.Height : 0) - 18 ||
						e.X >= this.ClientRectangle.Width - (this.VScrollBar.Visible ? this.VScrollBar.Width : 0) - 18 ||
						e.Y <= 18 ||
						e.X <= 18)
					{
						BeginScroll();
					}

					this.Invalidate();
				}
				else
				{
					Point pt = CC2GOC(e.X, e.Y);

					SetToolTipText(pt);
					SetCursor(pt);

					if (m_SelectedObject != null && m_SelectedObject.Selected && !m_EditMode)
					{
						if (dragging)
						{
							if (e.Y >= this.ClientRectangle.Height - (this.HScrollBar.Visible ? this.HScrollBar.Height : 0) - 18 ||
								e.X >= this.ClientRectangle.Width - (this.VScrollBar.Visible ? this.VScrollBar.Width : 0) - 18 ||
								e.Y <= 18 ||
								e.X <= 18)
							{
								BeginScroll();
							}

							if (m_SelectedObject != null)
							{
								pt.Offset(dragOffset.X, dragOffset.Y);
								// Delta from the primary object's position to the target.
								// MoveSelected applies the same delta to every selected object, so
								// a multiple selection moves as one.
								Point offset = new Point(pt.X - m_SelectedObject.X, pt.Y - m_SelectedObject.Y);

								MoveSelected(offset);

								ResizeSurfaceBounds();
								EnsureVisible(m_SelectedObject);
							}

							this.Invalidate();
						}
						else if (rotating)
						{
							float Rotation = AngleToPoint(m_SelectedObject.GetPosition(), pt);
							// IEEERemainder folds the angle into -180..180 before truncation: a
							// raw 270 becomes -90.
							Rotation = (int)Math.IEEERemainder(Rotation - startingRotation + originalRotation, 360.0);
							m_SelectedObject.Rotation = Rotation;

							OnUpdate(new UpdateEventArgs(UpdateType.GraphicRotated, m_SelectedObject, new Point(0, 0), Rotation));

							this.Invalidate();
						}
						else if (resizing)
						{
							// Handles resize shapes only, to at least 16 units on each side,
							// keeping the opposite edge or corner fixed. BottomRight with the
							// shape at (100, 100) and the pointer at (130, 105) gives size (30,
							// 16).
							if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.BottomRight)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;
									shapeGraphic.SetSize(new Size(Math.Max(16, pt.X - shapeGraphic.X), Math.Max(16, pt.Y - shapeGraphic.Y)));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.RightCenter)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;
									shapeGraphic.SetSize(new Size(Math.Max(16, pt.X - shapeGraphic.X), shapeGraphic.Height));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.BottomCenter)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;
									shapeGraphic.SetSize(new Size(shapeGraphic.Width, Math.Max(16, pt.Y - shapeGraphic.Y)));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.TopRight)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;

									int left	= shapeGraphic.X;
									// TopRight with the shape at (100, 100) size 80x60 and the
									// pointer at (200, 150): top = min(144, 150) = 144 and right =
									// max(116, 200) = 200, giving position (100, 144) and size
									// 100x16.
									int top		= Math.Min(shapeGraphic.Y + shapeGraphic.Height - 16, pt.Y);
									int right	= Math.Max(shapeGraphic.X + 16, pt.X);
									int bottom	= shapeGraphic.Y + shapeGraphic.Height;

									shapeGraphic.SetPosition (new Point(left, top));
									shapeGraphic.SetSize(new Size(right - left, bottom - top));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.TopLeft)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;

									// Dragged left and top edges are also clamped to zero, so a
									// shape cannot be pulled to negative coordinates from this
									// side.
									int left	= Math.Min (Math.Max (0, pt.X), shapeGraphic.X + shapeGraphic.Width - 16);
									int top		= Math.Min (Math.Max (0, pt.Y), shapeGraphic.Y + shapeGraphic.Height - 16);
									int right	= shapeGraphic.X + shapeGraphic.Width;
									int bottom	= shapeGraphic.Y + shapeGraphic.Height;

									shapeGraphic.SetPosition (new Point(left, top));
									shapeGraphic.SetSize(new Size(right - left, bottom - top));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.BottomLeft)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;

									int left	= Math.Min (Math.Max (0, pt.X), shapeGraphic.X + shapeGraphic.Width - 16);
									int top		= shapeGraphic.Y;
									int right	= shapeGraphic.X + shapeGraphic.Width;
									int bottom	= Math.Max(shapeGraphic.Y + 16, pt.Y);

									shapeGraphic.SetPosition (new Point(left, top));
									shapeGraphic.SetSize(new Size(right - left, bottom - top));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.TopCenter)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;

									int left	= shapeGraphic.X;
									int top		= Math.Min (Math.Max (0, pt.Y), shapeGraphic.Y + shapeGraphic.Height - 16);
									int right	= shapeGraphic.X + shapeGraphic.Width;
									int bottom	= shapeGraphic.Y + shapeGraphic.Height;

									shapeGraphic.SetPosition (new Point(left, top));
									shapeGraphic.SetSize(new Size(right - left, bottom - top));
								}
							}
							else if (selectionNode == GARRETRA.EG.Controls.GraphicObjects.NodeType.LeftCenter)
							{
								if (m_ResizingObject is ShapeGraphic)
								{
									ShapeGraphic shapeGraphic = (ShapeGraphic)m_ResizingObject;

									int left	= Math.Min (Math.Max (0, pt.X), shapeGraphic.X + shapeGraphic.Width - 16);
									int top		= shapeGraphic.Y;
									int right	= shapeGraphic.X + shapeGraphic.Width;
									int bottom	= shapeGraphic.Y + shapeGraphic.Height;

									shapeGraphic.SetPosition (new Point(left, top));
									shapeGraphic.SetSize(new Size(right - left, bottom - top));
								}
							}
							else if (selectionNode == NodeType.Head)
							{
								// Head moves the arrow's end point and Tail its start point, each
								// clamped to non-negative coordinates; the other end is set again
								// unchanged.
								if (m_ResizingObject is ArrowGraphic)
								{
									ArrowGraphic arrowGraphic = (ArrowGraphic)m_ResizingObject;
									Point startPosition = arrowGraphic.GetStartPosition();
									Point endPosition = new Point (Math.Max (0, pt.X), Math.Max (0, pt.Y));

									arrowGraphic.SetStartPosition(startPosition);
									arrowGraphic.SetEndPosition(endPosition);
								}
							}
							else if (selectionNode == NodeType.Tail)
							{
								if (m_ResizingObject is ArrowGraphic)
								{
									ArrowGraphic arrowGraphic = (ArrowGraphic)m_ResizingObject;
									Point endPosition = arrowGraphic.GetEndPosition();
									Point startPosition = new Point(Math.Max(0, pt.X), Math.Max(0, pt.Y));

									arrowGraphic.SetStartPosition(startPosition);
									arrowGraphic.SetEndPosition(endPosition);
								}
							}
							this.Invalidate();
						}
					}
				}
			}
			
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Marks an OLE drag in progress so that MoveSelected stands still and OnDragOver handles
		/// edge scrolling.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			CanScroll = false;
			DragScroll = true;
			ScrollTimerActive = false;
			base.OnDragEnter (drgevent);
		}

		/// <summary>
		/// Leaving or dropping stops the timer and clears all drag-scroll state.
		/// </summary>
		protected override void OnDragLeave(EventArgs drgevent)
		{
			scrollTimer.Stop();
			CanScroll = false;
			DragScroll = false;
			ScrollTimerActive = false;
			base.OnDragLeave (drgevent);
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			scrollTimer.Stop();
			CanScroll = false;
			DragScroll = false;
			ScrollTimerActive = false;
			base.OnDragDrop (drgevent);
		}

		/// <summary>
		/// Inside the safe zone the timer is stopped. Outside it, the control either scrolls one
		/// grid step per event when CanScroll is set, with the top and left thresholds at 10 pixels
		/// here, or starts the timer.
		/// </summary>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			Point mouse = PointToClient(new Point(drgevent.X, drgevent.Y));

			if (mouse.Y <= this.ClientRectangle.Height - (this.HScrollBar.Visible ? this.HScrollBar.Height : 0) - 18 &&
				mouse.X <= this.ClientRectangle.Width - (this.VScrollBar.Visible ? this.VScrollBar.Width : 0) - 18 &&
				mouse.Y >= 18 &&
				mouse.X >= 18)
			{
				CanScroll = false;
				scrollTimer.Stop();
			}
			else
			{
				if (CanScroll)
				{
					if (mouse.Y >= this.ClientRectangle.Height - (this.HScrollBar.Visible ? this.HScrollBar.Height : 0) - 18)
						ScrollVertical(-(int)this.m_GridSize);
					if (mouse.X >= this.ClientRectangle.Width - (this.VScrollBar.Visible ? this.VScrollBar.Width : 0) - 18)
						ScrollHorizontal(-(int)this.m_GridSize);
					if (mouse.Y <= 10)
						ScrollVertical((int)this.m_GridSize);
					if (mouse.X <= 10)
						ScrollHorizontal((int)this.m_GridSize);
				}
				else if (!ScrollTimerActive)
				{
					scrollTimer.Start();
				}
			}

			base.OnDragOver (drgevent);
		}


		/// <summary>
		/// Each 120 units of wheel delta scroll max(1, 2 * GridOffset * Zoom) pixels. A GridOffset
		/// of 20 at Zoom 1.5 gives 60 per notch upward, and a Delta of -240 gives -120, scrolling
		/// down. A delta below 120 in size scrolls nothing.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (this.Visible && e.Delta != 0)
			{
				int ScrollOffset = (int)(GridOffset * Zoom);
				int Amount = (e.Delta / 120) * Math.Max(1, (int)(ScrollOffset * 2));

				ScrollVertical(Amount);
			}
		}

		/// <summary>
		/// After a resize the view returns to the origin, the selected object is scrolled back into
		/// view and the bars are refitted to the new client size.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			EndEdit(false);
			SetScrollPosition(new Point(0, 0));
			EnsureVisible(SelectedObject);
			AdjustScrollBars();
		}

		/// <summary>
		/// Claims the arrow keys while focused, so they reach OnKeyDown instead of moving focus
		/// between controls.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (this.Focused)
			{
				if (keyData == Keys.Down ||
					keyData == Keys.Up ||
					keyData == Keys.Right ||
					keyData == Keys.Left )
				{
					return true;
				}
			}
			return base.IsInputKey(keyData);
		}
		
		/// <summary>
		/// The whole paint is translated by ScrollPosition. It draws the background, grid and
		/// margins, then the objects at the current zoom and margin offset, then the connection
		/// arrow or the band on top. Half-pixel offset is used only in margin layout.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			if (m_ShowMargins)
			{
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.SmoothingMode = SmoothingMode.Default;
			}

			m_HorizRes = (int) g.DpiX;
			m_VertRes = (int) g.DpiY;

			Point pt = ScrollPosition;
			g.TranslateTransform(pt.X, pt.Y);

			// ### DRAW THE LAYOUT ###
			DrawBackground(g, m_ShowMargins);

			DrawingObjects.HorizontalResolution = (int)g.DpiX;
			DrawingObjects.VerticalResolution = (int)g.DpiY;

			// Scale the drawing surface and translate by our offset
            float Zoom = this.Zoom;
			float Offset = m_ShowMargins ? mOffset : 0;
			DrawingObjects.DrawObjects(g, Zoom, Focused, Offset);

			if (connectionDragging)
			{
				DrawConnectionArrow(g, this.selectionRect);
			}

			else if (selectionDragging)
			{
				DrawSelectionRectangle(g, this.selectionRect);
			}

			if (this.VScrollBar.Visible && this.HScrollBar.Visible && ShowScrollBars)
			{
				// Fills the square between the two bars. Because the graphics are translated, the
				// absolute scroll amounts are added back to place it at its client position.
				Rectangle rec = new Rectangle(HScrollBar.Right - 1 + Math.Abs(pt.X), VScrollBar.Bottom - 1 + Math.Abs(pt.Y), VScrollBar.Width + 1, HScrollBar.Height + 1);
				using (SolidBrush b = new SolidBrush(System.Drawing.SystemColors.Control))
				{
					g.FillRectangle(b, rec);
				}
			}

			// When hosted in a Panel, the child controls are reattached if their Parent has been
			// cleared.
			if (Parent is System.Windows.Forms.Panel)
			{
				if (this.VScrollBar.Parent == null)
				{
					this.VScrollBar.Parent = this;
				}
				if (this.HScrollBar.Parent == null)
				{
					this.HScrollBar.Parent = this;
				}
				if (this.EditBox.Parent == null)
				{
					this.EditBox.Parent = this;
				}
			}
		}

		#endregion

		#region Helper Routines

		/// <summary>
		/// Creates the child controls, tooltip and timer, and wires the timer tick, the edit box
		/// keys and text changes, and both scroll handlers. The small scroll step starts at one
		/// grid step, which is why m_GridSize is set before this runs. Double buffering and user
		/// paint make OnPaint the only source of drawing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.EditBox = new System.Windows.Forms.TextBox();
			this.VScrollBar = new System.Windows.Forms.VScrollBar();
			this.HScrollBar = new System.Windows.Forms.HScrollBar();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.scrollTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 700;
			this.toolTip.ReshowDelay = 100;
			// 
			// scrollTimer
			// 
			this.scrollTimer.Interval = 100;
			this.scrollTimer.Tick += new System.EventHandler(this.OnDragScrollTimerElapsedEvent);
			// 
			// EditBox
			// 
			this.EditBox.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			this.EditBox.AutoSize = false;
			this.EditBox.Multiline = true;
			this.EditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.EditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.EditBox.Location = new System.Drawing.Point(140, 139);
			this.EditBox.Name = "EditBox";
			this.EditBox.Size = new System.Drawing.Size(0, 0);
			this.EditBox.TabIndex = 1;
			this.EditBox.Text = "";
			this.EditBox.Visible = false;
			this.EditBox.WordWrap = false;
			this.EditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditBoxKeyDown);
			this.EditBox.TextChanged += new System.EventHandler(this.OnEditBoxTextChanged);

			// 
			// VScrollBar
			// 
			this.VScrollBar.Location = new System.Drawing.Point(0, 0);
			this.VScrollBar.TabIndex = 2;
			this.VScrollBar.Size = new System.Drawing.Size(0, 0);
			this.VScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnVirticalScrollEvent);
			this.VScrollBar.Minimum = 0;
			this.VScrollBar.SmallChange = (int)this.GridOffset;
			this.VScrollBar.LargeChange = 100;
			// 
			// HScrollBar
			// 
			this.HScrollBar.Location = new System.Drawing.Point(0, 0);
			this.HScrollBar.TabIndex = 3;
			this.HScrollBar.Size = new System.Drawing.Size(0, 0);
			this.HScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnHorizontalScrollEvent);
			this.HScrollBar.Minimum = 0;
			this.HScrollBar.SmallChange = (int)this.GridOffset;
			this.HScrollBar.LargeChange = 100;

			// 
			// this
			// 
			this.Name = "TalmeVik";
			this.Size = new System.Drawing.Size(0, 0);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Name = "TalmeVik";
			this.Size = new System.Drawing.Size(156, 156);

			this.Controls.Add(this.EditBox);
			this.Controls.Add(this.VScrollBar);
			this.Controls.Add(this.HScrollBar);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Screen point to unzoomed surface units. Unlike CC2GOC, it does not subtract the margin.
		/// </summary>
		public Point PointToZoom(Point pt)
		{
			Point CC = this.PointToClient(new Point(pt.X, pt.Y));
			Point pos = new Point((int)((CC.X - this.ScrollPosition.X) / this.Zoom), (int)((CC.Y - this.ScrollPosition.Y) / this.Zoom));
			return pos;
		}
		/// <summary>
		/// Takes the furthest right and bottom edges over all objects (labels included), rounds
		/// them up to whole pages and adds the margin on both sides. The remainder is never
		/// negative here, so an edge exactly on a page boundary, or an empty collection, still adds
		/// a page: 900 or 850 both give 2 pages (1700), or 1740 with margins of 20.
		/// </summary>
		public void ResizeSurfaceBounds()
		{
			SuspendLayout();

			int WidthR = 0;
			int HeightR = 0;

			if (DrawingObjects != null)
			{
				foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in DrawingObjects)
				{
					Rectangle ObjectRect = OutsideGraphicBounds(g, true);
					WidthR = Math.Max(ObjectRect.Right, WidthR);
					HeightR = Math.Max(ObjectRect.Bottom, HeightR);
				}
			}

			int VScrollSize = this.VScrollBar.Visible ? this.VScrollBar.Width : 0;
			int HScrollSize = this.HScrollBar.Visible ? this.HScrollBar.Height : 0;

			// Ensure that the surface bounds are divisible by the page size
			Rectangle ParentBounds = new Rectangle(SurfaceBounds.X, SurfaceBounds.Y, SurfaceBounds.Width - (VScrollSize + 2), SurfaceBounds.Height - (HScrollSize + 2));

			Rectangle Page = this.PageSize;

			int uWidth = WidthR / Page.Width;
			int xSleft = WidthR % Page.Width;

			if (xSleft >= 0) uWidth++;

			int uHeight = HeightR / Page.Height;
			int ySleft = HeightR % Page.Height;

			if (ySleft >= 0) uHeight++;

			int Offset = m_ShowMargins ? mOffset : 0;

			// Only the size changes; X and Y are kept.
			SurfaceBounds = new Rectangle(SurfaceBounds.X, SurfaceBounds.Y, uWidth * Page.Width + Offset * 2, uHeight * Page.Height + Offset * 2);

			ResumeLayout(false);
		}
		/// <summary>
		/// Picks the cursor from what lies under the pointer. Over an object it takes mouse capture
		/// so moves keep arriving outside the control, and it records m_ResizingObject,
		/// selectionNode or m_ConnectObject as side effects. Over empty surface capture is released
		/// unless a drag or resize is under way.
		/// </summary>
		protected virtual void SetCursor(Point pt)
		{
			bool OnConnect = false;
			GARRETRA.EG.Controls.GraphicObjects.GraphicObject Graphic = null;

			if (DrawingObjects != null)
			{
				Graphic = DrawingObjects.FindObjectAtPoint(pt, ref OnConnect);
			}

			if (Graphic != null)
			{
				Capture = true;

				// Is the point on a node?
				if (Graphic.HitNode(pt))
				{
					m_ResizingObject = Graphic;
					this.selectionNode = NodeType.None;
					if (Graphic.Nodes && Graphic.Selected)
						this.selectionNode = Graphic.NodeAt(pt);

					switch (selectionNode)
					{
						case NodeType.None: // None
							break;
						case NodeType.TopLeft: // TopLeft
						case NodeType.BottomRight:
							Cursor.Current = Cursors.SizeNWSE;
							break;
						case NodeType.TopRight: // TopRight
						case NodeType.BottomLeft:
							Cursor.Current = Cursors.SizeNESW;
							break;
						case NodeType.TopCenter: // TopCenter
						case NodeType.BottomCenter:
							Cursor.Current = Cursors.SizeNS;
							break;
						case NodeType.LeftCenter: // Center-Left
						case NodeType.RightCenter:
							Cursor.Current = Cursors.SizeWE;
							break;
						case NodeType.Tail:
						case NodeType.Head:
							// Both arrow ends show the vertical sizing cursor.
							Cursor.Current = Cursors.SizeNS;
							break;
					}

					return;
				}

				if (OnConnect)
				{
					m_ConnectObject = Graphic;
					Cursor.Current = Cursors.Cross;
				}
				else
				{
					Cursor.Current = Cursors.SizeAll;
				}
			}
			else if (!dragging && !resizing)
			{
				Cursor.Current = Cursors.Default;
				this.Capture = false;
			}
		}
		/// <summary>
		/// Acts once the pointer has moved 5 pixels from the press: from (100, 100), a move to
		/// (104, 103) is ignored and (106, 100) is not. It updates the band's far corner and
		/// converts the band to surface units.
		/// </summary>
		protected void SelectRectangle(Point ptClient)
		{
			if (ptClient.X >= prevMousePT.X + 5 || ptClient.X <= prevMousePT.X - 5 || ptClient.Y >= prevMousePT.Y + 5 || ptClient.Y <= prevMousePT.Y - 5)
			{
				// Set Rectangle
				Point ScrollPos = this.ScrollPosition;
				// Width is the zoomed surface pixel of the pointer minus the origin: pointer 300,
				// ScrollPosition.X -50 and origin 150 give 200.
				selectionRect.Width = ptClient.X - ScrollPos.X - selectionRect.X;
				selectionRect.Height = ptClient.Y - ScrollPos.Y - selectionRect.Y;

				Rectangle deZoomed = DeZoomRectangle(selectionRect);
				// Surface units, as CC2GOC gives them: the margin is taken off too.
				if (m_ShowMargins) deZoomed.Offset(-mOffset, -mOffset);

				// For a connection, only the object under the arrow tip is highlighted. Its
				// Selected flag is flipped on entry and flipped back on exit, without
				// notifications.
				if (connectionDragging)
				{
					foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in DrawingObjects)
					{
						Point pt = new Point(deZoomed.Right, deZoomed.Bottom);
						// Hit entire Graphic
						if (g.HitTest(pt))
						{
							if (!m_SelectionObjects.Contains(g))
							{
								m_SelectionObjects.Add(g);
								g.Selected = g.Selected ? false : true;
							}
						}
						else if (m_SelectionObjects.Contains(g))
						{
							m_SelectionObjects.Remove(g);
							g.Selected = g.Selected ? false : true;
						}
					}
				}
				else
				{
					// Normalized so a band dragged up or left still gives HitTest a positive size.
					NormalizeRect(ref deZoomed);

					foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in DrawingObjects)
					{
						// Is in bounds
						if (g.HitTest(deZoomed))
						{
							// Dosn't contain
							if (!m_SelectionObjects.Contains(g))
							{
								// Add Object
								m_SelectionObjects.Add(g);
								// Objects are toggled as the band reaches or leaves them, and each
								// change is reported as GraphicSelected or GraphicDeselected.
								g.Selected = g.Selected ? false : true;
								OnUpdate(new UpdateEventArgs(g.Selected ? UpdateType.GraphicSelected : UpdateType.GraphicDeselected, g, new Point(0, 0), 0));
							}
						}
						// Contains it
						else if (m_SelectionObjects.Contains(g))
						{
							// Remove Object
							m_SelectionObjects.Remove(g);
							g.Selected = g.Selected ? false : true;
							OnUpdate(new UpdateEventArgs(g.Selected ? UpdateType.GraphicSelected : UpdateType.GraphicDeselected, g, new Point(0, 0), 0));
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns the point unchanged unless GridOffset is positive, the grid is shown and
		/// snapping is on.
		/// </summary>
		public Point SNAP2GRID(int x, int y)
		{
			if (GridOffset > 0 && ShowGrid && m_bSnapToGrid)
			{
				return new Point(SNAP2GRIDX(x), SNAP2GRIDY(y));
			}
			else
			{
				return new Point(x, y);
			}
		}
		public Point SNAP2GRID(Point pt)
		{
			return SNAP2GRID (pt.X, pt.Y);
		}
		/// <summary>
		/// Rounds to the nearest grid line, with an exact half rounding down. With GridOffset 20,
		/// 31 gives tolerance 0.55 and becomes 40, while 30 gives 0.5 and stays 20.
		/// </summary>
		public int SNAP2GRIDX(int x)
		{
			if (GridOffset > 0 && ShowGrid && m_bSnapToGrid)
			{
				int gridX = x / (int)GridOffset;
				int newPos = gridX * (int)GridOffset;
				double tolerance = x / GridOffset - gridX;
				if (tolerance > 0.5f)
				{
					newPos = newPos + (int)GridOffset;
				}
				return newPos;

			}
			else
			{
				return x;
			}
		}
		/// <summary>
		/// Vertical counterpart of SNAP2GRIDX, with the same rounding.
		/// </summary>
		public int SNAP2GRIDY(int y)
		{
			if (GridOffset > 0 && ShowGrid && m_bSnapToGrid)
			{
				int gridY = y / (int)GridOffset;
				int newPos = gridY * (int)GridOffset;
				double tolerance = y / GridOffset - gridY;
				if (tolerance > 0.5f)
				{
					newPos = newPos + (int)GridOffset;
				}
				return newPos;
			}
			else
			{
				return y;
			}
		}
		/// <summary>
		/// Only left or upward moves are limited. The delta is cut so the leftmost or topmost
		/// selected object, label included, stops at zero: minX 15 with delta -40 becomes -15.
		/// Right and down moves pass through unchanged.
		/// </summary>
		protected Point AdjustOffsetPoint(Point deltaOffsetPT)
		{

			int deltaX = deltaOffsetPT.X;
			int deltaY = deltaOffsetPT.Y;


			// Make sure the move does not exceed the bounds
			if (deltaOffsetPT.X < 0 || deltaOffsetPT.Y < 0)
			{
				// -1 marks that no selected object has been measured yet; the first one found
				// replaces it.
				int minX = -1;
				int minY = -1;

				foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in m_DrawingObjects)
				{
					if (g.Selected)
					{
						Rectangle Rect = OutsideGraphicBounds(g, true);
						if (Rect.Left < minX || minX < 0)
						{
							minX = Rect.Left;
						}
						if (Rect.Top < minY || minY < 0)
						{
							minY = Rect.Top;
						}
					}
				}

				if (minX + deltaOffsetPT.X < 0)
				{
					deltaX = - minX;
				}
				if (minY + deltaOffsetPT.Y < 0)
				{
					deltaY = - minY;
				}
			}

			return new Point(deltaX, deltaY);
		}
		/// <summary>
		/// Applies the limited delta to each selected object separately and reports each changed
		/// position as GraphicMoved. Nothing moves while an OLE drag is in progress.
		/// </summary>
		protected void MoveSelected(Point deltaOffsetPT)
		{
			deltaOffsetPT = AdjustOffsetPoint(deltaOffsetPT);

			if (deltaOffsetPT.X != 0 || deltaOffsetPT.Y != 0)
			{
				if (!this.DragScroll)
				{
					int VScrollSize = this.VScrollBar.Visible ? this.VScrollBar.Width : 0;
					int HScrollSize = this.HScrollBar.Visible ? this.HScrollBar.Height : 0;
					int w = this.Bounds.Width - VScrollSize;
					int h = this.Bounds.Height - HScrollSize;

					Rectangle myBounds = m_SurfaceBounds;
					Rectangle visBounds = new Rectangle(this.HScrollBar.Value, this.VScrollBar.Value, w, h);

					foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in m_DrawingObjects)
					{
						if (g.Selected)
						{
							Rectangle objBounds = OutsideGraphicBounds(g, true);
							Point objPos = g.GetPosition();
							Point newObjPos = g.GetPosition();

							if (deltaOffsetPT.X  < 0)
							{
								// Lowest position that keeps the object's outer bounds at zero or
								// beyond: X 50 with OuterBounds.Left 42 gives 8.
								int xPosLimit = Math.Max(0, g.X - (g.OuterBounds.Left - 0));
								newObjPos.X = Math.Max(xPosLimit, g.Bounds.Left + deltaOffsetPT.X);
							}
							if (deltaOffsetPT.X > 0)
							{
								newObjPos.X = Math.Min(newObjPos.X + deltaOffsetPT.X, g.Bounds.Left + deltaOffsetPT.X);
							}

							if (deltaOffsetPT.Y < 0)
							{
								int yPosLimit = Math.Max(0, g.Y - (g.OuterBounds.Top - 0));
								newObjPos.Y = Math.Max(yPosLimit, g.Bounds.Top + deltaOffsetPT.Y);
							}
							if (deltaOffsetPT.Y > 0)
							{
								newObjPos.Y = Math.Min(newObjPos.Y + deltaOffsetPT.Y, g.Bounds.Top + deltaOffsetPT.Y);
							}

							if (objPos.X != newObjPos.X || objPos.Y != newObjPos.Y)
							{
								g.SetPosition(newObjPos);
								OnUpdate(new UpdateEventArgs(UpdateType.GraphicMoved, g, newObjPos, 0.0f));
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Starts the timer only once; the flag stays set until EndScroll.
		/// </summary>
		protected void BeginScroll()
		{
			if (!ScrollTimerActive)
			{
				ScrollTimerActive = true;
				scrollTimer.Start();
			}
		}
		/// <summary>
		/// Called on every mouse up, so the timer never outlives the gesture.
		/// </summary>
		protected void EndScroll()
		{
			scrollTimer.Stop();
			ScrollTimerActive = false;
		}
		/// <summary>
		/// The setter only stores the size; ResizeSurfaceBounds and AdjustScrollBars must run
		/// before the surface reflects it.
		/// </summary>
		public virtual System.Drawing.Rectangle PageSize
		{
			get	
			{
				return m_PageSize;
			}
			set	
			{
				m_PageSize = value;
			}
		}
		/// <summary>
		/// A derived class may override this. Returning null or an empty string shows no tip.
		/// </summary>
		protected virtual string GetToolTipText(GARRETRA.EG.Controls.GraphicObjects.GraphicObject Graphic)
		{
			if (Graphic.Label != null)
			{
				return Graphic.Label.Text;
			}
			return null;
		}
		public virtual System.Drawing.Rectangle SurfaceBounds
		{
			get	
			{
				return m_SurfaceBounds;
			}
			set	
			{
				m_SurfaceBounds = value;
			}
		}
		/// <summary>
		/// A tip is set only when the pointer comes onto an object from empty surface.
		/// m_LastToolTipGraphic is cleared only over empty surface, so passing straight from one
		/// object to another keeps the first tip.
		/// </summary>
		private void SetToolTipText(Point MousePoint)
		{
			GARRETRA.EG.Controls.GraphicObjects.GraphicObject TaskG = null;

			if (DrawingObjects != null)
			{
				TaskG = DrawingObjects.FindObjectAtPoint(MousePoint);
			}

			if (TaskG != null)
			{
				// New Tooltip?
				if (m_LastToolTipGraphic == null)
				{
					string szTip = GetToolTipText (TaskG);
					if (szTip != null && szTip != string.Empty)
					{
						m_LastToolTipGraphic = TaskG;
						if (this.toolTip.Active)
						{
							toolTip.Active = false;
						}
						toolTip.SetToolTip(this, szTip);
						toolTip.Active = true;
					}
				}
			}
			else
			{
				// No ToolTip
				m_LastToolTipGraphic = null;
				if (toolTip.Active)
				{
					toolTip.Active = false;
				}
			}
		}
		/// <summary>
		/// Clears the remembered object and hides any active tip.
		/// </summary>
		protected void EndToolTip()
		{
			m_LastToolTipGraphic = null;
			if (toolTip.Active)
			{
				toolTip.Active = false;
			}
		}
		/// <summary>
		/// Read only by OnPaint, to decide whether to fill the corner square between the bars.
		/// </summary>
		public bool ShowScrollBars
		{
			get
			{
				return m_ShowScrollBars;
			}
			set
			{
				m_ShowScrollBars = value;
			}
		}

		/// <summary>
		/// A bar is needed when the zoomed surface exceeds the client size on that axis. Maximum is
		/// overflow + page size (LargeChange) + 16 for the other bar, so the thumb reaches the
		/// surface end. A surface 1140 high at Zoom 1 in a client 400 high, with a horizontal bar
		/// showing, gives 740 + 400 + 16 = 1156. ScrollPosition is pulled back when the current
		/// value lies past the end.
		/// </summary>
		public void AdjustScrollBars()
		{
			SuspendLayout();
			Rectangle surfaceBounds = SurfaceBounds;

			int height = (int)(surfaceBounds.Height * Zoom - this.ClientRectangle.Height);
			int width = (int)(surfaceBounds.Width * Zoom - this.ClientRectangle.Width);

			int gridOffsetY = (int)(GridOffset * Zoom);
			int gridOffsetX = (int)(GridOffset * Zoom);

			bool vertClaims = false;
			bool horizClaims = false;

			if (height > 0)
				vertClaims = true;

			if (width > 0)
				horizClaims = true;

			// A zero-sized client shows no bars at all.
			if (this.ClientRectangle.Height <= 0 || this.ClientRectangle.Width <= 0)
			{
				vertClaims = false;
				horizClaims = false;
			}
			// Once one bar is present, the other shows even for an overflow of up to 16 pixels
			// below zero, because the first bar's thickness covers that much.
			if (horizClaims)
			{
				vertClaims = (height + 16 > 0);
			}
			if (vertClaims)
			{
				horizClaims = (width + 16) > 0;
			}

			int HeightOffset = horizClaims ? 16 : 0;
			int WidthOffset = vertClaims ? 16 : 0;

			height = (int)(surfaceBounds.Height * Zoom - this.ClientRectangle.Height);
			width = (int)(surfaceBounds.Width * Zoom - this.ClientRectangle.Width);

			// One zoomed grid step per arrow click on either bar.
			int SmallChange = Math.Max((int)(gridOffsetX * 1), 0);
			int SmallChange2 = Math.Max((int)(gridOffsetY * 1), 0);
			int LargeChange = Math.Max(this.ClientRectangle.Height, 0);
			int LargeChange2 = Math.Max(this.ClientRectangle.Width, 0);

			int Maximum = Math.Max(height + LargeChange + HeightOffset, 0);
			int Maximum2 = Math.Max(width + LargeChange2 + WidthOffset, 0);

			this.VScrollBar.Minimum = 0;
			this.VScrollBar.SmallChange = SmallChange;
			this.VScrollBar.LargeChange = LargeChange;
			this.VScrollBar.Maximum = Maximum;

			this.HScrollBar.Minimum = 0;
			this.HScrollBar.SmallChange = SmallChange2;
			this.HScrollBar.LargeChange = LargeChange2;
			this.HScrollBar.Maximum = Maximum2;

			int x = ScrollPosition.X;
			int y = ScrollPosition.Y;

			// A value at or past the end moves the view to the last reachable position.
			if (height + HeightOffset - this.VScrollBar.Value <= 0)
			{
				y = -(height + HeightOffset + 1);
			}
			// Without a vertical bar the view returns to the top.
			if (!vertClaims)
			{
				y = 0;

				if (horizClaims && width - this.HScrollBar.Value <= 0)
				{
					x = -width;
				}
			}

			if (width + WidthOffset - this.HScrollBar.Value <= 0)
			{
				x = -(width + WidthOffset + 1);
			}
			if (!horizClaims)
			{
				x = 0;

				if (vertClaims && height - this.VScrollBar.Value <= 0)
				{
					y = -height;
				}
			}

			ScrollPosition.X = x;
			ScrollPosition.Y = y;

			// Bars are 16 pixels thick along the right and bottom edges, each shortened by 16 when
			// both show so they leave the corner free.
			this.VScrollBar.Location = new Point(this.ClientRectangle.Right - 16, this.ClientRectangle.Top);
			this.VScrollBar.Size = new Size(16, horizClaims ? Math.Abs(this.ClientRectangle.Height) - 16 : Math.Abs(this.ClientRectangle.Height));
			this.HScrollBar.Location = new Point(this.ClientRectangle.Left, Math.Abs(this.ClientRectangle.Height) - 16);
			this.HScrollBar.Size = new Size(vertClaims ? Math.Abs(this.ClientRectangle.Width) - 16 : Math.Abs(this.ClientRectangle.Width), 16);
			this.VScrollBar.Visible = vertClaims;
			this.HScrollBar.Visible = horizClaims;
			ResumeLayout(true);
		}
		/// <summary>
		/// Values of 0.05 or less, negative ones included, become 0.05. Each change refits the
		/// surface and the bars and repaints.
		/// </summary>
		public float Zoom
		{
			get
			{
				return m_Zoom;
			}
			set
			{
				if (value > 0.05)
				{
					m_Zoom = value;
				} 
				else 
				{
					m_Zoom = 0.05f;
				}

				ResizeSurfaceBounds();
				AdjustScrollBars();
				Invalidate();
			}
		}

		public bool AllowDragging
		{
			get
			{
				return mAllowDragging;
			}
			set
			{
				mAllowDragging = value;
			}
		}
		/// <summary>
		/// Null or the same instance is ignored. A new collection resizes the surface, brings the
		/// selected object into view and refits the bars. DragScroll is cleared in every case.
		/// </summary>
		public void SetDrawingObjects(GraphicObjectCollection GraphicObjects)
		{
			DragScroll = false;
			if (GraphicObjects != null && m_DrawingObjects != GraphicObjects)
			{
				m_DrawingObjects = GraphicObjects;
				ResizeSurfaceBounds();
				EnsureVisible(this.m_SelectedObject);
				AdjustScrollBars();
			}
		}

		public GraphicObjectCollection DrawingObjects
		{
			get
			{
				return m_DrawingObjects;
			}
		}
		public virtual Color MarginColor
		{
			get
			{
				return m_MarginColor;
			}
			set
			{
				m_MarginColor = value;
				Invalidate();
			}
		}
			
		/// <summary>
		/// Values of zero or less throw ArgumentOutOfRangeException.
		/// </summary>
		public virtual int MarginLineWidth
		{
			get	
			{
				return m_MarginLineWidth;
			}
			set	
			{
				if (value > 0)
				{
					m_MarginLineWidth = value;
					Invalidate();
				}
				else
				{
					throw new ArgumentOutOfRangeException("MarginLineWidth", "MarginLineWidth must be greater than zero");
				}
			}
		}

		/// <summary>
		/// Also switches every coordinate conversion, since CC2GOC, GOC2CC and GOC2SC apply mOffset
		/// only when this is true. The surface is resized to add or remove the margins.
		/// </summary>
		public virtual bool ShowMargins
		{
			get
			{
				return m_ShowMargins;
			}
			set	
			{
				m_ShowMargins = value;
				this.ResizeSurfaceBounds();
				this.AdjustScrollBars();
				Invalidate();
			}
		}

		/// <summary>
		/// Also gates snapping, so hiding the grid turns snapping off as well.
		/// </summary>
		public virtual bool ShowGrid
		{
			get
			{
				return m_ShowGrid;
			}
			set	
			{
				m_ShowGrid = value;
				Invalidate();
			}
		}
		public virtual Color GridColor
		{
			get
			{
				return m_GridColor;
			}
			set	
			{
				m_GridColor = value;
				Invalidate();
			}
		}
		public virtual Color NonPrintingAreaColor
		{
			get
			{
				return m_NonPrintingAreaColor;
			}
			set	
			{
				m_NonPrintingAreaColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Values of zero or less throw ArgumentOutOfRangeException.
		/// </summary>
		public virtual int GridLineWidth
		{
			get		
			{
				return m_GridLineWidth;		
			}
			set		
			{
				if (value > 0)
				{
					m_GridLineWidth = value;	
					Invalidate();					
				}
				else
				{
					throw new ArgumentOutOfRangeException("GridLineWidth", "GridLineWidth must be greater than zero");
				}
			}
		}
		/// <summary>
		/// Grid spacing in surface units, also used as the snap step and as the scroll and wheel
		/// step. The setter only repaints; the bars pick up the new step on the next
		/// AdjustScrollBars.
		/// </summary>
		public virtual float GridOffset
		{
			get	
			{
				return m_GridSize;	
			}
			set	
			{
				if (value >= GraphicView.MinimumGridSize)
				{
					m_GridSize = value;					
					Invalidate();
				}
				else 
				{
					throw new ArgumentOutOfRangeException("GridSize", String.Format("Grid Size must be greater than {0}", GraphicView.MinimumGridSize));
				}
			}
		}
		/// <summary>
		/// Horizontal gap AutoArrange leaves between a parent column and its children's column.
		/// </summary>
		public int AutoArrangeOffsetX
		{
			get		
			{
				return m_AutoArrangeOffsetX;		
			}
			set		
			{
				m_AutoArrangeOffsetX = value;		
			}
		}
		/// <summary>
		/// Vertical gap AutoArrange leaves between siblings and between root trees.
		/// </summary>
		public int AutoArrangeOffsetY
		{
			get				
			{						
				return m_AutoArrangeOffsetY;						
			}
			set				
			{						
				m_AutoArrangeOffsetY = value;						
			}
		}
		/// <summary>
		/// Scales each field separately with truncation, so a rectangle (3, 3, 3, 3) at Zoom 0.5
		/// becomes (1, 1, 1, 1).
		/// </summary>
		protected System.Drawing.Rectangle ZoomRectangle(Rectangle originalRect)
		{
			Rectangle zoomed = new Rectangle((int)(originalRect.X * Zoom), (int)(originalRect.Y * Zoom), (int)(originalRect.Width * Zoom), (int)(originalRect.Height * Zoom));
			return zoomed;
		}
		/// <summary>
		/// Inverse of ZoomRectangle, also truncating each field.
		/// </summary>
		protected System.Drawing.Rectangle DeZoomRectangle(Rectangle originalRect)
		{
			Rectangle zoomed = new Rectangle((int)(originalRect.X / Zoom), (int)(originalRect.Y / Zoom), (int)(originalRect.Width / Zoom), (int)(originalRect.Height / Zoom));
			return zoomed;
		}
		/// <summary>
		/// In margin layout, the whole client is first filled with the non-printing color and the
		/// page area with BackColor; the grid is drawn next and the margins last, on top.
		/// </summary>
		protected virtual void DrawBackground(Graphics g, bool layout)
		{
			// Clear Output
			if (layout)
			{
				g.Clear(this.m_NonPrintingAreaColor);

				Rectangle myRect = ZoomRectangle(SurfaceBounds);

				using (SolidBrush brush = new SolidBrush(this.BackColor))
				{
					g.FillRectangle(brush, myRect);
				}
			}
			
			// Draw Background
			if (this.m_ShowGrid)
			{
				DrawGrid(g, layout);
			}
			
			// Draw Margins
			if (layout)
			{
				DrawMargins(g);
			}
		}
		/// <summary>
		/// Lines start one step in from the edge, not at zero. Without layout the grid covers the
		/// largest of the control, the zoomed surface and the scroll ranges, divided by zoom so
		/// lines are laid in surface units. With layout it covers only the pages, shifted by the
		/// margin. The container restores the caller's transform afterwards.
		/// </summary>
		protected virtual void DrawGrid(Graphics g, bool layout)
		{
			int xOffset;
			int yOffset;
			Rectangle printFilterRect;
			Rectangle scaledPageSize;
			GraphicsContainer container = g.BeginContainer();

			if (!layout)
			{
				xOffset = (int)GridOffset;
				yOffset = (int)GridOffset;
				printFilterRect = ZoomRectangle(SurfaceBounds);
				int Width = this.Bounds.Width;
				int Height = this.Bounds.Height;

				if (this.Bounds.Width < printFilterRect.Width)
					Width = printFilterRect.Width;
				if (this.Bounds.Height < printFilterRect.Height)
					Height = printFilterRect.Height;

				if (Height < this.VScrollBar.Maximum)
					Height = this.VScrollBar.Maximum;
				if (Width < this.HScrollBar.Maximum)
					Width = this.HScrollBar.Maximum;

				scaledPageSize = new Rectangle(0, 0, (int)(Width / Zoom), (int)(Height / Zoom));
			}
			else
			{
				xOffset = (int)GridOffset;
				yOffset = (int)GridOffset;
				printFilterRect = SurfaceBounds;
				scaledPageSize = new Rectangle(0, 0, printFilterRect.Width - mOffset*2, printFilterRect.Height - mOffset*2);
				g.TranslateTransform(mOffset * Zoom, mOffset * Zoom);
			}

			g.ScaleTransform(Zoom, Zoom);

			Pen gridLinePen = new Pen(GridColor, m_GridLineWidth);

			try
			{
				for (int y = yOffset; y < scaledPageSize.Height; y += yOffset)
				{
					g.DrawLine(gridLinePen, 0, y, scaledPageSize.Width, y);
				}
				for (int x = xOffset; x < scaledPageSize.Width; x += xOffset)
				{
					g.DrawLine(gridLinePen, x, 0, x, scaledPageSize.Height);
				}
			}
			finally
			{
				if (gridLinePen != null)
					((IDisposable)gridLinePen).Dispose();
			}

			g.EndContainer(container);
		}
		/// <summary>
		/// Counts pages across the content width, rounding a partial page up and returning 1 for an
		/// empty or narrow surface: 1740 with margins of 20 gives 1700 / 850 = 2.
		/// </summary>
		protected int GetHorizPages(float scale)
		{
			int Offset = m_ShowMargins ? mOffset : 0;
			int numHorizPages = 1;
			int left = 0;
			int sub = SurfaceBounds.Width - Offset*2;
			
			int uWidth = Math.DivRem(sub, PageSize.Width, out left);

			if (uWidth > 0)
			{
				int xleft = left > 0 ? 1 : 0;

				numHorizPages = uWidth + xleft;
			}

			return numHorizPages;
		}
		/// <summary>
		/// Vertical counterpart of GetHorizPages, using the page height.
		/// </summary>
		protected int GetVertPages(float scale)
		{
			int Offset = m_ShowMargins ? mOffset : 0;
			int numVertPages = 1;
			int top = 0;
			int sub = SurfaceBounds.Height - Offset*2;
			
			int uHeight = Math.DivRem(sub, PageSize.Height, out top);

			if (uHeight > 0)
			{
				int yTop = top > 0 ? 1 : 0;

				numVertPages = uHeight + yTop;
			}

			return numVertPages;
		}
		/// <summary>
		/// Fills the four margin strips with the non-printing color, outlines every whole page in
		/// dark gray inside the margin, and draws a black border around all of them. The page count
		/// comes from the full surface size: 1740 / 850 = 2 across.
		/// </summary>
		protected virtual void DrawMargins(Graphics g)
		{
			using (SolidBrush brush = new SolidBrush(this.m_NonPrintingAreaColor))
			{
				float Offset = this.mOffset;
				int uWidth = m_SurfaceBounds.Width / m_PageSize.Width;
				int uHeight = m_SurfaceBounds.Height / m_PageSize.Height;

				Rectangle rec = SurfaceBounds;
                RectangleF lRect = new RectangleF(rec.X * Zoom, rec.Y * Zoom, rec.Width * Zoom, Offset * Zoom);
                g.FillRectangle(brush, lRect);

                RectangleF lRect2 = new RectangleF(rec.X * Zoom, rec.Y * Zoom, Offset * Zoom, rec.Height * Zoom);
                g.FillRectangle(brush, lRect2);

                RectangleF lRect3 = new RectangleF((rec.X + rec.Width - Offset) * Zoom, rec.Y * Zoom, Offset * Zoom, rec.Height * Zoom);
                g.FillRectangle(brush, lRect3);

                RectangleF lRect4 = new RectangleF(rec.X * Zoom, (rec.Y + rec.Height - Offset) * Zoom, rec.Width * Zoom, Offset * Zoom);
                g.FillRectangle(brush, lRect4);

				for (int y = 0; y < uHeight; y++)
				{
					for (int x = 0; x < uWidth; x++)
					{
						RectangleF rect = new Rectangle(PageSize.Width * x, PageSize.Height * y, PageSize.Width, PageSize.Height);
						RectangleF rect2 = new RectangleF(rect.X * Zoom, rect.Y * Zoom, rect.Width * Zoom, rect.Height * Zoom);
						rect2.Offset(Offset * Zoom, Offset * Zoom);
						g.DrawRectangle(Pens.DarkGray, rect2.X, rect2.Y, rect2.Width, rect2.Height);
					}
				}

				int width = PageSize.Width * uWidth;
				int height = PageSize.Height * uHeight;

				RectangleF all = new RectangleF(rec.X * Zoom, rec.Y * Zoom, width * Zoom, height * Zoom);
				all.Offset(Offset * Zoom, Offset * Zoom);
				g.DrawRectangle(Pens.Black, all.X, all.Y, all.Width, all.Height);
			}
		}
		/// <summary>
		/// Repeats the bar decision of AdjustScrollBars without the client-size check and without
		/// changing anything; returns true only when both bars would show.
		/// </summary>
		private bool RequiresBothScrollBars()
		{
			Rectangle surfaceBounds = SurfaceBounds;

			float offsetHeight = GridOffset;
			float offsetWidth = GridOffset;
			float zoom = Zoom;

			int heightClient = this.ClientRectangle.Height;
			int WidthClient = this.ClientRectangle.Width;

			int height = (int)(surfaceBounds.Height * Zoom - heightClient);
			int width = (int)(surfaceBounds.Width * Zoom - WidthClient);

			int gridOffsetY = (int)(GridOffset * Zoom);
			int gridOffsetX = (int)(GridOffset * Zoom);

			bool vertClaims = false;
			bool horizClaims = false;

			if (height > 0)
				vertClaims = true;

			if (width > 0)
				horizClaims = true;

			if (horizClaims)
			{
				vertClaims = (height + 16) > 0;
			}
			if (vertClaims)
			{
				horizClaims = (width + 16) > 0;
			}

			if (vertClaims)
			{
				if (horizClaims)
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// (100, 50, -30, 20) becomes (70, 50, 30, 20).
		/// </summary>
		private void NormalizeRect(ref Rectangle Rect)
		{
			if (Rect.Width < 0)
			{
				Rect.X = (Rect.X + Rect.Width);
				Rect.Width = Rect.Width * -1;
			}
			if (Rect.Height < 0)
			{
				Rect.Y = (Rect.Y + Rect.Height);
				Rect.Height = Rect.Height * -1;
			}
		}
		/// <summary>
		/// With a visible label, the label is laid out via Calculate with Focus set to
		/// calculatefocused, and the old Focus is then restored. The result spans the leftmost and
		/// topmost of object and label, the wider of the two widths, and runs down to the label's
		/// bottom: object (100, 100, 80, 40) with label (90, 145, 100, 15) gives (90, 100, 100,
		/// 61).
		/// </summary>
		private Rectangle OutsideGraphicBounds(GraphicObjects.GraphicObject graphic, bool calculatefocused)
		{
			if (graphic.Label != null && graphic.Label.Visible)
			{
				bool focus = graphic.Focus;

                if (calculatefocused)
                    graphic.Focus = true;
                else
                    graphic.Focus = false;
				
				using (Graphics g = this.CreateGraphics())
				{
					graphic.Calculate(g);
					graphic.Focus = focus;

					int x = Math.Min(graphic.X, graphic.Label.X);
					int y = Math.Min(graphic.Y, graphic.Label.Y);
					int width = Math.Max(graphic.Width, graphic.Label.Width);
					int height = graphic.Label.Bounds.Bottom - graphic.Y + 1;

					Rectangle rect = new Rectangle (x, y, width, height);
					return rect;
				}
			}
			else
			{
				return graphic.Bounds;
			}
		}
		/// <summary>
		/// Same bounds in zoomed pixels, truncated per field.
		/// </summary>
		private Rectangle ZoomedOutsideGraphicBounds(GraphicObjects.GraphicObject graphic)
		{
			Rectangle R = OutsideGraphicBounds(graphic, true);
			return new Rectangle((int)(R.X * Zoom), (int)(R.Y * Zoom), (int)(R.Width * Zoom), (int)(R.Height * Zoom));
		}
		/// <summary>
		/// True only when the whole zoomed bounds fit in the area given by the scroll bar values
		/// and the client size less the visible bars. Null or hidden objects give false.
		/// </summary>
		public bool IsVisibleInRegion(GraphicObjects.GraphicObject graphic)
		{
			if (graphic != null && graphic.Visible)
			{
				Rectangle surfaceBounds = ZoomedOutsideGraphicBounds(graphic);

				int vertScrollWidth = this.VScrollBar.Visible ? this.VScrollBar.Width : 0;
				int horizScrollHeight = this.HScrollBar.Visible ? this.HScrollBar.Height : 0;

				int visibleWidth = this.Bounds.Width - (vertScrollWidth);
				int visibleHeight = this.Bounds.Height - (horizScrollHeight);

				// Defines what is visible
				Rectangle visibleArea = new Rectangle(this.HScrollBar.Value, this.VScrollBar.Value, visibleWidth, visibleHeight);

				if (surfaceBounds.Top >= visibleArea.Top &&
					surfaceBounds.Bottom <= visibleArea.Bottom &&
					surfaceBounds.Left >= visibleArea.Left &&
					surfaceBounds.Right <= visibleArea.Right)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// If the zoomed bounds start left of or above the margin, the object itself is moved by
		/// however far its bounds are negative. Otherwise the view is scrolled by the amount that
		/// brings the object inside, with a 2-pixel gap: visible top 300 and object top 250 give
		/// 300 - 248 = 52, scrolling up 52 when margins are off.
		/// </summary>
		public void EnsureVisible(GARRETRA.EG.Controls.GraphicObjects.GraphicObject graphic)
		{
			if (graphic != null)
			{

				int Offset = m_ShowMargins ? mOffset : 0;
				
				Rectangle surfaceBounds = ZoomedOutsideGraphicBounds(graphic);

				if (surfaceBounds.X < Offset || surfaceBounds.Y < Offset)
				{
					Rectangle rec = this.OutsideGraphicBounds(graphic, true);

					int newX = 0;
					if (rec.X < 0)
					{
						newX = Math.Abs(rec.X);
					}
					int newY = 0;
					if (rec.Y < 0)
					{
						newY = Math.Abs(rec.Y);
					}

					graphic.SetPosition(new Point(graphic.X + newX, graphic.Y + newY));
				}
				else
				{
					int vertScrollWidth = this.VScrollBar.Visible ? this.VScrollBar.Width : 0;
					int horizScrollHeight = this.HScrollBar.Visible ? this.HScrollBar.Height : 0;

					// Calculate the width and height required to view after the controls are displayed
					int visibleWidth = this.Bounds.Width - (vertScrollWidth);
					int visibleHeight = this.Bounds.Height - (horizScrollHeight);

					// Defines what is visible
					Rectangle visibleArea = new Rectangle(this.HScrollBar.Value, this.VScrollBar.Value, visibleWidth, visibleHeight);

					// Graphic Top is within VisibleArea
					bool topVisible = false;
					if (surfaceBounds.Top >= visibleArea.Top &&
						surfaceBounds.Bottom <= visibleArea.Bottom)
					{
						topVisible = true;
					}
					if (!topVisible)
					{
						int vertPixelsToScroll = 0;

						if (surfaceBounds.Top < visibleArea.Top)
						{
							vertPixelsToScroll = visibleArea.Top - (surfaceBounds.Top - 2) - Offset;
						}
						if (surfaceBounds.Bottom > visibleArea.Bottom)
						{
							vertPixelsToScroll = visibleArea.Bottom - (surfaceBounds.Bottom + 2) - Offset;
						}
						ScrollVertical(vertPixelsToScroll);
					}

					// Graphic Left is within VisibleArea
					bool leftVisible = false;
					if (surfaceBounds.Left >= visibleArea.Left &&
						surfaceBounds.Right <= visibleArea.Right)
					{
						leftVisible = true;
					}
					if (!leftVisible)
					{
						int horizPixelsToScroll = 0;

						if (surfaceBounds.Left < visibleArea.Left)
						{
							horizPixelsToScroll = visibleArea.Left - (surfaceBounds.Left - 2) - Offset;
						}
						if (surfaceBounds.Right > visibleArea.Right)
						{
							horizPixelsToScroll = visibleArea.Right - (surfaceBounds.Right + 2) - Offset;
						}
						ScrollHorizontal(horizPixelsToScroll);
					}
				}
			}
		}
		/// <summary>
		/// With no selection and no mouse button down (so a click's own selection wins), it selects
		/// the first non-arrow object in sort order. The cast admits only TaskGraphic; any other
		/// type gives null, which clears the selection.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			if (m_SelectedObject != null)
			{
				m_SelectedObject.Focus = true;
			}
			else if (m_SelectedObject == null && Control.MouseButtons == MouseButtons.None)
			{
				ArrayList list = new ArrayList();
				if (DrawingObjects != null)
				{
					foreach (GraphicObject g in DrawingObjects)
					{
						if (g.Type != GraphicType.Arrow && !list.Contains(g))
							list.Add(g);
					}
				}
				list.Sort();

				if (list.Count > 0)
				{
					RaiseSelectGraphicEvent(list[0] as GARRETRA.EG.Controls.GraphicObjects.TaskGraphic);
				}
			}
			EnsureVisible(m_SelectedObject);
			Invalidate();
		}
		/// <summary>
		/// Only the focus highlight is dropped; the selection stays.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			if (m_SelectedObject != null)
			{
				m_SelectedObject.Focus = false;
			}
			Invalidate();
		}
		/// <summary>
		/// Requires LabelEdit, a selected object, focus on the control and a visible label. The
		/// label is hidden so only the box shows, its text is saved, and the font is scaled only
		/// when zooming in. The box width is the measured text plus 8, capped at the label width
		/// and at least 40. A text 150 wide and 15 high in a 100-wide label gives a width of 100
		/// and a height of 15 * (150 / 100 + 1) + 4 = 34.
		/// </summary>
		public virtual void BeginEdit()
		{
			if (LabelEdit)
			{
				if (this.m_SelectedObject == null || !Focused)
				{
					return;
				}

				if (m_SelectedObject.Label != null && m_SelectedObject.Label.Visible)
				{
					m_EditMode = true;
					m_EditingObject = this.m_SelectedObject;

					m_EditingObject.Label.Visible = false;
					m_EditText = m_EditingObject.Label.Text;
					Invalidate();

					EditBox.Text = m_EditingObject.Label.Text;
					float fontSize = Zoom > 1 ? m_EditingObject.Label.Font.Size * Zoom : m_EditingObject.Label.Font.Size;
					this.EditBox.Font = new Font(EditBox.Font.Name, fontSize, EditBox.Font.Style);

					SizeF size;

					using (Graphics g = this.CreateGraphics())
					{
						size = g.MeasureString(EditBox.Text, EditBox.Font);

						if ((int)size.Height <= 0)
						{
							size = g.MeasureString("ABC", EditBox.Font);
						}
					}

					int LabelWidth = 80;
                    if (m_EditingObject != null)
                        LabelWidth = Zoom > 1f ? (int)(m_EditingObject.Label.Width * Zoom) : m_EditingObject.Label.Width;

					// Get Width
					int width = (int)size.Width + 8;
					if (width >= LabelWidth)
						width = LabelWidth;

					if (width <= 40)
						width = 40;

					// Get Height
					int height = (int)size.Height + 4;
					if ((int)size.Width > LabelWidth && width > 0)
						height = (int)size.Height * ((int)size.Width / width + 1) + 4;

					// Get Position
					Point ScrollPos = this.ScrollPosition;
					int X = (int)((this.m_SelectedObject.Label.Center.X + ScrollPos.X / Zoom) * Zoom) - width / 2;
					int Y = (int)((this.m_SelectedObject.Label.Y - 1 + ScrollPos.Y / Zoom) * Zoom);

                    if (this.m_ShowMargins)
                        EditBox.Location = new Point(X + (int)(mOffset * Zoom), Y - 1 + (int)(mOffset * Zoom));
                    else
                        EditBox.Location = new Point(X, Y - 1 );
					EditBox.Size = new Size(width + 1, height);
					EditBox.Show();
					EditBox.SelectAll();
					EditBox.Focus();
				}
			}
		}

		/// <summary>
		/// Does nothing unless editing. Non-empty text is committed and reported as GraphicRenamed;
		/// empty text or cancel restores the saved text. Focus returns to the control, which also
		/// takes it away from the box.
		/// </summary>
		public virtual void EndEdit(bool cancel)
		{
			if (m_EditMode)
			{
				m_EditMode = false;

				EditBox.Hide();

				if (m_EditingObject != null)
				{
					if (!cancel && EditBox.Text.Length > 0)
					{
						m_EditingObject.Label.Text = EditBox.Text;
						this.OnUpdate(new UpdateEventArgs(UpdateType.GraphicRenamed, m_EditingObject, new Point(0, 0), 0.0f));
					}
					else
					{
						m_EditingObject.Label.Text = m_EditText;
					}

					m_EditingObject.Label.Visible = true;
				}

				this.Focus();
			}
		}

		public bool IsEditMode
		{
			get
			{
				return m_EditMode;
			}
		}

		/// <summary>
		/// Works on a normalized copy, so the stored band keeps its signed size. The fill uses
		/// alpha 25 over the highlight color, so objects under the band stay visible.
		/// </summary>
		private void DrawSelectionRectangle(Graphics g, Rectangle selectionRect)
		{
			NormalizeRect(ref selectionRect);

			using (SolidBrush b = new SolidBrush(Color.FromArgb(25, SystemColors.Highlight)))
			using (Pen p = new Pen(Color.Black, 1))
			{
				g.DrawRectangle(p, selectionRect);
				g.FillRectangle(b, selectionRect);
			}
		}

		/// <summary>
		/// Rejects null, self-connections and pairs already linked in either direction list. A
		/// derived class can override it to add rules.
		/// </summary>
		protected virtual bool CanConnect(GARRETRA.EG.Controls.GraphicObjects.GraphicObject ConnectFrom, GARRETRA.EG.Controls.GraphicObjects.GraphicObject ConnectTo)
		{
			if (ConnectFrom != null && ConnectTo != null && ConnectFrom != ConnectTo)
			{
				ArrayList parents = ConnectTo.GetParents();
				if (parents.Contains(ConnectFrom))
				{
					return false;
				}

				ArrayList children = ConnectFrom.GetChildren();
				if (children.Contains(ConnectTo))
				{
					return false;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// End points are divided by zoom and then scaled back by the transform, so the dashed
		/// arrow lines up with the zoomed band.
		/// </summary>
		private void DrawConnectionArrow(Graphics g, Rectangle selectionRect)
		{
			// Draw Connection Arrow
			GraphicsContainer container = g.BeginContainer();
			g.ScaleTransform(this.Zoom, this.Zoom);
			mArrow.SetStartPosition(new Point((int)(selectionRect.Left / Zoom), (int)(selectionRect.Top / Zoom)));
			mArrow.SetEndPosition(new Point((int)(selectionRect.Right / Zoom), (int)(selectionRect.Bottom / Zoom)));
			mArrow.LineColor = SystemColors.ControlDarkDark;
			mArrow.LineStep = 0;
			mArrow.LineDash = true;
			mArrow.Draw(g);

			g.EndContainer(container);
		}

		/// <summary>
		/// A positive amount scrolls toward the top and a negative one toward the bottom. Value 100
		/// with amount 40 gives 60. Amount -500 with Maximum 1156 and a client 400 high gives
		/// min(757, 600) = 600. The bars are refitted afterwards.
		/// </summary>
		protected virtual void ScrollVertical(int amount)
		{
			if (this.ClientRectangle.Height > 0)
			{
				EndEdit(false);
				if (amount > 0)
				{
					VScrollBar.Value = Math.Max(0, VScrollBar.Value - amount);
					this.ScrollPosition.Y = -VScrollBar.Value;
				}
				else
				{
					int newVal = Math.Min(this.VScrollBar.Maximum - this.ClientRectangle.Height + 1, this.VScrollBar.Value - amount);
					VScrollBar.Value = Math.Max (0, newVal);
					this.ScrollPosition.Y = -VScrollBar.Value;
				}

				AdjustScrollBars();
				this.Invalidate();
			}
		}

		/// <summary>
		/// ptOffset is in surface units and must be zero or negative, because the bar values are
		/// set to its negated zoomed value and ScrollBar.Value throws outside Minimum to Maximum.
		/// </summary>
		protected void SetScrollPosition(Point ptOffset)
		{
			Point offset = new Point ((int)(ptOffset.X*Zoom), (int)(ptOffset.Y*Zoom));

			this.HScrollBar.Value = -offset.X;
			this.VScrollBar.Value = -offset.Y;

			this.ScrollPosition = offset;

			HScrollBar.Update();
			VScrollBar.Update();

			Invalidate();
		}

		/// <summary>
		/// Returns ScrollPosition in unzoomed surface units, mirroring SetScrollPosition.
		/// </summary>
		protected Point GetScrollPosition()
		{
			return new Point ((int)(ScrollPosition.X / Zoom), (int)(ScrollPosition.Y / Zoom));
		}

		/// <summary>
		/// Horizontal counterpart of ScrollVertical, with the same sign rule and cap.
		/// </summary>
		protected virtual void ScrollHorizontal(int amount)
		{
			if (this.ClientRectangle.Width > 0)
			{
				EndEdit(false);
				if (amount > 0)
				{
					HScrollBar.Value = Math.Max(0, HScrollBar.Value - amount);
					this.ScrollPosition.X = -HScrollBar.Value;
				}
				else
				{
					int newVal = Math.Min(this.HScrollBar.Maximum - this.ClientRectangle.Width + 1, HScrollBar.Value - amount);
					HScrollBar.Value = Math.Max(0, newVal);
					this.ScrollPosition.X = -HScrollBar.Value;
				}

				AdjustScrollBars();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Object that was primary before the last change made by SelectObject or
		/// RaiseSelectGraphicEvent.
		/// </summary>
		public GARRETRA.EG.Controls.GraphicObjects.GraphicObject PreviousObject
		{
			get
			{
				return m_PreviousObject;
			}
		}

		/// <summary>
		/// The setter selects the object and clears the others without raising any notification.
		/// </summary>
		public GARRETRA.EG.Controls.GraphicObjects.GraphicObject SelectedObject
		{
			get
			{
				return m_SelectedObject;
			}
			set
			{
				SelectObject(value, true);
			}
		}

		/// <summary>
		/// A new list on each call, in collection order; changing it does not change the selection.
		/// </summary>
		public ArrayList SelectedObjects
		{
			get
			{
				ArrayList selected = new ArrayList(m_DrawingObjects.Count);

				foreach (GraphicObject obj in m_DrawingObjects)
				{
					if (obj.Selected)
						selected.Add(obj);
				}

				return selected;
			}
		}

		/// <summary>
		/// Selects quietly and raises no UpdateEvent. It is skipped when the same non-null object
		/// is already primary. Focus is cleared on every object, and other selections are cleared
		/// only when asked.
		/// </summary>
		public void SelectObject(GARRETRA.EG.Controls.GraphicObjects.GraphicObject Graphic, bool ClearOtherSelections)
		{
			if (DrawingObjects != null)
			{
				if (Graphic != m_SelectedObject || Graphic == null)
				{
					foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in DrawingObjects)
					{
						g.Focus = false;
						if (ClearOtherSelections)
							g.Selected = false;
					}

					this.m_PreviousObject = this.m_SelectedObject;
					this.m_SelectedObject = Graphic;

					if (this.m_SelectedObject != null)
					{
						this.m_SelectedObject.Selected = true;
						this.m_SelectedObject.Focus = Focused;
					}
					
					EnsureVisible(Graphic);
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Deselects every selected object, reporting each one, then makes Graphic primary and
		/// reports GraphicSelected even when Graphic is null. GraphicCurrent follows when the
		/// control has focus. Passing the current non-null object does nothing.
		/// </summary>
		private void RaiseSelectGraphicEvent(GARRETRA.EG.Controls.GraphicObjects.GraphicObject Graphic)
		{
			if (Graphic != m_SelectedObject || Graphic == null)
			{
				foreach (GARRETRA.EG.Controls.GraphicObjects.GraphicObject g in DrawingObjects)
				{
					g.Focus = false;
					if (g.Selected)
					{
						g.Selected = false;
						OnUpdate(new UpdateEventArgs(UpdateType.GraphicDeselected, g, new Point(0, 0), 0));
					}
				}

				this.m_PreviousObject = this.m_SelectedObject;
				this.m_SelectedObject = Graphic;

				if (this.m_SelectedObject != null)
				{
					this.m_SelectedObject.Selected = true;
					this.m_SelectedObject.Focus = Focused;
				}
				
				OnUpdate(new UpdateEventArgs(UpdateType.GraphicSelected, Graphic, new Point(0, 0), 0f));
				if (this.m_SelectedObject != null && this.m_SelectedObject.Focus)
				{
					OnUpdate(new UpdateEventArgs(UpdateType.GraphicCurrent, this.m_SelectedObject, new Point(0, 0), 0));
				}
				
				EnsureVisible(Graphic);
				Invalidate();
			}
		}

		/// <summary>
		/// Returns the direction from Origin to Target in degrees, scaling the radian result of
		/// Math.Atan2. Client y grows downward, so a target straight below gives 90.
		/// </summary>
		private float AngleToPoint(Point Origin, Point Target)
		{
			Target.X = Target.X - Origin.X;
			Target.Y = Target.Y - Origin.Y;

			float rotation = (float)(Math.Atan2(Target.Y, Target.X) / 0.017453292519943295);

			return rotation;
		}

		/// <summary>
		/// Right picks the first child and Left the first parent, both in sort order. Down and Up
		/// move to the next or previous sibling under the first parent, or between parentless task
		/// objects when there is no parent. When no move is possible the input comes back, and null
		/// comes back as null.
		/// </summary>
		public GraphicObjects.GraphicObject GetNextGraphicObject(GraphicObjects.GraphicObject Graphic, System.Windows.Forms.Keys KeyCode)
		{
			GraphicObjects.GraphicObject newGraphic = Graphic;

			if (Graphic != null)
			{
				switch (KeyCode)
				{
					case Keys.Right:
					{
						// Select first descendent
						ArrayList children = Graphic.GetChildren();

						children.Sort();

						if (children.Count > 0)
							newGraphic = children[0] as GraphicObjects.GraphicObject;

						break;
					}
					case Keys.Left:
					{
						// Select first ancesters
						ArrayList parents = Graphic.GetParents();

						parents.Sort();

						if (parents.Count > 0)
							newGraphic = parents[0] as GraphicObjects.GraphicObject;

						break;
					}
					case Keys.Down:
					{
						// Select next sibling
						// Select next Task
						ArrayList parents = Graphic.GetParents();

						if (parents.Count > 0)
						{
							GraphicObjects.GraphicObject parent = parents[0] as GraphicObjects.GraphicObject;
							ArrayList children = parent.GetChildren();
							
							children.Sort();

							bool nextFound = false;
							int index = 0;
							foreach (GraphicObjects.GraphicObject g in children)
							{
								if (nextFound)
								{
									newGraphic = g;
									break;
								}
								index++;
								// index is counted before the match test, so a match on the last
								// child leaves nextFound false and the result falls back to the
								// same object.
								if (g.ID == Graphic.ID && index != children.Count)
								{
									nextFound = true;
								}
							}
							
							if (!nextFound)
								newGraphic = Graphic;
						}
						else
						{
							ArrayList list = new ArrayList();
							foreach (GraphicObjects.GraphicObject g in DrawingObjects)
							{
								if (g is GARRETRA.EG.Controls.GraphicObjects.TaskGraphic)
								{
									if (!g.HasParents())
										list.Add(g);
								}
							}
							list.Sort();								

							// An object outside the root list (index -1) jumps to the first root
							// task.
							int index = list.IndexOf(Graphic);
							
							if (index < 0)
							{
								if (list.Count > 0)
								{
									newGraphic = list[0] as GraphicObjects.GraphicObject;
								}
							}
							else
							{
								if (index + 1 < list.Count)
								{
									newGraphic = list[index + 1] as GraphicObjects.GraphicObject;
								}
							}
						}
						break;
					}
					case Keys.Up:
					{
						// Select previous sibling
						// Select previous Task
						ArrayList parents = Graphic.GetParents();

						if (parents.Count > 0)
						{
							GraphicObjects.GraphicObject parent = parents[0] as GraphicObjects.GraphicObject;
							ArrayList siblings = parent.GetChildren();
							
							siblings.Sort();

							bool nextFound = false;
							int index = 0;
							foreach (GraphicObjects.GraphicObject g in siblings)
							{
								// The loop remembers each sibling before the match, so at the
								// match the remembered one is the previous sibling. A match at
								// index 0 leaves the object where it is.
								if (g.ID == Graphic.ID && index != 0)
								{
									nextFound = true;
									break;
								}
								else
								{
									newGraphic = g;
									index++;
								}
							}

							if (!nextFound)
								newGraphic = Graphic;
						}
						else
						{
							ArrayList list = new ArrayList();
							foreach (GraphicObjects.GraphicObject g in DrawingObjects)
							{
								if (g is GARRETRA.EG.Controls.GraphicObjects.TaskGraphic)
								{
									if (!g.HasParents())
										list.Add(g);
								}
							}
							list.Sort();
							// Reversed so that the "next" entry is the previous one in sort order.
							list.Reverse();

							int index = list.IndexOf(Graphic);
							
							if (index < 0)
							{
								if (list.Count > 0)
								{
									newGraphic = list[0] as GraphicObjects.GraphicObject;
								}
							}
							else
							{
								if (index + 1 < list.Count)
								{
									newGraphic = list[index + 1] as GraphicObjects.GraphicObject;
								}
							}
						}
						break;
					}
				}
			}

			return newGraphic;
		}

		/// <summary>
		/// Client point to surface units: remove the scroll, divide by zoom, then subtract the
		/// margin. Client (150, 100), ScrollPosition (-50, 0), Zoom 2 and margin 20 give (80, 30).
		/// Results are truncated.
		/// </summary>
		public Point CC2GOC(int X, int Y)
		{
			float Offset = m_ShowMargins ? mOffset : 0;

			float x = (X - ScrollPosition.X) / Zoom;
			float y = (Y - ScrollPosition.Y) / Zoom;

			Point translate = new Point((int)(x - Offset), (int)(y - Offset));

			return translate;
		}
		public Point CC2GOC(Point pt)
		{
			return CC2GOC (pt.X, pt.Y);
		}
		/// <summary>
		/// Screen point to surface units, through the client conversion.
		/// </summary>
		public Point SC2GOC(int X, int Y)
		{
			return CC2GOC(this.PointToClient(new Point(X, Y)));
		}
		public Point SC2GOC(Point pt)
		{
			return CC2GOC(this.PointToClient(pt));
		}

		/// <summary>
		/// Inverse of CC2GOC, finished with PointToScreen; the margin is zoomed here because it is
		/// added after scaling.
		/// </summary>
		public Point GOC2SC(int X, int Y)
		{
			float Offset = this.ShowMargins ? mOffset : 0;

			float x = (X * Zoom) + ScrollPosition.X;
			float y = (Y * Zoom) + ScrollPosition.Y;

			Point translate = new Point((int)(x + (Offset * Zoom)), (int)(y + (Offset * Zoom)));

			return this.PointToScreen(translate);
		}
		public Point GOC2SC(Point pt)
		{
			return GOC2SC (pt.X, pt.Y);
		}

		/// <summary>
		/// Inverse of CC2GOC in client pixels: surface (80, 30) gives back (150, 100) in the CC2GOC
		/// example.
		/// </summary>
		public Point GOC2CC(int X, int Y)
		{
			float Offset = this.ShowMargins ? mOffset : 0;

			float x = (X * Zoom) + ScrollPosition.X;
			float y = (Y * Zoom) + ScrollPosition.Y;

			Point translate = new Point((int)(x + (Offset * Zoom)), (int)(y + (Offset * Zoom)));

			return translate;
		}
		public Point GOC2CC(Point pt)
		{
			return GOC2CC(pt.X, pt.Y);
		}

		/// <summary>
		/// The instance AutoArrange acts only when this is AlignTop.
		/// </summary>
		public AutoAlignType AutoAlign
		{
			get
			{ 
				return AutoAlignValue; 
			}
			set
			{ 
				AutoAlignValue = value; 
			}
		}
		private AutoAlignType AutoAlignValue;

		/// <summary>
		/// Runs the static layout on this view's collection using the grid step, which replaces
		/// m_DrawingObjects with the newly ordered collection, then refits the surface and the
		/// bars.
		/// </summary>
		public void AutoArrange()
		{
			if (AutoAlign == AutoAlignType.AlignTop)
			{
				AutoArrange(AutoArrangeOffsetX, AutoArrangeOffsetY, (int)GridOffset, ref m_DrawingObjects);
				ResizeSurfaceBounds();
				AdjustScrollBars();
			}
		}

		/// <summary>
		/// Stacks parentless non-arrow objects in sort order, starting one grid step from the
		/// corner, and lays out each one's descendants in columns to the right. Each next root
		/// starts below the deepest descendant placed so far plus autooffsety. goc is replaced by a
		/// new collection holding the placed objects followed by the arrows. offset must be nonzero
		/// because the snap helpers divide by it.
		/// </summary>
		public static void AutoArrange(int autooffsetx, int autooffsety, int offset, ref GraphicObjectCollection goc)
		{
			int startY = offset;
			int startX = offset;
			
			GraphicObjectCollection m_drawing = new GraphicObjectCollection();
			ArrayList rootObjects = new ArrayList();
			ArrayList arrows = new ArrayList();
				
			foreach (GraphicObject g in goc)
			{
				if (g is ArrowGraphic)
				{
					arrows.Add(g);
				}
				else
				{
					if (!g.HasParents() && !rootObjects.Contains(g))
					{
						rootObjects.Add(g);
					}
				}
			}

			rootObjects.Sort();
			foreach (GraphicObject x in rootObjects)
			{
				if (!m_drawing.Contains(x))
				{
					x.SetPosition(new Point(GetSnapToPositionX(startX, offset), GetSnapToPositionY(startY, offset)));

					m_drawing.Add(x);

					AutoArrange(x, autooffsetx, autooffsety, offset, ref m_drawing);

					Point newPos = GetMaxDependencyPosition(x, offset, m_drawing);
					startY = newPos.Y + autooffsety;
				}
			}

			foreach (GraphicObject x in rootObjects)
			{
				Point parentPos = GetMinChildPosition(x, offset, m_drawing);
				// Second pass: each root moves left of its leftmost child, at least 15 in. A child
				// at X 200 with autooffsetx 40 gives 145, snapped to 140 with offset 20.
				x.SetPosition(new Point(GetSnapToPositionX(Math.Max(15, parentPos.X - (autooffsetx + 15)), offset), GetSnapToPositionY(x.Y, offset)));
			}

			foreach (GraphicObject x in arrows)
			{
				m_drawing.Add(x);
			}

			goc = m_drawing;
		}
		/// <summary>
		/// Starts the recursive walk at the graphic's own current position.
		/// </summary>
		private static void AutoArrange(GraphicObjects.GraphicObject graphic, int autooffsetx, int autooffsety, int offset, ref GraphicObjectCollection goc)
		{
			int startX = graphic.X;
			int startY = graphic.Y;

			AutoArrange(graphic, autooffsetx, autooffsety, offset, ref goc, ref startX, ref startY);
		}
		/// <summary>
		/// Places graphic at (startX, startY) if it is new to goc; otherwise it keeps its Y and
		/// takes the new X. Children are visited in sort order; those for which
		/// child.IsDescendent(graphic) is true are skipped. startX and startY are passed by ref, so
		/// each placed child moves the cursor that its later siblings and the caller continue from.
		/// </summary>
		private static void AutoArrange(GraphicObjects.GraphicObject graphic, int autooffsetx, int autooffsety, int offset, ref GraphicObjectCollection goc, ref int startX, ref int startY)
		{
			// Reverse Pos
			int yOffset = GetSnapToPositionY(autooffsety, offset);
			int xOffset = GetSnapToPositionX(autooffsetx, offset);

			System.Collections.ArrayList children = graphic.GetChildren();
			children.Sort();

			if (!goc.Contains(graphic))
			{
				goc.Add(graphic);
				graphic.SetPosition(GetSnapToPosition(startX, startY, offset));
			}
			else
			{
				graphic.SetPosition(GetSnapToPosition(startX, graphic.Y, offset));
			}

			for (int i = 0; i < children.Count; i++)
			{
				GraphicObject child = children[i] as GraphicObject;
				
				if (!child.IsDescendent(graphic))
				{
					if (i == 0)
					{
						Point minParentPos = GetMinParentPosition(child, offset, goc);

						// The first child aligns with its topmost already-placed parent, but not
						// above this graphic.
						startY = GetSnapToPositionY(Math.Max(graphic.Y, minParentPos.Y), offset);
					}
					else
					{
						int usethisposition = GetSnapToPositionY(graphic.Y, offset);

						Point maxDepsPos   = GetMaxDependencyPosition(graphic, offset, goc);
						
						// Later children go one vertical gap below the previous cursor once this
						// graphic's subtree reaches its own row or lower.
						if (maxDepsPos.Y >= graphic.Y)
						{
							usethisposition = GetSnapToPositionY(Math.Max(graphic.Y, startY + yOffset), offset);
						}

						startY = usethisposition;
					}

					// Max Parent Position
					Point parentPos = GetMaxParentPosition(child, offset, goc);
					// The column sits right of the rightmost parent: parent X 100, width 80,
					// xOffset 40 and offset 20 give 220.
					startX = GetSnapToPositionX(parentPos.X + graphic.Width + xOffset, offset);

					AutoArrange(child, autooffsetx, autooffsety, offset, ref goc, ref startX, ref startY);
					
					// After the last child, the cursor returns to this graphic's column and its
					// deepest descendant's row for the caller.
					if (i == children.Count - 1)
					{
						startX = GetSnapToPositionX(graphic.X, offset);
						Point maxDepsPos = GetMaxDependencyPosition(graphic, offset, goc);
						startY = GetSnapToPositionY(maxDepsPos.Y, offset);
					}
				}
			}
		}
		/// <summary>
		/// Largest X and Y over the graphic and all its descendants present in goc, snapped. The
		/// graphic itself is listed first, so the result is never above or left of it.
		/// </summary>
		private static Point GetMaxDependencyPosition(GraphicObjects.GraphicObject graphic, int offset, GraphicObjectCollection goc)
		{
			ArrayList items = new ArrayList();
			GetDependencies(graphic, ref items);

			Point pos = graphic.GetPosition();

			if (items.Count > 0)
			{
				GraphicObject item = items[0] as GraphicObject;

				Point maxPos = new Point(item.X, item.Y);
				foreach (GraphicObject g in items)
				{
					if (goc.Contains(g))
					{
						maxPos.X = Math.Max(g.X, maxPos.X);
						maxPos.Y = Math.Max(g.Y, maxPos.Y);
					}
				}

				pos.X = GetSnapToPositionX(maxPos.X, offset);
				pos.Y = GetSnapToPositionY(maxPos.Y, offset);
			}

			return pos;
		}
		/// <summary>
		/// Largest X and Y over the parents present in goc, seeded from the first parent and
		/// snapped. Without parents it returns the graphic's own position unsnapped.
		/// </summary>
		private static Point GetMaxParentPosition(GraphicObjects.GraphicObject graphic, int offset, GraphicObjectCollection goc)
		{
			Point pos = graphic.GetPosition();
			ArrayList items = new ArrayList();

			items = graphic.GetParents();
			if (items.Count > 0)
			{
				GraphicObject item = items[0] as GraphicObject;

				Point maxPos = new Point(item.X, item.Y);
				foreach (GraphicObject g in items)
				{
					if (goc.Contains(g))
					{
						maxPos.X = Math.Max(g.X, maxPos.X);
						maxPos.Y = Math.Max(g.Y, maxPos.Y);
					}
				}

				pos.X = GetSnapToPositionX(maxPos.X, offset);
				pos.Y = GetSnapToPositionY(maxPos.Y, offset);
			}
			
			return pos;
		}
		/// <summary>
		/// Smallest X and Y over the parents present in goc, seeded from the first parent and
		/// snapped.
		/// </summary>
		private static Point GetMinParentPosition(GraphicObjects.GraphicObject graphic, int offset, GraphicObjectCollection goc)
		{
			Point pos = graphic.GetPosition();
			ArrayList items = new ArrayList();

			items = graphic.GetParents();
			if (items.Count > 0)
			{
				GraphicObject item = items[0] as GraphicObject;

				Point minPos = new Point(item.X, item.Y);
				foreach (GraphicObject g in items)
				{
					if (goc.Contains(g))
					{
						minPos.X = Math.Min(g.X, minPos.X);
						minPos.Y = Math.Min(g.Y, minPos.Y);
					}
				}

				pos.X = GetSnapToPositionX(minPos.X, offset);
				pos.Y = GetSnapToPositionY(minPos.Y, offset);
			}
			
			return pos;
		}
		/// <summary>
		/// Largest X and Y over the children present in goc, seeded from the first child and
		/// snapped.
		/// </summary>
		private static Point GetMaxChildPosition(GraphicObjects.GraphicObject graphic, int offset, GraphicObjectCollection goc)
		{
			Point pos = graphic.GetPosition();
			ArrayList items = new ArrayList();

			items = graphic.GetChildren();
			if (items.Count > 0)
			{
				GraphicObject item = items[0] as GraphicObject;

				Point maxPos = new Point(item.X, item.Y);
				foreach (GraphicObject g in items)
				{
					if (goc.Contains(g))
					{
						maxPos.X = Math.Max(g.X, maxPos.X);
						maxPos.Y = Math.Max(g.Y, maxPos.Y);
					}
				}

				pos.X = GetSnapToPositionX(maxPos.X, offset);
				pos.Y = GetSnapToPositionY(maxPos.Y, offset);
			}
			
			return pos;
		}
		/// <summary>
		/// Smallest X and Y over the children present in goc, seeded from the first child and
		/// snapped.
		/// </summary>
		private static Point GetMinChildPosition(GraphicObjects.GraphicObject graphic, int offset, GraphicObjectCollection goc)
		{
			Point pos = graphic.GetPosition();
			ArrayList items = new ArrayList();

			items = graphic.GetChildren();
			if (items.Count > 0)
			{
				GraphicObject item = items[0] as GraphicObject;

				Point minPos = new Point(item.X, item.Y);
				foreach (GraphicObject g in items)
				{
					if (goc.Contains(g))
					{
						minPos.X = Math.Min(g.X, minPos.X);
						minPos.Y = Math.Min(g.Y, minPos.Y);
					}
				}

				pos.X = GetSnapToPositionX(minPos.X, offset);
				pos.Y = GetSnapToPositionY(minPos.Y, offset);
			}
			
			return pos;
		}
		private static Point GetSnapToPosition(int x, int y, int offset)
		{
			return new Point(GetSnapToPositionX(x, offset), GetSnapToPositionY(y, offset));
		}
		private static Point GetSnapToPosition(Point pt, int offset)
		{
			return GetSnapToPosition(pt.X, pt.Y, offset);
		}
		/// <summary>
		/// Rounds to the nearest multiple of offset, with an exact half rounding down: at offset
		/// 20, 50 gives 40 and 51 gives 60.
		/// </summary>
		private static int GetSnapToPositionX(int x, int offset)
		{
			int gridX = x/offset;
			int newPos = gridX * offset;
			double tolerance = (double)x/offset;
			if (tolerance - gridX > 0.5f)
			{
				newPos = newPos + offset;
			}
			return newPos;
		}
		/// <summary>
		/// Vertical counterpart of GetSnapToPositionX, with the same rounding.
		/// </summary>
		private static int GetSnapToPositionY(int y, int offset)
		{
			int gridY = y/offset;
			int newPos = gridY * offset;
			double tolerance = (double)y/offset;
			if (tolerance - gridY > 0.5f)
			{
				newPos = newPos + offset;
			}
			return newPos;
		}
		/// <summary>
		/// Depth-first list of graphic and its descendants. The Contains check keeps shared
		/// children from repeating and stops cycles: A with children B and C, and B with child C,
		/// gives [A, B, C].
		/// </summary>
		private static void GetDependencies(GraphicObjects.GraphicObject graphic, ref ArrayList items)
		{
			if (!items.Contains(graphic))
			{
				items.Add(graphic);

				ArrayList children = graphic.GetChildren();
				foreach (GraphicObject g in children)
				{
					GetDependencies(g, ref items);
				}
			}
		}
		#endregion

	}
}
