namespace FendaNex.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of Resources.resx (FendaNex.Properties.Resources.resources).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("FendaNex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap resize => (Bitmap)ResourceManager.GetObject("resize");
        internal static Bitmap vertical => (Bitmap)ResourceManager.GetObject("vertical");
        internal static Bitmap pleaseWait => (Bitmap)ResourceManager.GetObject("pleaseWait");
        internal static Bitmap solid_question_14x14 => (Bitmap)ResourceManager.GetObject("solid_question_14x14");
        internal static Bitmap swish1 => (Bitmap)ResourceManager.GetObject("swish1");
        internal static Bitmap certificate2 => (Bitmap)ResourceManager.GetObject("certificate2");
        internal static Bitmap BigRedArrow2 => (Bitmap)ResourceManager.GetObject("BigRedArrow2");
    }
}
