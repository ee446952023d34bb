/*
 * Holds the attributes of one data extension definition: owner, numeric ID, name, value type, list
 * and transaction requirement flags, and format string.
 */
using QBFC16Lib;
using VeldeDex;

namespace PelveTor
{
	public class CreateCompanyDataExtesionResult
	{
		public string OwnerID;
		public int DataExtID;
		public string DataExtName;
		public ENDataExtType DataExtType;
		public bool DataExtListRequire;
		public bool DataExtTxnRequire;
		public string DataExtFormatString;

		public CreateCompanyDataExtesionResult()
		{
		}
	}
}
