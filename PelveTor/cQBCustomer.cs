/*
 * Holds one customer record read from QuickBooks and turns it into the simplified customer used
 * elsewhere. It can be filled either from the QBFC response objects or from the XML of a
 * CustomerRet response. Both parsers build new instances rather than filling this one, and they
 * return the list in QBObjectResults.GenericObject. ToSimplifiedCustomer picks the name, address
 * and email from whichever fields are filled in, guessing from other fields where the dedicated
 * ones are blank. GetFirstEmail reduces the email field to a single address.
 */
using QBFC16Lib;
using PelviRia;
using VeldeDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PelveTor
{
    /// <summary>
    /// Fields mirror the QuickBooks customer record. Clear sets every field except the two parent
    /// fields to an empty string or zero, so the parsers can leave absent elements untouched.
    /// </summary>
    public class cQBCustomer
    {
        public string ListID;
        public string EditSequence;
        public string Name;
        public string FullName;
        public bool   IsActive;
        public string CompanyName;
        public string Salutation;
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string Street1;
        public string Street2;
        public string Street3;
        public string Street4;
        public string City;
        public string State;
        public string PostalCode;
        public string Country;
        public string Phone;
        public string Email;
        public string Contact;
        public double Balance;
        public double TotalBalance;
        public string SalesTaxCodeListId;
        public string ItemSalestaxCodeListId;
        public string AccountNumber;
        public string PreferredPaymentMethodListId;
        public int ExpirationMonth;
        public int ExpirationYear;

        public string NameOnCard;
        public string CreditCardStreet;
        public string CreditCardZipCode;

        public string ParentListID;
        public string ParentFullName;
        
        /// <summary>
        /// Clear does not touch ParentListID or ParentFullName, so after this constructor they
        /// remain null until a parser sets them.
        /// </summary>
        public cQBCustomer()
        {
            Clear();
        }
        /// <summary>
        /// Copies every field from source except the parent reference, which is reset to empty
        /// strings.
        /// </summary>
        public cQBCustomer(cQBCustomer source)
        {
            this.ListID = source.ListID;
            this.EditSequence = source.EditSequence;
            this.Name = source.Name;
            this.FullName = source.FullName;
            this.IsActive = source.IsActive;
            this.CompanyName = source.CompanyName;
            this.Salutation = source.Salutation;
            this.FirstName = source.FirstName;
            this.MiddleName = source.MiddleName;
            this.LastName = source.LastName;
            this.Street1 = source.Street1;
            this.Street2 = source.Street2;
            this.Street3 = source.Street3;
            this.Street4 = source.Street4;
            this.City = source.City;
            this.State = source.State;
            this.PostalCode = source.PostalCode;
            this.Country = source.Country;
            this.Phone = source.Phone;
            this.Email = source.Email;
            this.Contact = source.Contact;
            this.Balance = source.Balance;
            this.TotalBalance = source.TotalBalance;
            this.SalesTaxCodeListId = source.SalesTaxCodeListId;
            this.ItemSalestaxCodeListId = source.ItemSalestaxCodeListId;
            this.AccountNumber = source.AccountNumber;
            this.PreferredPaymentMethodListId = source.PreferredPaymentMethodListId;
            this.ExpirationMonth = source.ExpirationMonth;
            this.ExpirationYear = source.ExpirationYear;
            this.NameOnCard = source.NameOnCard;
            this.CreditCardStreet = source.CreditCardStreet;
            this.CreditCardZipCode = source.CreditCardZipCode;
            this.ParentListID = "";
            this.ParentFullName = "";
        }

        /// <summary>
        /// Virtual so that derived classes can reset their own counters in the same call.
        /// </summary>
        public virtual void Clear()
        {
            this.ListID = "";
            this.EditSequence = "";
            this.Name = "";
            this.FullName = "";
            this.IsActive = false;
            this.CompanyName = "";
            this.Salutation = "";
            this.FirstName = "";
            this.MiddleName = "";
            this.LastName = "";
            this.Street1 = "";
            this.Street2 = "";
            this.Street3 = "";
            this.Street4 = "";
            this.City = "";
            this.State = "";
            this.PostalCode = "";
            this.Country = "";
            this.Phone = "";
            this.Email = "";
            this.Contact = "";
            this.Balance = 0;
            this.TotalBalance = 0;
            this.SalesTaxCodeListId = "";
            this.ItemSalestaxCodeListId = "";
            this.AccountNumber = "";
            this.PreferredPaymentMethodListId = "";
            this.ExpirationMonth = 0;
            this.ExpirationYear = 0;
            this.NameOnCard = "";
            this.CreditCardStreet = "";
            this.CreditCardZipCode = "";
        }

        /// <summary>
        /// Parse data returned for the customer listing detail
        /// </summary>
        /// <param name="Detail">the object to parse, null if does not exist</param>
        /// <param name="parameter">not used</param>
        /// <param name="Add2Log">callback to log entry</param>
        /// <returns></returns>
        public QBObjectResults CustomerListDetailsParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults result = new QBObjectResults();
            List<cQBCustomer> CustomerList = new List<cQBCustomer>();

            // A null Detail stays null and leads to the "No data returned" branch. Any other type
            // that does not implement ICustomerRetList throws InvalidCastException here.
            ICustomerRetList customerList = (ICustomerRetList)Detail;
            if (customerList != null)
            {
                for (int i = 0; i < customerList.Count; i++)
                {
                    Add2Log(enumLogLevel.afDEBUG, "Read_A_Customer() - Customer " + 
                        (i+1).ToString() + " of " + customerList.Count.ToString(), false);

                    // Null entries are skipped and do not add anything to the list.
                    ICustomerRet objCustomerRet = customerList.GetAt(i);
                    if (objCustomerRet != null)
                    {
                        cQBCustomer thisCustomer = new cQBCustomer();
                        // ListID, EditSequence, Name and FullName are read without the null checks
                        // that the optional fields below get.
                        thisCustomer.ListID = objCustomerRet.ListID.GetValue();
                        thisCustomer.EditSequence = objCustomerRet.EditSequence.GetValue();
                        thisCustomer.Name = objCustomerRet.Name.GetValue();
                        thisCustomer.FullName = objCustomerRet.FullName.GetValue();
                        Add2Log(enumLogLevel.afDEBUG, 
                            "Read_A_Customer() - Customer Name = " + thisCustomer.Name, false);
                        Add2Log(enumLogLevel.afDEBUG, 
                            "Read_A_Customer() - Customer FullName = " + thisCustomer.FullName, false);
                        // If IsActive is absent from the response, the customer is treated as
                        // active.
                        if (objCustomerRet.IsActive != null) thisCustomer.IsActive = objCustomerRet.IsActive.GetValue();
                        else thisCustomer.IsActive = true;
                        if (objCustomerRet.CompanyName != null) thisCustomer.CompanyName = objCustomerRet.CompanyName.GetValue();
                        Add2Log(enumLogLevel.afDEBUG, 
                            "Read_A_Customer() - Company FullName = " + thisCustomer.CompanyName, false);
                        if (objCustomerRet.ParentRef != null)
                        {
                            if (objCustomerRet.ParentRef.ListID != null) thisCustomer.ParentListID = objCustomerRet.ParentRef.ListID.GetValue();
                            if (objCustomerRet.ParentRef.FullName != null) thisCustomer.ParentFullName = objCustomerRet.ParentRef.FullName.GetValue();
                        }
                        if (objCustomerRet.Salutation != null) thisCustomer.Salutation = objCustomerRet.Salutation.GetValue();
                        if (objCustomerRet.FirstName != null) thisCustomer.FirstName = objCustomerRet.FirstName.GetValue();
                        if (objCustomerRet.MiddleName != null) thisCustomer.MiddleName = objCustomerRet.MiddleName.GetValue();
                        if (objCustomerRet.LastName != null) thisCustomer.LastName = objCustomerRet.LastName.GetValue();

                        // The ship address is used only when the whole BillAddress is absent. The
                        // two addresses are never mixed field by field.
                        if (objCustomerRet.BillAddress != null)
                        {
                            if (objCustomerRet.BillAddress.Addr1 != null) thisCustomer.Street1 = objCustomerRet.BillAddress.Addr1.GetValue();
                            if (objCustomerRet.BillAddress.Addr2 != null) thisCustomer.Street2 = objCustomerRet.BillAddress.Addr2.GetValue();
                            if (objCustomerRet.BillAddress.Addr3 != null) thisCustomer.Street3 = objCustomerRet.BillAddress.Addr3.GetValue();
                            if (objCustomerRet.BillAddress.Addr4 != null) thisCustomer.Street4 = objCustomerRet.BillAddress.Addr4.GetValue();
                            if (objCustomerRet.BillAddress.City != null) thisCustomer.City = objCustomerRet.BillAddress.City.GetValue();
                            if (objCustomerRet.BillAddress.State != null) thisCustomer.State = objCustomerRet.BillAddress.State.GetValue();
                            if (objCustomerRet.BillAddress.PostalCode != null) thisCustomer.PostalCode = objCustomerRet.BillAddress.PostalCode.GetValue();
                            if (objCustomerRet.BillAddress.Country != null) thisCustomer.Country = objCustomerRet.BillAddress.Country.GetValue();
                        }
                        else if (objCustomerRet.ShipAddress != null)
                        {
                            if (objCustomerRet.ShipAddress.Addr1!=null) thisCustomer.Street1 = objCustomerRet.ShipAddress.Addr1.GetValue();
                            if (objCustomerRet.ShipAddress.Addr2 != null) thisCustomer.Street2 = objCustomerRet.ShipAddress.Addr2.GetValue();
                            if (objCustomerRet.ShipAddress.Addr3 != null) thisCustomer.Street3 = objCustomerRet.ShipAddress.Addr3.GetValue();
                            if (objCustomerRet.ShipAddress.Addr4 != null) thisCustomer.Street4 = objCustomerRet.ShipAddress.Addr4.GetValue();
                            if (objCustomerRet.ShipAddress.City != null) thisCustomer.City = objCustomerRet.ShipAddress.City.GetValue();
                            if (objCustomerRet.ShipAddress.State != null) thisCustomer.State = objCustomerRet.ShipAddress.State.GetValue();
                            if (objCustomerRet.ShipAddress.PostalCode != null) thisCustomer.PostalCode = objCustomerRet.ShipAddress.PostalCode.GetValue();
                            if (objCustomerRet.ShipAddress.Country != null) thisCustomer.Country = objCustomerRet.ShipAddress.Country.GetValue();
                        }
                        // The fallback to AltPhone happens only when Phone is absent (null), not
                        // when it is empty. The XML parser also falls back when the value is
                        // empty.
                        if (objCustomerRet.Phone != null)
                            thisCustomer.Phone = objCustomerRet.Phone.GetValue();
                        else if (objCustomerRet.AltPhone != null)
                            thisCustomer.Phone = objCustomerRet.AltPhone.GetValue();

                        if (objCustomerRet.Email != null) thisCustomer.Email = objCustomerRet.Email.GetValue();

                        if (objCustomerRet.Contact != null) thisCustomer.Contact = objCustomerRet.Contact.GetValue();
                        else if (objCustomerRet.AltContact != null) thisCustomer.Contact = objCustomerRet.AltContact.GetValue();

                        if (objCustomerRet.Balance != null) thisCustomer.Balance = objCustomerRet.Balance.GetValue();
                        else thisCustomer.Balance = 0;

                        if (objCustomerRet.TotalBalance != null) thisCustomer.TotalBalance = objCustomerRet.TotalBalance.GetValue();
                        else thisCustomer.TotalBalance = 0;


                        // Each reference is nested, so both the reference and its ListID must be
                        // present before the ListID is copied.
                        if (objCustomerRet.SalesTaxCodeRef != null) if (objCustomerRet.SalesTaxCodeRef.ListID != null) thisCustomer.SalesTaxCodeListId = objCustomerRet.SalesTaxCodeRef.ListID.GetValue();
                        if (objCustomerRet.ItemSalesTaxRef != null) if (objCustomerRet.ItemSalesTaxRef.ListID != null) thisCustomer.ItemSalestaxCodeListId = objCustomerRet.ItemSalesTaxRef.ListID.GetValue();
                        if (objCustomerRet.AccountNumber != null) thisCustomer.AccountNumber = objCustomerRet.AccountNumber.GetValue();
                        if (objCustomerRet.PreferredPaymentMethodRef != null) if (objCustomerRet.PreferredPaymentMethodRef.ListID != null) thisCustomer.PreferredPaymentMethodListId = objCustomerRet.PreferredPaymentMethodRef.ListID.GetValue();
                        // Card fields left absent keep the values set by Clear: zero for the
                        // expiry and empty strings for the text fields.
                        if (objCustomerRet.CreditCardInfo != null)
                        {
                            if (objCustomerRet.CreditCardInfo.ExpirationMonth != null) thisCustomer.ExpirationMonth = objCustomerRet.CreditCardInfo.ExpirationMonth.GetValue();
                            if (objCustomerRet.CreditCardInfo.ExpirationYear != null) thisCustomer.ExpirationYear = objCustomerRet.CreditCardInfo.ExpirationYear.GetValue();
                            if (objCustomerRet.CreditCardInfo.NameOnCard != null) thisCustomer.NameOnCard = objCustomerRet.CreditCardInfo.NameOnCard.GetValue();
                            if (objCustomerRet.CreditCardInfo.CreditCardAddress != null) thisCustomer.CreditCardStreet = objCustomerRet.CreditCardInfo.CreditCardAddress.GetValue();
                            if (objCustomerRet.CreditCardInfo.CreditCardPostalCode != null) thisCustomer.CreditCardZipCode = objCustomerRet.CreditCardInfo.CreditCardPostalCode.GetValue();
                        }
                        CustomerList.Add(thisCustomer);
                    }
                }
                // success is true even when the list came back empty or every entry was null.
                result.GenericObject = CustomerList;
                result.success = true;
            }
            else
            {
                // Only the error message is set here. success stays at whatever QBObjectResults
                // starts with.
                result.errorMsg = "No data returned";
            }
            return result;
        }

        /// <summary>
        /// Parse the XML data returned from a request
        /// </summary>
        /// <param name="xmlNode">the XML response, null if does not exist</param>
        /// <param name="parameter">not used</param>
        /// <param name="Add2Log">callback to log entry</param>
        /// <returns></returns>
        public QBObjectResults CustomerListXMLParser(XmlNode xmlNode, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults result = new QBObjectResults();
            List<cQBCustomer> customerList = new List<cQBCustomer>();

            if (xmlNode != null)
            {
                // An XPath starting with "//" searches the whole document that owns xmlNode, not
                // only its subtree. Every CustomerRet anywhere in the response is therefore read.
                XmlNodeList nodes = xmlNode.SelectNodes("//CustomerRet");
                if (nodes != null)
                {
                    // One-based counter used only for the progress log.
                    int nCurrentIndex = 0;
                    foreach (XmlNode node in nodes)
                    {
                        nCurrentIndex++;
                        Add2Log(enumLogLevel.afDEBUG, "Read_A_Customer() - Customer " + nCurrentIndex.ToString() + " of " + nodes.Count.ToString(), false);

                        if (node != null)
                        {
                            cQBCustomer thisCustomer = new cQBCustomer();
                            // ListID is taken as the helper returns it, without the empty-string
                            // fallback the other text fields get.
                            thisCustomer.ListID = VeldeDex.Utility2.XMLNodeExtract(node, "ListID");
                            thisCustomer.EditSequence = VeldeDex.Utility2.XMLNodeExtract(node, "EditSequence") ?? "";
                            thisCustomer.Name = VeldeDex.Utility2.XMLNodeExtract(node, "Name") ?? "";
                            thisCustomer.FullName = VeldeDex.Utility2.XMLNodeExtract(node, "FullName") ?? "";
                            Add2Log(enumLogLevel.afDEBUG, "Read_A_Customer() - Customer Name = " + thisCustomer.Name, false);
                            Add2Log(enumLogLevel.afDEBUG, "Read_A_Customer() - Customer FullName = " + thisCustomer.FullName, false);
                            thisCustomer.IsActive = VeldeDex.Utility2.XMLNodeExtractBool(node, "IsActive");
                            thisCustomer.CompanyName = VeldeDex.Utility2.XMLNodeExtract(node, "CompanyName") ?? "";
                            Add2Log(enumLogLevel.afDEBUG, "Read_A_Customer() - Company FullName = " + thisCustomer.CompanyName, false);
                            thisCustomer.Salutation = VeldeDex.Utility2.XMLNodeExtract(node, "Salutation") ?? "";
                            thisCustomer.FirstName = VeldeDex.Utility2.XMLNodeExtract(node, "FirstName") ?? "";
                            thisCustomer.MiddleName = VeldeDex.Utility2.XMLNodeExtract(node, "MiddleName") ?? "";
                            thisCustomer.LastName = VeldeDex.Utility2.XMLNodeExtract(node, "LastName") ?? "";
                            
                            // Parent information
                            VeldeDex.QBCustomerRetParentRef parent= new VeldeDex.QBCustomerRetParentRef();
                            // ParentRef is read from the named child element of node. Missing
                            // values fall back to empty strings.
                            parent.FromXMLNode(node, "ParentRef");
                            if (parent != null)
                            {
                                thisCustomer.ParentListID = parent.ListID ?? "";
                                thisCustomer.ParentFullName = parent.FullName ?? "";
                            }

                            // Billing address
                            VeldeDex.QBCustomerRetBillAddress address = new VeldeDex.QBCustomerRetBillAddress();
                            address.FromXMLNode(node, "BillAddress");
                            // The BillAddress element's presence, not the parsed values, decides
                            // whether the billing or the shipping address is used.
                            if (node.SelectSingleNode("BillAddress") != null)
                            {
                                thisCustomer.Street1 = address.Addr1 ?? "";
                                thisCustomer.Street2 = address.Addr2 ?? "";
                                thisCustomer.Street3 = address.Addr3 ?? "";
                                thisCustomer.Street4 = address.Addr4 ?? "";
                                thisCustomer.City = address.City ?? "";
                                thisCustomer.State = address.State ?? "";
                                thisCustomer.PostalCode = address.PostalCode ?? "";
                                thisCustomer.Country = address.Country ?? "";
                            }
                            else
                            {
                                VeldeDex.QBCustomerRetShipAddress shippingAddress = new VeldeDex.QBCustomerRetShipAddress();
                                shippingAddress.FromXMLNode(node, "ShipAddress");
                                if (shippingAddress!=null)
                                {
                                    thisCustomer.Street1 = shippingAddress.Addr1 ?? "";
                                    thisCustomer.Street2 = shippingAddress.Addr2 ?? "";
                                    thisCustomer.Street3 = shippingAddress.Addr3 ?? "";
                                    thisCustomer.Street4 = shippingAddress.Addr4 ?? "";
                                    thisCustomer.City = shippingAddress.City ?? "";
                                    thisCustomer.State = shippingAddress.State ?? "";
                                    thisCustomer.PostalCode = shippingAddress.PostalCode ?? "";
                                    thisCustomer.Country = shippingAddress.Country ?? "";
                                }
                            }

                            thisCustomer.Phone = VeldeDex.Utility2.XMLNodeExtract(node, "Phone") ?? "";
                            // AltPhone is used when Phone is missing or empty. Contact falls back
                            // to AltContact the same way.
                            if (String.IsNullOrEmpty(thisCustomer.Phone)) thisCustomer.Phone = VeldeDex.Utility2.XMLNodeExtract(node, "AltPhone") ?? "";

                            thisCustomer.Email = VeldeDex.Utility2.XMLNodeExtract(node, "Email") ?? "";
                            thisCustomer.Contact = VeldeDex.Utility2.XMLNodeExtract(node, "Contact") ?? "";
                            if (String.IsNullOrEmpty(thisCustomer.Contact)) thisCustomer.Contact = VeldeDex.Utility2.XMLNodeExtract(node, "AltContact") ?? "";
                            // A missing Balance or TotalBalance element becomes the text "0.0"
                            // before it is converted.
                            thisCustomer.Balance = TaldeTo.Utility.safe_str_to_double(VeldeDex.Utility2.XMLNodeExtract(node, "Balance") ?? "0.0", 0, 2);
                            thisCustomer.TotalBalance = TaldeTo.Utility.safe_str_to_double(VeldeDex.Utility2.XMLNodeExtract(node, "TotalBalance") ?? "0.0", 0, 2);
                            
                            // Tax code and payment method references keep only their ListID. An
                            // absent reference yields an empty string.
                            VeldeDex.QBCustomerRetContactsRetSalesTaxCodeRef SalesTaxCodeRef = new VeldeDex.QBCustomerRetContactsRetSalesTaxCodeRef();
                            SalesTaxCodeRef.FromXMLNode(node, "SalesTaxCodeRef");
                            thisCustomer.SalesTaxCodeListId = SalesTaxCodeRef.ListID ?? "";
                            
                            VeldeDex.QBCustomerRetContactsRetItemSalesTaxRef ItemSalesTaxRef = new VeldeDex.QBCustomerRetContactsRetItemSalesTaxRef();
                            ItemSalesTaxRef.FromXMLNode(node, "ItemSalesTaxRef");
                            thisCustomer.ItemSalestaxCodeListId = ItemSalesTaxRef.ListID ?? "";

                            thisCustomer.AccountNumber = VeldeDex.Utility2.XMLNodeExtract(node, "AccountNumber") ?? "";

                            VeldeDex.QBCustomerRetContactsRetPreferredPaymentMethodRef PreferredPaymentMethodRef = new VeldeDex.QBCustomerRetContactsRetPreferredPaymentMethodRef();
                            PreferredPaymentMethodRef.FromXMLNode(node, "PreferredPaymentMethodRef");
                            if (PreferredPaymentMethodRef != null)
                            {
                                thisCustomer.PreferredPaymentMethodListId = PreferredPaymentMethodRef.ListID ?? "";
                            }

                            VeldeDex.QBCustomerRetContactsRetCreditCardInfo CreditCardInfo = new VeldeDex.QBCustomerRetContactsRetCreditCardInfo();
                            CreditCardInfo.FromXMLNode(node, "CreditCardInfo");
                            if (CreditCardInfo != null)
                            {
                                // A zero from the helper leaves the value from Clear, which is
                                // also zero.
                                if (CreditCardInfo.ExpirationMonth != 0) thisCustomer.ExpirationMonth = CreditCardInfo.ExpirationMonth;
                                if (CreditCardInfo.ExpirationYear != 0) thisCustomer.ExpirationYear = CreditCardInfo.ExpirationYear;
                                thisCustomer.NameOnCard = CreditCardInfo.NameOnCard ?? "";
                                thisCustomer.CreditCardStreet = CreditCardInfo.CreditCardAddress ?? "";
                                thisCustomer.CreditCardZipCode = CreditCardInfo.CreditCardPostalCode ?? "";
                            }
                            customerList.Add(thisCustomer);
                        }
                    }
                }
                // As in the other parser, a non-null response counts as success even if no
                // CustomerRet nodes were found.
                result.GenericObject = customerList;
                result.success = true;
            }
            else
            {
                result.errorMsg = "No data returned";
            }
            return result;
        }

        /// <summary>
        /// Create a simplified customer from a Quickbooks Customer
        /// </summary>
        /// <returns></returns>
        public DocumentSessionsLibrary.cSimplifiedCustomer ToSimplifiedCustomer()
        {
            // Fields are trimmed as they are copied. Blank or whitespace-only source fields are
            // left at the simplified customer's own defaults.
            DocumentSessionsLibrary.cSimplifiedCustomer result = new DocumentSessionsLibrary.cSimplifiedCustomer();
            result.Id = this.ListID;
            if (!String.IsNullOrWhiteSpace(this.FullName))
                result.CustomerName = this.FullName.Trim();
            if (!String.IsNullOrWhiteSpace(this.FirstName))
                result.FirstName = this.FirstName.Trim();
            if (!String.IsNullOrWhiteSpace(this.LastName))
                result.LastName = this.LastName.Trim();
            // Name guessing runs in a fixed order: NameOnCard, then FullName, then Contact.
            // NameOnCard is tried only when both the first and last names are blank, and only when
            // it differs, ignoring case, from CompanyName, so a company name is never split into a
            // person's name.
            DocumentSessionsLibrary.FirstLastName firstLast = new DocumentSessionsLibrary.FirstLastName();
            // if not filled in, guess
            if ((String.IsNullOrWhiteSpace(result.FirstName)) && (String.IsNullOrWhiteSpace(result.LastName)) && (!String.IsNullOrWhiteSpace(this.NameOnCard)))
                //  that is not the same as the entered company name
                if (String.Compare(this.NameOnCard, this.CompanyName, true) != 0)
                    if (firstLast.ParseName(this.NameOnCard))
                    {
                        result.FirstName = firstLast.first_name;
                        result.LastName = firstLast.last_name;
                    }
            // This fallback and the next one check only FirstName. A successful parse therefore
            // replaces a LastName that was copied from the record earlier. FullName is skipped
            // when, after trimming and ignoring case, it equals CompanyName.
            if ((String.IsNullOrWhiteSpace(result.FirstName)) && (!String.IsNullOrWhiteSpace(this.FullName)))
                //  that is not the same as the entered company name
                if (String.Compare(this.FullName.Trim(), this.CompanyName.Trim(), true) != 0)
                    if (firstLast.ParseName(this.FullName))
                    {
                        result.FirstName = firstLast.first_name;
                        result.LastName = firstLast.last_name;
                    }
            // Last resort: the contact name, skipped when it equals the company name.
            if ((String.IsNullOrWhiteSpace(result.FirstName)) && (!String.IsNullOrWhiteSpace(this.Contact)))
                //  that is not the same as the entered company name
                if (String.Compare(this.Contact.Trim(), this.CompanyName.Trim(), true) != 0)
                    if (firstLast.ParseName(this.Contact))
                    {
                        result.FirstName = firstLast.first_name;
                        result.LastName = firstLast.last_name;
                    }
            // Trims the parsed names as well as the copied ones.
            result.FirstName = result.FirstName.Trim();
            result.LastName = result.LastName.Trim();
            result.Company = this.CompanyName.Trim();

            // The card billing address is used only when both street and ZIP are present.
            // Otherwise the street lines and postal code of the record are used.
            if ((!String.IsNullOrWhiteSpace(this.CreditCardStreet)) && (!String.IsNullOrWhiteSpace(this.CreditCardZipCode)))
            {
                result.Address = this.CreditCardStreet.Trim();
                result.Zip = this.CreditCardZipCode.Trim();
            }
            else
            {
                // Guess the address, if it's not already added to the credit card address
                string test_address = ""; string name_address = result.FirstName + " " + result.LastName;
                // Each street line is kept only if it does not match, trimmed and ignoring case,
                // FullName, Name, CompanyName or "First Last", because those lines can hold a name
                // instead of a street. For example, Street1 "Acme Corp", Street2 "12 Main St" and
                // CompanyName "Acme Corp" give " 12 Main St", which is trimmed to "12 Main St".
                if ((!String.IsNullOrWhiteSpace(this.Street1)) &&
                    ((String.Compare(this.FullName.Trim(), this.Street1.Trim(), true) != 0) &&
                    (String.Compare(this.Name.Trim(), this.Street1.Trim(), true) != 0) &&
                    (String.Compare(this.CompanyName.Trim(), this.Street1.Trim(), true) != 0) &&
                    (String.Compare(name_address.Trim(),this.Street1.Trim(),true)!=0)))
                    test_address += (this.Street1.Trim());
                if ((!String.IsNullOrWhiteSpace(this.Street2)) &&
                    ((String.Compare(this.FullName.Trim(), this.Street2.Trim(), true) != 0) &&
                    (String.Compare(this.Name.Trim(), this.Street2.Trim(), true) != 0) &&
                    (String.Compare(this.CompanyName.Trim(), this.Street2.Trim(), true) != 0) &&
                    (String.Compare(name_address.Trim(),this.Street2.Trim(),true)!=0)))
                    test_address += " " + this.Street2.Trim();
                if ((!String.IsNullOrWhiteSpace(this.Street3)) &&
                    ((String.Compare(this.FullName.Trim(), this.Street3.Trim(), true) != 0) &&
                    (String.Compare(this.Name.Trim(), this.Street3.Trim(), true) != 0) &&
                    (String.Compare(this.CompanyName.Trim(), this.Street3.Trim(), true) != 0) &&
                    (String.Compare(name_address.Trim(),this.Street3.Trim(),true)!=0)))
                    test_address += " " + this.Street3.Trim();
                if ((!String.IsNullOrWhiteSpace(this.Street4)) &&
                    ((String.Compare(this.FullName.Trim(), this.Street4.Trim(), true) != 0) &&
                    (String.Compare(this.Name.Trim(), this.Street4.Trim(), true) != 0) &&
                    (String.Compare(this.CompanyName.Trim(), this.Street4.Trim(), true) != 0) &&
                    (String.Compare(name_address.Trim(),this.Street4.Trim(),true)!=0)))
                    test_address += " " + this.Street4.Trim();
                // Address is set only when at least one line survives. Zip is always taken from
                // PostalCode in this branch.
                if (!String.IsNullOrWhiteSpace(test_address))
                    result.Address = test_address.Trim();
                result.Zip = this.PostalCode.Trim();
            }
            if (!String.IsNullOrWhiteSpace(this.City))
                result.City = this.City.Trim();
            if (!String.IsNullOrWhiteSpace(this.State))
                result.State = this.State.Trim();
            // A missing country defaults to "US".
            if (!String.IsNullOrWhiteSpace(this.Country))
                result.Country = this.Country.Trim();
            else result.Country = "US";
            if (!String.IsNullOrWhiteSpace(this.Phone))
                result.Phone = this.Phone.Trim();
            // Only the first of possibly several addresses is passed on.
            if (!String.IsNullOrWhiteSpace(this.Email))
                result.Email = GetFirstEmail(this.Email.Trim());
            return result;
        }
        /// <summary>
        /// in QuickBooks customer records the email field can be CSV separated list of emails. Get the first one for single-email use
        /// </summary>
        /// <param name="Emails"></param>
        /// <returns></returns>
        public string GetFirstEmail(string Emails)
        {
            if (!String.IsNullOrWhiteSpace(Emails))
            {
                string[] parts = null;
                if (Emails.Contains(","))
                    parts = Emails.Split(',');
                else if (Emails.Contains(";"))
                    parts = Emails.Split(';');
                else parts = Emails.Split(':');
                if ((parts != null) && (parts.Count() > 0)) Emails = parts[0];
            }
            else Emails = "";
            return Emails;
        }
        public override string ToString()
        {
            // Returns FullName so list controls display the full hierarchical name.
            return this.FullName;
        }

    }

}
