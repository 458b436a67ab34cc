namespace JALVIRIO.Controls
{
    /// <summary>
    /// The eight resize handles of a ResizePanel, and UNKNOWN for a point on none of them.
    /// </summary>
    public enum RectangleLocation
    {
        UpperLeft,
        MiddleLeft,
        LowerLeft,
        MiddleBottom,
        LowerRight,
        MiddleRight,
        UpperRight,
        MiddleTop,
        UNKNOWN
    }
}
