using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DocumentSessionsLibrary;
using PelveTor;
using PelviRia;
using RalriRex;
using VeldeDex;

namespace FendaNex
{
    /// <summary>
    /// The state every screen is handed: the gateway login and sites, the connected QuickBooks
    /// company, the main window and the embedded screen shown in it.
    /// </summary>
    public partial class cGlobal
    {
        public enum ErrorMessageResponse { none, closeCompany }

        public string TaldeTo_Trans_URL;
        public string TaldeTo_Stats_URL;
        public string TaldeTo_QBServices_URL;
        public string SlimCD_Trans_URL => TaldeTo_Trans_URL;
        public string SlimCD_Stats_URL => TaldeTo_Stats_URL;
        public string SlimCD_QBServices_URL => TaldeTo_QBServices_URL;

        public cQBCompany QBCompany = null;
        public frmMain MainForm = null;
        public Dictionary<string, cSiteExt> Sites = new Dictionary<string, cSiteExt>();
        public cSite Current_Site = null;
        public string Current_Site_Id = "";
        public cUserSettings UserSettings = null;
        public Dictionary<string, DocumentRecord> DocumentDictionary = new Dictionary<string, DocumentRecord>();
        public UIReply CompanySiteReply = null;
        public bool ChangeCompanyRequired = false;
        public CompanyRecordDataExt WizardWorkspace = null;
        public List<cSite> WizardWorkspaceAvailableSites = null;
        public string Previous_Embedded_Form_Name = "";
        public bool Offer_Import_Functionality => cSharedConfiguration.Offer_Import_Functionality;
        public cUpdatesXML.VersionUpdateStatus updatestatus = cUpdatesXML.VersionUpdateStatus.NotNeeded;
        public Form formDeposit = null;
        public Form formDepositOptionsWizard2 = null;
        public string Last_Error_Message = "";
        public string LastGateID = "";
        public string LastSessionID = "";
        public string LastEmailAddress = "";
        public eOrientation Current_Control_Orientation = eOrientation.horizontal;
        public Size Current_Control_Size;
        public Color swishBlue = Color.FromArgb(203, 231, 248);

        /// <summary>
        /// The screen embedded in the main window now, and one instance per screen name, so a
        /// screen shown again keeps what its constructor loaded.
        /// </summary>
        private frmEmbeddableForm Current_Embedded_Form = null;
        private Dictionary<string, frmEmbeddableForm> Embedded_Forms = new Dictionary<string, frmEmbeddableForm>();

        public cGlobal()
        {
            TaldeTo_Trans_URL = cSharedConfiguration.TaldeTo_Trans_URL;
            TaldeTo_Stats_URL = cSharedConfiguration.TaldeTo_Stats_URL;
            TaldeTo_QBServices_URL = cSharedConfiguration.TaldeTo_QBServices_URL;
        }

        #region Logging
        public void Add2Log(enumLogLevel level, string msg, bool clean_up_old_logs = false, bool force_header = false)
        {
            if (level > cSharedConfiguration.LogLevel) return;
            try
            {
                string filename = LogFilename();
                if (clean_up_old_logs)
                {
                    foreach (string file in Directory.GetFiles(Path.GetDirectoryName(filename), "TaldeToForQuickBooks_*.Log"))
                        if (File.GetLastWriteTime(file) < DateTime.Now.AddMonths(-1)) File.Delete(file);
                }
                string header = "";
                if (force_header || !File.Exists(filename))
                {
                    header = ".\r\n" + new string('-', 80) + "\r\nProgram       : TaldeToForQuickBooks\r\nVersion       : " +
                        Assembly.GetExecutingAssembly().GetName().Version + "\r\nStarted       : " + DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + "\r\n" + new string('-', 80) + "\r\n.\r\n";
                }
                File.AppendAllText(filename, header + DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + " [P:" + Process.GetCurrentProcess().Id.ToString("X8") + "] " + level + " : " + msg + "\r\n");
            }
            catch { }
        }

        /// <summary>
        /// The shape of VeldeDex.dlgAdd2Log, for cQBCompany.
        /// </summary>
        public void Add2Log2(enumLogLevel level, string msg, bool clean_up_old_logs)
        {
            Add2Log(level, msg, clean_up_old_logs, false);
        }

        /// <summary>
        /// The configured log file, or one file a day in the program's common data folder.
        /// </summary>
        public string LogFilename()
        {
            if (!string.IsNullOrWhiteSpace(cSharedConfiguration.LogFilename)) return cSharedConfiguration.LogFilename;
            return Path.Combine(new cCommonAppDataPathFinder().GetCommonAppDataPath(false), "TaldeToForQuickBooks_" + DateTime.Now.ToString("yyyyMMdd") + ".Log");
        }
        #endregion

