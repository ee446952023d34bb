// Stand-in: QuickBooks Desktop's COM entry points QBFC16Lib.QBSessionManager and QBXMLRP2Lib.RequestProcessor2.
// Both talk to the stand-in company held by QBEngine (QBEngine.cs).
using System;

namespace QBFC16Lib
{
    public class QBSessionManager
    {
        public IMsgSetRequest CreateMsgSetRequest(string Country, short qbXMLMajorVersion, short qbXMLMinorVersion) => throw new NotImplementedException();
        public IQBAuthPreferences QBAuthPreferences => throw new NotImplementedException();
        public void OpenConnection2(string AppID, string AppName, ENConnectionType connType) => throw new NotImplementedException();
        public void BeginSession(string qbFile, ENOpenMode openMode) => throw new NotImplementedException();
        public string GetCurrentCompanyFileName() => throw new NotImplementedException();
        public IMsgSetResponse DoRequests(IMsgSetRequest request) => throw new NotImplementedException();
        public void EndSession() => throw new NotImplementedException();
        public void CloseConnection() => throw new NotImplementedException();
    }
}

namespace QBXMLRP2Lib
{
    public class RequestProcessor2
    {
        public IAuthPreferences AuthPreferences => throw new NotImplementedException();
        public void OpenConnection2(string appID, string appName, QBXMLRPConnectionType connType) => throw new NotImplementedException();
        public string BeginSession(string qbFileName, QBFileMode reqFileMode) => throw new NotImplementedException();
        public string GetCurrentCompanyFileName(string ticket) => throw new NotImplementedException();
        public string ProcessRequest(string ticket, string inputRequest) => throw new NotImplementedException();
        public void EndSession(string ticket) => throw new NotImplementedException();
        public void CloseConnection() => throw new NotImplementedException();
    }
}
