using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
	/// <summary>
	/// Allows controls to be moved and resized in realtime
	/// 
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(JALVIRIO.Controls.ResizePanel), "Images.ResizePanel.bmp")]
	[Serializable()]
	public class ResizePanel : System.Windows.Forms.UserControl
	{
		#region Data Members

		private System.ComponentModel.Container components = null;
		private bool m_DrawBorder = false;
		private bool m_LeftMouseButtonDown = false;
		private RectangleLocation m_SelectedRectangle =
			RectangleLocation.UNKNOWN;
		private bool m_borderClicked = false;
		private bool m_contextMenuEnabled = true;
		[NonSerialized]
		private System.Windows.Forms.Control m_control = null;
		[NonSerialized]
		private System.Windows.Forms.Control m_controlOriginalParent = null;
		private System.Windows.Forms.MenuItem cmenuDelete;
		private System.Windows.Forms.MenuItem cmenuItemBringToFront;
		private System.Windows.Forms.MenuItem cmenuItemSendToBack;
		private System.Windows.Forms.ContextMenu contextMenu;
		private Point m_pointLast;
		private Point m_pointStart;
		private ResizePanelData2 m_resizePanelData;
		private Mode m_mode = Mode.Unselected;
		private Size m_size;
		[NonSerialized]
		private System.Windows.Forms.MenuItem cmenuSeparator;
		private static int m_recSize = 6;

		private enum Mode
		{
			Move,
			Resize,
			Unselected
		}
		#endregion // Data Members

		#region Methods
		#region CTOR
		/// <summary>
		/// CTOR
		/// </summary>
		public ResizePanel() : this(new Control(), true)
		{
		}
		
		/// <summary>
		/// CTOR
		/// </summary>
		/// <param name="control">
		/// The control to be placed within this panel
		/// </param>
		public ResizePanel (Control control) : this (control, true, true)
		{
		}
		
		/// <summary>
		/// CTOR
		/// </summary>
		/// <param name="control">
		/// The control to be placed within this panel
		/// </param>
		/// <param name="EnableMoveAction">
		/// Specifies whether or not moving is allowed
		/// For example. if the contained control is a
		/// TextBox, then you would not want
		/// to allow the panel to move itself
		/// </param>
		public ResizePanel (Control control, bool EnableMoveAction) :
			this (control, EnableMoveAction, true)
		{
		}
		
		/// <summary>
		/// CTOR
		/// </summary>
		/// <param name="control">
		/// The control to be placed within this panel
		/// </param>
		/// <param name="EnableMoveAction">
		/// Specifies whether or not moving is allowed
		/// For example. if the contained control is a
		/// TextBox, then you would not want
		/// to allow the panel to move itself
		/// </param>
		/// <param name="EnableContextMenu">
		/// Specifies whether or not to enable the context menu
		/// capability
		/// </param>
		public ResizePanel(Control control, bool
			EnableMoveAction, bool EnableContextMenu)
		{
			InitializeComponent();
			
			// Control is assigned last because its setter sizes the panel and builds the handle
			// data.
			IsMaster = false;
			m_moveEnabled = EnableMoveAction;
			m_contextMenuEnabled = EnableContextMenu;
			Control = control;
			Control.Click += new EventHandler (Control_Click);
			SetStyle (
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer  ,true);
			// The resize handler reads m_resizePanelData, so it is attached only after the Control
			// setter has created that data.
			Resize += new EventHandler (OnResizePanel);
		}
		#endregion // CTOR

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.cmenuItemBringToFront = new System.Windows.Forms.MenuItem();
			this.cmenuItemSendToBack = new System.Windows.Forms.MenuItem();
			this.cmenuSeparator = new System.Windows.Forms.MenuItem();
			this.cmenuDelete = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.cmenuItemBringToFront,
				this.cmenuItemSendToBack,
				this.cmenuSeparator,
				this.cmenuDelete});
			// 
			// cmenuItemBringToFront
			// 
			this.cmenuItemBringToFront.Index = 0;
			this.cmenuItemBringToFront.Text = "Bring To Front";
			this.cmenuItemBringToFront.Click += new System.EventHandler(this.cmenuItemBringToFront_Click);
			// 
			// cmenuItemSendToBack
			// 
			this.cmenuItemSendToBack.Index = 1;
			this.cmenuItemSendToBack.Text = "Send To Back";
			this.cmenuItemSendToBack.Click += new System.EventHandler(this.cmenuItemSendToBack_Click);
			// 
			// cmenuSeparator
			// 
			this.cmenuSeparator.Index = 2;
			this.cmenuSeparator.Text = "-";
			// 
			// cmenuDelete
			// 
			this.cmenuDelete.Index = 3;
			this.cmenuDelete.Text = "Delete";
			this.cmenuDelete.Click += new System.EventHandler(this.cmenuDelete_Click);
			// 
			// ResizePanel
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.DoubleBuffered = true;
			this.Name = "ResizePanel";
			this.Size = new System.Drawing.Size(150, 130);
			this.Resize += new System.EventHandler(this.OnResizePanel);
			this.Enter += new System.EventHandler(this.OnFocus);
			this.Click += new System.EventHandler(this.OnClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.Leave += new System.EventHandler(this.OnLoseFocus);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handling
		// Just call OnClick
		private void Control_Click (object sender, EventArgs e)
		{
			OnClick (this, new EventArgs());
		}

		#region Delegates

		/// <summary>
		/// Raised when a control is beginning to be disposed off
		/// classes can then opt to remove this panel from their
		/// data set or place it somewhere safe
		/// </summary>
		/// <param name="sender">
		/// The object that called us
		/// </param>
		/// <param name="control">
		/// The control within the ResizePanel
		/// </param>
		public delegate void ResizePanelDelegate(object sender, System.Windows.Forms.Control control);
		public event ResizePanelDelegate ControlDisposing;
		public event ResizePanelDelegate ControlFocused;
		public event ResizePanelDelegate ControlLostFocus;
		public event ResizePanelDelegate ControlModified;
		#endregion

		#region Fire Events

		// Fire the disposing event
		private void FireDisposingEvent()
		{
			if (ControlDisposing != null)
			{
				ControlDisposing(this, m_control);
			}
		}
		
		// Fire the control gotten focus event
		private void FireFocusedEvent()
		{
			if (ControlFocused != null)
			{
				ControlFocused(this, m_control);
			}
		}

		// Fire the control lost focus event
		private void FireLostFocusEvent()
		{
			if(ControlLostFocus != null)
			{
				ControlLostFocus(this, m_control);
			}
		}

		private void FireModifiedEvent()
		{
			if (ControlModified != null)
			{
				ControlModified(this, m_control);
			}
		}
		#endregion // End Fire Events

		#endregion // End Event Handling

		#region Properties

		private bool m_moveEnabled = true;
		public bool IsMaster { get; set; }

		public static int BorderSize
		{
			get{return m_recSize;}
		}
		/// <summary>
		/// Sets/Gets the control housed within this resize panel
		/// </summary>
		[Browsable(false)]
		public Control Control
		{
			get { return m_control; }
			set
			{
				m_control = value;
				//Set the parent of the control to be resizable
				m_controlOriginalParent = m_control.Parent;

				// Enables the control manipulation of the encapsulated control
				m_control.Parent = this;
				m_control.Visible = true;
				m_control.MouseDown +=
					new MouseEventHandler(OnControlMouseDown);
				m_control.MouseMove +=
					new MouseEventHandler(OnControlMouseMove);
				m_control.MouseUp +=
					new MouseEventHandler(OnControlMouseUp);
				m_control.Click += new EventHandler(OnControlClick);
				
				// A fresh GUID name gives every wrapped control a distinct Name, even when the
				// same kind of control is wrapped many times. Any name the caller set is
				// overwritten.
				m_control.Name = System.Guid.NewGuid().ToString("D",
					System.Globalization.CultureInfo.CurrentCulture);
				// The padding matches the handle band, so the Fill-docked control never covers the
				// drag rectangles. Keep it equal to m_recSize + 1 or the handles become
				// unreachable.
				Padding = new Padding(m_recSize + 1);
				m_resizePanelData = new ResizePanelData2
					(m_recSize, m_control.Width, m_control.Height);
				// The panel is sized to the control plus a handle band of m_recSize + 1 on every
				// side. With the default 6, a 100x50 control gives a 114x64 panel. This assignment
				// goes through the hidden Size property below, which sets Width and Height on the
				// panel itself.
				Size = new System.Drawing.Size(
					m_control.Size.Width + 2 * (m_recSize + 1),
					m_control.Size.Height + 2 * (m_recSize + 1));
				m_control.Location = new Point(m_recSize + 1, m_recSize + 1);
				// Docking must come after Padding, Size and Location are set, so the control ends
				// up filling the area inside the handle band.
				m_control.Dock = DockStyle.Fill;
				Controls.Add(m_control);
				Refresh();
			}
		}

		/// <summary>
		/// Sets/Gets whether or not to enable the context menu
		/// </summary>
		/// <value>
		/// boolean
		/// </value>
		public bool EnableContextMenu
		{
			get { return m_contextMenuEnabled; }
			set { m_contextMenuEnabled = value; }
		}

		/// <summary>
		/// Sets/Gets whether or not to draw the selection rectangle
		/// </summary>
		/// <value>
		/// boolean
		/// </value>
		[Browsable(false)]
		public bool ForceBorder
		{
			get{ return m_DrawBorder; }
			set
			{
				m_DrawBorder = value;
				Refresh();
			}
		}
		
		/// <summary>
		/// Inherited - helper property to set/get the size
		/// of a control within this panel (including the
		/// selection rectangles width/height)
		/// </summary>
		public new System.Drawing.Size Size {
			// The getter returns the contained control's size, not the panel's, while the setter
			// sizes the panel. Code that reads Size inside this class therefore sees the inner
			// control.
			get { return m_control.Size; }
			set
			{
				Width = value.Width;
				Height = value.Height;
			}
		}

		#endregion // End Properties
	
		#region Public Methods
		/// <summary>
		/// Helper method for a user interface that was designed with
		/// resize panels, but deleted (without using the deleting method).
		/// </summary>
		/// <param name="leaveControl"></param>
		public void GCResizePanel (bool leaveControl)
		{
			// Only when leaveControl is true is the control detached from this panel's mouse
			// handlers and returned to its original parent. It is placed at the panel's location.
			// In every case the panel is disposed afterward.
			if (leaveControl && m_control != null)
			{
				Controls.Remove (m_control);
				m_control.Parent = m_controlOriginalParent;
				// The Fill docking set by the Control setter is undone, or the control would fill
				// its original parent instead of taking the panel's place.
				m_control.Dock = DockStyle.None;
				m_control.Location = Location;
				m_control.MouseDown -=
					new MouseEventHandler(OnControlMouseDown);
				m_control.MouseMove -=
					new MouseEventHandler(OnControlMouseMove);
				m_control.MouseUp -=
					new MouseEventHandler(OnControlMouseUp);
				m_control.Click -= new EventHandler (OnControlClick);
				m_control.Click -= new EventHandler (Control_Click);
			}
			Dispose (true);
		}
		#endregion // Public Methods

		#region Control Overrides
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
				contextMenu.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This function paints our white fill and a black rectangle
		/// around the interior and exterior of the fill.
		/// It also paints the little black boxes on the 8 corners of
		/// the resize rectangle for resizing
		/// </summary>
		/// <param name="e">
		/// PaintEventArgs
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Brush hatchBrush = null;
			Pen hatchedPen = null;
			Pen blackPen = null;
			Brush whiteBrush = null;

			try
			{
				// Nothing is drawn unless the border flag is set. Focus, click and mouse-up set
				// it; losing focus and dragging clear it.
				if(m_DrawBorder)
				{
					hatchBrush = new HatchBrush
						(HatchStyle.Percent30,Color.Gray,Color.White);
					hatchedPen = new Pen (hatchBrush,m_recSize);
					blackPen = new Pen (Color.Black);
					// A master panel fills its handles black instead of white.
					whiteBrush = (IsMaster)? new SolidBrush(Color.Black) :
						new SolidBrush(Color.White);
				}else
					return; // Only draw if the focus is on our panel

				Graphics graph = e.Graphics;
				ArrayList points = new ArrayList();

				// Get all the positions for the dots and rectangle

				m_resizePanelData.PopulateRecArray();
				points.Add (m_resizePanelData[RectangleLocation.UpperLeft].Location);
				// The hatched pen is m_recSize wide and centred on this rectangle, which is inset
				// by half its width. That keeps the stroke inside the panel edges.
				graph.DrawRectangle (hatchedPen, new Rectangle(
					new Point (m_recSize/2,m_recSize/2),
					new Size(Width-m_recSize, Height-m_recSize)));
				graph.DrawRectangles(blackPen, (Rectangle[])m_resizePanelData.
					GetRectangleArray().ToArray(typeof(Rectangle)));
				
				foreach (Rectangle r in m_resizePanelData)
				{	//Actually fill in the previously drawn black rectangles
					// The fill is inset by one pixel on each side so the black outline drawn just
					// above stays visible.
					graph.FillRectangle (whiteBrush,
						new RectangleF(new Point (r.X+1,r.Y+1),
						new Size (r.Width-2,r.Height-2)));
				}
			}
			catch
			{}
			finally
			{
				if (hatchBrush != null)
					hatchBrush.Dispose ();
				if (hatchedPen != null)
					hatchedPen.Dispose ();
				if (blackPen != null)
					blackPen.Dispose ();
				if (whiteBrush != null)
					whiteBrush.Dispose ();
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Delete:
					// The Delete key runs the same removal as the menu item, then still passes the
					// key on to the base handling.
					cmenuDelete_Click (null,null);
					break;
				default:
					break;
			}
			return base.ProcessDialogKey (keyData);
		}
		#endregion //Overrides

		#region Child Control Event Handling for Drag and Resize
		/// <summary>
		/// Re-Raise the events
		/// </summary>
		/// <param name="sender">
		/// caller
		/// </param>
		/// <param name="e">
		/// args
		/// </param>
		private void OnClick (object sender, EventArgs e)
		{
			m_DrawBorder = true;
			FireFocusedEvent();
			Refresh();
		}
		
		/// <summary>
		/// Complete the action of moving it by just calling up the
		/// parent"ResizePanel's" method 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnControlClick (object sender, EventArgs e)
		{
			// A click on the inner control finishes the interaction the same way a mouse-up does,
			// passing null event arguments.
			OnMouseUp (sender, null);
		}
		
		/// <summary>
		/// This function is the problem child - I suggest taking the 
		/// code for it out if you start to have weird side effects.
		/// The bug is: when you click on a control, it will get the
		/// OnMouseDown event first, which means we have no way to know
		/// whether the user actually wanted to drag and resize or
		/// click on something. Once you do mouse down and up, the
		/// right panel is selected (because of the click events)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnControlMouseDown(object sender, MouseEventArgs e)
		{
			if (m_control is TextBox)
				OnMouseDown (sender, new MouseEventArgs(e.Button, e.Clicks,
					e.X + 2, e.Y + 2, e.Delta));
			else
				OnMouseDown (sender, e);
			// The relayed press is marked as not a border press, so moves are computed with the
			// inner control's offset. Focus then fires the focused event through Enter.
			m_borderClicked = false;
			Focus();
		}
		
		/// <summary>
		/// Convert the arguments to child coordinates of the resize panel.
		/// This is the trick to dragging the actual control, less the
		/// width of the rectangles - nice illusion.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnControlMouseMove (object sender, MouseEventArgs e)
		{
			OnMouseMove (sender, e);
		}
		
		/// <summary>
		/// Complete the action of moving it by just calling up the
		/// parent"ResizePanel's" method 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnControlMouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp (sender, e);
		}
		
		/// <summary>
		/// Fire another event to let other listeners know which control
		/// was focused
		/// Set the drawing boolean to true
		/// </summary>
		/// <param name="sender">Control</param>
		/// <param name="e">args</param>
		private void OnFocus(object sender, System.EventArgs e)
		{
			m_DrawBorder = true;
			FireFocusedEvent();
			Invalidate();
		}
		
		/// <summary>
		/// Fire an event so other listeners know the panel has been moved
		/// or resized
		/// Set the drawing boolean to false
		/// </summary>
		/// <param name="sender">Control</param>
		/// <param name="e">args</param>
		private void OnLoseFocus(object sender, System.EventArgs e)
		{
			m_DrawBorder = false;
			FireLostFocusEvent();
			Refresh();
		}
		
		/// <summary>
		/// Set the mouse capture to us
		/// Check to see if the left mouse button was pressed
		/// Get the coordinates of the left mouse button
		/// Get the coordinates of the parent of this control
		/// Get the last pressed position of the left mouse button
		/// Create the size of the control used in resizing the panel
		/// Release focus from other controls
		/// </summary>
		/// <param name="sender">Control</param>
		/// <param name="e">args</param>
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			// Step 1 - track whether or not the mouse is down
			Capture = true;
			if (e.Button == MouseButtons.Left)
			{
				m_LeftMouseButtonDown = true;
				// Step 2 - initialize initial points and rectangle location
				//		represented by current mouse screen coordinates
				m_SelectedRectangle = m_resizePanelData.GetRecLocOfMouse(e);
				// Both points are stored in screen coordinates so the deltas stay valid while the
				// panel itself moves under the mouse.
				m_pointStart = m_pointLast = (PointToScreen(new Point (e.X,
					e.Y)));
				// m_size holds the starting client size that ResizeAndMovePanel grows or shrinks
				// from.
				m_size = ClientSize;
				m_borderClicked = true;

			}
			// A right press opens the menu at the pointer only when the context menu is enabled.
			// Focus is taken first so the panel shows as selected.
			if (e.Button == MouseButtons.Right && m_contextMenuEnabled)
			{
				Focus();
				contextMenu.Show (this, new Point (e.X, e.Y));
			}
		}

		/// <summary>
		/// Check to see if the left mouse button is down
		/// Get the location of the arguments point and see if it lines
		/// up with our rectangle array
		/// </summary>
		/// <param name="sender">caller</param>
		/// <param name="e">args</param>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if(!m_LeftMouseButtonDown && m_DrawBorder)
			{
				// The mode is chosen only while hovering with the button up. A drag then keeps the
				// mode that was set by the last hover before the press.
				m_mode = Mode.Resize;
				switch (m_resizePanelData.GetRecLocOfMouse(e))
				{
					case RectangleLocation.LowerLeft:
						this.Cursor = Cursors.SizeNESW;
						break;
					case RectangleLocation.LowerRight:
						this.Cursor = Cursors.SizeNWSE;
						break;
					case RectangleLocation.MiddleBottom:
						this.Cursor = Cursors.SizeNS;
						break;
					case RectangleLocation.MiddleLeft:
						this.Cursor = Cursors.SizeWE;
						break;
					case RectangleLocation.MiddleRight:
						this.Cursor = Cursors.SizeWE;
						break;
					case RectangleLocation.MiddleTop:
						this.Cursor = Cursors.SizeNS;
						break;
					case RectangleLocation.UpperLeft:
						this.Cursor = Cursors.SizeNWSE;
						break;
					case RectangleLocation.UpperRight:
						this.Cursor = Cursors.SizeNESW;
						break;
					// UNKNOWN means the pointer is over no handle. That area moves the panel only
					// when moving was enabled at construction. Otherwise it is treated as Resize
					// with no selected handle, so nothing happens on drag.
					case RectangleLocation.UNKNOWN:
						if (m_moveEnabled)
						{
							Cursor = Cursors.SizeAll;
							m_mode = Mode.Move;
						}
						else
						{
							Cursor = Cursors.Default;
							m_mode = Mode.Resize;
						}
						break;
					default:
						this.Cursor = Cursors.Default;
						m_mode = Mode.Unselected;
						break;
				}
			}else
			{
				this.Cursor = Cursors.Default;
			}
			if(m_LeftMouseButtonDown)
			{
				Point pScreenLoc = Point.Empty;
				// Events relayed from the inner control carry that control's coordinates. The
				// m_recSize + 1 offset corresponds to where the control sits inside the panel.
				if (m_borderClicked)
					pScreenLoc = PointToScreen (new Point (e.X, e.Y));
				else
					pScreenLoc = PointToScreen(new Point
						(e.X - m_recSize - 1, e.Y - m_recSize - 1));
				if (pScreenLoc != m_pointLast)
				{
					m_pointLast = pScreenLoc;

					// In Move mode m_pointStart is reset after every step, so each delta is only
					// the movement since the last event, added to the current Location.
					int xDelta = m_pointLast.X - m_pointStart.X;
					int yDelta = m_pointLast.Y - m_pointStart.Y;

					// The border is hidden while dragging. OnMouseUp turns it back on.
					m_DrawBorder = false;
					if (m_mode.Equals(Mode.Move))
					{
						Location = new Point (Location.X + xDelta,
							Location.Y + yDelta);

						m_pointStart = m_pointLast;
					}
					else
					{
						if ((m_SelectedRectangle !=
							RectangleLocation.UNKNOWN))
						{
							switch (m_SelectedRectangle)
							{
								case RectangleLocation.LowerLeft:
									// Dragging a left or top handle toward the origin gives a
									// negative delta but must enlarge the panel. Negating it lets
									// ResizeAndMovePanel grow the size and shift the location by
									// the same amount.
									xDelta = -xDelta;
									ResizeAndMovePanel (xDelta,yDelta,true,false);
									break;		

								case RectangleLocation.MiddleBottom:
									ResizeAndMovePanel (0,yDelta,false,false);
									break;

								case RectangleLocation.LowerRight:
									ResizeAndMovePanel (xDelta,yDelta,false,false);
									break;

								case RectangleLocation.MiddleRight:
									ResizeAndMovePanel (xDelta,0,false,false);
									break;

								case RectangleLocation.UpperRight:
									yDelta = -yDelta;
									ResizeAndMovePanel (xDelta,yDelta,false,true);
									break;

								case RectangleLocation.MiddleTop:
									yDelta = -yDelta;
									ResizeAndMovePanel (0,yDelta,true,true);
									break;

								case RectangleLocation.UpperLeft:
									xDelta = -xDelta;
									yDelta = -yDelta;
									ResizeAndMovePanel (xDelta,yDelta,true,true);
									break;
								
								case RectangleLocation.MiddleLeft:
									xDelta = -xDelta;
									ResizeAndMovePanel (xDelta,0,true,false);
									break;

								default:
									OnMouseUp (null, e);
									break;
							}
						}					
					}
				}
			}			
			Invalidate();
			
		}

		/// <summary>
		/// Reset the state of the panel
		/// Release capture from the mouse 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			// Releasing resets the drag state, shows the border again and always reports the
			// control as modified, even when nothing moved.
			Capture = false;
			m_borderClicked = false;
			m_DrawBorder = true;
			m_mode = Mode.Unselected;
			m_SelectedRectangle = RectangleLocation.UNKNOWN;
			m_LeftMouseButtonDown = false;
			Cursor = Cursors.Default;
			Refresh();
			FireModifiedEvent();
		}

		/// <summary>
		/// This event is raised whenever we resize the panel
		/// Update our size object and resize the actual contained
		/// control within the panel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnResizePanel(object sender, EventArgs e)
		{
			m_resizePanelData.SetControlSize(Width, Height);
			// The control fills the panel inside the handle band of m_recSize + 1 on every side.
			// Width and Height are the panel's; the hidden Size would read the control's own size.
			m_control.Size = new System.Drawing.Size(Width - (2 * (m_recSize + 1)),
				Height - (2 * (m_recSize + 1)));
		}
		private void ResizeAndMovePanel (int xDelta, int yDelta, bool MoveX,
			bool MoveY)
		{
			int xpoint = Location.X;
			int ypoint = Location.Y;
			int width = m_size.Width;
			int height = m_size.Height;
			
			if (MoveX)
			{
				// The moving edge stops when the panel would shrink below 3 * m_recSize. With
				// m_recSize 6 and width 60, the left edge can travel at most 42 pixels. Past that,
				// the delta is cut to those 42, so the opposite edge stays where it was.
				if (-xDelta > (m_size.Width - 3 * (m_recSize)))
				{
					xDelta = 3 * m_recSize - m_size.Width;
				}
				xpoint -= xDelta;
			}
			if (MoveY)
			{
				if (-yDelta > (m_size.Height - 3 * m_recSize))
				{
					yDelta = 3 * m_recSize - m_size.Height;
				}
				ypoint -= yDelta;
			}

			// Location is clamped at zero so a left or top drag cannot push the panel past the
			// parent's origin. The size still grows by the full delta.
			if (xpoint < 0)
				xpoint = 0;
			if (ypoint < 0)
				ypoint = 0;
			// Sizes are taken from m_size, the client size captured at the start of the drag step,
			// plus the delta. They are clamped to a minimum of 3 * m_recSize, 18 by default, so
			// the handles never overlap.
			width = m_size.Width + xDelta;
			height = m_size.Height + yDelta;
			if (width < 3 * m_recSize)
				width = 3 * m_recSize;
			if (height < 3 * m_recSize)
				height = 3 * m_recSize;
			this.Location = new Point (xpoint, ypoint);
			this.ClientSize = new Size (width, height);
			Debug.WriteLine ("Loc - " + Location);
			Debug.WriteLine ("X,Y Delta - " + xDelta + ", " + yDelta);
			Debug.WriteLine ("Size - " + ClientSize.Width + ", " + ClientSize.Height);
			Debug.WriteLine ("");

			// The drag baseline is reset after each step, so the next delta is relative to the
			// size and position just applied.
			m_pointStart = m_pointLast;
			m_size = ClientSize;
		}
		
		/// <summary>
		/// Fires off a removal event to listeners
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmenuDelete_Click(object sender, System.EventArgs e)
		{
			// The original parent is set to this panel before listeners are told, then the panel
			// disposes itself. Listeners must finish any work with the control inside their
			// ControlDisposing handler.
			m_controlOriginalParent = this;
			FireDisposingEvent();
			base.Dispose();
		}
		
		/// <summary>
		/// Brings the control to the front
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmenuItemBringToFront_Click(object sender, System.EventArgs e)
		{
			this.BringToFront();
		}

		/// <summary>
		/// Sends the control to the back
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmenuItemSendToBack_Click(object sender, System.EventArgs e)
		{
			this.SendToBack();
		}
		#endregion //End Internal Event Handling


		#endregion // Methods
	}
}
