/*
 * Shows one panel for each QuickBooks company linked to the user's TaldeTo sites, and sends each
 * panel's buttons to the screen for that company. A refresh reloads the user's sites and fetches
 * the company records for the client of the first site. It groups the records by realm id into
 * CompanyRecords and builds one panel per group. OnEmbed runs that refresh and opens the link
 * wizard when no panel results. Each button inside a panel ends its name with an underscore and
 * the company's realm id, stripped of dashes and spaces; its handler splits the name to find the
 * record again in CompanyRecords. cSiteComboBoxItem wraps a site so list boxes show its name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelviRia;
using RalriRex;

namespace FendaNex
{
    public class frmSelectCompany : frmEmbeddableForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keyed by full realm id. btnRefresh_Click rebuilds it, and every button handler searches
        /// it. Each entry gathers the site ids whose company records share that realm.
        /// </summary>
        private Dictionary<string, CompanyRecordDataExt> CompanyRecords = new Dictionary<string, CompanyRecordDataExt>();
        private Panel pnlHeader;
        private Panel pnlFooter;
        private Button btnAdd;
        private Panel pnlEverything;
        private FlowLayoutPanel flow;
        private Panel panel1;
        private Button btnLogout;
        private Button btnRefresh;

        /// <summary>
        /// Global is set after InitializeComponent, before OnEmbed can run. The refresh, wizard and
        /// button handlers all read Global.Sites and its URLs.
        /// </summary>
        public frmSelectCompany(cGlobal global)
        {
            InitializeComponent();

            Global = global;

            // Adds pnlEverything's name, upper-cased, to the base class's non_resizing_controls
            // list.
            non_resizing_controls.Add(pnlEverything.Name.ToUpper());
        }

        public override void OnEmbed()
        {
            // PerformClick runs btnRefresh_Click synchronously, so flow is rebuilt before the
            // count check below. If the refresh fails (no sites, or the server does not reply
            // SUCCESS), flow stays empty and the wizard is called. With no sites that shows two
            // messages in turn: "Error logging in", then the empty-site-list error.
            btnRefresh.PerformClick();

            if (flow.Controls.Count == 0)
                CallTheWizard();
        }


        public Panel CreateCompanyPanel(string realmId, string companyname, string companyfilename, List<int> sites)
        {
            // Strips dashes and spaces so the id can be used in control names. For example,
            // "123-456 789" becomes "123456789". FindCompanyRecordDataExtByLabelValue strips
            // stored ids the same way to match them.
            string shortrealmid = realmId.Replace("-", "").Replace(" ", "");

            flow.HorizontalScroll.Enabled = false;
            flow.VerticalScroll.Visible = true;
            flow.WrapContents = true;

            // Each company panel is 30 pixels narrower than flow. With the designer width of 800,
            // a panel is 770 wide.
            int width = flow.Width - 30;
            // Tab numbering starts at 100, or at the largest TabIndex among flow's direct
            // children. Those children are the company panels themselves, not the controls inside
            // them. For the first panel this gives 100. Its list box gets 100, ADD 101, DELETE
            // 102, the button panel 103, Select 104, G/L options 105, Payment Methods 106 and
            // Permissions 107.
            int tabindex = 100;
            foreach (Control c in flow.Controls)
                if (c.TabIndex > tabindex) tabindex = c.TabIndex;

            // File.Exists also returns false for a null or invalid path, or one the process cannot
            // read. Each of those cases shows the error label.
            bool CompanyFileFound = File.Exists(companyfilename);

            // FlowLayoutPanel places its children itself, so this Location does not decide where
            // the panel appears. Tag keeps the unstripped realm id.
            Panel p = new Panel()
            {
                Name = "pnlCompany_" + shortrealmid.ToString(),
                Location = new Point(12, 198),
                Size = new Size(width, 175),
                BackColor = Color.WhiteSmoke,
                Tag = realmId
            };
            {
                Label lblcompanyname = new Label()
                {
                    AutoSize = true,
                    Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(9, 9),
                    Name = "lblCompanyName_" + shortrealmid.ToString(),
                    Size = new Size(147, 24),
                    TabIndex = 0,
                    Text = companyname
                };
                p.Controls.Add(lblcompanyname);

                Label lblcompanyfilename = new Label()
                {
                    AutoSize = true,
                    Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    ForeColor = Color.Blue,
                    Location = new Point(10, 33),
                    Name = "lblCompanyFilename_" + shortrealmid.ToString(),
                    Size = new Size(138, 13),
                    TabIndex = 1,
                    Text = companyfilename
                };
                p.Controls.Add(lblcompanyfilename);

                Label lblsitesprompt = new Label()
                {
                    AutoSize = true,
                    Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(26, 59),
                    Name = "lblSitesPrompt_" + shortrealmid.ToString(),
                    Size = new Size(67, 13),
                    TabIndex = 3,
                    Text = "TaldeTo Sites"
                };
                p.Controls.Add(lblsitesprompt);

                Label lblrunningstatus = new Label()
                {
                    AutoSize = true,
                    ForeColor = Color.Green,
                    Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(420, 59),
                    Name = "lblQBStatus_" + shortrealmid.ToString(),
                    Size = new Size(67, 13),
                    TabIndex = 3,
                    Text = "Currently Running In Quickbooks",
                    Visible = false
                };
                p.Controls.Add(lblrunningstatus);

                Label lblerrors = new Label()
                {
                    AutoSize = true,
                    ForeColor = Color.DarkRed,
                    Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(420, 77),
                    Name = "lblErrors_" + shortrealmid.ToString(),
                    Size = new Size(67, 13),
                    TabIndex = 3,
                    Text = "QuickBooks Company File is Inaccessbile or Does Not Exist",
                    Visible = (!CompanyFileFound)
                };
                p.Controls.Add(lblerrors);



                ListBox lbxsites = new ListBox()
                {
                    FormattingEnabled = true,
                    Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(29, 75),
                    Name = "lbxSites_" + shortrealmid.ToString(),
                    Size = new Size(318, 82),
                    TabIndex = tabindex++
                };
                // Site ids are looked up in Global.Sites by their string form. When the panel
                // comes from btnRefresh_Click, every id passed the same ContainsKey check, so the
                // lookup finds it.
                foreach (int sid in sites) lbxsites.Items.Add(new cSiteComboBoxItem(sid, Global.Sites[sid.ToString()]));
                p.Controls.Add(lbxsites);

                Button btnaddsite = new Button()
                {
                    Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(348, 112),
                    Name = "btnAddSite_" + shortrealmid.ToString(),
                    Size = new Size(50, 22),
                    TabIndex = tabindex++,
                    Text = "ADD",
                    UseVisualStyleBackColor = true
                };
                // Each panel's buttons share one handler per kind. The handler learns which
                // company was clicked only from the suffix of the sender's Name.
                btnaddsite.Click += BtnAddSite__Click;
                p.Controls.Add(btnaddsite);

                Button btndeletesite = new Button()
                {
                    Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point(348, 134),
                    Name = "btnDeleteSite_" + shortrealmid.ToString(),
                    Size = new Size(50, 23),
                    TabIndex = tabindex++,
                    Text = "DELETE",
                    UseVisualStyleBackColor = true
                };
                btndeletesite.Click += BtnDeleteSite__Click;
                p.Controls.Add(btndeletesite);

                // Docked right, so this panel and its four buttons stay against the company
                // panel's right edge whatever its width, and the Location is ignored.
                Panel pnlcontrols = new Panel()
                {
                    Dock = DockStyle.Right,
                    Location = new Point(610, 0),
                    Name = "pnlControls_" + shortrealmid.ToString(),
                    Size = new Size(166, 169),
                    TabIndex = tabindex++
                };
                {
                    Button btnselect = new Button()
                    {
                        Location = new Point(3, 9),
                        Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                        Name = "btnSelect_" + shortrealmid.ToString(),
                        Size = new Size(152, 63),
                        TabIndex = tabindex++,
                        Text = "Select",
                        UseVisualStyleBackColor = true
                    };
                    btnselect.Click += BtnSelect__Click;
                    pnlcontrols.Controls.Add(btnselect);

                    Button btnoptions = new Button()
                    {
                        Location = new Point(3, 78),
                        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                        Name = "btnOptions_" + shortrealmid.ToString(),
                        Size = new Size(152, 23),
                        TabIndex = tabindex++,
                        Text = "G/L Account Options",
                        UseVisualStyleBackColor = true
                    };
                    btnoptions.Click += BtnOptions__Click;
                    pnlcontrols.Controls.Add(btnoptions);

                    Button btnpaymentmethods = new Button()
                    {
                        Location = new Point(3, 107),
                        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                        Name = "btnPaymentMethods_" + shortrealmid.ToString(),
                        Size = new Size(152, 23),
                        TabIndex = tabindex++,
                        Text = "Payment Methods",
                        UseVisualStyleBackColor = true
                    };
                    btnpaymentmethods.Click += BtnPaymentMethods__Click;
                    pnlcontrols.Controls.Add(btnpaymentmethods);
                    Button btnpermissions = new Button()
                    {
                        Location = new Point(3, 136),
                        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                        Name = "btnPermissions_" + shortrealmid.ToString(),
                        Size = new Size(152, 23),
                        TabIndex = tabindex++,
                        Text = "Permissions",
                        UseVisualStyleBackColor = true
                    };
                    btnpermissions.Click += BtnPermissions__Click;
                    pnlcontrols.Controls.Add(btnpermissions);
                }
                p.Controls.Add(pnlcontrols);
            }
            return p;
        }
        public void AddCompanyPanel(string realmId, string companyname, string companyfilename, List<int> sites)
        {
            Panel newpanel = CreateCompanyPanel(realmId, companyname, companyfilename, sites);
            // The flow panel lays out the new panel after those already added, so panels appear in
            // the order they are added.
            flow.Controls.Add(newpanel);
        }

        /// <summary>
        /// Links one of the user's sites that is not linked to this company yet, chosen as in the
        /// link wizard, to the panel's company, then reloads the list.
        /// </summary>
        private void BtnAddSite__Click(object sender, EventArgs e)
        {
            // Split index 1 is the text between the first and second underscores. That is the
            // whole short realm id as long as the id has no underscore of its own.
            Button s = (Button)sender;
            string shortrealmid = s.Name.Split(new char[] { '_' })[1];
            CompanyRecordDataExt temp = FindCompanyRecordDataExtByLabelValue(shortrealmid);

            // Offers only sites that are not yet in this company's Sites list. Sites linked to
            // other companies can still be picked.
            ListBox lbxsites = new ListBox() { Dock = DockStyle.Fill };
            foreach (cSite site in Global.Sites.Values)
                if (!temp.Sites.Contains(site.siteid)) lbxsites.Items.Add(new cSiteComboBoxItem(site.siteid, site));
            if (lbxsites.Items.Count == 0)
            {
                FlatDialog.MessageBoxShow("All of the TaldeTo Sites which you have access to are already linked to " + temp.CompanyName + ".", "Error");
                return;
            }
            // Preselecting the first item means SelectedItem is never null when OK is pressed. The
            // list has at least one item at this point.
            lbxsites.SelectedIndex = 0;
            // Clicking a button whose DialogResult is OK closes the modal form with that result.
            // AcceptButton makes Enter do the same.
            Button btnok = new Button() { Dock = DockStyle.Bottom, Text = "Add", DialogResult = DialogResult.OK };
            cSite chosen;
            using (Form picker = new Form() { Text = "Add A TaldeTo Site To " + temp.CompanyName, ClientSize = new Size(360, 200), StartPosition = FormStartPosition.CenterParent, AcceptButton = btnok })
            {
                // The Fill control is added before the Bottom-docked button, so the button takes
                // its strip at the bottom first and the list fills the rest.
                picker.Controls.Add(lbxsites);
                picker.Controls.Add(btnok);
                if (picker.ShowDialog() != DialogResult.OK) return;
                // The choice is read inside the using block, before the picker and its list box
                // are disposed.
                chosen = ((cSiteComboBoxItem)lbxsites.SelectedItem).value;
            }
            // The new record reuses this company's realm id, name and file name, with the chosen
            // site's client and site ids and the "QBD" type.
            PutCompanyRecordRequest request = new PutCompanyRecordRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                chosen.clientid, chosen.siteid, "QBD", temp.RealmId, temp.CompanyName, temp.CompanyFileName, "", DateTime.Now);
            PutCompanyRecordReply reply = new CompanyRecord(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).PutCompanyRecord(request);
            // The reply is compared to "SUCCESS" ignoring case. On any other reply the server's
            // description is shown, and the list is still refreshed below.
            if (reply.response.ToUpper() != "SUCCESS")
                FlatDialog.MessageBoxShow(reply.description, reply.response);
            btnRefresh.PerformClick();
        }
        private void BtnDeleteSite__Click(object sender, EventArgs e)
        {
            Button s = (Button)sender;
            string shortrealmid = s.Name.Split(new char[] { '_' })[1];
        }
        private void BtnSelect__Click(object sender, EventArgs e)
        {
            Button s = (Button)sender;
            string shortrealmid = s.Name.Split(new char[] { '_' })[1];


            // temp is null when no stored realm id, stripped, equals the suffix. In that case the
            // handler goes to the fallback path below.
            CompanyRecordDataExt temp = FindCompanyRecordDataExtByLabelValue(shortrealmid);
            if (temp != null)
            {
                // The company file must open before anything else runs. Valid deposit options lead
                // to the invoice list; otherwise the user goes to deposit options first.
                if (Global.SetQBCompany(temp.CompanyFileName))
                    if (Global.ValidateDepositOptions(temp))
                        Global.ShowForm("frmInvoiceList");
                    else
                        Global.ShowForm("frmDepositOptions");
                else
                    FlatDialog.MessageBoxShow("Could Not read company file:" + temp.CompanyFileName);
            }
            else
            {
                // Fallback path: the site's company record is set and its account options are
                // fetched. Each reply status is handled separately.
                UIReply siteselectreply = Global.SetSiteCompanyRecord();
                if (siteselectreply.status == eUIReplyStatus.success)
                {
                    UIReply optreply = Global.GetSiteAccountOptions();

                    if (optreply.status == eUIReplyStatus.success)
                    {
                        // No company record was found, so the saved company file is opened.
                        if (Global.SetQBCompany(cSharedConfiguration.CompanyFilename))
                            Global.ShowForm("frmDepositOptions");
                        else
                            FlatDialog.MessageBoxShow("Could not read company file:" + cSharedConfiguration.CompanyFilename);
                    }
                    else if (optreply.status == eUIReplyStatus.error)
                    {
                        FlatDialog.MessageBoxShow(optreply.description);
                    }
                    else if (optreply.status == eUIReplyStatus.failed)
                    {
                        // A failed options reply still opens deposit options, without opening a
                        // company file first. An error reply only shows its description.
                        Global.ShowForm("frmDepositOptions");
                    }
                    else
                    {
                        // For any other status, the missing site id is logged and the shared CC
                        // settings are turned off and blanked.
                        Global.Add2Log(enumLogLevel.ERROR, "Current SiteID of " + cSharedConfiguration.TaldeTo_SiteID.ToString() + " not found");
                        cSharedConfiguration.TaldeTo_SendCC = false;
                        cSharedConfiguration.TaldeTo_CC_Address = "";
                    }
                }
                else
                {
                    FlatDialog.MessageBoxShow(siteselectreply.description);
                }
            }
        }
        private void BtnOptions__Click(object sender, EventArgs e)
        {
            Button s = (Button)sender;
            string shortrealmid = s.Name.Split(new char[] { '_' })[1];
            CompanyRecordDataExt temp = FindCompanyRecordDataExtByLabelValue(shortrealmid);
            // Nothing is shown if no record matches or the company file cannot be opened. The
            // Permissions and Payment Methods handlers below follow the same pattern.
            if (temp != null && Global.SetQBCompany(temp.CompanyFileName))
                Global.ShowForm("frmDepositOptions");
        }
        private void BtnPermissions__Click(object sender, EventArgs e)
        {
            Button s = (Button)sender;
            string shortrealmid = s.Name.Split(new char[] { '_' })[1];
            CompanyRecordDataExt temp = FindCompanyRecordDataExtByLabelValue(shortrealmid);
            if (temp != null && Global.SetQBCompany(temp.CompanyFileName))
                Global.ShowForm("frmCompany");
        }
        private void BtnPaymentMethods__Click(object sender, EventArgs e)
        {
            Button s = (Button)sender;
            string shortrealmid = s.Name.Split(new char[] { '_' })[1];
            CompanyRecordDataExt temp = FindCompanyRecordDataExtByLabelValue(shortrealmid);
            if (temp != null && Global.SetQBCompany(temp.CompanyFileName))
                Global.ShowForm("frmPmtMap");
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CallTheWizard();
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Both the panels and CompanyRecords are cleared first, so repeated refreshes do not
            // stack duplicates.
            flow.Controls.Clear();
            CompanyRecords.Clear();

            #region refresh the site list so if the institution has changed in the client's configuration things won't blow up
            Global.Load_Sites(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password);
            int ClientId = 0;
            if (Global.Sites.Count > 0)
            {
                // The client id comes from whichever site the dictionary enumerates first. It is
                // then used for the whole record request.
                ClientId = Global.Sites.Values.First().clientid;
            }
            else
            {
                FlatDialog.MessageBoxShow("Error logging in");
                return;
            }
            #endregion

            int SiteId = 0;
            string companydbtype = "QBD";


            // SiteId stays 0 and the type is fixed to "QBD" for this request.
            GetCompanyRecordListRequest request = new GetCompanyRecordListRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, ClientId, SiteId, companydbtype);
            CompanyRecord company = new CompanyRecord(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL);
            GetCompanyRecordListReply reply = company.GetCompanyRecordList(request);
            Global.Add2Log(enumLogLevel.DEBUG, "frmSelectCompany - GetCompanyRecordList (" + reply.response + ") for ClientId:" + ClientId.ToString() + ",SiteId: " + SiteId.ToString());
            if (reply.response.ToUpper() == "SUCCESS")
            {
                foreach (CompanyRecordData r in reply.companyrecords)
                {
                    // Records for sites not in the reloaded Global.Sites are skipped. This keeps
                    // every id in a company's Sites list valid for the lookup in
                    // CreateCompanyPanel.
                    if (Global.Sites.ContainsKey(r.siteid.ToString()))
                    {
                        // If several records name the same site, the one read last is left on that
                        // site.
                        Global.Sites[r.siteid.ToString()].companyrecord = r;
                        // Records are grouped by realm id, and no site id is added twice. For
                        // example, records (A,5), (A,7) and (B,5) give A with sites [5,7] and B
                        // with [5]. Site 5's companyrecord ends up as the B record.
                        if (CompanyRecords.ContainsKey(r.RealmId))
                        {
                            if (!CompanyRecords[r.RealmId].Sites.Contains(r.siteid))
                                CompanyRecords[r.RealmId].Sites.Add(r.siteid);
                        }
                        else
                        {
                            CompanyRecordDataExt newcompany = new CompanyRecordDataExt(r);
                            newcompany.Sites.Add(r.siteid);
                            CompanyRecords.Add(newcompany.RealmId, newcompany);
                        }
                    }
                }



                foreach (CompanyRecordDataExt c in CompanyRecords.Values)
                    AddCompanyPanel(c.RealmId, c.CompanyName, c.CompanyFileName, c.Sites);
            }
            else
            {
                FlatDialog.MessageBoxShow(reply.description, reply.response);
            }

        }

        public void btnLogout_Click(object sender, EventArgs e)
        {
            // The main form's logout runs before the login screen is shown.
            Global.MainForm.OnLogout();
            Global.ShowForm("frmLogin");
        }

        #region utilities
        /// <summary>
        /// Returns the first company, in dictionary order, whose Sites list has the id, or null. A
        /// site linked to several realms is reported only under the first.
        /// </summary>
        public CompanyRecordDataExt FindCompanyRecordDataExtBySiteId(int siteid)
        {
            foreach (CompanyRecordDataExt cr in CompanyRecords.Values)
                if (cr.Sites.Contains(siteid))
                    return cr;

            return null;
        }

        /// <summary>
        /// Matches on the realm id with dashes and spaces removed, the same form used in control
        /// names. Two realm ids that differ only in those characters would both match, and the
        /// first is returned.
        /// </summary>
        public CompanyRecordDataExt FindCompanyRecordDataExtByLabelValue(string ShortRealmId)
        {
            foreach (CompanyRecordDataExt cr in CompanyRecords.Values)
                if (cr.RealmId.Replace("-", "").Replace(" ", "") == ShortRealmId)
                    return cr;

            return null;


        }

        public void CallTheWizard()
        {
            // The wizard's shared workspace objects on Global are reused and cleared if they
            // exist, so no earlier wizard run carries over.
            if (Global.WizardWorkspace == null)
                Global.WizardWorkspace = new CompanyRecordDataExt();
            else
                Global.WizardWorkspace.Clear();

            if (Global.WizardWorkspaceAvailableSites == null)
                Global.WizardWorkspaceAvailableSites = new List<cSite>();
            else
                Global.WizardWorkspaceAvailableSites.Clear();

            if (Global.Sites.Values.Count > 0)
            {
                foreach (cSite temp in Global.Sites.Values)
                {
                    // With no company records the lookup returns null for every site anyway, so
                    // both branches add every site in that case. For example, with sites 5, 7 and
                    // 9 and site 5 linked, the wizard gets 7 and 9.
                    if (CompanyRecords.Count > 0)
                    {
                        if (FindCompanyRecordDataExtBySiteId(temp.siteid) == null)
                            Global.WizardWorkspaceAvailableSites.Add(temp);
                    }
                    else
                        Global.WizardWorkspaceAvailableSites.Add(temp);
                }


                // The wizard opens only if at least one site is free. Otherwise the user is told
                // that all sites are already linked.
                if (Global.WizardWorkspaceAvailableSites.Count > 0)
                {
                    Global.ShowForm("frmWizard01");
                }
                else
                {
                    FlatDialog.MessageBoxShow("All of the TaldeTo Sites which you have access to are already linked to other Company Files.", "Error");

                }
            }
            else
            {
                FlatDialog.MessageBoxShow("The list of TaldeTo Sites which you have access to is Empty.", "Error");

            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlEverything fills the form. flow is added to it before the top header and bottom
        /// footer, so those two are docked first and flow fills the 388-pixel band between them.
        /// Logout sits in a right-docked panel, so it stays at the footer's right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLogout = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlEverything = new System.Windows.Forms.Panel();
            this.flow = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFooter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlEverything.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(800, 17);
            this.pnlHeader.TabIndex = 1;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.panel1);
            this.pnlFooter.Controls.Add(this.btnRefresh);
            this.pnlFooter.Controls.Add(this.btnAdd);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 405);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(800, 45);
            this.pnlFooter.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLogout);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(688, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(112, 45);
            this.panel1.TabIndex = 1003;
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(19, 10);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(81, 23);
            this.btnLogout.TabIndex = 1003;
            this.btnLogout.Text = "Logout";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRefresh.Location = new System.Drawing.Point(12, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(190, 23);
            this.btnRefresh.TabIndex = 1001;
            this.btnRefresh.Text = "Refresh Company List";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(208, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(190, 23);
            this.btnAdd.TabIndex = 1002;
            this.btnAdd.Text = "Link To A New Company";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlEverything
            // 
            this.pnlEverything.Controls.Add(this.flow);
            this.pnlEverything.Controls.Add(this.pnlHeader);
            this.pnlEverything.Controls.Add(this.pnlFooter);
            this.pnlEverything.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEverything.Location = new System.Drawing.Point(0, 0);
            this.pnlEverything.Name = "pnlEverything";
            this.pnlEverything.Size = new System.Drawing.Size(800, 450);
            this.pnlEverything.TabIndex = 4;
            // 
            // flow
            // 
            this.flow.AutoScroll = true;
            this.flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flow.Location = new System.Drawing.Point(0, 17);
            this.flow.Name = "flow";
            this.flow.Size = new System.Drawing.Size(800, 388);
            this.flow.TabIndex = 5;
            // 
            // frmSelectCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.pnlEverything);
            this.Name = "frmSelectCompany";
            this.Text = "Select Company";
            this.pnlFooter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlEverything.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }


    /// <summary>
    /// Pairs a site id with its site for list boxes.
    /// </summary>
    class cSiteComboBoxItem
    {
        public int key;
        public cSite value;
        public cSiteComboBoxItem(int key, cSite value)
        {
            this.key = key;
            this.value = value;
        }
        public override string ToString()
        {
            // List boxes show each item through ToString, so each item shows its site's name.
            // value must not be null here.
            return value.sitename;
        }
    }
}
