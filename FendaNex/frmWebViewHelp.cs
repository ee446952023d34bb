/*
 * Builds a help window whose browser shows a generated page; no page is fetched.
 */
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// Shows the help page of one topic (a DialogOptionsHelp name).
    /// </summary>
    public class frmWebViewHelp : Form
    {
        public cGlobal Global;
        private WebBrowser wvHelp;

        public frmWebViewHelp(cGlobal global, string pageReference)
        {
            Global = global;
            wvHelp = new WebBrowser() { Dock = DockStyle.Fill };
            Controls.Add(wvHelp);
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Help - " + pageReference;
            // The topic name is the only content. It is HTML-encoded, so characters such as < or &
            // appear as text rather than markup.
            wvHelp.DocumentText = "<html><body><h3>" + WebUtility.HtmlEncode(pageReference) + "</h3></body></html>";
        }
    }
}
