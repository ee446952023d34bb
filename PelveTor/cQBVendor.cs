/*
 * Holds one vendor record's identifiers, flags, tax details and balance, along with three nested
 * account references. The constructor builds those references before it calls Clear. Clear resets
 * every field to an empty string, false or zero, so one instance can be reused for another vendor.
 */
using RalriRex;

namespace PelveTor
    {
    public class cQBVendor
        {
        // Properties
        public string ListId;
        public string EditSequence;

        public string Name;
        public string FullName;

        public bool IsActive;
        public bool IsTaxAgency;
        public bool IsSalesTaxAgency;
        
        public string CompanyName;
        public string AccountNumber;

        public VendorAccountRef VendorType;
        public string VendorTaxIdent;
        public double Balance;

        public VendorAccountRef SalesTaxCodeRef;
        public string SalesTaxCountry;
        public VendorAccountRef SalesTaxReturnRef;
        public string TaxRegistrationNumber;

        /// <summary>
        /// The three references must exist before Clear runs, because Clear writes to their fields
        /// and would otherwise throw NullReferenceException.
        /// </summary>
        public cQBVendor() { VendorType = new VendorAccountRef(); SalesTaxCodeRef = new VendorAccountRef(); SalesTaxReturnRef = new VendorAccountRef(); Clear(); }
        public void Clear()
            {
            ListId = ""; EditSequence = "";
            Name = ""; FullName = "";
            IsActive = false; IsTaxAgency = false; IsSalesTaxAgency = false;
            CompanyName = ""; AccountNumber = "";
            VendorType.id = ""; VendorType.fullname = "";
            VendorTaxIdent = ""; Balance = 0;
            SalesTaxCodeRef.id = ""; SalesTaxCodeRef.fullname = "";
            SalesTaxCountry = ""; SalesTaxReturnRef.id = ""; SalesTaxReturnRef.fullname = "";
            TaxRegistrationNumber = "";
            VendorType.Clear(); SalesTaxCodeRef.Clear(); SalesTaxReturnRef.Clear();
            }
        }
    }
