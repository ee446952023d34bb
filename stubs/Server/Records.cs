// Stand-in: the record-keeping web service (/wsqbservices/wsSlimCDQB.asmx/<Op>): document records
// and their sessions, customer pay sources, company records, billing, G/L and advanced options,
// deposits, settled batches, journal-entry subtotals and the log. Form fields in, XML out.
using System;
using System.Collections.Generic;
using System.Linq;
using static StandIn.U;

namespace StandIn
{
    public partial class Service
    {
        static readonly string[] RecFields = { "id", "siteid", "domain", "RealmId", "DateCreated", "DocumentType", "DocumentRecordStatus",
            "QBDocumentId", "QBCustomerId", "QBCustomerName", "QBInvoiceNumber", "Description", "LastUpdated" };
        static readonly string[] SesFields = { "id", "documentrecordid", "DateCreated", "PaymentActive", "QBPaymentId", "QBPaymentLineId",
            "SessionActive", "SessionId", "SessionFormName", "SessionIdStatus", "Completed", "DateCompleted", "PaymentStatus", "PaymentAppliedTo",
            "gateid", "PaymentType", "cardtype", "cardname", "amount", "amountpaid", "salestax", "tip", "surcharge", "conveniencefee",
            "qbo_PostbackDate", "PostbackStatus", "qbo_PostbackError", "DepositRunId", "DepositStatus", "DepositRecordType", "QBDepositId",
            "DepositDate", "PaySourceGateId", "SalesReceiptId", "SalesReceiptAmount", "AutoApply", "AmountEditable", "InvoicesSelectable",
            "AutoPaySource", "AmountProvided", "SentType", "SentPhone", "SentEmail" };
        static readonly string[] BoolFields = { "PaymentActive", "SessionActive", "Completed", "AutoApply", "AmountEditable", "InvoicesSelectable", "AutoPaySource", "AmountProvided" };
        static readonly string[] MoneyFields = { "amount", "amountpaid", "salestax", "tip", "surcharge", "conveniencefee", "SalesReceiptAmount" };
        static readonly string[] PaySourceFields = { "Id", "QBCustomerId", "Priority", "Type", "Last4", "Expmonth", "Expyear", "Gateid", "Sitename", "Processortoken" };
        static readonly string[] CompanyFields = { "id", "domain", "clientid", "siteid", "RealmId", "CompanyName", "CompanyFileName", "RefreshToken", "RefreshExpires" };

        public string Records(string op, Form f)
        {
            string payload;
            try
            {
                Row user = User(f["UserName"], f["Password"]);
                if (user == null) throw new Fail("2", "Invalid username or password");
                payload = RecordOp(op, f, user);
            }
            catch (Fail e) { return Reply(op, "Error", "2", e.Message, ""); }
            return Reply(op, "Success", "0", "OK", payload);
        }

        static string Reply(string op, string response, string code, string description, string payload)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><" + op + "Reply>" + X("response", response) + X("responsecode", code)
                + X("description", description) + X("responseurl", "") + payload + "</" + op + "Reply>";
        }

