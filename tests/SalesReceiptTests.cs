/*
 * Checks the sales-receipt screen with two receipts for the shared customer: 20-1 already carries
 * the Visa payment method, and 21-1 has none and is pending. The grid must list only 21-1,
 * numbered 5002. Paying it on the hosted page must write the Visa method into the company file,
 * mark its document record paid with the receipt's id and 150.00 amount, and leave the grid empty.
 */
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using FendaNex;
using PelviRia;
using Xunit;

namespace Tests
{
    // The sales-receipt screen: the unpaid receipts, and one paid on the hosted page.
    public sealed class SalesReceiptTests : StandInProgramTests, IClassFixture<StandInServerFixture>
    {
        /// <summary>
        /// IsPending is true exactly when paymentMethod is empty; the method fragment is inserted
        /// as given, so "" yields a pending receipt with no PaymentMethodRef.
        /// </summary>
        static string Receipt(string id, string number, string paymentMethod) =>
            "<SalesReceiptRet><TxnID>" + id + "</TxnID><TimeCreated>2024-05-06T10:00:00</TimeCreated><TimeModified>2024-05-06T10:00:00</TimeModified><EditSequence>1</EditSequence>"
            + "<TxnNumber>" + number + "</TxnNumber><CustomerRef><ListID>" + Customer + "</ListID><FullName>Acme Builders</FullName></CustomerRef><TxnDate>2024-05-06</TxnDate>"
            + "<RefNumber>" + number + "</RefNumber><IsPending>" + (paymentMethod == "" ? "true" : "false") + "</IsPending>" + paymentMethod
            + "<Subtotal>150.00</Subtotal><SalesTaxTotal>0.00</SalesTaxTotal><TotalAmount>150.00</TotalAmount></SalesReceiptRet>";

        public SalesReceiptTests(StandInServerFixture server) : base(server, Receipt("20-1", "5001",
            "<PaymentMethodRef><ListID>80000023-1714550400</ListID><FullName>Visa</FullName></PaymentMethodRef>") + Receipt("21-1", "5002", ""))
        {
        }

        /// <summary>
        /// Shows the form on every call, so a call after payment rebuilds the grid from current
        /// data.
        /// </summary>
        DataGridView Grid()
        {
            g.ShowForm("frmSalesReceipt");
            return g.MainForm.pnlHost.Controls.OfType<frmSalesReceipt>().Single().Controls.OfType<DataGridView>().Single();
        }

        [Fact]
        public void List_ShowsTheUnpaidReceiptOnly()
        {
            Assert.Equal(new[] { "5002" }, Grid().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colNumber"].Value));
        }

        [Fact]
        public void AcceptPayment_OnTheHostedPage_MarksTheReceiptPaidInQuickBooksAndOnTheRecord()
        {
            DataGridView grid = Grid();
            // Selects the only row, receipt 5002, before the accept handler runs.
            grid.CurrentCell = grid.Rows[0].Cells["colNumber"];
            payCard = "4111111111111111";
            Click(g.MainForm.pnlHost.Controls.OfType<frmSalesReceipt>().Single(), "btnAcceptPayment_Click");
            Assert.Null(payCard);
            // Reads the company file itself to confirm the payment method was actually written
            // there.
            XElement receipt = XDocument.Load(Path.Combine(qbDir, "company.xml")).Root.Elements("SalesReceiptRet").Single(r => (string)r.Element("TxnID") == "21-1");
            Assert.Equal("80000023-1714550400", (string)receipt.Element("PaymentMethodRef").Element("ListID"));
            DocumentRecord record = g.Get_TaldeTo_DocumentRecord(g.QBCompany.TaldeToGuid, "21-1", DocumentType.SalesReceipt);
            Assert.Equal(DocumentRecordStatus.Paid, record.documentRecordStatus);
            Assert.Equal("21-1", record.GetActiveDocumentSession().SalesReceiptId);
            Assert.Equal(150.0, record.GetActiveDocumentSession().SalesReceiptAmount);
            Assert.Empty(Grid().Rows);
        }
    }
}
