/*
 * Models one invoice row for a grid: transaction details, paid flag and balance. A caller can
 * optionally attach a document record with its site name and a document session. Status text is
 * built from the paid flag and the attachments, and asStringArray gives the ten display cells in
 * column order.
 */
using PelviRia;

namespace FendaNex
{
    public class cGridInvoiceRow
    {
        public string txnID;
        public string txnNumber;
        public System.DateTime txnDate;
        public System.DateTime dueDate;
        public string customerName;
        public double total;
        public double balance;
        public bool qbPaid;
        public string siteName;
        public DocumentRecord documentRecord;
        public DocumentSession documentSession;
        public int GridInvoice_Row_Index;

        // contructor
        public cGridInvoiceRow(string TxnID,string TxnNumber, System.DateTime TxnDate, System.DateTime DueDate, string CustomerName, double Total, double Balance, bool QBPaid)
        {
            txnID = TxnID;
            txnNumber = TxnNumber;
            txnDate = TxnDate;
            dueDate = DueDate;
            customerName = CustomerName;
            total = Total;
            balance = Balance;
            qbPaid = QBPaid;
            siteName = "";
            documentRecord = null;
            documentSession = null;
            // The row index starts at -1 and stays there until a caller assigns it.
            GridInvoice_Row_Index = -1;
        }

        public void AddDocumentRecord(DocumentRecord DocRec, string sitename)
        {
            documentRecord = DocRec;
            // The site name is stored only together with a document record; without one it stays
            // empty.
            siteName = sitename;
        }
        public void AddDocumentSession(DocumentSession DocSes)
        {
            documentSession = DocSes;
        }

        public string qbStatus()
        {
            string rstr = "";

            if (qbPaid)
            {
                // "Paid In Full" needs the balance to be exactly 0.0. Any other balance, even a
                // tiny leftover, reads "Partially Paid".
                if (balance == 0.0) rstr = "Paid In Full";
                else rstr = "Partially Paid";
            }
            else
            {
                // When qbPaid is false the row is "Unpaid" whatever its balance is.
                rstr = "Unpaid";
            }

            return rstr;
        }

        /// <summary>
        /// Example: record 12, session 5 with gateid 3 gives "D=12  S=5  P=3". With nothing
        /// attached the result is an empty string.
        /// </summary>
        public string taldetoStatus()
        {
            string sstr = "";

            if (documentRecord != null)
            {
                sstr = sstr + "D=" + documentRecord.id + "  ";
            }

            if (documentSession != null)
            {
                sstr = sstr+"S=" + documentSession.id + "  ";

                // The P part is shown only for a positive gateid.
                if (documentSession.gateid > 0)
                {
                    sstr = sstr + "P=" + documentSession.gateid;
                }
            }

            return sstr;
        }

        public string[] asStringArray()
        {
            // Currency and short-date text follow the current culture. The ten entries must stay
            // in the grid's column order.
            return new string[] { txnID, txnNumber, txnDate.ToShortDateString(), dueDate.ToShortDateString(), customerName, total.ToString("C"),balance.ToString("C"),qbStatus(),siteName,taldetoStatus() };
        }
    }
}
