/*
 * Wraps a QBXMLRP2 request processor COM object to open a QuickBooks company file, send raw qbXML
 * request strings and close the link again. OpenConnection must succeed first: it creates the
 * processor, sets its authorization flags, opens the connection and begins a session whose ticket
 * it stores. SlimCDXMLDoRequests then sends each request with that ticket and keeps the reply in
 * XMLresponse. CloseConnection ends the session before closing the connection. OpenConnection and
 * SlimCDXMLDoRequests report failures through QBObjectResults and the log callback passed to the
 * base class.
 */
using System;
using System.Xml;
using TaldeTo;
using PelviRia;

namespace VeldeDex
{
    public class QBXMLConnection : BaseConnection
    {
        public XmlDocument XmlDoc;


        /// <summary>
        /// Null until OpenConnection creates it, and set back to null by any failed step there and
        /// by CloseConnection; SlimCDXMLDoRequests refuses to run while it is null.
        /// </summary>
        private QBXMLRP2Lib.RequestProcessor2 reqProcessor;

        /// <summary>
        /// Ticket returned by BeginSession and passed to ProcessRequest, GetCurrentCompanyFileName
        /// and EndSession; an empty value makes SlimCDXMLDoRequests fail early.
        /// </summary>
        public string sessionTicket = "";

        /// <summary>
        /// Holds the reply text ProcessRequest returned; if that call returns null, null is stored
        /// here and, with XML logging on, logged as a fatality.
        /// </summary>
        public string XMLresponse = "";


        // Constructor just resets the connection state
        //------------------------------------
        public QBXMLConnection(dlgAdd2Log add2log, bool taldetoDoRequest_xml_logging) : base(add2log, taldetoDoRequest_xml_logging)
        {
            reqProcessor = null;
            sessionTicket = "";

            XmlDoc = null;
        }


        // simple wrapper around 'DoRequests'
        //------------------------------------
        public QBObjectResults SlimCDXMLDoRequests(string request)
        {
            QBObjectResults results = new QBObjectResults();

            XMLresponse = ""; // clears the data connection, so it can be tested after calling this method. Is empty is bad connection.

            // Both guards need a prior successful OpenConnection; either failure returns with
            // success false and only errorMsg set.
            if (reqProcessor == null)
            {
                results.errorMsg = "QuickBooks connection not initialized";
                Add2Log(enumLogLevel.Fatality, "SlimCDXMLDoRequests called with NULL request processor\r\n");
                return (results);
            }

            if (String.IsNullOrEmpty(sessionTicket))
            {
                results.errorMsg = "QuickBooks connection ticket not initialized";
                Add2Log(enumLogLevel.Fatality, "SlimCDXMLDoRequests called with null or empty session ticket\r\n");
                return (results);
            }

            if (TaldeToDoRequest_XML_logging)
            {
                Add2Log(enumLogLevel.LowLevelDebug, "request_xml=\r\n" + request);
            }

            try
            {
                // The request is sent as-is and the reply is not parsed here, so a reply carrying
                // an error status still counts as success.
                XMLresponse = reqProcessor.ProcessRequest(sessionTicket, request);
                if (TaldeToDoRequest_XML_logging)
                {
                    if (XMLresponse == null) Add2Log(enumLogLevel.Fatality, "responsexml= IS NULL\r\n");
                    else Add2Log(enumLogLevel.LowLevelDebug, "responsexml=\r\n" + XMLresponse);
                }
            }
            catch (Exception ex)
            {
                // The error text shows the HResult as eight hex digits, so -2147467259 is written
                // as 80004005, followed by the exception message.
                if (ex == null)
                    results.errorMsg = "QBXML ProcessRequest Exception, type NULL";
                else results.errorMsg = "QBXML ProcessRequest Error: " + ex.HResult.ToString("X8") + " " + ex.Message;
                Add2Log(enumLogLevel.Fatality, results.errorMsg);
                return (results);
            }

            results.success = true;
            return (results);
        }


