/*
 * Posts deposit records to the company file through QBFC, loads and adds G/L accounts, reads
 * company preferences, and strips tagged spans out of note text. Each operation opens its own
 * QBConnection, appends requests to that connection's requestMsgSet, sends them with
 * TaldeToDoRequests and closes the connection. The account and preference methods then pass the
 * stored responseMsgSet to Parse_Response with a private parser delegate that turns the response
 * Detail into a QBObjectResults GenericObject. Apply_Deposits reads its responses inline instead.
 * On a failed open, every method copies the connection's status fields into its result and adds a
 * fallback message when none came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentSessionsLibrary;
using QBFC16Lib;
using PelviRia;
using VeldeDex;
using RalriRex;
namespace PelveTor
{
	public partial class cQBCompany
	{
		/// <summary>
		/// Posts every deposit over one shared connection. A negative Amount is treated as a refund
		/// and posted as a journal entry; any other amount is posted as a DepositAdd. GenericObject
		/// ends up as the list of DepositPostingResult, one or two entries per deposit, and
		/// ret.success is recomputed at the end from all of them.
		/// </summary>
		public QBObjectResults Apply_Deposits(List<DepositRecord> deposits, string salesTaxVendorListId)
		{
			QBConnection qbObj = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
			QBObjectResults ret = new QBObjectResults();
			var results = qbObj.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
			if (results.success)
			{
				Add2Log(enumLogLevel.VERBOSE, "Apply_Deposits()");
				Add2Log(enumLogLevel.VERBOSE, "ApplyDeposits() - Opening Connection");
				var depositPostingResults = new List<DepositPostingResult>();
				// The list is attached before the loop, so every result added below is already
				// visible through ret.GenericObject.
				ret.GenericObject = depositPostingResults;

				foreach (var deposit in deposits)
				{
					var depositPostingResult = new DepositPostingResult(deposit);
					if (deposit.Amount < 0) //this is a refund
					{
						// Clearing first keeps requests appended for an earlier deposit from going
						// out again in this deposit's batch.
						qbObj.requestMsgSet.ClearRequests();
						//first see if there is a sales charge amount
						double totalSalesAmount = 0.00;
						// Only ITEM rows count toward this sum. For example, rows ITEM 10, ITEM 5
						// and a non-item row of -40 give 15.
						foreach (var C in deposit.SalesArea)
						{
							if (C.rowtype == DepositRowType.ITEM) //it is an item sale
								totalSalesAmount += C.Amount;
						}
						if (totalSalesAmount > 0)
						{
							// This invoice-only result goes into the list ahead of the journal
							// entry's own result, so a refund with item sales adds two entries.
							depositPostingResults.Add(MakeInvoiceOnlyDeposit(qbObj.sessionManager, qbObj.requestMsgSet, deposit, totalSalesAmount));
						}

						// The journal entry's own result also carries the INVOICE_ONLY record
						// type.
						depositPostingResult.depositRecordType = DepositRecordType.INVOICE_ONLY;
						IJournalEntryAdd JournalEntryAddRq = qbObj.requestMsgSet.AppendJournalEntryAddRq();
						JournalEntryAddRq.TxnDate.SetValue(deposit.Date);
						// The three areas are written in the order sales, refunds, totals, and the
						// single credit line to the deposit-to account is appended after all of
						// them.
						MakeJournalEntryAreaRecords(JournalEntryAddRq, deposit.SalesArea, salesTaxVendorListId);
						MakeJournalEntryAreaRecords(JournalEntryAddRq, deposit.RefundsArea, salesTaxVendorListId);
						MakeJournalEntryAreaRecords(JournalEntryAddRq, deposit.TotalsArea, salesTaxVendorListId);

						IORJournalLine creditLine = JournalEntryAddRq.ORJournalLineList.Append();
						creditLine.JournalCreditLine.AccountRef.ListID.SetValue(deposit.DepositToAccountRef.id);
						creditLine.JournalCreditLine.AccountRef.FullName.SetValue(deposit.DepositToAccountRef.fullname);
						// Example: Amount -50 with item sales of 15 gives |-50 - 15| = 65.
						var totalAmount = Math.Abs(deposit.Amount - totalSalesAmount); //should be refund amount
						// This rounds to two decimals by formatting and reparsing, e.g. 65.456
						// becomes "65.46" and then 65.46. Both calls use the current culture, so
						// the round trip stays consistent.
						totalAmount = double.Parse(totalAmount.ToString("0.00"));
						creditLine.JournalCreditLine.Amount.SetValue(totalAmount);
						creditLine.JournalCreditLine.Memo.SetValue(deposit.Description);

						try
						{
							qbObj.responseMsgSet = qbObj.TaldeToDoRequests(qbObj.requestMsgSet);
						}
						catch (Exception ex)
						{
							// A null response set sends control to the null branch below. That
							// branch keeps this exception message and marks the result failed.
							qbObj.responseMsgSet = null;
							depositPostingResult.success = false;
							depositPostingResult.errorMsg = ret.errorMsg = ex.Message;
							Add2Log(enumLogLevel.ERROR11, $"Apply_Deposits(1) - Exception : {ex.Message}");
						}
						if (qbObj.responseMsgSet != null)
						{
							var responseList = qbObj.responseMsgSet.ResponseList;
							if (responseList != null)
							{
								// A response counts as successful only if it has status 0, is a
								// JournalEntryAddRs and has a non-null Detail. With an empty
								// response list, 0 equals 0 and the deposit counts as a success.
								int successful = 0;
								int responselistcount = responseList.Count;
								for (int i = 0; i < responseList.Count; i++)
								{
									var response = responseList.GetAt(i);
									if (response.StatusCode == 0)
									{
										Add2Log(enumLogLevel.VERBOSE,$"Add Deposit Returned {response.StatusCode.ToString()} {response.StatusMessage}");

										if ((ENResponseType)response.Type.GetValue() == ENResponseType.rtJournalEntryAddRs)
										{
											if (response.Detail == null)
											{
												Add2Log(enumLogLevel.VERBOSE,"Apply_Deposits - null Detail");
											}
											else
											{
												IJournalEntryRet JournalEntryRet = (IJournalEntryRet)response.Detail;
												depositPostingResult.DepositId = JournalEntryRet.TxnID.GetValue();
												depositPostingResult.DepositDate = JournalEntryRet.TimeCreated.GetValue();
												successful++;
											}
										}
									}
									else
									{
										// Both the deposit result and ret get the message. The
										// status fields are copied only when a severity is
										// present, and a later failing response overwrites an
										// earlier one.
										depositPostingResult.errorMsg = ret.errorMsg = $"StatusCode {response.StatusCode.ToString()} is Not Zero";
										if (!string.IsNullOrEmpty(response.StatusSeverity))
										{
											depositPostingResult.StatusCode = ret.StatusCode = response.StatusCode;
											depositPostingResult.StatusMessage = ret.StatusMessage = response.StatusMessage;
											depositPostingResult.StatusSeverity = ret.StatusSeverity = response.StatusSeverity;
										}
									}
								}
								// ret.success is set here for each deposit, but the loop after the
								// connection closes overwrites it.
								depositPostingResult.success = ret.success = (successful == responselistcount);
							}
							else
							{
								depositPostingResult.errorMsg = ret.errorMsg = "ResponseList is null";
								depositPostingResult.success = ret.success = false;
							}
						}
						else
						{
							if (depositPostingResult.errorMsg == "")
							{
								depositPostingResult.errorMsg = ret.errorMsg = "ResponseMsgSet is null";
							}
							depositPostingResult.success = ret.success = false;
						}
					}
					else
					{ 
						// This is the branch for an Amount of zero or more, posted as a single
						// DepositAdd with one line per area row.
						depositPostingResult.depositRecordType = DepositRecordType.DEPOSIT;
						qbObj.requestMsgSet.ClearRequests();
						IDepositAdd DepositAddRq = qbObj.requestMsgSet.AppendDepositAddRq();
						DepositAddRq.TxnDate.SetValue(deposit.Date);
						DepositAddRq.DepositToAccountRef.FullName.SetValue(deposit.DepositToAccountRef.fullname);
						DepositAddRq.DepositToAccountRef.ListID.SetValue(deposit.DepositToAccountRef.id);
						DepositAddRq.Memo.SetValue(deposit.Description);
						// Area rows are appended in the order sales, refunds, totals, after the
						// header fields, on the same request.
						MakeDepositAreaRecords(DepositAddRq, deposit.SalesArea, salesTaxVendorListId);
						MakeDepositAreaRecords(DepositAddRq, deposit.RefundsArea, salesTaxVendorListId);
						MakeDepositAreaRecords(DepositAddRq, deposit.TotalsArea, salesTaxVendorListId);
						// Resetting to empty lets the null-response branch below tell whether the
						// catch already recorded an exception message.
						depositPostingResult.errorMsg = "";
						try
						{
							qbObj.responseMsgSet = qbObj.TaldeToDoRequests(qbObj.requestMsgSet);
						}
						catch (Exception ex)
						{
							// The catch does not set success here. The null-response branch below
							// marks the result failed.
							qbObj.responseMsgSet = null;
							depositPostingResult.errorMsg = ret.errorMsg = ex.Message;
							Add2Log(enumLogLevel.ERROR11, $"Apply_Deposits(2) - Exception : {ex.Message}");
						}
						if (qbObj.responseMsgSet != null)
						{
							var responseList = qbObj.responseMsgSet.ResponseList;
							if (responseList != null)
							{
								int responseCount = responseList.Count;
								int successful = 0;

								// The counting rule matches the refund path, but it looks for
								// DepositAddRs. A zero-status response of any other type leaves
								// successful below responseCount and so fails the deposit.
								for (int i = 0; i < responseList.Count; i++)
								{
									var response = responseList.GetAt(i);
									if (response.StatusCode == 0)
									{
										Add2Log(enumLogLevel.VERBOSE, $"Add Deposit Returned {response.StatusCode.ToString()} {response.StatusMessage}");

										if ((ENResponseType)response.Type.GetValue() == ENResponseType.rtDepositAddRs)
										{
											if (response.Detail == null)
											{
												// Unlike the journal path, a missing Detail here is
												// logged as an error, and it also keeps the deposit
												// from counting as successful.
												Add2Log(enumLogLevel.ERROR11, "Apply_Deposits(2) - null Detail");
											}
											else
											{
												IDepositRet DepositRet = (IDepositRet)response.Detail;
												depositPostingResult.DepositId = DepositRet.TxnID.GetValue();
												depositPostingResult.DepositDate = DepositRet.TimeCreated.GetValue();
												successful++;
											}
										}
									}
									else
									{
										depositPostingResult.errorMsg = ret.errorMsg = $"StatusCode {response.StatusCode.ToString()} is Not Zero";
										if (!string.IsNullOrEmpty(response.StatusSeverity))
										{
											depositPostingResult.StatusCode = ret.StatusCode = response.StatusCode;
											depositPostingResult.StatusMessage = ret.StatusMessage = response.StatusMessage;
											depositPostingResult.StatusSeverity = ret.StatusSeverity = response.StatusSeverity;
										}
									}
								}
								depositPostingResult.success = ret.success = (successful == responseCount);
							}
							else
							{
								depositPostingResult.errorMsg = ret.errorMsg = "ResponseList is null";
								depositPostingResult.success = ret.success = false;
							}
						}
						else
						{
							if (depositPostingResult.errorMsg == "")
							{
								depositPostingResult.errorMsg = ret.errorMsg = "ResponseMsgSet is null";
							}
							depositPostingResult.success = ret.success = false;
						}
					}
					// The result is added after its request is processed, whichever path was
					// taken.
					depositPostingResults.Add(depositPostingResult);
				}
				Add2Log(enumLogLevel.VERBOSE, "Apply_Deposits() - Ending Session");
				// The connection is closed once, after all deposits, and not once per deposit.
				qbObj.CloseConnection();
				// Overall success requires every collected result to have succeeded, including the
				// invoice-only ones. An empty deposits list yields true.
				ret.success = true;
				foreach (var dpr in depositPostingResults)
				{
					Add2Log(enumLogLevel.DETAIL, dpr.ToString());
					if (!dpr.success)
					{
						ret.success = false;
					}
				}
			}
			else
			{
				// When the open fails, no deposit is attempted and no results list is attached to
				// ret.
				ret.success = results.success;
				ret.errorMsg = results.errorMsg;
				ret.StatusCode = results.StatusCode;
				ret.StatusMessage = results.StatusMessage;
				ret.StatusSeverity = results.StatusSeverity;
				ret.IsConnectionError = results.IsConnectionError;
				// The fallback text is used only when the copied open result carries no message.
				if (string.IsNullOrEmpty(ret.GetMessage()))
				{
					ret.errorMsg = "No Add Other Charge Item data returned";
				}
				qbObj.CloseConnection();
			}
			return ret;
		}
		/// <summary>
		/// Removes every span from "[TALDETO GATEID:" (any case) through the next "]". Kept pieces
		/// are joined with a space, and the result is padded with a space at each end. For example,
		/// "abc [TALDETO GATEID:1] def" becomes " abc   def ". A null notes throws.
		/// </summary>
		public string Remove_All_Cards_On_Files(string notes)
		{
			string ret = "";
			while (notes.ToUpper().Contains("[TALDETO GATEID:"))
			{
				// Leading text is kept only when the marker is not at position 0. After the
				// removal below, notes always starts at the marker.
				if (notes.ToUpper().IndexOf("[TALDETO GATEID:") > 0)
				{
					ret +=" "+ notes.Substring(0, notes.ToUpper().IndexOf("[TALDETO GATEID:"));
					notes = notes.Remove(0, notes.ToUpper().IndexOf("[TALDETO GATEID:"));
				}
				// Because notes now starts at the marker, the first ']' found is the one that
				// closes this marker.
				if (notes.Contains(']'))
				{
					notes = notes.Substring(notes.IndexOf(']') + 1);
				}
				else
				{
					// With an unclosed marker the loop stops and the marker text is kept. For
					// example, "x [TALDETO GATEID:9" yields " x  [TALDETO GATEID:9 ".
					break;
				}
			}
			ret +=" "+ notes +" ";

			return ret;
		}
		public void Add_Card_On_File(string customerID, cCardOnFile card2add)
		{
		}

		/// <summary>
		/// Returns success only when Detail is a non-null customer. A null Detail leaves success at
		/// the default of a new QBObjectResults.
		/// </summary>
		private QBObjectResults AddCardOnFileParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
		{
			QBObjectResults results = new QBObjectResults();
			ICustomerRet? customer = (ICustomerRet?)Detail;
			if (customer != null)
			{
				Add2Log.Invoke(enumLogLevel.VERBOSE, "Add_Card_On_File() - Success");
				results.success = true;
			}
			return results;
		}

		public bool QBAccountExists(string realmId, string accountId)
		{
			// A blank or whitespace id returns false without opening a connection.
			if (string.IsNullOrWhiteSpace(accountId))
			{
				return false;
			}
			// Any load failure and a query that finds no account both read as false here.
			QBObjectResults results = Load_An_Account(accountId);
			if (results.success && results.GenericObject != null)
			{
				return true;
			}
			return false;
		}

		public QBObjectResults Load_All_Accounts()
		{
			// Clearing first means a failed load leaves the cache empty rather than holding stale
			// accounts.
			GLAccounts.Clear();
			QBObjectResults results = LoadAccounts("LoadAllAccounts()", "");
			if (results.success)
			{
				if (results.GenericObject != null)
				{
					// The cache is replaced by the parser's dictionary, which is keyed by ListID.
					GLAccounts = (Dictionary<string, cQBGLAccount>)results.GenericObject;
				}
			}
			else
			{
				results.GenericObject = null;
			}
			return results;
		}

		public QBObjectResults Load_An_Account(string accountid)
		{
			// Reduces the parsed dictionary to its first account. success can stay true while
			// GenericObject is null when no account matched, so callers must check both.
			QBObjectResults results = LoadAccounts("LoadAnAccount()", accountid);
			if (results.success)
			{
				Dictionary<string, cQBGLAccount>? accounts = ((Dictionary<string, cQBGLAccount> ?)results.GenericObject);
				if (accounts != null)
				{ 
					if(accounts.Values.Count > 0)
					{ 
						results.GenericObject = accounts.Values.First();
					}
					else
					{ 
						results.GenericObject = null; //no records
					}
				}
				else
				{
					results.GenericObject = null; //no records
				}
			}
			else
			{
				results.GenericObject = null;
			}
			return results;
		}

		/// <summary>
		/// An empty accountid queries every account, and a non-empty one filters by that ListID.
		/// calledby only prefixes the log lines. The connection is closed before parsing, and
		/// Parse_Response reads the response already stored on qbObj.
		/// </summary>
		public QBObjectResults LoadAccounts(string calledby, string accountid = "")
		{
			Add2Log(enumLogLevel.VERBOSE, $"{calledby} - Opening Connection");
			QBConnection qbObj = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
			QBObjectResults ret = new QBObjectResults();
			var results = qbObj.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
			if (results.success)
			{
				try
				{
					IAccountQuery AccountRq = qbObj.requestMsgSet.AppendAccountQueryRq();
					// Asking for no metadata returns the account records themselves.
					AccountRq.metaData.SetValue(ENmetaData.mdNoMetaData);
					//add account id if blank load all accounts
					if (!string.IsNullOrEmpty(accountid))
					{
						_ = AccountRq.ORAccountListQuery.ListIDList.Add(accountid);
						Add2Log(enumLogLevel.VERBOSE, $"{calledby} - Calling AccountQuery with {accountid}");
					}
					else
					{
						Add2Log(enumLogLevel.VERBOSE, $"{calledby} - Calling AccountQuery");
					}
					qbObj.responseMsgSet = qbObj.TaldeToDoRequests(qbObj.requestMsgSet);
					Add2Log(enumLogLevel.VERBOSE, $"{calledby} - Ending Session");
					qbObj.CloseConnection();
					ret.success = true;
				}
				catch (Exception ex)
				{
					ret.success = false;
					ret.errorMsg = ex.Message;
					Add2Log(enumLogLevel.ERROR11, $"{calledby} - Exception : {ex.Message}");
					qbObj.CloseConnection();
				}
				if (ret.success)
				{
					// The whole ret is replaced by the parser's result, so any values set above
					// are discarded.
					ret = Parse_Response(qbObj, ENResponseType.rtAccountQueryRs,
						LoadAllAccountsParser, "");
				}
			}
			else
			{
				ret.success = results.success;
				ret.errorMsg = results.errorMsg;
				ret.StatusCode = results.StatusCode;
				ret.StatusMessage = results.StatusMessage;
				ret.StatusSeverity = results.StatusSeverity;
				ret.IsConnectionError = results.IsConnectionError;
				if (string.IsNullOrEmpty(ret.GetMessage()))
				{
					// The fallback text is used only when the connection result carried no
					// message.
					ret.errorMsg = "No All Accounts data returned";
				}
				qbObj.CloseConnection();
			}
			return ret;
		}

		/// <summary>
		/// Builds a ListID-keyed dictionary of cQBGLAccount. Dictionary.Add throws if the same
		/// ListID appears twice. An empty list leaves success at its default but still returns an
		/// empty dictionary.
		/// </summary>
		private QBObjectResults LoadAllAccountsParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
		{
			QBObjectResults results = new QBObjectResults();
			IAccountRetList? accountList = (IAccountRetList?)Detail;
			if (accountList == null)
			{
				results.errorMsg = "No Load All Accounts Data Returned";
				return results;
			}

			Dictionary<string, cQBGLAccount> glAccounts = new Dictionary<string, cQBGLAccount>();

			for (int i = 0; i < accountList.Count; i++)
			{
				IAccountRet account = accountList.GetAt(i);
				string id = account.ListID.GetValue();
				string name = account.Name.GetValue();
				string fullname = account.FullName.GetValue();
				bool active = account.IsActive.GetValue();
				// The type is stored as the enum name text, such as atBank. String2ENAccountType
				// upper-cases its input, so that name maps back.
				string accountType = account.AccountType.GetValue().ToString();
				// Success is set inside the loop, so it becomes true only when at least one
				// account is returned.
				results.success = true;
				glAccounts.Add(id,
					new cQBGLAccount
					{ 
						Id = id,
						Name = name,
						FullyQualifiedName = fullname,
						Active = active,
						AccountType = accountType });
			}
			results.GenericObject = glAccounts;
			Add2Log(enumLogLevel.VERBOSE, $"LoadAllAccountsParser() - Returning {glAccounts.Count.ToString()} G/L Accounts");
			return results;
		}
		/// <summary>
		/// Matches the name case-insensitively, so "atbank" becomes "ATBANK" and then atBank. Any
		/// name not in the list falls back to atAccountsPayable, and a null input throws on
		/// ToUpper.
		/// </summary>
		public ENAccountType String2ENAccountType(string accountType)
		{
			ENAccountType ret = ENAccountType.atAccountsPayable;
			switch (accountType.ToUpper())
			{
				case "ATACCOUNTSPAYABLE":
					ret = ENAccountType.atAccountsPayable;
					break;
				case "ATACCOUNTSRECEIVABLE":
					ret = ENAccountType.atAccountsReceivable;
					break;
				case "ATBANK":
					ret = ENAccountType.atBank;
					break;
				case "ATCOSTOFGOODSSOLD":
					ret = ENAccountType.atCostOfGoodsSold;
					break;
				case "ATCREDITCARD":
					ret = ENAccountType.atCreditCard;
					break;
				case "ATEQUITY":
					ret = ENAccountType.atEquity;
					break;
				case "ATEXPENSE":
					ret = ENAccountType.atExpense;
					break;
				case "ATFIXEDASSET":
					ret = ENAccountType.atFixedAsset;
					break;
				case "ATINCOME":
					ret = ENAccountType.atIncome;
					break;
				case "ATLONGTERMLIABILITY":
					ret = ENAccountType.atLongTermLiability;
					break;
				case "ATNONPOSTING":
					ret = ENAccountType.atNonPosting;
					break;
				case "ATOTHERASSET":
					ret = ENAccountType.atOtherAsset;
					break;
				case "ATOTHERCURRENTASSET":
					ret = ENAccountType.atOtherCurrentAsset;
					break;
				case "ATOTHERCURRENTLIABILITY":
					ret = ENAccountType.atOtherCurrentLiability;
					break;
				case "ATOTHEREXPENSE":
					ret = ENAccountType.atOtherExpense;
					break;
				case "ATOTHERINCOME":
					ret = ENAccountType.atOtherIncome;
					break;
			}
			return ret;
		}

		/// <summary>
		/// Adds an active account with a zero opening balance on a connection of its own. The
		/// parsed cQBGLAccount is returned in GenericObject.
		/// </summary>
		public QBObjectResults AddGLAccount(string accountTypeCode, string accountNumber, string accountName, string accountDescription)
		{
			LastErrorMessage = "";
			Add2Log(enumLogLevel.VERBOSE, "AddGLAccount() - Opening Connection");
			QBConnection qbObj = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
			QBObjectResults ret = new QBObjectResults();
			var results = qbObj.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
			if (results.success)
			{
				try
				{
					// This lookup runs on the same open connection before the add request is
					// appended. A failed lookup does not stop the add.
					QBObjectResults ftpresults = FindNonTaxableTaxCodeRef(qbObj);
					string nonTaxableTaxCodeRefID = "";
					if (ftpresults.success)
					{
						nonTaxableTaxCodeRefID = (string)ftpresults.GenericObject;
					}

					IAccountAdd AccountAddRq = qbObj.requestMsgSet.AppendAccountAddRq();
					AccountAddRq.Name.SetValue(accountName);
					AccountAddRq.IsActive.SetValue(true);
					// An unrecognised type code is silently posted as accounts payable, because of
					// the fallback in String2ENAccountType.
					AccountAddRq.AccountType.SetValue(String2ENAccountType(accountTypeCode));
					AccountAddRq.AccountNumber.SetValue(accountNumber);
					AccountAddRq.Desc.SetValue(accountDescription);
					AccountAddRq.OpenBalance.SetValue(0.00);
					// DateTime.Today takes the local machine's date with no time part.
					AccountAddRq.OpenBalanceDate.SetValue(DateTime.Today);
					qbObj.responseMsgSet = qbObj.TaldeToDoRequests(qbObj.requestMsgSet);
					Add2Log(enumLogLevel.VERBOSE, "AddGLAccount() - Ending Session");
					qbObj.CloseConnection();
					ret.success = true;
				}
				catch (Exception ex)
				{
					ret.success = false;
					ret.errorMsg = ex.Message;
					Add2Log(enumLogLevel.ERROR11, $"AddGLAccount() - Exception : {ex.Message}");
					qbObj.CloseConnection();
				}
				if (ret.success)
				{
					ret = Parse_Response(qbObj, ENResponseType.rtAccountAddRs,
						AddGLAccountParser, "");
				}
			}
			else
			{
				ret.success = results.success;
				ret.errorMsg = results.errorMsg;
				ret.StatusCode = results.StatusCode;
				ret.StatusMessage = results.StatusMessage;
				ret.StatusSeverity = results.StatusSeverity;
				ret.IsConnectionError = results.IsConnectionError;
				if (string.IsNullOrEmpty(ret.GetMessage()))
				{
					ret.errorMsg = "No Add GL Account data returned";
				}
				qbObj.CloseConnection();
			}
			return ret;
		}
		/// <summary>
		/// Name is filled from FullName instead of Name, and Active is fixed to true to match the
		/// request. The type is upper-cased here, unlike LoadAllAccountsParser, so the two methods
		/// can return different casing for the same type.
		/// </summary>
		private QBObjectResults AddGLAccountParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
		{
			QBObjectResults results = new QBObjectResults();
			IAccountRet? account = (IAccountRet?)Detail;
			if (account == null)
			{
				results.errorMsg = "No AddGLAccount Data Returned";
				return results;
			}
			cQBGLAccount glAccount = new cQBGLAccount();
			glAccount.Id = account.ListID.GetValue();
			glAccount.FullyQualifiedName = glAccount.Name = account.FullName.GetValue();
			glAccount.Active = true;
			glAccount.AccountType = account.AccountType.GetValue().ToString().ToUpper();
			results.GenericObject = glAccount;
			results.success = true;
			Add2Log.Invoke(enumLogLevel.VERBOSE, $"AddGLAccountParser() - {account.FullName.GetValue()}");
			return results;

		}

		/// <summary>
		/// Sends a single preferences query and returns a cQBPreferences in GenericObject through
		/// GetPreferencesParser.
		/// </summary>
		public QBObjectResults GetPreferences()
		{
			Add2Log(enumLogLevel.VERBOSE, "GetPreferences() - Opening Connection");
			QBConnection qbObj = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
			QBObjectResults ret = new QBObjectResults();
			var results = qbObj.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
			if (results.success)
			{
				try
				{
					_ = qbObj.requestMsgSet.AppendPreferencesQueryRq();
					qbObj.responseMsgSet = qbObj.TaldeToDoRequests(qbObj.requestMsgSet);
					Add2Log(enumLogLevel.VERBOSE, "GetPreferences() - Ending Session");
					qbObj.CloseConnection();
					ret.success = true;
				}
				catch (Exception ex)
				{
					ret.success = false;
					ret.errorMsg = ex.Message;
					Add2Log(enumLogLevel.ERROR11, $"GetPreferences() - Exception : {ex.Message}");
					qbObj.CloseConnection();
				}
				if (ret.success)
				{
					ret = Parse_Response(qbObj, ENResponseType.rtPreferencesQueryRs,
						GetPreferencesParser, "");
				}
			}
			else
			{
				ret.success = results.success;
				ret.errorMsg = results.errorMsg;
				ret.StatusCode = results.StatusCode;
				ret.StatusMessage = results.StatusMessage;
				ret.StatusSeverity = results.StatusSeverity;
				ret.IsConnectionError = results.IsConnectionError;
				if (string.IsNullOrEmpty(ret.GetMessage()))
				{
					ret.errorMsg = "No Preferences data returned";
				}
				qbObj.CloseConnection();
			}
			return ret;
		}
		/// <summary>
		/// A missing preference block leaves its field at the cQBPreferences default instead of
		/// failing the parse.
		/// </summary>
		private QBObjectResults GetPreferencesParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
		{
			QBObjectResults results = new QBObjectResults();
			cQBPreferences preferences = new cQBPreferences();
			IPreferencesRet? preferencesQueryRet = (IPreferencesRet?)Detail;
			if (preferencesQueryRet == null)
			{
				results.errorMsg = "No Preferences Data Returned";
				return results;
			}
			if (preferencesQueryRet.AccountingPreferences != null)
			{
				preferences.IsUsingAccountNumbers = preferencesQueryRet.AccountingPreferences.IsUsingAccountNumbers.GetValue();
			}
			// Sales-tax use is inferred from whether the SalesTaxPreferences block is present, not
			// from a flag inside it.
			preferences.IsUsingSalesTax = preferencesQueryRet.SalesTaxPreferences != null;
			if (preferencesQueryRet.SalesAndCustomersPreferences != null)
			{
				preferences.IsAutoApplyingPayments = preferencesQueryRet.SalesAndCustomersPreferences.IsAutoApplyingPayments.GetValue();
			}
			results.GenericObject = preferences;
			results.success = true;
			Add2Log.Invoke(enumLogLevel.VERBOSE, $"GetPreferences() - Returning Preferences");
			return results;
		}
	}
}
