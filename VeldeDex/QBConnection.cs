/*
 * Wraps a QBFC session manager for one desktop company file. OpenConnection creates the manager,
 * opens the connection and begins a session as separate steps. It records its progress in the
 * connectionOpen and sessionBegun flags and reports failure through a QBObjectResults instead of
 * throwing. TaldeToDoRequests sends message sets over that session and can dump the request and
 * response XML to the log delegate. CloseConnection reads the same flags, so it undoes only the
 * steps that succeeded.
 */
using QBFC16Lib;
using TaldeTo;
using PelviRia;

namespace VeldeDex
{
    public class BaseConnection
    {
        /// <summary>
        /// Set by OpenConnection once BeginSession returns and cleared by CloseConnection after
        /// EndSession; CloseConnection ends a session only while this is true.
        /// </summary>
        public bool sessionBegun = false;
        /// <summary>
        /// Stays true even when BeginSession later fails, so CloseConnection still closes the
        /// connection in that case.
        /// </summary>
        public bool connectionOpen = false;
        /// <summary>
        /// May be null, in which case Add2Log drops every message.
        /// </summary>
        public dlgAdd2Log _Add2Log;
        public int SessionID = 0;
        public string iteratorId = "";
        /// <summary>
        /// Iterator state for callers that page through results; ClearIteratorFields puts these
        /// fields back to the same values they start with.
        /// </summary>
        public bool iteratorActive = false;
        public bool iteratorDone = false;
        public bool iteratorFinished = false;
        public bool iteratorFirst = true;

        /// <summary>
        /// When true, TaldeToDoRequests logs the full XML of every request and every response at
        /// DataDump level.
        /// </summary>
        public bool TaldeToDoRequest_XML_logging;

        public BaseConnection(dlgAdd2Log add2log, bool taldetoDoRequest_xml_logging)
        {
            sessionBegun = false;
            connectionOpen = false;
            _Add2Log = add2log;
            SessionID = 0;
            iteratorActive = false;
            TaldeToDoRequest_XML_logging = taldetoDoRequest_xml_logging;
        }
        public void Add2Log(enumLogLevel loglevel, string msg)
        {
            if (_Add2Log != null)
            {
                // The prefix is added only when a caller has set SessionID above zero; for
                // example, 7 gives "(S#7) : " in front of the message.
                if (SessionID > 0)
                    msg = "(S#" + SessionID.ToString() + ") : " + msg;

                _Add2Log(loglevel, msg, false);
            }
        }

        public void ClearIteratorFields()
        {
            iteratorActive = false;
            iteratorId = "";
            iteratorFirst = true;
            iteratorDone = false;
            iteratorFinished = false;
        }

    }

    /// <summary>
    /// Wraps one QBSessionManager. OpenConnection must succeed before TaldeToDoRequests is used,
    /// and CloseConnection ends the session and releases the manager.
    /// </summary>
    public class QBConnection : BaseConnection
    {
        /// <summary>
        /// Created by OpenConnection and set back to null by CloseConnection; TaldeToDoRequests
        /// needs it to be non-null.
        /// </summary>
        public QBSessionManager sessionManager = null;
        public IMsgSetRequest requestMsgSet = null;
        public IMsgSetResponse responseMsgSet = null;

        public QBConnection(dlgAdd2Log add2log, bool taldetoDoRequest_xml_logging) : base(add2log, taldetoDoRequest_xml_logging)
        {
        }

        public IMsgSetResponse TaldeToDoRequests(IMsgSetRequest request)
        {
            string s;
            if (TaldeToDoRequest_XML_logging)
            {
                s = request.ToXMLString();
                Add2Log(enumLogLevel.DataDump, "request_xml=\r\n" + s);
            }
            // Throws a NullReferenceException if OpenConnection has not created sessionManager;
            // the response is also kept in responseMsgSet as well as being returned.
            responseMsgSet = sessionManager.DoRequests(request);
            if (TaldeToDoRequest_XML_logging)
            {
                s = responseMsgSet.ToXMLString();
                // A null response XML is logged as a soft error instead of being appended to the
                // log text.
                if (s == null)
                {
                    Add2Log(enumLogLevel.SoftError, "responsexml= IS NULL\r\n");
                }
                else
                {
                    Add2Log(enumLogLevel.DataDump, "responsexml=\r\n" + s);
                }
            }
            return responseMsgSet;

        }

