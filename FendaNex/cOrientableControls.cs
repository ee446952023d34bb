using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// A set of controls laid out for the current orientation.
    /// </summary>
    public class cOrientableControls
    {
        private Control controls;

        public cOrientableControls(Control controls)
        {
            this.controls = controls;
        }

        public Control Controls()
        {
            return controls;
        }
    }
}
