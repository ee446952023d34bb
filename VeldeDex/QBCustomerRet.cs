/*
 * Holds one customer record from a QuickBooks response as typed properties, together with two
 * small reference types for class and parent. Each constructor first allocates every nested
 * object, then calls Clear to set empty, zero, minimum-date or default-enum values, and only then
 * parses input if any was given. FromXML pulls each tag out of a raw XML string with Utility
 * helpers. FromXMLNode reads the child elements of a DOM node with Utility2 helpers and passes
 * nested blocks to each type's own parser. Missing text tags fall back to empty strings through
 * the ?? operator, and the numeric, date and enum conversions are given the same defaults that
 * Clear sets.
 */
using TaldeTo;
using System;
using System.Collections.Generic;
using System.Xml;

namespace VeldeDex
{
    //complex type
    public class QBCustomerRet
    {
            //<ListID>8000006C-1363052692</ListID>
        public string ListID
        {
            // Cleared to an empty string; FromXML falls back to empty when the tag is missing, but
            // FromXMLNode assigns the extracted value with no fallback.
            get;
            set;
        }

        /// <summary>
        /// Converted by safe_str_to_datetime with DateTime.MinValue as the fallback, and MinValue
        /// is also what Clear sets, so MinValue marks a record with no timestamp read.
        /// </summary>
        public DateTime TimeCreated
        {
            get;
            set;
        }
        /// <summary>
        /// Handled like TimeCreated: both parsers pass DateTime.MinValue as the fallback to the
        /// same converter.
        /// </summary>
        public DateTime TimeModified
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as text and never converted to a number; it is empty after Clear and when the tag
        /// is missing in either parser.
        /// </summary>
        public string EditSequence
        {
            get;
            set;
        }
        /// <summary>
        /// A plain string that is empty after Clear and set by both parsers from the Name tag, with
        /// an empty fallback.
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Filled the same way as Name, from the FullName tag of the customer record itself.
        /// </summary>
        public string FullName
        {
            get;
            set;
        }
        /// <summary>
        /// Clear sets this to false, so a record built with no input reads as inactive; the parsers
        /// convert the tag with XMLExtractBool or XMLNodeExtractBool.
        /// </summary>
        public bool IsActive
        {
            get;
            set;
        }
        /// <summary>
        /// Allocated by both constructors and never replaced afterwards; Clear and the parsers
        /// change its fields in place.
        /// </summary>
        public QBCustomerRetClassRef ClassRef
        {
            get;
            set;
        }
        /// <summary>
        /// Same handling as ClassRef: it is allocated once, then cleared and filled in place by its
        /// own parser methods.
        /// </summary>
        public QBCustomerRetParentRef ParentRef
        {
            get;
            set;
        }
        /// <summary>
        /// Zero after Clear; read as an integer through XMLExtractI or XMLNodeExtractI.
        /// </summary>
        public int Sublevel
        {
            get;
            set;
        }
        /// <summary>
        /// A string read directly from the CompanyName tag, empty when the tag is missing.
        /// </summary>
        public string CompanyName
        {
            get;
            set;
        }
        /// <summary>
        /// This property and the name fields after it are plain strings: Clear sets them to empty,
        /// and either parser sets them to the tag text or to empty.
        /// </summary>
        public string Salutation
        {
            get;
            set;
        }
        public string FirstName
        {
            get;
            set;
        }
        public string MiddleName
        {
            get;
            set;
        }
        public string LastName
        {
            get;
            set;
        }
        public string JobTitle
        {
            get;
            set;
        }
        /// <summary>
        /// Its own type parses the BillAddress block. FromXML hands it the extracted inner text or
        /// an empty string, and FromXMLNode hands it the customer node plus the block name.
        /// </summary>
        public QBCustomerRetBillAddress BillAddress
        {
            get;
            set;
        }
        /// <summary>
        /// A separate object from BillAddress, filled from its own BillAddressBlock tag.
        /// </summary>
        public QBCustomerRetBillAddressBlock BillAddressBlock
        {
            get;
            set;
        }
        /// <summary>
        /// Filled like BillAddress, from the ShipAddress block.
        /// </summary>
        public QBCustomerRetShipAddress ShipAddress
        {
            get;
            set;
        }
        /// <summary>
        /// A separate object from ShipAddress, filled from the ShipAddressBlock tag.
        /// </summary>
        public QBCustomerRetShipAddressBlock ShipAddressBlock
        {
            get;
            set;
        }
        /// <summary>
        /// Another address object, parsed from the ShipToAddress block by its own type.
        /// </summary>
        public QBCustomerRetShipToAddress ShipToAddress
        {
            get;
            set;
        }
        /// <summary>
        /// Phone through AltContact are strings read directly from this record's tags, with an
        /// empty fallback.
        /// </summary>
        public string Phone
        {
            get;
            set;
        }
        public string AltPhone
        {
            get;
            set;
        }
        public string Fax
        {
            get;
            set;
        }
        public string Email
        {
            get;
            set;
        }
        public string Cc
        {
            get;
            set;
        }
        public string Contact
        {
            get;
            set;
        }
        public string AltContact
        {
            get;
            set;
        }
        /// <summary>
        /// A nested object: FromXML passes it the AdditionalContactRef block text, and FromXMLNode
        /// passes the customer node and the block name.
        /// </summary>
        public QBCustomerRetAdditionalContactRef AdditionalContactRef
        {
            get;
            set;
        }
        /// <summary>
        /// Filled from the ContactsRet block of the customer by that type's own parser.
        /// </summary>
        public QBCustomerRetContactsRet ContactsRet
        {
            get;
            set;
        }
        /// <summary>
        /// Read from the CustomerTypeRef tag of the customer itself, not from inside ContactsRet,
        /// even though its type name carries the ContactsRet prefix.
        /// </summary>
        public QBCustomerRetContactsRetCustomerTypeRef CustomerTypeRef
        {
            get;
            set;
        }
        /// <summary>
        /// Like CustomerTypeRef, parsed from a TermsRef block at the customer level.
        /// </summary>
        public QBCustomerRetContactsRetTermsRef TermsRef
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the SalesRepRef block at the customer level by its own type.
        /// </summary>
        public QBCustomerRetContactsRetSalesRepRef SalesRepRef
        {
            get;
            set;
        }
        /// <summary>
        /// For example, &lt;Balance&gt;125.50&lt;/Balance&gt; gives 125.5. A missing tag is
        /// replaced by the string "0.0" before conversion, and 0.0 is also the fallback, so the
        /// result is 0.0.
        /// </summary>
        public double Balance
        {
            get;
            set;
        }
        /// <summary>
        /// Converted exactly as Balance is: a missing tag becomes "0.0", with 0.0 as the fallback.
        /// </summary>
        public double TotalBalance
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the SalesTaxCodeRef block at the customer level.
        /// </summary>
        public QBCustomerRetContactsRetSalesTaxCodeRef SalesTaxCodeRef
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the ItemSalesTaxRef block by that type's own parser.
        /// </summary>
        public QBCustomerRetContactsRetItemSalesTaxRef ItemSalesTaxRef
        {
            get;
            set;
        }
        /// <summary>
        /// US is both the value Clear sets and the fallback handed to safe_str_to_enum, whose
        /// object result is cast back to the enum type.
        /// </summary>
        public ENumQBSalesTaxCountry SalesTaxCountry
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as text and not converted; empty when the tag is missing.
        /// </summary>
        public string ResaleNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Also stored as text, so leading zeros or letters are kept as they are.
        /// </summary>
        public string AccountNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Converted as Balance is: a missing tag becomes "0.0", with 0.0 as the fallback.
        /// </summary>
        public double CreditLimit
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the PreferredPaymentMethodRef block by its own type.
        /// </summary>
        public QBCustomerRetContactsRetPreferredPaymentMethodRef PreferredPaymentMethodRef
        {
            get;
            set;
        }
        /// <summary>
        /// A nested object filled from the CreditCardInfo block by that type's parser.
        /// </summary>
        public QBCustomerRetContactsRetCreditCardInfo CreditCardInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Clear sets None, and both parsers pass None as the fallback to safe_str_to_enum.
        /// </summary>
        public ENumQBJobStatus JobStatus
        {
            get;
            set;
        }
        /// <summary>
        /// Clear sets DateTime.MinValue, and both parsers pass DateTime.MinValue as the fallback to
        /// safe_str_to_datetime.
        /// </summary>
        public DateTime JobStartDate
        {
            get;
            set;
        }
        /// <summary>
        /// Handled like JobStartDate, with DateTime.MinValue as both the cleared value and the
        /// fallback.
        /// </summary>
        public DateTime JobProjectedEndDate
        {
            get;
            set;
        }
        /// <summary>
        /// Handled like JobStartDate, with DateTime.MinValue as both the cleared value and the
        /// fallback.
        /// </summary>
        public DateTime JobEndDate
        {
            get;
            set;
        }
        /// <summary>
        /// A free-text string; empty when the tag is missing.
        /// </summary>
        public string JobDesc
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the JobTypeRef block at the customer level.
        /// </summary>
        public QBCustomerRetContactsRetJobTypeRef JobTypeRef
        {
            get;
            set;
        }
        /// <summary>
        /// Read from the customer's own Notes tag, separately from AdditionalNotesRet.
        /// </summary>
        public string Notes
        {
            get;
            set;
        }
        /// <summary>
        /// A single object rather than a list, filled from the AdditionalNotesRet block.
        /// </summary>
        public QBCustomerRetContactsRetAdditionalNotesRet AdditionalNotesRet
        {
            get;
            set;
        }
        /// <summary>
        /// Clear sets None, and both parsers use None as the enum fallback.
        /// </summary>
        public ENumQBPreferredDeliveryMethod PreferredDeliveryMethod
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the PriceLevelRef block by that type's own parser.
        /// </summary>
        public QBCustomerRetContactsRetPriceLevelRef PriceLevelRef
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as a string and not converted to a Guid.
        /// </summary>
        public string ExternalGUID
        {
            get;
            set;
        }
        /// <summary>
        /// A plain string read from the TaxRegistrationNumber tag, with an empty fallback.
        /// </summary>
        public string TaxRegistrationNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the CurrencyRef block at the customer level.
        /// </summary>
        public QBCustomerRetContactsRetCurrencyRef CurrencyRef
        {
            get;
            set;
        }
        /// <summary>
        /// The only list property: the constructors create it empty and Clear empties it.
        /// </summary>
        public List<QBCustomerRetContactsRetDataExtRet> DataExtRet
        {
            get;
            set;
        }