        string RecordOp(string op, Form f, Row user)
        {
            string realm = f["RealmId"], siteid = Int(f["SiteId"]).ToString();
            Row rec, ses;
            switch (op)
            {
                case "CreateDocumentRecordVer4":
                    if (Record(f) != null) throw new Fail("2", "The document record already exists");
                    rec = new Row();
                    rec["id"] = db.Next("docrecords", "id", 1).ToString();
                    rec["siteid"] = siteid; rec["domain"] = f.Get("Domain", "QBO"); rec["RealmId"] = realm;
                    rec["DateCreated"] = rec["LastUpdated"] = Now();
                    rec["DocumentType"] = f["DocumentType"]; rec["DocumentRecordStatus"] = "None"; rec["QBDocumentId"] = f["DocumentId"];
                    rec["QBCustomerId"] = f["CustomerId"]; rec["QBCustomerName"] = f["CustomerName"];
                    rec["QBInvoiceNumber"] = f["InvoiceNumber"]; rec["Description"] = f["Description"];
                    db.T("docrecords").Add(rec);
                    NewSession(rec, f, "true", "true", "true");
                    return "";
                case "CreateDocumentSessionVer3":
                    rec = Record(f) ?? throw new Fail("2", "Document record not found");
                    rec["siteid"] = siteid;
                    NewSession(rec, f, "true", "false", "false");
                    return "";
                case "GetDocumentRecord":
                    rec = Record(f);
                    return rec == null ? "" : RecordXml(rec);
                case "UpdateDocumentRecord":
                    rec = Record(f) ?? throw new Fail("2", "Document record not found");
                    ses = Sessions(rec).FirstOrDefault(s => Bool(s["SessionActive"]));
                    foreach (var kv in Fields(f["Fields"]))
                        if (IsField(RecFields, kv.Key) || ses == null) Set(rec, RecFields, kv.Key, kv.Value);
                        else Set(ses, SesFields, kv.Key, kv.Value);
                    rec["LastUpdated"] = Now();
                    return "";
                case "UpdateDocumentSession":
                case "UpdateDocumentSessionLinkedDocuments":
                case "UpdateSessionTransaction":
                    ses = db.T("docsessions").FirstOrDefault(s => s["SessionId"] == f["SessionId"] && f["SessionId"] != ""
                        && (realm == "" || RecordOf(s)["RealmId"] == realm)) ?? throw new Fail("2", "Document session not found");
                    rec = RecordOf(ses);
                    if (op == "UpdateDocumentSessionLinkedDocuments") ses["LinkedDocuments"] = f["LinkedDocuments"];
                    else if (op == "UpdateSessionTransaction")
                    {
                        Row t = Trx(f["GateId"]) ?? throw new Fail("2", "Transaction not found");
                        ses["ProcessorToken"] = f["ProcessorToken"];
                        Paid(ses, t);
                    }
                    else
                        foreach (var kv in Fields(f["Fields"]))
                            if (IsField(SesFields, kv.Key) || !IsField(RecFields, kv.Key)) Set(ses, SesFields, kv.Key, kv.Value);
                            else Set(rec, RecFields, kv.Key, kv.Value);
                    rec["LastUpdated"] = Now();
                    return "";
                case "GetDocumentRecordMissingPaymentList":
                    return RecordList(Matching(f).Where(r => Sessions(r).Any(s => s["SessionIdStatus"] == "Paid" && s["QBPaymentId"] == "" && s["SalesReceiptId"] == "")));
                case "GetDocumentRecordList":
                    var ids = All(f["DocumentIds"], "DocumentId").Select(Unesc).ToList();
                    return RecordList(Matching(f).Where(r => ids.Contains(r["QBDocumentId"])));
                case "SearchDocumentRecords2":
                    return Search(f);
                case "GetCustomerPaymentIdVer2":
                    Row pid = db.T("paymentids").FirstOrDefault(p => p["RealmId"] == realm && p["QBCustomerId"] == f["QBCustomerId"] && p["ReferenceNumber"] == f["ReferenceNumber"]);
                    if (pid == null)
                        db.T("paymentids").Add(pid = new Row { ["id"] = db.Next("paymentids", "id", 1).ToString(), ["RealmId"] = realm, ["QBCustomerId"] = f["QBCustomerId"], ["ReferenceNumber"] = f["ReferenceNumber"] });
                    return X("CustomerPaymentId", pid["id"]);
                case "GetSiteNameList":
                    var sids = All(f["SiteIds"], "SiteId").Select(s => Int(s).ToString()).ToList();
                    return Wrap("SiteNames", string.Concat(db.T("sites").Where(s => s["clientid"] == user["clientid"] && (sids.Count == 0 || sids.Contains(s["siteid"])))
                        .Select(s => Wrap("SiteName", X("clientid", s["clientid"]) + X("siteid", s["siteid"]) + X("sname", s["sitename"])))));
                case "CreateCustomerPaySource":
                    Row card = Trx(f["GateId"]) ?? throw new Fail("2", "Unknown GateId");
                    if (PaySources(f).Any(p => p["Gateid"] == card["gateid"])) throw new Fail("2", "The pay source already exists");
                    db.T("paysources").Add(new Row
                    {
                        ["Id"] = db.Next("paysources", "Id", 1).ToString(), ["RealmId"] = realm, ["QBCustomerId"] = f["QBCustomerId"],
                        ["Priority"] = (PaySources(f).Select(p => Int(p["Priority"])).DefaultIfEmpty(0).Max() + 1).ToString(),
                        ["Type"] = Bool(card["checks"]) ? "Check" : card["cardname"], ["Last4"] = f.Get("Last4", card["last4"]),
                        // No expiry given ("" or "00") takes that of the transaction named.
                        ["Expmonth"] = Int(f["ExpMonth"]) > 0 ? f["ExpMonth"] : card["expmonth"], ["Expyear"] = Int(f["ExpYear"]) > 0 ? f["ExpYear"] : card["expyear"], ["Gateid"] = card["gateid"],
                        ["Sitename"] = db.T("sites").FirstOrDefault(s => s["siteid"] == card["siteid"])?["sitename"] ?? "",
                        ["Processortoken"] = f.Get("ProcessorToken", card["processor_token"])
                    });
                    return "";
                case "DeleteCustomerPaySource":
                case "UpdateCustomerPaySource":
                    Row ps = PaySources(f).FirstOrDefault(p => p["Id"] == f["PaySourceId"]) ?? throw new Fail("2", "Pay source not found");
                    if (op == "DeleteCustomerPaySource") db.T("paysources").Remove(ps);
                    else
                    {
                        // The customer's pay sources stay one order 1..n: this one moves to its new place.
                        var order = PaySources(f).Where(p => p != ps).ToList();
                        order.Insert(Math.Max(0, Math.Min(Int(f.Get("Priority", ps["Priority"])) - 1, order.Count)), ps);
                        for (int i = 0; i < order.Count; i++) order[i]["Priority"] = (i + 1).ToString();
                        ps["Expmonth"] = f.Get("ExpMonth", ps["Expmonth"]);
                        ps["Expyear"] = f.Get("ExpYear", ps["Expyear"]);
                    }
                    return "";
                case "GetCustomerPaySourceList":
                case "GetCustomerPaySource":
                    return PaySourceList(PaySources(f).Where(p => op == "GetCustomerPaySourceList" || p["Gateid"] == f["GateId"]));
                case "GetCompanyCustomerPaySourceList":
                    return Wrap("CompanyCustomerPaySourceRecords", string.Concat(db.T("paysources").Where(p => p["RealmId"] == realm).GroupBy(p => p["QBCustomerId"])
                        .Select(g => Wrap("CompanyCustomerPaySourceData", X("QBCustomerId", g.Key) + PaySourceList(g)))));
                case "GetCompanyRecord":
                case "GetCompanyRecordByRealmId":
                    rec = Companies(f, user).FirstOrDefault(c => c["RealmId"] == realm && (op == "GetCompanyRecordByRealmId" || c["siteid"] == siteid))
                        ?? throw new Fail("2", "Company record not found");
                    return Wrap("CompanyRecord", Xs(rec, CompanyFields));
                case "GetCompanyRecordList":
                    return Wrap("CompanyRecords", string.Concat(Companies(f, user).Where(c => siteid == "0" || c["siteid"] == siteid)
                        .Select(c => Wrap("CompanyRecordData", Xs(c, CompanyFields)))));
                case "PutCompanyRecord":
                case "UpdateRefreshToken":
                    rec = Companies(f, user).FirstOrDefault(c => c["RealmId"] == realm && c["siteid"] == siteid);
                    if (rec == null && op == "UpdateRefreshToken") throw new Fail("2", "Company record not found");
                    if (rec == null)
                        db.T("companies").Add(rec = new Row { ["id"] = db.Next("companies", "id", 1).ToString(), ["clientid"] = ClientOf(f, user), ["siteid"] = siteid, ["RealmId"] = realm });
                    if (op == "PutCompanyRecord")
                    {
                        rec["domain"] = f.Get("Domain", "QBO");
                        rec["CompanyName"] = f["CompanyName"];
                        rec["CompanyFileName"] = f["CompanyFileName"];
                    }
                    rec["RefreshToken"] = f["RefreshToken"];
                    rec["RefreshExpires"] = f["RefreshExpires"];
                    return "";
                case "GetClientBilling":
                case "UpdateClientBilling":
                    Row bill = db.T("billing").FirstOrDefault(b => b["clientid"] == ClientOf(f, user));
                    if (bill == null)
                        db.T("billing").Add(bill = new Row { ["clientid"] = ClientOf(f, user), ["fee_id"] = "0", ["billingtype"] = "0", ["quickbooks_active"] = "False", ["resale_qbfee"] = "0.00" });
                    if (op == "UpdateClientBilling")
                    {
                        bill["quickbooks_active"] = "True";
                        bill["quickbooks_startdate"] = Now();
                        bill["approvedby"] = f["ApprovedBy"];
                        return "";
                    }
                    return Xs(bill, new[] { "fee_id", "billingtype", "quickbooks_active", "quickbooks_startdate", "resale_qbfee" });
                case "GetGLAccountOptions":
                case "GetAdvancedOptions":
                    return Options(op.Substring(3), f)?["settings"] ?? "<settings></settings>";
                case "PutGLAccountOptions":
                case "PutAdvancedOptions":
                    Row opt = Options(op.Substring(3), f);
                    if (opt == null)
                        db.T("options").Add(opt = new Row { ["kind"] = op.Substring(3), ["siteid"] = siteid, ["RealmId"] = realm, ["ClerkName"] = f["ClerkName"] });
                    opt["settings"] = f["settings"].StartsWith("<settings>") ? f["settings"] : Wrap("settings", f["settings"]);
                    return "";
                case "GetDeposits":
                    var batches = Batches(f).ToList();
                    return Wrap("batchids", string.Concat(batches.Where(b => Bool(b["deposited"])).Select(b => X("int", b["batchid"]))))
                        + Wrap("deposits", string.Concat(batches.Select(b => DepositXml(b["siteid"], realm, b["date"], "Batch " + b["batchnumber"], new[] { b["batchid"] },
                            db.T("transactions").Where(t => t["batchid"] == b["batchid"]).ToList()))));
                case "GetTransactionDeposits":
                    bool checks = f["PaymentType"].IndexOf("check", StringComparison.OrdinalIgnoreCase) >= 0;
                    var trx = Batches(f).SelectMany(b => db.T("transactions").Where(t => t["batchid"] == b["batchid"]))
                        .Where(t => f["PaymentType"] == "" || Bool(t["checks"]) == checks).ToList();
                    return Wrap("gateids", string.Concat(trx.Where(t => Bool(t["deposited"])).Select(t => X("int", t["gateid"]))))
                        + Wrap("deposits", string.Concat(trx.GroupBy(t => t["batchid"]).Select(g => DepositXml(siteid, realm, Batch(g.Key)["date"],
                            "Transactions of " + Batch(g.Key)["date"], new[] { g.Key }, g.ToList()))));
                case "PutDepositedBatchId":
                case "DeleteDepositedBatchId":
                    (Batch(f["BatchId"]) ?? throw new Fail("2", "Batch not found"))["deposited"] = op.StartsWith("Put") ? "True" : "False";
                    return "";
                case "PutDepositedTransaction":
                case "DeleteDepositedTransaction":
                case "PutDepositedTransactionList":
                case "UpdateDepositedGateIdList":
                    var gids = op.EndsWith("Transaction") ? new List<string> { f["GateId"] } : All(f["GateIds"], "int");
                    foreach (string g in gids)
                    {
                        Row t = Trx(g) ?? throw new Fail("2", "Transaction " + g + " not found");
                        t["deposited"] = op.StartsWith("Delete") ? "False" : "True";
                        if (op != "UpdateDepositedGateIdList") continue;
                        foreach (Row s in db.T("docsessions").Where(s => s["gateid"] == t["gateid"]))
                        {
                            s["DepositStatus"] = "Deposited"; s["DepositRecordType"] = f["DepositRecordType"];
                            s["QBDepositId"] = f["DepositId"]; s["DepositDate"] = f["DepositDate"];
                        }
                    }
                    return "";
                case "GetSettledBatchStatus":
                    return string.Concat(Batches(f).Select(b =>
                    {
                        var bt = db.T("transactions").Where(t => t["batchid"] == b["batchid"]).ToList();
                        return Wrap("BatchStatusItem", X("id", b["batchid"]) + X("batchdate", b["date"]) + X("merchantid", Site(b["siteid"])["merchantid"])
                            + X("batchnumber", b["batchnumber"]) + X("recordcount", bt.Count.ToString()) + X("amount", Money(bt.Sum(Total)))
                            + X("status", Bool(b["deposited"]) ? "Deposited" : "Settled"));
                    }));
                case "GetJournalEntrySubtotals":
                case "GetJournalEntryCheckSubtotals":
                    return JournalEntries(f, op.Contains("Check"));
                case "AddLogRecord":
                    var log = db.T("log");
                    log.Add(new Row
                    {
                        ["date"] = Now(), ["username"] = user["username"], ["clientid"] = f["ClientId"], ["siteid"] = siteid, ["RealmId"] = realm,
                        ["message"] = f["message"], ["Object"] = f["Object"], ["ErrorLevel"] = f["ErrorLevel"], ["ErrorMessage"] = f["ErrorMessage"], ["SessionId"] = f["SessionId"]
                    });
                    if (log.Count > 1000) log.RemoveAt(0);
                    return "";
            }
            throw new Fail("2", "Unknown operation " + op);
        }

