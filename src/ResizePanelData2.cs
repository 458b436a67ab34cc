#region using
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace JALVIRIO.Controls
{
    [Serializable()]
    class ResizePanelData2 : IEnumerable
    {
        struct SizeRectangle
        {
            public Rectangle rec;
            public RectangleLocation recLoc;
        }
        #region private CTOR attributes
        int m_height = -1;
        int m_rectangleSize = -1;
        int m_width = -1;
        ArrayList m_recArray = null;
        #endregion
        #region CTORs
        /// <summary>
        /// Constructor for class. Note that the rectangle size is read once and not capable of being reset.
        /// </summary>
        /// <param name="rectangleSize">The size of the rectangle(s)</param>
        /// <param name="width">The width of the control</param>
        /// <param name="height">The height of the control</param>
        public ResizePanelData2(int rectangleSize, int width, int height)
        {
            m_rectangleSize = rectangleSize;
            m_width = width;
            m_height = height;
            m_recArray = new ArrayList(8);
        }
        #endregion
        /// <summary>
        /// Indexer to get the rectangles from. This will search through the
        /// rectangle array for the user supplied rectangle location then return it.
        /// Note: If the location is not found, a rectangle with 0 height and width will be returned.
        /// </summary>
        public Rectangle this[RectangleLocation Location]
        {
            get
            {
                for (int i = 0; i < m_recArray.Count; i++)
                {
                    // A linear search over the eight handles; the first match wins, and a missing
                    // one gives an empty rectangle rather than an error.
                    if (((SizeRectangle)m_recArray[i]).recLoc.Equals(Location))
                        return ((SizeRectangle)m_recArray[i]).rec;
                }
                //this only happens if nothing was ever returned from the for loop
                return new Rectangle(0, 0, 0, 0);
            }
        }
        /// <summary>
        /// Yields only the Rectangle values in fill order, without their locations, and as a copy
        /// so changes do not touch the stored list.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            ArrayList arr = new ArrayList();
            foreach (SizeRectangle r in m_recArray)
                arr.Add(r.rec);
            return arr.GetEnumerator();
        }
        /// <summary>
        /// This will return a <see cref="RectangleLocation"/> enum value indicating where the mouse is hovering.
        /// If over none of them, then the UNKNOWN enum is returned
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public RectangleLocation GetRecLocOfMouse(MouseEventArgs e)
        {
            // Before PopulateRecArray runs the list is empty, so the result is always UNKNOWN.
            foreach (SizeRectangle r in m_recArray)
            {
                // Handles can overlap on small controls, and then the one added first wins,
                // starting at upper left and going anticlockwise.
                if (PointIsInsideRectangle(new Point(e.X, e.Y), r.rec))
                {
                    //found it so now get the rectangle location
                    return r.recLoc;
                }
            }
            //the point is not inside any rectangle so return UNKNOWN
            return RectangleLocation.UNKNOWN;
        }
        /// <summary>
        /// Returns the rectangle array as an array list so the user can use the indexer
        /// </summary>
        /// <returns></returns>
        public ArrayList GetRectangleArray()
        {
            ArrayList arr = new ArrayList();
            foreach (SizeRectangle r in m_recArray)
                arr.Add(r.rec);
            return arr;
        }
        /// <summary>
        /// This method will create the resize rectangles from the size and width/height
        /// parameters given when this class was created.
        /// </summary>
        public void PopulateRecArray()
        {
            // The struct is copied into the list on each Add, so reusing one variable for all
            // eight handles is fine.
            SizeRectangle temp = new SizeRectangle();
            //clear away anything in previous in the array
            m_recArray.Clear();

            //make this easier
            int temp_width = m_width - m_rectangleSize - 1;
            // Subtracting the handle size and one more pixel puts the far handles inside the
            // control, e.g. width 100 with size 8 puts right handles at x 91.
            int temp_height = m_height - m_rectangleSize - 1;

            // upper left
            temp.rec = new Rectangle(new Point(0, 0), new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.UpperLeft;
            m_recArray.Add(temp);

            // middle left
            temp.rec = new Rectangle(
                new Point(0, temp_height / 2),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.MiddleLeft;
            m_recArray.Add(temp);

            // lower left
            temp.rec = new Rectangle(
                new Point(0, temp_height),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.LowerLeft;
            m_recArray.Add(temp);

            // lower middle
            temp.rec = new Rectangle(
                new Point(temp_width / 2, temp_height),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.MiddleBottom;
            m_recArray.Add(temp);

            // lower right
            temp.rec = new Rectangle(
                new Point(temp_width, temp_height),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.LowerRight;
            m_recArray.Add(temp);

            // middle right
            temp.rec = new Rectangle(
                new Point(temp_width, temp_height / 2),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.MiddleRight;
            m_recArray.Add(temp);

            // upper right
            temp.rec = new Rectangle(new Point(temp_width, 0),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.UpperRight;
            m_recArray.Add(temp);

            //upper middle
            temp.rec = new Rectangle(new Point(temp_width / 2, 0),
                new Size(m_rectangleSize, m_rectangleSize));
            temp.recLoc = RectangleLocation.MiddleTop;
            m_recArray.Add(temp);
        }
        /// <summary>
        /// This method allows for the resizing of the control at design time on the surface.
        /// </summary>
        public void SetControlSize(int width, int height)
        {
            m_width = width;
            m_height = height;
            // Rebuilds all eight rectangles, because every handle except the upper left depends on
            // width and height.
            PopulateRecArray();
        }
        /// <summary>
        /// This methos should go through the rectangles in the recArray and find which
        /// one contains the point passed in. This will be useful to determine which cursor will be presented to the user.
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private RectangleLocation GetPositionOfRectangle(Point pt)
        {
            // An empty array is treated as an error here, while the public lookup just returns
            // UNKNOWN.
            if (m_recArray == null || m_recArray.Count == 0)
                throw new NullReferenceException("Error!  Rectangle Array has not been populated or is null!");
            foreach (SizeRectangle r in m_recArray)
            {
                if (PointIsInsideRectangle(pt, r.rec))
                    return r.recLoc;
            }
            //this part of this should never happen
            throw new ArgumentOutOfRangeException("Error! No rectangle under that point");
        }
        /// <summary>
        /// This is the core that determines if a point is inside a rectangle
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="rec"></param>
        /// <returns></returns>
        private bool PointIsInsideRectangle(Point pt, Rectangle rec)
        {
            // The stored size is used instead of rec.Width and rec.Height, which gives the same
            // result because every handle is square and this size.
            Point temp = rec.Location;

            //this math is easy, basically if the point is greater than or euqal to the 
            //rectangle's position plus its reduced height and width of the rectangular area
            if (temp.X <= pt.X && temp.Y <= pt.Y)
                if (pt.X < (temp.X + m_rectangleSize) && pt.Y < (temp.Y + m_rectangleSize))
                    return true; //its in there do what you want
            return false;
        }
    }
}
