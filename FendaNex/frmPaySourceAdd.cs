/*
 * Runs a borderless dialog that adds a payment source for one customer in one of three modes:
 * credit card, check, or an existing ticket number. The constructor fills the customer boxes, Load
 * picks the first mode the current site allows, and each mode button sets panel visibility and the
 * Ask flags. UpdatePanelVisibility applies the flags, and UpdateFormHeight then resizes the form
 * to the visible panels. Add either builds the source from a ticket number or copies the form into
 * a BuildPaySourceRequest, verifies it and sends it. Close asks for confirmation only when
 * FieldChanges holds at least one control name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DocumentSessionsLibrary;
using PelveTor;
using RalriRex;

namespace FendaNex
{
	/// <summary>
	/// Dialog for adding a reusable payment source for one customer. It works in three modes
	/// (credit card, check, or an existing ticket number), and each mode shows its own set of
	/// panels.
	/// </summary>
	public class frmPaySourceAdd : WhiteMetroForm
	{
		/// <summary>
		/// Holds the names of tracked controls the user edited since the constructor or the last
		/// Reset. btnClose_Click reads its count to decide whether to confirm discarding entries.
		/// </summary>
		public List<string> FieldChanges = new List<string>();
		public cGlobal Global;
		public cQBCustomer Customer;
		/// <summary>
		/// CheckRoute and CheckMask are assigned only in btnCheck_Click, and only when a current
		/// site exists. CheckMask then holds the padded copy of the site's mask, not the raw value.
		/// </summary>
		public string CheckRoute = "";
		public string CheckMask = "";
		/// <summary>
		/// The five Ask flags are written by the mode buttons and read by UpdatePanelVisibility,
		/// which turns each one into the visibility of a State, Drivers License, Military ID, SSN
		/// or Date of Birth control.
		/// </summary>
		public bool Ask4State;
		public bool Ask4DriversLicense;
		public bool Ask4MilitaryId;
		public bool Ask4SSN;
		public bool Ask4DOB;
		private IContainer components;
		private Button btnCreditCard;
		private Button btnCheck;
		private Panel pnlCreditCard;
		private TextBox txtExpYear;
		private Label lblExpireSlash;
		private TextBox txtExpMonth;
		private TextBox txtCardNumber;
		private Label lblExpirationDate;
		private Label lblCardNumber;
		private Panel pnlFooter;
		private Button btnReset;
		private Button btnAdd;
		private Button btnClose;
		private Label lblCCRoute;
		private Label lblCheckRoute;
		private Label lblCheckMask;
		private Panel pnlEverything;
		private Panel pnlDOB;
		private TextBox txtDOBYear;
		private Label lblDOBSlash2;
		private TextBox txtDOBDay;
		private Label lblDOBSlash1;
		private TextBox txtDOBMonth;
		private Label lblDOB;
		private Panel pnlSocialSecurityNumber;
		private TextBox txtSSN;
		private Label lblSSN;
		private Panel pnlMilitaryID;
		private TextBox txtMilitaryId;
		private Label lblMilitaryId;
		private Panel pnlDriversLicense;
		private TextBox txtDriversLicense;
		private Label lblDriversLicense;
		private Panel pnlSimpleCustomer;
		private TextBox txtLastName;
		private Label lblLastName;
		private TextBox txtFirstName;
		private Label label1;
		private Panel pnlCheckHeader;
		private ComboBox cmbState;
		private Label lblState;
		private ComboBox cmbAccountType;
		private Label lblAccountType;
		private TextBox txtCheckNumber;
		private Label lblCheckNumber;
		private TextBox txtAccountNumber;
		private Label lblAccountNumber;
		private TextBox txtRouteNumber;
		private Label lblRouteNumber;
		private TextBox txtAddress;
		private Label label3;
		private TextBox txtCompany;
		private Label label4;
		private TextBox txtState;
		private Label label5;
		private TextBox txtCity;
		private Label label6;
		private TextBox txtCountry;
		private Label label10;
		private TextBox txtZip;
		private Label label9;
		private TextBox txtEmail;
		private Label label8;
		private TextBox txtPhone;
		private Label lblPhone;
		private Label label2;
		private Panel pnlTitle;
		private Label lblTitle;
		private Button btnTicketno;
		private Panel pnlTicketno;
		private TextBox txtTicketNo;
		private Label lblTicketno;

		/// <summary>
		/// The customer must be non-null, because ToSimplifiedCustomer is called on it before
		/// anything else reads it.
		/// </summary>
		public frmPaySourceAdd(cGlobal global, cQBCustomer customer)
		{
			// This must run first: every text box assigned below is created inside
			// InitializeComponent.
			InitializeComponent();
			Global = global;
			Customer = customer;
			cSimplifiedCustomer simplifiedCustomer = customer.ToSimplifiedCustomer();
			txtFirstName.Text = simplifiedCustomer.FirstName;
			txtLastName.Text = simplifiedCustomer.LastName;
			txtPhone.Text = simplifiedCustomer.Phone;
			txtCompany.Text = simplifiedCustomer.Company;
			txtEmail.Text = Global.GetFirstEmail(simplifiedCustomer.Email);
			txtAddress.Text = simplifiedCustomer.Address;
			txtCity.Text = simplifiedCustomer.City;
			txtState.Text = simplifiedCustomer.State;
			txtZip.Text = simplifiedCustomer.Zip;
			txtCountry.Text = simplifiedCustomer.Country;
			// Prefilling the text boxes raises TextChanged and records changes. Clearing the list
			// here means only edits made by the user count.
			FieldChanges.Clear();
			// The expiry month is not tracked for changes. Instead, its TextChanged handler moves
			// focus to the year.
			txtExpMonth.TextChanged += Jump2ExpYear;
			Form_Movement_Handle(pnlTitle);
			Form_Movement_Handle(lblTitle);
			// The designer caption is cleared because the form has no border
			// (FormBorderStyle.None), and lblTitle shows the heading.
			Text = "";
			SetBrightBorder(true);
		}

		/// <summary>
		/// Runs on every change to the month box, including changes made in code. When Reset
		/// empties the box, the length is 0, so focus stays put.
		/// </summary>
		private void Jump2ExpYear(object sender, EventArgs e)
		{
			// The month box allows 2 characters, so focus moves to the year box once the second
			// character is typed.
			if (sender != null && ((TextBox) sender).Text.Length > 1)
			{
				txtExpYear.Focus();
			}
		}

		/// <summary>
		/// DeterminePaymentMethodVisibility has to run before the Visible tests below, because
		/// those tests read what it sets. Global.Current_Site is dereferenced here without a check,
		/// so a current site must exist before the form loads.
		/// </summary>
		private void frmPaySourceAdd_Load(object sender, EventArgs e)
		{
			DeterminePaymentMethodVisibility();
			// The first payment method allowed by the site becomes the initial mode. If neither is
			// allowed, the dialog cancels itself during Load.
			if (btnCreditCard.Visible)
			{
				btnCreditCard.PerformClick();
			}
			else if (btnCheck.Visible)
			{
				btnCheck.PerformClick();
			}
			else
			{
				MessageBox.Show("The currently selected TaldeTo merchant account is not set up for either credit card or check payment methods.", "Configuration Error");
                DialogResult = DialogResult.Cancel;
				Close();
			}
			// Only the ECC and CER check routes get the SS and CZ ID-type entries at the top of
			// the State list.
			bool has_ID_types = Global.Current_Site.checkroute == "ECC" || Global.Current_Site.checkroute == "CER";
			// The list is filled after the mode click above. So when check mode is chosen during
			// Load, cmbState.Text is still empty, and Ask4MilitaryId and Ask4SSN both start false.
			// No N/A entry is added, and no item is selected until the user picks one.
			load_states_into_combobox(cmbState, false, has_ID_types, true);
		}

		/// <summary>
		/// The three route labels are hidden in the designer, but their text still shows the
		/// current site's credit route, check route and check mask.
		/// </summary>
		private void DeterminePaymentMethodVisibility()
		{
			lblCCRoute.Text = "CreditRoute : [" + Global.Current_Site.creditroute + "]";
			lblCheckRoute.Text = "CheckRoute : [" + Global.Current_Site.checkroute + "]";
			lblCheckMask.Text = "CheckMask : [" + Global.Current_Site.checkmask + "]";
			// Each mode button is shown only when the site's route for that method is valid.
			btnCreditCard.Visible = Global.RouteIsValid(Global.Current_Site.creditroute);
			btnCheck.Visible = Global.RouteIsValid(Global.Current_Site.checkroute);
		}

		/// <summary>
		/// Clears every Ask flag, so none of the check-only ID controls stay visible from an
		/// earlier check mode. Focus goes to Company when it is empty and to the card number
		/// otherwise.
		/// </summary>
		private void btnCreditCard_Click(object sender, EventArgs e)
		{
			pnlCheckHeader.Visible = false;
			pnlCreditCard.Visible = true;
			pnlSimpleCustomer.Visible = true;
			Ask4State = false;
			Ask4DriversLicense = false;
			Ask4MilitaryId = false;
			Ask4SSN = false;
			Ask4DOB = false;
			pnlTicketno.Visible = false;
			UpdatePanelVisibility();
			if (string.IsNullOrEmpty(txtCompany.Text))
			{
				txtCompany.Focus();
				return;
			}
			txtCardNumber.Focus();
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			pnlCreditCard.Visible = false;
			pnlSimpleCustomer.Visible = true;
			pnlCheckHeader.Visible = true;
			pnlTicketno.Visible = false;
			// Without a current site the Ask flags keep their previous values, and only the panels
			// are switched.
			if (Global.Current_Site != null)
			{
				CheckRoute = Global.Current_Site.checkroute;
				CheckMask = Global.Current_Site.checkmask;
				if (string.IsNullOrWhiteSpace(CheckMask))
				{
					// With no mask configured, every ID field driven by the mask is asked for.
					CheckMask = "11111111";
				}
				// Padding to 8 characters keeps Substring(4..6) from throwing when the site mask
				// is shorter than 7 characters.
				CheckMask = CheckMask.PadRight(8, '0');
				// The mask is read by position: the fifth character turns on the State list, the
				// sixth Drivers License and the seventh Date of Birth. For example, a mask of
				// "1111" pads to "11110000", so only State is asked for.
				Ask4State = CheckMask.Substring(4, 1) == "1";
				Ask4DriversLicense = CheckMask.Substring(5, 1) == "1";
				Ask4DOB = CheckMask.Substring(6, 1) == "1";
				// Military ID and SSN are not driven by the mask. They follow the State entry
				// chosen at the moment Check is clicked, and cmbState_SelectedIndexChanged updates
				// them later.
				Ask4MilitaryId = cmbState.Text.StartsWith("CZ");
				Ask4SSN = cmbState.Text.StartsWith("SS");
			}
			// Defaults to Personal so a check type code can always be mapped.
			if (cmbAccountType.SelectedIndex == -1)
			{
				cmbAccountType.SelectedIndex = 0;
			}
			UpdatePanelVisibility();
			if (string.IsNullOrEmpty(txtCompany.Text))
			{
				txtCompany.Focus();
				return;
			}
			// Company is filled in first when blank; otherwise entry starts at the route number.
			txtRouteNumber.Focus();
		}

		/// <summary>
		/// The Ask flags decide what shows here. cmbState_SelectedIndexChanged sets the Military ID
		/// and SSN panels directly without touching the flags, so the next call to this method
		/// resets those panels from the flags.
		/// </summary>
		public void UpdatePanelVisibility()
		{
			cmbState.Visible = Ask4State;
            lblState.Visible = Ask4State;
			pnlDriversLicense.Visible = Ask4DriversLicense;
			pnlMilitaryID.Visible = Ask4MilitaryId;
			pnlSocialSecurityNumber.Visible = Ask4SSN;
			pnlDOB.Visible = Ask4DOB;
			UpdateFormHeight();
		}

		public void UpdateFormHeight()
		{
			// Recomputes the form height from whichever body panels are visible. The panels are
			// docked Top, so hidden ones take no space. Call this after any visibility change.
			int panelHeights = pnlTitle.Height + pnlFooter.Height;
			if (pnlCreditCard.Visible)
			{
				panelHeights += pnlCreditCard.Height + pnlSimpleCustomer.Height;
			}
			// For example, a check mode with Drivers License and Date of Birth shown gives 30+55
			// for title and footer, plus 96+264 for the check header and customer panel, plus
			// 46+48. That makes the form 539 high and pnlEverything 454.
			if (pnlCheckHeader.Visible)
			{
				int currentHeight = pnlCheckHeader.Height + pnlSimpleCustomer.Height;
				if (pnlDriversLicense.Visible)
				{
					currentHeight += pnlDriversLicense.Height;
				}
				if (pnlMilitaryID.Visible)
				{
					currentHeight += pnlMilitaryID.Height;
				}
				if (pnlSocialSecurityNumber.Visible)
				{
					currentHeight += pnlSocialSecurityNumber.Height;
				}
				if (pnlDOB.Visible)
				{
					currentHeight += pnlDOB.Height;
				}
				panelHeights += currentHeight;
			}
			if (pnlTicketno.Visible)
			{
				// The ticket mode adds a fixed 50 pixels on top of the panel's own 46.
				panelHeights += pnlTicketno.Height + 50;
			}
			// pnlEverything holds only the body panels, so its height excludes the title and
			// footer. For example, in credit card mode the form is 30+55+57+264 = 406, and
			// pnlEverything is 406-85 = 321.
			pnlEverything.Height = panelHeights - (pnlTitle.Height + pnlFooter.Height);
			// With no border, the form's Height and its client height are the same, so this value
			// is the full height of the docked title, body and footer.
			Height = panelHeights;
		}

		/// <summary>
		/// Emptying the tracked text boxes raises TextChanged, which adds their names to
		/// FieldChanges. The Clear at the end must therefore stay last. The State list selection is
		/// left unchanged.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			txtCardNumber.Text = "";
			txtExpMonth.Text = "";
			txtExpYear.Text = "";
			txtRouteNumber.Text = "";
			txtAccountNumber.Text = "";
			txtCheckNumber.Text = "";
			// Reset returns the account type to Personal. It does not change the mode or the
			// visible panels.
			cmbAccountType.SelectedIndex = 0;
			txtDriversLicense.Text = "";
			txtMilitaryId.Text = "";
			txtSSN.Text = "";
			txtDOBMonth.Text = "";
			txtDOBDay.Text = "";
			txtDOBYear.Text = "";
			txtFirstName.Text = "";
			txtLastName.Text = "";
			txtPhone.Text = "";
			txtCompany.Text = "";
			txtEmail.Text = "";
			txtAddress.Text = "";
			txtCity.Text = "";
			txtState.Text = "";
			txtZip.Text = "";
			txtCountry.Text = "";
			txtTicketNo.Text = "";
			FieldChanges.Clear();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The caption is saved so the finally block can restore it and re-enable the button on
			// every path, including early returns and exceptions.
			string btnAddText = btnAdd.Text;
			try
			{
				btnAdd.Enabled = false;
				btnAdd.Text = "...";
				// Merchant credentials, client ID and site ID come from shared configuration and
				// Global, with 0 passed as the fallback for both integer conversions.
				// Customer.ListID identifies the customer the source is created for.
				BuildPaySourceRequest req = new BuildPaySourceRequest(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL, cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, TaldeTo.Utility.safe_str_to_int(cSharedConfiguration.TaldeTo_ClientID, 0), TaldeTo.Utility.safe_str_to_int(Global.Current_Site_Id, 0), Global.Current_Site.priceid, "QBD", Global.QBCompany.TaldeToGuid, Customer.ListID);
				int ticketno;
				// If the text is not a number, TryParse leaves ticketno at 0, so blank or
				// non-numeric input goes through the form-field path below.
				int.TryParse(txtTicketNo.Text, out ticketno);
				// A positive ticket number creates the source from that existing transaction. It
				// skips field validation and the entered customer and payment data.
				if (ticketno > 0)
				{
	                // In ticket mode only the ticket number is added to the base request before it
	                // is sent.
	                req.gateid = ticketno;
	                var reply = BuildPaySource.CreatePaymentSource(req);
                    // The response is upper-cased before comparing, so any casing of SUCCESS
                    // counts as success. Success closes the dialog with DialogResult.OK.
                    if (reply.response.ToUpper() == "SUCCESS")
					{
                        MessageBox.Show("Payment Source Successfully Created", "New Pay Source");
                        DialogResult = DialogResult.OK;
						Close();
						return;
					}
                    // On failure the dialog stays open in ticket mode, and the finally block
                    // restores the Add button.
                    FlatDialog.MessageBoxShow(reply.description, reply.response);
				}
				else
				{
					// A fresh simplified copy of the customer is taken first.
					// Add_FormFields_To_AddPaySourceRequest then writes into it, so that call
					// needs req.Customer to be set.
					req.Customer = Customer.ToSimplifiedCustomer();
					Add_FormFields_To_AddPaySourceRequest(req);
					// An empty result means the request passed verification. Otherwise the
					// messages are joined one per line and shown to the user.
					string error = ValidateFields(req);
					if (string.IsNullOrEmpty(error))
					{
						var reply = BuildPaySource.LoadTrxAndBuildPaySource(req);
                        if (reply.response.ToUpper() == "SUCCESS")
						{
                            MessageBox.Show("Payment Source Successfully Created", "New Pay Source");
                            DialogResult = DialogResult.OK;
							Close();
							return;
						}
                        FlatDialog.MessageBoxShow(reply.description, reply.response);
						// After a failed send the method returns, and the incomplete-entry message
						// below is shown only for validation errors.
						return;
					}
					FlatDialog.MessageBoxShow(error, "Incomplete Pay Source");
				}
			}
		    finally
			{
				btnAdd.Text = btnAddText;
				btnAdd.Enabled = true;
			}
		}

		/// <summary>
		/// Builds a Verify from the same three service URLs that the request uses, and joins its
		/// messages with Environment.NewLine.
		/// </summary>
		private string ValidateFields(BuildPaySourceRequest req)
		{
			return new Verify(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).VerifyAddPaySourceRequest(req).ToString(Environment.NewLine);
		}

		/// <summary>
		/// Copies every customer box into req.Customer, then fills either the card or the check
		/// block, chosen by the visible panel. The card path returns early, so check fields are
		/// never touched for a card.
		/// </summary>
		private void Add_FormFields_To_AddPaySourceRequest(BuildPaySourceRequest req)
		{
			// The payment type is inferred from the card panel being visible. Anything else is
			// treated as a check.
			req.PaymentType = (pnlCreditCard.Visible ? eAPCreditcardOrCheck.CreditCard : eAPCreditcardOrCheck.Check);
			req.Customer.FirstName = txtFirstName.Text;
			req.Customer.LastName = txtLastName.Text;
			req.Customer.Phone = txtPhone.Text;
			req.Customer.Company = txtCompany.Text;
			// The email goes through GetFirstEmail, the same as when the box was prefilled in the
			// constructor.
			req.Customer.Email = Global.GetFirstEmail(txtEmail.Text);
			req.Customer.Address = txtAddress.Text;
			req.Customer.City = txtCity.Text;
			req.Customer.State = txtState.Text;
			req.Customer.Zip = txtZip.Text;
			req.Customer.Country = txtCountry.Text;
			if (pnlCreditCard.Visible)
			{
				req.CreditCard.Number = txtCardNumber.Text;
				req.CreditCard.ExpMonth = txtExpMonth.Text;
				req.CreditCard.ExpYear = txtExpYear.Text;
				return;
			}
			// Route, account and check numbers are sent as typed; checking them is left to
			// ValidateFields.
			req.Check.Route = txtRouteNumber.Text;
			req.Check.AccountNumber = txtAccountNumber.Text;
			req.Check.CheckNumber = txtCheckNumber.Text;
			req.Check.CheckType = "P";
            // The account type index maps to a check type code: 0 Personal gives "P", 1 Business
            // gives "C", 2 Savings gives "S". Any other index leaves "P".
            if (cmbAccountType.SelectedIndex == 1)
            {
                req.Check.CheckType = "C";
            }
            else if (cmbAccountType.SelectedIndex == 2)
            {
                req.Check.CheckType = "S";
            }
			// Each Required flag mirrors whether its field is currently shown. Values are sent
			// even when the field is hidden.
			req.Check.State.Required = cmbState.Visible;
			if (cmbState.SelectedIndex > -1)
			{
				// The short code of the selected entry is sent. With nothing selected, an empty
				// value is sent.
				req.Check.State.Value = ((cComboboxItem2)cmbState.SelectedItem).Text;
			}
			else
			{
				req.Check.State.Value = "";
			}
			// For example, when the Drivers License panel is hidden, Required is false and the
			// text box value is sent anyway.
			req.Check.DriversLicense.Required = pnlDriversLicense.Visible;
			req.Check.DriversLicense.Value = txtDriversLicense.Text;
			req.Check.MilitaryId.Required = pnlMilitaryID.Visible;
			req.Check.MilitaryId.Value = txtMilitaryId.Text;
			req.Check.SocialSecurityNumber.Required = pnlSocialSecurityNumber.Visible;
			req.Check.SocialSecurityNumber.Value = txtSSN.Text;
			// The date of birth is sent as three separate strings, in the same month, day and year
			// order as the boxes.
			req.Check.DateOfBirth.Required = pnlDOB.Visible;
			req.Check.DateOfBirth.Month = txtDOBMonth.Text;
			req.Check.DateOfBirth.Day = txtDOBDay.Text;
			req.Check.DateOfBirth.Year = txtDOBYear.Text;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
            // Only controls wired to track_changes count as changes. If the user answers No, the
            // dialog stays open.
            if (FieldChanges.Count > 0)
			{
				if (MessageBox.Show("Discard your entries?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
                    DialogResult = DialogResult.Cancel;
				    Close();
				    return;
				}
			}
			else
			{
                DialogResult = DialogResult.Cancel;
			    Close();
			}
		}

		/// <summary>
		/// Wired in the designer to the card number, the expiry year and the ten customer boxes.
		/// Edits to check, ID and ticket fields are not tracked, so changing only those closes the
		/// dialog without a prompt.
		/// </summary>
		private void track_changes(object sender, EventArgs e)
		{
			// The list is keyed by control name, so each changed field is recorded once no matter
			// how often it is edited.
			string name = ((Control) sender).Name;
			if (!FieldChanges.Contains(name))
			{
				FieldChanges.Add(name);
			}
		}

		/// <summary>
		/// Called for each item because cmbState uses DrawMode.OwnerDrawFixed. The code is drawn at
		/// the left edge and the description after it.
		/// </summary>
		private void cmbState_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			// An index of -1 is drawn with no text, for example when the list is empty or nothing
			// is selected.
			if (e.Index > -1)
			{
				// Text holds the short code, such as "AL", and Value holds the description, such
				// as "Alabama".
				string text = ((cComboboxItem2) ((ComboBox) sender).Items[e.Index]).Text;
				string value = ((cComboboxItem2) ((ComboBox) sender).Items[e.Index]).Value;
				// The width of "WW" is used as a fixed column for the description after the
				// two-letter code.
				SizeF s = e.Graphics.MeasureString("WW", ((ComboBox) sender).Font);
				// A blank code, such as the "  " N/A entry, is drawn as "Not Applicable".
				if (string.IsNullOrWhiteSpace(text))
				{
					e.Graphics.DrawString("Not Applicable", ((ComboBox) sender).Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
				}
				else if ("SS|CZ|SW|CD".Contains(text))
				{
					e.Graphics.DrawString(text, ((ComboBox) sender).Font, Brushes.Blue, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
					e.Graphics.DrawString(value, ((ComboBox) sender).Font, Brushes.Blue, new RectangleF(e.Bounds.X + s.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
				}
				else
				{
					e.Graphics.DrawString(text, ((ComboBox) sender).Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
					e.Graphics.DrawString(value, ((ComboBox) sender).Font, Brushes.Black, new RectangleF(e.Bounds.X + s.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
				}
			}
			e.DrawFocusRectangle();
		}

		private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing CZ or SS in the State list shows the Military ID or SSN field in place of a
			// state.
			pnlMilitaryID.Visible = cmbState.Text.StartsWith("CZ");
			pnlSocialSecurityNumber.Visible = cmbState.Text.StartsWith("SS");
			// Height is recomputed because an ID panel may have just appeared or disappeared.
			UpdateFormHeight();
		}

		/// <summary>
		/// Rebuilds the list in a fixed order: an optional N/A entry, then the optional ID types,
		/// then states and provinces. Each item pairs a code with its description.
		/// </summary>
		public static void load_states_into_combobox(ComboBox cmb, bool include_na, bool include_id_types, bool include_states)
		{
			// The list is cleared first, so calling this again rebuilds it instead of adding
			// duplicates.
			cmb.Items.Clear();
			if (include_na)
			{
				// The two-space code is blank under IsNullOrWhiteSpace, so cmbState_DrawItem draws
				// this entry as "Not Applicable".
				cmb.Items.Add(new cComboboxItem2("  ", "N/A"));
			}
			if (include_id_types)
			{
				cmb.Items.Add(new cComboboxItem2("SS", "Social Security Number"));
				cmb.Items.Add(new cComboboxItem2("CZ", "Military ID"));
			}
			if (include_states)
			{
				// Entries are added in alphabetical order of the description. US states, Canadian
				// provinces and territories are mixed in a single run.
				cmb.Items.Add(new cComboboxItem2("AL", "Alabama"));
				cmb.Items.Add(new cComboboxItem2("AK", "Alaska"));
				cmb.Items.Add(new cComboboxItem2("AB", "Alberta"));
				cmb.Items.Add(new cComboboxItem2("AS", "American Samoa"));
				cmb.Items.Add(new cComboboxItem2("AZ", "Arizona"));
				cmb.Items.Add(new cComboboxItem2("AR", "Arkansas"));
				cmb.Items.Add(new cComboboxItem2("BC", "British Columbia"));
				cmb.Items.Add(new cComboboxItem2("CA", "California"));
				cmb.Items.Add(new cComboboxItem2("CO", "Colorado"));
				cmb.Items.Add(new cComboboxItem2("CT", "Connecticut"));
				cmb.Items.Add(new cComboboxItem2("DE", "Delaware"));
				cmb.Items.Add(new cComboboxItem2("DC", "District of Columbia"));
				cmb.Items.Add(new cComboboxItem2("FL", "Florida"));
				cmb.Items.Add(new cComboboxItem2("FM", "Micronesia"));
				cmb.Items.Add(new cComboboxItem2("GA", "Georgia"));
				cmb.Items.Add(new cComboboxItem2("GU", "Guam"));
				cmb.Items.Add(new cComboboxItem2("HI", "Hawaii"));
				cmb.Items.Add(new cComboboxItem2("ID", "Idaho"));
				cmb.Items.Add(new cComboboxItem2("IL", "Illinois"));
				cmb.Items.Add(new cComboboxItem2("IN", "Indiana"));
				cmb.Items.Add(new cComboboxItem2("IA", "Iowa"));
				cmb.Items.Add(new cComboboxItem2("KS", "Kansas"));
				cmb.Items.Add(new cComboboxItem2("KY", "Kentucky"));
				cmb.Items.Add(new cComboboxItem2("LA", "Louisiana"));
				cmb.Items.Add(new cComboboxItem2("ME", "Maine"));
				cmb.Items.Add(new cComboboxItem2("MB", "Manitoba"));
				cmb.Items.Add(new cComboboxItem2("MP", "Marianas Islands"));
				cmb.Items.Add(new cComboboxItem2("MH", "Marshall Islands"));
				cmb.Items.Add(new cComboboxItem2("MD", "Maryland"));
				cmb.Items.Add(new cComboboxItem2("MA", "Massachusetts"));
				cmb.Items.Add(new cComboboxItem2("MI", "Michigan"));
				cmb.Items.Add(new cComboboxItem2("MN", "Minnesota"));
				cmb.Items.Add(new cComboboxItem2("MS", "Mississippi"));
				cmb.Items.Add(new cComboboxItem2("MO", "Missouri"));
				cmb.Items.Add(new cComboboxItem2("MT", "Montana"));
				cmb.Items.Add(new cComboboxItem2("NE", "Nebraska"));
				cmb.Items.Add(new cComboboxItem2("NV", "Nevada"));
				cmb.Items.Add(new cComboboxItem2("NB", "New Brunswick"));
				cmb.Items.Add(new cComboboxItem2("NH", "New Hampshire"));
				cmb.Items.Add(new cComboboxItem2("NJ", "New Jersey"));
				cmb.Items.Add(new cComboboxItem2("NM", "New Mexico"));
				cmb.Items.Add(new cComboboxItem2("NY", "New York"));
				cmb.Items.Add(new cComboboxItem2("NF", "Newfoundland"));
				cmb.Items.Add(new cComboboxItem2("NC", "North Carolina"));
				cmb.Items.Add(new cComboboxItem2("ND", "North Dakota"));
				cmb.Items.Add(new cComboboxItem2("NT", "Northwest Territory"));
				cmb.Items.Add(new cComboboxItem2("NS", "Nova Scotia"));
				cmb.Items.Add(new cComboboxItem2("NU", "Nunavut"));
				cmb.Items.Add(new cComboboxItem2("OH", "Ohio"));
				cmb.Items.Add(new cComboboxItem2("OK", "Oklahoma"));
				cmb.Items.Add(new cComboboxItem2("ON", "Ontario"));
				cmb.Items.Add(new cComboboxItem2("OR", "Oregon"));
				cmb.Items.Add(new cComboboxItem2("PW", "Palau"));
				cmb.Items.Add(new cComboboxItem2("PA", "Pennsylvania"));
				cmb.Items.Add(new cComboboxItem2("PE", "Prince Edward Island"));
				cmb.Items.Add(new cComboboxItem2("PQ", "Quebec"));
				cmb.Items.Add(new cComboboxItem2("PR", "Puerto Rico"));
				cmb.Items.Add(new cComboboxItem2("QC", "Quebec"));
				cmb.Items.Add(new cComboboxItem2("RI", "Rhode Island"));
				cmb.Items.Add(new cComboboxItem2("SK", "Saskatchewan"));
				cmb.Items.Add(new cComboboxItem2("SC", "South Carolina"));
				cmb.Items.Add(new cComboboxItem2("SD", "South Dakota"));
				cmb.Items.Add(new cComboboxItem2("TN", "Tennessee"));
				cmb.Items.Add(new cComboboxItem2("TX", "Texas"));
				cmb.Items.Add(new cComboboxItem2("UT", "Utah"));
				cmb.Items.Add(new cComboboxItem2("VT", "Vermont"));
				cmb.Items.Add(new cComboboxItem2("VI", "Virgin Islands"));
				cmb.Items.Add(new cComboboxItem2("VA", "Virginia"));
				cmb.Items.Add(new cComboboxItem2("WA", "Washington"));
				cmb.Items.Add(new cComboboxItem2("WV", "West Virginia"));
				cmb.Items.Add(new cComboboxItem2("WI", "Wisconsin"));
				cmb.Items.Add(new cComboboxItem2("WY", "Wyoming"));
				cmb.Items.Add(new cComboboxItem2("YT", "Yukon"));
			}
		}

		/// <summary>
		/// Ticket mode hides every body panel, including the customer panel, and shows only the
		/// ticket box. For example, the form height becomes 30+55+46+50 = 181.
		/// </summary>
		private void btnTicketno_Click(object sender, EventArgs e)
		{
			pnlTicketno.Visible = true;
			pnlCheckHeader.Visible = false;
			pnlCreditCard.Visible = false;
			pnlSimpleCustomer.Visible = false;
			Ask4State = false;
			Ask4DriversLicense = false;
			Ask4MilitaryId = false;
			Ask4SSN = false;
			Ask4DOB = false;
			UpdatePanelVisibility();
			if (string.IsNullOrEmpty(txtCompany.Text))
			{
				txtCompany.Focus();
				return;
			}
			txtCardNumber.Focus();
		}

		/// <summary>
		/// Disposes the components container when it exists, then lets the base form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docked-Top panels stack in reverse order of Controls.Add, which is why
		/// pnlSimpleCustomer, added last, sits at the top of pnlEverything. The order below it is
		/// credit card, check header, Drivers License, Military ID, SSN, Date of Birth and ticket.
		/// pnlFooter is docked at the bottom. pnlEverything is not docked, and UpdateFormHeight
		/// sets its height.
		/// </summary>
		private void InitializeComponent()
		{
			btnCreditCard = new Button();
			btnCheck = new Button();
			pnlCreditCard = new Panel();
			label2 = new Label();
			txtExpYear = new TextBox();
			lblExpireSlash = new Label();
			txtExpMonth = new TextBox();
			txtCardNumber = new TextBox();
			lblExpirationDate = new Label();
			lblCardNumber = new Label();
			pnlFooter = new Panel();
			btnReset = new Button();
			btnAdd = new Button();
			btnClose = new Button();
			lblCCRoute = new Label();
			lblCheckRoute = new Label();
			lblCheckMask = new Label();
			pnlEverything = new Panel();
			pnlDOB = new Panel();
			txtDOBYear = new TextBox();
			lblDOBSlash2 = new Label();
			txtDOBDay = new TextBox();
			lblDOBSlash1 = new Label();
			txtDOBMonth = new TextBox();
			lblDOB = new Label();
			pnlSocialSecurityNumber = new Panel();
			txtSSN = new TextBox();
			lblSSN = new Label();
			pnlMilitaryID = new Panel();
			txtMilitaryId = new TextBox();
			lblMilitaryId = new Label();
			pnlDriversLicense = new Panel();
			txtDriversLicense = new TextBox();
			lblDriversLicense = new Label();
			pnlCheckHeader = new Panel();
			cmbState = new ComboBox();
			lblState = new Label();
			cmbAccountType = new ComboBox();
			lblAccountType = new Label();
			txtCheckNumber = new TextBox();
			lblCheckNumber = new Label();
			txtAccountNumber = new TextBox();
			lblAccountNumber = new Label();
			txtRouteNumber = new TextBox();
			lblRouteNumber = new Label();
			pnlSimpleCustomer = new Panel();
			txtCountry = new TextBox();
			label10 = new Label();
			txtZip = new TextBox();
			label9 = new Label();
			txtEmail = new TextBox();
			label8 = new Label();
			txtPhone = new TextBox();
			lblPhone = new Label();
			txtState = new TextBox();
			label5 = new Label();
			txtCity = new TextBox();
			label6 = new Label();
			txtAddress = new TextBox();
			label3 = new Label();
			txtCompany = new TextBox();
			label4 = new Label();
			txtLastName = new TextBox();
			lblLastName = new Label();
			txtFirstName = new TextBox();
			label1 = new Label();
			pnlTitle = new Panel();
			lblTitle = new Label();
			btnTicketno = new Button();
			pnlTicketno = new Panel();
			txtTicketNo = new TextBox();
			lblTicketno = new Label();
			pnlCreditCard.SuspendLayout();
			pnlFooter.SuspendLayout();
			pnlEverything.SuspendLayout();
			pnlDOB.SuspendLayout();
			pnlSocialSecurityNumber.SuspendLayout();
			pnlMilitaryID.SuspendLayout();
			pnlDriversLicense.SuspendLayout();
			pnlCheckHeader.SuspendLayout();
			pnlSimpleCustomer.SuspendLayout();
			pnlTitle.SuspendLayout();
			pnlTicketno.SuspendLayout();
			SuspendLayout();
			btnCreditCard.BackColor = Color.White;
			btnCreditCard.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnCreditCard.Location = new System.Drawing.Point(10, 38);
			btnCreditCard.Name = "btnCreditCard";
			btnCreditCard.Size = new Size(100, 23);
			btnCreditCard.TabIndex = 0;
			btnCreditCard.Text = "Credit Card";
			btnCreditCard.UseVisualStyleBackColor = false;
			btnCreditCard.Click += btnCreditCard_Click;
			btnCheck.BackColor = Color.White;
			btnCheck.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnCheck.Location = new System.Drawing.Point(10, 67);
			btnCheck.Name = "btnCheck";
			btnCheck.Size = new Size(100, 23);
			btnCheck.TabIndex = 1;
			btnCheck.Text = "Check";
			btnCheck.UseVisualStyleBackColor = false;
			btnCheck.Click += btnCheck_Click;
			pnlCreditCard.Controls.Add(label2);
			pnlCreditCard.Controls.Add(txtExpYear);
			pnlCreditCard.Controls.Add(lblExpireSlash);
			pnlCreditCard.Controls.Add(txtExpMonth);
			pnlCreditCard.Controls.Add(txtCardNumber);
			pnlCreditCard.Controls.Add(lblExpirationDate);
			pnlCreditCard.Controls.Add(lblCardNumber);
			pnlCreditCard.Dock = DockStyle.Top;
			pnlCreditCard.Location = new System.Drawing.Point(0, 264);
			pnlCreditCard.Name = "pnlCreditCard";
			pnlCreditCard.Size = new Size(486, 57);
			pnlCreditCard.TabIndex = 1;
			label2.AutoSize = true;
			label2.ForeColor = Color.Black;
			label2.Location = new System.Drawing.Point(341, 33);
			label2.Name = "label2";
			label2.Size = new Size(50, 13);
			label2.TabIndex = 5;
			label2.Text = "(MM/YY)";
			txtExpYear.Location = new System.Drawing.Point(300, 30);
			txtExpYear.MaxLength = 2;
			txtExpYear.Name = "txtExpYear";
			txtExpYear.Size = new Size(35, 20);
			txtExpYear.TabIndex = 2;
			txtExpYear.TextChanged += track_changes;
			lblExpireSlash.AutoSize = true;
			lblExpireSlash.Location = new System.Drawing.Point(285, 33);
			lblExpireSlash.Name = "lblExpireSlash";
			lblExpireSlash.Size = new Size(12, 13);
			lblExpireSlash.TabIndex = 4;
			lblExpireSlash.Text = "/";
			txtExpMonth.Location = new System.Drawing.Point(252, 30);
			txtExpMonth.MaxLength = 2;
			txtExpMonth.Name = "txtExpMonth";
			txtExpMonth.ShortcutsEnabled = false;
			txtExpMonth.Size = new Size(30, 20);
			txtExpMonth.TabIndex = 1;
			txtCardNumber.Location = new System.Drawing.Point(19, 30);
			txtCardNumber.Name = "txtCardNumber";
			txtCardNumber.Size = new Size(221, 20);
			txtCardNumber.TabIndex = 0;
			txtCardNumber.TextChanged += track_changes;
			lblExpirationDate.AutoSize = true;
			lblExpirationDate.Location = new System.Drawing.Point(249, 14);
			lblExpirationDate.Name = "lblExpirationDate";
			lblExpirationDate.Size = new Size(79, 13);
			lblExpirationDate.TabIndex = 1;
			lblExpirationDate.Text = "Expiration Date";
			lblCardNumber.AutoSize = true;
			lblCardNumber.Location = new System.Drawing.Point(16, 14);
			lblCardNumber.Name = "lblCardNumber";
			lblCardNumber.Size = new Size(69, 13);
			lblCardNumber.TabIndex = 0;
			lblCardNumber.Text = "Card Number";
			pnlFooter.Controls.Add(btnReset);
			pnlFooter.Controls.Add(btnAdd);
			pnlFooter.Controls.Add(btnClose);
			pnlFooter.Dock = DockStyle.Bottom;
			pnlFooter.Location = new System.Drawing.Point(0, 700);
			pnlFooter.Name = "pnlFooter";
			pnlFooter.Size = new Size(604, 55);
			pnlFooter.TabIndex = 0;
			btnReset.BackColor = Color.White;
			btnReset.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnReset.Location = new System.Drawing.Point(280, 22);
			btnReset.Name = "btnReset";
			btnReset.Size = new Size(100, 23);
			btnReset.TabIndex = 0;
			btnReset.Text = "Reset";
			btnReset.UseVisualStyleBackColor = false;
			btnReset.Click += btnReset_Click;
			btnAdd.BackColor = Color.White;
			btnAdd.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAdd.Location = new System.Drawing.Point(386, 22);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(100, 23);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "Add";
			btnAdd.UseVisualStyleBackColor = false;
			btnAdd.Click += btnAdd_Click;
			btnClose.BackColor = Color.White;
			btnClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnClose.Location = new System.Drawing.Point(492, 22);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(100, 23);
			btnClose.TabIndex = 2;
			btnClose.Text = "Close";
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += btnClose_Click;
			lblCCRoute.AutoSize = true;
			lblCCRoute.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCCRoute.Location = new System.Drawing.Point(10, 96);
			lblCCRoute.Name = "lblCCRoute";
			lblCCRoute.Size = new Size(16, 13);
			lblCCRoute.TabIndex = 16;
			lblCCRoute.Text = "...";
			lblCCRoute.Visible = false;
			lblCheckRoute.AutoSize = true;
			lblCheckRoute.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCheckRoute.Location = new System.Drawing.Point(10, 114);
			lblCheckRoute.Name = "lblCheckRoute";
			lblCheckRoute.Size = new Size(16, 13);
			lblCheckRoute.TabIndex = 17;
			lblCheckRoute.Text = "...";
			lblCheckRoute.Visible = false;
			lblCheckMask.AutoSize = true;
			lblCheckMask.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCheckMask.Location = new System.Drawing.Point(10, 132);
			lblCheckMask.Name = "lblCheckMask";
			lblCheckMask.Size = new Size(16, 13);
			lblCheckMask.TabIndex = 18;
			lblCheckMask.Text = "...";
			lblCheckMask.Visible = false;
			pnlEverything.Controls.Add(pnlTicketno);
			pnlEverything.Controls.Add(pnlDOB);
			pnlEverything.Controls.Add(pnlSocialSecurityNumber);
			pnlEverything.Controls.Add(pnlMilitaryID);
			pnlEverything.Controls.Add(pnlDriversLicense);
			pnlEverything.Controls.Add(pnlCheckHeader);
			pnlEverything.Controls.Add(pnlCreditCard);
			pnlEverything.Controls.Add(pnlSimpleCustomer);
			pnlEverything.Location = new System.Drawing.Point(118, 31);
			pnlEverything.Name = "pnlEverything";
			pnlEverything.Size = new Size(486, 663);
			pnlEverything.TabIndex = 19;
			pnlDOB.Controls.Add(txtDOBYear);
			pnlDOB.Controls.Add(lblDOBSlash2);
			pnlDOB.Controls.Add(txtDOBDay);
			pnlDOB.Controls.Add(lblDOBSlash1);
			pnlDOB.Controls.Add(txtDOBMonth);
			pnlDOB.Controls.Add(lblDOB);
			pnlDOB.Dock = DockStyle.Top;
			pnlDOB.Location = new System.Drawing.Point(0, 555);
			pnlDOB.Name = "pnlDOB";
			pnlDOB.Size = new Size(486, 48);
			pnlDOB.TabIndex = 0;
			txtDOBYear.Location = new System.Drawing.Point(115, 20);
			txtDOBYear.Name = "txtDOBYear";
			txtDOBYear.Size = new Size(58, 20);
			txtDOBYear.TabIndex = 28;
			lblDOBSlash2.AutoSize = true;
			lblDOBSlash2.Location = new System.Drawing.Point(100, 23);
			lblDOBSlash2.Name = "lblDOBSlash2";
			lblDOBSlash2.Size = new Size(12, 13);
			lblDOBSlash2.TabIndex = 27;
			lblDOBSlash2.Text = "/";
			txtDOBDay.Location = new System.Drawing.Point(67, 20);
			txtDOBDay.Name = "txtDOBDay";
			txtDOBDay.Size = new Size(30, 20);
			txtDOBDay.TabIndex = 26;
			lblDOBSlash1.AutoSize = true;
			lblDOBSlash1.Location = new System.Drawing.Point(52, 23);
			lblDOBSlash1.Name = "lblDOBSlash1";
			lblDOBSlash1.Size = new Size(12, 13);
			lblDOBSlash1.TabIndex = 25;
			lblDOBSlash1.Text = "/";
			txtDOBMonth.Location = new System.Drawing.Point(19, 20);
			txtDOBMonth.Name = "txtDOBMonth";
			txtDOBMonth.Size = new Size(30, 20);
			txtDOBMonth.TabIndex = 24;
			lblDOB.AutoSize = true;
			lblDOB.Location = new System.Drawing.Point(16, 4);
			lblDOB.Name = "lblDOB";
			lblDOB.Size = new Size(66, 13);
			lblDOB.TabIndex = 23;
			lblDOB.Text = "Date of Birth";
			pnlSocialSecurityNumber.Controls.Add(txtSSN);
			pnlSocialSecurityNumber.Controls.Add(lblSSN);
			pnlSocialSecurityNumber.Dock = DockStyle.Top;
			pnlSocialSecurityNumber.Location = new System.Drawing.Point(0, 509);
			pnlSocialSecurityNumber.Name = "pnlSocialSecurityNumber";
			pnlSocialSecurityNumber.Size = new Size(486, 46);
			pnlSocialSecurityNumber.TabIndex = 6;
			txtSSN.Location = new System.Drawing.Point(19, 20);
			txtSSN.Name = "txtSSN";
			txtSSN.Size = new Size(243, 20);
			txtSSN.TabIndex = 0;
			lblSSN.AutoSize = true;
			lblSSN.Location = new System.Drawing.Point(16, 4);
			lblSSN.Name = "lblSSN";
			lblSSN.Size = new Size(117, 13);
			lblSSN.TabIndex = 23;
			lblSSN.Text = "Social Security Number";
			pnlMilitaryID.Controls.Add(txtMilitaryId);
			pnlMilitaryID.Controls.Add(lblMilitaryId);
			pnlMilitaryID.Dock = DockStyle.Top;
			pnlMilitaryID.Location = new System.Drawing.Point(0, 463);
			pnlMilitaryID.Name = "pnlMilitaryID";
			pnlMilitaryID.Size = new Size(486, 46);
			pnlMilitaryID.TabIndex = 5;
			txtMilitaryId.Location = new System.Drawing.Point(19, 20);
			txtMilitaryId.Name = "txtMilitaryId";
			txtMilitaryId.Size = new Size(243, 20);
			txtMilitaryId.TabIndex = 0;
			lblMilitaryId.AutoSize = true;
			lblMilitaryId.Location = new System.Drawing.Point(16, 4);
			lblMilitaryId.Name = "lblMilitaryId";
			lblMilitaryId.Size = new Size(53, 13);
			lblMilitaryId.TabIndex = 23;
			lblMilitaryId.Text = "Military ID";
			pnlDriversLicense.Controls.Add(txtDriversLicense);
			pnlDriversLicense.Controls.Add(lblDriversLicense);
			pnlDriversLicense.Dock = DockStyle.Top;
			pnlDriversLicense.Location = new System.Drawing.Point(0, 417);
			pnlDriversLicense.Name = "pnlDriversLicense";
			pnlDriversLicense.Size = new Size(486, 46);
			pnlDriversLicense.TabIndex = 4;
			txtDriversLicense.Location = new System.Drawing.Point(19, 20);
			txtDriversLicense.Name = "txtDriversLicense";
			txtDriversLicense.Size = new Size(243, 20);
			txtDriversLicense.TabIndex = 0;
			lblDriversLicense.AutoSize = true;
			lblDriversLicense.Location = new System.Drawing.Point(16, 4);
			lblDriversLicense.Name = "lblDriversLicense";
			lblDriversLicense.Size = new Size(80, 13);
			lblDriversLicense.TabIndex = 23;
			lblDriversLicense.Text = "Drivers License";
			pnlCheckHeader.Controls.Add(cmbState);
			pnlCheckHeader.Controls.Add(lblState);
			pnlCheckHeader.Controls.Add(cmbAccountType);
			pnlCheckHeader.Controls.Add(lblAccountType);
			pnlCheckHeader.Controls.Add(txtCheckNumber);
			pnlCheckHeader.Controls.Add(lblCheckNumber);
			pnlCheckHeader.Controls.Add(txtAccountNumber);
			pnlCheckHeader.Controls.Add(lblAccountNumber);
			pnlCheckHeader.Controls.Add(txtRouteNumber);
			pnlCheckHeader.Controls.Add(lblRouteNumber);
			pnlCheckHeader.Dock = DockStyle.Top;
			pnlCheckHeader.Location = new System.Drawing.Point(0, 321);
			pnlCheckHeader.Margin = new Padding(0);
			pnlCheckHeader.Name = "pnlCheckHeader";
			pnlCheckHeader.Size = new Size(486, 96);
			pnlCheckHeader.TabIndex = 3;
			cmbState.DrawMode = DrawMode.OwnerDrawFixed;
			cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbState.FormattingEnabled = true;
			cmbState.Location = new System.Drawing.Point(160, 69);
			cmbState.Name = "cmbState";
			cmbState.Size = new Size(151, 21);
			cmbState.TabIndex = 4;
			cmbState.DrawItem += cmbState_DrawItem;
			cmbState.SelectedIndexChanged += cmbState_SelectedIndexChanged;
			lblState.AutoSize = true;
			lblState.Location = new System.Drawing.Point(157, 53);
			lblState.Name = "lblState";
			lblState.Size = new Size(32, 13);
			lblState.TabIndex = 23;
			lblState.Text = "State";
			cmbAccountType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAccountType.FormattingEnabled = true;
			cmbAccountType.Items.AddRange(new object[]
			{
				"Personal",
				"Business",
				"Savings"
			});
			cmbAccountType.Location = new System.Drawing.Point(19, 69);
			cmbAccountType.Name = "cmbAccountType";
			cmbAccountType.Size = new Size(135, 21);
			cmbAccountType.TabIndex = 3;
			lblAccountType.AutoSize = true;
			lblAccountType.Location = new System.Drawing.Point(16, 53);
			lblAccountType.Name = "lblAccountType";
			lblAccountType.Size = new Size(74, 13);
			lblAccountType.TabIndex = 21;
			lblAccountType.Text = "Account Type";
			txtCheckNumber.Location = new System.Drawing.Point(370, 30);
			txtCheckNumber.Name = "txtCheckNumber";
			txtCheckNumber.Size = new Size(104, 20);
			txtCheckNumber.TabIndex = 2;
			lblCheckNumber.AutoSize = true;
			lblCheckNumber.Location = new System.Drawing.Point(367, 14);
			lblCheckNumber.Name = "lblCheckNumber";
			lblCheckNumber.Size = new Size(78, 13);
			lblCheckNumber.TabIndex = 19;
			lblCheckNumber.Text = "Check Number";
			txtAccountNumber.Location = new System.Drawing.Point(160, 30);
			txtAccountNumber.Name = "txtAccountNumber";
			txtAccountNumber.Size = new Size(204, 20);
			txtAccountNumber.TabIndex = 1;
			lblAccountNumber.AutoSize = true;
			lblAccountNumber.Location = new System.Drawing.Point(157, 14);
			lblAccountNumber.Name = "lblAccountNumber";
			lblAccountNumber.Size = new Size(87, 13);
			lblAccountNumber.TabIndex = 17;
			lblAccountNumber.Text = "Account Number";
			txtRouteNumber.Location = new System.Drawing.Point(19, 30);
			txtRouteNumber.Name = "txtRouteNumber";
			txtRouteNumber.Size = new Size(135, 20);
			txtRouteNumber.TabIndex = 0;
			lblRouteNumber.AutoSize = true;
			lblRouteNumber.Location = new System.Drawing.Point(16, 14);
			lblRouteNumber.Name = "lblRouteNumber";
			lblRouteNumber.Size = new Size(76, 13);
			lblRouteNumber.TabIndex = 15;
			lblRouteNumber.Text = "Route Number";
			pnlSimpleCustomer.Controls.Add(txtCountry);
			pnlSimpleCustomer.Controls.Add(label10);
			pnlSimpleCustomer.Controls.Add(txtZip);
			pnlSimpleCustomer.Controls.Add(label9);
			pnlSimpleCustomer.Controls.Add(txtEmail);
			pnlSimpleCustomer.Controls.Add(label8);
			pnlSimpleCustomer.Controls.Add(txtPhone);
			pnlSimpleCustomer.Controls.Add(lblPhone);
			pnlSimpleCustomer.Controls.Add(txtState);
			pnlSimpleCustomer.Controls.Add(label5);
			pnlSimpleCustomer.Controls.Add(txtCity);
			pnlSimpleCustomer.Controls.Add(label6);
			pnlSimpleCustomer.Controls.Add(txtAddress);
			pnlSimpleCustomer.Controls.Add(label3);
			pnlSimpleCustomer.Controls.Add(txtCompany);
			pnlSimpleCustomer.Controls.Add(label4);
			pnlSimpleCustomer.Controls.Add(txtLastName);
			pnlSimpleCustomer.Controls.Add(lblLastName);
			pnlSimpleCustomer.Controls.Add(txtFirstName);
			pnlSimpleCustomer.Controls.Add(label1);
			pnlSimpleCustomer.Dock = DockStyle.Top;
			pnlSimpleCustomer.Location = new System.Drawing.Point(0, 0);
			pnlSimpleCustomer.Name = "pnlSimpleCustomer";
			pnlSimpleCustomer.Size = new Size(486, 264);
			pnlSimpleCustomer.TabIndex = 0;
			txtCountry.Location = new System.Drawing.Point(306, 150);
			txtCountry.Name = "txtCountry";
			txtCountry.Size = new Size(168, 20);
			txtCountry.TabIndex = 7;
			txtCountry.TextChanged += track_changes;
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(303, 134);
			label10.Name = "label10";
			label10.Size = new Size(43, 13);
			label10.TabIndex = 35;
			label10.Text = "Country";
			txtZip.Location = new System.Drawing.Point(220, 150);
			txtZip.Name = "txtZip";
			txtZip.Size = new Size(77, 20);
			txtZip.TabIndex = 6;
			txtZip.TextChanged += track_changes;
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(217, 134);
			label9.Name = "label9";
			label9.Size = new Size(50, 13);
			label9.TabIndex = 33;
			label9.Text = "Zip Code";
			txtEmail.Location = new System.Drawing.Point(19, 232);
			txtEmail.Name = "txtEmail";
			txtEmail.Size = new Size(278, 20);
			txtEmail.TabIndex = 9;
			txtEmail.TextChanged += track_changes;
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(16, 216);
			label8.Name = "label8";
			label8.Size = new Size(32, 13);
			label8.TabIndex = 31;
			label8.Text = "Email";
			txtPhone.Location = new System.Drawing.Point(19, 191);
			txtPhone.Name = "txtPhone";
			txtPhone.Size = new Size(152, 20);
			txtPhone.TabIndex = 8;
			txtPhone.TextChanged += track_changes;
			lblPhone.AutoSize = true;
			lblPhone.Location = new System.Drawing.Point(16, 175);
			lblPhone.Name = "lblPhone";
			lblPhone.Size = new Size(38, 13);
			lblPhone.TabIndex = 29;
			lblPhone.Text = "Phone";
			txtState.Location = new System.Drawing.Point(177, 150);
			txtState.Name = "txtState";
			txtState.Size = new Size(37, 20);
			txtState.TabIndex = 5;
			txtState.TextChanged += track_changes;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(174, 134);
			label5.Name = "label5";
			label5.Size = new Size(32, 13);
			label5.TabIndex = 27;
			label5.Text = "State";
			txtCity.Location = new System.Drawing.Point(19, 150);
			txtCity.Name = "txtCity";
			txtCity.Size = new Size(152, 20);
			txtCity.TabIndex = 4;
			txtCity.TextChanged += track_changes;
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(16, 134);
			label6.Name = "label6";
			label6.Size = new Size(24, 13);
			label6.TabIndex = 25;
			label6.Text = "City";
			txtAddress.Location = new System.Drawing.Point(19, 109);
			txtAddress.Name = "txtAddress";
			txtAddress.Size = new Size(278, 20);
			txtAddress.TabIndex = 3;
			txtAddress.TextChanged += track_changes;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(16, 93);
			label3.Name = "label3";
			label3.Size = new Size(45, 13);
			label3.TabIndex = 23;
			label3.Text = "Address";
			txtCompany.Location = new System.Drawing.Point(19, 27);
			txtCompany.Name = "txtCompany";
			txtCompany.Size = new Size(278, 20);
			txtCompany.TabIndex = 0;
			txtCompany.TextChanged += track_changes;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(16, 11);
			label4.Name = "label4";
			label4.Size = new Size(51, 13);
			label4.TabIndex = 21;
			label4.Text = "Company";
			txtLastName.Location = new System.Drawing.Point(162, 68);
			txtLastName.Name = "txtLastName";
			txtLastName.Size = new Size(135, 20);
			txtLastName.TabIndex = 2;
			txtLastName.TextChanged += track_changes;
			lblLastName.AutoSize = true;
			lblLastName.Location = new System.Drawing.Point(159, 52);
			lblLastName.Name = "lblLastName";
			lblLastName.Size = new Size(58, 13);
			lblLastName.TabIndex = 19;
			lblLastName.Text = "Last Name";
			txtFirstName.Location = new System.Drawing.Point(19, 68);
			txtFirstName.Name = "txtFirstName";
			txtFirstName.Size = new Size(135, 20);
			txtFirstName.TabIndex = 1;
			txtFirstName.TextChanged += track_changes;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(16, 52);
			label1.Name = "label1";
			label1.Size = new Size(57, 13);
			label1.TabIndex = 17;
			label1.Text = "First Name";
			pnlTitle.BackColor = Color.WhiteSmoke;
			pnlTitle.Controls.Add(lblTitle);
			pnlTitle.Dock = DockStyle.Top;
			pnlTitle.Location = new System.Drawing.Point(0, 0);
			pnlTitle.Margin = new Padding(0);
			pnlTitle.Name = "pnlTitle";
			pnlTitle.Size = new Size(604, 30);
			pnlTitle.TabIndex = 20;
			lblTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			lblTitle.AutoSize = true;
			lblTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblTitle.Location = new System.Drawing.Point(214, 4);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(177, 20);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "Add Payment Source";
			btnTicketno.BackColor = Color.White;
			btnTicketno.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnTicketno.Location = new System.Drawing.Point(10, 96);
			btnTicketno.Name = "btnTicketno";
			btnTicketno.Size = new Size(100, 23);
			btnTicketno.TabIndex = 21;
			btnTicketno.Text = "Ticket No";
			btnTicketno.UseVisualStyleBackColor = false;
			btnTicketno.Click += btnTicketno_Click;
			pnlTicketno.Controls.Add(txtTicketNo);
			pnlTicketno.Controls.Add(lblTicketno);
			pnlTicketno.Dock = DockStyle.Top;
			pnlTicketno.Location = new System.Drawing.Point(0, 603);
			pnlTicketno.Name = "pnlTicketno";
			pnlTicketno.Size = new Size(486, 46);
			pnlTicketno.TabIndex = 7;
			pnlTicketno.Visible = false;
			txtTicketNo.Location = new System.Drawing.Point(19, 20);
			txtTicketNo.Name = "txtTicketNo";
			txtTicketNo.Size = new Size(243, 20);
			txtTicketNo.TabIndex = 0;
			lblTicketno.AutoSize = true;
			lblTicketno.Location = new System.Drawing.Point(16, 4);
			lblTicketno.Name = "lblTicketno";
			lblTicketno.Size = new Size(54, 13);
			lblTicketno.TabIndex = 23;
			lblTicketno.Text = "Ticket No";
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(604, 755);
			Controls.Add(btnTicketno);
			Controls.Add(pnlTitle);
			Controls.Add(pnlEverything);
			Controls.Add(lblCheckMask);
			Controls.Add(lblCheckRoute);
			Controls.Add(lblCCRoute);
			Controls.Add(pnlFooter);
			Controls.Add(btnCheck);
			Controls.Add(btnCreditCard);
			FormBorderStyle = FormBorderStyle.None;
			Name = "frmPaySourceAdd";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Add New Pay Source";
			Load += frmPaySourceAdd_Load;
			pnlCreditCard.ResumeLayout(false);
			pnlCreditCard.PerformLayout();
			pnlFooter.ResumeLayout(false);
			pnlEverything.ResumeLayout(false);
			pnlDOB.ResumeLayout(false);
			pnlDOB.PerformLayout();
			pnlSocialSecurityNumber.ResumeLayout(false);
			pnlSocialSecurityNumber.PerformLayout();
			pnlMilitaryID.ResumeLayout(false);
			pnlMilitaryID.PerformLayout();
			pnlDriversLicense.ResumeLayout(false);
			pnlDriversLicense.PerformLayout();
			pnlCheckHeader.ResumeLayout(false);
			pnlCheckHeader.PerformLayout();
			pnlSimpleCustomer.ResumeLayout(false);
			pnlSimpleCustomer.PerformLayout();
			pnlTitle.ResumeLayout(false);
			pnlTitle.PerformLayout();
			pnlTicketno.ResumeLayout(false);
			pnlTicketno.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