        // --- document records and sessions

        Row Record(Form f)
        {
            return db.T("docrecords").FirstOrDefault(r => r["RealmId"] == f["RealmId"] && r["DocumentType"] == f["DocumentType"] && r["QBDocumentId"] == f["DocumentId"]);
        }

        IEnumerable<Row> Matching(Form f)
        {
            string type = f.Get("DocumentType", "All"), site = Int(f["SiteId"]).ToString();
            return db.T("docrecords").Where(r => r["RealmId"] == f["RealmId"] && (type == "All" || type == "Unknown" || r["DocumentType"] == type)
                && (site == "0" || r["siteid"] == site));
        }

        IEnumerable<Row> Sessions(Row rec) { return db.T("docsessions").Where(s => s["documentrecordid"] == rec["id"]); }
        Row RecordOf(Row ses) { return db.T("docrecords").FirstOrDefault(r => r["id"] == ses["documentrecordid"]) ?? new Row(); }

        void NewSession(Row rec, Form f, string autoApply, string amountEditable, string invoicesSelectable)
        {
            foreach (Row old in Sessions(rec)) old["SessionActive"] = "False";
            var s = new Row();
            foreach (string n in SesFields) s[n] = "";
            s["id"] = db.Next("docsessions", "id", 1).ToString();
            s["documentrecordid"] = rec["id"];
            s["DateCreated"] = Now();
            s["SessionId"] = f["SessionId"];
            s["SessionFormName"] = f["SessionFormName"];
            s["SessionIdStatus"] = f["SessionId"] == "" ? "None" : "Created";
            s["PaymentStatus"] = "Unpaid"; s["PaymentAppliedTo"] = s["PaymentType"] = "Unknown";
            s["PostbackStatus"] = s["DepositStatus"] = s["DepositRecordType"] = "None";
            s["cardtype"] = "U"; s["cardname"] = "Unknown"; s["SentType"] = "NotSent";
            s["gateid"] = s["DepositRunId"] = "0";
            s["PaySourceGateId"] = Int(f["PaySourceGateId"]).ToString();
            s["PaymentActive"] = s["Completed"] = "False";
            s["SessionActive"] = "True";
            if (f["SessionId"] != "") rec["DocumentRecordStatus"] = "Active";
            Set(s, SesFields, "AutoApply", f.Get("AutoApply", autoApply));
            Set(s, SesFields, "AmountEditable", f.Get("AmountEditable", amountEditable));
            Set(s, SesFields, "InvoicesSelectable", f.Get("InvoicesSelectable", invoicesSelectable));
            Set(s, SesFields, "AutoPaySource", f.Get("AutoPaySource", "false"));
            Set(s, SesFields, "AmountProvided", "false");
            foreach (string m in MoneyFields) Set(s, SesFields, m, m == "amount" ? f["Amount"] : "0");
            db.T("docsessions").Add(s);
        }

