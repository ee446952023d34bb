// Stand-in: the payment gateway's client library (transactions, hosted payment sessions, report
// records, card validation), written from its callers in this repository. Calls go over HTTP to
// the Trans and Stats URLs in the wire format of WIRE.md beside this file.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace SlimCD
{
    // Sends a request object's public fields as a form and reads the reply's envelope and fields back.
    public static class GatewayCall
    {
        public static T Post<T>(string url, object request, int timeout, bool debug) where T : new()
        {
            var sb = new StringBuilder();
            foreach (FieldInfo f in request.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(request);
                var dict = v as Dictionary<string, string>;
                if (dict != null)
                    foreach (var kv in dict) sb.Append(Utility.and(Utility.required(f.Name + "." + kv.Key, Utility.UrlEncode(kv.Value))));
                else if (v != null && v.ToString() != "" && !(v is int && (int)v == 0))
                    sb.Append(Utility.and(Utility.required(f.Name, Utility.UrlEncode(v.ToString()))));
            }
            HttpPostReply http = Utility.HttpPost(url, Utility.parameters(sb.ToString()), timeout, null, false);
            T reply = new T();
            string envelope = http.recvdata;
            if (http.response != "Success")
                envelope = Utility.xml("response", http.response) + Utility.xml("responsecode", http.responsecode)
                    + Utility.xml("description", http.description, true);
            string data = Utility.XMLExtract(envelope, "datablock");
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string source = f.Name == "response" || f.Name == "responsecode" || f.Name == "description" ? envelope : data;
                if (f.FieldType == typeof(string))
                    f.SetValue(reply, Utility.XMLExtract(source, f.Name));
                else if (f.FieldType == typeof(Dictionary<string, string>))
                {
                    var fields = new Dictionary<string, string>();
                    foreach (string item in Utility.XMLExtractMulti(Utility.XMLExtract(data, f.Name), "field"))
                        fields[Utility.XMLExtract(item, "name")] = Utility.XMLExtract(item, "value");
                    f.SetValue(reply, fields);
                }
                else if (data.IndexOf("<" + f.Name + ">", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    object part = Activator.CreateInstance(f.FieldType);
                    string inner = Utility.XMLExtract(data, f.Name);
                    foreach (FieldInfo pf in f.FieldType.GetFields(BindingFlags.Public | BindingFlags.Instance))
                        pf.SetValue(part, Utility.XMLExtract(inner, pf.Name));
                    f.SetValue(reply, part);
                }
            }
            typeof(T).GetField("responseurl")?.SetValue(reply, url);
            if (debug)
            {
                typeof(T).GetField("senddata")?.SetValue(reply, http.senddata);
                typeof(T).GetField("recvdata")?.SetValue(reply, http.recvdata);
            }
            return reply;
        }

        public static string Url(string baseUrl, string op) { return (baseUrl ?? "").TrimEnd('/') + "/soft/gateway/" + op; }
    }

    public class Transact
    {
        public string transURL = "", statsURL = "";
        public bool debug;

        public Transact() { }
        public Transact(string transURL, string statsURL, bool debug = false) { this.transURL = transURL; this.statsURL = statsURL; this.debug = debug; }

        public ProcessTransactionReply ProcessTransaction(ProcessTransactionRequest req, int timeout = 0)
        { return GatewayCall.Post<ProcessTransactionReply>(GatewayCall.Url(transURL, "ProcessTransaction"), req, timeout, debug); }
        public GetConvenienceFeeReply GetConvenienceFee(GetConvenienceFeeRequest req, int timeout = 0)
        { return GatewayCall.Post<GetConvenienceFeeReply>(GatewayCall.Url(transURL, "GetConvenienceFee"), req, timeout, debug); }
        public GetSurchargeReply GetSurcharge(GetSurchargeRequest req, int timeout = 0)
        { return GatewayCall.Post<GetSurchargeReply>(GatewayCall.Url(transURL, "GetSurcharge"), req, timeout, debug); }

        public class ProcessTransactionRequest
        {
            public string username = "", password = "", transtype = "", clienttransref = "", cardnumber = "", expmonth = "", expyear = "", checks = "",
                routeno = "", accountno = "", accttype = "", checkno = "", driverlic = "", ssn = "", birthdate = "", firstname = "", lastname = "",
                company = "", address = "", city = "", state = "", zip = "", country = "", phone = "", email = "", amount = "", clerkname = "",
                usepooled = "", cardtype = "", surcharge = "", conveniencefee = "", allow_duplicates = "", product = "", version = "", recurring = "";
            public int clientid, siteid, priceid, gateid;
            public Dictionary<string, string> industry_specifics = new Dictionary<string, string>();
        }
        public class ProcessTransactionReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = "", approved = "", authcode = "", cardtype = "", cardname = "", gateid = "", last4 = "", processor_token = "", expmonth = "", expyear = "", amount = ""; }
        public class GetConvenienceFeeRequest { public string username = "", password = "", amount = "", paymenttype = "", transtype = "", cardpresent = "", recurring = ""; public int clientid, siteid, gateid; }
        public class GetConvenienceFeeReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = "", conveniencefee = ""; }
        public class GetSurchargeRequest { public string username = "", password = "", amount = "", cardpresent = "", state = "", country = ""; public int clientid, siteid, gateid; }
        public class GetSurchargeReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = "", surcharge = ""; }
    }

    public class Sessions
    {
        public string transURL = "", statsURL = "";
        public bool debug;

        public Sessions(string transURL, string statsURL) { this.transURL = transURL; this.statsURL = statsURL; }

        T Call<T>(string op, object r, int timeout) where T : new() { return GatewayCall.Post<T>(GatewayCall.Url(statsURL, op), r, timeout, debug); }
        public CreateSessionReply CreateSession(CreateSessionRequest r, int timeout = 0) { return Call<CreateSessionReply>("CreateSession", r, timeout); }
        public SendSessionReply SendSession(SendSessionRequest r, int timeout = 0) { return Call<SendSessionReply>("SendSession", r, timeout); }
        public CancelSessionReply CancelSession(CancelSessionRequest r, int timeout = 0) { return Call<CancelSessionReply>("CancelSession", r, timeout); }
        public CheckSessionReply CheckSession(CheckSessionRequest r, int timeout = 0) { return Call<CheckSessionReply>("CheckSession", r, timeout); }
        public GetSessionFieldsReply GetSessionFields(GetSessionFieldsRequest r, int timeout = 0) { return Call<GetSessionFieldsReply>("GetSessionFields", r, timeout); }

        public class CreateSessionRequest { public string username = "", password = "", formname = "", transtype = "", amount = ""; public int clientid, siteid, priceid; public Dictionary<string, string> userfields = new Dictionary<string, string>(); }
        public class CreateSessionReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = "", sessionid = ""; }
        public class SendSessionRequest { public string username = "", password = "", sessionid = "", email = "", email_from = "", phone = "", send_html = "", message = "", send_email = "", send_sms = ""; }
        public class SendSessionReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = ""; public SendResult email_result, sms_result; }
        public class SendResult { public string status = "", info = ""; }
        public class CancelSessionRequest { public string username = "", password = "", sessionid = ""; }
        public class CancelSessionReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = ""; }
        public class CheckSessionRequest { public string username = "", password = "", sessionid = ""; }
        public class CheckSessionReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = "", sessionstatus = "", gateid = "", last4 = "", expmonth = "", expyear = "", cardname = "", processor_token = "", amount = ""; }
        public class GetSessionFieldsRequest { public string username = "", password = "", sessionid = ""; }
        public class GetSessionFieldsReply { public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = ""; public Dictionary<string, string> fields; }
    }

    public class Reports
    {
        public class SettledBatchRecord
        {
            public string id = "", batchdate = "", merchantid = "", batchnumber = "", recordcount = "", amount = "";
            public void Clear() { id = batchdate = merchantid = batchnumber = recordcount = amount = ""; }
        }
    }

    public class Validate
    {
        // Luhn check over 13 to 19 digits.
        public bool isValidCardNumber(string number)
        {
            string digits = (number ?? "").Replace(" ", "").Replace("-", "");
            if (digits.Length < 13 || digits.Length > 19) return false;
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                if (!char.IsDigit(digits[digits.Length - 1 - i])) return false;
                int d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return sum % 10 == 0;
        }

        // Month 1-12 and not before the current month; a two-digit year is in this century.
        public bool isValidExpDate(int month, int year)
        {
            if (month < 1 || month > 12) return false;
            if (year < 100) year += 2000;
            return year * 12 + month >= DateTime.Today.Year * 12 + DateTime.Today.Month;
        }
    }
}
