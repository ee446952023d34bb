/*
 * Holds a display text and a value string; ToString joins them with one space, for example "Cash
 * 01".
 */
namespace FendaNex
{
    public class cComboboxItem2
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public cComboboxItem2(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text + " " + Value;
        }
    }
}
