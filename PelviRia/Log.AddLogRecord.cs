using System;
using System.Net;
using static TaldeTo.Utility;

namespace PelviRia
{
    #region Log Structures
    /// <summary>
    /// This API can be used to add a processing log entry to the local QB Services log as well as to TaldeTo & QuickBooks.
    /// </summary>
    public class AddLogRecordReply
    {
        /// <summary>
        /// Response Code - Description
        /// </summary>
        public int? responsecode { get; set; }
        /// <summary>
        /// Response status.
        /// </summary>
        public string response { get; set; }
        /// <summary>
        /// Error details.
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// URL containing the error.
        /// </summary>
        public string responseurl { get; set; }
        /// <summary>
        /// Data sent with the request; set only in debug mode.
        /// </summary>
        public string senddata { get; set; }
        /// <summary>
        /// Data received with the reply; set only in debug mode.
        /// </summary>
        public string recvdata { get; set; }
        /// <summary>
        /// Request Processing Date/Time in UTC; this will be the same on all requests sent with each request.
        /// </summary>
        public DateTime? UTCDateTime { get; set; }
        /// <summary>
        /// Request processing result.
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// This value can either be blank or error details for this request. If the request succeeded for the local QB Services processing log, then the value would be blank. Otherwise, this value will contain the failure details.
        /// </summary>
        public string localProcessingError { get; set; }
        /// <summary>
        /// This value can either be blank or error details for this request. If the request succeeded for the TaldeTo processing log, then the value would be blank. Otherwise, this value will contain the failure details.
        /// </summary>
        public string taldeToProcessingError { get; set; }
        /// <summary>
        /// This value can either be blank or error details for this request. If the request succeeded for the QuickBooks processing log, then the value would be blank. Otherwise, this value will contain the failure details.
        /// </summary>
        public string quickBooksLogError { get; set; }

        #region Deserialize ->
        /// <summary>
        /// Deserializes the input data passed to the private variables in this class instance.
        /// </summary>
        /// <param name="source">Source input data to be deserialized.</param>
        public void DeSerialize(string source)
        {
            // p is the length of the current line and n is where the next line starts. For
            // "a=1\r\nb=2" the first pass gives p=3 and n=5.
            int p = 0, n = 0;
            var eq = new[] { '=' };
            string restOfSource;
            try
            {
                // Each line is split first and its parts are URL-decoded afterwards, so an encoded
                // CR/LF or '=' inside a value stays part of that value.
                restOfSource = source;
                while (restOfSource.Length > 0)
                {
                    n = restOfSource.IndexOf("\r\n");
                    // The last line has no CRLF, so it runs to the end and the loop stops when
                    // restOfSource becomes empty.
                    if (n == -1) { p = restOfSource.Length; n = p; } else { p = n; n += 2; }
                    // Splits on every '=', so a value that contains '=' keeps only the text before
                    // the second '='. A line with no '=' leaves Split[1] missing; reading it for a
                    // known key throws, and the catch handles that.
                    var Split = restOfSource.Substring(0, p).Split(eq);
                    for (int i = 0; i < Split.Length; i++) Split[i] = WebUtility.UrlDecode(Split[i]);
                    restOfSource = restOfSource.Substring(n);
                    // Keys are matched ignoring case, and unknown keys are skipped. A repeated key
                    // overwrites the earlier value.
                    switch (Split[0].ToLower())
                    {
                        // -999999 is passed as SplitVal's fallback for this field.
                        case "responsecode": responsecode = SplitVal(Split[1], -999999); break;
                        case "response": response = Split[1]; break;
                        case "description": description = Split[1]; break;
                        case "responseurl": responseurl = Split[1]; break;
                        case "utcdatetime":
                        // Both spellings are accepted for the same field.
                        case "utcdatetim": UTCDateTime = SplitVal(Split[1], DateTime.MinValue); break;
                        case "result": result = Split[1]; break;
                        case "localprocessingerror": localProcessingError = Split[1]; break;
                        // The wire key keeps its own name even though it fills
                        // taldeToProcessingError; the request's writeslimcdentry key works the
                        // same way.
                        case "slimcdprocessingerror": taldeToProcessingError = Split[1]; break;
                        case "quickbookslogerror": quickBooksLogError = Split[1]; break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any parse failure is reported as response "E" with the message, and fields
                // already parsed before the failure are kept.
                response = "E";
                description = $"AddLogRecordReply DeSerialize Error: {e.Message}";
            }
        }
        #endregion Deserialize ->
    }

    /// <summary>
    /// Each nullable field passes through FormatVal under its lowercase wire name; the handling of
    /// nulls is left to FormatVal.
    /// </summary>
    public class AddLogRecordRequest
    {
        /// <summary>
        /// Authentication Token Value.
        /// </summary>
        public string authToken { get; set; }
        /// <summary>
        /// Log record reference number, x can be used for an empty string.
        /// </summary>
        public string referenceNumber { get; set; }
        /// <summary>
        /// This is the Techncial Data Log functional area from which this log entry was generated, 
        /// and it will be included with the QuickBooks and Stats log entries if either or both are selected to be added as log entries.
        /// </summary>
        public string functionalArea { get; set; }
        /// <summary>
        /// This is the processing action error, failed, info, or success. This determines the icon used on the technical data log page on Slim/CD Pay. Any other processingResult value to be something other than an info icon.
        /// </summary>
        public string processingResult { get; set; }
        /// <summary>
        /// Datatype about the log record.
        /// </summary>
        public string dataType { get; set; }
        /// <summary>
        /// Log record data configured according to the dataType.
        /// </summary>
        public string dataRecord { get; set; }
        /// <summary>
        /// Detailed log entry
        /// </summary>
        public string processingDescription { get; set; }
        /// <summary>
        /// Level of detail of the logging. Minimum (5), Standard (10), Detailed(15) or Maximum (20); only log entries made with the logging level on or above this setting will be recorded. If set the Minimum (5) all log entries will be recorded. If this is set to Maximum (20), only the log entries set to Maximum (20) will be recorded.
        /// </summary>
        public int? logLevel { get; set; }
        /// <summary>
        /// Do not copy this log entry to the local QB Services log file.
        /// </summary>
        public bool? noLocalLogEntry { get; set; }
        /// <summary>
        /// Add this log as an entry to the online log.
        /// </summary>
        public bool? writeTaldeToEntry { get; set; }
        /// <summary>
        /// Add this log as an entry to the QuickBooks log file.
        /// </summary>
        public bool? writeQuickBooksEntry { get; set; }

        #region AsParams ->
        /// <summary>
        /// Serializes all input parameters set in instance into a string that can be passed via HTTP Post
        /// </summary>
        /// <returns>String suitible for sending via HTTP Post or any other method.</returns>
        public string AsParams()
        {
            // The key names must match what the endpoint reads; the property names differ in
            // places, such as writeTaldeToEntry being sent as writeslimcdentry.
            string retVal =
                FormatVal("authtoken", authToken)
                + FormatVal("referencenumber", referenceNumber)
                + FormatVal("functionalarea", functionalArea)
                + FormatVal("processingresult", processingResult)
                + FormatVal("datatype", dataType)
                + FormatVal("datarecord", dataRecord)
                + FormatVal("processingdescription", processingDescription)
                + FormatVal("loglevel", logLevel)
                + FormatVal("nolocallogentry", noLocalLogEntry)
                + FormatVal("writeslimcdentry", writeTaldeToEntry)
                + FormatVal("writequickbooksentry", writeQuickBooksEntry);
            return retVal;
        }
        #endregion AsParams ->
    }
    #endregion Log Structures
}
