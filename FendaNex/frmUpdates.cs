/*
 * Lists published versions read from web XML and lets the user start an upgrade, reinstall or
 * downgrade to one of them. The two radio buttons split the list into versions newer than the
 * running entry assembly and versions at or below it; LoadVersionListBox rebuilds the list after
 * Load, on each radio change and on each resize. The owner-drawn rows take colours from
 * CalculateColor and importance text from DescribeRequired, both keyed to the same current_version
 * comparison. Choosing a row shows the update button; confirming stops the main form's timers,
 * starts the external updater and ends the process.
 */
using PelviRia;
using RalriRex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace FendaNex
{
    public partial class frmUpdates : frmEmbeddableForm
    {
        enum versionTypes { Past, Current, Future };
        cUpdatesXML cuxml;
        /// <summary>
        /// Read once when the form is created; every newer, equal or older decision in this form
        /// compares against this value, so list filtering, row labels and the confirmation dialog
        /// agree with each other.
        /// </summary>
        Version current_version = Assembly.GetEntryAssembly().GetName().Version;


        public frmUpdates(cGlobal global)
        {
            // The names are added in upper case before Initialize_Form_Resizing_Controls runs, so
            // that call already has the full list; they match the Name values of the docked
            // containers set in the designer.
            InitializeComponent();
            Global = global;
            // Replaces the fixed version text from the designer with the entry assembly's real
            // version.
            lblCurrentVersion.Text = "You are on version: " + Assembly.GetEntryAssembly().GetName().Version.ToString();
            non_resizing_controls.Add("PNLTITLE");
            non_resizing_controls.Add("LBLUPDATESTATUS");
            non_resizing_controls.Add("LBLCURRENTVERSION");
            non_resizing_controls.Add("TABLELAYOUTPANEL1");
            non_resizing_controls.Add("PNLLISTBOX");
            non_resizing_controls.Add("PNLFOOTER");
            Initialize_Form_Resizing_Controls(Controls);
        }
        private void frmUpdates_Load(object sender, EventArgs e)
        {
            // The list and header are filled only when the XML fetch through the global proxy
            // succeeds; otherwise the list is emptied and the none-available label is reused to
            // show the error.
            cuxml = new cUpdatesXML(Global, "");
            if (cuxml.LoadXMLFromWeb(Global.GetProxy()) == true)
            {
                LoadVersionListBox();
                UpdateHeader();
            }
            else
            {
                lbAvailableUpdates.Items.Clear();
                lblNoneAvailable.Text = "Unable to access version update information";
                lblNoneAvailable.Visible = true;
            }
        }
        private void LoadVersionListBox()
        {
            // Cleared first so an earlier message does not stay shown over a freshly filled list.
            lblNoneAvailable.Text = "";
            lblNoneAvailable.Visible = false;
            lbAvailableUpdates.Items.Clear();

            if ((cuxml != null) && (cuxml.versions != null))
            {
                foreach (cVersion ver in cuxml.versions)
                {
                    try
                    {
                        Version tempcompare = Version.Parse(ver.version_number);
                        if ((tempcompare.CompareTo(current_version) > 0) && rbVersionFuture.Checked)
                        {
                            lbAvailableUpdates.Items.Add(ver);
                        }
                        else if ((tempcompare.CompareTo(current_version) <= 0) && rbVersionPrevious.Checked)
                        {
                            lbAvailableUpdates.Items.Add(ver);
                        }
                    }
                    catch {; }
                }
                if (lbAvailableUpdates.Items.Count == 0)
                {
                    lblNoneAvailable.Text = "No Versions Available";
                    lblNoneAvailable.Visible = true;
                }
                else
                {
                    // Selecting row 0 raises the selection events, which make the update button
                    // visible.
                    lbAvailableUpdates.SelectedIndex = 0;
                }
                // Returning here keeps the could-not-be-loaded message below for the case where
                // cuxml or its version list is null.
                return;
            }

            lblNoneAvailable.Text = "Versions Information could not be loaded";
            lblNoneAvailable.Visible = true;
        }
        /// <summary>
        /// Only three statuses set text and colour; any other value of Global.updatestatus leaves
        /// the header blank with whatever colour it had.
        /// </summary>
        public void UpdateHeader()
        {
            lblUpdateStatus.Text = "";
            switch(Global.updatestatus)
            {
                case cUpdatesXML.VersionUpdateStatus.NotNeeded:
                    {
                        lblUpdateStatus.ForeColor = Color.Green;
                        lblUpdateStatus.Text = "You are on the latest version";
                        break;
                    }
                case cUpdatesXML.VersionUpdateStatus.Available:
                    {
                        lblUpdateStatus.ForeColor = Color.DarkRed;
                        lblUpdateStatus.Text = "There are newer updates available";
                        break;
                    }
                case cUpdatesXML.VersionUpdateStatus.Required:
                    {
                        lblUpdateStatus.ForeColor = Color.Red;
                        lblUpdateStatus.Text = "We strongly recommend that you upgrade to the newest version";
                        break;
                    }
            }
        }
        private void frmUpdates_Resize(object sender, EventArgs e)
        {
            // The base class resizing runs first, and the column layout below then overrides sizes
            // for the list area.
            Resize_Form_Controls();
            Graphics graphics = pnlColumnHeaders.CreateGraphics();
            // The header panel and the list share one width and one centred left edge. Example:
            // pnlListbox 781 wide and a width of 652 gives Left = (781 - 652) / 2 = 64 by integer
            // division.
            pnlColumnHeaders.Width = lbAvailableUpdates.Width = cSharedUtilities.WidthNeededFor(graphics, lblVersionNumber.Font, 54);

            pnlColumnHeaders.Left = lbAvailableUpdates.Left = Convert.ToInt32((pnlListbox.Width - pnlColumnHeaders.Width) / 2);

            int height = cSharedUtilities.HeightNeeded(graphics, lblVersionNumber.Font, "|") * 3;

            pnlColumnHeaders.Height = height;
            // The list starts one pixel below the header and its height leaves two pixels of
            // pnlListbox free below it.
            lbAvailableUpdates.Top = pnlColumnHeaders.Height+1;
            lbAvailableUpdates.Height = pnlListbox.Height - (pnlColumnHeaders.Height+2);


            // All four column labels share a top 2 pixels above the header's bottom edge, so their
            // text sits just over the first row.
            lblVersionNumber.Top = lblReleaseDate.Top = lblImportance.Top = lblPrerequisite.Top = pnlColumnHeaders.Height - (lblVersionNumber.Height + 2);
            // DrawItem offsets each row's strings by these Left values, so moving a label here
            // moves its whole column.
            lblImportance.Left = cSharedUtilities.WidthNeededFor(graphics, lblVersionNumber.Font, 2);
            lblReleaseDate.Left = cSharedUtilities.WidthNeededFor(graphics, lblVersionNumber.Font, 18);
            lblVersionNumber.Left = cSharedUtilities.WidthNeededFor(graphics, lblVersionNumber.Font, 32);
            lblPrerequisite.Left = cSharedUtilities.WidthNeededFor(graphics, lblPrerequisite.Font, 42);


            lblNoneAvailable.Top = pnlColumnHeaders.Bottom + 10;
            lblNoneAvailable.Left = Convert.ToInt32((pnlListbox.Width - lblNoneAvailable.Width) / 2);

            // The button is anchored to none, so it stays centred in a footer twice its height.
            pnlFooter.Height = btnPerformUpdate.Height * 2;

            // cuxml stays null until Load, so a resize before then does not fill the list; after
            // Load each resize rebuilds it and resets the selection to row 0.
            if (cuxml != null)
            {
                LoadVersionListBox();
            }
        }

        public override void OnFontChange()
        {
            base.OnFontChange();
        }

        private void lbAvailableUpdates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selection handlers apply the same rule, so the button shows whenever any row is
            // selected, whichever event fired.
            btnPerformUpdate.Visible = (lbAvailableUpdates.SelectedIndex > -1);
        }
        private void lbAvailableUpdates_SelectedValueChanged(object sender, EventArgs e)
        {
            btnPerformUpdate.Visible = (lbAvailableUpdates.SelectedIndex > -1);
        }
        /// <summary>
        /// Also wired to the list's double-click in the designer.
        /// </summary>
        private void btnPerformUpdate_Click(object sender, EventArgs e)
        {
            PerformUpdate();
        }
        private void PerformUpdate()
        {
            Global.Add2Log(LogLines.BlankOrInform,"Entering frmUpdates.PerformUpdate();", false, false);
            bool initiate = false;

            // Nothing is confirmed or launched when no row is selected.
            cVersion nv = (lbAvailableUpdates.SelectedItem != null) ? (cVersion)(lbAvailableUpdates.SelectedItem): null;
            if (nv != null)
            {
                try
                {
                    Version newver = Version.Parse(nv.version_number);
                    // Negative means downgrade, zero reinstall, positive upgrade; each branch
                    // shows its own text and logs the answer.
                    int compare = newver.CompareTo(current_version);
                    int response = 0;
                    if (compare < 0)
                    {
                        // This is a downgrade
                        response = FlatDialog.Choice("\r\nAre you sure you want to downgrade from your current version of " + current_version.ToString() +", down to version " + nv.version_number + "?" + "\r\n\r\n\r\nTaldeTo for QuickBooks will be relaunched at the end of the installation.", new List<string> { "Confirm", "Cancel" }, "TaldeTo for QuickBooks Downgrade");
                        string info = "  User has " + ((response == 0) ? "authorized" : "rejected") + " Downgrade from version " + current_version.ToString() + ", down to version " + nv.version_number;
                        Global.Add2Log(LogLines.BlankOrInform,info, false, false);
                    }
                    else if (compare == 0)
                    {
                        // This is a reinstall
                        response = FlatDialog.Choice("\r\nAre you sure you want to reinstall your current version " + current_version.ToString() + "?" + "\r\n\r\n\r\nTaldeTo for QuickBooks will be relaunched at the end of the installation.", new List<string> { "Confirm", "Cancel" }, "TaldeTo for QuickBooks Reinstall");
                        string info = "  User has " + ((response == 0) ? "authorized" : "rejected") + " Reinstall of version " + current_version.ToString();
                        Global.Add2Log(LogLines.BlankOrInform,info, false, false);
                    }
                    else
                    {
                        // This is an upgrade
                        response = FlatDialog.Choice("\r\nPlease confirm the upgrade to version the newer version " + nv.version_number + "!" + "\r\n\r\n\r\nTaldeTo for QuickBooks will be relaunched at the end of the installation.", new List<string> { "Confirm", "Cancel" }, "TaldeTo for QuickBooks Upgrade");
                        string info = "  User has " + ((response == 0) ? "authorized" : "rejected") + " Upgrade from version " + current_version.ToString() + ", to version " + nv.version_number;
                        Global.Add2Log(LogLines.BlankOrInform,info, false, false);
                    }
                    // The code treats response 0 as authorized, matching Confirm being first in
                    // each choice list.
                    if (response == 0)
                    {
                        initiate = true;
                    }
                }
                catch {; }
                // A parse failure inside the try leaves initiate false, so no updater is started.
                if (initiate)
                {
                    // Timers are stopped before the updater starts so the application is idle
                    // during installation.
                    if (Global.MainForm != null)
                    {
                        // Turn off all activity in the application to ensure we are ready for install
                        Global.MainForm.ShutdownAllTimers();
                    }

                    Global.Add2Log(LogLines.BlankOrInform,"Launching Updater", false, false);
                    string exename = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Assembly.GetEntryAssembly().Location)), "TaldeToForQBUpdater.EXE");
                    Global.Add2Log(LogLines.BlankOrInform,exename + " " + Global.TaldeTo_Stats_URL + nv.relative_url, false, false);
                    // The stats URL and the version's relative_url are joined directly, with no
                    // separator added.
                    cuxml.LaunchSlimCDforPCUpdater(Global.TaldeTo_Stats_URL + nv.relative_url);
                    Global.Add2Log(LogLines.BlankOrInform,"Exiting", false, false);
                    // The deposit forms are closed and disposed before the main form; the wizard
                    // form is handled only when the deposit form was open, and DoEvents lets
                    // pending close messages run before both references are cleared.
                    if (Global.formDeposit != null)
                    {
                        Global.formDeposit.Close();
                        Global.formDeposit.Dispose();
                        if (Global.formDepositOptionsWizard2 != null)
                        {
                            Global.formDepositOptionsWizard2.Close();
                            Global.formDepositOptionsWizard2.Dispose();
                        }
                        Application.DoEvents();
                        Global.formDeposit = null;
                        Global.formDepositOptionsWizard2 = null;
                    }
                    Global.MainForm.Close();
                    Application.DoEvents();
                    // Ends the process with exit code 0 right after the main form closes, so
                    // control never comes back to this method.
                    Environment.Exit(0);
                }
            }
            // Reached only when no update was launched, since Environment.Exit ends the process
            // otherwise.
            if (Global != null)
            {
                Global.Add2Log(LogLines.BlankOrInform,"Exiting frmUpdates.PerformUpdate();", false, false);
            }
        }

        private void radioVersionType_CheckedChanged(object sender, EventArgs e)
        {
            LoadVersionListBox();
        }
        /// <summary>
        /// Chooses a colour pair for a row. In the New Upgrades view the first colour is Red for a
        /// required version and Navy otherwise; in Past Versions it is Black or DarkGray for the
        /// installed version and Navy or Silver for others, depending on selection. The second
        /// colour is Global.swishBlue when selected and White when not. Example: Future,
        /// unselected, required gives (Red, White).
        /// </summary>
        public cColorSet CalculateColor(bool Selected, bool Future, bool Current, bool Required)
        {
            cColorSet thisone;
            if (Future == true)
            {
                if (Selected == true)
                {
                    if (Required)
                    {
                        thisone = new cColorSet(Color.Red, Global.swishBlue);
                    }
                    else
                    {
                        thisone = new cColorSet(Color.Navy, Global.swishBlue);
                    }
                }
                else
                {
                    if (Required)
                    {
                        thisone = new cColorSet(Color.Red, Color.White);
                    }
                    else
                    {
                        thisone = new cColorSet(Color.Navy, Color.White);
                    }
                }
            }
            else
            {
                if (Selected == true)
                {
                    if(Current==true)
                    {
                        thisone = new cColorSet(Color.Black, Global.swishBlue);
                    }
                    else
                    {
                        thisone = new cColorSet(Color.Navy, Global.swishBlue);
                    }
                }
                else
                {
                    if (Current == true)
                    {
                        thisone = new cColorSet(Color.DarkGray, Color.White);
                    }
                    else
                    {
                        thisone = new cColorSet(Color.Silver, Color.White);
                    }
                }
            }
            return thisone;
        }

        private void lbAvailableUpdates_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index is raised for an empty list, so nothing is drawn then.
            if (e.Index >= 0)
            { 
                cVersion thisone = ((cVersion)lbAvailableUpdates.Items[e.Index])!=null ?  (cVersion)lbAvailableUpdates.Items[e.Index]: null;
                bool current = (Version.Parse(thisone.version_number).CompareTo(current_version) == 0);


                // A required value that cannot be read as a boolean counts as not required.
                bool required = cSharedUtilities.safe_str_to_bool(thisone.required, false);

                // The Future flag is the active radio view, not this row's own comparison with
                // current_version.
                cColorSet thiscolor = CalculateColor((e.State & DrawItemState.Selected) == DrawItemState.Selected, (rbVersionFuture.Checked), current, required);
                
                SolidBrush bg = new SolidBrush(thiscolor.Background);
                 e.Graphics.FillRectangle(bg, e.Bounds);

                if (thisone!=null)
                {
                    SolidBrush fg = new SolidBrush(thiscolor.Foreground);
                    // Each string is drawn at the row's X plus the Left of its header label, and
                    // half a label height down minus 1 from the row's top.
                    e.Graphics.DrawString(((cVersion)lbAvailableUpdates.Items[e.Index]).version_number, lblVersionNumber.Font, fg, (e.Bounds.X + lblVersionNumber.Left), e.Bounds.Y + Convert.ToInt32(lblVersionNumber.Height / 2) - 1);
                    e.Graphics.DrawString(((cVersion)lbAvailableUpdates.Items[e.Index]).release_date, lblVersionNumber.Font, fg, (e.Bounds.X + lblReleaseDate.Left), e.Bounds.Y + Convert.ToInt32(lblVersionNumber.Height / 2) - 1);
                    e.Graphics.DrawString(DescribeRequired((cVersion)lbAvailableUpdates.Items[e.Index],e.Index), lblVersionNumber.Font, fg, (e.Bounds.X + lblImportance.Left), e.Bounds.Y + Convert.ToInt32(lblVersionNumber.Height / 2) - 1);
                    e.Graphics.DrawString(((cVersion)lbAvailableUpdates.Items[e.Index]).prerequisite_version, lblPrerequisite.Font, fg, (e.Bounds.X + lblPrerequisite.Left), e.Bounds.Y + Convert.ToInt32(lblPrerequisite.Height / 2) - 1);
                    e.DrawFocusRectangle();
                }
            }
        }
        private void lbAvailableUpdates_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // With OwnerDrawVariable the list asks for each row's height here, so this value
            // replaces the designer's ItemHeight of 36.
            e.ItemHeight = (lblVersionNumber.Height*2);
        }
        /// <summary>
        /// In the New Upgrades view, YES or 1 in any case become Required, NO or 0 become
        /// Recommended, any other text is shown unchanged, and row 0 is wrapped as Latest Version.
        /// Example: required "yes" at index 0 gives "Latest Version (Required)". In Past Versions
        /// the row equal to current_version reads Currently Installed and every other row,
        /// including one that does not parse, reads Downgrade.
        /// </summary>
        private string DescribeRequired(cVersion ver, int ListboxIndex)
        {
            string rtn = ver.required;
            string req = rtn;
            bool installed = false;
            if (rbVersionFuture.Checked == true)
            {
                switch (rtn.ToUpper())
                {
                    case "YES":
                        {
                            req = "Required";
                            break;
                        }
                    case "1":
                        {
                            req = "Required";
                            break;
                        }
                    case "NO":
                        {
                            req = "Recommended";
                            break;
                        }
                    case "0":
                        {
                            req = "Recommended";
                            break;
                        }
                }
                if (ListboxIndex == 0)
                {
                    req = "Latest Version (" + req + ")";
                }
            }
            else
            {
                try
                {
                    if (Version.Parse(ver.version_number).CompareTo(current_version) == 0)
                    {
                        installed = true;
                    }
                }
                catch {; }
                if (installed)
                {
                    req = "Currently Installed";
                }
                else
                {
                    req = "Downgrade";
                }
            }
            return req;
        }

        private void btnReleaseNotes_Click(object sender, EventArgs e)
        {
            string notes = "None available";
            // Fetches one fixed notes file, not notes for the selected row, with 30 passed as the
            // timeout argument and the global proxy.
            string temp = cSharedUtilities.HttpDownloadString(Global.TaldeTo_Stats_URL + "/downloads/NorleLin/NorleLin_ReleaseNotes.txt", 30, Global.GetProxy());
            // An empty download leaves the "None available" text.
            if(temp != "") { notes = temp; }
            FlatDialog.MultiLineMessageText(notes, "Version Update Notes");
        }
    }
}
