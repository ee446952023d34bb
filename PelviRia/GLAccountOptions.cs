/*
 * Requests general-ledger account options from a web service, sends changed options back, and maps
 * each reply. It also defines the settings object that carries those options. GLAccountOptions
 * keeps no connection state of its own: URLs, proxy and the debug flag live on a GLAccounts
 * Parent, which is created on first use. Each call builds a URL from a suffix and posts
 * request.AsParams(). On a "SUCCESS" response it parses the returned XML into the reply; otherwise
 * it copies the transport's status fields. GLAccountSettings round-trips through Serialize and
 * Deserialize as tagged XML, writing enum values by name and reading them back by name or by
 * number.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using SlimCD;

namespace PelviRia
{
    /////////////////// GLAccountOptions class /////////////////////////
    public class GLAccountOptions
    {
        /// <summary>
        /// Holds every connection setting used by the calls below, and may be shared with other
        /// objects that were given the same parent.
        /// </summary>
        public GLAccounts Parent;

        /// <summary>
        /// Passed to Parent.BuildQBServicesURL by GetGLAccountOptions and GetGLAccountOptionsAsync
        /// to form the full endpoint.
        /// </summary>
        internal const string GetGLAccountOptionsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetGLAccountOptions";
        /// <summary>
        /// Passed to Parent.BuildQBServicesURL by PutGLAccountOptions and PutGLAccountOptionsAsync.
        /// </summary>
        internal const string PutGLAccountOptionsSuffix = "/wsqbservices/wsSlimCDQB.asmx/PutGLAccountOptions";

        /// <summary>
        /// Leaves Parent null; the first property read or service call creates a default
        /// GLAccounts.
        /// </summary>
        public GLAccountOptions()
        {
        }

        /// <summary>
        /// Each assignment goes through a property setter, and the first setter creates Parent, so
        /// the new object ends up with a fresh GLAccounts that holds these three URLs.
        /// </summary>
        public GLAccountOptions(string TransURL, string StatsURL, string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }

        /// <summary>
        /// A non-null parent is shared, not copied, so any later setter on this object also changes
        /// the values seen through that parent.
        /// </summary>
        public GLAccountOptions(GLAccounts parent)
        {
            if (parent != null) Parent = parent; else Parent = new GLAccounts();
        }

        /// <summary>
        /// Like every property below, reads and writes pass through to Parent and create a default
        /// GLAccounts when none is set yet, so even a getter can assign Parent.
        /// </summary>
        public string transURL
        {
            get { if (Parent == null) Parent = new GLAccounts(); return Parent.transURL; }
            set { if (Parent == null) Parent = new GLAccounts(); Parent.transURL = value; }
        }

        public string statsURL
        {
            get { if (Parent == null) Parent = new GLAccounts(); return Parent.statsURL; }
            set { if (Parent == null) Parent = new GLAccounts(); Parent.statsURL = value; }
        }

        public string qbServicesURL
        {
            get { if (Parent == null) Parent = new GLAccounts(); return Parent.qbServicesURL; }
            set { if (Parent == null) Parent = new GLAccounts(); Parent.qbServicesURL = value; }
        }

        public IWebProxy Proxy
        {
            get { if (Parent == null) Parent = new GLAccounts(); return Parent.Proxy; }
            set { if (Parent == null) Parent = new GLAccounts(); Parent.Proxy = value; }
        }

        public bool UsePreconfigProxy
        {
            get { if (Parent == null) Parent = new GLAccounts(); return Parent.UsePreconfigProxy; }
            set { if (Parent == null) Parent = new GLAccounts(); Parent.UsePreconfigProxy = value; }
        }

        public bool debug
        {
            get { if (Parent == null) Parent = new GLAccounts(); return Parent.debug; }
            set { if (Parent == null) Parent = new GLAccounts(); Parent.debug = value; }
        }

        /// <summary>
        /// Blocking call. The timeout is handed unchanged to Utility.HttpPost, and Proxy and
        /// UsePreconfigProxy are read from Parent at call time.
        /// </summary>
        public GetGLAccountOptionsReply GetGLAccountOptions(GetGLAccountOptionsRequest request, int timeout = 0)
        {
            GetGLAccountOptionsReply reply = new GetGLAccountOptionsReply();

            // The URL is built from Parent directly rather than through a property, so Parent is
            // created here first when it is null.
            string url = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(GetGLAccountOptionsSuffix);
            // The request object supplies the whole posted body; nothing from Parent is added to
            // it here.
            string senddata = request.AsParams();
            HttpPostReply hppr = Utility.HttpPost(url, senddata, timeout, Proxy, UsePreconfigProxy, false);

            // The match ignores case and surrounding whitespace, so " success " counts. For any
            // other response the body is not parsed, settings stays null, and the four status
            // fields come from the transport reply.
            if (hppr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hppr.response;
                reply.responsecode = hppr.responsecode;
                reply.description = hppr.description;
                reply.responseurl = hppr.responseurl;
            }
            else
            {
                // On success the status fields come from the service's XML, not from hppr.
                // Deserialize begins with Clear, which empties senddata and recvdata.
                reply.Deserialize(hppr.recvdata);
            }

            // This runs after Deserialize so the copies of the raw request and response survive
            // that Clear; without debug the reply carries empty strings for both.
            if (debug)
            {
                reply.senddata = hppr.senddata;
                reply.recvdata = hppr.recvdata;
            }

            return reply;
        }

        /// <summary>
        /// Same steps as GetGLAccountOptions, but awaits Utility.HttpPostAsync; a change to one
        /// form should be made to the other.
        /// </summary>
        public async Task<GetGLAccountOptionsReply> GetGLAccountOptionsAsync(GetGLAccountOptionsRequest request, int timeout = 0)
        {
            GetGLAccountOptionsReply reply = new GetGLAccountOptionsReply();

            string url = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(GetGLAccountOptionsSuffix);
            string senddata = request.AsParams();
            HttpPostReply hppr = await Utility.HttpPostAsync(url, senddata, timeout, Proxy, UsePreconfigProxy, false);

            // Same case-insensitive, trimmed SUCCESS test as the blocking form; a failed post
            // leaves settings null.
            if (hppr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hppr.response;
                reply.responsecode = hppr.responsecode;
                reply.description = hppr.description;
                reply.responseurl = hppr.responseurl;
            }
            else
            {
                reply.Deserialize(hppr.recvdata);
            }

            // Placed after Deserialize for the same reason as in the blocking form.
            if (debug)
            {
                reply.senddata = hppr.senddata;
                reply.recvdata = hppr.recvdata;
            }

            return reply;
        }

        /// <summary>
        /// Same flow as GetGLAccountOptions, using the Put suffix and filling a
        /// PutGLAccountOptionsReply.
        /// </summary>
        public PutGLAccountOptionsReply PutGLAccountOptions(PutGLAccountOptionsRequest request, int timeout = 0)
        {
            PutGLAccountOptionsReply reply = new PutGLAccountOptionsReply();

            string url = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(PutGLAccountOptionsSuffix);
            string senddata = request.AsParams();
            HttpPostReply hppr = Utility.HttpPost(url, senddata, timeout, Proxy, UsePreconfigProxy, false);

            // Any response other than SUCCESS, after trimming and ignoring case, skips parsing and
            // copies the transport's status fields.
            if (hppr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hppr.response;
                reply.responsecode = hppr.responsecode;
                reply.description = hppr.description;
                reply.responseurl = hppr.responseurl;
            }
            else
            {
                reply.Deserialize(hppr.recvdata);
            }

            if (debug)
            {
                reply.senddata = hppr.senddata;
                reply.recvdata = hppr.recvdata;
            }

            return reply;
        }

        /// <summary>
        /// Awaiting counterpart of PutGLAccountOptions with identical mapping of the reply.
        /// </summary>
        public async Task<PutGLAccountOptionsReply> PutGLAccountOptionsAsync(PutGLAccountOptionsRequest request, int timeout = 0)
        {
            PutGLAccountOptionsReply reply = new PutGLAccountOptionsReply();

            string url = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(PutGLAccountOptionsSuffix);
            string senddata = request.AsParams();
            HttpPostReply hppr = await Utility.HttpPostAsync(url, senddata, timeout, Proxy, UsePreconfigProxy, false);

            if (hppr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hppr.response;
                reply.responsecode = hppr.responsecode;
                reply.description = hppr.description;
                reply.responseurl = hppr.responseurl;
            }
            else
            {
                reply.Deserialize(hppr.recvdata);
            }

            if (debug)
            {
                reply.senddata = hppr.senddata;
                reply.recvdata = hppr.recvdata;
            }

            return reply;
        }
    }

    /// <summary>
    /// One set of ledger account mappings plus totaling, grouping and separation choices. Clear
    /// defines the defaults, Serialize and Deserialize convert the set to and from tags, and Copy
    /// copies values into the existing sub-objects.
    /// </summary>
    public class GLAccountSettings
    {
        public int QBBankId;
        public string Domain;
        public bool IsSandbox;
        public GeneralLedgerAccounts Accounts;
        public JournalTotalingLevels TotalingLevel;
        public JournalChecksTotalingLevels ChecksTotalingLevel;
        public bool IsSplitOutCredits;
        public bool IsSeparateSalesTax;
        public bool IsSeparateTip;
        public bool IsSeparateSurcharge;
        public bool IsSeparateConvenienceFee;
        public bool IsSkipZeroAmountEntries;
        public string qbSurchargeItemId = "";
        public string qbConvenienceItemId = "";
        public DepositLineItemTotalingLevels SalesTotalingLevel;
        public DepositLineItemTotalingLevels SalesTaxTotalingLevel;
        public DepositLineItemTotalingLevels TipTotalingLevel;
        public DepositLineItemTotalingLevels SurchargeTotalingLevel;
        public DepositLineItemTotalingLevels ConvenienceFeeTotalingLevel;
        public DepositBatchGroupingLevels DepositBatchGroupingLevel;
        public DepositChecksGroupingLevels DepositChecksGroupingLevel;
        public DepositCardBrandSeparationLevel DepositCardBrandSeparationLevel;
        public AccountEntityRef SalesTaxVendor;

        /// <summary>
        /// Accounts and SalesTaxVendor must exist before Clear runs, because Clear calls Clear on
        /// both.
        /// </summary>
        public GLAccountSettings()
        {
            Accounts = new GeneralLedgerAccounts();
            SalesTaxVendor = new AccountEntityRef();
            Clear();
        }

        /// <summary>
        /// Domain is assigned after Clear because Clear resets it to "QBO".
        /// </summary>
        public GLAccountSettings(string domain)
        {
            Accounts = new GeneralLedgerAccounts();
            SalesTaxVendor = new AccountEntityRef();
            Clear();
            Domain = domain;
        }

        public void Clear()
        {
            QBBankId = 0;
            Domain = "QBO";
            IsSandbox = false;
            Accounts.Clear();
            TotalingLevel = JournalTotalingLevels.ByBatch;
            ChecksTotalingLevel = JournalChecksTotalingLevels.ByDay;
            IsSplitOutCredits = false;
            IsSeparateSalesTax = true;
            IsSeparateTip = false;
            IsSeparateSurcharge = false;
            IsSeparateConvenienceFee = false;
            IsSkipZeroAmountEntries = true;
            qbSurchargeItemId = "";
            qbConvenienceItemId = "";
            SalesTotalingLevel = DepositLineItemTotalingLevels.PerTransaction;
            SalesTaxTotalingLevel = DepositLineItemTotalingLevels.SingleNetDepositLine;
            TipTotalingLevel = DepositLineItemTotalingLevels.PerTransaction;
            SurchargeTotalingLevel = DepositLineItemTotalingLevels.SingleNetDepositLine;
            ConvenienceFeeTotalingLevel = DepositLineItemTotalingLevels.SingleNetDepositLine;
            DepositBatchGroupingLevel = DepositBatchGroupingLevels.ByBatch;
            DepositChecksGroupingLevel = DepositChecksGroupingLevels.ByDay;
            DepositCardBrandSeparationLevel = DepositCardBrandSeparationLevel.AllBrandsOneDeposit;
            SalesTaxVendor.Clear();
        }

        /// <summary>
        /// Booleans are written as "True" or "False" and enums by member name through ToString,
        /// which the name branches in Deserialize read back. The nested Accounts and SalesTaxVendor
        /// XML is passed with the third argument false, while scalar values use true.
        /// </summary>
        public string Serialize()
        {
            string xml = Utility.xml("QBBankId", QBBankId.ToString(), true);
            xml += Utility.xml("Domain", Domain, true);
            xml += Utility.xml("IsSandbox", IsSandbox ? "True" : "False", true);
            xml += Utility.xml("Accounts", Accounts.Serialize(), false);
            xml += Utility.xml("TotalingLevel", TotalingLevel.ToString(), true);
            xml += Utility.xml("ChecksTotalingLevel", ChecksTotalingLevel.ToString(), true);
            xml += Utility.xml("IsSplitOutCredits", IsSplitOutCredits ? "True" : "False", true);
            xml += Utility.xml("IsSeparateSalesTax", IsSeparateSalesTax ? "True" : "False", true);
            xml += Utility.xml("IsSeparateTip", IsSeparateTip ? "True" : "False", true);
            xml += Utility.xml("IsSeparateSurcharge", IsSeparateSurcharge ? "True" : "False", true);
            xml += Utility.xml("IsSeparateConvenienceFee", IsSeparateConvenienceFee ? "True" : "False", true);
            xml += Utility.xml("IsSkipZeroAmountEntries", IsSkipZeroAmountEntries ? "True" : "False", true);
            xml += Utility.xml("qbSurchargeItemId", qbSurchargeItemId, true);
            xml += Utility.xml("qbConvenienceItemId", qbConvenienceItemId, true);
            xml += Utility.xml("SalesTotalingLevel", SalesTotalingLevel.ToString(), true);
            xml += Utility.xml("SalesTaxTotalingLevel", SalesTaxTotalingLevel.ToString(), true);
            xml += Utility.xml("TipTotalingLevel", TipTotalingLevel.ToString(), true);
            xml += Utility.xml("SurchargeTotalingLevel", SurchargeTotalingLevel.ToString(), true);
            xml += Utility.xml("ConvenienceFeeTotalingLevel", ConvenienceFeeTotalingLevel.ToString(), true);
            xml += Utility.xml("DepositBatchGroupingLevel", DepositBatchGroupingLevel.ToString(), true);
            xml += Utility.xml("DepositChecksGroupingLevel", DepositChecksGroupingLevel.ToString(), true);
            xml += Utility.xml("DepositCardBrandSeparationLevel", DepositCardBrandSeparationLevel.ToString(), true);
            xml += Utility.xml("SalesTaxVendor", SalesTaxVendor.Serialize(), false);
            return xml;
        }

        /// <summary>
        /// Only Accounts and SalesTaxVendor are reset first. Every other field is overwritten tag
        /// by tag, except DepositCardBrandSeparationLevel, which keeps its previous value when its
        /// tag does not parse.
        /// </summary>
        public void Deserialize(string xml)
        {
            Accounts.Clear();
            SalesTaxVendor.Clear();

            QBBankId = Utility.XMLExtractI(xml, "QBBankId");
            Domain = Utility.XMLExtract(xml, "Domain", false, false);
            IsSandbox = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSandbox", false, false), false);

            string v = Utility.XMLExtract(xml, "TotalingLevel", false, false).Trim();
            // Text starting with "By" is matched by name, and an unknown name such as "ByWeek"
            // falls back to ByBatch. Other text is parsed as a number and cast, so "2" gives
            // (JournalTotalingLevels)2 and empty or non-numeric text gives 0; the cast does not
            // check that the number is a defined member.
            if (v.StartsWith("By"))
            {
                switch (v)
                {
                    case "ByBatch": TotalingLevel = JournalTotalingLevels.ByBatch; break;
                    case "ByDay": TotalingLevel = JournalTotalingLevels.ByDay; break;
                    case "ByDateRange": TotalingLevel = JournalTotalingLevels.ByDateRange; break;
                    case "ByTransaction": TotalingLevel = JournalTotalingLevels.ByTransaction; break;
                    default: TotalingLevel = JournalTotalingLevels.ByBatch; break;
                }
            }
            else
            {
                int t;
                if (!int.TryParse(v, out t)) t = 0;
                TotalingLevel = (JournalTotalingLevels)t;
            }

            v = Utility.XMLExtract(xml, "ChecksTotalingLevel", false, false).Trim();
            // Uses the same scheme as TotalingLevel with ByDay as the fallback name; there is no
            // ByBatch case here, so "ByBatch" maps to ByDay.
            if (v.StartsWith("By"))
            {
                switch (v)
                {
                    case "ByDay": ChecksTotalingLevel = JournalChecksTotalingLevels.ByDay; break;
                    case "ByDateRange": ChecksTotalingLevel = JournalChecksTotalingLevels.ByDateRange; break;
                    case "ByTransaction": ChecksTotalingLevel = JournalChecksTotalingLevels.ByTransaction; break;
                    default: ChecksTotalingLevel = JournalChecksTotalingLevels.ByDay; break;
                }
            }
            else
            {
                int t;
                if (!int.TryParse(v, out t)) t = 0;
                ChecksTotalingLevel = (JournalChecksTotalingLevels)t;
            }

            IsSplitOutCredits = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSplitOutCredits", false, false), false);
            // The second argument differs from field to field, so IsSeparateSalesTax,
            // IsSeparateTip and IsSkipZeroAmountEntries pass true while the others pass false.
            IsSeparateSalesTax = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSeparateSalesTax", false, false), true);
            IsSeparateTip = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSeparateTip", false, false), true);
            IsSeparateSurcharge = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSeparateSurcharge", false, false), false);
            IsSeparateConvenienceFee = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSeparateConvenienceFee", false, false), false);
            IsSkipZeroAmountEntries = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "IsSkipZeroAmountEntries", false, false), true);
            Accounts.Deserialize(Utility.XMLExtract(xml, "Accounts", false, false));

            qbSurchargeItemId = Utility.XMLExtract(xml, "qbSurchargeItemId", false, false);
            qbConvenienceItemId = Utility.XMLExtract(xml, "qbConvenienceItemId", false, false);

            SalesTaxVendor.Deserialize(Utility.XMLExtract(xml, "SalesTaxVendor", false, false));

            // These five use SetTotalingLevel, which matches names only, so a numeric value such
            // as "0" is not cast but becomes SingleNetDepositLine.
            SalesTotalingLevel = SetTotalingLevel(Utility.XMLExtract(xml, "SalesTotalingLevel", false, false).Trim());
            SalesTaxTotalingLevel = SetTotalingLevel(Utility.XMLExtract(xml, "SalesTaxTotalingLevel", false, false).Trim());
            TipTotalingLevel = SetTotalingLevel(Utility.XMLExtract(xml, "TipTotalingLevel", false, false).Trim());
            SurchargeTotalingLevel = SetTotalingLevel(Utility.XMLExtract(xml, "SurchargeTotalingLevel", false, false).Trim());
            ConvenienceFeeTotalingLevel = SetTotalingLevel(Utility.XMLExtract(xml, "ConvenienceFeeTotalingLevel", false, false).Trim());

            v = Utility.XMLExtract(xml, "DepositBatchGroupingLevel", false, false).Trim();
            // The fallback name is ByBatch; "ByTransaction" has no case here and maps to ByBatch,
            // while a plain number is cast as above.
            if (v.StartsWith("By"))
            {
                switch (v)
                {
                    case "ByBatch": DepositBatchGroupingLevel = DepositBatchGroupingLevels.ByBatch; break;
                    case "ByDay": DepositBatchGroupingLevel = DepositBatchGroupingLevels.ByDay; break;
                    case "ByDateRange": DepositBatchGroupingLevel = DepositBatchGroupingLevels.ByDateRange; break;
                    default: DepositBatchGroupingLevel = DepositBatchGroupingLevels.ByBatch; break;
                }
            }
            else
            {
                int t;
                if (!int.TryParse(v, out t)) t = 0;
                DepositBatchGroupingLevel = (DepositBatchGroupingLevels)t;
            }

            v = Utility.XMLExtract(xml, "DepositChecksGroupingLevel", false, false).Trim();
            // The fallback name is ByDay, so "ByBatch" and "ByTransaction" both map to ByDay; a
            // plain number is cast, and empty text gives 0.
            if (v.StartsWith("By"))
            {
                switch (v)
                {
                    case "ByDay": DepositChecksGroupingLevel = DepositChecksGroupingLevels.ByDay; break;
                    case "ByDateRange": DepositChecksGroupingLevel = DepositChecksGroupingLevels.ByDateRange; break;
                    default: DepositChecksGroupingLevel = DepositChecksGroupingLevels.ByDay; break;
                }
            }
            else
            {
                int t;
                if (!int.TryParse(v, out t)) t = 0;
                DepositChecksGroupingLevel = (DepositChecksGroupingLevels)t;
            }

            v = Utility.XMLExtract(xml, "DepositCardBrandSeparationLevel", false, false).Trim();
            try
            {
                // Enum.Parse accepts a member name or a numeric string and is case-sensitive in
                // this overload. Empty or unknown text throws, and the catch leaves the field at
                // its prior value.
                DepositCardBrandSeparationLevel = (DepositCardBrandSeparationLevel)Enum.Parse(typeof(DepositCardBrandSeparationLevel), v);
            }
            catch { /* ignore */ }
        }

        /// <summary>
        /// Uses exact, case-sensitive comparison. Anything unmatched, including empty text or
        /// "pertransaction", yields SingleNetDepositLine, the same result as an explicit match on
        /// that name.
        /// </summary>
        DepositLineItemTotalingLevels SetTotalingLevel(string level)
        {
            if (level == "PerTransaction") return DepositLineItemTotalingLevels.PerTransaction;
            if (level == "PerTransactionSalesRefundTotal") return DepositLineItemTotalingLevels.PerTransactionSalesRefundTotal;
            if (level == "SalesTotalRefundPerTransaction") return DepositLineItemTotalingLevels.SalesTotalRefundPerTransaction;
            if (level == "SalesTotalRefundTotal") return DepositLineItemTotalingLevels.SalesTotalRefundTotal;
            if (level == "SingleNetDepositLine") return DepositLineItemTotalingLevels.SingleNetDepositLine;
            return DepositLineItemTotalingLevels.SingleNetDepositLine;
        }

        /// <summary>
        /// A null src leaves this object unchanged. Values are copied field by field into this
        /// object's own Accounts entries and SalesTaxVendor, so those objects keep their identity
        /// and are never shared with src. Only the seven named account entries, and the vendor's
        /// fullname and id, are copied.
        /// </summary>
        public void Copy(GLAccountSettings src)
        {
            if (src != null)
            {
                QBBankId = src.QBBankId;
                Domain = src.Domain;
                IsSandbox = src.IsSandbox;

                Accounts.UndepositedFunds.fullname = src.Accounts.UndepositedFunds.fullname;
                Accounts.UndepositedFunds.id = src.Accounts.UndepositedFunds.id;
                Accounts.UndepositedFunds.type = src.Accounts.UndepositedFunds.type;

                Accounts.SalesRevenue.fullname = src.Accounts.SalesRevenue.fullname;
                Accounts.SalesRevenue.id = src.Accounts.SalesRevenue.id;
                Accounts.SalesRevenue.type = src.Accounts.SalesRevenue.type;

                Accounts.SalesTax.fullname = src.Accounts.SalesTax.fullname;
                Accounts.SalesTax.id = src.Accounts.SalesTax.id;
                Accounts.SalesTax.type = src.Accounts.SalesTax.type;

                Accounts.Tip.fullname = src.Accounts.Tip.fullname;
                Accounts.Tip.id = src.Accounts.Tip.id;
                Accounts.Tip.type = src.Accounts.Tip.type;

                Accounts.Surcharge.fullname = src.Accounts.Surcharge.fullname;
                Accounts.Surcharge.id = src.Accounts.Surcharge.id;
                Accounts.Surcharge.type = src.Accounts.Surcharge.type;

                Accounts.ConvenienceFee.fullname = src.Accounts.ConvenienceFee.fullname;
                Accounts.ConvenienceFee.id = src.Accounts.ConvenienceFee.id;
                Accounts.ConvenienceFee.type = src.Accounts.ConvenienceFee.type;

                Accounts.RefundSalesExpense.fullname = src.Accounts.RefundSalesExpense.fullname;
                Accounts.RefundSalesExpense.id = src.Accounts.RefundSalesExpense.id;
                Accounts.RefundSalesExpense.type = src.Accounts.RefundSalesExpense.type;

                TotalingLevel = src.TotalingLevel;
                ChecksTotalingLevel = src.ChecksTotalingLevel;
                IsSplitOutCredits = src.IsSplitOutCredits;
                IsSeparateSalesTax = src.IsSeparateSalesTax;
                IsSeparateTip = src.IsSeparateTip;
                IsSeparateSurcharge = src.IsSeparateSurcharge;
                IsSeparateConvenienceFee = src.IsSeparateConvenienceFee;
                IsSkipZeroAmountEntries = src.IsSkipZeroAmountEntries;

                SalesTotalingLevel = src.SalesTotalingLevel;
                SalesTaxTotalingLevel = src.SalesTaxTotalingLevel;
                TipTotalingLevel = src.TipTotalingLevel;
                SurchargeTotalingLevel = src.SurchargeTotalingLevel;
                ConvenienceFeeTotalingLevel = src.ConvenienceFeeTotalingLevel;

                DepositBatchGroupingLevel = src.DepositBatchGroupingLevel;
                DepositChecksGroupingLevel = src.DepositChecksGroupingLevel;
                DepositCardBrandSeparationLevel = src.DepositCardBrandSeparationLevel;

                qbSurchargeItemId = src.qbSurchargeItemId;
                qbConvenienceItemId = src.qbConvenienceItemId;

                SalesTaxVendor.fullname = src.SalesTaxVendor.fullname;
                SalesTaxVendor.id = src.SalesTaxVendor.id;
            }
        }
    }

    /// <summary>
    /// Result of a get call. settings stays null unless the reply XML holds a non-blank settings
    /// element, so callers must check it before use.
    /// </summary>
    public class GetGLAccountOptionsReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        public GLAccountSettings settings;

        /// <summary>
        /// Setting settings to null is repeated by Clear; the constructor leaves every string
        /// empty.
        /// </summary>
        public GetGLAccountOptionsReply()
        {
            settings = null;
            Clear();
        }

        public void Clear()
        {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            settings = null;
        }

        /// <summary>
        /// senddata and recvdata are always written empty, whatever they hold. A null settings
        /// gives an empty settings element, and the whole result is wrapped in a
        /// GetGLAccountOptionsReply element.
        /// </summary>
        public string Serialize()
        {
            string xml = Utility.xml("response", response, true)
                + Utility.xml("responsecode", responsecode, true)
                + Utility.xml("description", description, true)
                + Utility.xml("responseurl", responseurl, true)
                + Utility.xml("senddata", "", true)
                + Utility.xml("recvdata", "", true)
                + Utility.xml("settings", settings != null ? settings.Serialize() : "", false);

            return Utility.xml("GetGLAccountOptionsReply", xml, false);
        }

        /// <summary>
        /// Clear runs first, so settings becomes null and any field missing from xml ends up empty;
        /// senddata and recvdata are never read from xml. A blank or whitespace-only settings
        /// element leaves settings null.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            response = Utility.XMLExtract(xml, "response", false, false);
            responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            description = Utility.XMLExtract(xml, "description", false, false);
            responseurl = Utility.XMLExtract(xml, "responseurl", false, false);

            string settingsXml = Utility.XMLExtract(xml, "settings", false, false);
            if (!string.IsNullOrWhiteSpace(settingsXml))
            {
                // After Clear this test always succeeds, so each call builds a new
                // GLAccountSettings that starts from Clear's defaults before the extracted tags
                // overwrite them.
                if (settings == null) settings = new GLAccountSettings();
                settings.Deserialize(settingsXml);
            }
        }
    }
}
