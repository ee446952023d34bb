/*
 * Groups seven GLAccountRef settings, one per posting role, each with a default account set by
 * Clear. Serialize wraps each account's own element text in an element named after its field.
 * Deserialize extracts each named element and hands its content to that account's Deserialize, so
 * the two methods mirror each other.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using SlimCD;


namespace PelviRia
{
	public class GeneralLedgerAccounts{
		public GLAccountRef UndepositedFunds;
		public GLAccountRef SalesRevenue;
		public GLAccountRef SalesTax;
		public GLAccountRef Tip;
		public GLAccountRef Surcharge;
		public GLAccountRef ConvenienceFee;
		public GLAccountRef RefundSalesExpense;
	 
		public GeneralLedgerAccounts(){                                               // New
			Clear();
		}
		public void Clear(){
			// Each role gets a new instance with a fixed name and type and id "0". Several roles
			// share the name "Ask My Accountant" but are separate objects with different types.
			SalesRevenue = new GLAccountRef("Merchandise Sales", "0", "Income" );
			UndepositedFunds = new GLAccountRef("Checking", "0", "Bank");
			SalesTax = new GLAccountRef("Ask My Accountant", "0", "OtherCurrentLiabilities");
			Tip = new GLAccountRef("Ask My Accountant", "0", "OtherCurrentLiabilities");
			Surcharge = new GLAccountRef("Ask My Accountant", "0","OtherCurrentAssets");
			ConvenienceFee = new GLAccountRef("Ask My Accountant", "0","OtherCurrentAssets");
			RefundSalesExpense = new GLAccountRef("Ask My Accountant", "0","Expense");
		}

		public string Serialize() {
			return Utility.xml("SalesRevenue", SalesRevenue.Serialize(), false) +
					Utility.xml("UndepositedFunds", UndepositedFunds.Serialize(), false) +
					Utility.xml("SalesTax", SalesTax.Serialize(), false) +
					Utility.xml("Tip", Tip.Serialize(), false) +
					Utility.xml("Surcharge", Surcharge.Serialize(), false) +
					Utility.xml("ConvenienceFee", ConvenienceFee.Serialize(), false) +
					Utility.xml("RefundSalesExpense", RefundSalesExpense.Serialize(), false);
		}

		public void Deserialize(string xml) {
			// Replacing every field with a fresh instance first means each field is non-null
			// before its Deserialize call below.
			Clear();
			SalesRevenue.Deserialize(Utility.XMLExtract(xml, "SalesRevenue", false, false));
			UndepositedFunds.Deserialize(Utility.XMLExtract(xml, "UndepositedFunds", false, false));
			SalesTax.Deserialize(Utility.XMLExtract(xml, "SalesTax", false, false));
			Tip.Deserialize(Utility.XMLExtract(xml, "Tip", false, false));
			Surcharge.Deserialize(Utility.XMLExtract(xml, "Surcharge", false, false));
			ConvenienceFee.Deserialize(Utility.XMLExtract(xml, "ConvenienceFee", false, false));
			RefundSalesExpense.Deserialize(Utility.XMLExtract(xml, "RefundSalesExpense", false, false));
        }
    }
}