        /// <summary>
        /// Builds a cleared record, or one parsed from a customer XML string when xml holds
        /// non-whitespace text; the default empty argument gives a cleared record.
        /// </summary>
        public QBCustomerRet(string xml = "")
        {
            // Every nested object must exist before Clear runs, because Clear calls Clear on each
            // of them and would throw on a null.
            ClassRef = new QBCustomerRetClassRef();  //complex type
            ParentRef = new QBCustomerRetParentRef();  //complex type
            BillAddress = new QBCustomerRetBillAddress();  //complex type
            BillAddressBlock = new QBCustomerRetBillAddressBlock();  //complex type
            ShipAddress = new QBCustomerRetShipAddress();  //complex type
            ShipAddressBlock = new QBCustomerRetShipAddressBlock();  //complex type
            ShipToAddress = new QBCustomerRetShipToAddress();  //complex type
            AdditionalContactRef = new QBCustomerRetAdditionalContactRef(); //complex type
            ContactsRet = new QBCustomerRetContactsRet();  //complex type
            CustomerTypeRef = new QBCustomerRetContactsRetCustomerTypeRef(); //complex type
            TermsRef = new QBCustomerRetContactsRetTermsRef(); //complex type
            SalesRepRef = new QBCustomerRetContactsRetSalesRepRef(); //complex type
            SalesTaxCodeRef = new QBCustomerRetContactsRetSalesTaxCodeRef(); //complex type
            ItemSalesTaxRef = new QBCustomerRetContactsRetItemSalesTaxRef(); //complex type
            PreferredPaymentMethodRef = new QBCustomerRetContactsRetPreferredPaymentMethodRef(); //complex type
            CreditCardInfo = new QBCustomerRetContactsRetCreditCardInfo(); //complex type
            JobTypeRef = new QBCustomerRetContactsRetJobTypeRef(); //complex type
            AdditionalNotesRet = new QBCustomerRetContactsRetAdditionalNotesRet(); //complex type
            PriceLevelRef = new QBCustomerRetContactsRetPriceLevelRef(); //complex type
            CurrencyRef = new QBCustomerRetContactsRetCurrencyRef(); //complex type
            DataExtRet = new List<QBCustomerRetContactsRetDataExtRet>();  //complex type

            // Sets all scalar properties to their empty values, since the allocations above leave
            // them unset.
            Clear();

            // Null, empty or whitespace input skips parsing and leaves the cleared values.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                FromXML(xml);
            }
        }

