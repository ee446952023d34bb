/*
 * Holds four string identifiers that tie a deposit row to another transaction. They are serialized
 * as bare elements, which DepositEntityRecord wraps under LinkedTx. Also defines
 * DepositEntityTotaler, a count and amount pair that starts at zero.
 */
using System.Web;
using SlimCD;

namespace PelviRia
{
	public class LinkedTx
	{
		public string type;
		public string id;
		public string lineid;
        public string salesreceiptid;

        public LinkedTx () 
        {
            type = "";
            id = "";
            lineid = "";
            salesreceiptid = "";
        }

        /// <summary>
        /// Emits no wrapper of its own; each field is written and read back under a tag of the same
        /// name.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("type", type, true) +
                Utility.xml("id", id, true) +
                Utility.xml("lineid", lineid, true) +
                Utility.xml("salesreceiptid", this.salesreceiptid, true);
        }

        public void Deserialize(string xml)
        {
            this.type = Utility.XMLExtract(xml, "type", false, false);
            this.id = Utility.XMLExtract(xml, "id", false, false);
            this.lineid = Utility.XMLExtract(xml, "lineid", false, false);
            this.salesreceiptid = Utility.XMLExtract(xml, "salesreceiptid", false, false);
        }
    }

    public class DepositEntityTotaler
    {
        public int Count;
        public double Amount;

        public DepositEntityTotaler()
        {
            Count = 0;
            Amount = 0;
        }
    }

}
