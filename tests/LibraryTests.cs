using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DocumentSessionsLibrary;
using PelviRia;
using RalriRex;
using Xunit;

namespace Tests
{
    // A one-route HTTP server on a free loopback port: answers each POST with the given function.
    public sealed class TinyServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string BaseUrl;
        public string LastBody = "", LastPath = "";

        public TinyServer(Func<string, string> answer, int delayMs = 0)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { return; }
                    using (var r = new StreamReader(ctx.Request.InputStream)) LastBody = r.ReadToEnd();
                    LastPath = ctx.Request.Url.AbsolutePath;
                    if (delayMs > 0) Thread.Sleep(delayMs);
                    try
                    {
                        byte[] b = Encoding.UTF8.GetBytes(answer(LastBody));
                        ctx.Response.OutputStream.Write(b, 0, b.Length);
                        ctx.Response.Close();
                    }
                    catch { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { try { listener.Stop(); listener.Close(); } catch { } }
    }

    public class LibraryTests
    {
        static GetDocumentRecordReply SampleReply()
        {
            var reply = new GetDocumentRecordReply { response = "Success", responsecode = "0", description = "OK" };
            var rec = reply.documentRecord;
            rec.id = 7; rec.siteid = 228; rec.domain = "QBD"; rec.RealmId = "R-1"; rec.documentType = DocumentType.Invoice;
            rec.QBDocumentId = "TX-1"; rec.QBCustomerId = "C-1"; rec.QBCustomerName = "Smith & Sons <Ltd>"; rec.QBInvoiceNumber = "1001";
            rec.Description = "Invoice 1001"; rec.documentRecordStatus = DocumentRecordStatus.Sent;
            rec.DateCreated = new DateTime(2026, 3, 4, 5, 6, 7); rec.LastUpdated = new DateTime(2026, 3, 5);
            rec.DocumentSessions.Add(new DocumentSession
            {
                id = 3, documentrecordid = 7, SessionId = "S-99", SessionFormName = "TaldeTo_QuickBooks", SessionActive = true,
                sessionIdStatus = SessionIdStatus.Sent, gateid = 12345, amount = 150.25, amountpaid = 0, CardType = "VISA",
                paymentStatus = PaymentStatus.Unpaid, paymentAppliedTo = PaymentAppliedTo.Document, DateCreated = new DateTime(2026, 3, 4)
            });
            return reply;
        }

        [Fact]
        public void DocumentRecordReply_SerializeThenDeserialize_KeepsEveryField()
        {
            var reply = SampleReply();
            string xml = reply.Serialize();
            var back = new GetDocumentRecordReply();
            back.Deserialize(xml);
            Assert.Equal(xml, back.Serialize());
            Assert.Equal("Smith & Sons <Ltd>", back.documentRecord.QBCustomerName);
            Assert.Equal(12345, back.documentRecord.DocumentSessions[0].gateid);
            Assert.Equal(SessionIdStatus.Sent, back.documentRecord.DocumentSessions[0].sessionIdStatus);
        }

        [Fact]
        public void DocumentRecordRequest_AsParams_EncodesValuesThatWouldSplitTheForm()
        {
            var req = new GetDocumentRecordRequest("merchant", "p&ss=1", "QBD", "R 1", DocumentType.Invoice, "A&B");
            var form = System.Web.HttpUtility.ParseQueryString(req.AsParams());
            Assert.Equal("merchant", form["UserName"]);
            Assert.Equal("p&ss=1", form["Password"]);
            Assert.Equal("R 1", form["RealmId"]);
            Assert.Equal("Invoice", form["DocumentType"]);
            Assert.Equal("A&B", form["DocumentId"]);
        }

