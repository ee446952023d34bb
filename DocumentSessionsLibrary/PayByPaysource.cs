/*
 * Charges, saves and prices fees for a customer's stored payment sources through the SlimCD
 * Transact, Sessions and CustomerPaySource clients. Each public method builds a new client from
 * the configured endpoints, fills one request and returns the service reply or a plain string.
 * GetCustomerDefaultPaysource yields the CustomerPaySourceData that PayByPaySource and both fee
 * queries take. The amounts those fee queries report can be passed back into PayByPaySource as its
 * surcharge and conveniencefee. No state is shared between calls beyond the public configuration
 * fields.
 */
using System;
using System.Linq;
using SlimCD;
using PelviRia;

namespace DocumentSessionsLibrary
{
    public class PayByPaysource
    {
        /// <summary>
        /// Passed to the clients built by PayByPaySource and the pay-source methods; both fee
        /// queries set debug off regardless of this value.
        /// </summary>
        public bool Debug = false;
        public string TransURL = "https://trans.slimcd.com";
        public string StatsURL = "https://stats.slimcd.com";
        public string QBServicesURL = "https://stats.slimcd.com";

        /// <summary>
        /// Static fallbacks read by the private URL properties when the matching instance field is
        /// blank; being static, changing one affects every instance.
        /// </summary>
        public static string default_transURL = "https://trans.slimcd.com";
        public static string default_statsURL = "https://stats.slimcd.com";
        public static string default_qbServicesURL = "https://stats.slimcd.com";

        /// <summary>
        /// Returns TransURL unless it is empty or only whitespace, in which case default_transURL
        /// is used; TransURL must be non-null here because Trim is called on it directly.
        /// </summary>
        private string _transURL
        {
            get
            {
                if (TransURL.Trim().Length <= 0)
                    return default_transURL;
                return TransURL;
            }
        }

        /// <summary>
        /// Same fallback rule as _transURL, applied to StatsURL and default_statsURL.
        /// </summary>
        private string _statsURL
        {
            get
            {
                if (StatsURL.Trim().Length <= 0)
                    return default_statsURL;
                return StatsURL;
            }
        }

        /// <summary>
        /// Unlike the other two properties, a null QBServicesURL is treated as blank, so it also
        /// falls back to the default instead of throwing.
        /// </summary>
        private string _qbServicesURL
        {
            get
            {
                if (((QBServicesURL == null ? "" : QBServicesURL)).Trim().Length <= 0)
                    return default_qbServicesURL;
                return (QBServicesURL == null ? "" : QBServicesURL);
            }
        }

        /// <summary>
        /// Sends one SALE for the given amount against a stored pay source and returns the Transact
        /// reply. paySource, its Type, csimplifiedcustomer, its Zip, prod and ver must all be
        /// non-null, because they are dereferenced or trimmed without checks.
        /// </summary>
        public Transact.ProcessTransactionReply PayByPaySource(string userName, string password,
                                                      int clientId,
                                                      int siteId,
                                                      int priceId,
                                                      string domain, string realmId,
                                                      string Invoicenumber,
                                                      decimal amount,
                                                      decimal surcharge,
                                                      decimal conveniencefee,
                                                      cSimplifiedCustomer csimplifiedcustomer,
                                                      string prod, string ver,
                                                      CustomerPaySourceData paySource, string clerkName)
        {
            // Built with the fallback-aware endpoints, so blank URL fields still reach the default
            // hosts.
            Transact transObject = new Transact(_transURL, _statsURL, Debug);

            var req = new Transact.ProcessTransactionRequest
                {
                    usepooled = "yes",
                    username = userName,
                    password = password,
                    clientid = clientId,
                    siteid = siteId,
                    priceid = priceId,
                    transtype = "SALE",
                    clienttransref = Invoicenumber,
                    gateid = paySource.Gateid,
                    clerkname = clerkName

                };
            // Lower-casing makes "Check" or "CHECK" take the check branch. Checks send only the
            // checks flag, while any other type sends the stored expiry and uses Type itself as
            // the card type.
            if (paySource.Type.ToLower() != "check")
            {
                req.expmonth = paySource.Expmonth;
                req.expyear = paySource.Expyear;
                req.cardtype = paySource.Type;
            }
            else
            {
                req.checks = "yes";

            }

            req.firstname = csimplifiedcustomer.FirstName;
            req.lastname = csimplifiedcustomer.LastName;
            req.address = csimplifiedcustomer.Address;
            req.city = csimplifiedcustomer.City;
            req.state = csimplifiedcustomer.State;
            req.zip = csimplifiedcustomer.Zip.Trim();
            req.country = csimplifiedcustomer.Country;
            req.phone = csimplifiedcustomer.Phone;
            req.email = csimplifiedcustomer.Email;
            req.company = csimplifiedcustomer.Company;

            // F2 always gives two decimals, so 12.5 is sent as "12.50" and 7 as "7.00".
            req.amount = amount.ToString("F2");
            // A zero or negative surcharge or fee is left off the request entirely rather than
            // sent as "0.00".
            if (surcharge > 0m)
                req.surcharge = surcharge.ToString("F2");
            if (conveniencefee > 0m)
                req.conveniencefee = conveniencefee.ToString("F2");
            // Duplicates are refused, and the charge is flagged as recurring, with card-on-file
            // hints marking the credential as merchant-stored and used unscheduled.
            req.allow_duplicates = "no";
            req.product = prod.Trim();
            req.version = ver.Trim();
            req.recurring = "Yes";
            req.industry_specifics.Add("cardonfile_storage", "Merchant");
            req.industry_specifics.Add("cardonfile_usage", "Unscheduled");

            return transObject.ProcessTransaction(req, 60);
        }