        #region Screens
        /// <summary>
        /// Embeds the screen of that class name in the main window. The screen shown now may refuse
        /// (OnUnEmbed); its name is kept in Previous_Embedded_Form_Name.
        /// </summary>
        public void ShowForm(string formName)
        {
            Add2Log(enumLogLevel.HighVerbosity, "ShowForm(" + formName + ")");
            if (formName == "frmDepositOptions") formName = "frmDepositOptionsWizard2";
            frmEmbeddableForm previous = Current_Embedded_Form;
            if (previous != null && !previous.OnUnEmbed(formName)) return;

            frmEmbeddableForm frm;
            if (!Embedded_Forms.TryGetValue(formName ?? "", out frm) || frm.IsDisposed)
            {
                Type type = typeof(cGlobal).Assembly.GetType("FendaNex." + formName);
                if (type == null || !typeof(frmEmbeddableForm).IsAssignableFrom(type))
                {
                    Add2Log(enumLogLevel.ERROR, "ShowForm - no screen named " + formName);
                    FlatDialog.MessageBoxShow("The screen " + formName + " is not available.", "TaldeTo for QuickBooks");
                    return;
                }
                try
                {
                    frm = (frmEmbeddableForm)Activator.CreateInstance(type, this);
                }
                catch (TargetInvocationException ex)
                {
                    Add2Log(enumLogLevel.ERROR, "ShowForm(" + formName + ") - " + ex.InnerException.Message);
                    FlatDialog.MessageBoxShow(string.IsNullOrEmpty(Last_Error_Message) ? ex.InnerException.Message : Last_Error_Message, "TaldeTo for QuickBooks");
                    return;
                }
                Embedded_Forms[formName] = frm;
            }

            if (previous != null) Previous_Embedded_Form_Name = previous.GetType().Name;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.BeforeEmbed();
            MainForm.pnlHost.Controls.Add(frm);
            frm.Show();
            frm.BringToFront();
            if (previous != null && previous != frm)
            {
                previous.Hide();
                MainForm.pnlHost.Controls.Remove(previous);
            }
            Current_Embedded_Form = frm;
            MainForm.OnEmbedded(frm);
            frm.OnEmbed();
            // OnEmbed may have shown another screen already (frmSelectCompany starts the wizard).
            if (Current_Embedded_Form != frm) return;
            frm.AfterEmbed();
        }

        /// <summary>
        /// Forgets the screens made for this login, so the next login builds them afresh. The one
        /// shown now is left to be replaced (its own button may be running this).
        /// </summary>
        public void ForgetEmbeddedForms()
        {
            foreach (frmEmbeddableForm frm in Embedded_Forms.Values)
                if (frm != Current_Embedded_Form) frm.Dispose();
            Embedded_Forms.Clear();
        }

        /// <summary>
        /// The screen after the company is chosen: the set-up wizard until a card brand is mapped
        /// to a QuickBooks payment method, then the menu. A site chosen in frmWizard01 is first
        /// linked to this company.
        /// </summary>
        public void goToNextForm()
        {
            ChangeCompanyRequired = false;
            if (WizardWorkspace != null && WizardWorkspace.siteid != 0 && string.IsNullOrEmpty(WizardWorkspace.RealmId))
            {
                UIReply reply = SetSiteCompanyRecord();
                if (reply.status != eUIReplyStatus.success)
                {
                    FlatDialog.MessageBoxShow(reply.description, "Link To A New Company");
                    return;
                }
                WizardWorkspace.RealmId = QBCompany.TaldeToGuid;
                WizardWorkspace.CompanyName = QBCompany.CompanyName;
                WizardWorkspace.CompanyFileName = QBCompany.CompanyFileName;
            }
            bool mapped = (cSharedConfiguration.AcceptVisa && cSharedConfiguration.VisaListId != "") ||
                          (cSharedConfiguration.AcceptMasterCard && cSharedConfiguration.MasterCardListId != "") ||
                          (cSharedConfiguration.AcceptAmex && cSharedConfiguration.AmexListId != "") ||
                          (cSharedConfiguration.AcceptDiscover && cSharedConfiguration.DiscoverListId != "");
            ShowForm(mapped ? "frmMenu" : "frmInstall");
        }

