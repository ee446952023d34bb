/*
 * Carries one customer lookup or update result, holding the customer beside the base result
 * fields.
 */
using VeldeDex;
using PelviRia;
using QBFC16Lib;

namespace PelveTor
{
	public class QBCustomerResults : QBResults
	{
		public cQBCustomer customer;

		public QBCustomerResults() : base()
		{
			customer = null;
		}
	}
}
