// Stand-in: the payment gateway (/soft/gateway/<Op> on the Trans and Stats hosts) and its hosted
// payment page (/soft/showsession.asp): user and site lookup, card and check transactions, fees,
// hosted sessions, and e-mail/SMS sends written to an outbox file. Wire format: stubs/SlimCD/WIRE.md.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using static StandIn.U;

namespace StandIn
{
    public partial class Service
    {
        public static readonly string[] SiteFields = { "clientid", "siteid", "priceid", "merchantid", "businesstype", "creditroute", "checkroute",
            "giftroute", "cardtypes", "checkmask", "clientname", "sitename", "dba", "address", "address2", "city", "state", "zip", "country",
            "phone", "email", "surcharge_active", "surcharge_percentage", "amex_percentage", "force_surcharge", "skip_surcharge_binlookup",
            "sitetype", "level3indicator", "conveniencefee_enabled", "conveniencefee_settings", "conveniencefee_receiptlabel" };
        static readonly string[] CardKeys = { "cardnumber", "expmonth", "expyear", "checks", "routeno", "accountno", "accttype", "checkno", "processor_token" };
        static readonly string[] NameKeys = { "firstname", "lastname", "company", "address", "city", "state", "zip", "country", "phone", "email", "clienttransref" };

        readonly Store db;
        readonly string outbox;
        readonly Random rnd = new Random();

        public Service(Store db, string outbox) { this.db = db; this.outbox = outbox; }

        Row User(string name, string password)
        {
            return db.T("users").FirstOrDefault(u => u["username"].Equals(name, StringComparison.OrdinalIgnoreCase) && u["password"] == password && password != "");
        }

        Row Site(string siteid) { return db.T("sites").FirstOrDefault(s => s["siteid"] == Int(siteid).ToString()) ?? new Row(); }

        Row SiteOf(Row user, string siteid)
        {
            string id = Int(siteid) > 0 ? Int(siteid).ToString() : user["siteid"];
            return db.T("sites").FirstOrDefault(s => s["siteid"] == id && s["clientid"] == user["clientid"]) ?? throw new Fail("2", "Unknown site " + id);
        }

        Row Trx(string gateid) { return db.T("transactions").FirstOrDefault(t => t["gateid"] == Int(gateid).ToString() && Int(gateid) > 0); }

        static string GReply(string response, string code, string description, string datablock)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><reply>" + X("response", response) + X("responsecode", code)
                + X("description", description) + Wrap("datablock", datablock) + "</reply>";
        }

        public string Gateway(string op, Form f, string baseUrl)
        {
            try
            {
                Row user = User(f["username"], f["password"]) ?? throw new Fail("1", "Invalid username or password");
                return GReply("Success", "0", "OK", GatewayOp(op, f, user, baseUrl));
            }
            catch (Fail e) { return GReply(e.Code == "1" ? "FAIL" : "Error", e.Code, e.Message, op == "ProcessTransaction" ? X("approved", "N") : ""); }
        }