        public QBObjectResults OpenConnection(string CompanyFileName, string ProgramName = "TaldeTo4QuickBooks",
                ENConnectionType enConnection = ENConnectionType.ctLocalQBD,
                ENOpenMode enOpenMode = ENOpenMode.omDontCare)
        {
            // success is set only after BeginSession completes; each failure path sets
            // IsConnectionError and errorMsg instead.
            QBObjectResults retval = new QBObjectResults();

            try
            {
                sessionManager = new QBSessionManager();
            }
            catch (System.Exception ex1)
            {
                retval.IsConnectionError = true;
                retval.errorMsg = "Cannot create QuickBooks COM object. It may not be installed.\r\n" + ex1.Message;
                return retval;
            }

            try
            {
                // Passes the country code and the qbXML major and minor version for requests built
                // on this set.
                requestMsgSet = sessionManager.CreateMsgSetRequest("US", 12, 0);
                uint ePComFlags = 0x00000000;
                ePComFlags = 0x0000000F;
                sessionManager.QBAuthPreferences.PutAuthFlags((int)ePComFlags);
                // With roeContinue, the later requests in the set still run after one of them
                // fails.
                requestMsgSet.Attributes.OnError = ENRqOnError.roeContinue;

                Add2Log(enumLogLevel.DataDump, "Opening Connection for " + CompanyFileName + " as " + enConnection.ToString());

            }
            catch (System.Exception ex2)
            {
                retval.IsConnectionError = true;
                retval.errorMsg = "Cannot Initialize QuickBooks connection. It may not be installed properly.\r\n" + ex2.Message;
                return retval;
            }

            try
            {
                // The application ID is passed empty and ProgramName is passed as the application
                // name.
                sessionManager.OpenConnection2("", ProgramName, enConnection);
                connectionOpen = true;
            }
            catch (System.Exception ex3)
            {
                retval.IsConnectionError = true;
                if (ex3 == null)
                {
                    retval.errorMsg = "OpenConnection Exception, type NULL";
                }
                else
                {
                    retval.errorMsg = "OpenConnection Error: " + ex3.HResult.ToString("X8") + " " + ex3.Message;
                }
            }

            // Skipped when opening the connection failed, so retval keeps that error message.
            if (connectionOpen)
            {
                Add2Log(enumLogLevel.DataDump, "Beginning Session for " + CompanyFileName + " as " + enOpenMode.ToString());

                try
                {
                    sessionManager.BeginSession(CompanyFileName, enOpenMode);
                    sessionBegun = true;

                    retval.success = true;
                    Add2Log(enumLogLevel.DataDump, "Connection open, session began");
                    // GenericObject carries the name of the company file that the session actually
                    // opened.
                    retval.GenericObject = sessionManager.GetCurrentCompanyFileName();
                }
                catch (System.Exception ex4)
                {
                    retval.IsConnectionError = true;
                    if (ex4 == null)
                    {
                        retval.errorMsg = "BeginSession Exception, type NULL";
                    }
                    else
                    {
                        retval.errorMsg = "BeginSession Error: " + ex4.HResult.ToString("X8") + " " + ex4.Message;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Can be called after a partial OpenConnection: it ends the session before closing the
        /// connection, and it does nothing once sessionManager is null.
        /// </summary>
        public void CloseConnection()
        {
            if (sessionManager != null)
            {
                if (sessionBegun)
                {
                    sessionManager.EndSession();
                    sessionBegun = false;
                }
                Add2Log(enumLogLevel.DataDump, "Closing Connection");

                if (connectionOpen)
                {
                    sessionManager.CloseConnection();
                    connectionOpen = false;
                }
                // Because the manager is dropped here, a repeat call does nothing, and
                // OpenConnection must run again before any further requests.
                sessionManager = null;
            }
        }
    }
}
