/*
 * Runs a self-updater window that downloads a zip archive named on the command line, unpacks it
 * over the program's own folder and then starts the main executable. The constructor parses the
 * arguments and starts an asynchronous download, and the download's progress and completion events
 * drive everything after that. Completed prepares a temp folder, UnZipFiles installs the entries
 * and reads two optional list files, and LaunchSlimCDforPC runs any installer named by a list
 * before starting the main program and exiting. SetStep switches which of the overlapping panels
 * is visible, and ShowError ends each failure path that calls it on the error panel with the
 * button turned into Close. The lastError field carries the latest failure message from helper
 * methods back to their callers, and QBInstaller_filename carries the installer path from the
 * unzip stage to the launch stage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;
using System.Management;

namespace MelreRen
{
    public partial class frmDownloadProgress : Form
    {
        /// <summary>
        /// Started just before the download begins and reset in Completed. Its elapsed time is the
        /// divisor for the transfer speed shown in Step1ProgressChanged.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        private string fileAddress = "";    // this contains the download path and file, as supplied on the command line
        /// <summary>
        /// Built from the second and later arguments and passed unchanged as the Arguments of the
        /// program launched at the end.
        /// </summary>
        private string TaldeToForPC_args = "";    // this will contain the arguments, if any, that need to be passed along to the launch of TaldeToForQuickBooks
        /// <summary>
        /// Stays empty when no usable filename came from the command line, which the constructor
        /// treats as invalid input. Otherwise it is the path the zip is saved to and later deleted
        /// from.
        /// </summary>
        private string downloaded_filename = "";   // this contains the downloaded file's actual filename - that is, in the current working directory
        /// <summary>
        /// Holds the message of the most recent failure. Helper methods set it before returning
        /// false so that their callers can log and display it.
        /// </summary>
        private string lastError = "";
        /// <summary>
        /// Folder holding the entry assembly. Downloads are saved here, the temp extract folder
        /// sits under it, and PathInsideBase checks that each installed path stays inside it.
        /// </summary>
        private string base_path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Assembly.GetEntryAssembly().Location));
        private string version = typeof(cConfiguration).Assembly.GetName().Version.ToString();
        private WebClient webClient;
        private cLogging logging;
        /// <summary>
        /// Name of the extract subfolder under base_path, which is emptied before unzipping and
        /// deleted afterwards.
        /// </summary>
        private const string _temp = "temp";
        /// <summary>
        /// This caption doubles as a state: once ShowError sets it, a click closes the form instead
        /// of requesting cancellation.
        /// </summary>
        private const string _close = "Close";
        /// <summary>
        /// Set by the Cancel button. The download itself is only stopped on the next progress
        /// event, which calls CancelAsync.
        /// </summary>
        private bool cancelled;
        /// <summary>
        /// Empty unless an install list inside the archive names a file. When set,
        /// LaunchSlimCDforPC runs that file before the main program.
        /// </summary>
        private string QBInstaller_filename = "";
        /// <summary>
        /// Used only as the lock object in GetCommonAppDataPath.
        /// </summary>
        private readonly object CommonAppDataPath = new object();

        /// <summary>
        /// Everything here, including starting the download, happens before the form is first
        /// shown. Logging is created after the configuration load and before argument parsing,
        /// because HandleCommandLineParameters writes to the log. The two path methods are passed
        /// as method groups and are not called at this point.
        /// </summary>
        public frmDownloadProgress(string[] args)
        {
            InitializeComponent();
            SetupScreen();

            cConfiguration.Load("");
            logging = new cLogging(this.CurrentLogFilename, this.GetCommonAppDataPath, "TaldeToForQBUpdater", "TaldeToForQBUpdater_", ".Log", version, Application.ExecutablePath,
                  System.IO.File.GetCreationTime(Application.ExecutablePath).ToString("MM/dd/yyyy hh:mm:ss.fff tt"),
                  System.IO.File.GetLastAccessTime(Application.ExecutablePath).ToString("MM/dd/yyyy hh:mm:ss.fff tt"));
            logging.Add2Log("Starting " + logging.ApplicationName, false, true);

            HandleCommandLineParameters(args);
            // An empty downloaded_filename means there was no argument, or the first argument
            // ended in '/', so there is no local path to save to.
            if (!string.IsNullOrWhiteSpace(this.downloaded_filename))
            {
                DownloadFile(fileAddress, downloaded_filename);
            }
            else
            {
                ShowError("Invalid Command Line", "This utility requires that the filename for the desired TaldeToForQuickBooks Version be provided on the command line.");
            }
        }

        /// <summary>
        /// DelayMilliseconds pumps messages, so this handler can also run during the pauses in the
        /// cleanup and unzip steps. Only the progress handler and DownloadFile act on the cancelled
        /// flag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            logging.Add2Log("btnCancel (" + this.btnCancel.Text + ") has been clicked");
            if (this.btnCancel.Text == _close)
                this.Close();
            else cancelled = true;
        }

        /// <summary>
        /// Configures TLS and an optional proxy, then starts an asynchronous download of urlAddress
        /// into the local path location and returns at once. The outcome arrives in Completed, and
        /// any failure during setup ends on the error panel.
        /// </summary>
        public void DownloadFile(string urlAddress, string location)
        {
            SetStep(1);

            try
            {
                // This sets a process-wide value, so it also applies to any later web requests in
                // this process. TLS 1.0, 1.1 and 1.2 are allowed.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                using (webClient = new WebClient())
                {
                    IWebProxy proxyObject = null;
                    try
                    {
                        // With proxy_preconfig false, a proxy is built only when proxy_ip is set,
                        // and otherwise proxyObject stays null. With it true, the system proxy
                        // settings are used.
                        if (cConfiguration.proxy_preconfig == false)
                        {
                            if (!string.IsNullOrWhiteSpace(cConfiguration.proxy_ip))
                            {
                                WebProxy p = new WebProxy();
                                // A port of 0 means proxy_ip must already be a complete URI.
                                // Otherwise host and port are combined into an http URI; for
                                // example, port 8080 gives a proxy URI ending in :8080/.
                                if (cConfiguration.proxy_port == 0) p.Address = new Uri(cConfiguration.proxy_ip);
                                else p.Address = new UriBuilder("http", cConfiguration.proxy_ip, cConfiguration.proxy_port).Uri;

                                // Named credentials are used only when a username is set.
                                // Otherwise the current user's default credentials are offered to
                                // the proxy.
                                if (!string.IsNullOrWhiteSpace(cConfiguration.proxy_username))
                                {
                                    p.UseDefaultCredentials = false;
                                    p.Credentials = new NetworkCredential(cConfiguration.proxy_username, cConfiguration.proxy_password);
                                }
                                else p.UseDefaultCredentials = true;

                                proxyObject = p;
                            }
                        }
                        else proxyObject = System.Net.WebRequest.GetSystemWebProxy();
                    }
                    catch (Exception ex)
                    {
                        // A proxy failure is only logged, and the download still goes ahead with
                        // whatever proxyObject held at that point. That is null if the exception
                        // came before the assignment.
                        this.lastError = ex.Message;
                        this.logging.Add2Log("Exception during Proxy Configuration : " + this.lastError);
                    }

                    // A null proxy here means a direct connection with no proxy.
                    webClient.Proxy = proxyObject;
                    webClient.DownloadProgressChanged += Step1ProgressChanged;
                    webClient.DownloadFileCompleted += Completed;

                    var url = urlAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                        || urlAddress.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                            ? new Uri(urlAddress)
                            : new Uri("http://" + urlAddress);
                    logging.Add2Log("Downloading " + url.ToString());

                    // The speed shown in Step1ProgressChanged is measured from this point.
                    sw.Start();

                    // If cancellation was requested before this point, no download starts.
                    // Instead, any existing file at downloaded_filename is deleted and the launch
                    // step runs as though the update had finished.
                    if (cancelled == false)
                    {
                        try
                        {
                            // Returns right away. Exceptions here come only from starting the
                            // request; later network errors reach Completed through e.Error.
                            webClient.DownloadFileAsync(url, location);
                        }
                        catch (Exception ex)
                        {
                            lastError = ex.Message;
                            ShowError("Exception Starting Download", lastError);
                        }
                    }
                    else
                    {
                        logging.Add2Log("Download Cancelled By User");

                        try
                        {
                            if (System.IO.File.Exists(this.downloaded_filename))
                            {
                                System.IO.File.Delete(this.downloaded_filename);
                                logging.Add2Log("The downloaded zip file [" + downloaded_filename + "] has been deleted");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed delete is recorded but does not stop the launch step.
                            lastError = ex.Message;
                        }

                        LaunchSlimCDforPC();
                    }
                }
            }
            catch (Exception ex)
            {
                string mesg = "Exception Setting Up Download : " + ex.Message;
                logging.Add2Log(mesg);
                ShowError("Exception Setting Up Download", ex.Message);
            }
        }

        /// <summary>
        /// Updates the first panel on each progress event. Speed is total bytes over total elapsed
        /// time; for example, 2,097,152 bytes after 4 seconds shows 512.00 kb/s. Sizes are in units
        /// of 1024*1024 bytes; for example, 5,242,880 of 10,485,760 bytes shows 5.00 MB's / 10.00
        /// MB's.
        /// </summary>
        private void Step1ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            lblStep1Speed.Text = String.Format(
                 "{0} kb/s", (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00"));
            // When the server sends no length, TotalBytesToReceive is -1. The percentage then
            // stays at 0 and the total shown is not meaningful.
            step1ProgressBar.Value = e.ProgressPercentage;
            lblStep1Percent.Text = e.ProgressPercentage.ToString() + "%";
            lblDownloading.Text = String.Format(
                "{0} MB's / {1} MB's",
                (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
                (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00"));

            // Cancellation is only acted on here, so it takes effect on the next progress event.
            // Completed then sees e.Cancelled and takes the failure path.
            if (cancelled)
                webClient.CancelAsync();
        }

        /// <summary>
        /// Runs once the download ends. On success it prepares the temp folder, unzips, deletes the
        /// zip and hands over to the launch step, then deletes the temp folder. On an error or
        /// cancellation it removes the partial zip and shows the error panel.
        /// </summary>
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            // Reset both stops the stopwatch and zeroes it, so a later download would be timed
            // from zero.
            sw.Reset();

            if (e.Error == null && !e.Cancelled)
            {
                logging.Add2Log("Download Complete");

                string extractPath = Path.Combine(base_path, _temp);
                logging.Add2Log("Cleaning out the Extract Folder : " + extractPath);

                // With deleteDirectory false, CleanDirectory shows the second panel and creates
                // the folder if it is missing or empties it if it exists.
                if (CleanDirectory(extractPath) == false) /* must get the folder ready for the incoming extracted files BEFORE the unzip function is called */
                {
                    logging.Add2Log("Error during the Cleanup Process: " + this.lastError);
                    ShowError("Error While Preparing For Install", lastError);
                }
                else
                {
                    logging.Add2Log("Unzipping the downloaded Zip File into the" + " Extract Folder");
                    // The zip is deleted and the launch step runs only when UnZipFiles returns
                    // true. On false, any files already moved into place before the failure stay
                    // there.
                    if (UnZipFiles(this.downloaded_filename, extractPath) == true) /* we will run the updater only if the extraction was 100% successful */
                    {
                        try
                        {
                            if (File.Exists(this.downloaded_filename))
                            {
                                logging.Add2Log("Deleting the downloaded zip file");
                                File.Delete(this.downloaded_filename);
                            }
                        }
                        catch (Exception ex)
                        {
                            lastError = ex.Message;
                            logging.Add2Log("Exception during the Zip File Deletion process : " + lastError);
                        }

                        // LaunchSlimCDforPC ends with Application.Exit, which does not stop this
                        // method, so the final cleanup below still runs.
                        LaunchSlimCDforPC();
                    }
                    else
                    {
                        logging.Add2Log("Error during the Unzip Process: " + this.lastError);
                        ShowError("Error During The Install Process", this.lastError);
                    }
                }

                // Runs after either unzip outcome. A folder that is already gone counts as
                // success.
                if (CleanDirectory(extractPath, deleteDirectory: true) == false)
                {
                    logging.Add2Log("Error during the final Cleanup Process: " + this.lastError);
                    ShowError("Error Cleaning Up Install",
                        this.lastError);

                }
                else logging.Add2Log("Extract Folder has been cleaned up and deleted");
            }
            else
            {
                // e.Error takes priority, and a null error here means the download was cancelled.
                lastError = (e.Error != null) ? e.Error.Message : "Download Cancelled By User";
                try
                {
                    if (File.Exists(this.downloaded_filename))
                    {
                        File.Delete(this.downloaded_filename);
                        logging.Add2Log("The partly downloaded zip file [" + downloaded_filename + "] has been deleted");
                    }
                }
                catch (Exception ex)
                {
                    logging.Add2Log("Exception during the Zip File Deletion process : " + ex.Message);
                }
                logging.Add2Log("Error during the Download: " + lastError);
                ShowError("Error During Download", lastError);
            }
        }

        // 1 - Download, 2 - Preparing for Install, 3 - Installing, 4 - Success
        public void SetStep(int stepNumber)
        {
            logging.Add2Log("STARTING STEP " + stepNumber.ToString());

            // Exactly one panel is visible for step numbers 0 to 4, with 0 meaning the error
            // panel. Any other number hides all of them.
            this.pnlStep1.Visible = stepNumber == 1;
            this.pnlStep2.Visible = stepNumber == 2;
            this.pnlStep3.Visible = stepNumber == 3;
            this.pnlStep4.Visible = stepNumber == 4;
            this.pnlError.Visible = stepNumber == 0;
        }

        /// <summary>
        /// Switching to step 0 puts every caller on the same error panel. The button then changes
        /// to Close, so the next click exits instead of cancelling.
        /// </summary>
        public void ShowError(string title, string description)
        {
            SetStep(0);
            lblError.Text = title;
            lblErrorDescription.Text = description;

            this.btnCancel.Text = _close;
        }

        /// <summary>
        /// Moves the later panels to the top-left corner so that all five occupy the same place and
        /// SetStep can switch between them by visibility alone. The form is sized to the first
        /// panel's width.
        /// </summary>
        public void SetupScreen()
        {
            this.pnlStep2.Left = 0;
            this.pnlStep2.Top = 0;
            this.pnlStep3.Left = 0;
            this.pnlStep3.Top = 0;
            this.pnlStep4.Left = 0;
            this.pnlStep4.Top = 0;
            this.pnlError.Left = 0;
            this.pnlError.Top = 0;

            this.Width = this.pnlStep1.Width;
        }

        /// <summary>
        /// Splits the arguments into the download address, the local save path and the arguments
        /// for the program launched at the end. For example, an http address ending in
        /// /dir/Setup_2.1.zip followed by /a /b gives that address, base_path\Setup_2.1.zip as the
        /// save path, and "/a /b" as the launch arguments.
        /// </summary>
        public void HandleCommandLineParameters(string[] args)
        {
            string fn = "";

            if (args.Length > 0)
            {
                // Calling ToLower first makes the scheme test ignore case.
                if ((args[0].ToLower().StartsWith("http://")) || (args[0].ToLower().StartsWith("https://")))
                {
                    this.fileAddress = args[0];    // copy the parameter with the download address and location
                }
                else  // if just a file was supplied then the address will default to "https://stats.example/" 
                {
                    string delimiter = "";
                    // A separator is added only when the name does not already start with '/'. An
                    // empty first argument gets no separator.
                    if ((args[0].Length > 0) && (args[0].Substring(0, 1) != "/")) delimiter = "/";
                    this.fileAddress = "https://stats.example/" + delimiter + args[0];
                }

                logging.Add2Log(" - Command Parameter 1 = [" + this.fileAddress + "]");
                // Takes the text after the last '/' of the raw argument. With no '/', LastIndexOf
                // gives -1 and the whole argument is kept; an argument ending in '/' gives an
                // empty name.
                fn = args[0].Substring(args[0].LastIndexOf('/') + 1); /* just the filename */

                if (args.Length > 1)   // if more than just the location and download file was passed then it is assumed to be TaldeToForQuickBooks program's command line arguments
                {
                    for (int i = 1; i < args.Length; i++)
                    {
                        // Arguments are joined with single spaces and no quoting, so an argument
                        // that itself holds a space reaches the launched program as separate
                        // words.
                        if (TaldeToForPC_args != "") TaldeToForPC_args += " ";
                        TaldeToForPC_args += args[i];
                        logging.Add2Log(" - Command Parameter " + i.ToString() + " = [" + args[i] + "]");
                    }
                }
            }

            if (fn != "")
            {
                // With base_path empty, the bare name resolves against the current working
                // directory.
                if (this.base_path != "") this.downloaded_filename = Path.Combine(this.base_path, fn);
                else this.downloaded_filename = fn;
                this.logging.Add2Log(" - Downloaded Filename = [" + this.downloaded_filename + "]");
            }
        }

        /// <summary>
        /// Waits without freezing the window: the loop keeps calling DoEvents, so labels and
        /// progress bars repaint and clicks are handled. The limit is compared in seconds; for
        /// example, 1000 ms waits until 1.0 s has passed. The loop keeps the CPU busy while it
        /// waits.
        /// </summary>
        public void DelayMilliseconds(int milliseconds)
        {
            DateTime thisMoment = DateTime.Now;
            while ((DateTime.Now - thisMoment).TotalSeconds < milliseconds / 1000d)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Works in two modes. With deleteDirectory true, it deletes the folder and its contents if
        /// present. Otherwise it shows the second panel and makes sure the folder exists and is
        /// empty, either by creating it or by deleting its files and then its subfolders. It
        /// returns false on the first failure and leaves the message in lastError.
        /// </summary>
        public bool CleanDirectory(string directoryName, bool deleteDirectory = false)
        {
            bool success = true;

            // A folder that doesn't exist is left alone and counts as success.
            if (deleteDirectory == true)
            {
                if (System.IO.Directory.Exists(directoryName))
                {
                    try
                    {
                        DirectoryInfo dir = new DirectoryInfo(directoryName);
                        dir.Delete(true); /* gets rid of the Directory */
                        logging.Add2Log("The " + directoryName + " folder has deleted");
                    }
                    catch (Exception ex)
                    {
                        lastError = ex.Message;
                        logging.Add2Log("Exception during directory deletion [" + directoryName + "] : " + this.lastError);
                        success = false;
                    }
                }
            }
            else
            {
                SetStep(2);

                // This pause and the one at the end keep the second panel on screen for about two
                // seconds in total.
                DelayMilliseconds(1000);

                if (System.IO.Directory.Exists(directoryName) == false) // the directory to be cleaned does not exist, then create it anyway
                {
                    lblStep2Filename.Text = "Creating " + directoryName;

                    step2ProgressBar.Maximum = 2;   /* 2 steps only - creation - one / done - two */
                    step2ProgressBar.Step = 1;      /* done in 1 increments */
                    step2ProgressBar.Value = 0;

                    try
                    {
                        // The bar steps once before the creation call and once after it, so it
                        // shows half done during the call and full afterwards.
                        step2ProgressBar.PerformStep();
                        System.IO.Directory.CreateDirectory(directoryName);
                        logging.Add2Log("The Extract Folder [" + directoryName +
                            "] has been created");
                        step2ProgressBar.PerformStep();
                    }
                    catch (Exception ex)
                    {
                        lastError = ex.Message;
                        logging.Add2Log("Exception during directory creation [" + directoryName + "] : " + this.lastError);
                        success = false;
                    }
                }
                else // the directory exists - clean it out by deleting all the files in it, and all of its subdirectories
                {
                    DirectoryInfo di = new DirectoryInfo(directoryName);
                    try
                    {
                        // Lists top-level files only; subfolders and their contents are removed in
                        // the second pass.
                        FileInfo[] rgFiles = di.GetFiles();
                        step2ProgressBar.Maximum = rgFiles.Length;  /* we know the number of steps (files) aprior */
                        step2ProgressBar.Step = 1;            /* done in 1 file increments */
                        step2ProgressBar.Value = 0;

                        foreach (FileInfo fi in rgFiles)
                        {
                            lblStep2Filename.Text = "Deleting " + fi.Name;
                            fi.Delete();
                            logging.Add2Log(fi.Name + " has been deleted");
                            step2ProgressBar.PerformStep();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one file stops the loop. The remaining files stay, and the
                        // subfolder pass is skipped.
                        lastError = ex.Message;
                        logging.Add2Log("Exception during individual file deletion : " + this.lastError);
                        success = false;
                    }

                    // Runs only when every top-level file was deleted.
                    if (success == true)
                    {
                        try
                        {
                            FileInfo[] rgFiles = di.GetFiles();
                            step2ProgressBar.Maximum = rgFiles.Length;   /* we know the number of steps (files) aprior */
                            step2ProgressBar.Step = 1;            /* done in 1 file increments */
                            step2ProgressBar.Value = 0;

                            DirectoryInfo[] subdirectories = di.GetDirectories();
                            foreach (DirectoryInfo subdirectory in subdirectories)
                            {
                                lblStep2Filename.Text = "Deleting " + subdirectory.Name;
                                string temp = subdirectory.Name;
                                // The recursive delete removes each subfolder together with
                                // everything inside it.
                                subdirectory.Delete(true);

                                logging.Add2Log(temp + " deleted");
                                step2ProgressBar.PerformStep();
                            }
                        }
                        catch (Exception ex)
                        {
                            lastError = ex.Message;
                            logging.Add2Log("Exception during subdirectory deletion : " + this.lastError);
                            success = false;
                        }
                    }
                    /* End of it already exists then clean out the files steps */
                }

                DelayMilliseconds(1000);
            }
            /* end of else clean the specified folder out steps */

            return success;
        }

        /// <summary>
        /// Installs the downloaded zip into base_path by way of targetPath. Each file entry is
        /// extracted flat into targetPath and then handled by name: two list files at the archive
        /// root are read rather than installed, and any other file is moved to its relative path
        /// under base_path, replacing an existing copy. Any exception ends the loop, leaves earlier
        /// entries installed, and makes the method return false with the message in lastError.
        /// </summary>
        public bool UnZipFiles(string zipFilename, string targetPath)
        {
            var success = true;

            try
            {
                SetStep(3);
                DelayMilliseconds(1000);

                using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(zipFilename))
                {
                    // Every entry, including skipped ones, advances the bar once, so the bar ends
                    // full.
                    step3ProgressBar.Maximum = archive.Entries.Count;   /* we know the number of steps (files) aprior */
                    step3ProgressBar.Step = 1;            /* done in 1 file increments */
                    step3ProgressBar.Value = 0;

                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // Entries with an empty Name are folder entries. The config file and the
                        // updater's own executable are never extracted, in any archive folder,
                        // because the match is on the end of FullName.
                        if (
                            (entry.Name.Length > 0) // a folder entry: its folder is made with the files in it
                            &&
                            (!entry.FullName.EndsWith("slimcdforquickbooks.cfg",
                                    StringComparison.OrdinalIgnoreCase))  // don't copy the config file over since we don't want to lose the current information that's in it for the user - api key, computer name and location
                            &&
                            (!entry.FullName.EndsWith("TaldeToForQBUpdater.exe", StringComparison.OrdinalIgnoreCase))
                            ) /* it will be run once this is done - can't have it in use by the system */
                        {
                            this.lblStep3Filename.Text = "Installing " + entry.Name;
                            // A short pause per file keeps its name readable on the panel; 100
                            // entries add about 20 seconds.
                            DelayMilliseconds(200);

                            string filepath = System.IO.Path.GetDirectoryName(entry.FullName);
                            string file = System.IO.Path.GetFileName(entry.FullName);

                            // Only the file name is kept for the temp path. The temp copy of an
                            // ordinary file is moved out before the next entry is extracted, so
                            // names that repeat in different archive folders don't collide here.
                            string fullFilename = System.IO.Path.Combine(targetPath, file);

                            entry.ExtractToFile(fullFilename); /* unzip it to the same location */
                            logging.Add2Log("Zipped File Extracted to " + fullFilename);

                            // The comparison is on the whole FullName, ignoring case, so only a
                            // list file at the archive root is treated specially. A copy in a
                            // subfolder is installed like any other file.
                            if (String.Compare(entry.FullName, "_TaldeTo_FilesToDelete.txt", true) == 0)  // special case of the file that has a list of files to be deleted
                            {
                                logging.Add2Log("Processing Files To Delete List");

                                string line;
                                System.IO.StreamReader reader = new System.IO.StreamReader(fullFilename);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(line))
                                    {
                                        // Each line is a path relative to base_path. A line that
                                        // resolves outside base_path throws, which aborts the
                                        // whole unzip.
                                        string deleteFileName = PathInsideBase(base_path, line);
                                        if (System.IO.File.Exists(deleteFileName) == true)    // must exist to be deleted before the move
                                        {
                                            // This comparison is case-sensitive, unlike the entry
                                            // match. Entries are handled in archive order, so
                                            // files named in this list that appear later in the
                                            // archive are installed after the deletion.
                                            if (string.Compare(line, "_TaldeTo_FilesToDelete.txt") != 0) // can't delete this one since it must be used to perform the deletion of the rest
                                            {
                                                File.Delete(deleteFileName);
                                                logging.Add2Log(deleteFileName + " deleted");
                                            }
                                        }
                                    }
                                }

                                reader.Close();
                            }
                            else if (String.Compare(entry.FullName, "_TaldeTo_FilesToInstall.txt", true) == 0)    // special case of the file that has a list of files to be installed
                            {
                                logging.Add2Log("Processing Files To Install List");

                                string line;
                                System.IO.StreamReader reader = new System.IO.StreamReader(fullFilename);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Lines of one character, and lines starting with * or -, are
                                    // skipped. Each remaining line overwrites
                                    // QBInstaller_filename, so the last one wins. The path is only
                                    // resolved here; whether the file exists is checked at launch.
                                    if ((!string.IsNullOrWhiteSpace(line)) && (line.Length > 1) && (line.Substring(0, 1) != "*") && (line.Substring(0, 1) != "-")) // some are commented out with a * or -
                                    {
                                        QBInstaller_filename = PathInsideBase(base_path, line);
                                    }
                                }

                                reader.Close();
                            }
                            else
                            {
                                logging.Add2Log("Moving file from Temp Folder to TaldeTo Folder");

                                if (!string.IsNullOrEmpty(filepath))  /* just a check to see if the zipped file had folders/subfolders as part of its name - relative path names inside it therefore - then the destination directory must be created */
                                {
                                    // GetDirectoryName on the entry's FullName yields its archive
                                    // folder part; for example, bin/x64/a.dll gives bin\x64, which
                                    // is created under base_path if missing.
                                    var directoryName = PathInsideBase(base_path, filepath);
                                    if (!System.IO.Directory.Exists(directoryName))
                                    {
                                        System.IO.Directory.CreateDirectory(directoryName);
                                        logging.Add2Log("Destination Folder [" + directoryName + "] created");
                                    }
                                } /* End of check to see if the destination directory exists, and create it if it doesnt */

                                // The existing copy is deleted first because File.Move fails when
                                // the destination exists. A destination held open elsewhere makes
                                // the delete throw, which ends the unzip.
                                string destinationFilename = PathInsideBase(base_path, entry.FullName);
                                if (File.Exists(destinationFilename))
                                {
                                    File.Delete(destinationFilename);
                                    logging.Add2Log("Pre-Existing copy of Destination File [" + destinationFilename + "] deleted");
                                }

                                System.IO.File.Move(fullFilename, destinationFilename); /* move the file to its final resting place */
                                logging.Add2Log("[" + fullFilename + "] moved to [" + destinationFilename + "]");
                            }
                        }

                        step3ProgressBar.PerformStep();
                    }
                    /*	End of foreach zipped file part */
                }
                // Reached only after every entry has been handled, so the button cannot be clicked
                // during the launch step that follows.
                btnCancel.Visible = false;
                DelayMilliseconds(1000);
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                logging.Add2Log("Exception during UnZipFiles() : " + lastError);
                success = false;
            }
            logging.Add2Log("UnZipFiles returning " + (success ? "true" : "false"));
            return success;
        }

        /// <summary>
        /// Resolves relativePath against basePath and refuses any result outside it. The trailing
        /// separator stops a sibling such as C:\AppOld from passing as inside C:\App. For example,
        /// base C:\App with sub\a.dll gives C:\App\sub\a.dll, while ..\a.dll gives C:\a.dll and
        /// throws IOException. An absolute relativePath replaces the root in Combine and is checked
        /// the same way. An empty basePath means the current directory.
        /// </summary>
        private static string PathInsideBase(string basePath, string relativePath)
        {
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) root += System.IO.Path.DirectorySeparatorChar;
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, relativePath));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new IOException("The path [" + relativePath + "] lies outside of [" + root + "]");
            return full;
        }

        // https://stackoverflow.com/a/1936970
        public void WaitForAllToExit(Process process)
        {
            if (Type.GetType("Mono.Runtime") != null) { process.WaitForExit(); return; } // no WMI under Mono: waits for the process itself only
            // Finds the direct children of process through WMI and, for each one, waits for its
            // own descendants first, then for the process itself. Children started after this
            // query are not included.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher
                        ("SELECT * " + "FROM Win32_Process WHERE ParentProcessId=" + process.Id);
            ManagementObjectCollection moc = searcher.Get();
            if (moc.Count > 0)
            {
                foreach (ManagementObject mo in moc)
                {
                    uint childProcessId = (uint)mo["ProcessId"];
                    if ((int)childProcessId != Process.GetCurrentProcess().Id) // means its a child process but one that was launched by the current process as the parent
                    {
                        // GetProcessById throws if the child exits between the query and this
                        // call, and the exception passes up to the caller.
                        Process childProcess = Process.GetProcessById((int)childProcessId);
                        WaitForAllToExit(childProcess);
                    }
                }
            }
            process.WaitForExit();
        }

        /// <summary>
        /// Runs the installer named by the install list with elevation requested, then blocks until
        /// it and its child processes have exited. No messages are pumped during the wait, so the
        /// window does not repaint. A failure to start is only logged, and the update carries on to
        /// launch the main program.
        /// </summary>
        public void LaunchQBInstaller()
        {
            if (File.Exists(this.QBInstaller_filename))
            {
                logging.Add2Log("Launching " + this.QBInstaller_filename);
                try
                {
                    var installer = Process.Start(new ProcessStartInfo(this.QBInstaller_filename)
                    {
                        Verb = "runas" // looks like they did this so the exe could be called in the Program Files folder 
                    });

                    this.WaitForAllToExit(installer);
                    logging.Add2Log(QBInstaller_filename + " Completed");
                }
                catch (Exception ex) // e.g. the user declined the elevation prompt
                {
                    lastError = ex.Message;
                    logging.Add2Log("Exception launching " + QBInstaller_filename + " : " + lastError);
                }
            }
            else // if the previous copy didnt exist then there was an error
            {
                logging.Add2Log("ERROR : Attempting to install QBInstaller program");
                logging.Add2Log(" at " + this.QBInstaller_filename);
                logging.Add2Log(" but no file by that name exists");
            }
        }

        /// <summary>
        /// The final stage, reached after a successful install or when cancellation came before the
        /// download started. It runs the installer if one was named, then shows the success panel
        /// with the zip's name without extension; for example, Setup_2.1.zip shows Setup_2.1. After
        /// a three-second pause it starts the main executable from base_path with the saved
        /// arguments, without waiting for it, and asks the application to exit.
        /// </summary>
        public void LaunchSlimCDforPC()
        {
            if (!string.IsNullOrEmpty(this.QBInstaller_filename))
            {
                LaunchQBInstaller();
            }

            SetStep(4);
            lblStep4Version.Text = Path.GetFileNameWithoutExtension(this.downloaded_filename);
            DelayMilliseconds(3000); 

            #region launch TaldeToForQuickBooks if its there

            string launch_filename = System.IO.Path.Combine(this.base_path, "TaldeToForQuickBooks.EXE");
            if (File.Exists(launch_filename))
            {
                logging.Add2Log("Launching " + launch_filename);
                Process.Start(new ProcessStartInfo(launch_filename)
                {
                    Arguments = this.TaldeToForPC_args
                });

                logging.Add2Log(launch_filename + " Launched");
            }
            else // if the previous copy didnt exist then there was an error
            {
                logging.Add2Log("ERROR : Attempting to relaunch TaldeTo for QuickBooks program");
                logging.Add2Log(" at " + launch_filename);
                logging.Add2Log(" but no file by that name exists");
            }

            #endregion

            logging.Add2Log("Terminating SlimCDforQBUpdate");

            // Exit closes the forms and ends the message loop but returns here, so the caller's
            // remaining code still runs.
            Application.Exit();
        }

        /// <summary>
        /// Builds the log path under the versioned common data folder, one file per session and
        /// day. The session id is written as four hex digits (for example, session 26 gives 001A),
        /// followed by the date as yyyyMMdd.
        /// </summary>
        public string CurrentLogFilename()
        {
            Process process = Process.GetCurrentProcess();

            return System.IO.Path.Combine(
                    this.GetCommonAppDataPath(true),
                    "TaldeToForQBUpdater_" + process.SessionId.ToString("X4") +
                        "_" + DateTime.Now.ToString("yyyyMMdd") + ".Log"
                );
        }

        /// <summary>
        /// Builds a path under the machine-wide common application data folder from the company and
        /// product names, plus the product version when asked, and creates the folder if it is
        /// missing. The separators are fixed backslashes.
        /// </summary>
        public string GetCommonAppDataPath(bool include_product_version)
        {
            string commonDataPath
            = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            // Create a directory path.
            String DATA_PATH = null;
            if (include_product_version)
            {
                DATA_PATH =
                    String.Format(CultureInfo.CurrentCulture, "{0}\\{1}\\{2}\\{3}", commonDataPath,
                        Application.CompanyName, Application.ProductName, Application.ProductVersion);
            }
            else
            {
                DATA_PATH =
                    String.Format(CultureInfo.CurrentCulture, "{0}\\{1}\\{2}", commonDataPath,
                        Application.CompanyName, Application.ProductName);
            }
            // The lock keeps the existence check and the creation together for callers on this
            // instance. CreateDirectory also succeeds when the folder already exists.
            lock (CommonAppDataPath)
            {
                // If no directory exists, create a new directory.
                if (!Directory.Exists(DATA_PATH))
                {
                    Directory.CreateDirectory(DATA_PATH);
                }
            }
            return DATA_PATH;
        }

    }
}
