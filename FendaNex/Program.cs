using System;
using System.Windows.Forms;
using RalriRex;

namespace FendaNex
{
    static class Program
    {
        /// <summary>
        /// Loads the settings (PelveTor.cfg beside the program), then runs the main window, which
        /// starts at the login screen. The updater relaunches the program with arguments it does
        /// not need.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            cSharedConfiguration.Load(true);
            cGlobal global = new cGlobal();
            global.Add2Log(PelviRia.enumLogLevel.None, "Starting TaldeToForQuickBooks", true, true);
            global.MainForm = new frmMain(global);
            Application.Run(global.MainForm);
        }
    }
}