        static bool IsField(string[] names, string key) { return names.Any(n => n.Equals(key.Trim(), StringComparison.OrdinalIgnoreCase)); }

        // Stores a field under its column name (keys arrive in any case, some with trailing spaces).
        static void Set(Row r, string[] names, string key, string value)
        {
            key = key.Trim();
            if (key.Equals("qbo_PostbackStatus", StringComparison.OrdinalIgnoreCase)) key = "PostbackStatus";
            key = names.FirstOrDefault(n => n.Equals(key, StringComparison.OrdinalIgnoreCase)) ?? key;
            if (BoolFields.Contains(key)) value = Bool(value) ? "True" : "False";
            else if (MoneyFields.Contains(key)) value = Money(Dec(value));
            r[key] = value;
        }

        string RecordXml(Row rec)
        {
            return Wrap("DocumentRecord", Xs(rec, RecFields) + Wrap("DocumentSessions",
                string.Concat(Sessions(rec).Select(s => Wrap("DocumentSession", Xs(s, SesFields) + s["LinkedDocuments"])))));
        }

        string RecordList(IEnumerable<Row> recs) { return Wrap("DocumentRecords", string.Concat(recs.Select(RecordXml))); }

        string Search(Form f)
        {
            var fields = Fields(f["Fields"]);
            Func<string, string> one = k => fields.Where(kv => kv.Key.Equals(k, StringComparison.OrdinalIgnoreCase)).Select(kv => kv.Value).FirstOrDefault() ?? "";
            var statuses = fields.Where(kv => kv.Key.Equals("DocumentRecordStatus", StringComparison.OrdinalIgnoreCase)).Select(kv => kv.Value).ToList();
            DateTime start = Date(one("StartDate"), DateTime.MinValue), end = Date(one("EndDate"), DateTime.MaxValue);
            var found = Matching(f).Where(r => (statuses.Count == 0 || statuses.Contains(r["DocumentRecordStatus"]))
                && Date(r["DateCreated"], DateTime.MinValue) >= start && Date(r["DateCreated"], DateTime.MinValue) < end
                && (one("QBInvoiceNumber") == "" || r["QBInvoiceNumber"] == one("QBInvoiceNumber"))
                && (one("QBCustomerId") == "" || r["QBCustomerId"] == one("QBCustomerId"))
                && (one("QBCustomerName") == "" || r["QBCustomerName"].IndexOf(one("QBCustomerName"), StringComparison.OrdinalIgnoreCase) >= 0)
                && (one("DocumentId") == "" || r["QBDocumentId"] == one("DocumentId"))).ToList();
            if (Bool(f["ReverseOrder"])) found.Reverse();
            int max = Int(one("MaxRecords"));
            var page = found.Skip(Int(one("offset"))).Take(max > 0 ? max : int.MaxValue);
            return X("Count", found.Count.ToString()) + (Bool(f["CountOnly"]) ? "" : RecordList(page));
        }