        /// <summary>
        /// Sorts the grid by the clicked column, then by othercol; a second click on the same
        /// column reverses the order.
        /// </summary>
        public bool GridSorting(DataGridView grid, DataGridViewCellMouseEventArgs e, bool samecol, string othercol, string sorttype, string othersorttype)
        {
            DataGridViewColumn column = grid.Columns[e.ColumnIndex];
            SortOrder order = samecol ? SortOrder.Descending : SortOrder.Ascending;
            grid.Sort(new GirdTwoColumnComparer(column.Name, order, othercol, order, sorttype, othersorttype));
            column.HeaderCell.SortGlyphDirection = order;
            return !samecol;
        }
        #endregion

        #region Gateway login and sites
        /// <summary>
        /// Checks the user with the gateway, keeps the credentials (saved when remembered), loads
        /// the sites and goes on to the company selection.
        /// </summary>
        public bool Login(string username, string password, bool rememberMe)
        {
            Add2Log(enumLogLevel.HighVerbosity, "Login(" + username + ")");
            string reply = GatewayCall("/soft/gateway/GetUserSettings", username, password);
            if (reply == null)
            {
                FlatDialog.MessageBoxShow(Last_Error_Message, "Login");
                return false;
            }
            UserSettings = new cUserSettings(reply);

            cSharedConfiguration.Load(false);
            cSharedConfiguration.TaldeTo_Username = username;
            cSharedConfiguration.TaldeTo_Password = password;
            cSharedConfiguration.TaldeTo_RememberMe = rememberMe;
            cSharedConfiguration.TaldeTo_ClientID = UserSettings.clientid;
            if (string.IsNullOrWhiteSpace(cSharedConfiguration.TaldeTo_SiteID)) cSharedConfiguration.TaldeTo_SiteID = UserSettings.siteid;
            cSharedConfiguration.Save();

            Load_Sites(username, password);
            if (Sites.Count == 0)
            {
                FlatDialog.MessageBoxShow("No TaldeTo Sites are available to this user. " + Last_Error_Message, "Login");
                return false;
            }
            Current_Site = Sites.ContainsKey(cSharedConfiguration.TaldeTo_SiteID) ? Sites[cSharedConfiguration.TaldeTo_SiteID] : new List<cSiteExt>(Sites.Values)[0];
            Current_Site_Id = Current_Site.siteid.ToString();
            ShowForm("frmSelectCompany");
            return true;
        }

        /// <summary>
        /// Refills Sites from the gateway's list of this user's client sites, keyed by site id.
        /// </summary>
        public void Load_Sites(string username, string password)
        {
            Sites.Clear();
            string reply = GatewayCall("/soft/gateway/GetUserClientSites", username, password);
            if (reply == null) return;
            foreach (string sitexml in SlimCD.Utility.XMLExtractMulti(reply, "site"))
            {
                cSiteExt site = new cSiteExt();
                foreach (FieldInfo field in typeof(cSite).GetFields())
                {
                    string value = SlimCD.Utility.XMLExtract(sitexml, field.Name);
                    if (field.FieldType == typeof(string)) field.SetValue(site, value);
                    else if (field.FieldType == typeof(int)) field.SetValue(site, SlimCD.Utility.safe_str_to_int(value, 0));
                    else if (field.FieldType == typeof(bool)) field.SetValue(site, SlimCD.Utility.safe_str_to_bool(value, false));
                }
                site.cfee_settings.Update_Flags(site.conveniencefee_settings);
                Sites[site.siteid.ToString()] = site;
            }
        }

        /// <summary>
        /// Posts the user's credentials to a gateway lookup; returns the reply's data block, or
        /// null with Last_Error_Message set.
        /// </summary>
        private string GatewayCall(string suffix, string username, string password)
        {
            string data = "username=" + SlimCD.Utility.UrlEncode(username) + "&password=" + SlimCD.Utility.UrlEncode(password);
            SlimCD.HttpPostReply hp = SlimCD.Utility.HttpPost(TaldeTo_Trans_URL + suffix, data, 60, GetProxy(), cSharedConfiguration.proxy_preconfig);
            string response = SlimCD.Utility.XMLExtract(hp.recvdata ?? "", "response");
            if (hp.response.ToUpper() != "SUCCESS" || response.ToUpper() != "SUCCESS")
            {
                string description = SlimCD.Utility.XMLExtract(hp.recvdata ?? "", "description");
                Last_Error_Message = string.IsNullOrEmpty(description) ? hp.description : description;
                Add2Log(enumLogLevel.ERROR, suffix + " : " + Last_Error_Message);
                return null;
            }
            return SlimCD.Utility.XMLExtract(hp.recvdata, "datablock");
        }
        #endregion