        /// <summary>
        /// Works like the string constructor but parses from a DOM node; a null node gives a
        /// cleared record.
        /// </summary>
        public QBCustomerRet(XmlNode cusRefNode)
        {
            // Uses the same allocation order as the string constructor, for the same reason: Clear
            // dereferences each nested object.
            ClassRef = new QBCustomerRetClassRef();  //complex type
            ParentRef = new QBCustomerRetParentRef();  //complex type
            BillAddress = new QBCustomerRetBillAddress();  //complex type
            BillAddressBlock = new QBCustomerRetBillAddressBlock();  //complex type
            ShipAddress = new QBCustomerRetShipAddress();  //complex type
            ShipAddressBlock = new QBCustomerRetShipAddressBlock();  //complex type
            ShipToAddress = new QBCustomerRetShipToAddress();  //complex type
            AdditionalContactRef = new QBCustomerRetAdditionalContactRef(); //complex type
            ContactsRet = new QBCustomerRetContactsRet();  //complex type
            CustomerTypeRef = new QBCustomerRetContactsRetCustomerTypeRef(); //complex type
            TermsRef = new QBCustomerRetContactsRetTermsRef(); //complex type
            SalesRepRef = new QBCustomerRetContactsRetSalesRepRef(); //complex type
            SalesTaxCodeRef = new QBCustomerRetContactsRetSalesTaxCodeRef(); //complex type
            ItemSalesTaxRef = new QBCustomerRetContactsRetItemSalesTaxRef(); //complex type
            PreferredPaymentMethodRef = new QBCustomerRetContactsRetPreferredPaymentMethodRef(); //complex type
            CreditCardInfo = new QBCustomerRetContactsRetCreditCardInfo(); //complex type
            JobTypeRef = new QBCustomerRetContactsRetJobTypeRef(); //complex type
            AdditionalNotesRet = new QBCustomerRetContactsRetAdditionalNotesRet(); //complex type
            PriceLevelRef = new QBCustomerRetContactsRetPriceLevelRef(); //complex type
            CurrencyRef = new QBCustomerRetContactsRetCurrencyRef(); //complex type
            DataExtRet = new List<QBCustomerRetContactsRetDataExtRet>();  //complex type

            // Must run after the allocations above and before FromXMLNode, so that fields whose
            // blocks are absent keep cleared values.
            Clear();

            if (cusRefNode!= null)
            {
                FromXMLNode(cusRefNode);
            }
        }