        string GatewayOp(string op, Form f, Row user, string baseUrl)
        {
            Row hs = op.EndsWith("Session") && op != "CreateSession" || op == "GetSessionFields"
                ? db.T("hosted").FirstOrDefault(h => h["sessionid"] == f["sessionid"] && h["clientid"] == user["clientid"]) ?? throw new Fail("1", "Session not found")
                : null;
            switch (op)
            {
                case "GetUserSettings":
                    return Xs(user, new[] { "username", "firstname", "lastname", "cc_email", "clientid", "siteid" });
                case "GetUserClientSites":
                    return string.Concat(db.T("sites").Where(s => s["clientid"] == user["clientid"]).Select(s => Wrap("site", Xs(s, SiteFields))));
                case "ProcessTransaction":
                    Row t = Transaction(user, f);
                    return Xs(t, new[] { "approved", "authcode", "gateid", "last4", "expmonth", "expyear", "processor_token", "amount", "cardtype", "cardname" });
                case "GetConvenienceFee":
                    Row site = SiteOf(user, f["siteid"]);
                    int tender = f["paymenttype"].Equals("electroniccheck", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                    bool charged = Bool(site["conveniencefee_enabled"]) && site["conveniencefee_settings"].Length > tender && site["conveniencefee_settings"][tender] == 'Y';
                    return X("conveniencefee", Money(charged ? Math.Round(Dec(f["amount"]) * Dec(site["conveniencefee_percentage"]) / 100m, 2) : 0m));
                case "GetSurcharge":
                    site = SiteOf(user, f["siteid"]);
                    Row card = Trx(f["gateid"]) ?? new Row();
                    string pct = card["cardname"] == "American Express" && site["amex_percentage"] != "" ? site["amex_percentage"] : site["surcharge_percentage"];
                    bool applies = Bool(site["surcharge_active"]) && !Bool(card["checks"]);
                    return X("surcharge", Money(applies ? Math.Round(Dec(f["amount"]) * Dec(pct) / 100m, 2) : 0m));
                case "CreateSession":
                    site = SiteOf(user, f["siteid"]);
                    string fields = string.Concat(f.Values.AllKeys.Where(k => k != null && k.StartsWith("userfields.", StringComparison.OrdinalIgnoreCase))
                        .Select(k => Wrap("field", X("name", k.Substring(11)) + X("value", f[k]))));
                    hs = new Row
                    {
                        ["sessionid"] = Guid.NewGuid().ToString("N"), ["username"] = user["username"], ["clientid"] = user["clientid"], ["siteid"] = site["siteid"],
                        ["amount"] = Money(Dec(f["amount"])), ["formname"] = f["formname"], ["transtype"] = f.Get("transtype", "SALE"),
                        ["sessionstatus"] = "Pending", ["gateid"] = "0", ["created"] = Now(), ["fields"] = Wrap("fields", fields)
                    };
                    db.T("hosted").Add(hs);
                    return X("sessionid", hs["sessionid"]);
                case "CheckSession":
                    return Xs(hs, new[] { "sessionstatus", "gateid", "last4", "expmonth", "expyear", "cardname", "processor_token", "amount" });
                case "CancelSession":
                    if (hs["sessionstatus"] == "Paid") throw new Fail("1", "The session has been paid");
                    hs["sessionstatus"] = "Cancelled";
                    return "";
                case "GetSessionFields":
                    return hs["fields"];
                case "SendSession":
                    string link = baseUrl + "/soft/showsession.asp?sessionid=" + hs["sessionid"], result = "";
                    if (Bool(f["send_email"])) result += Wrap("email_result", Send("EMAIL", f["email"], (f["email_from"] == "" ? "" : "from " + f["email_from"]) + (Bool(f["send_html"]) ? " (html)" : ""), f["message"], link));
                    if (Bool(f["send_sms"])) result += Wrap("sms_result", Send("SMS", f["phone"], "", f["message"], link));
                    if (Bool(f["send_email"])) hs["sent_email"] = f["email"];
                    if (Bool(f["send_sms"])) hs["sent_phone"] = f["phone"];
                    return result;
            }
            throw new Fail("2", "Unknown call " + op);
        }

        // Appends one message to the outbox file and answers its status and info.
        string Send(string kind, string to, string from, string message, string link)
        {
            if (to == "") return X("status", "FAIL") + X("info", "No " + (kind == "SMS" ? "phone number" : "e-mail address"));
            File.AppendAllText(outbox, "---- " + Now() + " " + kind + " to " + to + " " + from + "\r\n" + message + "\r\n" + link + "\r\n");
            return X("status", "Success") + X("info", "Written to the outbox");
        }

        // SALE charges a card or a stored gate id; LOAD stores a card or check. Throws Fail("1") on a decline.
        Row Transaction(Row user, Form f)
        {
            string type = f["transtype"].ToUpperInvariant();
            if (type != "SALE" && type != "LOAD") throw new Fail("2", "Unsupported transtype " + type);
            Row site = SiteOf(user, f["siteid"]);
            var t = new Row();
            if (Int(f["gateid"]) > 0)
            {
                Row old = Trx(f["gateid"]);
                if (old == null || old["clientid"] != user["clientid"]) throw new Fail("1", "Unknown gateid " + f["gateid"]);
                foreach (string k in CardKeys) t[k] = old[k];
            }
            foreach (string k in CardKeys.Concat(NameKeys)) if (f[k] != "") t[k] = f[k];
            bool check = Bool(t["checks"]);
            decimal amount = Dec(f["amount"]);
            if (type == "SALE" && amount <= 0) throw new Fail("2", "Invalid amount");
            // Approval is decided here alone: a card passes on its digit count, check digit and
            // expiry, and a check passes on its routing check digit and account length. A live
            // gateway gets the decision from the processor instead.
            string reason = check ? CheckReason(t) : CardReason(t);
            if (reason != "") throw new Fail("1", "DECLINED: " + reason);
            t["gateid"] = db.Next("transactions", "gateid", 1000001).ToString();
            // The authorization code is a random six-digit number rather than one issued by a
            // processor.
            t["transtype"] = type; t["approved"] = "Y"; t["authcode"] = rnd.Next(100000, 999999).ToString();
            t["date"] = Now(); t["clientid"] = user["clientid"]; t["siteid"] = site["siteid"]; t["username"] = user["username"];
            t["amount"] = Money(amount); t["surcharge"] = Money(Dec(f["surcharge"])); t["conveniencefee"] = Money(Dec(f["conveniencefee"]));
            string number = check ? t["accountno"] : t["cardnumber"];
            t["last4"] = number.Length >= 4 ? number.Substring(number.Length - 4) : number;
            t["cardname"] = check ? "Electronic Check" : Brand(t["cardnumber"]);
            t["cardtype"] = check ? "Y" : t["cardname"] == "Unknown" ? "U" : t["cardname"] == "Diners" ? "C" : t["cardname"].Substring(0, 1);
            if (t["processor_token"] == "") t["processor_token"] = Guid.NewGuid().ToString("N").Substring(0, 16);
            if (type == "SALE") t["batchid"] = OpenBatch(site["siteid"]);
            db.T("transactions").Add(t);
            return t;
        }

        static string CardReason(Row t)
        {
            string n = t["cardnumber"].Replace(" ", "").Replace("-", "");
            if (n.Length < 13 || n.Length > 19 || !n.All(char.IsDigit)) return "invalid card number";
            int sum = 0;
            for (int i = 0; i < n.Length; i++) { int d = n[n.Length - 1 - i] - '0'; if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; } sum += d; }
            if (sum % 10 != 0) return "invalid card number";
            int month = Int(t["expmonth"]), year = Int(t["expyear"]);
            if (year < 100) year += 2000;
            if (month < 1 || month > 12) return "invalid expiration date";
            if (year * 12 + month < DateTime.Today.Year * 12 + DateTime.Today.Month) return "card expired";
            return "";
        }

