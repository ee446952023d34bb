using System.Collections.Generic;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// Static entry points for the themed modal dialog. Each call builds its own frmDialog, sets
    /// which buttons show, and blocks until it closes.
    /// </summary>
    public static class FlatDialog
    {
        // methods

        // This should be called with a message describing what will happen if the operator presses Yes, then the Operator will have choices Yes or No, pressing Yes should execute the code which calls this method and pressing No will exit the code gracefully (return)
        // returns a bool indicating Yes = true, No = false
        public static bool Confirmation(string message, string title = "", int height=0, int width=0, double fontsize = 0)
        {
            // The log entry is written before the dialog is shown, so it records the question even
            // if no answer follows.
            RalriRex.cSharedUtilities.Log("Flat Dialog Confirmation (" + title + ") " + message);
            frmDialog dialog = new frmDialog(message, title, height, width, fontsize);

            // With OK hidden, the key handler maps Escape to No and Enter to Yes.
            dialog.btnOk.Visible = false;
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.Yes)
            { RalriRex.cSharedUtilities.Log("Confirmed"); }
            else
            { RalriRex.cSharedUtilities.Log("Not Confirmed"); }

            // Any result other than Yes, including a close without a button, is treated as not
            // confirmed.
            return result == DialogResult.Yes;
        }

        // This should be called with a message informing the operator of something
        // returns void and just shows the user the message with an "OK" button.
        public static void Announcement(string message, string title = "", int height = 0, int width = 0, double fontsize = 0)
        {
            RalriRex.cSharedUtilities.Log("Flat Dialog Announcement (" + title + ") " + message);
            frmDialog dialog = new frmDialog(message, title, height, width, fontsize);

            // TopMost keeps the notice above other windows, including the accounting program's
            // own.
            dialog.TopMost = true;
            // With only OK visible, both Escape and Enter press OK.
            dialog.btnYes.Visible = false;
            dialog.btnNo.Visible = false;
            dialog.ShowDialog();
        }

        // This should be called with a multi-line message informing the operator of something
        // returns void and just shows the user the message in a textbox with an "OK" button.
        // must include \r\n for any line breaks
        public static void MultiLineMessageText(string message, string title = "", int height = 0, int width = 0, double fontsize = 0)
        {
            RalriRex.cSharedUtilities.Log("Flat Dialog Announcement (" + title + ") " + message);
            // The label gets an empty message because the text is shown in the scrollable,
            // non-wrapping textbox instead.
            frmDialog dialog = new frmDialog("", title, height, width, fontsize);

            dialog.TopMost = true;
            dialog.btnYes.Visible = false;
            dialog.btnNo.Visible = false;
            dialog.btnOk.Visible = true;
            dialog.tbMultiLineMessage.Text = message; // the text string must contain "\r\n" instead of "\n" in order to format properly in the textbox
            dialog.tbMultiLineMessage.Visible = true;
            
            dialog.ShowDialog();
        }

        // Shows a multi-line message when the message contains line breaks, otherwise a plain announcement
        public static void MessageBoxShow(string message, string title = "", int height = 0, int width = 0, double fontsize = 0)
        {
            // A lone "\r" or "\n" is enough to choose the textbox layout.
            if (message.Contains("\r") || message.Contains("\n"))
            { MultiLineMessageText(message, title, height, width, fontsize); }
            else
            { Announcement(message, title, height, width, fontsize); }
        }

        // This should be called with a message describing what will happen if the operator makes a choice, and a list of up to 3 choices, optionally can be provided a title to use instead of the default, the method will return an int equal to the position in the list passed of the choice (so "Yes" = 0, "No" = 1, "Cancel" = 2)
        // Returns an int corresponding to the pressed key's position in the parameter's list, Yes = 0, OK = 1, No = 2. Zero is also returned for any 1 choice message regardless of 0, 1 or 2 being provided in the options list
        // (-1 for any error generated as well as if something outside of 0-3 options are received), the calling code is welcome to use some constant value for ints as no constants exists in the class atm. (using some kind of "public enum ChosenOption { Yes, Okay, No } is possible)
        public static int Choice(string message, List<string> choices, string title = "", int height = 0, int width = 0, double fontsize = 0)
        {
            // -1 remains for a null list, a count outside 1 to 3, or an unexpected dialog result.
            int result = -1;

            if (choices != null)
            {
                if (choices.Count > 0 && choices.Count < 4) // valid number of options, equal to greater than zero and less than 4
                {
                    RalriRex.cSharedUtilities.Log("Flat Dialog Choice (" + title + ") " + message);
                    frmDialog dialog = new frmDialog(message, title, height, width, fontsize);
                    dialog.TopMost = true;

                    switch (choices.Count)
                    {
                        case 1:
                            {
                                RalriRex.cSharedUtilities.Log(choices[0] + " chosen");
                                dialog.btnYes.Visible = false;
                                dialog.btnNo.Visible = false;
                                dialog.btnOk.Text = choices[0];
                                dialog.ShowDialog();
                                // The result is 0 however the dialog is closed, because OK is the
                                // only visible button.
                                result = 0;
                                break;
                            }
                        case 2:
                            {
                                dialog.btnOk.Visible = false;
                                dialog.btnYes.Text = choices[0];
                                dialog.btnNo.Text = choices[1];
                                DialogResult ret = dialog.ShowDialog();
                                if (ret == DialogResult.Yes) { RalriRex.cSharedUtilities.Log(choices[0] + " chosen"); }
                                else { RalriRex.cSharedUtilities.Log(choices[1] + " chosen"); }
                                // Anything but Yes counts as the second choice. Escape presses No,
                                // since OK is hidden.
                                result = (ret == DialogResult.Yes) ? 0 : 1;
                                break;
                            }
                        case 3:
                            {
                                dialog.btnYes.Text = choices[0];
                                dialog.btnOk.Text = choices[1];
                                dialog.btnNo.Text = choices[2];
                                // Escape presses No and Enter presses Yes unless a button has
                                // focus. Any other result, such as a close that bypasses the
                                // buttons, falls to default and leaves -1.
                                switch (dialog.ShowDialog())
                                {
                                    case DialogResult.Yes: { RalriRex.cSharedUtilities.Log(choices[0] + " chosen"); result = 0; break; }
                                    case DialogResult.OK: { RalriRex.cSharedUtilities.Log(choices[1] + " chosen"); result = 1; break; }
                                    case DialogResult.No: { RalriRex.cSharedUtilities.Log(choices[2] + " chosen"); result = 2; break; }
                                    default: { break; } // return set to initializer value -1
                                }
                                break;
                            }
                        default: { break; } // return is set to initializer value -1
                    }
                }
                else
                {
                    // The operator sees the error, and -1 is returned without showing the choice
                    // dialog.
                    Announcement("Choice() must be provided 1 to 3 options in its choices parameter", "Programming Error");
                }
            }
            else
            {
                Announcement("Choice() must be provided an options list as its choices parameter", "Programming Error");
            }

            return result;
        }

        public static int ChoiceWithGrid(string message, List<string> choices, Dictionary<string, string> gridfields, string title = "", int height = 0, int width = 0, double fontsize = 0)
        {
            int result = -1;

            if (choices != null)
            {
                // Unlike Choice, this method needs exactly three choices.
                if (choices.Count == 3)
                {
                    frmDialog dialog = new frmDialog(message, title, height, width, fontsize);
                    dialog.TopMost = true;

                    if (gridfields != null && gridfields.Count > 0)
                    {
                        // Rows cannot be added to a DataGridView while it is data-bound, so any
                        // binding is cleared before the manual Rows.Add calls.
                        dialog.dgvDetails.DataSource = null;
                        foreach (KeyValuePair<string, string> field in gridfields)
                        {
                            // Each pair fills the Name column, then the Value column, in the
                            // dictionary's enumeration order.
                            dialog.dgvDetails.Rows.Add(new object[] { field.Key, field.Value });
                        }
                        // The label shrinks to a 30-pixel strip at the top so the grid can fill
                        // the space left above the buttons.
                        dialog.lblMessage.Dock = DockStyle.Top;
                        dialog.lblMessage.Height = 30;
                        dialog.dgvDetails.Dock = DockStyle.Fill;
                        dialog.dgvDetails.Visible = true;
                    }

                    // Indices 0 to 2 are read, which the check above guarantees exist.
                    dialog.btnYes.Text = choices[0];
                    dialog.btnOk.Text = choices[1];
                    dialog.btnNo.Text = choices[2];
                    switch (dialog.ShowDialog())
                    {
                        case DialogResult.Yes: { result = 0; break; }
                        case DialogResult.OK: { result = 1; break; }
                        case DialogResult.No: { result = 2; break; }
                        default: { result = -1; break; }
                    }
                }
                else
                {
                    Announcement("ChoiceWithGrid() must be provided 3 options in its choices parameter", "Programming Error");
                }
            }
            else
            {
                Announcement("Choice() must be provided an options list as its choices parameter", "Programming Error");
            }

            return result;
        }
    }
}