        /// <summary>
        /// Resets each scalar to empty, zero, false, DateTime.MinValue, US or None, and clears each
        /// nested object in place, keeping the same instances; DataExtRet is emptied, not
        /// reallocated.
        /// </summary>
        public void Clear()
        {
            //<ListID>8000006C-1363052692</ListID>
            ListID = "";
            //<TimeCreated>2013-04-03T17:44:52-07:00</TimeCreated>
            TimeCreated = DateTime.MinValue;
            //<TimeModified>2013-04-03T17:44:52-07:00</TimeModified>
            TimeModified = DateTime.MinValue;
            //<EditSequence>1363052692</EditSequence>
            EditSequence = "";
            //<Name>UPS</Name>
            Name = "";
            //<FullName>UPS</FullName>
            FullName = "";
            //<IsActive>true</IsActive>
            IsActive = false;
            //<ClassRef> ... </ClassRef>
            ClassRef.Clear(); //complex type
            //<ParentRef> ... </ParentRef>
            ParentRef.Clear(); //complex type
            //<Sublevel>0</Sublevel>
            Sublevel = 0;
            //<CompanyName>UPS</CompanyName>
            CompanyName = "";
            //<Salutation>?</Salutation>
            Salutation = "";
            //<FirstName>?</FirstName>
            FirstName = "";
            //<MiddleName>?</MiddleName>
            MiddleName = "";
            //<LastName>?</LastName>
            LastName = "";
            //<JobTitle>?</JobTitle>
            JobTitle = "";
            //<BillAddress> ... </BillAddress>
            BillAddress.Clear(); //complex type
            //<BillAddressBlock> ... </BillAddressBlock>
            BillAddressBlock.Clear(); //complex type
            //<ShipAddress> ... </ShipAddress>
            ShipAddress.Clear(); //complex type
            //<ShipAddressBlock> ... </ShipAddressBlock>
            ShipAddressBlock.Clear(); //complex type
            //<ShipToAddress> ... </ShipToAddress>
            ShipToAddress.Clear(); //complex type
            //<Phone> ... </Phone>
            Phone = "";
            //<AltPhone> ... </AltPhone>
            AltPhone = "";
            //<Fax> ... </Fax>
            Fax = "";
            //<Email> ... </Email>
            Email = "";
            //<Cc> ... </Cc>
            Cc = "";
            //<Contact> ... </Contact>
            Contact = "";
            //<AltContact> ... </AltContact>
            AltContact = "";
            //<AdditionalContactRef> ... </AdditionalContactRef>
            AdditionalContactRef.Clear(); //complex type
            //<ContactsRet> ... </ContactsRet>
            ContactsRet.Clear(); //complex type
            //<CustomerTypeRef> ... </CustomerTypeRef>
            CustomerTypeRef.Clear(); //complex type
            //<TermsRef> ... </TermsRef>
            TermsRef.Clear(); //complex type
            //<SalesRepRef> ... </SalesRepRef>
            SalesRepRef.Clear(); //complex type
            //<Balance> ... </Balance>
            Balance = 0.0;
            //<TotalBalance> ... </TotalBalance>
            TotalBalance = 0.0;
            //<SalesTaxCodeRef>
            SalesTaxCodeRef.Clear();//< complex type
            //<ItemSalesTaxRef> ... </ItemSalesTaxRef>
            ItemSalesTaxRef.Clear(); //complex type
            //<SalesTaxCountry> ?</SalesTaxCountry>
            SalesTaxCountry = ENumQBSalesTaxCountry.US;
            //<ResaleNumber> ... < ResaleNumber>
            ResaleNumber = "";
            //<AccountNumber> ... </AccountNumber>
            AccountNumber = "";
            //<CreditLimit> ... </CreditLimit>
            CreditLimit = 0.0;
            //<PreferredPaymentMethodRef> ... </PreferredPaymentMethodRef>
            PreferredPaymentMethodRef.Clear(); //complex type
            //<CreditCardInfo> ... </CreditCardInfo>
            CreditCardInfo.Clear(); //complex type
            //<JobStatus> ... </JobStatus>
            JobStatus = ENumQBJobStatus.None;
            //<JobStartDate> ... </JobStartDate>
            JobStartDate = DateTime.MinValue;
            //<JobProjectedEndDate> ... </JobProjectedEndDate>
            JobProjectedEndDate = DateTime.MinValue;
            //<JobEndDate> ... </JobEndDate>
            JobEndDate = DateTime.MinValue;
            //<JobDesc> ... </JobDesc>
            JobDesc = "";
            //<JobTypeRef> ... </JobTypeRef>
            JobTypeRef.Clear(); //complex type
            //<Notes> ... </Notes>
            Notes = "";
            //<AdditionalNotesRet> ... </AdditionalNotesRet>
            AdditionalNotesRet.Clear(); //complex type
            //<PreferredDeliveryMethod> ... </PreferredDeliveryMethod>
            PreferredDeliveryMethod = ENumQBPreferredDeliveryMethod.None;
            //<PriceLevelRef> ... </PriceLevelRef>
            PriceLevelRef.Clear(); //complex type
            //<ExternalGUID> ... </ExternalGUID>
            ExternalGUID = "";
            //<TaxRegistrationNumber> ... </TaxRegistrationNumber>
            TaxRegistrationNumber = "";
            //<CurrencyRef> ... </CurrencyRef>
            CurrencyRef.Clear(); //complex type
            //<DataExtRet> ... </DataExtRet>
            DataExtRet.Clear(); //complex type
        }

