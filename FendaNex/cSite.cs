/*
 * Holds one site's merchant, routing, address, surcharge and convenience-fee settings as public
 * fields, with Clear resetting them all to defaults.
 */
namespace FendaNex
{
    public class cSite
    {
        public int clientid;
        public int siteid;
        public int priceid;
        public string merchantid;
        public string businesstype;
        public string creditroute;
        public string checkroute;
        public string giftroute;
        public string cardtypes;
        public string checkmask;

        public string clientname;
        public string sitename;
        public string dba;
        public string address;
        public string address2;
        public string city;
        public string state;
        public string zip;
        public string country;
        public string phone;
        public string email;

        public bool surcharge_active;
        public string surcharge_percentage;
        public string amex_percentage;
        public bool force_surcharge;
        public bool skip_surcharge_binlookup;
        public string sitetype;
        public bool level3indicator;

        public bool conveniencefee_enabled;
        /// <summary>
        /// Seven-flag string in the layout that cConvenienceFeeSettings parses.
        /// </summary>
        public string conveniencefee_settings;
        public string conveniencefee_receiptlabel;

        /// <summary>
        /// Parsed form of the flags. Assigning conveniencefee_settings directly does not reparse
        /// it; the two stay in step only when Update_Flags is called after the assignment.
        /// </summary>
        public cConvenienceFeeSettings cfee_settings;

        /// <summary>
        /// cfee_settings must exist before Clear runs, because Clear calls Update_Flags on it.
        /// </summary>
        public cSite()
        {
            this.cfee_settings = new cConvenienceFeeSettings();
            this.Clear();
        }

        public void Clear()
        {
            this.clientid = 0;
            this.siteid = 0;
            this.priceid = 0;
            this.merchantid = "";
            this.businesstype = "";
            this.creditroute = "";
            this.checkroute = "";
            this.giftroute = "";
            this.cardtypes = "";
            this.checkmask = "";

            this.clientname = "";
            this.sitename = "";
            this.dba = "";
            this.address = "";
            this.address2 = "";
            this.city = "";
            this.state = "";
            this.zip = "";
            this.country = "";
            this.phone = "";
            this.email = "";
            this.surcharge_active = false;
            this.surcharge_percentage = "";
            this.amex_percentage = "";
            this.force_surcharge = false;
            this.sitetype = "S";
            this.level3indicator = false;
            this.skip_surcharge_binlookup = false;

            this.conveniencefee_enabled = false;
            this.conveniencefee_settings = "NNNNNNN";
            this.conveniencefee_receiptlabel = "Convenience Fee:";
            // Reparses the reset string so the flag object matches the cleared fields.
            this.cfee_settings.Update_Flags(this.conveniencefee_settings);
        }
    }
}
