namespace JALVIRIO.Controls
{
    /// <summary>
    /// The number of shading steps an EnhancedButton plays when it is pressed.
    /// </summary>
    public enum TransitionEffect
    {
        None = 0,
        Medium = 5,
        Long = 10
    }
}
