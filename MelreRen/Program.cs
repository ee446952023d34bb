using System;
using System.Windows.Forms;

namespace MelreRen
{
    public delegate string delGenerateFileName();
    public delegate string delGetProgramDataPath(bool include_product_version);

    static class Program
    {
        /// <summary>
        /// args[0] is the update zip's URL (or a path on the stats host), as cUpdatesXML passes it;
        /// any further arguments are passed on to the relaunched program.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmDownloadProgress(args));
        }
    }
}
