/*
 * Carries the fields of a log-record request and renders them in two forms: AsParams builds a
 * parameter string with each value URL-encoded, and Serialize builds an AddLogRecordRequest XML
 * element that DeSerialize reads back. Both constructors call Clear first, so string fields that
 * are not set hold empty strings and domain holds "QBO". AsParams, Serialize and DeSerialize share
 * the same names, so a field that is added or renamed must be changed in all three.
 */
using System;

namespace PelviRia
{
    public class AddLogRecordRequest
    {
        public string username;
        public string password;
        public int clientid;
        public int siteid;
        public string domain;
        public string realmId;
        public string message;
        public string senddata;
        public string recvdata;
        public string intuit_tid;
        /// <summary>
        /// In the full constructor a parameter with the same name hides this field, which is why
        /// that assignment uses this.Object.
        /// </summary>
        public string Object;
        public long errorLevel;
        public string errorMessage;
        public string sessionId;

        public AddLogRecordRequest()
        {
            Clear();
        }

        /// <summary>
        /// Each string argument replaces its Clear default only when it is not null. For example,
        /// passing null for Domain keeps "QBO", and null for any other string keeps "". ErrorLevel,
        /// ErrorMessage and SessionId are optional and default to 0, "" and "".
        /// </summary>
        public AddLogRecordRequest(string UserName, string Password, int ClientId, int SiteId, string Domain, string RealmId, string Message, string SendData, string RecvData, string intuit_tid, string Object, long ErrorLevel = 0, string ErrorMessage = "", string SessionId= "")
        {
            Clear();
            if (UserName != null)
                username = UserName;
            if (Password != null)
                password = Password;
            clientid = ClientId;
            siteid = SiteId;
            if (Domain != null)
                domain = Domain;
            if (RealmId != null)
                realmId = RealmId;
            if (Message != null)
                message = Message;
            if (SendData != null)
                senddata = SendData;
            if (RecvData != null)
                recvdata = RecvData;
            // The parameter has the same name as the field and hides it, so this. is needed;
            // without it the argument would be assigned to itself and the field would stay "".
            if (intuit_tid != null)
                this.intuit_tid = intuit_tid;
            if (Object != null)
                this.Object = Object;
            errorLevel = ErrorLevel;
            if (ErrorMessage != null)
                errorMessage = ErrorMessage;
            if (SessionId!= null)
                sessionId = SessionId;

        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            // Domain defaults to "QBO" rather than empty, so a request built without a domain
            // still carries that value in AsParams and Serialize.
            domain = "QBO";
            realmId = "";
            message = "";
            senddata = "";
            recvdata = "";
            intuit_tid = "";
            Object = "";
            errorLevel = 0;
            errorMessage = "";
            sessionId = "";
        }

        /// <summary>
        /// Each value is URL-encoded before it is paired with its name, and every entry after
        /// Username goes through and() before the whole string is passed to parameters(). Only
        /// Password uses defaulted, with an empty default; all the others use required. Numbers go
        /// in as their ToString text, so a siteid of 7 becomes "7".
        /// </summary>
        public string AsParams()
        {
            return
            SlimCD.Utility.parameters(
                SlimCD.Utility.required("Username", SlimCD.Utility.UrlEncode(username)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.required("ClientId", SlimCD.Utility.UrlEncode(clientid.ToString()))) +
                SlimCD.Utility.and(SlimCD.Utility.required("SiteId", SlimCD.Utility.UrlEncode(siteid.ToString()))) +
                SlimCD.Utility.and(SlimCD.Utility.required("Domain", SlimCD.Utility.UrlEncode(domain))) +
                SlimCD.Utility.and(SlimCD.Utility.required("RealmId", SlimCD.Utility.UrlEncode(realmId))) +
                SlimCD.Utility.and(SlimCD.Utility.required("message", SlimCD.Utility.UrlEncode(message))) +
                SlimCD.Utility.and(SlimCD.Utility.required("senddata", SlimCD.Utility.UrlEncode(senddata))) +
                SlimCD.Utility.and(SlimCD.Utility.required("recvdata", SlimCD.Utility.UrlEncode(recvdata))) +
                SlimCD.Utility.and(SlimCD.Utility.required("intuit_tid", SlimCD.Utility.UrlEncode(intuit_tid))) +
                SlimCD.Utility.and(SlimCD.Utility.required("Object", SlimCD.Utility.UrlEncode(Object))) +
                SlimCD.Utility.and(SlimCD.Utility.required("ErrorLevel", SlimCD.Utility.UrlEncode(errorLevel.ToString()))) +
                SlimCD.Utility.and(SlimCD.Utility.required("ErrorMessage", SlimCD.Utility.UrlEncode(errorMessage))) +
                SlimCD.Utility.and(SlimCD.Utility.required("SessionId", SlimCD.Utility.UrlEncode(sessionId))));
        }

        public string Serialize()
        {
            return
                SlimCD.Utility.xml("AddLogRecordRequest",
                    SlimCD.Utility.xml("Username", username, true) +
                    SlimCD.Utility.xml("Password", password, true) +
                    SlimCD.Utility.xml("ClientId", clientid.ToString(), true) +
                    SlimCD.Utility.xml("SiteId", siteid.ToString(), true) +
                    SlimCD.Utility.xml("Domain", domain, true) +
                    SlimCD.Utility.xml("RealmId", realmId, true) +
                    SlimCD.Utility.xml("message", message, true) +
                    SlimCD.Utility.xml("senddata", senddata, true) +
                    SlimCD.Utility.xml("recvdata", recvdata, true) +
                    SlimCD.Utility.xml("intuit_tid", intuit_tid, true) +
                    SlimCD.Utility.xml("Object", Object, true) +
                    SlimCD.Utility.xml("ErrorLevel", errorLevel.ToString(), true) +
                    SlimCD.Utility.xml("ErrorMessage", errorMessage, true) +
                    SlimCD.Utility.xml("SessionId", sessionId, true),
                    false);
        }

        /// <summary>
        /// Reads the same tag names that Serialize writes. ClientId, SiteId and ErrorLevel are read
        /// through XMLExtractI, and the other fields through XMLExtract. A tag name changed in
        /// Serialize must be changed here too, or this method will look for the wrong tag.
        /// </summary>
        public void DeSerialize(string xml)
        {
            username = SlimCD.Utility.XMLExtract(xml, "Username", false, false);
            password = SlimCD.Utility.XMLExtract(xml, "Password", false, false);
            clientid = SlimCD.Utility.XMLExtractI(xml, "ClientId");
            siteid = SlimCD.Utility.XMLExtractI(xml, "SiteId");
            domain = SlimCD.Utility.XMLExtract(xml, "Domain", false, false);
            realmId = SlimCD.Utility.XMLExtract(xml, "RealmId", false, false);
            message = SlimCD.Utility.XMLExtract(xml, "message", false, false);
            senddata = SlimCD.Utility.XMLExtract(xml, "senddata", false, false);
            recvdata = SlimCD.Utility.XMLExtract(xml, "recvdata", false, false);
            intuit_tid = SlimCD.Utility.XMLExtract(xml, "intuit_tid", false, false);
            Object = SlimCD.Utility.XMLExtract(xml, "Object", false, false);
            errorLevel = SlimCD.Utility.XMLExtractI(xml, "ErrorLevel");
            errorMessage = SlimCD.Utility.XMLExtract(xml, "ErrorMessage", false, false);
            sessionId = SlimCD.Utility.XMLExtract(xml, "SessionId", false, false);
        }
    }
}
