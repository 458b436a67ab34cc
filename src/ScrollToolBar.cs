#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace JALVIRIO.Controls
{
    /// <summary>
    /// A toolbar panel that stacks added controls in rows and lets
    /// the user page through them with up and down arrow buttons.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ScrollToolBar), "Images.ScrollToolBar.bmp")]
    public partial class ScrollToolBar : UserControl
    {
        #region Constants
        private const int _offset = 4; // offset to position each consecutive control
        #endregion

        #region Members
        private bool _modifySize;

        private System.Windows.Forms.Control _selectedControl;
        #endregion

        #region Events
        public event ScrollEventHandler ScrollDownEventHandler;
        public event ScrollEventHandler ScrollUpEventHandler;
        #endregion
        
        #region ChildWindow Attributes

        private readonly Int32 SCROLLBAR_HEIGHT = 8;

        private Int32 _controlsPerPage = 0;

        private Int32 _scrollIndex = 0;

        #endregion

        #region Constructors
        public ScrollToolBar()
        {
            InitializeComponent();

            Bitmap img = JALVIRIO.Controls.Properties.Resources.UpArrow;
            // The top-left pixel's colour is taken as the background and made transparent.
            img.MakeTransparent(img.GetPixel(0, 0));// replacing transparency color
            this.ebtnUpArrow.Image = img;

            img = JALVIRIO.Controls.Properties.Resources.DownArrow;
            img.MakeTransparent(img.GetPixel(0, 0));// replacing transparency color
            this.ebtnDownArrow.Image = img;

            this.flpMain.ControlAdded += new ControlEventHandler(ScrollToolBar_ControlAdded);
        }
        #endregion
        #region Methods
        public Control.ControlCollection AddedControls { get { return flpMain.Controls; } }

        [Browsable(true)]
        [Description("Attempts to modify added control's size in order to maximize its width")]
        [Category("Special Mod's")]
        public bool ModifySize
        {
            get { return _modifySize; }
            set { _modifySize = value; }
        }
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                if (_selectedControl == null)
                    return -1;
                else
                    return flpMain.Controls.IndexOf(_selectedControl);
            }
        }

        [Browsable(false)]
        public Control SelectedItem { get { return _selectedControl; } }

        /// <summary>
        /// This methods ensures the control at the given index is visible,
        /// And then sets the seleceted tab to this index.
        /// </summary>
        /// <param name="index">The index to be made visible and set as the selected tab</param>
        public void EnsureVisible(int index)
        {
            // A negative index passes this test and fails on the indexer instead, so only indexes
            // past the end get this message.
            if (index < flpMain.Controls.Count)
            {
                Control ctrlVisible = flpMain.Controls[index];
                // Only moves when the control is partly above or below the visible panel, so a
                // control already in view does not jump.
                if (ctrlVisible.Top < 0 || ctrlVisible.Top + ctrlVisible.Height > this.flpMain.Height)
                {
                    // now we need to move it, so all foreaching will move all tabs at once
                    Int32 tempOffset = 10 - flpMain.Controls[index].Top; // get how much we have to move
                    // Every child shifts by the same amount so the spacing set in SetPosition is
                    // kept; the target ends up 10 pixels below the panel top.
                    foreach (Control ctrl in flpMain.Controls)
                    {
                        ctrl.Top += tempOffset;
                    }
                }
            }
            else
                throw new IndexOutOfRangeException("No control avalible at index " + index + " inside the scrollToolbar!");

            // Page number derived from the index, e.g. index 7 with 3 controls per page gives page
            // 2; it stays 0 until CalculateIndices has counted a full row.
            _scrollIndex = _controlsPerPage > 0 ? index / _controlsPerPage : 0;
            _selectedControl = flpMain.Controls[index];
        }

        //------------------------------------------------------
        // NAME:        calculateIndices
        //
        // CALLED BY:   OnResizeControl
        //              ScrollToolBar_ControlAdded
        //              
        // CALLS:       none
        //
        // PURPOSE:     To calculate the indices and positions when
        //              user forces the ScrollToolBar to resize
        // 
        // INPUT:       startIndex -> Index to start from
        // 
        // RETURN:      none
        //
        //------------------------------------------------------
        private void CalculateIndices(Int32 startIndex) // use scrollIndex as an start point
        {
            // Negative start indexes are clamped to 0 so page arithmetic never goes below the
            // first page.
            startIndex = startIndex > 0 ? startIndex : 0;

            // we need to calculate fitting amount of wb on the page
            for (int i = 0; i < this.flpMain.Controls.Count; i++)
            {
                Control ctrl = this.flpMain.Controls[i];
                // Measured from the first control's Top, as if it sat at _offset, so the count does
                // not depend on how far EnsureVisible has shifted the children.
                if (ctrl.Top - this.flpMain.Controls[0].Top + _offset + ctrl.Height > this.flpMain.Height)
                {
                    break;
                }
                // Counts how many controls, from the first, fit fully inside the panel when the
                // first page is shown; stays unchanged when none fit.
                _controlsPerPage = i + 1;
            }
            _scrollIndex = startIndex;
        }

        // this event is used for selecting selected control
        private void Control_Click(Object sender, EventArgs e)
        {
            // Any sender that is not a Control makes the selection null, and SelectedIndex then
            // reports -1.
            _selectedControl = sender as Control;
        }

        private void FireScrollDown()
        {
            if (ScrollDownEventHandler != null)
                ScrollDownEventHandler(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, _scrollIndex));
        }

        private void FireScrollUp()
        {
            if (ScrollUpEventHandler != null)
                ScrollUpEventHandler(this, new ScrollEventArgs(ScrollEventType.LargeDecrement, _scrollIndex));
        }

        private void OnResizeControl(Object sender, System.EventArgs e)
        {
            this.flpMain.Location = new Point(0, this.ebtnUpArrow.Location.Y + ebtnUpArrow.Height);
            // The panel height adds SCROLLBAR_HEIGHT on top of the room between the two arrow
            // buttons, so it reaches slightly past the gap.
            this.flpMain.Size = new Size(
                this.Width, this.Height - ebtnDownArrow.Height - ebtnUpArrow.Height + SCROLLBAR_HEIGHT);

            // Recounts controls per page after every resize while keeping the current page number.
            CalculateIndices(_scrollIndex);
        }

        private void ScrollToolBar_ControlAdded(Object sender, ControlEventArgs e)
        {
            // Sizing must happen before positioning, because the next added control is placed
            // below this one's height.
            SetMaxSize(e.Control);
            SetPosition(e.Control);
            e.Control.Click += new EventHandler(Control_Click);
            // Each add recounts the page size and jumps back to the first page, so any earlier
            // scroll position is lost.
            CalculateIndices(0);
            EnsureVisible(0);
        }
        private void SetMaxSize(Control controlToResize)
        {
            if (!_modifySize) return;
            // Height is a third of the width, e.g. a 150 wide panel gives 142 by 47.
            controlToResize.Size = new Size(this.flpMain.Size.Width - _offset * 2, (this.flpMain.Size.Width - _offset * 2) / 3);
        }

        /// <summary>
        /// This method makes possible to position controls inisde in rows
        /// </summary>
        /// <param name="controlToPosition">Control to position</param>
        private void SetPosition(Control controlToPosition)
        {
            if (this.flpMain.Controls.Count == 1)
            {
                controlToPosition.Location = new Point(_offset, _offset);
            }
            else
            {
                // The new control is already in the collection, so the previous one is at Count -
                // 2; the gap below it is _offset * 3, i.e. 12 pixels.
                Control ctrlPrevious = this.flpMain.Controls[this.flpMain.Controls.Count - 2];
                controlToPosition.Location = new Point(_offset, ctrlPrevious.Top + ctrlPrevious.Height + _offset * 3);
            }
        }

        //------------------------------------------------------
        // NAME:        ebtnDownArrow_Click
        //
        // CALLED BY:   none
        //              
        // CALLS:       EnsureVisible()
        //              FireScrollDown()
        //
        // PURPOSE:     To select the down arrow and re-position the controls
        //              in the scrollToolBar accordingly, and then signal the
        //              associated tabs to perform the same action
        // 
        // INPUT:       sender -> the calling button
        //              e -> The generic EventArgs 
        // 
        // IO:       sets the scroll index, 
        //              active item, and 
        //              current control index
        // 
        // RETURN:      none
        //
        //------------------------------------------------------
        //called when the down arrow is selected
        private void ebtnDownArrow_Click(Object sender, EventArgs e)
        {
            //increment the scroll index if valid
            if ((_scrollIndex + 1) * _controlsPerPage < flpMain.Controls.Count)
            {
                // The check above only allows this when the next page starts on an existing
                // control, so the EnsureVisible index below stays in range.
                ++_scrollIndex;

                //ensure the control is visible
                EnsureVisible(_scrollIndex * _controlsPerPage);

                //fire any handlers listening to nextPage events
                FireScrollDown();
            }
        }

        //------------------------------------------------------
        // NAME:        ebtnUpArrow_Click
        //
        // CALLED BY:   none
        //              
        // CALLS:       EnsureVisible()
        //              FireScrollUp()
        //
        // PURPOSE:     To select the up arrow and re-position the controls
        //              in the scrollToolBar accordingly, and then signal the
        //              associated tabs to perform the same action
        // 
        // INPUT:       sender -> the calling button
        //              e -> The generic EventArgs 
        // 
        // IO:       sets the scroll index, 
        //              active item, and 
        //              current control index
        // 
        // RETURN:      none
        //
        //------------------------------------------------------
        //called when the up arrow is selected
        private void ebtnUpArrow_Click(Object sender, System.EventArgs e)
        {
            //decrement the scroll index if valid
            if (_scrollIndex > 0)
            {
                // Only runs from page 1 or above, so the index passed on never goes negative.
                --_scrollIndex;

                //ensure the control is visible
                EnsureVisible(_scrollIndex * _controlsPerPage);

                //fire any handlers listening to preivousPage events
                FireScrollUp();
            }
        }
        #endregion
    }
}