        // Opens a ticket to Quickbooks company file, and starts session
        //-------------------------------------------------------------
        public QBObjectResults OpenConnection(string CompanyFileName, string ProgramName = "TaldeTo4QuickBooks", QBXMLRP2Lib.QBXMLRPConnectionType enConnection = QBXMLRP2Lib.QBXMLRPConnectionType.localQBD, QBXMLRP2Lib.QBFileMode enOpenMode = QBXMLRP2Lib.QBFileMode.qbFileOpenDoNotCare)
        {
            QBObjectResults results = new QBObjectResults();

            try
            {
                reqProcessor = new QBXMLRP2Lib.RequestProcessor2();
            }
            catch (Exception ex)
            {
                results.IsConnectionError = true;
                results.errorMsg = "Cannot create QuickBooks COM object. It may not be installed.\r\n" + ex.Message;
                return (results);
            }

            // Initialize Request Processor
            try
            {
                int supportedVersion = 0;

                supportedVersion = 15;
                // Flags are set before any connection is opened; if this throws, the processor is
                // discarded and nothing further is attempted.
                reqProcessor.AuthPreferences.PutAuthFlags(supportedVersion);
                Add2Log(enumLogLevel.LowLevelDebug, "Opening Connection for " + CompanyFileName + " as " + enConnection.ToString());
            }
            catch (Exception ex)
            {
                reqProcessor = null;
                results.IsConnectionError = true;
                results.errorMsg = "Cannot Initialize QuickBooks connection. It may not be installed properly.\r\n" + ex.Message;
                return (results);
            }

            try
            {
                // connectionOpen is set only after this returns, so CloseConnection calls
                // CloseConnection on the processor only for a connection that actually opened.
                reqProcessor.OpenConnection2(String.Empty, ProgramName, enConnection);
                connectionOpen = true;
            }
            catch (Exception ex)
            {
                reqProcessor = null;
                results.IsConnectionError = true;
                if (ex == null)
                    results.errorMsg = "OpenConnection Exception, type NULL";
                else results.errorMsg = "OpenConnection Error: " + ex.HResult.ToString("X8") + " " + ex.Message;
            }

            if (connectionOpen)
            {
                Add2Log(enumLogLevel.LowLevelDebug, "Beginning Session for " + CompanyFileName + " as " + enOpenMode.ToString());

                try
                {
                    sessionTicket = reqProcessor.BeginSession(CompanyFileName, enOpenMode);
                    sessionBegun = true;
                    results.success = true;
                    Add2Log(enumLogLevel.LowLevelDebug, "Connection open, session began");

                    // On success GenericObject holds the company file name the processor reports
                    // for this session, which the caller must cast.
                    results.GenericObject = reqProcessor.GetCurrentCompanyFileName(sessionTicket);
                }
                catch (Exception ex)
                {
                    reqProcessor = null;
                    results.IsConnectionError = true;
                    if (ex == null)
                        results.errorMsg = "BeginSession Exception, type NULL";
                    else results.errorMsg = "BeginSession Error: " + ex.HResult.ToString("X8") + " " + ex.Message;
                }
            }

            return (results);
        }


        // Closes the connection to Quickbooks
        //-----------------------
        public void CloseConnection()
        {
            // Does nothing when no processor exists; the session is ended while its connection is
            // still open, each step runs only if its flag shows it was reached, and dropping the
            // processor makes SlimCDXMLDoRequests refuse further requests.
            if (reqProcessor != null)
            {
                if (sessionBegun)
                {
                    reqProcessor.EndSession(sessionTicket);
                    sessionBegun = false;
                }

                Add2Log(enumLogLevel.LowLevelDebug, "Closing Connection");
                if (connectionOpen)
                {
                    reqProcessor.CloseConnection();
                    connectionOpen = false;
                }

                reqProcessor = null;
            }
        }


        /// <summary>
        /// Parser signature that turns one response XmlNode into a QBObjectResults, the XML
        /// counterpart of ClassParser.
        /// </summary>
        public delegate QBObjectResults ClassXMLParser(XmlNode xmlNode, string parameter, dlgAdd2Log Add2Log);
    }
}