        [Fact]
        public void GetDocumentRecord_ReadsTheServersReply()
        {
            string xml = SampleReply().Serialize();
            using (var server = new TinyServer(body => xml))
            {
                var doc = new Document(server.BaseUrl, server.BaseUrl, server.BaseUrl);
                var reply = doc.GetDocumentRecord(new GetDocumentRecordRequest("merchant", "pw", "QBD", "R-1", DocumentType.Invoice, "TX-1"), 10);
                Assert.Equal("SUCCESS", reply.response.ToUpper());
                Assert.Equal("S-99", reply.documentRecord.DocumentSessions[0].SessionId);
                Assert.EndsWith("/wsqbservices/wsSlimCDQB.asmx/GetDocumentRecord", server.LastPath);
                Assert.Contains("DocumentId=TX-1", server.LastBody);
            }
        }

        [Fact]
        public void GetDocumentRecord_ErrorReplyAndNoReply_AreNotSuccess()
        {
            string error = "<GetDocumentRecordReply><response>Error</response><responsecode>2</responsecode><description>Invalid user</description></GetDocumentRecordReply>";
            var req = new GetDocumentRecordRequest("merchant", "bad", "QBD", "R-1", DocumentType.Invoice, "TX-1");
            using (var server = new TinyServer(body => error))
            {
                var reply = new Document(server.BaseUrl, server.BaseUrl, server.BaseUrl).GetDocumentRecord(req, 10);
                Assert.Equal("Error", reply.response);
                Assert.Equal("Invalid user", reply.description);
            }
            using (var silent = new TinyServer(body => "", delayMs: 4000))
            {
                var reply = new Document(silent.BaseUrl, silent.BaseUrl, silent.BaseUrl).GetDocumentRecord(req, 1);
                Assert.NotEqual("SUCCESS", reply.response.ToUpper());
                Assert.EndsWith("GetDocumentRecord", reply.responseurl);
            }
        }

        [Fact]
        public void SharedConfiguration_SavedAndLoadedBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "cfg-" + Guid.NewGuid().ToString("N") + ".cfg");
            try
            {
                cSharedConfiguration.Clear();
                cSharedConfiguration.TaldeTo_Trans_URL = "http://127.0.0.1:9";
                cSharedConfiguration.SlimCD_SMSMessage = "Pay here";
                cSharedConfiguration.TaldeTo_UseHTMLEmail = true;
                cSharedConfiguration.Save(file);
                cSharedConfiguration.Clear();
                cSharedConfiguration.SlimCD_Trans_URL = "changed";
                cSharedConfiguration.Load(false, file);
                Assert.Equal("http://127.0.0.1:9", cSharedConfiguration.SlimCD_Trans_URL);
                Assert.Equal("Pay here", cSharedConfiguration.TaldeTo_SMSMessage);
                Assert.True(cSharedConfiguration.SlimCD_UseHTMLEmail);
            }
            finally { File.Delete(file); cSharedConfiguration.Clear(); }
        }

        [Fact]
        public void FirstLastName_SplitsAtTheFirstSpace()
        {
            var n = new FirstLastName();
            Assert.True(n.ParseName("Mary Ann Smith"));
            Assert.Equal("Mary", n.first_name);
            Assert.Equal("Ann Smith", n.last_name);
            Assert.True(n.ParseName("Cher"));
            Assert.Equal("", n.last_name);
            Assert.False(n.ParseName("   "));
        }

        [Fact]
        public void InvoicePayable_RowsUseTheKeysTheSessionReaderReads()
        {
            var inv = new InvoicePayable { documentId = "TX-1", refNumber = "1001", Amount = 10, Balance = 2.5 };
            var dict = new Dictionary<string, string>();
            inv.AddToDictionary(3, dict);
            InvoicePayable.AddEmptyToDictionary(4, dict);
            Assert.Equal("TX-1", dict["invoice3"]);
            Assert.Equal("2.50", dict["invoice3balance"]);
            Assert.Equal("", dict["invoice4"]);
            Assert.Contains("invoice3number=1001", inv.ToNameValuePairs(3));
            Assert.Throws<ArgumentException>(() => inv.AddToDictionary(3, dict));
        }
    }
}
