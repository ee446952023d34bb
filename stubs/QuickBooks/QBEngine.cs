// Stand-in: QuickBooks Desktop itself: the company open now, its company file and the answers to qbXML requests.
// The company file is the stand-in's own XML (see company.xml): the company's records kept as qbXML Ret elements.
// Setting: QBSTANDIN_DATA names the data folder (default: the QuickBooks folder beside the program); the first
// line of open-company.txt in it names the company open now (none when the file or line is missing).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace QBStandIn
{
    public static class QBEngine
    {
        public const string DataFolderSetting = "QBSTANDIN_DATA";
        public const string OpenCompanyList = "open-company.txt";

        private static readonly object Lock = new object();
        internal static readonly Dictionary<string, List<XElement>> Iterators = new Dictionary<string, List<XElement>>();
        internal static readonly Dictionary<string, int> IteratorPages = new Dictionary<string, int>();

        public static string DataFolder
        {
            get
            {
                string s = Environment.GetEnvironmentVariable(DataFolderSetting);
                return string.IsNullOrEmpty(s) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickBooks") : s;
            }
        }

        public static string CompanyOpenNow()
        {
            string list = Path.Combine(DataFolder, OpenCompanyList);
            if (!File.Exists(list)) return null;
            string line = File.ReadAllLines(list).Select(l => l.Trim()).FirstOrDefault(l => l != "" && !l.StartsWith("#"));
            return line == null ? null : Path.GetFullPath(Path.Combine(DataFolder, line));
        }

        /// <summary>
        /// "" means the company open now. A named file opens when no other company is open.
        /// </summary>
        public static string BeginSession(string qbFile)
        {
            string open = CompanyOpenNow();
            if (string.IsNullOrEmpty(qbFile))
            {
                if (open == null) throw new COMException("No QuickBooks company file is open, and none was named.", unchecked((int)0x80040416));
                qbFile = open;
            }
            string full = Path.GetFullPath(Path.Combine(DataFolder, qbFile));
            if (open != null && !string.Equals(open, full, StringComparison.OrdinalIgnoreCase))
                throw new COMException("A QuickBooks company data file is already open and it is different from the one requested.", unchecked((int)0x80040410));
            if (!File.Exists(full)) throw new COMException("Could not open the QuickBooks company file " + full + ".", unchecked((int)0x80040408));
            return full;
        }

        public static string ProcessRequest(string companyFile, string qbxml)
        {
            lock (Lock)
            {
                var company = new Company(companyFile);
                XElement rqs = XDocument.Parse(qbxml).Root.Element("QBXMLMsgsRq");
                bool stop = (string)rqs.Attribute("onError") != "continueOnError";
                var rss = new XElement("QBXMLMsgsRs");
                foreach (XElement rq in rqs.Elements())
                {
                    XElement rs = company.Answer(rq);
                    rss.Add(rs);
                    if (stop && (string)rs.Attribute("statusSeverity") == "Error") break;
                }
                var doc = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement("QBXML", rss));
                return doc.Declaration + Environment.NewLine + doc;
            }
        }
    }

    internal class QBError : Exception
    {
        public readonly int Code;
        public QBError(int code, string message) : base(message) { Code = code; }
    }

    /// <summary>
    /// One company file, loaded for one message set. Each successful write is saved at once; a failed one is
    /// dropped by reloading the file.
    /// </summary>
    internal class Company
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly string file;
        private XElement root;

        public Company(string file)
        {
            this.file = file;
            root = XDocument.Load(file).Root;
        }

        public XElement Answer(XElement rq)
        {
            string kind = rq.Name.LocalName.Substring(0, rq.Name.LocalName.Length - 2);
            var rs = new XElement(kind + "Rs");
            if (rq.Attribute("requestID") != null) rs.SetAttributeValue("requestID", (string)rq.Attribute("requestID"));
            try
            {
                if (kind.EndsWith("Query"))
                    Query(rq, kind.Substring(0, kind.Length - "Query".Length), rs);
                else
                {
                    rs.Add(new XElement(Write(kind, rq.Elements().First())));
                    Status(rs, 0, "Info", "Status OK");
                    root.Document.Save(file);
                }
            }
            catch (QBError e)
            {
                root = XDocument.Load(file).Root;
                rs.RemoveNodes();
                Status(rs, e.Code, "Error", e.Message);
            }
            return rs;
        }

        private static void Status(XElement rs, int code, string severity, string message)
        {
            rs.SetAttributeValue("statusCode", code);
            rs.SetAttributeValue("statusSeverity", severity);
            rs.SetAttributeValue("statusMessage", message);
        }

        #region queries
        private void Query(XElement rq, string what, XElement rs)
        {
            string iterator = (string)rq.Attribute("iterator"), id = (string)rq.Attribute("iteratorID");
            string warning = null;
            List<XElement> rets;
            int page;
            if (iterator == "Continue" || iterator == "Stop")
            {
                if (id == null || !QBEngine.Iterators.TryGetValue(id, out rets))
                    throw new QBError(3170, "The iterator \"" + id + "\" is not valid or has ended.");
                page = QBEngine.IteratorPages[id];
                if (iterator == "Stop")
                {
                    QBEngine.Iterators.Remove(id);
                    Status(rs, 0, "Info", "Status OK");
                    return;
                }
            }
            else
            {
                rets = Select(rq, what, ref warning);
                page = (int?)rq.Descendants("MaxReturned").FirstOrDefault() ?? int.MaxValue;
                if (iterator == "Start") id = Guid.NewGuid().ToString("B").ToUpperInvariant();
            }
            List<XElement> found = rets.Take(page).ToList(), rest = rets.Skip(page).ToList();
            rs.Add(found);
            rs.SetAttributeValue("retCount", found.Count);
            if (iterator == "Start" || iterator == "Continue")
            {
                rs.SetAttributeValue("iteratorRemainingCount", rest.Count);
                rs.SetAttributeValue("iteratorID", id);
                QBEngine.Iterators.Remove(id);
                if (rest.Count > 0) { QBEngine.Iterators[id] = rest; QBEngine.IteratorPages[id] = page; }
            }
            if (warning != null) Status(rs, 500, "Warn", warning);
            else if (found.Count == 0) Status(rs, 1, "Info", "A query request did not find a matching object in QuickBooks");
            else Status(rs, 0, "Info", "Status OK");
        }

        private List<XElement> Select(XElement rq, string what, ref string warning)
        {
            switch (what)
            {
                case "Company":
                    var company = new XElement(root.Element("CompanyRet"));
                    var owners = rq.Elements("OwnerID").Select(o => o.Value).ToList();
                    company.Elements("DataExtRet").Where(d => !owners.Contains(V(d, "OwnerID"))).Remove();
                    return new List<XElement> { company };
                case "Preferences":
                    return new List<XElement> { new XElement(root.Element("PreferencesRet")) };
                case "ReceivePaymentToDeposit":
                    return Undeposited().Select(t => new XElement("ReceivePaymentToDepositRet", t.Element("TxnID"),
                        new XElement("TxnType", t.Name.LocalName.Replace("Ret", "")), t.Element("CustomerRef"), t.Element("TxnDate"),
                        t.Element("RefNumber"), new XElement("Amount", V(t, "TotalAmount")))).ToList();
            }
            IEnumerable<XElement> all = what == "Entity" ? root.Elements().Where(e => new[] { "CustomerRet", "VendorRet", "EmployeeRet", "OtherNameRet" }.Contains(e.Name.LocalName))
                : what == "Item" ? Items() : root.Elements(what + "Ret");
            var ids = rq.Elements("ListID").Concat(rq.Elements("TxnID")).Select(e => e.Value).ToList();
            if (ids.Count > 0)
            {
                var missing = ids.Where(i => !all.Any(e => Id(e) == i)).ToList();
                if (missing.Count > 0) warning = "The query request has not been fully completed. There was a required element (\"" + string.Join("\", \"", missing) + "\") that could not be found in QuickBooks.";
                all = all.Where(e => ids.Contains(Id(e)));
            }
            else
            {
                string active = V(rq, "ActiveStatus") ?? "ActiveOnly";
                all = all.Where(e => e.Element("ListID") == null || active == "All" || (active == "ActiveOnly") == (V(e, "IsActive") != "false"));
                XElement names = rq.Element("NameFilter"), refs = rq.Element("RefNumberFilter"), entities = rq.Element("EntityFilter"), dates = rq.Element("TxnDateRangeFilter");
                if (names != null)
                    all = all.Where(e => Matches(V(e, "FullName") ?? V(e, "Name"), V(names, "Name"), V(names, "MatchCriterion")));
                if (refs != null)
                    all = all.Where(e => Matches(V(e, "RefNumber"), V(refs, "RefNumber"), V(refs, "MatchCriterion")));
                // QuickBooks' EntityFilter can also match by FullName and can include child
                // entities. This stub reads only ListID entries and compares them only with a
                // CustomerRef, so transactions without one never match.
                if (entities != null)
                    all = all.Where(e => entities.Elements("ListID").Any(l => l.Value == V(e.Element("CustomerRef"), "ListID")));
                // QuickBooks accepts a DateMacro in place of FromTxnDate and ToTxnDate. This stub
                // ignores it, so a filter holding only a DateMacro keeps every date up to "9999".
                if (dates != null)
                    all = all.Where(e => string.CompareOrdinal(V(e, "TxnDate"), V(dates, "FromTxnDate") ?? "") >= 0 && string.CompareOrdinal(V(e, "TxnDate"), V(dates, "ToTxnDate") ?? "9999") <= 0);
                string paid = V(rq, "PaidStatus");
                if (paid == "PaidOnly" || paid == "NotPaidOnly")
                    all = all.Where(e => (V(e, "IsPaid") == "true") == (paid == "PaidOnly"));
                var owners = rq.Elements("OwnerID").Select(o => o.Value).ToList();
                if (owners.Count > 0) all = all.Where(e => owners.Contains(V(e, "OwnerID")));
            }
            var rets = all.Select(e => new XElement(e)).ToList();
            if (V(rq, "IncludeLineItems") != "true")
                rets.ForEach(r => r.Elements().Where(l => l.Name.LocalName.EndsWith("LineRet") || l.Name.LocalName.EndsWith("LineGroupRet")).Remove());
            return rets;
        }

        private static bool Matches(string value, string pattern, string criterion)
        {
            value = (value ?? "").ToUpperInvariant();
            pattern = (pattern ?? "").ToUpperInvariant();
            return criterion == "StartsWith" ? value.StartsWith(pattern) : criterion == "EndsWith" ? value.EndsWith(pattern) : value.Contains(pattern);
        }

        private IEnumerable<XElement> Items() => root.Elements().Where(e => e.Name.LocalName.StartsWith("Item") && e.Name.LocalName.EndsWith("Ret"));

        // Payments and sales receipts (final, or pending and paid) left in Undeposited Funds that no deposit has taken yet.
        private IEnumerable<XElement> Undeposited()
        {
            var deposited = root.Elements("DepositRet").Elements("DepositLineRet").Select(l => V(l, "TxnID")).Where(t => t != null).ToList();
            return root.Elements().Where(e => (e.Name == "ReceivePaymentRet" || e.Name == "SalesReceiptRet") && e.Element("DepositToAccountRef") == null
                && (V(e, "IsPending") != "true" || e.Element("PaymentMethodRef") != null) && !deposited.Contains(V(e, "TxnID")));
        }

        // The balance of the Undeposited Funds account, where the company has one.
        private void AddToUndeposited(double amount)
        {
            XElement funds = root.Elements("AccountRet").FirstOrDefault(a => V(a, "FullName") == "Undeposited Funds");
            if (funds != null) AddToBalance(funds, amount);
        }
        #endregion

        #region writes
        private XElement Write(string kind, XElement rq)
        {
            switch (kind)
            {
                case "AccountAdd":
                    Unique(root.Elements("AccountRet"), V(rq, "Name"));
                    string balance = Money(D(rq, "OpenBalance"));
                    return NewRet("AccountRet", false, new XElement("Name", V(rq, "Name")), new XElement("FullName", V(rq, "Name")), new XElement("IsActive", V(rq, "IsActive") ?? "true"),
                        rq.Element("AccountType"), rq.Element("AccountNumber"), rq.Element("Desc"), new XElement("Balance", balance), new XElement("TotalBalance", balance));
                case "ItemServiceAdd":
                case "ItemOtherChargeAdd":
                    Unique(Items(), V(rq, "Name"));
                    XElement sp = rq.Element("SalesOrPurchase") ?? rq.Element("SalesAndPurchase");
                    if (sp?.Element("AccountRef") != null) sp.Element("AccountRef").ReplaceWith(RefTo("AccountRef", Find(sp.Element("AccountRef"), "Account", "item")));
                    return NewRet(kind.Replace("Add", "Ret"), false, new XElement("Name", V(rq, "Name")), new XElement("FullName", V(rq, "Name")), new XElement("IsActive", V(rq, "IsActive") ?? "true"), sp);
                case "DataExtDefAdd":
                    var defs = root.Elements("DataExtDefRet").ToList();
                    if (defs.Any(d => V(d, "OwnerID") == V(rq, "OwnerID") && V(d, "DataExtName") == V(rq, "DataExtName")))
                        throw new QBError(3100, "The name \"" + V(rq, "DataExtName") + "\" of the data extension is already in use.");
                    var def = new XElement("DataExtDefRet", rq.Element("OwnerID"), new XElement("DataExtID", defs.Select(d => (int)d.Element("DataExtID")).DefaultIfEmpty(0).Max() + 1),
                        rq.Element("DataExtName"), rq.Element("DataExtType"), rq.Elements("AssignToObject"), new XElement("DataExtListRequire", "false"), new XElement("DataExtTxnRequire", "false"));
                    root.Add(def);
                    return def;
                case "DataExtAdd":
                case "DataExtMod":
                    return CompanyDataExt(kind == "DataExtAdd", rq);
                case "SalesReceiptAdd": return SalesReceiptAdd(rq);
                case "ReceivePaymentAdd": return ReceivePaymentAdd(rq);
                case "DepositAdd": return DepositAdd(rq);
                case "JournalEntryAdd": return JournalEntryAdd(rq);
                case "InvoiceMod": return InvoiceMod(rq);
                case "SalesReceiptMod":
                    XElement receipt = Edit(root.Elements("SalesReceiptRet"), rq);
                    // A pending receipt paid now goes into Undeposited Funds.
                    if (V(receipt, "IsPending") == "true" && receipt.Element("PaymentMethodRef") == null && rq.Element("PaymentMethodRef") != null) AddToUndeposited(D(receipt, "TotalAmount"));
                    if (rq.Element("PaymentMethodRef") != null) Replace(receipt, RefTo("PaymentMethodRef", Find(rq.Element("PaymentMethodRef"), "PaymentMethod", "sales receipt")));
                    if (rq.Element("Memo") != null) receipt.SetElementValue("Memo", V(rq, "Memo"));
                    return receipt;
            }
            // QuickBooks accepts many write requests missing from this switch, such as InvoiceAdd
            // and CustomerAdd. Here any of them ends with an error response, and the company file
            // is reloaded unchanged.
            throw new QBError(3000, "The request " + kind + "Rq is not supported by this QuickBooks stand-in.");
        }

        private XElement CompanyDataExt(bool add, XElement rq)
        {
            string owner = V(rq, "OwnerID"), name = V(rq, "DataExtName");
            XElement def = root.Elements("DataExtDefRet").FirstOrDefault(d => V(d, "OwnerID") == owner && V(d, "DataExtName") == name);
            if (def == null) throw new QBError(3120, "There is no data extension definition \"" + name + "\" for owner " + owner + ".");
            // QuickBooks also keeps data extension values on list entries and transactions. This
            // stub refuses any DataExtAdd or DataExtMod whose target is not the company.
            if (V(rq, "OtherDataExtType") != "Company") throw new QBError(3000, "Only company data extensions are kept by this QuickBooks stand-in.");
            XElement company = root.Element("CompanyRet");
            XElement value = company.Elements("DataExtRet").FirstOrDefault(d => V(d, "OwnerID") == owner && V(d, "DataExtName") == name);
            if (add && value != null) throw new QBError(3100, "The data extension \"" + name + "\" of the company already has a value.");
            if (!add && value == null) throw new QBError(3120, "The data extension \"" + name + "\" of the company has no value to modify.");
            if (add) company.Add(value = new XElement("DataExtRet", def.Element("OwnerID"), def.Element("DataExtName"), def.Element("DataExtType"), new XElement("DataExtValue")));
            value.SetElementValue("DataExtValue", V(rq, "DataExtValue"));
            return value;
        }

        private XElement SalesReceiptAdd(XElement rq)
        {
            var lines = rq.Elements("SalesReceiptLineAdd").Select(l =>
            {
                double qty = l.Element("Quantity") != null ? D(l, "Quantity") : 1, rate = D(l, "Rate");
                return new XElement("SalesReceiptLineRet", new XElement("TxnLineID", NewId()), RefTo("ItemRef", Find(l.Element("ItemRef"), "Item", "sales receipt")),
                    l.Element("Desc"), new XElement("Quantity", qty), new XElement("Rate", rate), new XElement("Amount", Money(l.Element("Amount") != null ? D(l, "Amount") : qty * rate)),
                    OptRef(l, "SalesTaxCodeRef", "SalesTaxCode", "sales receipt"));
            }).ToList();
            string total = Money(lines.Sum(l => D(l, "Amount")));
            // QuickBooks works out sales tax from the taxable lines and the tax item. This stub
            // always writes SalesTaxTotal as 0.00, so TotalAmount always equals Subtotal whatever
            // ItemSalesTaxRef names.
            return NewRet("SalesReceiptRet", true, new XElement("TxnNumber", root.Elements("SalesReceiptRet").Count() + 1), OptRef(rq, "CustomerRef", "Customer", "sales receipt"),
                new XElement("TxnDate", V(rq, "TxnDate") ?? Today), rq.Element("RefNumber"), rq.Element("IsPending"), rq.Element("CheckNumber"),
                OptRef(rq, "PaymentMethodRef", "PaymentMethod", "sales receipt"), new XElement("Subtotal", total), OptRef(rq, "ItemSalesTaxRef", "Item", "sales receipt"),
                new XElement("SalesTaxTotal", "0.00"), new XElement("TotalAmount", total), rq.Element("Memo"), rq.Element("IsToBePrinted"), rq.Element("IsToBeEmailed"),
                rq.Element("IsTaxIncluded"), rq.Element("Other"), OptRef(rq, "DepositToAccountRef", "Account", "sales receipt"), lines);
        }

        private XElement ReceivePaymentAdd(XElement rq)
        {
            XElement customer = Find(rq.Element("CustomerRef"), "Customer", "payment");
            double total = D(rq, "TotalAmount");
            var open = root.Elements("InvoiceRet").Where(i => V(i.Element("CustomerRef"), "ListID") == V(customer, "ListID") && V(i, "IsPaid") != "true");
            var applied = new List<Tuple<XElement, double>>();
            foreach (XElement a in rq.Elements("AppliedToTxnAdd"))
            {
                XElement invoice = root.Elements("InvoiceRet").FirstOrDefault(i => V(i, "TxnID") == V(a, "TxnID"));
                if (invoice == null) throw new QBError(3120, "Object \"" + V(a, "TxnID") + "\" specified in the request cannot be found.");
                if (!open.Contains(invoice)) throw new QBError(3180, "The invoice \"" + V(invoice, "RefNumber") + "\" is not open for customer \"" + V(customer, "FullName") + "\".");
                double amount = a.Element("PaymentAmount") != null ? D(a, "PaymentAmount") : D(invoice, "BalanceRemaining");
                if (amount > D(invoice, "BalanceRemaining") + 0.005) throw new QBError(3180, "The amount applied to invoice \"" + V(invoice, "RefNumber") + "\" is more than its balance.");
                applied.Add(Tuple.Create(invoice, amount));
            }
            if (applied.Count == 0 && V(rq, "IsAutoApply") == "true")
            {
                double left = total;
                foreach (XElement invoice in open.OrderBy(i => V(i, "TxnDate")).ToList())
                {
                    double amount = Math.Min(left, D(invoice, "BalanceRemaining"));
                    if (amount > 0) applied.Add(Tuple.Create(invoice, amount));
                    left -= amount;
                }
            }
            double used = applied.Sum(a => a.Item2);
            if (used > total + 0.005) throw new QBError(3180, "The amounts applied are more than the payment's total amount.");
            var appliedRets = applied.Select(a =>
            {
                XElement invoice = a.Item1;
                invoice.SetElementValue("AppliedAmount", Money(D(invoice, "AppliedAmount") - a.Item2));
                invoice.SetElementValue("BalanceRemaining", Money(D(invoice, "BalanceRemaining") - a.Item2));
                invoice.SetElementValue("IsPaid", D(invoice, "BalanceRemaining") < 0.005 ? "true" : "false");
                Touch(invoice);
                return new XElement("AppliedToTxnRet", invoice.Element("TxnID"), new XElement("TxnType", "Invoice"), invoice.Element("TxnDate"), invoice.Element("RefNumber"),
                    invoice.Element("BalanceRemaining"), new XElement("Amount", Money(a.Item2)));
            }).ToList();
            AddToBalance(customer, -total);
            AddToUndeposited(total);
            XElement ar = root.Elements("AccountRet").FirstOrDefault(a => V(a, "AccountType") == "AccountsReceivable");
            return NewRet("ReceivePaymentRet", true, new XElement("TxnNumber", root.Elements("ReceivePaymentRet").Count() + 1), RefTo("CustomerRef", customer),
                ar == null ? null : RefTo("ARAccountRef", ar), new XElement("TxnDate", V(rq, "TxnDate") ?? Today), rq.Element("RefNumber"), new XElement("TotalAmount", Money(total)),
                OptRef(rq, "PaymentMethodRef", "PaymentMethod", "payment"), rq.Element("Memo"), new XElement("UnusedPayment", Money(total - used)), new XElement("UnusedCredits", "0.00"), appliedRets);
        }

        private XElement DepositAdd(XElement rq)
        {
            XElement account = Find(rq.Element("DepositToAccountRef"), "Account", "deposit");
            var waiting = Undeposited().ToList();
            var lines = rq.Elements("DepositLineAdd").Select(l =>
            {
                if (l.Element("PaymentTxnID") == null)
                    return new XElement("DepositLineRet", new XElement("TxnLineID", NewId()), OptRef(l, "EntityRef", "Entity", "deposit"),
                        RefTo("AccountRef", Find(l.Element("AccountRef"), "Account", "deposit")), l.Element("Memo"), l.Element("CheckNumber"), new XElement("Amount", Money(D(l, "Amount"))));
                XElement payment = waiting.FirstOrDefault(p => V(p, "TxnID") == V(l, "PaymentTxnID"));
                if (payment == null) throw new QBError(3180, "The payment \"" + V(l, "PaymentTxnID") + "\" is not waiting in Undeposited Funds.");
                waiting.Remove(payment);
                return new XElement("DepositLineRet", new XElement("TxnType", payment.Name.LocalName.Replace("Ret", "")), payment.Element("TxnID"),
                    l.Element("PaymentTxnLineID") == null ? null : new XElement("TxnLineID", V(l, "PaymentTxnLineID")), new XElement("Amount", V(payment, "TotalAmount")));
            }).ToList();
            double total = lines.Sum(l => D(l, "Amount"));
            AddToBalance(account, total);
            AddToUndeposited(-lines.Where(l => l.Element("TxnType") != null).Sum(l => D(l, "Amount")));
            return NewRet("DepositRet", true, new XElement("TxnDate", V(rq, "TxnDate") ?? Today), RefTo("DepositToAccountRef", account), rq.Element("Memo"),
                new XElement("DepositTotal", Money(total)), lines);
        }

        private XElement JournalEntryAdd(XElement rq)
        {
            var lines = rq.Elements().Where(l => l.Name == "JournalDebitLine" || l.Name == "JournalCreditLine").Select(l => new XElement(l.Name, new XElement("TxnLineID", NewId()),
                RefTo("AccountRef", Find(l.Element("AccountRef"), "Account", "journal entry")), new XElement("Amount", Money(D(l, "Amount"))), l.Element("Memo"),
                OptRef(l, "EntityRef", "Entity", "journal entry"))).ToList();
            double debit = lines.Where(l => l.Name == "JournalDebitLine").Sum(l => D(l, "Amount")), credit = lines.Where(l => l.Name == "JournalCreditLine").Sum(l => D(l, "Amount"));
            if (lines.Count == 0 || Math.Abs(debit - credit) > 0.005)
                throw new QBError(3180, "The journal entry is not in balance: debits " + Money(debit) + ", credits " + Money(credit) + ".");
            return NewRet("JournalEntryRet", true, new XElement("TxnNumber", root.Elements("JournalEntryRet").Count() + 1), new XElement("TxnDate", V(rq, "TxnDate") ?? Today), lines);
        }

        // A listed TxnLineID keeps its line, "-1" adds a line, and lines not listed are deleted.
        private XElement InvoiceMod(XElement rq)
        {
            XElement invoice = Edit(root.Elements("InvoiceRet"), rq);
            if (!rq.Elements("InvoiceLineMod").Any()) return invoice;
            var lines = rq.Elements("InvoiceLineMod").Select(m =>
            {
                string id = V(m, "TxnLineID");
                XElement line = id == "-1" ? new XElement("InvoiceLineRet", new XElement("TxnLineID", NewId()))
                    : invoice.Elements("InvoiceLineRet").FirstOrDefault(l => V(l, "TxnLineID") == id);
                if (line == null) throw new QBError(3120, "Object \"" + id + "\" specified in the request cannot be found.");
                if (m.Element("ItemRef") != null) Replace(line, RefTo("ItemRef", Find(m.Element("ItemRef"), "Item", "invoice")));
                if (m.Element("Desc") != null) line.SetElementValue("Desc", V(m, "Desc"));
                if (m.Element("Quantity") != null) line.SetElementValue("Quantity", V(m, "Quantity"));
                if (m.Element("Amount") != null) line.SetElementValue("Amount", Money(D(m, "Amount")));
                else if (m.Element("Quantity") != null) line.SetElementValue("Amount", Money(D(m, "Quantity") * D(line, "Rate")));
                if (m.Element("SalesTaxCodeRef") != null) Replace(line, RefTo("SalesTaxCodeRef", Find(m.Element("SalesTaxCodeRef"), "SalesTaxCode", "invoice")));
                return line;
            }).ToList();
            double change = lines.Sum(l => D(l, "Amount")) - D(invoice, "Subtotal");
            invoice.Elements("InvoiceLineRet").Remove();
            invoice.Add(lines);
            invoice.SetElementValue("Subtotal", Money(D(invoice, "Subtotal") + change));
            invoice.SetElementValue("BalanceRemaining", Money(D(invoice, "BalanceRemaining") + change));
            invoice.SetElementValue("IsPaid", D(invoice, "BalanceRemaining") < 0.005 ? "true" : "false");
            AddToBalance(Find(invoice.Element("CustomerRef"), "Customer", "invoice"), change);
            return invoice;
        }
        #endregion

        #region helpers
        private static string Today => DateTime.Today.ToString("yyyy-MM-dd", Inv);
        private static string Now => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", Inv);
        private static string V(XElement e, string name) => (string)e?.Element(name);
        private static double D(XElement e, string name) => double.Parse(V(e, name) ?? "0", Inv);
        private static string Money(double d) => d.ToString("0.00", Inv);
        private static string Id(XElement e) => V(e, "ListID") ?? V(e, "TxnID");

        private int Next(string counter)
        {
            int n = ((int?)root.Attribute(counter) ?? 0) + 1;
            root.SetAttributeValue(counter, n);
            return n;
        }

        private string NewId() => (0x80000000L + Next("nextID")).ToString("X") + "-" + DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        private string NewEditSequence() => DateTimeOffset.UtcNow.ToUnixTimeSeconds() + "" + Next("nextEditSequence");

        private XElement NewRet(string name, bool txn, params object[] content)
        {
            var ret = new XElement(name, new XElement(txn ? "TxnID" : "ListID", NewId()), new XElement("TimeCreated", Now), new XElement("TimeModified", Now),
                new XElement("EditSequence", NewEditSequence()), content);
            root.Add(ret);
            return ret;
        }

        private void Touch(XElement ret)
        {
            ret.SetElementValue("TimeModified", Now);
            ret.SetElementValue("EditSequence", NewEditSequence());
        }

        // The transaction a mod names, when its EditSequence is the current one; the mod then changes it.
        private XElement Edit(IEnumerable<XElement> among, XElement rq)
        {
            XElement ret = among.FirstOrDefault(t => V(t, "TxnID") == V(rq, "TxnID"));
            if (ret == null) throw new QBError(3120, "Object \"" + V(rq, "TxnID") + "\" specified in the request cannot be found.");
            if (V(ret, "EditSequence") != V(rq, "EditSequence"))
                throw new QBError(3200, "The provided edit sequence \"" + V(rq, "EditSequence") + "\" is out-of-date.");
            Touch(ret);
            return ret;
        }

        private static void Unique(IEnumerable<XElement> among, string name)
        {
            if (among.Any(e => string.Equals(V(e, "FullName") ?? V(e, "Name"), name, StringComparison.OrdinalIgnoreCase)))
                throw new QBError(3100, "The name \"" + name + "\" of the list element is already in use.");
        }

        // The list entry a reference names, by ListID or else by FullName.
        private XElement Find(XElement reference, string what, string usedIn)
        {
            string id = V(reference, "ListID"), name = V(reference, "FullName");
            // QuickBooks also accepts employees and other names in an EntityRef. This stub looks
            // only among customers and vendors, so a reference to an employee or other name fails
            // with 3140. The Entity query in Select does list all four kinds.
            IEnumerable<XElement> among = what == "Item" ? Items() : what == "Entity" ? root.Elements().Where(e => e.Name == "CustomerRet" || e.Name == "VendorRet") : root.Elements(what + "Ret");
            XElement found = among.FirstOrDefault(e => !string.IsNullOrEmpty(id) ? V(e, "ListID") == id : string.Equals(V(e, "FullName") ?? V(e, "Name"), name, StringComparison.OrdinalIgnoreCase));
            if (found == null) throw new QBError(3140, "There is an invalid reference to QuickBooks " + what + " \"" + (string.IsNullOrEmpty(id) ? name : id) + "\" in the " + usedIn + ".");
            return found;
        }

        private XElement OptRef(XElement rq, string name, string what, string usedIn) => rq.Element(name) == null ? null : RefTo(name, Find(rq.Element(name), what, usedIn));

        private static XElement RefTo(string name, XElement target) => new XElement(name, target.Element("ListID"), new XElement("FullName", V(target, "FullName") ?? V(target, "Name")));

        private static void Replace(XElement ret, XElement child)
        {
            ret.Elements(child.Name).Remove();
            ret.Add(child);
        }

        // A customer's Balance, and the TotalBalance of it and its parents; an account's Balance.
        private void AddToBalance(XElement entity, double amount)
        {
            entity.SetElementValue("Balance", Money(D(entity, "Balance") + amount));
            for (XElement e = entity; e != null; e = e.Element("ParentRef") == null ? null : Find(e.Element("ParentRef"), "Customer", "customer"))
                e.SetElementValue("TotalBalance", Money(D(e, "TotalBalance") + amount));
        }
        #endregion
    }
}
