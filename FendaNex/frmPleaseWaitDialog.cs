/*
 * A fixed-size window with no control box that centres on its owner, or on the screen when there
 * is no owner, and shows a message that callers can change while their work runs. Nothing here
 * stops that work, so the running code has to read Cancelled itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// A small window shown over its owner while a long call runs; Cancel only sets Cancelled.
    /// </summary>
    public class frmPleaseWaitDialog : Form
    {
        public bool Cancelled = false;
        private Label lblMessage;
        private Button btnCancel;

        public frmPleaseWaitDialog(Form owner, bool allow_cancel)
        {
            lblMessage = new Label() { Dock = DockStyle.Fill, Text = "Please Wait...", TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 12F) };
            btnCancel = new Button() { Dock = DockStyle.Bottom, Text = "Cancel", Visible = allow_cancel };
            // The button is disabled after the first press so the request is visibly taken, and
            // nothing in this form enables it again.
            btnCancel.Click += (s, e) => { Cancelled = true; btnCancel.Enabled = false; };
            Controls.Add(lblMessage);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 110);
            Text = "TaldeTo for QuickBooks";
            Owner = owner;
            StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
        }

        public void UpdateMessage(string message)
        {
            // A null or empty message falls back to the default text. Refresh repaints the label
            // at once, so the new text appears even while a long call holds the UI thread.
            lblMessage.Text = string.IsNullOrEmpty(message) ? "Please Wait..." : message;
            lblMessage.Refresh();
        }
    }
}
