/*
 * A WinForms Panel subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace FendaNex
{
    public class CardOnFilePanel : Panel
    {
    }
}
