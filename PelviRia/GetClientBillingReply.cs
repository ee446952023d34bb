/*
 * Holds one client's billing answer as public fields and turns it into an XML string and back. The
 * constructor and Deserialize both start from Clear. Clear leaves empty strings, zero ids, an
 * inactive QuickBooks flag with DateTime.MinValue as its start date, and the 30 default as the
 * resale fee. Serialize wraps each field in an element of the same name inside a
 * GetClientBillingReply root. Deserialize reads those names back and parses the non-string values
 * through Utility helpers that are given fallbacks.
 */
using System;
using TaldeTo;

namespace PelviRia
{
    public class GetClientBillingReply
    {
        /// <summary>
        /// Starting value of resale_qbfee, set by Clear; Deserialize does not use it as the
        /// fallback when it parses the fee.
        /// </summary>
        private const double QUICKBOOKS_DEFAULT_FEE = 30;

        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public int fee_id;
        public int billingtype;
        public bool quickbooks_active;
        public DateTime quickbooks_startdate;
        public double resale_qbfee;

        public GetClientBillingReply()
        {
            Clear();
        }

        public void Clear()
        {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";

            fee_id = 0;
            billingtype = 0;
            quickbooks_active = false;
            quickbooks_startdate = DateTime.MinValue;
            resale_qbfee = QUICKBOOKS_DEFAULT_FEE;
        }

        /// <summary>
        /// Numbers and the flag are written with ToString. The fee uses the "0.00" format, so 30
        /// becomes "30.00" and 7.5 becomes "7.50". The start date uses the current culture's
        /// default DateTime text, so it reads back reliably only under a matching culture.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("GetClientBillingReply",
                    Utility.xml("response", response, true)
                  + Utility.xml("responsecode", responsecode, true)
                  + Utility.xml("description", description, true)
                  + Utility.xml("responseurl", responseurl, true)
                  + Utility.xml("senddata", senddata, true)
                  + Utility.xml("recvdata", recvdata, true)

                  + Utility.xml("fee_id", fee_id.ToString(), true)
                  + Utility.xml("billingtype", billingtype.ToString(), true)
                  + Utility.xml("quickbooks_active", quickbooks_active.ToString(), true)
                  + Utility.xml("quickbooks_startdate", quickbooks_startdate.ToString(), true)
                  + Utility.xml("resale_qbfee", resale_qbfee.ToString("0.00"), true)
                , false
            );
        }

        /// <summary>
        /// Each value is found by its element name in the raw string. The fallbacks passed are
        /// false for the flag, DateTime.MinValue for the date and 0 for the fee, so the fee's
        /// fallback differs from the 30 that Clear sets.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            response     = Utility.XMLExtract(xml, "response", false, false);
            responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            description  = Utility.XMLExtract(xml, "description", false, false);
            responseurl  = Utility.XMLExtract(xml, "responseurl", false, false);
            senddata     = Utility.XMLExtract(xml, "senddata", false, false);
            recvdata     = Utility.XMLExtract(xml, "recvdata", false, false);

            fee_id = Utility.XMLExtractI(xml, "fee_id");
            billingtype = Utility.XMLExtractI(xml, "billingtype");
            quickbooks_active = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "quickbooks_active", false, false), false);
            quickbooks_startdate = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "quickbooks_startdate", false, false), DateTime.MinValue);
            quickbooks_active    = Utility.safe_str_to_bool    (Utility.XMLExtract(xml, "quickbooks_active" , false, false), false);
            resale_qbfee         = Utility.safe_str_to_double  (Utility.XMLExtract(xml, "resale_qbfee"      , false, false), 0, 2);
        }

    }// public class GetClientBillingReply
}