        // ABA routing number check (weights 3, 7, 1) and an account number of 4 to 17 digits.
        static string CheckReason(Row t)
        {
            string r = t["routeno"], a = t["accountno"];
            if (r.Length != 9 || !r.All(char.IsDigit)) return "invalid routing number";
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += (r[i] - '0') * new[] { 3, 7, 1 }[i % 3];
            if (sum % 10 != 0) return "invalid routing number";
            return a.Length < 4 || a.Length > 17 || !a.All(char.IsDigit) ? "invalid account number" : "";
        }

        static string Brand(string n)
        {
            int p2 = n.Length >= 2 ? Int(n.Substring(0, 2)) : 0, p4 = n.Length >= 4 ? Int(n.Substring(0, 4)) : 0;
            if (n.StartsWith("4")) return "Visa";
            if (p2 >= 51 && p2 <= 55 || p4 >= 2221 && p4 <= 2720) return "MasterCard";
            if (p2 == 34 || p2 == 37) return "American Express";
            if (n.StartsWith("6011") || p2 == 65 || p4 >= 6440 && p4 <= 6499) return "Discover";
            if (p2 == 36 || p2 == 38 || p4 >= 3000 && p4 <= 3059) return "Diners";
            return p2 == 35 ? "JCB" : "Unknown";
        }