        // A gateway payment recorded on a document session; a decline ends the session unpaid.
        void Paid(Row ses, Row t)
        {
            bool ok = t["approved"] == "Y";
            ses["SessionIdStatus"] = ok ? "Paid" : "Declined";
            ses["Completed"] = "True"; ses["DateCompleted"] = Now();
            if (!ok) return;
            ses["gateid"] = t["gateid"]; ses["cardname"] = t["cardname"]; ses["cardtype"] = t["cardtype"];
            ses["amountpaid"] = t["amount"]; ses["surcharge"] = t["surcharge"]; ses["conveniencefee"] = t["conveniencefee"];
            ses["PaymentStatus"] = "PaidBySession";
            ses["PaymentType"] = Bool(t["checks"]) ? "Check" : "CreditCard";
        }

        // --- pay sources, companies, options

        IEnumerable<Row> PaySources(Form f)
        {
            return db.T("paysources").Where(p => p["RealmId"] == f["RealmId"] && p["QBCustomerId"] == f["QBCustomerId"]).OrderBy(p => Int(p["Priority"]));
        }

        static string PaySourceList(IEnumerable<Row> list)
        {
            return Wrap("PaySourceRecords", string.Concat(list.Select(p => Wrap("CustomerPaySourceData", Xs(p, PaySourceFields)))));
        }

