/*
 * Collects every CustomerRet block in an XML response string into a list of parsed customer
 * records.
 */
using TaldeTo;
using System.Collections.Generic;

namespace VeldeDex
{
    public class QBCustomerRets
    {
        public List<QBCustomerRet> CustomerRets;

        public QBCustomerRets(string xml)
        {
            CustomerRets = new List<QBCustomerRet>();
            Load(xml);
        }

        public void Clear()
        {
            CustomerRets.Clear();
        }

        /// <summary>
        /// Load appends, so calling it again without Clear keeps the earlier records.
        /// </summary>
        public void Load(string xml)
        {
            List<string> CustomerRetBlocks = Utility.XMLExtractMulti(xml, "CustomerRet", false);

            // A null block list adds nothing.
            if (CustomerRetBlocks != null)
            {
                foreach (string CustomerRetBlock in CustomerRetBlocks)
                {
                    QBCustomerRet cr = new QBCustomerRet(CustomerRetBlock);
                    CustomerRets.Add(cr);
                }
            }
        }

    }
}