        /// <summary>
        /// Overwrites each scalar property from the customer XML string. Each nested object
        /// receives only its extracted inner block, or an empty string when that tag is missing.
        /// </summary>
        public void FromXML(string xml)
        {
            // Null or whitespace input changes nothing, so values from Clear or an earlier parse
            // remain.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                //<ListID>8000006C-1363052692</ListID>
                ListID = Utility.XMLExtract(xml, "ListID") ?? "";
                //<TimeCreated>2013-04-03T17:44:52-07:00</TimeCreated>
                TimeCreated = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "TimeCreated"), DateTime.MinValue);
                //<TimeModified>2013-04-03T17:44:52-07:00</TimeModified>
                TimeModified = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "TimeModified"), DateTime.MinValue);
                //<EditSequence>1363052692</EditSequence>
                EditSequence = Utility.XMLExtract(xml, "EditSequence") ?? "";
                //<Name>UPS</Name>
                Name = Utility.XMLExtract(xml, "Name") ?? "";
                //<FullName>UPS</FullName>
                FullName = Utility.XMLExtract(xml, "FullName") ?? "";
                //<IsActive>true</IsActive>
                IsActive = Utility.XMLExtractBool(xml, "IsActive");
                //<ClassRef> ... </ClassRef>
                ClassRef.FromXML(Utility.XMLExtract(xml, "ClassRef") ?? ""); //complex type
                //<ParentRef> ... </ParentRef>
                ParentRef.FromXML(Utility.XMLExtract(xml, "ParentRef") ?? ""); //complex type
                //<Sublevel>0</Sublevel>
                Sublevel = Utility.XMLExtractI(xml, "Sublevel");
                //<CompanyName>UPS</CompanyName>
                CompanyName = Utility.XMLExtract(xml, "CompanyName") ?? "";
                //<Salutation>?</Salutation>
                Salutation = Utility.XMLExtract(xml, "Salutation") ?? "";
                //<FirstName>?</FirstName>
                FirstName = Utility.XMLExtract(xml, "FirstName") ?? "";
                //<MiddleName>?</MiddleName>
                MiddleName = Utility.XMLExtract(xml, "MiddleName") ?? "";
                //<LastName>?</LastName>
                LastName = Utility.XMLExtract(xml, "LastName") ?? "";
                //<JobTitle>?</JobTitle>
                JobTitle = Utility.XMLExtract(xml, "JobTitle") ?? "";
                //<BillAddress> ... </BillAddress>
                BillAddress.FromXML(Utility.XMLExtract(xml, "BillAddress") ?? ""); //complex type
                //<BillAddressBlock> ... </BillAddressBlock>
                BillAddressBlock.FromXML(Utility.XMLExtract(xml, "BillAddressBlock") ?? ""); //complex type
                //<ShipAddress> ... </ShipAddress>
                ShipAddress.FromXML(Utility.XMLExtract(xml, "ShipAddress") ?? ""); //complex type
                //<ShipAddressBlock> ... </ShipAddressBlock>
                ShipAddressBlock.FromXML(Utility.XMLExtract(xml, "ShipAddressBlock") ?? ""); //complex type
                //<ShipToAddress> ... </ShipToAddress>
                ShipToAddress.FromXML(Utility.XMLExtract(xml, "ShipToAddress") ?? ""); //complex type
                //<Phone> ... </Phone>
                Phone = Utility.XMLExtract(xml, "Phone") ?? "";
                //<AltPhone> ... </AltPhone>
                AltPhone = Utility.XMLExtract(xml, "AltPhone") ?? "";
                //<Fax> ... </Fax>
                Fax = Utility.XMLExtract(xml, "Fax") ?? "";
                //<Email> ... </Email>
                Email = Utility.XMLExtract(xml, "Email") ?? "";
                //<Cc> ... </Cc>
                Cc = Utility.XMLExtract(xml, "Cc") ?? "";
                //<Contact> ... </Contact>
                Contact = Utility.XMLExtract(xml, "Contact") ?? "";
                //<AltContact> ... </AltContact>
                AltContact = Utility.XMLExtract(xml, "AltContact") ?? "";
                //<AdditionalContactRef> ... </AdditionalContactRef>
                AdditionalContactRef.FromXML(Utility.XMLExtract(xml, "AdditionalContactRef") ?? ""); //complex type
                //<ContactsRet> ... </ContactsRet>
                ContactsRet.FromXML(Utility.XMLExtract(xml, "ContactsRet") ?? ""); //complex type
                //<CustomerTypeRef> ... </CustomerTypeRef>
                CustomerTypeRef.FromXML(Utility.XMLExtract(xml, "CustomerTypeRef") ?? ""); //complex type
                //<TermsRef> ... </TermsRef>
                TermsRef.FromXML(Utility.XMLExtract(xml, "TermsRef") ?? ""); //complex type
                //<SalesRepRef> ... </SalesRepRef>
                SalesRepRef.FromXML(Utility.XMLExtract(xml, "SalesRepRef") ?? ""); //complex type
                //<Balance> ... </Balance>
                Balance = Utility.safe_str_to_double(Utility.XMLExtract(xml, "Balance") ?? "0.0", 0.0);
                //<TotalBalance> ... </TotalBalance>
                TotalBalance = Utility.safe_str_to_double(Utility.XMLExtract(xml, "TotalBalance") ?? "0.0", 0.0);
                //<SalesTaxCodeRef>
                SalesTaxCodeRef.FromXML(Utility.XMLExtract(xml, "SalesTaxCodeRef") ?? "");
                //<ItemSalesTaxRef> ... </ItemSalesTaxRef>
                ItemSalesTaxRef.FromXML(Utility.XMLExtract(xml, "ItemSalesTaxRef") ?? ""); //complex type
                //<SalesTaxCountry> ?</SalesTaxCountry>
                SalesTaxCountry = (ENumQBSalesTaxCountry)(Utility.safe_str_to_enum(Utility.XMLExtract(xml, "SalesTaxCountry"), typeof(ENumQBSalesTaxCountry), ENumQBSalesTaxCountry.US));
                //<ResaleNumber> ... < ResaleNumber>
                ResaleNumber = Utility.XMLExtract(xml, "ResaleNumber") ?? "";
                //<AccountNumber> ... </AccountNumber>
                AccountNumber = Utility.XMLExtract(xml, "AccountNumber") ?? "";
                //<CreditLimit> ... </CreditLimit>
                CreditLimit = Utility.safe_str_to_double(Utility.XMLExtract(xml, "CreditLimit") ?? "0.0", 0.0);
                //<PreferredPaymentMethodRef> ... </PreferredPaymentMethodRef>
                PreferredPaymentMethodRef.FromXML(Utility.XMLExtract(xml, "PreferredPaymentMethodRef") ?? ""); //complex type
                //<CreditCardInfo> ... </CreditCardInfo>
                CreditCardInfo.FromXML(Utility.XMLExtract(xml, "CreditCardInfo") ?? ""); //complex type
                //<JobStatus> ... </JobStatus>
                JobStatus = (ENumQBJobStatus)(Utility.safe_str_to_enum(Utility.XMLExtract(xml, "JobStatus"), typeof(ENumQBJobStatus), ENumQBJobStatus.None));
                //<JobStartDate> ... </JobStartDate>
                JobStartDate = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "JobStartDate"), DateTime.MinValue);
                //<JobProjectedEndDate> ... </JobProjectedEndDate>
                JobProjectedEndDate = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "JobProjectedEndDate"), DateTime.MinValue);
                //<JobEndDate> ... </JobEndDate>
                JobEndDate = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "JobEndDate"), DateTime.MinValue);
                //<JobDesc> ... </JobDesc>
                JobDesc = Utility.XMLExtract(xml, "JobDesc") ?? "";
                //<JobTypeRef> ... </JobTypeRef>
                JobTypeRef.FromXML(Utility.XMLExtract(xml, "JobTypeRef") ?? ""); //complex type
                //<Notes> ... </Notes>
                Notes = Utility.XMLExtract(xml, "Notes") ?? "";
                //<AdditionalNotesRet> ... </AdditionalNotesRet>
                AdditionalNotesRet.FromXML(Utility.XMLExtract(xml, "AdditionalNotesRet") ?? ""); //complex type
                //<PreferredDeliveryMethod> ... </PreferredDeliveryMethod>
                PreferredDeliveryMethod = (ENumQBPreferredDeliveryMethod)(Utility.safe_str_to_enum(Utility.XMLExtract(xml, "PreferredDeliveryMethod"), typeof(ENumQBPreferredDeliveryMethod), ENumQBPreferredDeliveryMethod.None));
                //<PriceLevelRef> ... </PriceLevelRef>
                PriceLevelRef.FromXML(Utility.XMLExtract(xml, "PriceLevelRef") ?? ""); //complex type
                //<ExternalGUID> ... </ExternalGUID>
                ExternalGUID = Utility.XMLExtract(xml, "ExternalGUID") ?? "";
                //<TaxRegistrationNumber> ... </TaxRegistrationNumber>
                TaxRegistrationNumber = Utility.XMLExtract(xml, "TaxRegistrationNumber") ?? "";
                //<CurrencyRef> ... </CurrencyRef>
                CurrencyRef.FromXML(Utility.XMLExtract(xml, "CurrencyRef") ?? ""); //complex type
            }
        }

        /// <summary>
        /// Reads the children of a customer element. Each nested object receives the customer node
        /// and its block name and finds its own child; when that block is absent, it keeps any
        /// values from an earlier parse.
        /// </summary>
        public void FromXMLNode(XmlNode cusRefNode)
        {
            // A null node leaves every property untouched.
            if (cusRefNode != null)
            {
                //<ListID>8000006C-1363052692</ListID>
                ListID = Utility2.XMLNodeExtract(cusRefNode, "ListID");
                //<TimeCreated>2013-04-03T17:44:52-07:00</TimeCreated>
                TimeCreated = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(cusRefNode, "TimeCreated"), DateTime.MinValue);
                //<TimeModified>2013-04-03T17:44:52-07:00</TimeModified>
                TimeModified = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(cusRefNode, "TimeModified"), DateTime.MinValue);
                //<EditSequence>1363052692</EditSequence>
                EditSequence = Utility2.XMLNodeExtract(cusRefNode, "EditSequence") ?? "";
                //<Name>UPS</Name>
                Name = Utility2.XMLNodeExtract(cusRefNode, "Name") ?? "";
                //<FullName>UPS</FullName>
                FullName = Utility2.XMLNodeExtract(cusRefNode, "FullName") ?? "";
                //<IsActive>true</IsActive>
                IsActive = Utility2.XMLNodeExtractBool(cusRefNode, "IsActive");
                //<ClassRef> ... </ClassRef>
                ClassRef.FromXMLNode(cusRefNode, "ClassRef");
                //<ParentRef> ... </ParentRef>
                ParentRef.FromXMLNode(cusRefNode, "ParentRef"); //complex type
                //<Sublevel>0</Sublevel>
                Sublevel = Utility2.XMLNodeExtractI(cusRefNode, "Sublevel");
                //<CompanyName>UPS</CompanyName>
                CompanyName = Utility2.XMLNodeExtract(cusRefNode, "CompanyName") ?? "";
                //<Salutation>?</Salutation>
                Salutation = Utility2.XMLNodeExtract(cusRefNode, "Salutation") ?? "";
                //<FirstName>?</FirstName>
                FirstName = Utility2.XMLNodeExtract(cusRefNode, "FirstName") ?? "";
                //<MiddleName>?</MiddleName>
                MiddleName = Utility2.XMLNodeExtract(cusRefNode, "MiddleName") ?? "";
                //<LastName>?</LastName>
                LastName = Utility2.XMLNodeExtract(cusRefNode, "LastName") ?? "";
                //<JobTitle>?</JobTitle>
                JobTitle = Utility2.XMLNodeExtract(cusRefNode, "JobTitle") ?? "";
                //<BillAddress> ... </BillAddress>
                BillAddress.FromXMLNode(cusRefNode, "BillAddress"); //complex type
                //<BillAddressBlock> ... </BillAddressBlock>
                BillAddressBlock.FromXMLNode(cusRefNode, "BillAddressBlock"); //complex type
                //<ShipAddress> ... </ShipAddress>
                ShipAddress.FromXMLNode(cusRefNode, "ShipAddress"); //complex type
                //<ShipAddressBlock> ... </ShipAddressBlock>
                ShipAddressBlock.FromXMLNode(cusRefNode, "ShipAddressBlock"); //complex type
                //<ShipToAddress> ... </ShipToAddress>
                ShipToAddress.FromXMLNode(cusRefNode, "ShipToAddress"); //complex type
                //<Phone> ... </Phone>
                Phone = Utility2.XMLNodeExtract(cusRefNode, "Phone") ?? "";
                //<AltPhone> ... </AltPhone>
                AltPhone = Utility2.XMLNodeExtract(cusRefNode, "AltPhone") ?? "";
                //<Fax> ... </Fax>
                Fax = Utility2.XMLNodeExtract(cusRefNode, "Fax") ?? "";
                //<Email> ... </Email>
                Email = Utility2.XMLNodeExtract(cusRefNode, "Email") ?? "";
                //<Cc> ... </Cc>
                Cc = Utility2.XMLNodeExtract(cusRefNode, "Cc") ?? "";
                //<Contact> ... </Contact>
                Contact = Utility2.XMLNodeExtract(cusRefNode, "Contact") ?? "";
                //<AltContact> ... </AltContact>
                AltContact = Utility2.XMLNodeExtract(cusRefNode, "AltContact") ?? "";
                //<AdditionalContactRef> ... </AdditionalContactRef>
                AdditionalContactRef.FromXMLNode(cusRefNode, "AdditionalContactRef"); //complex type
                //<ContactsRet> ... </ContactsRet>
                ContactsRet.FromXMLNode(cusRefNode, "ContactsRet"); //complex type
                //<CustomerTypeRef> ... </CustomerTypeRef>
                CustomerTypeRef.FromXMLNode(cusRefNode, "CustomerTypeRef"); //complex type
                //<TermsRef> ... </TermsRef>
                TermsRef.FromXMLNode(cusRefNode, "TermsRef"); //complex type
                //<SalesRepRef> ... </SalesRepRef>
                SalesRepRef.FromXMLNode(cusRefNode, "SalesRepRef"); //complex type
                //<Balance> ... </Balance>
                Balance = Utility.safe_str_to_double(Utility2.XMLNodeExtract(cusRefNode, "Balance") ?? "0.0", 0.0);
                //<TotalBalance> ... </TotalBalance>
                TotalBalance = Utility.safe_str_to_double(Utility2.XMLNodeExtract(cusRefNode, "TotalBalance") ?? "0.0", 0.0);
                //<SalesTaxCodeRef>
                SalesTaxCodeRef.FromXMLNode(cusRefNode, "SalesTaxCodeRef");
                //<ItemSalesTaxRef> ... </ItemSalesTaxRef>
                ItemSalesTaxRef.FromXMLNode(cusRefNode, "ItemSalesTaxRef"); //complex type
                //<SalesTaxCountry> ?</SalesTaxCountry>
                SalesTaxCountry = (ENumQBSalesTaxCountry)(Utility.safe_str_to_enum(Utility2.XMLNodeExtract(cusRefNode, "SalesTaxCountry"), typeof(ENumQBSalesTaxCountry), ENumQBSalesTaxCountry.US));
                //<ResaleNumber> ... < ResaleNumber>
                ResaleNumber = Utility2.XMLNodeExtract(cusRefNode, "ResaleNumber") ?? "";
                //<AccountNumber> ... </AccountNumber>
                AccountNumber = Utility2.XMLNodeExtract(cusRefNode, "AccountNumber") ?? "";
                //<CreditLimit> ... </CreditLimit>
                CreditLimit = Utility.safe_str_to_double(Utility2.XMLNodeExtract(cusRefNode, "CreditLimit") ?? "0.0", 0.0);
                //<PreferredPaymentMethodRef> ... </PreferredPaymentMethodRef>
                PreferredPaymentMethodRef.FromXMLNode(cusRefNode, "PreferredPaymentMethodRef"); //complex type
                //<CreditCardInfo> ... </CreditCardInfo>
                CreditCardInfo.FromXMLNode(cusRefNode, "CreditCardInfo"); //complex type
                //<JobStatus> ... </JobStatus>
                JobStatus = (ENumQBJobStatus)(Utility.safe_str_to_enum(Utility2.XMLNodeExtract(cusRefNode, "JobStatus"), typeof(ENumQBJobStatus), ENumQBJobStatus.None));
                //<JobStartDate> ... </JobStartDate>
                JobStartDate = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(cusRefNode, "JobStartDate"), DateTime.MinValue);
                //<JobProjectedEndDate> ... </JobProjectedEndDate>
                JobProjectedEndDate = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(cusRefNode, "JobProjectedEndDate"), DateTime.MinValue);
                //<JobEndDate> ... </JobEndDate>
                JobEndDate = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(cusRefNode, "JobEndDate"), DateTime.MinValue);
                //<JobDesc> ... </JobDesc>
                JobDesc = Utility2.XMLNodeExtract(cusRefNode, "JobDesc") ?? "";
                //<JobTypeRef> ... </JobTypeRef>
                JobTypeRef.FromXMLNode(cusRefNode, "JobTypeRef"); //complex type
                //<Notes> ... </Notes>
                Notes = Utility2.XMLNodeExtract(cusRefNode, "Notes") ?? "";
                //<AdditionalNotesRet> ... </AdditionalNotesRet>
                AdditionalNotesRet.FromXMLNode(cusRefNode, "AdditionalNotesRet"); //complex type
                //<PreferredDeliveryMethod> ... </PreferredDeliveryMethod>
                PreferredDeliveryMethod = (ENumQBPreferredDeliveryMethod)(Utility.safe_str_to_enum(Utility2.XMLNodeExtract(cusRefNode, "PreferredDeliveryMethod"), typeof(ENumQBPreferredDeliveryMethod), ENumQBPreferredDeliveryMethod.None));
                //<PriceLevelRef> ... </PriceLevelRef>
                PriceLevelRef.FromXMLNode(cusRefNode, "PriceLevelRef"); //complex type
                //<ExternalGUID> ... </ExternalGUID>
                ExternalGUID = Utility2.XMLNodeExtract(cusRefNode, "ExternalGUID") ?? "";
                //<TaxRegistrationNumber> ... </TaxRegistrationNumber>
                TaxRegistrationNumber = Utility2.XMLNodeExtract(cusRefNode, "TaxRegistrationNumber") ?? "";
                //<CurrencyRef> ... </CurrencyRef>
                CurrencyRef.FromXMLNode(cusRefNode, "CurrencyRef"); //complex type
            }
        }

    }

    /// <summary>
    /// A class reference holding only ListID and FullName, filled either from a block's inner text
    /// or from a child element of the customer node.
    /// </summary>
    public class QBCustomerRetClassRef
    {
        // <ListID>200000-1011023419</ListID>
        public string ListID
        {
            get;
            set;
        }
        // <FullName>Toy</FullName>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// Called by QBCustomerRet.Clear through the nested ClassRef property.
        /// </summary>
        public void Clear()
        {
            ListID = "";
            FullName = "";
        }

        /// <summary>
        /// Expects the inner text of a ClassRef block; both fields are reassigned on every call,
        /// and each becomes an empty string when XMLExtract returns null.
        /// </summary>
        public void FromXML(string xml)
        {
            // <ListID>200000-1011023419</ListID>
            ListID = Utility.XMLExtract(xml, "ListID") ?? "";
            // <FullName>Toy</FullName>
            FullName = Utility.XMLExtract(xml, "FullName") ?? "";
        }

        /// <summary>
        /// Looks up blockname under the given parent node; when that child is absent, ListID and
        /// FullName keep their previous values, which after construction are empty strings.
        /// </summary>
        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // SelectSingleNode treats blockname as an XPath relative to cusRefNode, so a plain
            // name matches the first direct child element with that name; cusRefNode must not be
            // null.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);

            // The fields are assigned whatever XMLNodeExtract returns, without an empty-string
            // fallback.
            if (node != null)
            {
                // <ListID>200000-1011023419</ListID>
                ListID = Utility2.XMLNodeExtract(node, "ListID");
                // <FullName>Toy</FullName>
                FullName = Utility2.XMLNodeExtract(node, "FullName");
            }
        }

    }

    /// <summary>
    /// A parent reference with the same two fields and the same parsing rules as
    /// QBCustomerRetClassRef.
    /// </summary>
    public class QBCustomerRetParentRef
    {
        // <ListID>200003-1011023419</ListID>
        public string ListID
        {
            get;
            set;
        }
        // <FullName>Game</FullName>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// Called by QBCustomerRet.Clear through the nested ParentRef property.
        /// </summary>
        public void Clear()
        {
            ListID = "";
            FullName = "";
        }

        /// <summary>
        /// Expects the inner text of a ParentRef block; both fields are reassigned on every call.
        /// </summary>
        public void FromXML(string xml)
        {
            // <ListID>200003-1011023419</ListID>
            ListID = Utility.XMLExtract(xml, "ListID") ?? "";
            // <FullName>Game</FullName>
            FullName = Utility.XMLExtract(xml, "FullName") ?? "";
        }

        /// <summary>
        /// When no child named blockname exists, the fields stay as they were.
        /// </summary>
        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // Finds the first direct child element named blockname; cusRefNode must not be null.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);

            if (node != null)
            {
                // <ListID>200003-1011023419</ListID>
                ListID = Utility2.XMLNodeExtract(node, "ListID");
                // <FullName>Game</FullName>
                FullName = Utility2.XMLNodeExtract(node, "FullName");
            }
        }

    }
}
