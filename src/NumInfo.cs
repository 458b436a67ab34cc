namespace JALVIRIO.Controls
{
    /// <summary>
    /// Carries the keypad's text when one of its keys is pressed.
    /// </summary>
    public class NumInfo
    {
        public string msg;

        public NumInfo(string msg)
        {
            this.msg = msg;
        }
    }
}
