/*
 * Wraps QuickBooks SDK (QBFC16) requests that define, read, add and modify a string custom field
 * on the company record, create service and other-charge items, and load payment methods and sales
 * tax codes. Every public method follows the same cycle: build a VeldeDex.QBConnection, open it
 * with the class's CompanyFileName, ProgramName, enConnection and enOpenMode, append one request
 * to requestMsgSet, send it through TaldeToDoRequests, close the connection, then hand the stored
 * response to Parse_Response with a response type and a private parser. Each parser receives one
 * returned object as IQBBase, casts it to the expected interface and fills a
 * VeldeDex.QBObjectResults. Custom fields are tied to the owner ID TaldeTo_QuickBooks_Guid, so a
 * value written by AddCompanyDataExtension or UpdateCompanyDataExtension is read back by
 * QueryCompanyDataExtension under the same field name. The two Load methods clear the shared
 * PaymentMethods and SalesTaxCodes collections before querying.
 */
using System;
using System.Linq;
using QBFC16Lib;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Create custom field that will used to store custom guids in the Qb objects
        /// </summary>
        public VeldeDex.QBObjectResults CreateCompanyDataExtension(string fieldname)
        {
            // The result starts empty. On the open-connection path it is replaced by the
            // Parse_Response output, so only the failed-open branch returns this instance.
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            Add2Log(PelviRia.enumLogLevel.SevInfo, "CreateCompanyDataExtension - Opening Connection", false);

            // Each call builds its own connection object from _Add2Log and
            // SLIMCDDOREQUEST_XML_LOGGING. No connection is kept between calls, so every public
            // method here opens and closes its own session.
            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBResults QBResults;

            // open QB connection
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // clear any previous requests
                    qbc.requestMsgSet.ClearRequests();

                    // A DataExtDef request defines the field rather than storing a value.
                    // detSTR255TYPE makes it a string field of up to 255 characters, and the owner
                    // ID is the same one the add, update and query methods use, so all four
                    // address the same field.
                    IDataExtDefAdd XMLRequest = qbc.requestMsgSet.AppendDataExtDefAddRq();
                    XMLRequest.OwnerID.SetValue(TaldeTo_QuickBooks_Guid);
                    XMLRequest.DataExtName.SetValue(fieldname);
                    XMLRequest.DataExtType.SetValue(ENDataExtType.detSTR255TYPE);
                    XMLRequest.IncludeRetElementList.Add(fieldname);
                    // Assigning the definition to atoCompany attaches it to the company record,
                    // which is the object the company query in QueryCompanyDataExtension returns
                    // extensions for.
                    XMLRequest.AssignToObjectList.Add(ENAssignToObject.atoCompany);

                    Add2Log(PelviRia.enumLogLevel.SevInfo, "CreateCompanyDataExtension - Performing Data Extension Def Creation Query, fieldname = " + fieldname, false);
                    // The response is stored on qbc rather than parsed here. Parse_Response reads
                    // it from qbc later, which is why parsing can run after the session is closed.
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "CreateCompanyDataExtension - Ending Session", false);
                    // The connection is closed inside the try on success and in the catch on
                    // failure, so the session is released whether or not the send throws.
                    qbc.CloseConnection();

                    // Here success only means no exception was raised. Whether QuickBooks accepted
                    // the definition is decided when Parse_Response reads the response status.
                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevError, "CreateCompanyDataExtension() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                // Parse_Response replaces result entirely, so the earlier success flag is dropped.
                // The empty parameter is passed because the definition parser does not read it.
                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtDataExtDefAddRs, CreateCompanyDataExtensionParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                // When the connection fails to open, its status fields are copied across so
                // callers see the same code, message and severity that OpenConnection reported.
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = QBResults.IsConnectionError;
                // This gives the caller a fixed message when GetMessage finds nothing in the
                // copied fields.
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No CreateCompanyDataExtension data returned";
                }

                // end session
                qbc.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Turns one DataExtDefRet from the response into a CreateCompanyDataExtesionResult stored
        /// in GenericObject.
        /// </summary>
        private VeldeDex.QBObjectResults CreateCompanyDataExtensionParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();
            Detail.GetType();
            // The explicit interface cast throws InvalidCastException if Detail is some other
            // type. The null check that follows only handles a null reference.
            IDataExtDefRet CreateCompanyDataExtension = (IDataExtDefRet)Detail;
            if (CreateCompanyDataExtension == null)
            {
                result.errorMsg = "No Create Company Data Extension Returned";
                return result;
            }
            // These defaults stand in for any element absent from the response. For example, a
            // reply without DataExtFormatString leaves it as the empty string and a reply without
            // DataExtID leaves it as 0.
            string OwnerId = "";
            int DataExtID = 0;
            string DataExtName = "";
            ENDataExtType DataExtType = ENDataExtType.detSTR255TYPE;
            bool DataExtListRequire = false;
            bool DataExtTxnRequire = false;
            string DataExtFormatString = "";
            // Optional response elements are null when QuickBooks leaves them out, so each one is
            // checked before GetValue is called.
            if (CreateCompanyDataExtension.OwnerID != null)
            {
                OwnerId = CreateCompanyDataExtension.OwnerID.GetValue();
            }

            if (CreateCompanyDataExtension.DataExtID != null)
            {
                DataExtID = CreateCompanyDataExtension.DataExtID.GetValue();
            }

            if (CreateCompanyDataExtension.DataExtName != null)
            {
                DataExtName = CreateCompanyDataExtension.DataExtName.GetValue();
            }

            if (CreateCompanyDataExtension.DataExtType != null)
            {
                DataExtType = CreateCompanyDataExtension.DataExtType.GetValue();
            }

            if (CreateCompanyDataExtension.DataExtListRequire != null)
            {
                DataExtListRequire = CreateCompanyDataExtension.DataExtListRequire.GetValue();
            }

            if (CreateCompanyDataExtension.DataExtTxnRequire != null)
            {
                DataExtTxnRequire = CreateCompanyDataExtension.DataExtTxnRequire.GetValue();
            }

            if (CreateCompanyDataExtension.DataExtFormatString != null)
            {
                DataExtFormatString = CreateCompanyDataExtension.DataExtFormatString.GetValue();
            }

            // The class name is spelled as it stands. Callers read this object back by casting
            // result.GenericObject to that type.
            CreateCompanyDataExtesionResult ccdr = new CreateCompanyDataExtesionResult();
            ccdr.OwnerID = OwnerId;
            ccdr.DataExtID = DataExtID;
            ccdr.DataExtName = DataExtName;
            ccdr.DataExtType = DataExtType;
            ccdr.DataExtListRequire = DataExtListRequire;
            ccdr.DataExtTxnRequire = DataExtTxnRequire;
            ccdr.DataExtFormatString = DataExtFormatString;

            // GenericObject is untyped, so the caller must know to cast it to
            // CreateCompanyDataExtesionResult.
            result.GenericObject = ccdr;
            result.success = true;

            return result;
        }

        /// <summary>
        /// Queries for the custom guid stored in the company object of the qb file
        /// </summary>
        public VeldeDex.QBObjectResults QueryCompanyDataExtension(string fieldname)
        {
            // LastErrorMessage is reset at the start, so a value left from an earlier call does
            // not carry over into this one.
            LastErrorMessage = "";
            Add2Log(PelviRia.enumLogLevel.SevInfo, "QueryCompanyDataExtension() - Opening Connection", false);
            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBResults QBResults;

            // open QB connection
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            // The result is created before the open check because both branches write into it.
            var result = new VeldeDex.QBObjectResults();
            if (QBResults.success == true)
            {
                try
                {
                    // clear any previous requests
                    qbc.requestMsgSet.ClearRequests();

                    // Passing the owner ID in OwnerIDList makes the company query include that
                    // owner's data extensions in DataExtRetList. Without it, the parser would find
                    // no entries to match.
                    qbc.requestMsgSet.AppendCompanyQueryRq().OwnerIDList.Add(TaldeTo_QuickBooks_Guid);

                    Add2Log(PelviRia.enumLogLevel.SevInfo, "QueryCompanyDataExtension() - Performing Company Query", false);
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "QueryCompanyDataExtension() - Ending Session", false);
                    qbc.CloseConnection();
                    // This method tracks the request outcome in QBResults.success, not in
                    // result.success, and the parse decision that follows reads that same flag.
                    QBResults.success = true;
                }
                catch (Exception ex)
                {
                    // On an exception the message is written to both objects, but only result is
                    // returned to the caller.
                    QBResults.success = false;
                    QBResults.errorMsg = ex.Message;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "QueryCompanyDataExtension() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                // Only the success path produces a parsed result. If the request throws or the
                // connection fails, the result carries only the error details.
                if (QBResults.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtCompanyQueryRs, QueryCompanyDataExtensionParser, fieldname);
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // end session
                qbc.CloseConnection();
                // Every failed open is flagged as a connection error on both objects, whatever
                // OpenConnection itself reported. result.success is not assigned on this path.
                QBResults.IsConnectionError = true;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = true;
            }

            return result;
        }

        /// <summary>
        /// Searches the returned company record's data extensions for the one whose name equals
        /// parameter, which QueryCompanyDataExtension passes as fieldname. On a match it returns
        /// that value as a string in GenericObject.
        /// </summary>
        private VeldeDex.QBObjectResults QueryCompanyDataExtensionParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();
            Detail.GetType();
            ICompanyRet companyQuery = (ICompanyRet)Detail;

            // A null company record leaves result untouched, so the caller gets an unsuccessful
            // result with no message from this parser.
            if (companyQuery != null)
            {
                string fieldvalue = "";

                if (companyQuery.DataExtRetList != null)
                {
                    // Every entry is visited with no early exit, so if several share the requested
                    // name, the last one wins.
                    for (int i = 0; i < companyQuery.DataExtRetList.Count; i++)
                    {
                        IDataExtRet ccr = companyQuery.DataExtRetList.GetAt(i);
                        if (ccr != null)
                        {
                            string fname = "";
                            // A missing name or value is read as the empty string, so such an
                            // entry only matches when parameter is itself empty.
                            if (ccr.DataExtName != null)
                            {
                                fname = ccr.DataExtName.GetValue();
                            }

                            string fvalue = "";
                            if (ccr.DataExtValue != null)
                            {
                                fvalue = ccr.DataExtValue.GetValue();
                            }

                            // This is an ordinal, case-sensitive comparison. For example, with
                            // entries ("Other","a") and ("Guid","x") and parameter "Guid", the
                            // second entry matches and GenericObject becomes "x", while a
                            // parameter of "guid" would match neither.
                            if (fname == parameter)
                            {
                                fieldvalue = fvalue;
                                result.GenericObject = fvalue;
                                result.success = true;
                            }
                        }
                    }
                }

                // The log line is written whether or not a match was found, and shows the empty
                // string when nothing matched.
                Add2Log(PelviRia.enumLogLevel.SevInfo, "QueryCompanyDataExtensionParser() - " + parameter + " = " + fieldvalue, false);
            }

            // If no entry matched, success is never set here, and callers can tell "field absent"
            // from "field found" only through that flag.
            return result;
        }

        /// <summary>
        /// Creates guid field on company file that will hold vbguid
        /// </summary>
        public VeldeDex.QBObjectResults AddCompanyDataExtension(string fieldname, string fieldvalue)
        {
            // The result starts empty. On the open-connection path it is replaced by the
            // Parse_Response output.
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            Add2Log(PelviRia.enumLogLevel.SevInfo, "AddCompanyDataExtension - Opening Connection", false);

            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBResults QBResults;

            // open QB connection
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // clear any previous requests
                    qbc.requestMsgSet.ClearRequests();

                    // A DataExtAdd request stores a value under an existing definition. The name
                    // and owner ID must match what CreateCompanyDataExtension defined for
                    // QuickBooks to accept it.
                    IDataExtAdd XMLRequest = qbc.requestMsgSet.AppendDataExtAddRq();
                    XMLRequest.OwnerID.SetValue(TaldeTo_QuickBooks_Guid);
                    XMLRequest.DataExtName.SetValue(fieldname);
                    // Choosing OtherDataExtType odetCompany in the ORListTxnWithMacro branch
                    // targets the company record itself instead of a list or transaction object.
                    XMLRequest.ORListTxnWithMacro.OtherDataExtType.SetValue(ENOtherDataExtType.odetCompany);
                    XMLRequest.DataExtValue.SetValue(fieldvalue);

                    Add2Log(PelviRia.enumLogLevel.SevInfo, "AddCompanyDataExtension - Setting Data Extension Value, fieldname = " + fieldname, false);
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "AddCompanyDataExtension - Ending Session", false);
                    qbc.CloseConnection();

                    // As in the other methods, success here only marks that the send did not
                    // throw. QuickBooks' own verdict comes from Parse_Response.
                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevError, "AddCompanyDataExtension() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                // On success the whole result is replaced by the parsed one, and the parser sets
                // no GenericObject, so callers get only the success flag and status.
                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtDataExtAddRs, AddCompanyDataExtensionParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                // The connection-error flag is copied from OpenConnection as reported, not forced
                // to true as in QueryCompanyDataExtension.
                result.IsConnectionError = QBResults.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No AddCompanyDataExtension data returned";
                }

                // end session
                qbc.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Confirms that the DataExtAdd response carried a DataExtRet. It reports back only
        /// success, leaving GenericObject unset.
        /// </summary>
        private VeldeDex.QBObjectResults AddCompanyDataExtensionParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            // The cast throws if Detail is not an IDataExtRet. The null branch only covers a null
            // reference.
            IDataExtRet AddCompanyDataExtension = (IDataExtRet)Detail;
            if (AddCompanyDataExtension == null)
            {
                result.errorMsg = "No Add Company Data Extension Returned";
                return result;
            }
            string OwnerId = "";
            if (AddCompanyDataExtension.OwnerID != null)
            {
                OwnerId = AddCompanyDataExtension.OwnerID.GetValue();
            }

            string DataExtName = AddCompanyDataExtension.DataExtName.GetValue();
            string DataExtType = AddCompanyDataExtension.DataExtType.GetValue().ToString();
            string DataExtValue = AddCompanyDataExtension.DataExtValue.GetValue();

            result.success = true;
            return result;
        }

        /// <summary>
        /// Updates guid field on company file that will hold vbguid
        /// </summary>
        public VeldeDex.QBObjectResults UpdateCompanyDataExtension(string fieldname, string fieldvalue)
        {
            // Same cycle as AddCompanyDataExtension, but it sends a DataExtMod request, which
            // changes the value already stored under the field name.
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            Add2Log(PelviRia.enumLogLevel.SevInfo, "UpdateCompanyDataExtension - Opening Connection", false);

            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBResults QBResults;

            // open QB connection
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // clear any previous requests
                    qbc.requestMsgSet.ClearRequests();

                    // The modify request uses the ORListTxn branch to pick the company target,
                    // where the add request used ORListTxnWithMacro. The target value is
                    // odetCompany in both.
                    IDataExtMod XMLRequest = qbc.requestMsgSet.AppendDataExtModRq();
                    XMLRequest.OwnerID.SetValue(TaldeTo_QuickBooks_Guid);
                    XMLRequest.DataExtName.SetValue(fieldname);
                    XMLRequest.ORListTxn.OtherDataExtType.SetValue(ENOtherDataExtType.odetCompany);
                    XMLRequest.DataExtValue.SetValue(fieldvalue);

                    Add2Log(PelviRia.enumLogLevel.SevInfo, "UpdateCompanyDataExtension - Setting Data Extension Value, fieldname = " + fieldname, false);
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "UpdateCompanyDataExtension - Ending Session", false);
                    qbc.CloseConnection();

                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    // Exceptions on this path are logged at SevInfo, while the create and add
                    // methods log theirs at SevError.
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "UpdateCompanyDataExtension() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                // On success the parsed result replaces this one entirely.
                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtDataExtModRs, UpdateCompanyDataExtensionParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = QBResults.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No UpdateCompanyDataExtension data returned";
                }

                // end session
                qbc.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Confirms that the DataExtMod response carried a DataExtRet and reports back only
        /// success.
        /// </summary>
        private VeldeDex.QBObjectResults UpdateCompanyDataExtensionParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            IDataExtRet UpdateCompanyDataExtension = (IDataExtRet)Detail;
            if (UpdateCompanyDataExtension == null)
            {
                result.errorMsg = "No Update Company Data Extension Returned";
                return result;
            }
            string OwnerId = "";
            if (UpdateCompanyDataExtension.OwnerID != null)
            {
                OwnerId = UpdateCompanyDataExtension.OwnerID.GetValue();
            }

            string DataExtName = UpdateCompanyDataExtension.DataExtName.GetValue();
            string DataExtType = UpdateCompanyDataExtension.DataExtType.GetValue().ToString();
            string DataExtValue = UpdateCompanyDataExtension.DataExtValue.GetValue();

            result.success = true;
            return result;
        }

        /// <summary>
        /// Creates an active service item with the given name and description and a price of 0. On
        /// success, the new item's ListID is returned in GenericObject.
        /// </summary>
        public VeldeDex.QBObjectResults Add_Service_Item(string name, string desc, string accountid)
        {
            // LastErrorMessage is cleared so it reflects only this call.
            LastErrorMessage = "";

            Add2Log(PelviRia.enumLogLevel.SevInfo, "Add_Service_Item() - Opening Connection", false);
            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            // open QB connection
            VeldeDex.QBResults QBResults;
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // The request is appended to the message set of a freshly built connection,
                    // and it is the only request this method appends.
                    IItemServiceAdd XMLItem = qbc.requestMsgSet.AppendItemServiceAddRq();
                    XMLItem.Name.SetValue(name);
                    XMLItem.IsActive.SetValue(true);
                    XMLItem.ORSalesPurchase.SalesOrPurchase.Desc.SetValue(desc);
                    // The price is always set to 0, so any price must be set on the item later.
                    XMLItem.ORSalesPurchase.SalesOrPurchase.ORPrice.Price.SetValue(0);
                    // The account reference is only set when accountid has non-whitespace text. An
                    // empty or blank id sends the item with no account.
                    if (!string.IsNullOrWhiteSpace(accountid))
                    {
                        XMLItem.ORSalesPurchase.SalesOrPurchase.AccountRef.ListID.SetValue(accountid);
                    }

                    // Perform the Resquest to the QuickBooks
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "Add_Service_Item() - Ending Session", false);
                    qbc.CloseConnection();
                    // Marks only that the send did not throw. The parser then decides the final
                    // result.
                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevError, "Add_Service_Item() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtItemServiceAddRs, AddServiceItemParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = QBResults.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No Add Service Item data returned";
                }

                // QB connection closed
                qbc.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Returns the ListID of the created service item as a string in GenericObject. This is the
        /// id QuickBooks assigned, usable as a reference in later requests.
        /// </summary>
        private VeldeDex.QBObjectResults AddServiceItemParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            // The cast throws for a non-service-item Detail. The null branch covers only a null
            // reference.
            IItemServiceRet ItemServiceRet = (IItemServiceRet)Detail;
            if (ItemServiceRet == null)
            {
                result.errorMsg = "No Add Service Item Data Returned";
                return result;
            }
            // ListID is read without a null check, so the response's ListID element must be
            // present for this to succeed.
            string _itemID = ItemServiceRet.ListID.GetValue();
            result.GenericObject = _itemID;

            result.success = true;

            Add2Log(PelviRia.enumLogLevel.SevDetail, "AddServiceItemParser() - Item = " + ItemServiceRet.ListID.GetValue(), false);

            return result;
        }

        /// <summary>
        /// Same flow as Add_Service_Item, but it builds an ItemOtherChargeAdd request and parses an
        /// ItemOtherChargeRet. The created item's ListID is returned in GenericObject.
        /// </summary>
        public VeldeDex.QBObjectResults Add_OtherCharge_Item(string name, string desc, string accountid)
        {
            LastErrorMessage = "";

            // The log text repeats the service-item method name as it stands, so log searches for
            // this call must use that text.
            Add2Log(PelviRia.enumLogLevel.SevInfo, "Add_Service_Item() - Opening Connection", false);
            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            // open QB connection
            VeldeDex.QBResults QBResults;
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // The other-charge request has the same ORSalesPurchase shape as the service
                    // request, so name, description, price 0 and the optional account are filled
                    // in the same way.
                    IItemOtherChargeAdd XMLItem = qbc.requestMsgSet.AppendItemOtherChargeAddRq();
                    XMLItem.Name.SetValue(name);
                    XMLItem.IsActive.SetValue(true);
                    XMLItem.ORSalesPurchase.SalesOrPurchase.Desc.SetValue(desc);
                    XMLItem.ORSalesPurchase.SalesOrPurchase.ORPrice.Price.SetValue(0);
                    // A blank or whitespace-only accountid leaves the account reference unset.
                    if (!string.IsNullOrWhiteSpace(accountid))
                    {
                        XMLItem.ORSalesPurchase.SalesOrPurchase.AccountRef.ListID.SetValue(accountid);
                    }

                    // Perform the Resquest to the QuickBooks
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "Add_OtherCharge_Item() - Ending Session", false);
                    qbc.CloseConnection();
                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevError, "Add_OtherCharge_Item() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtItemOtherChargeAddRs, AddOtherChargeItemParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = QBResults.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No Add Other Charge Item data returned";
                }

                // QB connection closed
                qbc.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Returns the new other-charge item's ListID in GenericObject and logs it at SevDetail.
        /// </summary>
        private VeldeDex.QBObjectResults AddOtherChargeItemParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            IItemOtherChargeRet ItemOtherChargeRet = (IItemOtherChargeRet)Detail;
            if (ItemOtherChargeRet == null)
            {
                result.errorMsg = "No Add Service Item Data Returned";
                return result;
            }
            string _itemID = ItemOtherChargeRet.ListID.GetValue();
            result.GenericObject = _itemID;

            result.success = true;

            Add2Log(PelviRia.enumLogLevel.SevDetail, "AddOtherChargeItemParser() - Item = " + ItemOtherChargeRet.ListID.GetValue(), false);

            return result;
        }

        /// <summary>
        /// Rebuilds the shared PaymentMethods collection from a full payment-method query and
        /// returns only the outcome. The loaded data is read from PaymentMethods, not from the
        /// result.
        /// </summary>
        public VeldeDex.QBResults Load_All_PaymentMethods()
        {
            LastErrorMessage = "";

            // The collection is cleared before connecting, so after any failure, whether on open,
            // on send or in parsing, it is left empty rather than holding stale entries.
            PaymentMethods.Clear();
            Add2Log(PelviRia.enumLogLevel.SevInfo, "Load_All_PaymentMethods() - Opening Connection", false);
            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            var result = new VeldeDex.QBResults();

            // open QB connection
            VeldeDex.QBResults QBResults;
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // The query is appended with no filters set, so QuickBooks returns every
                    // payment method, active or not, that its defaults include.
                    qbc.requestMsgSet.AppendPaymentMethodQueryRq();

                    // Perform the Resquest to the QuickBooks
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "Load_All_PaymentMethods() - Ending Session", false);
                    qbc.CloseConnection();
                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "Load_All_PaymentMethods() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                // Parsing runs only when the send did not throw. The parsed outcome replaces
                // result.
                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtPaymentMethodQueryRs, LoadAllPaymentMethodsParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = QBResults.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No All Payment Methods data returned";
                }

                // QB connection closed
                qbc.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Unlike the other parsers, this one receives the whole ret list. It adds one
        /// cQBPaymentMethod per non-null entry to PaymentMethods.
        /// </summary>
        private VeldeDex.QBObjectResults LoadAllPaymentMethodsParser(IQBBase Detail, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();

            // The cast throws if Detail is not an IPaymentMethodRetList. The null branch handles
            // only a null reference.
            IPaymentMethodRetList PaymentMethodRetList = (IPaymentMethodRetList)Detail;
            if (PaymentMethodRetList == null)
            {
                result.errorMsg = "No All Payment Methods Data Returned";
                return result;
            }

            // Each entry is logged with its position. For example, with 3 methods the second logs
            // "PaymentMethod 2 of 3".
            for (int i = 0; i < PaymentMethodRetList.Count; i++)
            {
                Add2Log(PelviRia.enumLogLevel.SevDetail, "Load_All_PaymentMethods() - PaymentMethod " + (i + 1).ToString() + " of " + PaymentMethodRetList.Count.ToString(), false);

                IPaymentMethodRet PaymentMethodRet = PaymentMethodRetList.GetAt(i);
                if (PaymentMethodRet != null)
                {
                    var paymentmethod = new cQBPaymentMethod();

                    // ListID, TimeCreated, TimeModified, EditSequence and Name are read without
                    // null checks, while IsActive and PaymentMethodType are copied only when
                    // present. An absent IsActive keeps whatever value cQBPaymentMethod starts
                    // with.
                    paymentmethod.ListId = PaymentMethodRet.ListID.GetValue();
                    paymentmethod.Created = PaymentMethodRet.TimeCreated.GetValue();
                    paymentmethod.Modified = PaymentMethodRet.TimeModified.GetValue();
                    paymentmethod.EditSequence = PaymentMethodRet.EditSequence.GetValue();
                    paymentmethod.Name = PaymentMethodRet.Name.GetValue();
                    if (PaymentMethodRet.IsActive != null)
                        paymentmethod.IsActive = PaymentMethodRet.IsActive.GetValue();
                    if (PaymentMethodRet.PaymentMethodType != null)
                        paymentmethod.PaymentMethodType = PaymentMethodRet.PaymentMethodType.GetValue().ToString();

                    Add2Log(PelviRia.enumLogLevel.SevDetail, "Load_All_PaymentMethods() - PaymentMethod = " + paymentmethod.Name, false);

                    // Entries are keyed by ListId, so lookups by QuickBooks id go straight to the
                    // collection.
                    PaymentMethods.Add(paymentmethod.ListId, paymentmethod);
                }
            }

            result.success = true;

            // The count logged is that of the whole collection, which was emptied at the start of
            // Load_All_PaymentMethods, so it equals the number added by this parse.
            Add2Log(PelviRia.enumLogLevel.SevInfo, "Load_All_PaymentMethods() - Returning " + PaymentMethods.Count.ToString() + " Payment Method(s)", false);

            return result;
        }

        /// <summary>
        /// Same flow as Load_All_PaymentMethods, but for sales tax codes, with parsing done by
        /// LoadAllSalesTaxCodesParser.
        /// </summary>
        public VeldeDex.QBResults Load_All_SalesTaxCodes()
        {
            LastErrorMessage = "";

            // SalesTaxCodes is cleared up front, so a failed load leaves it empty.
            SalesTaxCodes.Clear();
            Add2Log(PelviRia.enumLogLevel.SevInfo, "Load_All_SalesTaxCodes() - Opening Connection", false);
            VeldeDex.QBConnection qbc = new VeldeDex.QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            var result = new VeldeDex.QBResults();

            // open QB connection
            VeldeDex.QBResults QBResults;
            QBResults = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (QBResults.success == true)
            {
                try
                {
                    // An unfiltered query asks QuickBooks for all sales tax codes in one response.
                    qbc.requestMsgSet.AppendSalesTaxCodeQueryRq();

                    // Perform the Resquest to the QuickBooks
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    // end session
                    Add2Log(PelviRia.enumLogLevel.SevInfo, "Load_All_SalesTaxCodes() - Ending Session", false);
                    qbc.CloseConnection();
                    result.success = true;
                }
                catch (Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.SevError, "Load_All_SalesTaxCodes() - Exception : " + ex.Message, false);
                    qbc.CloseConnection();
                }

                // Parsing runs only if the send did not throw. The parser is given the empty
                // string as its parameter.
                if (result.success == true)
                {
                    // Parse response from TaldeToDoRequest
                    result = Parse_Response(qbc, ENResponseType.rtSalesTaxCodeQueryRs, LoadAllSalesTaxCodesParser, "");
                }
                else
                {
                    // QB connection closed
                }
            }
            else
            {
                // copy error results
                result.success = QBResults.success;
                result.errorMsg = QBResults.errorMsg;
                result.StatusCode = QBResults.StatusCode;
                result.StatusMessage = QBResults.StatusMessage;
                result.StatusSeverity = QBResults.StatusSeverity;
                result.IsConnectionError = QBResults.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No All Sales Tax Codes data returned";
                }

                // QB connection closed
                qbc.CloseConnection();
            }

            // On the open path, result is whatever Parse_Response produced. On a failed open, it
            // carries the copied connection status.
            return result;
        }
    }
}
