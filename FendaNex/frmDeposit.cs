/*
 * Lists the deposits of settled gateway batches for a chosen date range and posts the checked ones
 * to QuickBooks. GetBatches fetches the G/L options (for the sales tax vendor), the deposits and
 * the batches' status from the QB services and fills the grid, whose row order matches the
 * deposits list; checking a row recalculates the status line through UpdateReadyStatus.
 * PostDeposits reloads batch status, applies the deposits through Global.QBCompany, marks each
 * posted batch id as deposited, then lists the range again. In this file SetMode alone changes
 * Mode, the status line, the buttons and the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelveTor;
using PelviRia;
using RalriRex;
using VeldeDex;

namespace FendaNex
{
    /// <summary>
    /// The deposit window (Global.formDeposit): the criteria (a date range), then the deposits of
    /// the settled batches in it, of which the chosen ones are posted to QuickBooks and their
    /// batches marked as deposited on the QB services.
    /// </summary>
    public class frmDeposit : Form
    {
        public cGlobal Global;
        public EnumDepositScreenMode Mode = EnumDepositScreenMode.Criteria;
        /// <summary>
        /// Same order as the grid rows, so a row's Index is its deposit's index in this list.
        /// </summary>
        private List<DepositRecord> deposits = new List<DepositRecord>();
        /// <summary>
        /// Batch id to status text, filled by LoadBatchStatus; IsDeposited reads it, so it reflects
        /// the last successful load.
        /// </summary>
        private Dictionary<int, string> batchStatus = new Dictionary<int, string>();
        /// <summary>
        /// Taken from the site's G/L options in GetBatches and handed to Apply_Deposits; "" when no
        /// options are saved.
        /// </summary>
        private string salesTaxVendorId = "";

        private DateTimePicker dtpStartDate, dtpEndDate;
        private Button btnGetBatches, btnPost;
        private DataGridView dgvDeposits;
        private Label lblStatus;

        public frmDeposit(cGlobal global)
        {
            Global = global;
            InitializeComponent();
            SetMode(EnumDepositScreenMode.Criteria, "Choose the dates of the settled batches to deposit.");
        }

        /// <summary>
        /// Reads the deposits of the date range and the state of their batches.
        /// </summary>
        public EnumDepositScreenMode GetBatches()
        {
            // Shown and painted before the service calls, which run on the UI thread and block it.
            SetMode(EnumDepositScreenMode.PleaseWait, "Please wait...");
            GetGLAccountOptionsReply options = new GLAccountOptions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetGLAccountOptions(
                new GetGLAccountOptionsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid));
            salesTaxVendorId = options.settings == null ? "" : options.settings.SalesTaxVendor.id;
            GetDepositsReply reply = new Deposits(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetDeposits(
                new GetDepositsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid,
                    dtpStartDate.Value.Date, dtpEndDate.Value.Date));
            // Batch status is loaded only when the deposits call succeeds; either failure yields
            // its description as the error, and "" means both worked.
            string error = reply.response.ToUpper() == "SUCCESS" ? LoadBatchStatus() : reply.description;
            // On error the grid and the deposits list keep their previous contents.
            if (error != "") return SetMode(EnumDepositScreenMode.Errors, error);

            deposits = reply.deposits;
            dgvDeposits.Rows.Clear();
            foreach (DepositRecord d in deposits)
            {
                bool deposited = IsDeposited(d);
                // A row starts checked only when none of its batches is deposited and the service
                // found no errors; e.g. ErrorCount 2 gives an unchecked row reading "2 error(s)",
                // which the user can still check, though ReadyStatus then refuses it.
                int row = dgvDeposits.Rows.Add(!deposited && d.ErrorCount == 0, d.Date.ToShortDateString(), d.DepositToAccountRef.fullname, d.Description,
                    string.Join(", ", d.batchids), d.Amount.ToString("0.00"), deposited ? "Deposited" : d.ErrorCount > 0 ? d.ErrorCount + " error(s)" : "Ready");
                // Deposited rows cannot be checked or unchecked; all other rows stay editable.
                dgvDeposits.Rows[row].Cells[0].ReadOnly = deposited;
            }
            if (deposits.Count == 0) return SetMode(EnumDepositScreenMode.NoActivity, "There are no settled batches in these dates.");
            return UpdateReadyStatus();
        }

        /// <summary>
        /// Posts the chosen deposits to QuickBooks and marks their batches as deposited. Refused
        /// (HasErrors) when a chosen deposit has errors or a batch of it is deposited already.
        /// </summary>
        public EnumDepositIsReadyStatus PostDeposits()
        {
            // The batches' state now, not when they were listed, so no batch is deposited twice.
            string error = LoadBatchStatus();
            // Chosen from the grid's checkboxes as they are now; if the status load failed, the
            // earlier statuses stay in batchStatus, but the error alone stops posting.
            List<DepositRecord> chosen = ChosenDeposits();
            EnumDepositIsReadyStatus ready = ReadyStatus(chosen);
            if (error != "" || chosen.Count == 0 || ready == EnumDepositIsReadyStatus.HasErrors)
            {
                SetMode(EnumDepositScreenMode.Errors, error != "" ? error : chosen.Count == 0 ? "Choose the deposits to post." : "A chosen deposit has errors or is deposited already.");
                return EnumDepositIsReadyStatus.HasErrors;
            }

            SetMode(EnumDepositScreenMode.PleaseWait, "Please wait...");
            QBObjectResults results = Global.QBCompany.Apply_Deposits(chosen, salesTaxVendorId);
            List<string> messages = new List<string>();
            // Batch ids already marked in this posting, so a batch id listed under more than one
            // posted deposit is sent to PutDepositedBatchId once.
            HashSet<int> marked = new HashSet<int>();
            int posted = 0;
            // When GenericObject is missing or not a result list, the loop runs over an empty
            // list; the missing case is reported below from the result's own message.
            foreach (DepositPostingResult result in (results.GenericObject as List<DepositPostingResult>) ?? new List<DepositPostingResult>())
            {
                Global.Add2Log(enumLogLevel.DETAIL, result.ToString());
                // A failed deposit adds its description and message, and its batches are left
                // unmarked; the other results are still handled.
                if (!result.success)
                {
                    messages.Add(result.Description + ": " + result.GetMessage());
                    continue;
                }
                posted++;
                foreach (int batchid in result.depositRecord.batchids)
                {
                    if (!marked.Add(batchid)) continue;
                    PutDepositedBatchIdReply reply = new Deposits(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).PutDepositedBatchId(
                        new PutDepositedBatchIdRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid, batchid));
                    // A failed mark is reported; nothing here undoes the deposit already posted in
                    // QuickBooks.
                    if (reply.response.ToUpper() != "SUCCESS") messages.Add("Batch " + batchid + ": " + reply.description);
                }
            }
            if (results.GenericObject == null) messages.Add(results.GetMessage());

            // Reloads the grid so posted batches show as Deposited; the mode GetBatches sets is
            // then replaced by the outcome below.
            GetBatches();
            if (messages.Count > 0)
            {
                SetMode(EnumDepositScreenMode.Errors, string.Join("\r\n", messages));
                return EnumDepositIsReadyStatus.HasErrors;
            }
            SetMode(EnumDepositScreenMode.Success, posted + " deposit(s) posted to QuickBooks.");
            return ready;
        }

        /// <summary>
        /// Returns "" or the service's description. The dictionary is cleared only after a
        /// successful reply, so a failed call leaves the previous statuses in place.
        /// </summary>
        private string LoadBatchStatus()
        {
            GetSettledBatchStatusReply reply = new GetSettledBatches(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetSettledBatchStatus(
                new GetSettledBatchStatusRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid,
                    dtpStartDate.Value.Date, dtpEndDate.Value.Date));
            if (reply.response.ToUpper() != "SUCCESS") return reply.description;
            batchStatus.Clear();
            // Ids are parsed with default 0, so an id that is not a number is stored under 0; a
            // repeated id keeps the last status.
            foreach (BatchStatusItem batch in reply.batches) batchStatus[SlimCD.Utility.safe_str_to_int(batch.id, 0)] = batch.status;
            return "";
        }

        /// <summary>
        /// True when any batch of the deposit has status DEPOSITED in any letter case; a batch with
        /// no status counts as not deposited.
        /// </summary>
        private bool IsDeposited(DepositRecord d)
        {
            string status;
            foreach (int batchid in d.batchids)
                if (batchStatus.TryGetValue(batchid, out status) && status.ToUpper() == "DEPOSITED") return true;
            return false;
        }

        private List<DepositRecord> ChosenDeposits()
        {
            List<DepositRecord> chosen = new List<DepositRecord>();
            foreach (DataGridViewRow row in dgvDeposits.Rows)
                if (Convert.ToBoolean(row.Cells[0].Value)) chosen.Add(deposits[row.Index]);
            return chosen;
        }

        /// <summary>
        /// Errors: a deposit the service found errors in, or one already deposited. Warnings:
        /// documents it could not link, whose amounts post as plain lines.
        /// </summary>
        private EnumDepositIsReadyStatus ReadyStatus(List<DepositRecord> chosen)
        {
            // An empty list gives AllGood; HasErrors returns at the first bad deposit, while a
            // warning only sets OnlyWarnings and the loop goes on.
            EnumDepositIsReadyStatus status = EnumDepositIsReadyStatus.AllGood;
            foreach (DepositRecord d in chosen)
            {
                if (d.ErrorCount > 0 || IsDeposited(d)) return EnumDepositIsReadyStatus.HasErrors;
                if (d.DocumentReferences.Exists(r => r.ErrorType != DocumentReferenceErrorType.None)) status = EnumDepositIsReadyStatus.OnlyWarnings;
            }
            return status;
        }

        private EnumDepositScreenMode UpdateReadyStatus()
        {
            List<DepositRecord> chosen = ChosenDeposits();
            EnumDepositIsReadyStatus ready = ReadyStatus(chosen);
            if (chosen.Count == 0) return SetMode(EnumDepositScreenMode.Batches, "Choose the deposits to post.");
            if (ready == EnumDepositIsReadyStatus.HasErrors) return SetMode(EnumDepositScreenMode.Errors, "A chosen deposit has errors or is deposited already.");
            // E.g. two chosen deposits of 100.00 and 25.50 give "2 deposit(s), 125.50 ready to
            // post.", or with a warning "2 deposit(s), 125.50, with warnings, ready to post."
            double total = 0;
            foreach (DepositRecord d in chosen) total += d.Amount;
            return SetMode(EnumDepositScreenMode.Preview, chosen.Count + " deposit(s), " + total.ToString("0.00") +
                (ready == EnumDepositIsReadyStatus.OnlyWarnings ? ", with warnings," : "") + " ready to post.");
        }

        private EnumDepositScreenMode SetMode(EnumDepositScreenMode mode, string status)
        {
            Mode = mode;
            lblStatus.Text = status;
            lblStatus.ForeColor = mode == EnumDepositScreenMode.Errors ? Color.Red : Color.Black;
            btnPost.Enabled = mode == EnumDepositScreenMode.Preview;
            btnGetBatches.Enabled = mode != EnumDepositScreenMode.PleaseWait;
            Cursor = mode == EnumDepositScreenMode.PleaseWait ? Cursors.WaitCursor : Cursors.Default;
            // Repaints the label at once, since the calls that follow PleaseWait run before the
            // message loop could paint it.
            lblStatus.Refresh();
            return mode;
        }

        private void btnGetBatches_Click(object sender, EventArgs e) { GetBatches(); }
        private void btnPost_Click(object sender, EventArgs e) { PostDeposits(); }

        /// <summary>
        /// A checkbox cell's edit is not committed until the cell loses focus; committing on each
        /// dirty change makes CellValueChanged fire on every click.
        /// </summary>
        private void dgvDeposits_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvDeposits.IsCurrentCellDirty) dgvDeposits.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvDeposits_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Post column changes which deposits are chosen; the header row (index -1) is
            // ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0) UpdateReadyStatus();
        }

        /// <summary>
        /// Builds the window in code. Controls are added fill-first because docking lays them out
        /// from the last added. Column names drop spaces, so "Deposit To" becomes colDepositTo and
        /// "Amount" becomes colAmount, the name looked up below. Every column but Post is
        /// read-only, so the checkbox is the only edit.
        /// </summary>
        private void InitializeComponent()
        {
            Panel pnlCriteria = new Panel() { Dock = DockStyle.Top, Height = 40 };
            Panel pnlButtons = new Panel() { Dock = DockStyle.Bottom, Height = 44 };
            dtpStartDate = new DateTimePicker() { Name = "dtpStartDate", Left = 60, Top = 9, Width = 130, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            dtpEndDate = new DateTimePicker() { Name = "dtpEndDate", Left = 240, Top = 9, Width = 130, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            btnGetBatches = new Button() { Name = "btnGetBatches", Text = "Get Batches", Left = 390, Top = 8, Width = 120 };
            btnPost = new Button() { Name = "btnPost", Text = "Post Deposits to QuickBooks", Dock = DockStyle.Right, Width = 220 };
            lblStatus = new Label() { Name = "lblStatus", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            pnlCriteria.Controls.AddRange(new Control[] { new Label() { Text = "From", Left = 12, Top = 12, Width = 45 }, dtpStartDate,
                new Label() { Text = "To", Left = 205, Top = 12, Width = 30 }, dtpEndDate, btnGetBatches });
            pnlButtons.Controls.AddRange(new Control[] { lblStatus, btnPost });

            dgvDeposits = new DataGridView() { Name = "dgvDeposits", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White };
            dgvDeposits.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colPost", HeaderText = "Post", FillWeight = 30 });
            foreach (string column in new string[] { "Date", "Deposit To", "Description", "Batches", "Amount", "Status" })
                dgvDeposits.Columns.Add("col" + column.Replace(" ", ""), column);
            for (int i = 1; i < dgvDeposits.Columns.Count; i++) dgvDeposits.Columns[i].ReadOnly = true;
            dgvDeposits.Columns["colAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            btnGetBatches.Click += btnGetBatches_Click;
            btnPost.Click += btnPost_Click;
            dgvDeposits.CurrentCellDirtyStateChanged += dgvDeposits_CurrentCellDirtyStateChanged;
            dgvDeposits.CellValueChanged += dgvDeposits_CellValueChanged;

            Controls.Add(dgvDeposits);
            Controls.Add(pnlCriteria);
            Controls.Add(pnlButtons);
            BackColor = Color.White;
            ClientSize = new Size(860, 420);
            Name = "frmDeposit";
            Text = "Deposits to QuickBooks";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