        static string ClientOf(Form f, Row user) { return Int(f["ClientId"]) > 0 ? Int(f["ClientId"]).ToString() : user["clientid"]; }
        IEnumerable<Row> Companies(Form f, Row user) { return db.T("companies").Where(c => c["clientid"] == ClientOf(f, user)); }

        Row Options(string kind, Form f)
        {
            return db.T("options").FirstOrDefault(o => o["kind"] == kind && o["siteid"] == Int(f["SiteId"]).ToString() && o["RealmId"] == f["RealmId"] && o["ClerkName"] == f["ClerkName"]);
        }

        // --- batches, deposits and journal entries

        Row Batch(string id) { return db.T("batches").FirstOrDefault(b => b["batchid"] == Int(id).ToString()); }

        IEnumerable<Row> Batches(Form f)
        {
            DateTime start = Date(f["StartDate"], DateTime.MinValue).Date, end = Date(f["EndDate"], DateTime.MaxValue).Date;
            return db.T("batches").Where(b => b["siteid"] == Int(f["SiteId"]).ToString() && Date(b["date"], start) >= start && Date(b["date"], end) <= end);
        }

        static decimal Total(Row t) { return Dec(t["amount"]) + Dec(t["surcharge"]) + Dec(t["conveniencefee"]); }

