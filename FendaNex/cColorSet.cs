using System.Drawing;

namespace FendaNex
{
    /// <summary>
    /// A text colour with the background it is drawn on.
    /// </summary>
    public class cColorSet
    {
        public Color Foreground;
        public Color Background;

        public cColorSet(Color foreground, Color background)
        {
            Foreground = foreground;
            Background = background;
        }
    }
}
