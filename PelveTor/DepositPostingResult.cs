/*
 * Pairs one deposit record with the outcome of posting it, adding success, error and status text
 * from the QBResults base. The constructor copies the GL account name, date, amount and
 * description from the record and keeps a reference to it. ToString turns everything into one log
 * line.
 */
using System;
using PelviRia;
using VeldeDex;
using QBFC16Lib;

namespace PelveTor
{
	public class DepositPostingResult : QBResults
	{
		public string GLAccountFullName;
		public DateTime Date;
		public double Amount;
		public string Description;
		public DepositRecordType depositRecordType;
		public string DepositId;
		public DateTime DepositDate;
		public PelviRia.DepositRecord depositRecord;

		public DepositPostingResult(PelviRia.DepositRecord depositrecord): base()
		{
			// Both resets run first, so every field starts blank before the record's values are
			// copied in.
			base.Clear();
			Clear();
			GLAccountFullName = depositrecord.DepositToAccountRef.fullname;
			Date = depositrecord.Date;
			Amount = depositrecord.Amount;
			Description = depositrecord.Description;
			// The deposit ID and date start blank here; the constructor never fills them from the
			// record.
			DepositId = "";
			DepositDate = DateTime.MinValue;
			depositRecord = depositrecord;
		}
		
		public override void Clear()
		{
			base.Clear();
			GLAccountFullName = "";
			Date = DateTime.MinValue;
			Amount = 0.0;
			Description = "";
			DepositId = "";
			DepositDate = DateTime.MinValue;
			depositRecord = null;
		}
		
		public override string ToString()
		{
			// The "0.00-" format puts a literal hyphen after two decimals, so 12.5 prints as
			// "12.50-".
			return "Deposit Posting Result : " + Date.ToShortDateString() 
				+ " " + Date.ToShortTimeString() + " "
				+ Description.PadRight(30)
				+ " - Amount : " + Amount.ToString("0.00-")
				+ " " + (success ? "Success" : "Failure")
				+ " - " + errorMsg
				+ " " + StatusMessage;

		}
	}

}
