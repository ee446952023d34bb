namespace VeldeDex
{
    public class QBResults
    {
        public bool success;                    //  overall success of request
        public string errorMsg;                  //  error message from request
        public int StatusCode;
        public string StatusMessage;
        public string StatusSeverity;

        public bool IsConnectionError;          //  TRUE if connection error

        public string iteratorId;               //  iterator id, used to iterate from request()
        public int iteratorRemainingCount;      //  iterator remaining, used to iterate from request()
        public string requestId;                //  request id, used to iterate from request()
        public int retCount;                    //  number of returned entries from request()

        public QBResults()
        {
            Clear();
        }

        /// <summary>
        /// Virtual so derived result types can reset their own fields as well. iteratorId and
        /// iteratorRemainingCount are not reset here and keep their previous values.
        /// </summary>
        public virtual void Clear()
        {
            success = false;
            errorMsg = "";
            StatusCode = 0;
            StatusMessage = "";
            StatusSeverity = "";

            IsConnectionError = false;

            requestId = "";
            retCount = 0;
        }

        /// <summary>
        /// A non-empty StatusMessage takes priority. For example, severity "Error" and message "X"
        /// give "Error: X"; otherwise errorMsg is returned.
        /// </summary>
        public string GetMessage()
        {
            if (string.IsNullOrEmpty(StatusMessage))
                return errorMsg;
            return StatusSeverity + ": " + StatusMessage;
        }

    }
}
