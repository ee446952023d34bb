namespace FendaNex
{
    /// <summary>
    /// The screens' name for VeldeDex's borderless base form.
    /// </summary>
    public class WhiteMetroForm : VeldeDex.WhiteMetroForm
    {
        public WhiteMetroForm() : base()
        {
        }
    }
}
