/*
 * Holds the outcome of a get-advanced-options call: transport status fields, optional debug text,
 * and the AdvancedSettings parsed from the service's XML.
 */
using System;
using TaldeTo;

namespace PelviRia {
    public class GetAdvancedOptionsReply {
        public String response;
        public String responsecode;
        public String description;
        public String responseurl;
        public String senddata;
        public String recvdata;

        public AdvancedSettings settings;

        public GetAdvancedOptionsReply() {
            this.settings = null;
            this.Clear();
        }

        public void Clear() {
            this.response = "";
            this.responsecode = "";
            this.description = "";
            this.responseurl = "";
            this.senddata = "";
            this.recvdata = "";
            this.settings = null;
        }

        /// <summary>
        /// Needs settings to be non-null, which holds after Deserialize but not after the
        /// constructor or Clear; senddata and recvdata are always written as empty elements.
        /// </summary>
        public string Serialize() {
            string _xml = Utility.xml("GetAdvancedOptionsReply",
                Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") +
                Utility.xml("recvdata", "") +
                Utility.xml("settings", settings.Serialize(), false), false);
            return _xml;
        }

        public void Deserialize(string xml) {
            this.Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            // Clear has just set settings to null, so a new AdvancedSettings is always created
            // here; if the settings element is missing or blank, that object keeps its defaults.
            if (this.settings == null) { this.settings = new AdvancedSettings(); }
            string _settingsXML = Utility.XMLExtract(xml, "settings", true);
            if (!string.IsNullOrWhiteSpace(_settingsXML)) {
                settings.Deserialize(_settingsXML);
            }
        }

    }
}
