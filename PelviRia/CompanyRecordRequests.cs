/*
 * Defines a stored company record and three request messages that carry credentials and lookup
 * keys for fetching such records. Every class follows one pattern: Clear sets defaults, each
 * constructor calls Clear and then copies its arguments, Serialize wraps each field in a named XML
 * element under one root element, and Deserialize calls Clear and then reads each field back by
 * element name. The request classes also build a query string with AsParams, URL-encoding each
 * value first. The classes share no state, and all formatting and parsing is delegated to Utility.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using SlimCD;

namespace PelviRia
{
    /// <summary>
    /// Holds one company record with its realm, names, refresh token and token expiry, keyed by
    /// domain, client and site.
    /// </summary>
    public class CompanyRecordData
    {
        /// <summary>
        /// Not a constructor parameter, so it stays 0 after construction unless assigned directly
        /// or read back by Deserialize.
        /// </summary>
        public int id;
        public string domain;
        public int clientid;
        public int siteid;

        public string RealmId;
        public string CompanyName;
        public string CompanyFileName;
        public string RefreshToken;
        /// <summary>
        /// Clear sets this to the current local time, so a cleared record has an expiry of the
        /// moment it was cleared.
        /// </summary>
        public DateTime RefreshExpires;

        public CompanyRecordData()
        {
            Clear();

        }

        /// <summary>
        /// Clear runs before the assignments, so id, the one field without a parameter, starts at
        /// 0.
        /// </summary>
        public CompanyRecordData(string Domain, int ClientId, int SiteId, string realmid, string companyname, string companyfilename, string refreshtoken, DateTime refreshexpires)
        {
            Clear();

            domain = Domain;
            clientid = ClientId;
            siteid = SiteId;
            RealmId = realmid;
            CompanyName = companyname;
            CompanyFileName = companyfilename;
            RefreshToken = refreshtoken;
            RefreshExpires = refreshexpires;

        }
        /// <summary>
        /// These are the same defaults used by the parameterless constructor and at the start of
        /// Deserialize.
        /// </summary>
        public void Clear()
        {
            id = 0;
            domain = "QBO";
            clientid = 0;
            siteid = 0;
            CompanyName = "";
            CompanyFileName = "";
            RefreshToken = "";
            RealmId = "";
            RefreshExpires = DateTime.Now;


        }
        /// <summary>
        /// The element names must match the ones Deserialize reads, including the lower-case id,
        /// domain, clientid and siteid, or those fields will not round-trip.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("CompanyRecordData",
                    Utility.xml("id", id.ToString(), true) + 
                    Utility.xml("domain", domain, true) + 
                    Utility.xml("clientid", clientid.ToString(), true) + 
                    Utility.xml("siteid", siteid.ToString(), true) + 
                    Utility.xml("RealmId", RealmId, true) + 
                    Utility.xml("CompanyName", CompanyName, true) + 
                    Utility.xml("CompanyFileName", CompanyFileName, true) + 
                    Utility.xml("RefreshToken", RefreshToken, true) + 
                    Utility.xml("RefreshExpires", RefreshExpires.ToString(), true), false);
        }

        /// <summary>
        /// Every field is reassigned from its element after Clear, so the result does not depend on
        /// what the object held before.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            id = Utility.XMLExtractI(xml, "id");
            domain = Utility.XMLExtract(xml, "domain", false, false);
            clientid = Utility.XMLExtractI(xml, "clientid");
            siteid = Utility.XMLExtractI(xml, "siteid");
            RealmId = Utility.XMLExtract(xml, "RealmId", false, false);
            CompanyName = Utility.XMLExtract(xml, "CompanyName", false, false);
            CompanyFileName = Utility.XMLExtract(xml, "CompanyFileName", false, false);
            RefreshToken = Utility.XMLExtract(xml, "RefreshToken", false, false);
            // DateTime.Now is passed to safe_str_to_date as the second argument, which matches the
            // value Clear gives this field.
            RefreshExpires = Utility.safe_str_to_date(Utility.XMLExtract(xml, "RefreshExpires", false, false), DateTime.Now);


        }
    }
	



    /// <summary>
    /// Looks a record up by domain and realm for a client, without a site id.
    /// </summary>
    public class GetCompanyRecordByRealmIdRequest
    {
        public string UserName;
        public string Password;
        public int ClientId;

        public string Domain;
        public string RealmId;

        public GetCompanyRecordByRealmIdRequest()
        {
            Clear();

        }

        public GetCompanyRecordByRealmIdRequest(string UserName, string Password, int ClientId, string Domain, string RealmId)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = ClientId;
            this.Domain = Domain;
            this.RealmId = RealmId;
        }
        /// <summary>
        /// ClientId is not set here; a new object has 0 from default field initialization, and
        /// Deserialize assigns it from its own element.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";

            Domain = "QBO";
            RealmId = "";


        }
        /// <summary>
        /// UserName is passed through Utility.required while the other fields go through
        /// Utility.defaulted. Each default string matches what Clear assigns: Password "", ClientId
        /// "0", Domain "QBO", RealmId "". Values are URL-encoded before they are handed to these
        /// helpers.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(Utility.required("UserName", Utility.UrlEncode(UserName)) +
            Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
            Utility.and(Utility.defaulted("ClientId", Utility.UrlEncode(ClientId.ToString()), "0")) +



            Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO")) +
            Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")));




        }






        /// <summary>
        /// The root element is named GetCompanyRecordRequest; Deserialize reads fields only by
        /// their inner element names.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("GetCompanyRecordRequest",
                    Utility.xml("UserName", UserName, true) + 
                    Utility.xml("Password", Password, true) +
                    Utility.xml("ClientId", ClientId.ToString(), true) + 
                    Utility.xml("Domain", Domain, true) +
                    Utility.xml("RealmId", RealmId, true),false);
        }

        /// <summary>
        /// The element names read here must match those written by Serialize for the fields to
        /// round-trip.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName", false, false);
            Password = Utility.XMLExtract(xml, "Password", false, false);
            ClientId = Utility.XMLExtractI(xml, "ClientId");


            Domain = Utility.XMLExtract(xml, "Domain", false, false);
            RealmId = Utility.XMLExtract(xml, "RealmId", false, false);
        }
    }


    /// <summary>
    /// Looks up one record by client, site, domain and realm.
    /// </summary>
    public class GetCompanyRecordRequest
    {
        public string UserName;
        public string Password;
        public int ClientId;
        public int SiteId;
        public string Domain;
        public string RealmId;

        public GetCompanyRecordRequest()
        {
            Clear();

        }

        public GetCompanyRecordRequest(string UserName,string Password, int ClientId,int SiteId, string Domain, string RealmId )
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
        }
        /// <summary>
        /// ClientId is not set here; it takes its value from the constructor or from Deserialize.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";
            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
        

        }
        /// <summary>
        /// Same shape as the realm-only lookup with SiteId added, paired with default "0" to match
        /// Clear.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(Utility.required("UserName", Utility.UrlEncode(UserName)) +
            Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password),"")) +
            Utility.and(Utility.defaulted("ClientId", Utility.UrlEncode(ClientId.ToString()), "0")) +
            Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0")) +
            Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO")) +
            Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")));




        }


        



        /// <summary>
        /// Writes the same fields in the same order that Deserialize reads them, with SiteId
        /// between ClientId and Domain.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("GetCompanyRecordRequest",
                    Utility.xml("UserName", UserName, true) + 
                    Utility.xml("Password", Password, true) +
                    Utility.xml("ClientId", ClientId.ToString(), true) + 
                    Utility.xml("SiteId", SiteId.ToString(), true) + 
                    Utility.xml("Domain", Domain, true) +
                    Utility.xml("RealmId", RealmId, true),false);
        }

        /// <summary>
        /// Clear runs first, and then every field is read from its named element.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName", false, false);
            Password = Utility.XMLExtract(xml, "Password", false, false);
            ClientId = Utility.XMLExtractI(xml, "ClientId");
            SiteId = Utility.XMLExtractI(xml, "SiteId");
            Domain = Utility.XMLExtract(xml, "Domain", false, false);
            RealmId = Utility.XMLExtract(xml, "RealmId", false, false);
        }
    }





    /// <summary>
    /// Asks for records by client, site and domain; unlike the single-record requests it carries no
    /// RealmId.
    /// </summary>
    public class GetCompanyRecordListRequest
    {
        public string UserName;
        public string Password;
        public int ClientId;
        public int SiteId;
        public string Domain;
 

        public GetCompanyRecordListRequest()
        {
            Clear();

        }

        public GetCompanyRecordListRequest(string UserName, string Password, int ClientId, int SiteId, string Domain)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.Domain = Domain;
        }
        /// <summary>
        /// ClientId is not set here; it comes from the constructor or from Deserialize.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";
            SiteId = 0;
            Domain = "QBO";


        }
        /// <summary>
        /// The last argument closes with one extra parenthesis for Utility.parameters because there
        /// is no RealmId term after Domain.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(Utility.required("UserName", Utility.UrlEncode(UserName)) +
            Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
            Utility.and(Utility.defaulted("ClientId", Utility.UrlEncode(ClientId.ToString()), "0")) +
            Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0")) +
            Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO")));



        }






        /// <summary>
        /// The root element name matches this class, and the inner element names must match those
        /// read in Deserialize.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("GetCompanyRecordListRequest",
                    Utility.xml("UserName", UserName, true) +
                    Utility.xml("Password", Password, true) +
                    Utility.xml("ClientId", ClientId.ToString(), true) +
                    Utility.xml("SiteId", SiteId.ToString(), true) +
                    Utility.xml("Domain", Domain, true), false);
        }

        /// <summary>
        /// Clear runs first, and then each of the five fields is read from its named element.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName", false, false);
            Password = Utility.XMLExtract(xml, "Password", false, false);
            ClientId = Utility.XMLExtractI(xml, "ClientId");
            SiteId = Utility.XMLExtractI(xml, "SiteId");
            Domain = Utility.XMLExtract(xml, "Domain", false, false);
        }
    }
}
