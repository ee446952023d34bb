/*
 * Walks the user through attaching this program to a running QuickBooks company. On embed it
 * clears the current company and either asks the user to start QuickBooks or shows the connect
 * panel. ShowQBConnectPanel tries the saved company file and, if opening it fails, offers it as a
 * previous-file choice; otherwise it shows the permission warnings. Connect loads company info on
 * a worker thread while the UI keeps pumping messages, then shows a confirmation panel; Yes saves
 * the company to shared configuration and moves on, while No goes back to the connect panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelviRia;
using PelveTor;
using RalriRex;
using VeldeDex;

namespace FendaNex
{
    public partial class frmCurrentCompany : frmEmbeddableForm
    {
        /// <summary>
        /// Both outer panels are registered in non_resizing_controls by their upper-cased names.
        /// </summary>
        public frmCurrentCompany(cGlobal global)
        {
            InitializeComponent();

            this.Global = global;
            non_resizing_controls.Add(pnlLoadCompany.Name.ToUpper());
            non_resizing_controls.Add(pnlConfirmCompany.Name.ToUpper());
        }

        Dictionary<string, CompanyRecordDataExt> CompanyRecords = new Dictionary<string, CompanyRecordDataExt>();

        public override void OnEmbed()
        {
            // Clearing QBCompany here means a later Connect click builds a fresh cQBCompany
            // instead of reusing an earlier one.
            Global.QBCompany = null;
            if (Global.MainForm != null)
            {
                Global.MainForm.SetCompanyNameText("");
            }
            pnlLoadCompany.Visible = true;
            pnlConfirmCompany.Visible = false;
            pnlLoadCompany.Dock = DockStyle.Fill;

            pbOptions.Visible = lblNote.Visible = lblWarning.Visible = lblWarning2.Visible = lblWarning3.Visible= pbRedArrow.Visible = lblConnect.Visible= pnlRedBorder.Visible = false;
            // With the note hidden, the button moves up to the note's spot: 131 + 5 = 136.
            btnConnect.Top = lblNote.Top + 5;

            // Only the success flag of the QuickBooks check is used to choose between the
            // start-QuickBooks prompt and the connect panel.
            var running = Global.QuickBooksIsRunning();
            if (!running.success)
            {
                pnlStartQuickBooks.Visible = true;
                pnlDivider.Visible = false;
                pnlConnect.Visible = false;
            }
            else
            {
                ShowQBConnectPanel();
            }



        }

        void ShowQBConnectPanel()
        {
            // This becomes true only when a saved filename is non-blank, exists on disk, and
            // TryOpenFile returns false. A blank or missing file leaves it false and leads to the
            // warning layout.
            var connectFileFailed = false;

            pnlStartQuickBooks.Visible = false;
            pnlConnect.Visible = true;

            if (!string.IsNullOrWhiteSpace(cSharedConfiguration.CompanyFilename))
            {
                if (System.IO.File.Exists(cSharedConfiguration.CompanyFilename))
                {
                    if (Global.TryOpenFile(cSharedConfiguration.CompanyFilename) == false)
                    {
                        connectFileFailed = true;
                    }

                }
            }


            if (connectFileFailed)
            {
                btnPreviousFile.Visible = true;
                // The saved name and path are shown so the user can pick them, and
                // btnPreviousFile_Click later reads the path back from lblPreviousFileName.
                lblPreviousCompany.Text = cSharedConfiguration.CompanyName;
                lblPreviousFileName.Text = cSharedConfiguration.CompanyFilename;
                lblPreviousCompany.Visible = true;
                lblPreviousFileName.Visible = true;
                pnlDivider.Visible = true;
                lblor.Visible = true;
                pbOptions.Visible = lblNote.Visible = lblWarning.Visible = lblWarning2.Visible = lblWarning3.Visible = pbRedArrow.Visible = lblConnect.Visible = pnlRedBorder.Visible = false;
                btnConnect.Top = lblNote.Top + 5;
                // The panel is sized to end 20 pixels below the button: 136 + 45 + 20 = 201 with
                // the designer sizes.
                pnlConnect.Height = btnConnect.Top + btnConnect.Height + 20;
                // The scroll offset counts the divider when it is visible: 10 + 152 = 162;
                // otherwise it is 10.
                SetupScrollBars(this, this.pnlConnect, 0, pnlDivider.Visible ? 10 + pnlDivider.Height : 10);
            }
            else
            {
                btnPreviousFile.Visible = false;
                lblPreviousCompany.Visible = false;
                lblPreviousFileName.Visible = false;
                pnlDivider.Visible = false;
                lblor.Visible = false;

                pbOptions.Visible = lblNote.Visible = lblWarning.Visible = lblWarning2.Visible = lblWarning3.Visible = pbRedArrow.Visible = lblConnect.Visible = pnlRedBorder.Visible = true;
                // The button goes under the connect hint: 480 + 30 + 5 = 515.
                btnConnect.Top = lblConnect.Top + lblConnect.Height + 5;

                // Here the tall options image sets the panel height: 12 + 543 + 20 = 575.
                pnlConnect.Height = pbOptions.Top + pbOptions.Height + 20;
                SetupScrollBars(this, this.pnlConnect, 0, pnlDivider.Visible ? 10 + pnlDivider.Height : 10);

         
               btnConnect.Focus();
            }
        }

        private void btnTryAgain_Click(object sender, EventArgs e)
        {
            var running = Global.QuickBooksIsRunning();
            // If QuickBooks is still not detected but the user confirms it is running, the connect
            // panel is shown without checking again.
            if (!running.success)
            {
                if (FlatDialog.Confirmation("We do not detect that QuickBooks is running.\r\n\r\nPlease start QuickBooks and open a company file now.\r\n\r\nQuickBooks Running?", "TaldeTo for QuickBooks"))
                {
                    ShowQBConnectPanel();
                }
            }
            else
            {
                ShowQBConnectPanel();
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            pnlDivider.Visible = false;

            // Make the Warning and Option Icon labels visible
            pbOptions.Visible = lblNote.Visible = lblWarning.Visible = lblWarning2.Visible = lblWarning3.Visible = pbRedArrow.Visible = lblConnect.Visible = pnlRedBorder.Visible = true;

            pnlConnect.Height = pbOptions.Top + pbOptions.Height + 20;

            btnConnect.Top = lblConnect.Top + lblConnect.Height + 5;

            // Lets the newly shown warnings paint before the long connect work starts.
            Application.DoEvents();


            // The button text and the visibility of the main form's updates button are saved here
            // and put back in finally, even if loading throws.
            var saveText = btnConnect.Text;
            var visible = Global.MainForm.btnUpdates.Visible;
            try
            {
                btnConnect.Text = "Connecting...";
                btnConnect.Enabled = false;
                Global.MainForm.btnExit.Enabled = false;
                Global.MainForm.btnUpdates.Visible = false;



                if (Global.QBCompany == null)
                {
                    Global.QBCompany = new cQBCompany("", Global.Add2Log2);
                }


                // The company filename is cleared before loading, and SetQBCompany below is also
                // passed an empty string.
                Global.QBCompany.CompanyFileName = "";
                QBResults result = Load_Company_Info_Async();
                if (result.success)
                {
                    // If SetQBCompany succeeds and a non-failed site reply exists, its message is
                    // shown and the form stays put. Otherwise the confirmation panel appears. If
                    // SetQBCompany fails, confirmation appears only when a non-failed reply
                    // exists; with no reply or a failed one, nothing is shown.
                    if (Global.SetQBCompany(""))
                    {
                        if (Global.CompanySiteReply != null && Global.CompanySiteReply.status != eUIReplyStatus.failed)
                        {
                            FlatDialog.MessageBoxShow(Global.CompanySiteReply.description);
                            Global.CompanySiteReply = null;
                        }
                        else
                        {
                            pnlLoadCompany.Visible = false;
                            lblCompanyName.Text = Global.QBCompany.CompanyName;
                            lblCompanyFileName.Text = Global.QBCompany.CompanyFileName;
                            pnlConfirmCompany.Visible = true;
                            btnYes.Focus();
                        }
                    }
                    else
                    {
                        if (Global.CompanySiteReply != null && Global.CompanySiteReply.status != eUIReplyStatus.failed)
                        {
                            pnlLoadCompany.Visible = false;
                            lblCompanyName.Text = Global.QBCompany.CompanyName;
                            lblCompanyFileName.Text = Global.QBCompany.CompanyFileName;
                            pnlConfirmCompany.Visible = true;
                            btnYes.Focus();
                        }
                    }
                }
                else
                {
                    FlatDialog.MessageBoxShow("Error connecting to company file : " + result.GetMessage());
                }
            }
            finally
            {
                btnConnect.Text = saveText;
                btnConnect.Enabled = true;
                Global.MainForm.btnExit.Enabled = true;
                Global.MainForm.btnUpdates.Visible = visible;
            }
        }

        /// <summary>
        /// Load_Company_Info runs on a new thread and writes the captured result variable. The UI
        /// thread loops until that thread ends, pumping messages through Invoke. Because this runs
        /// on the UI thread, Invoke runs DoEvents directly. If an exception reaches this method, it
        /// is logged and the default QBResults is returned.
        /// </summary>
        public QBResults Load_Company_Info_Async()
        {

            QBResults result = new QBResults();
            try
            {
                System.Threading.Thread t = new System.Threading.Thread(() =>
                {

                    result = Global.QBCompany.Load_Company_Info();
                });
                t.Start();
                while (t.IsAlive)
                {
                    this.Invoke(
                        (System.Windows.Forms.MethodInvoker)delegate
                        {
                            Application.DoEvents();
                        }
                    );
                }
                t = null;
            }
            catch (Exception ex)
            {
                Global.Add2Log(enumLogLevel.error, "Exception in Load_Company_Info_Async() : " + ex.Message, false, false);
            }


            return result;
        }

        /// <summary>
        /// Saves the confirmed company's file name and name to shared configuration, where
        /// ShowQBConnectPanel reads them on the next visit, and then moves to the next form.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            RalriRex.cSharedConfiguration.Load(false);
            RalriRex.cSharedConfiguration.CompanyFilename = Global.QBCompany.CompanyFileName;
            RalriRex.cSharedConfiguration.CompanyName = Global.QBCompany.CompanyName;
            RalriRex.cSharedConfiguration.Save();
            Global.goToNextForm();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            pnlLoadCompany.Visible = true;
            pnlConfirmCompany.Visible = false;
            // The warning group is hidden and the button reset before ShowQBConnectPanel, which
            // may try the saved file again and pick a layout.
            pbOptions.Visible = lblNote.Visible = lblWarning.Visible = lblWarning2.Visible = lblWarning3.Visible = pbRedArrow.Visible = lblConnect.Visible = pnlRedBorder.Visible = false;
            btnConnect.Top = lblNote.Top + 5;

            ShowQBConnectPanel();
            btnConnect.Focus();
        }



        private void btnPreviousFile_Click(object sender, EventArgs e)
        {

            // The path comes from the label text that ShowQBConnectPanel filled in.
            if (Global.SetQBCompany(lblPreviousFileName.Text))
            {
                RalriRex.cSharedConfiguration.Load(false);
                RalriRex.cSharedConfiguration.CompanyFilename = Global.QBCompany.CompanyFileName;
                RalriRex.cSharedConfiguration.CompanyName = Global.QBCompany.CompanyName;
                RalriRex.cSharedConfiguration.Save();
                Global.goToNextForm();
            }
            else
            {
                // Even when SetQBCompany fails, a non-failed site reply still moves on, but
                // configuration is not saved. With no reply or a failed one, the click does
                // nothing.
                if (Global.CompanySiteReply != null && Global.CompanySiteReply.status != eUIReplyStatus.failed)
                {
                    Global.goToNextForm();
                }
            }
        }
    }
}