        /// <summary>
        /// Returns a stored pay source for the customer: the one whose Id equals PaysourceId when
        /// that is positive, otherwise the first record in list order. If the call fails, the list
        /// is empty or no Id matches, a new empty CustomerPaySourceData is returned rather than
        /// null.
        /// </summary>
        public CustomerPaySourceData GetCustomerDefaultPaysource(string userName, string password,
                                                              string domain, string realmId,
                                                              string customerId, int PaysourceId = 0)
        {

            CustomerPaySourceData paySource = new CustomerPaySourceData();

            CustomerPaySource stat = new CustomerPaySource(_transURL, _statsURL, _qbServicesURL);
            stat.debug = Debug;

            GetCustomerPaySourceListRequest request = new GetCustomerPaySourceListRequest
            {
                UserName = userName,
                Password = password,
                Domain = domain,
                RealmId = realmId,
                QBCustomerId = customerId,
            };

            var resp = stat.GetCustomerPaySourceList(request);


            // The response text is upper-cased before comparing, so "Success" or "success" also
            // count.
            if (resp.response.ToUpper() == "SUCCESS")
            {
                if (resp.PaySourceRecords.Count > 0)
                {
                    // A positive PaysourceId that matches nothing does not fall back to the first
                    // record; the empty object is returned instead.
                    if (PaysourceId > 0)
                    {
                        var paySources = resp.PaySourceRecords.Where(m => m.Id == PaysourceId).ToList();
                        if (paySources != null && paySources.Count > 0)
                            paySource = paySources[0];
                    }
                    else
                    {
                        paySource = resp.PaySourceRecords[0];
                    }

                }
            }
            return paySource;
        }

        /// <summary>
        /// Validates a session and saves the payment captured in it as the customer's pay source.
        /// It returns "Session Not Found" for any non-success CheckSession response, otherwise
        /// whatever AddOrUpdateCustomerPaysource returns.
        /// </summary>
        public string AddOrUpdateCustomerPaysourceBySessionId(string userName, string password,
                                                              string domain, string realmId,
                                                              string customerId, string sessionid)
        {
            Sessions.CheckSessionRequest checkSessionRequest = new Sessions.CheckSessionRequest
                {
                    username = userName,
                    password = password,
                    sessionid = sessionid,
                };

            Sessions sess = new Sessions(_transURL, _statsURL);
            var checkSessionResult = sess.CheckSession(checkSessionRequest);

            if (checkSessionResult.response.ToUpper() == "SUCCESS")
            {
                int gateid;
                // If gateid is missing or not numeric, TryParse leaves 0, and that 0 is what the
                // lookup and create then use.
                int.TryParse(checkSessionResult.gateid, out gateid);

                return AddOrUpdateCustomerPaysource(userName, password,
                                                    domain, realmId,
                                                    customerId,
                                                    gateid,
                                                    checkSessionResult.last4,
                                                    checkSessionResult.expmonth,
                                                    checkSessionResult.expyear,
                                                    checkSessionResult.processor_token);

            }


            return "Session Not Found";
        }

