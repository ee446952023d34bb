// Stand-in: QuickBooks Desktop's COM entry points QBFC16Lib.QBSessionManager and QBXMLRP2Lib.RequestProcessor2.
// Both talk to the stand-in company held by QBEngine (QBEngine.cs).
using System;
using System.Runtime.InteropServices;
using QBStandIn;

namespace QBFC16Lib
{
    public class QBSessionManager
    {
        private bool connected;
        private string companyFile;

        /// <summary>
        /// The country and both version numbers are ignored here, while the SDK builds the request
        /// for the country and qbXML version it is given.
        /// </summary>
        public IMsgSetRequest CreateMsgSetRequest(string Country, short qbXMLMajorVersion, short qbXMLMinorVersion) => QBProxy.NewRequest();
        public IQBAuthPreferences QBAuthPreferences { get; } = new AuthFlags();

        public void OpenConnection2(string AppID, string AppName, ENConnectionType connType)
        {
            // This only sets the flag that BeginSession checks and ignores its arguments, while
            // the SDK's call connects to QuickBooks.
            connected = true;
        }

        public void BeginSession(string qbFile, ENOpenMode openMode)
        {
            if (!connected) throw new COMException("The connection to QuickBooks is not open.", unchecked((int)0x80040402));
            companyFile = QBEngine.BeginSession(qbFile);
        }

        public string GetCurrentCompanyFileName() => companyFile ?? "";

        public IMsgSetResponse DoRequests(IMsgSetRequest request)
        {
            if (companyFile == null) throw new COMException("No QuickBooks session has begun.", unchecked((int)0x80040403));
            return QBProxy.NewResponse(QBEngine.ProcessRequest(companyFile, request.ToXMLString()));
        }

        public void EndSession()
        {
            companyFile = null;
        }

        public void CloseConnection()
        {
            connected = false;
        }

    }

    internal class AuthFlags : IQBAuthPreferences, QBXMLRP2Lib.IAuthPreferences
    {
        /// <summary>
        /// The flags are discarded here, while the SDK records them for the connection.
        /// </summary>
        public void PutAuthFlags(int flags) { }
    }
}

namespace QBXMLRP2Lib
{
    public class RequestProcessor2
    {
        private readonly QBFC16Lib.QBSessionManager session = new QBFC16Lib.QBSessionManager();
        private string ticket;

        public IAuthPreferences AuthPreferences { get; } = new QBFC16Lib.AuthFlags();

        public void OpenConnection2(string appID, string appName, QBXMLRPConnectionType connType) => session.OpenConnection2(appID, appName, (QBFC16Lib.ENConnectionType)connType);

        public string BeginSession(string qbFileName, QBFileMode reqFileMode)
        {
            session.BeginSession(qbFileName, (QBFC16Lib.ENOpenMode)reqFileMode);
            return ticket = Guid.NewGuid().ToString("B");
        }

        public string GetCurrentCompanyFileName(string ticket) => Session(ticket).GetCurrentCompanyFileName();

        public string ProcessRequest(string ticket, string inputRequest) => QBEngine.ProcessRequest(Session(ticket).GetCurrentCompanyFileName(), inputRequest);

        public void EndSession(string ticket)
        {
            Session(ticket).EndSession();
            this.ticket = null;
        }

        public void CloseConnection() => session.CloseConnection();

        private QBFC16Lib.QBSessionManager Session(string ticket)
        {
            if (ticket == null || ticket != this.ticket) throw new COMException("The session ticket is not valid.", unchecked((int)0x80040403));
            return session;
        }
    }
}
