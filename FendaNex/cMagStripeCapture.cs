/*
 * Detects card-reader swipes that arrive as keystrokes into a form's controls. Every child
 * control's KeyPress is routed to MagSwipeTest. A start sentinel (';' or '%', or '2' right after
 * '0') begins capture, and from then on keys are swallowed into MagStripe. A 100 ms timer counts
 * quiet ticks, and each key resets the count. After TickMax quiet ticks the text is validated. A
 * valid result goes to OnSwipeComplete; otherwise the text is typed back into the focused text box
 * or editable combo box. Watchers are attached only once, in the constructor, so controls added
 * later are not watched.
 */
using System;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    ///  This is a magstripe helper class.
    /// </summary>
    public class cMagStripeCapture
    {
        public Form HostPage;
        public Timer EndOfSwipeTimer;
        public int TickCount;
        public bool Capturing;
        public delSwipeComplete OnSwipeComplete;
        /// <summary>
        /// Number of 100 ms ticks with no key before a capture is finished; 10 means one second.
        /// </summary>
        public int TickMax = 10;
        public string MagStripe = "";
        /// <summary>
        /// 'N' means no capture, 'C' a capture started by ';' or '%', and 'E' one started by "02".
        /// </summary>
        public char TrackType = 'N';
        public char Previous_Character = ' ';
        public char Previous_Previous_Character = ' ';

        public cMagStripeCapture(Form host_page, int tenths_of_a_second = 10, delSwipeComplete on_swipe_complete = null)
        {
            HostPage = host_page;
            EndOfSwipeTimer = new Timer();
            EndOfSwipeTimer.Interval = 100;
            EndOfSwipeTimer.Enabled = false;
            EndOfSwipeTimer.Tick += new EventHandler(ten_times_per_second);
            // tenths_of_a_second is a count of timer ticks, so 15 gives 1.5 seconds of silence.
            TickMax = tenths_of_a_second;
            OnSwipeComplete = on_swipe_complete;
            Initialize_MagSwipe_Watchers(host_page);
        }

        public void Clear()
        {
            MagStripe = "";
            TrackType = 'N';
            EndOfSwipeTimer.Enabled = false;
            Capturing = false;
            TickCount = 0;
            Previous_Character = ' ';
        }

        public void ten_times_per_second(object sender, EventArgs e)
        {
            // MagSwipeTest sets TickCount back to 0 on every key, so this point is reached only
            // after TickMax quiet ticks in a row.
            TickCount++;
            if (TickCount >= TickMax)
            {
                EndOfSwipeTimer.Enabled = false;
                // The result is built before Clear, because Clear empties MagStripe and resets
                // TrackType.
                MagStripeCaptured captured = new MagStripeCaptured(TrackType == 'E', IsValid(MagStripe, TrackType), MagStripe);
                Clear();

                if (OnSwipeComplete != null)
                {
                    if (captured.Valid)
                    {
                        OnSwipeComplete(captured);
                        return;
                    }
                    // An invalid swipe, or one with no handler, is given back as typed text so
                    // that ordinary typing starting with ';' or '%' is not lost.
                    Give_Back_Text(captured.MagStripe);
                    return;
                }
                Give_Back_Text(captured.MagStripe);
            }
        }

        public Control FindFocusedControl(Control parent_ctrl)
        {
            // Depth-first search. A control that has children is searched but is not itself tested
            // for focus. Returns null when nothing is focused.
            foreach (Control ctrl in parent_ctrl.Controls)
            {
                if (ctrl.HasChildren)
                {
                    Control focused = FindFocusedControl(ctrl);
                    if (focused == null) continue;
                    return focused;
                }
                if (ctrl.Focused) return ctrl;
            }
            return null;
        }

        public void Give_Back_Text(string s)
        {
            Control focused = FindFocusedControl(HostPage);

            // Setting SelectedText replaces the selection or inserts at the caret. The caret then
            // moves past the inserted text: caret 3 and s of "02AB" gives a caret of 7.
            if (focused is TextBox)
            {
                TextBox textBox = (TextBox)focused;
                if (textBox.SelectionLength > 0)
                {
                    int newStart = textBox.SelectionStart + s.Length;
                    textBox.SelectedText = s;
                    textBox.SelectionStart = newStart;
                    return;
                }
                int caret = textBox.SelectionStart + s.Length;
                textBox.SelectedText = s;
                textBox.SelectionStart = caret;
                return;
            }

            // DropDownList combo boxes take no typed text, so they are skipped. The text is
            // dropped when the focused control is neither kind.
            if (focused is ComboBox && ((ComboBox)focused).DropDownStyle != ComboBoxStyle.DropDownList)
            {
                ComboBox comboBox = (ComboBox)focused;
                if (comboBox.SelectionLength > 0)
                {
                    int newStart = comboBox.SelectionStart + s.Length;
                    comboBox.SelectedText = s;
                    comboBox.SelectionStart = newStart;
                    return;
                }
                int caret = comboBox.SelectionStart + s.Length;
                comboBox.SelectedText = s;
                comboBox.SelectionStart = caret;
            }
        }

        /// <summary>
        /// Called at the start of an 'E' capture. The '0' before the '2' was not swallowed and
        /// already reached the control, so it is removed here if it sits just before the caret.
        /// </summary>
        private void Remove_Most_Recent_Zero()
        {
            Control focused = FindFocusedControl(HostPage);

            if (focused is TextBox)
            {
                TextBox textBox = (TextBox)focused;
                string text = textBox.Text;
                if (textBox.SelectionStart > 0 && text.Substring(textBox.SelectionStart - 1, 1) == "0")
                {
                    int caret = textBox.SelectionStart - 1;
                    text = text.Remove(caret, 1);
                    textBox.Text = text;
                    textBox.SelectionStart = caret;
                }
            }
            else if (focused is ComboBox && ((ComboBox)focused).DropDownStyle != ComboBoxStyle.DropDownList)
            {
                ComboBox comboBox = (ComboBox)focused;
                string text = comboBox.Text;
                if (comboBox.SelectionStart > 0 && text.Substring(comboBox.SelectionStart - 1, 1) == "0")
                {
                    int caret = comboBox.SelectionStart - 1;
                    text = text.Remove(caret, 1);
                    comboBox.Text = text;
                    comboBox.SelectionStart = caret;
                }
            }
        }

        public int count_char(char ch, string s)
        {
            int count = 0;
            foreach (char c in s.ToCharArray())
            {
                if (c == ch) count++;
            }
            return count;
        }

        public bool IsValid(string magstripe, char tracktype)
        {
            if (tracktype == 'E')
            {
                // For 'E', the text must start with "02" and end with "03".
                return magstripe.StartsWith("02") && magstripe.EndsWith("03");
            }
            if (tracktype == 'C')
            {
                // For 'C', the count of start sentinels ';' and '%' must equal the count of '?'
                // end sentinels. For example, "%AB?;12?" has two of each.
                int starts = count_char(';', magstripe) + count_char('%', magstripe);
                int ends = count_char('?', magstripe);
                return (magstripe.Trim().StartsWith(";") || magstripe.Trim().StartsWith("%") && magstripe.Trim().EndsWith("?")) && starts == ends;
            }
            // Any other track type, including 'N', is invalid.
            return false;
        }

        public void Initialize_MagSwipe_Watchers(Control parent_ctrl)
        {
            // Only descendants are hooked, not the host control itself.
            if (parent_ctrl.HasChildren)
            {
                foreach (Control ctrl in parent_ctrl.Controls)
                {
                    ctrl.KeyPress += new KeyPressEventHandler(MagSwipeTest);
                    if (ctrl.HasChildren)
                    {
                        Initialize_MagSwipe_Watchers(ctrl);
                    }
                }
            }
        }

        public void MagSwipeTest(object sender, KeyPressEventArgs e)
        {
            if (Capturing)
            {
                // While capturing, every key is appended and marked handled so it never reaches
                // the control.
                MagStripe += e.KeyChar.ToString();
                TickCount = 0;
                e.Handled = true;
            }
            else if (e.KeyChar == ';' || e.KeyChar == '%' || e.KeyChar == '2' && Previous_Character == '0')
            {
                Capturing = true;
                e.Handled = true;
                if (e.KeyChar == '2')
                {
                    TrackType = 'E';
                    // The '0' was seen as Previous_Character on the previous key, so it is put
                    // back at the front of the capture here.
                    MagStripe = "02";
                    Remove_Most_Recent_Zero();
                }
                else
                {
                    TrackType = 'C';
                    MagStripe = e.KeyChar.ToString();
                }
                TickCount = 0;
                EndOfSwipeTimer.Enabled = true;
            }
            // Updated for every key, including keys swallowed during a capture; Clear resets it to
            // ' '.
            Previous_Character = e.KeyChar;
        }
    }
}
