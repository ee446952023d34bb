/*
 * Builds a request for site names, chosen either by client and site ids or by a list of site ids.
 * It converts the request to URL parameters, to XML, and back from XML through SlimCD.Utility.
 * SiteIds_to_xml turns the list into a SiteIds block for both outputs, and Deserialize rebuilds it
 * from its SiteId elements. Clear runs first in each constructor and in Deserialize.
 */
using System.Collections.Generic;
using SlimCD;

namespace PelviRia
{
    public class GetSiteNameListRequest
    {
        public string UserName = "";
        public string Password = "";
        public int ClientId = 0;
        public int SiteId = 0;

        /// <summary>
        /// Null means no list was given; unlike DocumentIds in the list request, this field is
        /// public. A list assigned here or through the constructor is held by reference.
        /// </summary>
        public List<string> SiteIds = null;

        public GetSiteNameListRequest()
        {
            Clear();
        }

        public GetSiteNameListRequest(string UserName, string Password, int clientid, int siteid)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = clientid;
            this.SiteId = siteid;
            this.SiteIds = null;
        }

        /// <summary>
        /// ClientId and SiteId stay at the 0 left by Clear when a list is given.
        /// </summary>
        public GetSiteNameListRequest(string UserName, string Password, List<string> SiteIds)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.SiteIds = SiteIds;
        }

        public void Clear()
        {
            UserName = "";
            Password = "";
            ClientId = 0;
            SiteId = 0;
            SiteIds = null;
        }

        /// <summary>
        /// Null gives an empty "&lt;SiteIds&gt;&lt;/SiteIds&gt;" wrapper. A list such as 3, 7 gives
        /// one SiteId element per entry inside it, in list order.
        /// </summary>
        private string SiteIds_to_xml(List<string> SiteIds)
        {
            string retval = "<SiteIds>";
            if (SiteIds != null)
            {
                retval = "<SiteIds>";
                foreach (string s in SiteIds)
                    retval += SlimCD.Utility.xml("SiteId", s, true);
            }
            retval += "</SiteIds>";

            return (retval);
        }

        public string AsParams()
        {
            return SlimCD.Utility.parameters(
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("ClientId", SlimCD.Utility.UrlEncode(ClientId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SiteId", SlimCD.Utility.UrlEncode(SiteId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SiteIds", SlimCD.Utility.UrlEncode(SiteIds_to_xml(SiteIds)), "")
            ));
        }

        public string Serialize()
        {
            return SlimCD.Utility.xml("GetDocumentRecordRequest",
                SlimCD.Utility.xml("UserName", UserName, true) +
                SlimCD.Utility.xml("Password", Password, true) +
                SlimCD.Utility.xml("ClientId", ClientId.ToString(), true) +
                SlimCD.Utility.xml("SiteId", SiteId.ToString(), true) +
                SlimCD.Utility.xml("SiteIds", SiteIds_to_xml(SiteIds), false)
            , false);
        }

        public void Deserialize(string xml)
        {
            Clear();

            UserName = SlimCD.Utility.XMLExtract(xml, "UserName", false, false);
            Password = SlimCD.Utility.XMLExtract(xml, "Password", false, false);
            ClientId = SlimCD.Utility.XMLExtractI(xml, "ClientId");
            SiteId = SlimCD.Utility.XMLExtractI(xml, "SiteId");

            // Clear has just nulled the list, so a fresh one is always built and a caller's list
            // is not changed.
            if (SiteIds == null)
                SiteIds = new List<string>();
            else
                SiteIds.Clear();
            foreach (string s in SlimCD.Utility.XMLExtractMulti(SlimCD.Utility.XMLExtract(xml, "SiteIds", false, false), "SiteId", false))
                SiteIds.Add(s);
        }
    };
}