        // Today's batch of a site, opened on its first approved sale.
        string OpenBatch(string siteid)
        {
            string day = Day(DateTime.Today);
            Row b = db.T("batches").FirstOrDefault(x => x["siteid"] == siteid && x["date"] == day);
            if (b == null)
                db.T("batches").Add(b = new Row
                {
                    ["batchid"] = db.Next("batches", "batchid", 1).ToString(), ["siteid"] = siteid, ["date"] = day, ["deposited"] = "False",
                    ["batchnumber"] = (db.T("batches").Count(x => x["siteid"] == siteid) + 1).ToString()
                });
            return b["batchid"];
        }

        // The hosted payment page: the amount and a card form; posting the form runs the SALE.
        public string Page(Form f, bool post)
        {
            Row hs = db.T("hosted").FirstOrDefault(h => h["sessionid"] == f["sessionid"] && f["sessionid"] != "");
            if (hs == null) return Html("Payment", "<p>Session not found.</p>");
            string message = "";
            bool open = hs["sessionstatus"] == "Pending" || hs["sessionstatus"] == "Declined";
            if (post && open)
            {
                var v = new NameValueCollection { { "transtype", "SALE" }, { "siteid", hs["siteid"] }, { "amount", hs["amount"] != "0.00" ? hs["amount"] : f["amount"] } };
                foreach (string k in new[] { "cardnumber", "expmonth", "expyear", "firstname", "lastname", "zip", "email" }) v[k] = f[k];
                Row t = null;
                try { t = Transaction(db.T("users").First(u => u["username"] == hs["username"]), new Form(v)); }
                catch (Fail e) { message = e.Message; if (e.Code == "1") hs["sessionstatus"] = "Declined"; }
                if (t != null)
                {
                    hs["sessionstatus"] = "Paid"; hs["amount"] = t["amount"];
                    foreach (string k in new[] { "gateid", "last4", "expmonth", "expyear", "cardname", "processor_token" }) hs[k] = t[k];
                    message = "Approved, gate id " + t["gateid"] + ".";
                }
                foreach (Row s in db.T("docsessions").Where(s => s["SessionId"] == hs["sessionid"] && hs["sessionstatus"] != "Pending"))
                    Paid(s, t ?? new Row { ["approved"] = "N" });
                open = hs["sessionstatus"] != "Paid";
            }
            string form = !open ? "" :
                "<form method=\"post\" action=\"/soft/showsession.asp?sessionid=" + hs["sessionid"] + "\">"
                + (hs["amount"] == "0.00" ? "<p>Amount <input name=\"amount\"></p>" : "")
                + "<p>Card number <input name=\"cardnumber\"></p><p>Expiry month <input name=\"expmonth\" size=\"2\"> year <input name=\"expyear\" size=\"4\"></p>"
                + "<p>First name <input name=\"firstname\"> Last name <input name=\"lastname\"></p><p>ZIP <input name=\"zip\" size=\"10\"></p>"
                + "<p><input type=\"submit\" value=\"Pay\"></p></form>";
            return Html("Payment", "<h2>" + WebUtility.HtmlEncode(Site(hs["siteid"])["sitename"]) + "</h2><p>Amount: " + hs["amount"] + "</p><p>Status: "
                + hs["sessionstatus"] + "</p>" + (message == "" ? "" : "<p><b>" + WebUtility.HtmlEncode(message) + "</b></p>") + form);
        }

        static string Html(string title, string body) { return "<!DOCTYPE html><html><head><title>" + title + "</title></head><body>" + body + "</body></html>"; }
    }
}
