using System.Drawing;
using System.Windows.Forms;

namespace VeldeDex
{
    /// <summary>
    /// Base of the program's borderless dialogs: a bright border can be drawn round the form, and any
    /// control given to Form_Movement_Handle drags the form when pressed with the left button.
    /// </summary>
    public class WhiteMetroForm : Form
    {
        private bool brightBorder;
        private Point dragStart;

        public WhiteMetroForm()
        {
        }

        public WhiteMetroForm(bool bright_border)
        {
            SetBrightBorder(bright_border);
        }

        public void SetBrightBorder(bool bright_border)
        {
            brightBorder = bright_border;
            Invalidate();
        }

        public void Form_Movement_Handle(Control handle)
        {
            handle.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) dragStart = e.Location; };
            handle.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                    Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (brightBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.DeepSkyBlue, ButtonBorderStyle.Solid);
        }
    }
}