        // An account reference (fullname, id, type) from the site's G/L options (those of the company
        // when one is named), else a named default.
        string Account(string siteid, string name, string dflt, string realm = null)
        {
            string settings = db.T("options").FirstOrDefault(o => o["kind"] == "GLAccountOptions" && o["siteid"] == siteid && (realm == null || o["RealmId"] == realm))?["settings"] ?? "";
            string acct = Inner(Inner(settings, "Accounts"), name);
            return acct != "" ? acct : X("fullname", dflt) + X("id", "0") + X("type", "");
        }

        string DepositXml(string siteid, string realm, string date, string description, IEnumerable<string> batchids, List<Row> trx)
        {
            string entities = "", refs = "";
            foreach (Row t in trx)
            {
                Row s = db.T("docsessions").FirstOrDefault(x => x["gateid"] == t["gateid"]) ?? new Row();
                Row r = RecordOf(s);
                bool receipt = s["SalesReceiptId"] != "";
                // A payment or sales receipt recorded in QuickBooks waits in Undeposited Funds: its row
                // links it (SalesArea); a sale recorded nowhere is a line of sales income.
                string payment = s["QBPaymentId"] != "" ? s["QBPaymentId"] : s["SalesReceiptId"];
                decimal linked = payment == "" ? 0m : Dec(t["amount"]);
                entities += Wrap("DepositEntityRecord", X("rowtype", payment != "" ? "SalesArea" : receipt ? "SalesReceipt" : "Invoice") + X("Amount", Money(Total(t))) + X("Count", "1")
                    + X("Description", (t["cardname"] + " " + t["last4"] + " " + t["clienttransref"]).Trim()) + X("SalesReceiptAmount", s["SalesReceiptAmount"])
                    + Wrap("LineItem", Wrap("Account", Account(siteid, "SalesRevenue", "Sales", realm)) + X("AccountingAmount", Money(Total(t))) + X("DebitCreditIndicator", "Credit"))
                    + Wrap("LinkedTx", X("type", receipt ? "SalesReceipt" : "ReceivePayment") + X("id", payment) + X("lineid", s["QBPaymentLineId"])
                        + X("salesreceiptid", payment == s["SalesReceiptId"] ? "" : s["SalesReceiptId"]))
                    + X("GateId", t["gateid"]));
                // The surcharge and fee of a linked sale, which its payment does not hold.
                if (linked > 0 && Total(t) > linked)
                    entities += Wrap("DepositEntityRecord", X("rowtype", "LineItem") + X("Amount", Money(Total(t) - linked)) + X("Description", "Surcharge " + t["gateid"])
                        + Wrap("LineItem", Wrap("Account", Account(siteid, "Surcharge", "Surcharge", realm))) + X("GateId", t["gateid"]));
                if (r.Count > 0)
                    refs += Wrap("DocumentReference", X("Description", r["Description"]) + X("Domain", r["domain"]) + X("RealmId", r["RealmId"])
                        + X("DocumentId", r["QBDocumentId"]) + X("DocumentType", r["DocumentType"]) + X("InvoiceNumber", r["QBInvoiceNumber"])
                        + X("CustomerName", r["QBCustomerName"]) + X("PaymentId", s["QBPaymentId"]) + X("PaymentLineId", s["QBPaymentLineId"])
                        + X("DocumentRecordStatus", r["DocumentRecordStatus"]) + X("GateId", t["gateid"]) + X("PaymentAppliedTo", s["PaymentAppliedTo"])
                        + X("DepositStatus", s["DepositStatus"]) + X("SalesReceiptId", s["SalesReceiptId"]) + X("SalesReceiptAmount", s["SalesReceiptAmount"]));
            }
            string total = Money(trx.Sum(Total));
            return Wrap("DepositRecord", Wrap("DepositToAccountRef", Account(siteid, "UndepositedFunds", "Undeposited Funds", realm))
                + X("Date", date) + X("Amount", total) + X("Description", description)
                + Wrap("batchids", string.Concat(batchids.Select(b => X("int", b))))
                + Wrap("SalesArea", entities) + Wrap("RefundsArea", "")
                + Wrap("TotalsArea", "")
                + Wrap("DocumentReferences", refs) + X("ErrorCount", "0"));
        }

