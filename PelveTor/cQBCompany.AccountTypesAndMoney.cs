/*
 * Part of cQBCompany: fills the company's table of GL account types and rounds money values.
 * Load_GL_AccountTypes replaces the whole table with a fixed set of sixteen types. Each entry is
 * keyed by the same code it stores as Code, and its Description holds the readable name shown by
 * ToString. SafeMoney is a small helper for cutting a double to two decimals.
 */
using PelviRia;


namespace PelveTor
{
	public partial class  cQBCompany
	{
		void Load_GL_AccountTypes()
		{	// http://developer.intuit.com/qbSDK-current/Common/newOSR/index.html#/Model/ACCOUNTTYPE_Constants.htm
			// Clearing first means a repeat call rebuilds the table instead of adding the same
			// keys again.
			GLAccountTypes.Clear();
			GLAccountTypes.Add("ATINCOME", new cQBGLAccountType("ATINCOME", "Income"));
			GLAccountTypes.Add("ATEXPENSE", new cQBGLAccountType("ATEXPENSE", "Expense"));
			GLAccountTypes.Add("ATCOSTOFGOODSSOLD", new cQBGLAccountType("ATCOSTOFGOODSSOLD", "Cost of Goods Sold"));
			GLAccountTypes.Add("ATOTHERINCOME", new cQBGLAccountType("ATOTHERINCOME", "Other Income"));
			GLAccountTypes.Add("ATOTHEREXPENSE", new cQBGLAccountType("ATOTHEREXPENSE", "Other Expense"));
			GLAccountTypes.Add("ATFIXEDASSET", new cQBGLAccountType("ATFIXEDASSET", "Fixed Asset"));
			GLAccountTypes.Add("ATBANK", new cQBGLAccountType("ATBANK", "Bank"));
			GLAccountTypes.Add("ATLOAN", new cQBGLAccountType("ATLOAN", "Loan"));
			GLAccountTypes.Add("ATCREDITCARD", new cQBGLAccountType("ATCREDITCARD", "Credit Card"));
			GLAccountTypes.Add("ATEQUITY", new cQBGLAccountType("ATEQUITY", "Equity"));
			GLAccountTypes.Add("ATACCOUNTSRECEIVABLE", new cQBGLAccountType("ATACCOUNTSRECEIVABLE", "Accounts Receivable"));
			GLAccountTypes.Add("ATOTHERCURRENTASSET", new cQBGLAccountType("ATOTHERCURRENTASSET", "Other Current Asset"));
			GLAccountTypes.Add("ATOTHERASSET", new cQBGLAccountType("ATOTHERASSET", "Other Asset"));
			GLAccountTypes.Add("ATACCOUNTSPAYABLE", new cQBGLAccountType("ATACCOUNTSPAYABLE", "Accounts Payable"));
			GLAccountTypes.Add("ATOTHERCURRENTLIABILITY", new cQBGLAccountType("ATOTHERCURRENTLIABILITY", "Other Current Liability"));
			GLAccountTypes.Add("ATLONGTERMLIABILITY", new cQBGLAccountType("ATLONGTERMLIABILITY", "Long Term Liability"));
		}

		/// <summary>
		/// Rounds by formatting to two decimals and parsing the text back, so 12.3456 becomes
		/// "12.35" and then 12.35. Both steps use the current culture, which keeps the decimal
		/// separator consistent.
		/// </summary>
		double SafeMoney(double amount)
		{
			return double.Parse(amount.ToString("0.00"));
		}
	}
}
