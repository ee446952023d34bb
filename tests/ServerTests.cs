using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DocumentSessionsLibrary;
using PelviRia;
using Xunit;

namespace Tests
{
    // The stand-in server (stubs/Server) under mono on a free loopback port, with a copy of its data file.
    public sealed class StandInServerFixture : IDisposable
    {
        readonly Process process;
        readonly string dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public StandInServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (root != null && !File.Exists(Path.Combine(root, "stubs", "Server", "bin", "StandInServer.exe"))) root = Path.GetDirectoryName(root);
            if (root == null) throw new FileNotFoundException("stubs/Server/bin/StandInServer.exe is not built");
            string server = Path.Combine(root, "stubs", "Server");
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(server, "data.xml"), Path.Combine(dir, "data.xml"));
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Url = "http://127.0.0.1:" + port;
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(server, "bin", "StandInServer.exe") + "\" " + port + " \"" + Path.Combine(dir, "data.xml") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            for (int i = 0; ; i++)
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { if (i > 300 || process.HasExited) throw; Thread.Sleep(100); }
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch { }
            try { Directory.Delete(dir, true); } catch { }
        }
    }

    public class ServerTests : IClassFixture<StandInServerFixture>
    {
        const string User = "demo", Pass = "demo123", Realm = "5F0C2A8E-3B7D-4E51-9A62-0D4C8E1B7A93", Customer = "80000053-1714550400";
        readonly string url;

        public ServerTests(StandInServerFixture server) { url = server.Url; }

        static string NewId() { return Guid.NewGuid().ToString("N").Substring(0, 10); }

        GetDocumentSessionIdRequest InvoiceRequest(string docId, string password = Pass)
        {
            return new GetDocumentSessionIdRequest(User, password, 1001, 2001, 74, "QBD", Realm, DocumentType.Invoice, docId, 120.50,
                Customer, "Pat Customer", "1001", "Invoice 1001", "TaldeTo_QuickBooks", 0, true, false);
        }

        DocumentRecord ReadRecord(string docId)
        {
            var reply = new Document(url, url, url).GetDocumentRecord(new GetDocumentRecordRequest(User, Pass, "QBD", Realm, DocumentType.Invoice, docId), 10);
            Assert.Equal("SUCCESS", reply.response.ToUpper());
            return reply.documentRecord;
        }

        [Fact]
        public void GetDocumentSessionId_CreatesRecordAndSession_ThenReusesThem()
        {
            string docId = NewId();
            var lib = new GetDocumentSession(url, url, url);
            GetSessionIdResult first = lib.GetDocumentSessionId(InvoiceRequest(docId));
            Assert.True(first.success, first.errorMsg);
            DocumentRecord rec = ReadRecord(docId);
            Assert.Equal(first.sessionid, rec.GetActiveDocumentSession().SessionId);
            Assert.Equal(120.50, rec.GetActiveDocumentSession().amount);

            GetSessionIdResult second = lib.GetDocumentSessionId(InvoiceRequest(docId));
            Assert.Equal(first.sessionid, second.sessionid);
            Assert.Single(ReadRecord(docId).DocumentSessions);
        }

        [Fact]
        public void PayByPaySource_ApprovesAGoodStoredCard_DeclinesAnExpiredOne()
        {
            var pay = new PayByPaysource { TransURL = url, StatsURL = url, QBServicesURL = url };
            var customer = new cSimplifiedCustomer { FirstName = "Pat", LastName = "Customer", Zip = "32801" };
            CustomerPaySourceData good = pay.GetCustomerDefaultPaysource(User, Pass, "QBD", Realm, Customer);
            CustomerPaySourceData expired = pay.GetCustomerDefaultPaysource(User, Pass, "QBD", Realm, Customer, 2);
            Assert.Equal("Visa", good.Type);

            var ok = pay.PayByPaySource(User, Pass, 1001, 2001, 74, "QBD", Realm, "1001", 25.00m, 0m, 0m, customer, "test", "1.0", good, "ADMIN");
            Assert.Equal("SUCCESS", ok.response.ToUpper());
            Assert.Equal("Y", ok.approved);
            Assert.NotEqual(good.Gateid.ToString(), ok.gateid);

            var no = pay.PayByPaySource(User, Pass, 1001, 2001, 74, "QBD", Realm, "1002", 25.00m, 0m, 0m, customer, "test", "1.0", expired, "ADMIN");
            Assert.Equal("FAIL", no.response);
            Assert.Equal("N", no.approved);
            Assert.Contains("expired", no.description);
        }

        [Fact]
        public void BuildPaySource_StoresTheCard_AndThePaySourceListShowsIt()
        {
            string customer = NewId();
            var req = new BuildPaySourceRequest(url, url, url, User, Pass, 1001, 2001, 74, "QBD", Realm, customer);
            req.CreditCard.Number = "5454545454545454";
            req.CreditCard.ExpMonth = "06";
            req.CreditCard.ExpYear = (DateTime.Today.Year + 2).ToString();
            Assert.Equal("SUCCESS", BuildPaySource.LoadTrxAndBuildPaySource(req).response.ToUpper());

            req.CreditCard.Number = "5454545454545455";
            Assert.Contains("invalid card number", BuildPaySource.LoadTrxAndBuildPaySource(req).description);

            var list = new CustomerPaySource(url, url, url).GetCustomerPaySourceList(
                new GetCustomerPaySourceListRequest { UserName = User, Password = Pass, Domain = "QBD", RealmId = Realm, QBCustomerId = customer });
            var stored = Assert.Single(list.PaySourceRecords);
            Assert.Equal("5454", stored.Last4);
            Assert.Equal("MasterCard", stored.Type);
            Assert.True(stored.Gateid > 0);
        }

        [Fact]
        public void MarkDocumentRecordAsPaid_IsReadBackByGetDocumentRecord()
        {
            string docId = NewId();
            GetSessionIdResult session = new GetDocumentSession(url, url, url).GetDocumentSessionId(InvoiceRequest(docId));
            var reply = new Document(url, url, url).MarkDocumentRecordAsPaid(User, Pass, "QBD", Realm, DocumentType.Invoice, docId,
                session.sessionid, "PAY-77", "LINE-1", PaymentAppliedTo.Document);
            Assert.Equal("SUCCESS", reply.response.ToUpper());

            DocumentRecord rec = ReadRecord(docId);
            Assert.Equal(DocumentRecordStatus.Paid, rec.documentRecordStatus);
            Assert.Equal("PAY-77", rec.GetActiveDocumentSession().QBPaymentId);
            Assert.Equal(PaymentAppliedTo.Document, rec.GetActiveDocumentSession().paymentAppliedTo);
        }

        [Fact]
        public void GLAccountOptions_PutThenGet_GivesTheSameSettings()
        {
            var options = new GLAccountOptions(url, url, url);
            var put = new PutGLAccountOptionsRequest(User, Pass, 2001, "QBD", Realm);
            put.settings.QBBankId = 42;
            put.settings.IsSeparateTip = true;
            put.settings.Accounts.SalesRevenue = new GLAccountRef("Service & Parts", "77", "Income");
            Assert.Equal("SUCCESS", options.PutGLAccountOptions(put, 10).response.ToUpper());

            var got = options.GetGLAccountOptions(new GetGLAccountOptionsRequest(User, Pass, 2001, "QBD", Realm), 10);
            Assert.Equal("SUCCESS", got.response.ToUpper());
            Assert.Equal(put.settings.Serialize(), got.settings.Serialize());
        }

        [Fact]
        public void AWrongPassword_IsRefused()
        {
            var reply = new Document(url, url, url).GetDocumentRecord(new GetDocumentRecordRequest(User, "wrong", "QBD", Realm, DocumentType.Invoice, "X"), 10);
            Assert.Equal("Error", reply.response);
            Assert.Contains("password", reply.description);

            GetSessionIdResult session = new GetDocumentSession(url, url, url).GetDocumentSessionId(InvoiceRequest(NewId(), "wrong"));
            Assert.False(session.success);
        }
    }
}
