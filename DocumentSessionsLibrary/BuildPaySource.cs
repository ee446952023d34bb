/*
 * Turns a card or bank account into a stored customer pay source in two remote steps.
 * LoadTrxAndBuildPaySource first sends a zero-amount LOAD transaction through SlimCD Transact. On
 * success it copies the gate id, last four digits, processor token and expiry from that reply onto
 * the same request object, then hands it to CreatePaymentSource, which registers the pay source
 * with the customer pay-source service. The request is shared, mutable state: its pay-source
 * fields are filled between the two calls. Both remote steps report failure through reply fields,
 * and an exception becomes responsecode "2" with response "Error".
 */
using PelviRia;
using SlimCD;
using System;
using System.Collections.Generic;

namespace DocumentSessionsLibrary
{
    public static class BuildPaySource
    {
        /// <summary>
        /// Runs the load and then the create, returning either the create reply or a reply built
        /// from the failed load. On failure only the description and the send/receive debug data
        /// are carried over. The create step is never attempted unless the load succeeded.
        /// </summary>
        public static BuildPaySourceReply LoadTrxAndBuildPaySource(BuildPaySourceRequest req)
        {
            BuildPaySourceReply reply = new BuildPaySourceReply();
            LoadPaySourceReply loadTRXReply = PerformLoadTransaction(req);
            // The comparison is case-insensitive, so "Success" and "SUCCESS" both pass. The
            // "Error" that PerformLoadTransaction writes on an exception fails this test and
            // routes to the else branch.
            if (loadTRXReply.response.ToUpper() == "SUCCESS")
            {
                // These assignments change the caller's own request object, so after the call the
                // caller can read the gate id, token and expiry from it.
                req.gateid = loadTRXReply.gateid;
                req.last4 = loadTRXReply.last4;
                req.processortoken = loadTRXReply.processortoken;
                req.expmonth = loadTRXReply.expmonth;
                req.expyear = loadTRXReply.expyear;
                // The whole reply is replaced, so the load's description and debug data are not
                // kept once the create step runs.
                reply = CreatePaymentSource(req);
            }
            else
            {
                reply.description = loadTRXReply.description;
                reply.senddata = loadTRXReply.senddata;
                reply.recvdata = loadTRXReply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Builds a ProcessTransactionRequest from the merchant credentials, the chosen payment
        /// details and the customer address. It then sends the request with a 60-second timeout.
        /// The gate id, last4, token and expiry in the result are set only when the response is
        /// SUCCESS, and otherwise keep the defaults of a new LoadPaySourceReply.
        /// </summary>
        public static LoadPaySourceReply PerformLoadTransaction(BuildPaySourceRequest req)
        {
            LoadPaySourceReply LoadTRXReply = new LoadPaySourceReply();
            try
            {
                SlimCD.Transact sc_obj = new SlimCD.Transact();

                //--- Setting debug = true in the transaction object adds extra information to the reply.recvdata and reply.senddata objects
                //--- debug = true will allow you to view the xml that was sent and received.  
                //--- debug = true should only be used during development and removed when in production since it adds extra information to the receipt.
                sc_obj.debug = true;

                // Both gateway URLs come from the request, so the same code can point at whichever
                // endpoints the caller supplies.
                sc_obj.transURL = req.TransUrl;
                sc_obj.statsURL = req.StatsUrl;

                //--
                //-- Create ProcessTransactionRequest object and initialize
                //--
                SlimCD.Transact.ProcessTransactionRequest sc_ptreq = new SlimCD.Transact.ProcessTransactionRequest();
                // The LOAD type is paired with amount "0" further down. The reply supplies the
                // gate id and processor token that CreatePaymentSource needs.
                sc_ptreq.transtype = "LOAD";
                sc_ptreq.clienttransref = "";

                sc_ptreq.username = req.UserName; // Merchant UserName
                sc_ptreq.password = req.Password; // Merchant Password
                sc_ptreq.clientid = req.ClientID;
                sc_ptreq.siteid = req.SiteID;
                sc_ptreq.priceid = req.PriceID;

                // Any PaymentType other than CreditCard is treated as a check, and the check
                // branch is taken.
                if (req.PaymentType == eAPCreditcardOrCheck.CreditCard)
                {
                    sc_ptreq.cardnumber = req.CreditCard.Number;
                    sc_ptreq.expmonth = req.CreditCard.ExpMonth;
                    sc_ptreq.expyear = req.CreditCard.ExpYear;
                }
                else
                {
                    // Identity fields are sent only when their Required flag is set, which matches
                    // what cAPCheck.Verify checks for blanks.
                    sc_ptreq.checks = "yes";
                    sc_ptreq.routeno = req.Check.Route;
                    sc_ptreq.accountno = req.Check.AccountNumber;
                    sc_ptreq.accttype = req.Check.CheckType;
                    sc_ptreq.checkno = req.Check.CheckNumber;
                    if (req.Check.DriversLicense.Required == true) { sc_ptreq.driverlic = req.Check.DriversLicense.Value; }
                    if (req.Check.MilitaryId.Required == true) { sc_ptreq.driverlic = req.Check.MilitaryId.Value; }
                    if (req.Check.SocialSecurityNumber.Required == true) { sc_ptreq.ssn = req.Check.SocialSecurityNumber.Value; }
                    // The parts are joined without zero padding: Month "3", Day "7", Year "1980"
                    // gives "3/7/1980".
                    if (req.Check.DateOfBirth.Required == true) { sc_ptreq.birthdate = req.Check.DateOfBirth.Month + "/" + req.Check.DateOfBirth.Day + "/" + req.Check.DateOfBirth.Year; }
                }

                sc_ptreq.firstname = req.Customer.FirstName;
                sc_ptreq.lastname = req.Customer.LastName;
                sc_ptreq.company = req.Customer.Company;
                sc_ptreq.address = req.Customer.Address;
                sc_ptreq.zip = req.Customer.Zip;
                sc_ptreq.city = req.Customer.City;
                sc_ptreq.state = req.Customer.State;
                sc_ptreq.country = req.Customer.Country;
                sc_ptreq.phone = req.Customer.Phone;
                sc_ptreq.email = req.Customer.Email;
                sc_ptreq.amount = "0";
                //--
                //-- In this example we are setting the clerk name to either ADMIN for testing purposes or the UserName (user account) of the logged in user for real transactions
                //--
                if (String.Compare(req.UserName, req.ClientID.ToString()) == 0)
                {
                    sc_ptreq.clerkname = "ADMIN";
                }
                else
                {
                    sc_ptreq.clerkname = req.UserName;
                }
                //--
                //-- Execute the transaction
                //--
                SlimCD.Transact.ProcessTransactionReply sc_ptrep = sc_obj.ProcessTransaction(sc_ptreq, 60); // passes in a xml_timeout = 60 seconds for a connect time out interval
                // The response, code, description and debug data are copied whatever the outcome,
                // so a declined load still reports the gateway's reason.
                LoadTRXReply.response = sc_ptrep.response;
                LoadTRXReply.responsecode = sc_ptrep.responsecode;
                LoadTRXReply.description = sc_ptrep.description;
                LoadTRXReply.senddata = sc_ptrep.senddata;
                LoadTRXReply.recvdata = sc_ptrep.recvdata;
                if (sc_ptrep.response.ToUpper() == "SUCCESS")
                {
                    // The gateway returns the gate id as a string, and it is converted here to the
                    // int that BuildPaySourceRequest.gateid holds.
                    LoadTRXReply.gateid = SlimCD.Utility.safe_str_to_int(sc_ptrep.gateid, 0);
                    LoadTRXReply.last4 = sc_ptrep.last4;
                    LoadTRXReply.processortoken = sc_ptrep.processor_token;
                    LoadTRXReply.expmonth = sc_ptrep.expmonth;
                    LoadTRXReply.expyear = sc_ptrep.expyear;
                }
            }
            catch (Exception e)
            {
                // Exceptions from building or sending the request land here. The reply keeps none
                // of the send/receive data, only the exception message.
                LoadTRXReply.responsecode = "2";
                LoadTRXReply.response = "Error";
                LoadTRXReply.description = "Exception : " + e.Message;
            }
            return LoadTRXReply;
        }

        /// <summary>
        /// Registers the pay source from values already present on req. It must run after the load
        /// has filled gateid, last4, expmonth, expyear and processortoken. On a request straight
        /// from the constructor these would still be 0, "", "00" and "00".
        /// </summary>
        public static BuildPaySourceReply CreatePaymentSource(BuildPaySourceRequest req)
        {
            BuildPaySourceReply reply = new BuildPaySourceReply();
            try
            {
                // The service object is given the two gateway URLs and the services URL. The
                // create request combines the merchant login, the Domain/RealmId/QBCustomerId that
                // identify the customer, and the load results.
                PelviRia.CustomerPaySource ccs_obj = new PelviRia.CustomerPaySource(req.TransUrl, req.StatsUrl, req.QBServicesUrl);
                PelviRia.CreateCustomerPaySourceRequest request = new PelviRia.CreateCustomerPaySourceRequest(req.UserName, req.Password, req.Domain, req.RealmId, req.QBCustomerId, req.last4, req.expmonth, req.expyear, req.gateid, req.processortoken);
                //--
                //-- Setting debug to true will add additional information to the recvdata and senddata  objects of the reply object
                //--
                ccs_obj.debug = true;
                //--
                //-- Execute the transaction
                //--
                PelviRia.CreateCustomerPaySourceReply cpsr = ccs_obj.CreateCustomerPaySource(request, 0); // last value is the timeout
                // All five reply fields are copied as returned, and success is judged by the
                // caller from response.
                reply.responsecode = cpsr.responsecode;
                reply.response = cpsr.response;
                reply.description = cpsr.description;
                reply.senddata = cpsr.senddata;
                reply.recvdata = cpsr.recvdata;
            }
            catch (Exception e)
            {
                // This uses the same error convention as PerformLoadTransaction, so callers can
                // treat a failure in either step alike.
                reply.responsecode = "2";
                reply.response = "Error";
                reply.description = "Exception : " + e.Message;
            }
            return reply;
        }

    }

    /// <summary>
    /// Carries everything both steps need: the endpoints and credentials, the customer's
    /// identifiers in the pay-source service, the payment details, and the load results.
    /// </summary>
    public class BuildPaySourceRequest
    {
        //---
        //--- These are the urls to the webservices for Paysource client database and system
        //---
        public string TransUrl;
        public string StatsUrl;
        public string QBServicesUrl;

        //---
        //--- User and Site credentials
        //---
        public string UserName;
        public string Password;
        public int ClientID;
        public int SiteID;
        public int PriceID;

        //---
        //--- Information for the customer where the pay source is being created
        //--- This is information required to update the quickbooks row with the last4, expmonth, expyear
        //--- and any special options specified like bankname or savings/checking account
        //---
        public string Domain;
        public string RealmId;
        public string QBCustomerId;

        //---
        //--- Properties for paysource creation
        //---
        public eAPCreditcardOrCheck PaymentType;
        public cAPCreditCard CreditCard;
        public cAPCheck Check;
        public cSimplifiedCustomer Customer;

        //---
        //--- Properties for creating the pay source
        //---
        public int gateid;
        public string last4;
        public string processortoken;
        public string expmonth;
        public string expyear;

        public BuildPaySourceRequest(string transurl, string statsurl, string qbServicesUrl, string username, string password, int clientid, int siteid, int priceid, string domain, string realmid, string qbcustomerid)
        {
            // The sub-objects are created before Clear because Clear calls Clear on each of them
            // and would otherwise dereference null.
            CreditCard = new cAPCreditCard();
            Check = new cAPCheck();
            Customer = new cSimplifiedCustomer();
            Clear();
            TransUrl = transurl;
            StatsUrl = statsurl;
            QBServicesUrl = qbServicesUrl;
            UserName = username;
            Password = password;
            ClientID = clientid;
            SiteID = siteid;
            PriceID = priceid;
            Domain = domain;
            RealmId = realmid;
            QBCustomerId = qbcustomerid;
        }

        /// <summary>
        /// Resets only the payment data and load results, leaving the URLs, credentials and
        /// customer identifiers in place. One request can therefore be reused for another account
        /// of the same customer.
        /// </summary>
        public void Clear()
        {
            PaymentType = eAPCreditcardOrCheck.CreditCard;
            CreditCard.Clear();
            Check.Clear();
            Customer.Clear();

            gateid = 0;
            last4 = "";
            processortoken = "";
            expmonth = "00";
            expyear = "00";
        }

        /// <summary>
        /// Only the selected payment type is checked. The Customer fields and the load results are
        /// not verified here.
        /// </summary>
        public cAPVerifyResult Verify()
        {
            cAPVerifyResult retval = new cAPVerifyResult();
            if (PaymentType == eAPCreditcardOrCheck.CreditCard)
            {
                retval.Add(CreditCard.Verify());
            }
            else
            {
                retval.Add(Check.Verify());
            }
            return retval;
        }
    }

    /// <summary>
    /// Collects validation messages, and the result counts as valid exactly when no message was
    /// added.
    /// </summary>
    public class cAPVerifyResult
    {
        public List<string> Errors;

        public bool isValid
        {
            get { return Errors.Count == 0; }
        }

        public cAPVerifyResult()
        {
            Errors = new List<string>();
        }
        public void Add(string error)
        {
            Errors.Add(error);
        }
        /// <summary>
        /// Appends another result's messages, so several Verify calls can be merged into one
        /// result.
        /// </summary>
        public void Add(cAPVerifyResult errors)
        {
            if (errors.Errors.Count > 0)
            {
                Errors.AddRange(errors.Errors);
            }
        }
        /// <summary>
        /// Joins the messages with endofline and removes the final separator: "A" and "B" with
        /// "&lt;br/&gt;" give "A&lt;br/&gt;B". When endofline is null or whitespace only, such as
        /// "\n", the trailing one is kept. The result is "" when valid.
        /// </summary>
        public string ToString(string endofline)
        {
            string retval = "";
            if (isValid == false)
            {
                foreach (string e in Errors)
                {
                    retval = (retval + e + endofline);
                }

                if (!String.IsNullOrWhiteSpace(endofline))
                {
                    if (retval.EndsWith(endofline))
                    {
                        retval = retval.Substring(0, (retval.Length - endofline.Length));
                    }
                }
            }
            return retval;
        }
    }

    /// <summary>
    /// Holds the bank account data for a check payment, with each identity field paired with a
    /// Required flag that controls whether it is validated and sent.
    /// </summary>
    public class cAPCheck
    {
        public string Route;
        public string AccountNumber;
        public string CheckNumber;
        public string CheckType;
        public cAPOptionalField State;
        public cAPOptionalField DriversLicense;
        public cAPOptionalField MilitaryId;
        public cAPOptionalField SocialSecurityNumber;
        public cAPOptionalDateField DateOfBirth;
        /// <summary>
        /// The optional fields are created before Clear, which calls Clear on each of them.
        /// </summary>
        public cAPCheck()
        {
            State = new cAPOptionalField();
            DriversLicense = new cAPOptionalField();
            MilitaryId = new cAPOptionalField();
            SocialSecurityNumber = new cAPOptionalField();
            DateOfBirth = new cAPOptionalDateField();
            Clear();
        }
        public void Clear()
        {
            Route = "";
            AccountNumber = "";
            CheckNumber = "";
            CheckType = "P"; // personal checking
            State.Clear();
            DriversLicense.Clear();
            MilitaryId.Clear();
            SocialSecurityNumber.Clear();
            DateOfBirth.Clear();
        }
        /// <summary>
        /// Checks every rule rather than stopping at the first failure, so the caller gets all
        /// messages at once. Identity fields are checked only when marked Required.
        /// </summary>
        public cAPVerifyResult Verify()
        {
            cAPVerifyResult retval = new cAPVerifyResult();

            if (String.IsNullOrWhiteSpace(Route))
            {
                retval.Add("The Bank Routing Number Cannot Be Blank");
            }

            if (String.IsNullOrWhiteSpace(AccountNumber))
            {
                retval.Add("The Bank Account Number Cannot Be Blank");
            }

            if (String.IsNullOrWhiteSpace(CheckType))
            {
                retval.Add("The Check Type Cannot Be Blank");
            }

            if (State.Required == true)
            {
                if (String.IsNullOrWhiteSpace(State.Value))
                {
                    retval.Add("The State Cannot Be Blank");
                }
            }

            if (DriversLicense.Required == true)
            {
                if (String.IsNullOrWhiteSpace(DriversLicense.Value))
                {
                    retval.Add("The Drivers License Cannot Be Blank");
                }
            }

            if (MilitaryId.Required == true)
            {
                if (String.IsNullOrWhiteSpace(MilitaryId.Value))
                {
                    retval.Add("The Military Id Cannot Be Blank");
                }
            }

            if (SocialSecurityNumber.Required == true)
            {
                if (String.IsNullOrWhiteSpace(SocialSecurityNumber.Value))
                {
                    retval.Add("The Social Security Number Cannot Be Blank");
                }
            }
            if (DateOfBirth.Required == true)
            {
                if (String.IsNullOrWhiteSpace(DateOfBirth.Month))
                {
                    retval.Add("The Date Of Birth Month Cannot Be Blank");
                }
                else
                {
                    // A month must convert to 1 through 12, so "13" or "0" gives the invalid
                    // message.
                    int month = SlimCD.Utility.safe_str_to_int(DateOfBirth.Month, 0);
                    if (month < 1 || month > 12)
                    {
                        retval.Add("The Date Of Birth Month is Invalid");
                    }
                }

                if (String.IsNullOrWhiteSpace(DateOfBirth.Day))
                {
                    retval.Add("The Date Of Birth Day Cannot Be Blank");
                }
                else
                {
                    int day = SlimCD.Utility.safe_str_to_int(DateOfBirth.Day, 0);
                    if (day < 1 || day > 32)
                    {
                        retval.Add("The Date Of Birth Day is Invalid");
                    }
                }

                if (String.IsNullOrWhiteSpace(DateOfBirth.Year))
                {
                    retval.Add("The Date Of Birth Year Cannot Be Blank");
                }
                else
                {
                    // -1 is passed as the second argument, and the year is rejected only when the
                    // conversion yields a negative number.
                    if(SlimCD.Utility.safe_str_to_int(DateOfBirth.Year, -1) < 0)
                    {
                        retval.Add("The Date Of Birth Year is Invalid");
                    }

                }
            }
            return retval;
        }
    }
}