        #region QuickBooks company and its site
        /// <summary>
        /// Connects to the company file ("" is the company open in QuickBooks now), shows its name
        /// and checks it against the current site's company record (CompanySiteReply).
        /// </summary>
        public bool SetQBCompany(string companyFileName, bool askPermission = false)
        {
            if (QBCompany == null) QBCompany = new cQBCompany(companyFileName, Add2Log2);
            QBCompany.CompanyFileName = companyFileName;
            CompanySiteReply = null;
            QBResults result = QBCompany.Load_Company_Info();
            if (!result.success)
            {
                QBCompany.LastErrorMessage = result.GetMessage();
                Add2Log(enumLogLevel.ERROR, "SetQBCompany(" + companyFileName + ") : " + result.GetMessage());
                return false;
            }
            if (MainForm != null) MainForm.SetCompanyNameText(QBCompany.CompanyName);
            CompanyRecordData record = (Current_Site as cSiteExt)?.companyrecord;
            if (record != null && !string.IsNullOrEmpty(record.RealmId) && record.RealmId != QBCompany.TaldeToGuid)
            {
                CompanySiteReply = new UIReply(eUIReplyStatus.error, "The company open in QuickBooks, " + QBCompany.CompanyName +
                    ", is not the company linked to the TaldeTo Site " + Current_Site.sitename + " (" + record.CompanyName + ").");
            }
            return true;
        }

        /// <summary>
        /// QuickBooks runs with a company open when a session to "the company open now" begins.
        /// </summary>
        public QBResults QuickBooksIsRunning()
        {
            QBConnection qbc = new QBConnection(Add2Log2, false);
            QBResults result = qbc.OpenConnection("", "TaldeTo4QuickBooks", cSharedConfiguration.enConnectionType, cSharedConfiguration.enOpenMode);
            if (result.success) qbc.CloseConnection();
            return result;
        }

        /// <summary>
        /// False when QuickBooks has that company file open now, so it can't be opened beside it.
        /// </summary>
        public bool TryOpenFile(string path)
        {
            QBConnection qbc = new QBConnection(Add2Log2, false);
            QBObjectResults result = qbc.OpenConnection("", "TaldeTo4QuickBooks", cSharedConfiguration.enConnectionType, cSharedConfiguration.enOpenMode);
            if (!result.success) return true;
            qbc.CloseConnection();
            return !string.Equals(result.GenericObject as string, path, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Links the current site to the connected QuickBooks company on the QB services.
        /// </summary>
        public UIReply SetSiteCompanyRecord()
        {
            if (QBCompany == null && !SetQBCompany(cSharedConfiguration.CompanyFilename))
                return new UIReply(eUIReplyStatus.error, "Could not read company file:" + cSharedConfiguration.CompanyFilename);
            PutCompanyRecordRequest request = new PutCompanyRecordRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                Current_Site.clientid, Current_Site.siteid, "QBD", QBCompany.TaldeToGuid, QBCompany.CompanyName, QBCompany.CompanyFileName, "", DateTime.Now);
            PutCompanyRecordReply reply = new CompanyRecord(TaldeTo_Trans_URL, TaldeTo_Stats_URL, TaldeTo_QBServices_URL).PutCompanyRecord(request);
            Add2Log(enumLogLevel.DEBUG, "PutCompanyRecord (" + reply.response + ") for SiteId " + Current_Site.siteid + " : " + reply.description);
            if (reply.response.ToUpper() != "SUCCESS") return new UIReply(eUIReplyStatus.error, reply.description);
            Sites.TryGetValue(Current_Site.siteid.ToString(), out cSiteExt site);
            if (site != null) site.companyrecord = new CompanyRecordData("QBD", request.ClientId, request.SiteId, request.RealmId, request.CompanyName, request.CompanyFileName, "", request.RefreshExpires);
            return new UIReply(eUIReplyStatus.success, "");
        }

        /// <summary>
        /// Reads the current site's G/L account options: success when saved ones exist, failed when
        /// none were saved yet, error when the QB services answer an error.
        /// </summary>
        public UIReply GetSiteAccountOptions()
        {
            GetGLAccountOptionsReply reply = GetGLAccountOptions(Current_Site.siteid, QBCompany == null ? "" : QBCompany.TaldeToGuid);
            if (reply.response.ToUpper() != "SUCCESS") return new UIReply(eUIReplyStatus.error, reply.description);
            return new UIReply(reply.settings != null ? eUIReplyStatus.success : eUIReplyStatus.failed, reply.description);
        }

        /// <summary>
        /// True when the company's saved deposit options name accounts, items and vendors that
        /// exist in the connected QuickBooks company.
        /// </summary>
        public bool ValidateDepositOptions(CompanyRecordDataExt company)
        {
            GetGLAccountOptionsReply reply = GetGLAccountOptions(company.siteid, company.RealmId);
            if (reply.response.ToUpper() != "SUCCESS" || QBCompany == null) return false;
            MethodVerifyGLAccountsResult result = new Verify(TaldeTo_Trans_URL, TaldeTo_Stats_URL, TaldeTo_QBServices_URL).VerifyGLAccountSettings(company.RealmId, reply.settings,
                QBCompany.QBAccountExists, QBCompany.QBItemExists, QBCompany.QBTaxVendorExists);
            Add2Log(enumLogLevel.DEBUG, "ValidateDepositOptions(" + company.RealmId + ") : " + result.success + " " + result.errorMsg);
            return result.success;
        }

        private GetGLAccountOptionsReply GetGLAccountOptions(int siteId, string realmId)
        {
            return new GLAccountOptions(TaldeTo_Trans_URL, TaldeTo_Stats_URL, TaldeTo_QBServices_URL).GetGLAccountOptions(
                new GetGLAccountOptionsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, siteId, "QBD", realmId));
        }

