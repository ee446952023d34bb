/*
 * Holds a gateway user's username, first and last name, cc_email, clientid and siteid, each taken
 * by element name from one XML string in the constructor.
 */
namespace FendaNex
{
    /// <summary>
    /// The gateway user's settings, read from the user lookup at login.
    /// </summary>
    public class cUserSettings
    {
        public string username;
        public string firstname;
        public string lastname;
        public string cc_email;
        public string clientid;
        public string siteid;

        /// <summary>
        /// The fields stay strings as extracted; nothing here checks for missing elements or
        /// converts clientid or siteid to numbers.
        /// </summary>
        public cUserSettings(string xml)
        {
            username = SlimCD.Utility.XMLExtract(xml, "username");
            firstname = SlimCD.Utility.XMLExtract(xml, "firstname");
            lastname = SlimCD.Utility.XMLExtract(xml, "lastname");
            cc_email = SlimCD.Utility.XMLExtract(xml, "cc_email");
            clientid = SlimCD.Utility.XMLExtract(xml, "clientid");
            siteid = SlimCD.Utility.XMLExtract(xml, "siteid");
        }
    }
}
