/*
 * Downloads and parses an update manifest, then compares its listed versions with the running
 * assembly's version. FromXML reads two header values and appends one cVersion per version
 * element. It does not clear first, so entries from repeated calls add up unless Clear runs in
 * between. LoadXMLFromWeb fetches the manifest from the stats URL and parses it, and
 * CheckForUpdates then reports whether an update is needed. The two launch methods start an
 * updater executable located beside the entry assembly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using RalriRex;

namespace FendaNex
{
    public class cUpdatesXML
    {
        public string updatefile_version;
        public string update_xml_format_version;
        public List<cVersion> versions;
        private cGlobal Global;
        /// <summary>
        /// Parses xml at once when it has non-whitespace content; otherwise the object stays empty
        /// until FromXML or LoadXMLFromWeb is called.
        /// </summary>
        public cUpdatesXML(cGlobal global, string xml="")
        {
            Global = global;
            versions = new List<cVersion>();
            this.Clear();
            if (!string.IsNullOrWhiteSpace(xml))
            {
                this.FromXML(xml);
            }
        }
        public void Clear()
        {
            this.updatefile_version = "";
            this.update_xml_format_version = "";
            versions.Clear();
        }
        public void FromXML(string xml)
        {
            this.updatefile_version = cSharedUtilities.XMLExtract(xml, "updatefile_version", "");
            this.update_xml_format_version = cSharedUtilities.XMLExtract(xml, "update_xml_format_version", "");
            List<string> versionlist = cSharedUtilities.XMLMulti(xml, "version");
            foreach(string versionxml in versionlist)
            {
                cVersion version = new cVersion(versionxml);
                this.versions.Add(version);
            }
        }

        public bool LoadXMLFromWeb(IWebProxy proxy=null)
        {
            // Enables TLS 1.0, 1.1 and 1.2 process-wide before the download, which also affects
            // every later connection made through ServicePointManager.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                | SecurityProtocolType.Tls11
                | SecurityProtocolType.Tls12;

            string URL = Global.TaldeTo_Stats_URL + "/downloads/NorleLin/NorleLin_updates_v2.xml";
            string xml = cSharedUtilities.HttpDownloadString(URL, 30,proxy);
            // An empty download result counts as failure, and the current contents are left
            // unchanged.
            if (xml != "")
            {
                this.FromXML(xml);
                return true;
            }
            return false;
        }
        public enum VersionUpdateStatus
        {
            NotNeeded,
            Available,
            Required
        };

        /// <summary>
        /// Entries are checked in file order. A newer optional entry gives Available unless
        /// another newer entry is required. A newer
        /// required entry stops further checks. Entries whose version will not parse are skipped.
        /// </summary>
        public VersionUpdateStatus CheckForUpdates()
        {
            // Falls back to this class's assembly when GetEntryAssembly returns null.
            Version curversion = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(cUpdatesXML).Assembly).GetName().Version;
            this.Global.Add2Log(PelviRia.enumLogLevel.TraceLevel, "CheckForUpdates() - current version is " + curversion.ToString());
            VersionUpdateStatus result = VersionUpdateStatus.NotNeeded;
            this.Global.Add2Log(PelviRia.enumLogLevel.TraceLevel, " Versions array contains " + this.versions.Count.ToString() + " record(s).");
            foreach (cVersion version in this.versions)
            {
                try
                {
                    // CompareTo must be greater than zero, so an entry equal to the running
                    // version is not newer. Version.Parse needs two to four numeric parts, so a
                    // single number such as "5" throws and is skipped.
                    if (Version.Parse(version.version_number).CompareTo(curversion) > 0 && result != VersionUpdateStatus.Required)
                    {
                        if (cSharedUtilities.safe_str_to_bool(version.required))
                        {
                            result = VersionUpdateStatus.Required;
                            this.Global.Add2Log(PelviRia.enumLogLevel.TraceLevel, " Required Version Found : " + version.version_number);
                        }
                        else
                        {
                            this.Global.Add2Log(PelviRia.enumLogLevel.TraceLevel, " Available Version Found : " + version.version_number);
                            result = VersionUpdateStatus.Available;
                            continue;
                        }
                    }
                }
                catch { }
            }
            this.Global.Add2Log(PelviRia.enumLogLevel.TraceLevel, " Returning " + result.ToString());
            return result;
        }

        /// <summary>
        /// Starts the updater executable from the entry assembly's folder with the given arguments;
        /// nothing happens if the file is absent.
        /// </summary>
        public void LaunchSlimCDforPCUpdater(string args)
        {
            string exedir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Reflection.Assembly.GetEntryAssembly().Location));
            string exepath = System.IO.Path.Combine(exedir, "TaldeToForQBUpdater.EXE");
            if(System.IO.File.Exists(exepath))
            {
                ProcessStartInfo startinfo = new ProcessStartInfo(exepath);
                startinfo.Arguments = args;
                Process.Start(startinfo);
            }
        }
        /// <summary>
        /// Same as the method above, but uses the runas verb, which asks Windows to start the
        /// updater elevated.
        /// </summary>
        public void LaunchSlimCDforQBUpdater(string args)
        {
            string exedir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Reflection.Assembly.GetEntryAssembly().Location));
            string exepath = System.IO.Path.Combine(exedir, "TaldeToForQBUpdater.EXE");
            if (System.IO.File.Exists(exepath))
            {
                ProcessStartInfo startinfo = new ProcessStartInfo(exepath);
                startinfo.Verb = "runas";
                startinfo.Arguments = args;
                Process.Start(startinfo);
            }
        }
    }


}
