/*
 * Appends timestamped lines to a log file whose name and folder come from caller-supplied
 * delegates, and can prune old log files first. Add2Log optionally deletes matching files, writes
 * a header block when asked or when the file does not yet exist, then writes the message line
 * tagged with process, session and machine. All writes go through SafeFileAppendAllText, which
 * serializes appends from every instance in the process with one static lock and retries failed
 * writes. Add2Log wraps that in a slower outer retry loop, and AddConfig2Log dumps the
 * configuration text through Add2Log.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace MelreRen
{
    public class cLogging
    {
        /// <summary>
        /// Static, so one lock guards appends from all cLogging instances in this process.
        /// </summary>
        private static readonly ReaderWriterLock SafeFileAppendAllTextLock = new ReaderWriterLock();

        public delGenerateFileName GenerateFileName;
        public delGetProgramDataPath GetProgramDataPath;

        public string ApplicationName = "";
        public string FilenamePrefix = "";
        public string FilenameExtension = "";
        public string ExecutableVersion = "";
        public string ExecutablePath = "";
        public string CreationDate = "";
        public string ModifyDate = "";

        public cLogging(delGenerateFileName generateFileName, delGetProgramDataPath getProgramDataPath, string applicationName, string filenamePrefix, string filenameExtension, string executableVersion, string executablePath, string creationDate, string modifyDate)
        {
            GenerateFileName = generateFileName;
            GetProgramDataPath = getProgramDataPath;
            ApplicationName = applicationName;
            FilenamePrefix = filenamePrefix;
            FilenameExtension = filenameExtension;
            ExecutableVersion = executableVersion;
            ExecutablePath = executablePath;
            CreationDate = creationDate;
            ModifyDate = modifyDate;
        }


        public void Add2Log(string msg, bool clean_up_old_logs = false, bool force_header = false)
        {
            string filename = GenerateFileName();

            // Delete Log Files older than 1 month
            if (clean_up_old_logs)
            {
                // GetProgramDataPath(true) gives the folder searched; matching uses substring
                // tests on the full path, so any file whose path contains both the prefix and the
                // extension counts, and it is deleted when not accessed for over a month.
                string[] files = Directory.GetFiles(GetProgramDataPath(true));

                foreach(string file in files)
                {
                    if (file.Contains(FilenamePrefix) && file.Contains(FilenameExtension))
                    {
                        FileInfo fi = new FileInfo(file);
                        if (fi.LastAccessTime < DateTime.Now.AddMonths(-1))
                        {
                            fi.Delete();
                        }
                    }
                }
            }

            // The cleanup above sits outside this loop, so its exceptions reach the caller at
            // once. Each failed attempt sleeps 501 to 999 ms; after the fifth failure the
            // exception is rethrown.
            bool retry = true;
            int retry_count = 0;

            while(retry)
            {
                try
                {
                    // A forced header always precedes the message; otherwise the day-change header
                    // is written only when the file does not exist yet.
                    if (force_header)
                    {
                        string h = ".\r\n" +
                          "--------------------------------------------------------------------------------" + "\r\n" +
                          "Program       : " + this.ApplicationName + "\r\n" +
                          "Version       : " + this.ExecutableVersion + "\r\n" +
                          "Executable    : " + this.ExecutablePath + "\r\n" +
                          "Creation Date : " + this.CreationDate + "\r\n" +
                          "Modify Date   : " + this.ModifyDate + "\r\n" +
                          "--------------------------------------------------------------------------------" + "\r\n" +
                          ".\r\n";
                        SafeFileAppendAllText(filename, h);
                    }
                    else if (!System.IO.File.Exists(filename))
                    {
                        string h = ".\r\n" +
                         "-----------------------------------------------------------------------------------------" + "\r\n" +
                         "First Execution of the Day or Date Changed While Program Running : " + DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + "\r\n" +
                         "-----------------------------------------------------------------------------------------" + "\r\n" +
                         ".\r\n";
                        SafeFileAppendAllText(filename, h);
                    }

                    string pid_part = "";
                    try
                    {
                        // The process id is written in 8 hex digits, the session id in 4, and the
                        // machine name is padded to 15 so columns line up; a failure here puts the
                        // error text in place of the tag instead of losing the line.
                        pid_part = " [P:" + Process.GetCurrentProcess().Id.ToString("X8") + " S:" + Process.GetCurrentProcess().SessionId.ToString("X4") + " M:" + Environment.MachineName.PadRight(15) + "]";
                    }
                    catch (Exception ex) { pid_part = " : ! " + ex.Message; }

                    SafeFileAppendAllText(filename, DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + pid_part + " : " + msg + "\r\n");
                    retry = false;
                }
                catch (Exception ex)
                {
                    Random rnd = new Random();
                    int jitter = rnd.Next(1, 500);
                    Thread.Sleep(500 + jitter);
                    retry_count++;
                    retry = (retry_count < 5);
                    if (!retry)
                    {
                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// Write errors are swallowed: up to 10 attempts 50 ms apart, returning without writing if
        /// all fail. The writer lock waits at most 500 ms.
        /// </summary>
        public static void SafeFileAppendAllText(string filename, string message)
        {
            int retries = 0;
            bool written = false;
            string msg = "";
            string msg_ex = "";

            try
            {

                SafeFileAppendAllTextLock.AcquireWriterLock(500);

                while (!written && retries < 10)
                {
                    try
                    {
                        if (retries > 0)
                        {
                            // retries counts the failed attempts so far, so a write that succeeds
                            // on its second try is followed by a note reporting 1 and the last
                            // exception message.
                            msg_ex = "\r\n[The log entry above took " + retries.ToString() + " attempts to write due to " + msg + " exception]\r\n";
                        }
                        System.IO.File.AppendAllText(filename, message + msg_ex);
                        written = true;
                    }
                    catch (Exception ex)
                    {
                        msg = ex.Message;
                        retries++;
                        Thread.Sleep(50);
                    }
                }
            }
            finally { SafeFileAppendAllTextLock.ReleaseWriterLock(); }            
        }

        public void AddConfig2Log(cConfiguration configuration)
        {
            // ToText is an instance method, so a cConfiguration object is needed even though the
            // values it reads are static.
            string msg = configuration.ToText();

            // The header names the path from Default_ConfigFileName; Add2Log is called with no
            // cleanup and no forced header.
            msg = "Configuration File Dump\r\n - loaded from " + cConfiguration.Default_ConfigFileName() + "\r\n\r\n" + msg + "\r\n";
            Add2Log(msg);
        }
    }
}
