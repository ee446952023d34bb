/*
 * Runs cQBCompany against a company file written into a fresh temporary folder, checking company
 * info, the stored company guid, loading of customers, invoices, items and sales-tax items,
 * payments, deposits and a missing open company. The constructor writes the company XML and an
 * open-company.txt that names it, points QBSTANDIN_DATA at the folder, sets the shared return caps
 * and builds one cQBCompany. Dispose restores the variable and deletes the folder. PayAcme returns
 * payment ids that the existence, ready-for-deposit and deposit tests then pass back in. xUnit
 * builds a new instance for each test, so every test starts from the same unchanged company file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelveTor;
using PelviRia;
using Xunit;

namespace Tests
{
    // cQBCompany as the program uses it, against the QuickBooks stand-in with a company file written here.
    public sealed class QuickBooksTests : IDisposable
    {
        /// <summary>
        /// The tests depend on these records. C3 is inactive and is expected to be left out of the
        /// customer load. C2 is a job whose ParentRef is C1. C4 has only a ShipAddress. N1 has a
        /// balance of 1000, which the payment tests reduce. N3 belongs to another customer and is
        /// marked paid, so the Acme open-invoice query is expected to return only 1001 and 1002.
        /// </summary>
        const string Company = @"<QBStandInCompany>
  <CompanyRet><CompanyName>Test Gardens</CompanyName><Address><Addr1>1 Elm St</Addr1><City>Lakeview</City></Address><Phone>555-0100</Phone></CompanyRet>
  <PreferencesRet><AccountingPreferences><IsUsingAccountNumbers>false</IsUsingAccountNumbers></AccountingPreferences><SalesAndCustomersPreferences><IsAutoApplyingPayments>false</IsAutoApplyingPayments></SalesAndCustomersPreferences></PreferencesRet>
  <AccountRet><ListID>A1</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Checking</Name><FullName>Checking</FullName><AccountType>Bank</AccountType><Balance>0.00</Balance></AccountRet>
  <AccountRet><ListID>A2</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Merchant Fees</Name><FullName>Merchant Fees</FullName><AccountType>Expense</AccountType></AccountRet>
  <AccountRet><ListID>A3</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Refunds</Name><FullName>Refunds</FullName><AccountType>OtherExpense</AccountType></AccountRet>
  <SalesTaxCodeRet><ListID>T1</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Non</Name><IsActive>true</IsActive><IsTaxable>false</IsTaxable></SalesTaxCodeRet>
  <PaymentMethodRet><ListID>P1</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Visa</Name><PaymentMethodType>Visa</PaymentMethodType></PaymentMethodRet>
  <ItemServiceRet><ListID>I1</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Design</Name><FullName>Design</FullName></ItemServiceRet>
  <ItemOtherChargeRet><ListID>I2</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>Fee</Name><FullName>Fee</FullName><SalesOrPurchase><Desc>Card fee</Desc></SalesOrPurchase></ItemOtherChargeRet>
  <ItemSalesTaxRet><ListID>X1</ListID><TimeCreated>2024-05-01T09:00:00</TimeCreated><TimeModified>2024-05-01T09:00:00</TimeModified><EditSequence>1</EditSequence><Name>State Tax</Name><IsActive>true</IsActive></ItemSalesTaxRet>
  <CustomerRet><ListID>C1</ListID><EditSequence>1</EditSequence><Name>Acme</Name><FullName>Acme</FullName><IsActive>true</IsActive><Balance>1000.00</Balance><TotalBalance>1500.00</TotalBalance></CustomerRet>
  <CustomerRet><ListID>C2</ListID><EditSequence>1</EditSequence><Name>Job</Name><FullName>Acme:Job</FullName><IsActive>true</IsActive><ParentRef><ListID>C1</ListID><FullName>Acme</FullName></ParentRef><Balance>500.00</Balance><TotalBalance>500.00</TotalBalance></CustomerRet>
  <CustomerRet><ListID>C3</ListID><EditSequence>1</EditSequence><Name>Old Co</Name><FullName>Old Co</FullName><IsActive>false</IsActive></CustomerRet>
  <CustomerRet><ListID>C4</ListID><EditSequence>1</EditSequence><Name>Bell</Name><FullName>Bell</FullName><IsActive>true</IsActive><ShipAddress><Addr1>5 Oak Rd</Addr1><Addr2>Unit 2</Addr2><City>Lakeview</City><PostalCode>55003</PostalCode></ShipAddress><Balance>0.00</Balance></CustomerRet>
  <InvoiceRet><TxnID>N1</TxnID><TimeCreated>2024-05-02T10:00:00</TimeCreated><TimeModified>2024-05-02T10:00:00</TimeModified><EditSequence>1</EditSequence><CustomerRef><ListID>C1</ListID><FullName>Acme</FullName></CustomerRef><TxnDate>2024-05-02</TxnDate><RefNumber>1001</RefNumber><Subtotal>1000.00</Subtotal><AppliedAmount>0.00</AppliedAmount><BalanceRemaining>1000.00</BalanceRemaining><IsPaid>false</IsPaid>
    <InvoiceLineRet><TxnLineID>L1</TxnLineID><ItemRef><ListID>I1</ListID><FullName>Design</FullName></ItemRef><Quantity>10</Quantity><Rate>100.00</Rate><Amount>1000.00</Amount></InvoiceLineRet></InvoiceRet>
  <InvoiceRet><TxnID>N2</TxnID><TimeCreated>2024-05-03T10:00:00</TimeCreated><TimeModified>2024-05-03T10:00:00</TimeModified><EditSequence>1</EditSequence><CustomerRef><ListID>C2</ListID><FullName>Acme:Job</FullName></CustomerRef><TxnDate>2024-05-03</TxnDate><RefNumber>1002</RefNumber><Subtotal>500.00</Subtotal><BalanceRemaining>500.00</BalanceRemaining><IsPaid>false</IsPaid></InvoiceRet>
  <InvoiceRet><TxnID>N3</TxnID><TimeCreated>2024-04-03T10:00:00</TimeCreated><TimeModified>2024-04-03T10:00:00</TimeModified><EditSequence>1</EditSequence><CustomerRef><ListID>C4</ListID><FullName>Bell</FullName></CustomerRef><TxnDate>2024-04-03</TxnDate><RefNumber>2001</RefNumber><Subtotal>80.00</Subtotal><BalanceRemaining>0.00</BalanceRemaining><IsPaid>true</IsPaid></InvoiceRet>
</QBStandInCompany>";

        /// <summary>
        /// A new folder per test instance means no two tests share or overwrite each other's
        /// company file.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "qbstandin-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds the value the variable had before this test, so Dispose can put it back and the
        /// test's folder doesn't leak into later tests in the same process.
        /// </summary>
        readonly string saved = Environment.GetEnvironmentVariable("QBSTANDIN_DATA");
        readonly cQBCompany qb;

        public QuickBooksTests()
        {
            // The folder and both files must exist before the variable is set and cQBCompany is
            // built below. The tests expect the open company to be found through QBSTANDIN_DATA
            // and open-company.txt.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "test.xml"), Company);
            // Names the company file relative to the folder. ConnectsAndReadsCompanyInfo expects
            // it to resolve to dir plus test.xml, and NoCompanyOpenIsAConnectionError deletes this
            // file.
            File.WriteAllText(Path.Combine(dir, "open-company.txt"), "test.xml\n");
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", dir);
            RalriRex.cSharedConfiguration.CustomerMaxReturned = 2;
            RalriRex.cSharedConfiguration.InvoiceMaxReturned = 2;
            // The callback discards whatever it is given. The same empty first argument and no-op
            // callback are used for the second instance in the guid test.
            qb = new cQBCompany("", (l, m, c) => { });
        }

        /// <summary>
        /// Deletes recursively, so anything the test wrote into the company folder goes with it.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", saved);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Pays invoice N1 for customer C1 and casts GenericObject to the id of the new payment.
        /// Repeated calls each add a payment against the same 1000 balance, e.g. PayAcme(100) and
        /// PayAcme(50) in the deposit test.
        /// </summary>
        string PayAcme(double amount) => (string)qb.Apply_A_Payment_To_An_Invoice("N1", "C1", DateTime.Today, "R1", amount, "P1", "test").GenericObject;

        /// <summary>
        /// Builds a deposit into account A1 (Checking) with no rows. Each caller adds the sales
        /// rows and line items, and the amount must match what those rows add up to.
        /// </summary>
        static DepositRecord Deposit(double amount)
        {
            var d = new DepositRecord { Amount = amount, Description = "Batch", Date = DateTime.Today };
            d.DepositToAccountRef.id = "A1";
            d.DepositToAccountRef.fullname = "Checking";
            return d;
        }

        [Fact]
        public void ConnectsAndReadsCompanyInfo()
        {
            var r = qb.Load_Company_Info();

            Assert.True(r.success, r.GetMessage());
            Assert.Equal("Test Gardens", qb.CompanyName);
            Assert.Equal("Lakeview", qb.City);
            // The file name is expected as the full path, the folder joined with the name read
            // from open-company.txt, not the bare "test.xml".
            Assert.Equal(Path.Combine(dir, "test.xml"), qb.CompanyFileName);
        }

        [Fact]
        public void CompanyGuidIsWrittenAsDataExtensionAndReadBack()
        {
            qb.Load_Company_Info();
            var again = new cQBCompany("", (l, m, c) => { });
            // A second instance reading the same company file must come back with the guid the
            // first one wrote, not a new one.
            again.Load_Company_Info();

            Assert.False(string.IsNullOrEmpty(qb.TaldeToGuid));
            Assert.Equal(qb.TaldeToGuid, again.TaldeToGuid);
            // Reads the data extension directly, so the test also checks where the guid is stored,
            // not just that both instances agree.
            Assert.Equal(qb.TaldeToGuid, (string)again.QueryCompanyDataExtension(cQBCompany.TaldeTo_Company_Guid_FieldName).GenericObject);
        }

        [Fact]
        public void LoadsActiveCustomersAndOpenInvoicesThroughQbXml()
        {
            Assert.True(qb.Load_All_Customers().success);
            // C3 is inactive and is expected to be absent. The keys are sorted because the
            // dictionary's order isn't relied on.
            Assert.Equal(new[] { "C1", "C2", "C4" }, qb.Customers.Keys.OrderBy(k => k));
            Assert.Equal("C1", qb.Customers["C2"].ParentListID);

            // The filter names only Acme, yet 1002 belongs to the job Acme:Job (C2), so the result
            // is expected to include the child job's invoice. N3, Bell's paid invoice, is
            // excluded.
            Assert.True(qb.Load_All_Open_Invoices(true, false, "", "Acme").success);
            Assert.Equal(new[] { "1001", "1002" }, qb.Invoices.Values.Select(i => i.RefNumber).OrderBy(n => n));
        }

        [Fact]
        public void CustomerWithOnlyAShippingAddressGivesItToTheCard()
        {
            Assert.True(qb.Load_All_Customers().success);
            var card = qb.Customers["C4"].ToSimplifiedCustomer();

            // C4 has no billing address, so the card is expected to take the shipping address.
            // Addr1 and Addr2 are joined with one space and PostalCode fills Zip.
            Assert.Equal("5 Oak Rd Unit 2", card.Address);
            Assert.Equal("55003", card.Zip);
        }

        [Fact]
        public void PaymentExistsCheckFindsOnlyRecordedPayments()
        {
            string payment = PayAcme(100);

            // The same id is expected to be found once recorded, while an id never issued is
            // expected to fail. A fresh payment is also expected to be ready for deposit.
            Assert.True(qb.VerifyPmtTxnExistsInQuickBooks(payment).success);
            Assert.False(qb.VerifyPmtTxnExistsInQuickBooks("NO-SUCH-TXN").success);
            Assert.True(qb.VerifyPmtTxnReadyForDeposit(payment).success);
        }

        [Fact]
        public void PaymentUnderACommaDecimalCultureKeepsItsAmount()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so the 25.46 payment is recorded under that
            // culture to check the amount isn't misread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The finally restores the thread's culture even if the payment throws, and before the
            // balance is read back.
            try { PayAcme(25.46); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

            // 1000 − 25.46 = 974.54, compared to 2 decimal places. A misread amount would leave a
            // different balance.
            Assert.Equal(974.54, qb.Load_An_Invoice("N1", false).BalanceRemaining, 2);
        }

        [Fact]
        public void DepositTakesThePaymentOutOfUndepositedFunds()
        {
            // Two payments are recorded, but only the first is linked to the deposit. The second
            // must still be ready for deposit afterwards.
            string payment = PayAcme(100), other = PayAcme(50);
            var d = Deposit(95);
            var sale = new DepositEntityRecord { rowtype = DepositRowType.SalesArea };
            sale.linkedTx.id = payment;
            d.SalesArea.Add(sale);
            // A −5 fee line against A2 (Merchant Fees), so the deposit of 95 equals the linked 100
            // payment less 5.
            var fee = new DepositEntityRecord { rowtype = DepositRowType.LineItem, Amount = -5, Description = "fees" };
            fee.LineItem.Account.id = "A2";
            d.TotalsArea.Add(fee);

            var r = qb.Apply_Deposits(new List<DepositRecord> { d }, "");

            // Single() also asserts that exactly one posting result came back for the one deposit.
            var posted = ((List<DepositPostingResult>)r.GenericObject).Single();
            Assert.True(posted.success, posted.GetMessage());
            Assert.False(string.IsNullOrEmpty(posted.DepositId));
            // Once deposited, the linked payment is expected to no longer be ready for deposit.
            Assert.False(qb.VerifyPmtTxnReadyForDeposit(payment).success);
            Assert.True(qb.VerifyPmtTxnReadyForDeposit(other).success);
        }

        [Fact]
        public void RefundPostsAJournalEntryAndAnInvoiceOnlyDeposit()
        {
            string payment = PayAcme(100);
            // A negative total: the 100 payment less the 130 accounting amount of the A3 (Refunds)
            // item row gives −30.
            var d = Deposit(-30);
            var sale = new DepositEntityRecord { rowtype = DepositRowType.SalesArea };
            sale.linkedTx.id = payment;
            d.SalesArea.Add(sale);
            var item = new DepositEntityRecord { rowtype = DepositRowType.ITEM, Amount = 100 };
            item.LineItem.Account.id = "A3";
            item.LineItem.AccountingAmount = 130;
            d.SalesArea.Add(item);

            var r = qb.Apply_Deposits(new List<DepositRecord> { d }, "");

            var posted = (List<DepositPostingResult>)r.GenericObject;
            // One deposit is expected to produce two posting results, both successful, with the
            // second of type INVOICE_ONLY.
            Assert.Equal(2, posted.Count);
            Assert.All(posted, p => Assert.True(p.success, p.GetMessage()));
            Assert.Equal(DepositRecordType.INVOICE_ONLY, posted[1].depositRecordType);
        }

        [Fact]
        public void OtherChargeItemsKeepTheirNames()
        {
            Assert.True(qb.Load_All_Items().success);
            Assert.Equal("Fee", qb.Items["I2"].FullName);
            // The description is taken from the other-charge item's SalesOrPurchase Desc.
            Assert.Equal("Card fee", qb.Items["I2"].Description);
        }

        [Fact]
        public void SalesTaxItemsLoad()
        {
            Assert.True(qb.Load_All_SalesTaxCode_Items().success);
            // Sales-tax items are keyed by their ListID.
            Assert.Equal("State Tax", qb.SalesTaxItems["X1"].Name);
        }

        [Fact]
        public void NoCompanyOpenIsAConnectionError()
        {
            // The cQBCompany already exists from the constructor, so the missing open company is
            // only noticed when the next load runs.
            File.Delete(Path.Combine(dir, "open-company.txt"));

            var r = qb.Load_Company_Info();

            Assert.False(r.success);
            // A missing open company must be reported as a connection error, not only as a
            // failure.
            Assert.True(r.IsConnectionError);
        }
    }
}
