using System.Windows.Forms;

/*
 * This file holds structures used for messaging between
 * customer screens and elsewhere.
 */

namespace FendaNex
{
	// enums here
	public enum CustomerScreenMode
	{
		/// <summary>
		/// Invoices is 0, so a new or unset CustomerScreenMode field starts on the invoice view.
		/// </summary>
		Invoices						= 0,
		/// <summary>
		/// The values are explicit, so reordering the members leaves the stored numbers unchanged.
		/// </summary>
		PaySources						= 1
	}

	/// <summary>
	/// Defines description of button display within the dynamic buttons.
	/// </summary>
	public enum ButtonUsageMode
	{
		/// <summary>
		/// Unknown is 0 and is the default of any unassigned ButtonUsageMode, so code that reads
		/// this value can tell that no button usage was ever set.
		/// </summary>
		Unknown										= 0,
		/// <summary>
		/// Each member has an explicit value, so adding a member between others leaves the existing
		/// numbers unchanged.
		/// </summary>
		InvoiceList									= 1,
		ActivityList								= 2,
		/// <summary>
		/// Unlike the two list modes, this mode lets one button action cover several invoices at
		/// once.
		/// </summary>
		MultiInvoice								= 3		// used in Pay-Any-Amount module
	}
	
	/// <summary>
	/// Described the nature of the Criteria summary display.
	/// </summary>
	public enum EnumCriteriaSummaryMode
	{
		/// <summary>
		/// The normal display, used when first viewing payment batches,
		/// shows the datatype of the batch, the description, the date filter,
		/// and the number of customers with unpaid invoices.
		/// </summary>
		Complete									= 1,
		/// <summary>
		/// Used to show the current date (based on a periodic timer) as well
		/// as the description and customer count. Used in list session mode,
		/// to show current date as time passes.
		/// </summary>
		DateAndButton								= 2,
		/// <summary>
		/// Used to show just the Button info, but not the date or date type.
		/// </summary>
		ButtonOnly									= 3
	}

	/// <summary>
	/// Defines source for image displayed in image box.
	/// </summary>
	public enum ImageSizeMode
	{
		/// <summary>
		/// Displays image in center of region, with background derived
		/// from ParentColor, as background properties are not supported by
		/// PictureBox.
		/// </summary>
		Centered									= 0,
		/// <summary>
		/// Stretches image to fit max width and max height.
		/// </summary>
		Stretched									= 1,
		/// <summary>
		/// Tiles image from upper left into control.
		/// </summary>
		Tiled										= 2
	}
	
	/// <summary>
	/// Defines what type of event is occurring within the
	///	deposit screen process.
	/// </summary>
	public enum EnumDepositScreenMode
	{
		/// <summary>
		/// Time to enter the criteria for the batches to deposit.
		/// </summary>
		Criteria									= 1,
		/// <summary>
		/// Time to view and select the batches to deposit.
		/// </summary>
		Batches										= 2,
		/// <summary>
		/// There are errors that need checking before anything can
		/// be done.
		/// </summary>
		Errors										= 3,
		/// <summary>
		/// The errors and check marks are all in place, can preview before
		/// deposit.
		/// </summary>
		Preview										= 4,
		/// <summary>
		/// There are no activities to process, so nothing was committed to the system.
		/// </summary>
		NoActivity									= 5,
		/// <summary>
		/// There is a lot of activity to process, so just waiting patiently
		/// for processing to complete.
		/// </summary>
		PleaseWait									= 6,
		/// <summary>
		/// All objects have been committed, process completed successfully.
		/// </summary>
		Success										= 7

	}


	/// <summary>
	/// Used to indicate specific status of whether Deposit detail is ready to
	/// be saved to the deposit manager, including errors and warnings.
	/// </summary>
	public enum EnumDepositIsReadyStatus
	{
		/// <summary>
		/// There are errors that must be corrected before deposits are committed.
		/// </summary>
		HasErrors									= 1,
		/// <summary>
		/// There are warnign messages that won't prevent committing deposits.
		/// </summary>
		OnlyWarnings								= 2,
		/// <summary>
		///  All objects have been committed, process completed successfully.
		/// </summary>
		AllGood										= 3
	}

	/// <summary>
	/// The loader receives the target combo box and a string value. The shown signature does not
	/// say whether the string is used to fill the list or to select an entry.
	/// </summary>
	public delegate void delComboBoxLoader(ComboBox cmb, string value);

	/// <summary>
	/// This follows the usual event shape of sender plus an arguments object, so handlers can be
	/// attached with the ordinary event syntax.
	/// </summary>
	public delegate void ChildPropertyChangedEventHandler(object sender, ChildPropertyChangedEventArgs args);


	/// <summary>
	/// Class defines structure for sending site changed event.
	/// </summary>
	public delegate void delSiteChanged();

	/// <summary>
	/// Class defines structure for sending swipe messages.
	/// </summary>
	public delegate void delSwipeComplete(MagStripeCaptured evt);


	/// <summary>
	/// Class defines the type of delivery method supported by Session use.
	/// </summary>
	public enum SendSessionDeliveryMethod
	{
		/// <summary>
		/// Nothing will be delivered.
		/// </summary>
		None										= 0,
		/// <summary>
		/// Deliver the message using the SMS text messaging interface.
		/// </summary>
		SMSText										= 1,
		/// <summary>
		/// Deliver the message using an email message.
		/// </summary>
		Email										= 2
	}


	/// <summary>
	/// Used in the radio buttons displaying when a payment source has been saved.
	/// </summary>
	public enum PaymentSourceButtonType
	{
		/// <summary>
		/// Update the card information.
		/// </summary>
		Update										= 0,
		/// <summary>
		/// Delete the card information.
		/// </summary>
		Delete										= 1,
		/// <summary>
		/// Use this card now, do not save it.
		/// </summary>
		Use											= 2
	}

	/// <summary>
	/// Used to indicate the relative orientation of the control.
	/// </summary>
	public enum eOrientation
	{
		/// <summary>
		/// The control is arranged horizontally, side by side,
		/// so reaction happens when it is left or right of the current control.
		/// </summary>
		horizontal				= 0,
		/// <summary>
		/// The control is arranged vertically, so reaction happens when the
		/// control is above or below the current one.
		/// </summary>
		vertical				= 1
	}


	/// <summary>
	/// Event fires when a moved event occurs.
	/// </summary>
	public delegate void dlgOnMoved();


	/// <summary>
	/// Used to describe the result of the user's selection in response to a
	/// UI reply message (from GP only).
	/// </summary>
	public enum eUIReplyStatus
	{
		/// <summary>
		/// Message was sent to the host and it should proceed after this message.
		/// </summary>
		success									= 0,
		/// <summary>
		/// Message was sent to the host and it should throw an error with this message.
		/// </summary>
		error									= 1,
		/// <summary>
		/// Message was intended for the host, but use did not send successful reply,
		/// so it should not proceed.
		/// </summary>
		ignore									= 2,
		/// <summary>
		/// The host failed to acknowledge its receipt of the UI message.
		/// </summary>
		failed									= 3
	}
}
