/*
 * Pairs a display string with a separate value string; the combo box shows the trimmed text.
 */
using PelviRia;
using System;
using System.Windows.Forms;

namespace RalriRex
{
    public class cComboboxItem
    {
        public string Text { get; set; } 
        public string Value { get; set; }
        public cComboboxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }
        public override string ToString()
        {
            // Text must not be null here, because Trim is called on it.
            return Text.Trim();
        }

    }
}