        /// <summary>
        /// Looks up the customer's pay source by gateid, updating its expiry if it differs or
        /// creating it if absent. It returns an empty string when the record already matched or the
        /// update or create succeeded, otherwise the failing call's description.
        /// </summary>
        public string AddOrUpdateCustomerPaysource(string userName, string password,
                                                   string domain, string realmId,
                                                   string customerId, int gateid,
                                                   string last4,
                                                   string expmonth, string expyear, string processortoken)
        {
            CustomerPaySourceData paySource = new CustomerPaySourceData();

            CustomerPaySource stat = new CustomerPaySource(_transURL, _statsURL, _qbServicesURL);
            stat.debug = Debug;

            string result = "";
            GetCustomerPaySourceRequest request = new GetCustomerPaySourceRequest
                {
                    UserName = userName,
                    Password = password,
                    Domain = domain,
                    RealmId = realmId,
                    QBCustomerId = customerId,
                    GateId = gateid.ToString()
                };

            var resp = stat.GetCustomerPaySource(request);
            if (resp.response.ToUpper() == "SUCCESS")
            {

                if (resp.PaySourceRecords.Count > 0)
                {
                    // Only the first returned record is compared and updated when several share
                    // the gateid.
                    paySource = resp.PaySourceRecords[0];

                    //already exists, but is different.. update info...
                    if (paySource.Expmonth != expmonth || paySource.Expyear != expyear)
                    {
                        // The existing record's Id and Priority are carried over unchanged, and
                        // last4 and the processor token are not sent on update.
                        var updateCpsReq = new UpdateCustomerPaySourceRequest
                        {
                            UserName = userName,
                            Password = password,
                            Domain = domain,
                            RealmId = realmId,
                            QBCustomerId = customerId,
                            PaySourceID = paySource.Id.ToString(),
                            Priority = paySource.Priority.ToString(),
                            ExpMonth = expmonth,
                            ExpYear = expyear
                        };

                        var updateCpsResp = stat.UpdateCustomerPaySource(updateCpsReq);
                        if (updateCpsResp.response.ToUpper() != "SUCCESS")
                        {
                            result = updateCpsResp.description;
                        }
                    }
                }
                else
                {
                    //does not exist, create it!!
                    var createCpsreq = new CreateCustomerPaySourceRequest
                        {
                            UserName = userName,
                            Password = password,
                            Domain = domain,
                            RealmId = realmId,
                            QBCustomerId = customerId,
                            Last4 = last4,
                            GateId = gateid,
                            ExpMonth = expmonth,
                            ExpYear = expyear,
                            ProcessorToken = processortoken,
                        };

                    var createCpsResp = stat.CreateCustomerPaySource(createCpsreq);
                    if (createCpsResp.response.ToUpper() != "SUCCESS")
                    {
                        result = createCpsResp.description;
                    }
                }


            }
            else
            {
                // A failed lookup skips both update and create and returns its description.
                result = resp.description;
            }

            return result;
        }

        /// <summary>
        /// Asks for the convenience fee on an amount before charging. A null PaySource is allowed
        /// and is priced as a credit card with no gate id. Any exception is swallowed, so the
        /// caller gets null when no reply arrived and must check responsecode itself.
        /// </summary>
        public Transact.GetConvenienceFeeReply GetPaySourceConvenienceFee(string UserName, string Password,
                                                         Int32 ClientId, Int32 SiteId,
                                                         CustomerPaySourceData PaySource,
                                                         string transtype,
                                                         decimal amount)
        {
            // Uses the raw TransURL and StatsURL fields, so the blank-to-default fallback of the
            // private properties does not apply here.
            Transact trans = new Transact();
            trans.transURL = this.TransURL;
            trans.statsURL = this.StatsURL;
            trans.debug = false;

            Transact.GetConvenienceFeeReply res = null;

            try
            {
                SlimCD.Transact.GetConvenienceFeeRequest req = new SlimCD.Transact.GetConvenienceFeeRequest();
                req.username = UserName;
                req.password = Password;
                req.clientid = ClientId;
                req.siteid = SiteId;
                req.amount = amount.ToString("F2");
                req.paymenttype = "creditcard";
                req.transtype = transtype;
                // Only a Type of "check", in any letter case, switches the payment type to
                // electronic check; every other type, and a null PaySource, stays credit card.
                if (PaySource != null && PaySource.Type.ToLower() == "check")
                    req.paymenttype = "electroniccheck";
                req.cardpresent = "no";

                if (PaySource != null)
                    req.gateid = PaySource.Gateid;
                req.recurring = "no";

                res = trans.GetConvenienceFee(req);
                // Returns the reply whatever its code, since both paths return res.
                if (res.responsecode == "0")
                    return res;
            }
            catch (Exception)
            {
            }

            return res;
        }

        /// <summary>
        /// Asks for the surcharge on an amount for a state and country, with the same null
        /// PaySource and exception rules as GetPaySourceConvenienceFee.
        /// </summary>
        public Transact.GetSurchargeReply GetPaySourceSurcharge(string UserName, string Password,
                                                        Int32 ClientId, Int32 SiteId,
                                                        CustomerPaySourceData PaySource,
                                                        string StateAbbr, string CountryAbbr,
                                                        decimal amount)
        {
            var trans = new Transact();
            trans.transURL = this.TransURL;
            trans.statsURL = this.StatsURL;
            trans.debug = false;

            Transact.GetSurchargeReply res = null;

            try
            {
                var req = new SlimCD.Transact.GetSurchargeRequest();
                req.username = UserName;
                req.password = Password;
                req.clientid = ClientId;
                req.siteid = SiteId;
                req.amount = amount.ToString("F2");
                req.cardpresent = "no";
                if (PaySource != null)
                    req.gateid = PaySource.Gateid;
                req.state = StateAbbr;
                // Maps country codes before sending: null, empty or "USA" becomes "US", "CAN"
                // becomes "CA", and any other value, such as "MX", is passed through unchanged.
                // Matching is case-sensitive, so "usa" is not converted.
                if (string.IsNullOrEmpty(CountryAbbr) || CountryAbbr == "USA")
                    CountryAbbr = "US";
                else if (CountryAbbr == "CAN")
                    CountryAbbr = "CA";
                req.country = CountryAbbr;

                res = trans.GetSurcharge(req);
                if (res.responsecode == "0")
                    return res;
            }
            catch (Exception)
            {

            }
            return res;
        }


    }

}
