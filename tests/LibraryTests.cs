/*
 * Tests for the library's request, reply and helper classes. They check that Serialize and
 * Deserialize agree, that AsParams output parses back to the original values, how FirstLastName
 * splits a name and which keys InvoicePayable writes. One test sends a wrong login to the server
 * whose Url the class fixture provides.
 */
using System;
using System.Collections.Generic;
using DocumentSessionsLibrary;
using PelviRia;
using Xunit;

namespace Tests
{
    public class LibraryTests : IClassFixture<StandInServerFixture>
    {
        readonly string url;

        public LibraryTests(StandInServerFixture server) { url = server.Url; }

        /// <summary>
        /// Fills the record with characters XML must escape ('&amp;', '&lt;', '&gt;'), several enum
        /// fields and one nested session, so the round trip below covers escaping, enum parsing and
        /// the session list.
        /// </summary>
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
            // Comparing the second Serialize output with the first checks every field at once. The
            // asserts after it pin the escaped name, a nested int and a nested enum by value.
            Assert.Equal(xml, back.Serialize());
            Assert.Equal("Smith & Sons <Ltd>", back.documentRecord.QBCustomerName);
            Assert.Equal(12345, back.documentRecord.DocumentSessions[0].gateid);
            Assert.Equal(SessionIdStatus.Sent, back.documentRecord.DocumentSessions[0].sessionIdStatus);
        }

        [Fact]
        public void RecordsAndRequests_SerializeWhatTheirDeserializeReads()
        {
            var site = new SiteName();
            // Each object is built with a few fields, serialized, and read into a fresh instance,
            // and only a field that was set is compared.
            site.Deserialize(new SiteName { clientid = 1001, siteid = 2001, sname = "Demo Store" }.Serialize());
            Assert.Equal("Demo Store", site.sname);
            var deposit = new DepositRecord();
            deposit.Deserialize(new DepositRecord { Description = "Batch 7" }.Serialize());
            Assert.Equal("Batch 7", deposit.Description);
            Assert.StartsWith("<UpdateDepositedGateIdListRequest>", new UpdateDepositedGateIdListRequest().Serialize());
        }

        [Fact]
        public void DocumentRecordRequest_AsParams_EncodesValuesThatWouldSplitTheForm()
        {
            var req = new GetDocumentRecordRequest("merchant", "p&ss=1", "QBD", "R 1", DocumentType.Invoice, "A&B");
            // ParseQueryString decodes the string, so getting "p&ss=1" back shows '&' and '=' were
            // encoded. Sent raw, the same text would end Password at "p" and add a stray "ss" key
            // with value "1".
            var form = System.Web.HttpUtility.ParseQueryString(req.AsParams());
            Assert.Equal("merchant", form["UserName"]);
            Assert.Equal("p&ss=1", form["Password"]);
            Assert.Equal("R 1", form["RealmId"]);
            Assert.Equal("Invoice", form["DocumentType"]);
            Assert.Equal("A&B", form["DocumentId"]);
        }

        [Fact]
        public void GetDocumentRecord_ErrorReply_IsNotSuccess()
        {
            var req = new GetDocumentRecordRequest("demo", "wrong", "QBD", "R-1", DocumentType.Invoice, "TX-1");
            // Document takes the server url three times. The wrong password must come back as
            // response "Error" with a non-empty description.
            var reply = new Document(url, url, url).GetDocumentRecord(req, 10);
            Assert.Equal("Error", reply.response);
            Assert.NotEqual("", reply.description);
            Assert.False(new GetDocumentSession(url, url, url).GetDocumentRecord(new GetDocumentSessionIdRequest("demo", "wrong", 1001, 2001, 74, "QBD", "R-1",
                DocumentType.Invoice, "TX-1", 10, "C-1", "Acme", "1001", "", "TaldeTo_QuickBooks", 0, false, false)).success);
        }

        [Fact]
        public void FirstLastName_SplitsAtTheFirstSpace()
        {
            var n = new FirstLastName();
            // "Mary Ann Smith" splits at the first space, so the middle name lands in last_name. A
            // leading space is skipped, one word leaves last_name empty, and blanks only return
            // false.
            Assert.True(n.ParseName("Mary Ann Smith"));
            Assert.Equal("Mary", n.first_name);
            Assert.Equal("Ann Smith", n.last_name);
            Assert.True(n.ParseName(" Mary Smith"));
            Assert.Equal("Mary", n.first_name);
            Assert.Equal("Smith", n.last_name);
            Assert.True(n.ParseName("Cher"));
            Assert.Equal("", n.last_name);
            Assert.False(n.ParseName("   "));
        }

        [Fact]
        public void InvoicePayable_RowsUseTheKeysTheSessionReaderReads()
        {
            var inv = new InvoicePayable { documentId = "TX-1", refNumber = "1001", Amount = 10, Balance = 2.5 };
            var dict = new Dictionary<string, string>();
            // Row 3 writes keys built from the index, such as invoice3 and invoice3balance, with
            // Balance 2.5 written as "2.50". The empty row 4 writes "" under invoice4.
            inv.AddToDictionary(3, dict);
            InvoicePayable.AddEmptyToDictionary(4, dict);
            Assert.Equal("TX-1", dict["invoice3"]);
            Assert.Equal("2.50", dict["invoice3balance"]);
            Assert.Equal("", dict["invoice4"]);
            Assert.Contains("invoice3number=1001", inv.ToNameValuePairs(3));
            // Writing row 3 a second time must throw ArgumentException, the exception
            // Dictionary<TKey,TValue>.Add raises for a key already present.
            Assert.Throws<ArgumentException>(() => inv.AddToDictionary(3, dict));
        }
    }
}
