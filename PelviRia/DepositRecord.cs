/*
 * Models a deposit as a tree of records and converts it to and from tag-based text through the
 * Utility helpers. DepositRecord holds header values, three lists of DepositEntityRecord, batch
 * ids and document references. Each DepositEntityRecord nests a DepositLineDetail and a LinkedTx,
 * and each parent wraps its children's Serialize output under a named element. Deserialize looks
 * up the same tag names on the way back, so the names used in Serialize and Deserialize must stay
 * matched for a record to round-trip.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SlimCD;

namespace PelviRia
{
    /// <summary>
    /// Top-level deposit whose fields are public and read directly by callers. The constructor
    /// leaves every reference non-null, so Serialize and Deserialize can run on a fresh instance.
    /// </summary>
    public class DepositRecord
    {
        public GLAccountRef DepositToAccountRef;
        public DateTime Date;
        public double Amount;
        public string Description;

        /// <summary>
        /// SalesArea, RefundsArea and TotalsArea are serialized separately, each under its own area
        /// element, with every entry wrapped in a DepositEntityRecord element.
        /// </summary>
        public List<DepositEntityRecord> SalesArea;
        public List<DepositEntityRecord> RefundsArea;
        public List<DepositEntityRecord> TotalsArea;
        /// <summary>
        /// Written as one int element per id under a batchids element, in list order.
        /// </summary>
        public List<int>batchids;

        public List<DocumentReference> DocumentReferences;

        public int ErrorCount;
        public DepositRecord()
        {
            DepositToAccountRef = new GLAccountRef();
            Date = DateTime.Now;
            Amount = 0;
            Description = "";

            SalesArea = new List<DepositEntityRecord>();
            RefundsArea = new List<DepositEntityRecord>();
            TotalsArea = new List<DepositEntityRecord>();
            batchids = new List<int>();
            DocumentReferences = new List<DocumentReference>();
            ErrorCount = 0;
        }

        /// <summary>
        /// Wraps each entry's serialized body in its own DepositEntityRecord element and joins
        /// them. A null or empty list yields an empty string, so the enclosing area element is
        /// still written, just empty.
        /// </summary>
        internal string SerializeDepositEntityList(List<DepositEntityRecord> list)
        {
            string s = "";
            if (list != null && list.Count > 0)
            {
                foreach (DepositEntityRecord x in list)
                {
                    s += Utility.xml("DepositEntityRecord", x.Serialize(), false);
                }
            }

            return s;
        }

        public string Serialize()
        {
            // Any area list a caller set to null is replaced with an empty one before serializing,
            // so the three area elements are always present in the output.
            SalesArea = SalesArea ?? new List<DepositEntityRecord>();
            RefundsArea = RefundsArea ?? new List<DepositEntityRecord>();
            TotalsArea = TotalsArea ?? new List<DepositEntityRecord>() ;
            string salesXml = SerializeDepositEntityList(this.SalesArea);
            string refundsXml = SerializeDepositEntityList(this.RefundsArea);
            string totalsXml = SerializeDepositEntityList(this.TotalsArea);

            string ids = "";
            foreach( int i in batchids )
            {
                ids += Utility.xml("int", i.ToString(), true);
            }

            string refs = "";
            foreach (DocumentReference d in DocumentReferences)
            {
                // References are joined without an added wrapper here, and Deserialize expects
                // each one to appear as a DocumentReference element.
                refs += d.Serialize();
            }

            // Amount is written with two decimals, so 12.5 becomes 12.50 and 3.456 becomes 3.46.
            // Date uses DateTime.ToString() with the current culture, so the reading side must
            // parse that same format.
            return Utility.xml("DepositRecord",
                Utility.xml("DepositToAccountRef", DepositToAccountRef.Serialize(), false) +
                Utility.xml("Date", Date.ToString(), true) +
                Utility.xml("Amount", Amount.ToString("0.00"), true) +
                Utility.xml("Description", Description, true) +
                Utility.xml("SalesArea", salesXml, false) +
                Utility.xml("RefundsArea", refundsXml, false) +
                Utility.xml("TotalsArea", totalsXml, false) +
                Utility.xml("batchids", ids, false) +
                Utility.xml("DocumentReferences", refs, false) +
                Utility.xml("ErrorCount", this.ErrorCount.ToString(), false)
                , false
            );

        }

        /// <summary>
        /// Extracts the named area element, then every ItemName child inside it, and deserializes
        /// each child into a new DepositEntityRecord. A missing area or an area with no items gives
        /// an empty list, never null.
        /// </summary>
        internal List<DepositEntityRecord> DeserializeDepositEntityList(string xml, string AreaName, string ItemName )
        {
            List<DepositEntityRecord> list = new List<DepositEntityRecord>();

            string area = Utility.XMLExtract(xml, AreaName, false, false);
            List<string> area_items = Utility.XMLExtractMulti(area, ItemName, false);

            if (area_items != null && area_items.Count > 0)
            {
                foreach (string x in area_items)
                {
                    DepositEntityRecord d = new DepositEntityRecord();
                    d.Deserialize(x);
                    list.Add(d);
                }
            }
            return list;
        }

        /// <summary>
        /// Reads each field by tag name from the whole xml. DepositToAccountRef is filled in place,
        /// so it must be non-null, which the constructor ensures.
        /// </summary>
        public void Deserialize(string xml)
        {
            string s = Utility.XMLExtract(xml, "DepositToAccountRef", false, false);
            this.DepositToAccountRef.Deserialize(s);
            // DateTime.Now is passed alongside the extracted text, the same value the constructor
            // uses as its default.
            this.Date = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "Date", false, false), DateTime.Now);
            this.Amount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "Amount", false, false), 0, 2);
            this.Description = Utility.XMLExtract(xml, "Description", false, false);

            // The three areas are replaced with newly built lists, so their earlier contents are
            // dropped.
            this.SalesArea = DeserializeDepositEntityList(xml, "SalesArea", "DepositEntityRecord");
            this.RefundsArea = DeserializeDepositEntityList(xml, "RefundsArea", "DepositEntityRecord");
            this.TotalsArea = DeserializeDepositEntityList(xml, "TotalsArea", "DepositEntityRecord");

            List<string> sl;
            // batchids and DocumentReferences are appended to rather than replaced, so any entries
            // already present stay ahead of the parsed ones. Each id's text goes through
            // safe_str_to_int with 0 passed alongside it.
            sl = Utility.XMLExtractMulti(Utility.XMLExtract(xml, "batchids", false, false), "int", false);
            foreach( string sx in sl )
            {
                batchids.Add(Utility.safe_str_to_int(sx, 0));
            }


            sl = Utility.XMLExtractMulti(Utility.XMLExtract(xml, "DocumentReferences", false, false), "DocumentReference", false);
            foreach (string sx in sl)
            {
                DocumentReference d = new DocumentReference();
                d.Deserialize(sx);
                DocumentReferences.Add(d);
            }

            ErrorCount = Utility.XMLExtractI(xml, "ErrorCount");
        }

    }


	/// <summary>
	/// One account posting made of an account, an amount and a debit/credit indicator that defaults
	/// to "D". Serialize returns bare elements with no wrapper, and DepositEntityRecord places them
	/// under LineItem.
	/// </summary>
	public class DepositLineDetail
	{
		public GLAccountRef Account;
		public double AccountingAmount;
		public string DebitCreditIndicator;

        public DepositLineDetail()
        {
            Account = new GLAccountRef();
            AccountingAmount = 0;
            DebitCreditIndicator = "D";
        }

        public string Serialize()
        {
            return Utility.xml("Account", Account.Serialize(), false) +
                Utility.xml("AccountingAmount", AccountingAmount.ToString("0.00"), true) + Utility.xml("DebitCreditIndicator", DebitCreditIndicator, true); 
        }

        /// <summary>
        /// Account is deserialized into the instance the constructor created, and the indicator is
        /// stored exactly as extracted.
        /// </summary>
        public void Deserialize(string xml)
        {
            string s = Utility.XMLExtract(xml, "Account", false, false);
            this.Account.Deserialize(s);

            this.AccountingAmount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "AccountingAmount", false, false), 0, 2);
            this.DebitCreditIndicator = Utility.XMLExtract(xml, "DebitCreditIndicator", false, false);
            
        }
    }

    /// <summary>
    /// One row within a deposit area, with rowtype defaulting to LineItem. It carries its own
    /// amount, count and description, sales receipt values, a nested line detail, a linked
    /// transaction and a gate id.
    /// </summary>
    public class DepositEntityRecord
    {
        public DepositRowType rowtype;
        public double Amount;
        public int Count;
        public string Description;

        public double SalesReceiptAmount;
        public string SalesReceiptDescription;

        public DepositLineDetail LineItem;

        public LinkedTx linkedTx;
        public int gateid;

        public DepositEntityRecord()
        {
            rowtype = DepositRowType.LineItem;
            Amount = 0;
            Count = 0;
            Description = "";

            SalesReceiptAmount = 0;
            SalesReceiptDescription = "";

            LineItem = new DepositLineDetail();
            linkedTx = new LinkedTx();
            gateid = 0;
        }

        /// <summary>
        /// A null LineItem or linkedTx produces an empty element instead of an exception. rowtype
        /// is written by enum name (for example LineItem), which is the form Enum.Parse reads back.
        /// </summary>
        public string Serialize()
        {
            string liserialized = "";
            if (LineItem != null)
            {
                liserialized = LineItem.Serialize();
            }
            string ltxserialized = "";
            if (linkedTx != null)
            {
                ltxserialized = linkedTx.Serialize();
            }

            return Utility.xml("rowtype", rowtype.ToString(), true) +
                Utility.xml("Amount", Amount.ToString("0.00"), true) +
                Utility.xml("Count", Count.ToString(), true) +
                Utility.xml("Description", this.Description, true) +
                Utility.xml("SalesReceiptAmount", SalesReceiptAmount.ToString("0.00"), true) +
                Utility.xml("SalesReceiptDescription", SalesReceiptDescription, true) +
                Utility.xml("LineItem", liserialized, false ) +
                Utility.xml("LinkedTx", ltxserialized, false ) +
                Utility.xml("GateId", gateid.ToString(), true);
        }

        /// <summary>
        /// Fills this instance in place. LineItem and linkedTx are deserialized into the existing
        /// objects, so both must be non-null when this is called.
        /// </summary>
        public void Deserialize(string xml)
        {
            string x;
            x = Utility.XMLExtract(xml, "rowtype", false, false);
            // Enum.Parse throws on an empty or unknown name, and the empty catch then leaves
            // rowtype at its previous value, which is LineItem on a new instance. A numeric string
            // such as 1 also parses, to the member with that value.
            try
            {
                rowtype = (DepositRowType)Enum.Parse(typeof(DepositRowType), x);
            }
            catch { };

            this.Amount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "Amount", false, false), 0, 2);
            this.Count = Utility.XMLExtractI(xml, "Count");
            this.Description = Utility.XMLExtract(xml, "Description", false, false);

            this.SalesReceiptAmount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "SalesReceiptAmount", false, false), 0, 2);
            this.SalesReceiptDescription = Utility.XMLExtract(xml, "SalesReceiptDescription", false, false);

            string lineItemXml = Utility.XMLExtract(xml, "LineItem", false, false);
            LineItem.Deserialize(lineItemXml);

            string linkedTxXml = Utility.XMLExtract(xml, "LinkedTx", false, false);
            linkedTx.Deserialize(linkedTxXml);

            // The field is named gateid, but both Serialize and Deserialize use the tag GateId.
            this.gateid = Utility.XMLExtractI(xml, "GateId");
        }

    }
}