        string JournalEntries(Form f, bool checks)
        {
            string siteid = Int(f["SiteId"]).ToString(), items = "";
            foreach (Row b in Batches(f))
            {
                var trx = db.T("transactions").Where(t => t["batchid"] == b["batchid"] && Bool(t["checks"]) == checks).ToList();
                var parts = new[] { Tuple.Create("SalesRevenue", "Sales", trx.Sum(t => Dec(t["amount"]))),
                    Tuple.Create("Surcharge", "Surcharge", trx.Sum(t => Dec(t["surcharge"]))), Tuple.Create("ConvenienceFee", "Convenience Fee", trx.Sum(t => Dec(t["conveniencefee"]))) };
                foreach (var p in parts.Where(p => p.Item3 != 0))
                    items += Wrap("JournalEntrySubtotalItem", X("BatchID", b["batchid"]) + Wrap("DebitAccount", Account(siteid, "UndepositedFunds", "Undeposited Funds"))
                        + Wrap("CreditAccount", Account(siteid, p.Item1, p.Item2)) + X("Description", "Batch " + b["batchnumber"] + " " + p.Item2)
                        + X("Amount", Money(p.Item3)) + X("Date", b["date"]) + X("Reference", "Batch " + b["batchnumber"]));
            }
            return items;
        }
    }
}