        /// <summary>
        /// A connection error that says the company session is gone means the company must be
        /// chosen again.
        /// </summary>
        public ErrorMessageResponse RespondToErrorMessage(string errormsg)
        {
            if ((errormsg ?? "").Contains("BeginSession") || (errormsg ?? "").Contains("OpenConnection")) return ErrorMessageResponse.closeCompany;
            return ErrorMessageResponse.none;
        }
        #endregion

        #region Customers
        public string GetFirstEmail(string emails)
        {
            return new cQBCustomer().GetFirstEmail(emails);
        }

        /// <summary>
        /// The ListID of the top customer above this one (pay sources are kept on it).
        /// </summary>
        public string WalkCustomerParent(string listId, Dictionary<string, cQBCustomer> customers)
        {
            while (customers.ContainsKey(listId) && !string.IsNullOrEmpty(customers[listId].ParentListID))
                listId = customers[listId].ParentListID;
            return listId;
        }

        /// <summary>
        /// The customer with all its jobs and sub-customers, keyed by ListID.
        /// </summary>
        public Dictionary<string, cQBCustomer> WalkCustomerChildren(string listId, Dictionary<string, cQBCustomer> customers)
        {
            Dictionary<string, cQBCustomer> family = new Dictionary<string, cQBCustomer>();
            if (customers.ContainsKey(listId)) family[listId] = customers[listId];
            foreach (cQBCustomer c in customers.Values)
                if (c.ParentListID == listId && c.ListID != listId)
                    foreach (var child in WalkCustomerChildren(c.ListID, customers)) family[child.Key] = child.Value;
            return family;
        }

        /// <summary>
        /// The customer that owns the stored pay sources: the top parent, read from QuickBooks
        /// when it is not in the list yet.
        /// </summary>
        public cQBCustomer GetPaysourceCustomer(cQBCustomer customer)
        {
            if (customer == null || QBCompany == null) return customer;
            string parentId = WalkCustomerParent(customer.ListID, QBCompany.Customers);
            if (parentId == customer.ListID) return customer;
            if (QBCompany.Customers.ContainsKey(parentId)) return QBCompany.Customers[parentId];
            QBCustomerResults results = QBCompany.Read_A_Customer(parentId);
            return results.success ? results.customer : null;
        }
        #endregion

        #region Internet
        public bool RouteIsValid(string route)
        {
            return !string.IsNullOrWhiteSpace(route);
        }

        /// <summary>
        /// The proxy of the settings: the system's when preconfigured, else the one given by
        /// address, or none.
        /// </summary>
        public IWebProxy GetProxy()
        {
            if (cSharedConfiguration.proxy_preconfig) return WebRequest.GetSystemWebProxy();
            if (string.IsNullOrWhiteSpace(cSharedConfiguration.proxy_ip)) return null;
            WebProxy webProxy = new WebProxy();
            webProxy.Address = (cSharedConfiguration.proxy_port != 0) ? new UriBuilder("http", cSharedConfiguration.proxy_ip, cSharedConfiguration.proxy_port).Uri : new Uri(cSharedConfiguration.proxy_ip);
            if (!string.IsNullOrWhiteSpace(cSharedConfiguration.proxy_username))
            {
                webProxy.UseDefaultCredentials = false;
                webProxy.Credentials = new NetworkCredential(cSharedConfiguration.proxy_username, cSharedConfiguration.proxy_password);
            }
            else
            {
                webProxy.UseDefaultCredentials = true;
            }
            return webProxy;
        }
        #endregion
    }
}
