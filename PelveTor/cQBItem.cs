/*
 * Holds one QuickBooks item record with lists of sales tax references and item references. The
 * constructor creates both lists before calling Clear, because Clear empties them. ToString gives
 * the name to display.
 */
using System;
using System.Collections.Generic;

using PelviRia;
using VeldeDex;

namespace PelveTor
{
    // Quickbooks Item
    public class cQBItem
    {
        // Declare Variables
        public string ListId;
        public DateTime Created;
        public DateTime Modified;
        public string EditSequence;
        /// <summary>
        /// Clear sets this to 'Z'.
        /// </summary>
        public char ItemType;
        public string Name;
        /// <summary>
        /// ToString prefers this over Name.
        /// </summary>
        public string FullName;
        public bool IsActive;
        public string Description;
        public string SalesDescription;
        public string PurchaseDescription;
        public string TaxVendorListId;
        public string TaxVendorFullName;

        /// <summary>
        /// Created by the constructor and only emptied by Clear.
        /// </summary>
        public List<cQBEntityRef> SalesTaxes;
        public List<cQBEntitiesRef> Items;

        // Constructor
        public cQBItem()
        {
            SalesTaxes = new List<cQBEntityRef>();
            Items = new List<cQBEntitiesRef>();

            Clear();
        }

        // Clear all varaibles
        public void Clear()
        {
            ListId = "";
            Created = DateTime.MinValue;
            Modified = DateTime.MinValue;
            EditSequence = "";
            ItemType = 'Z';
            Name = "";
            FullName = "";
            IsActive = false;
            Description = "";
            SalesDescription = "";
            PurchaseDescription = "";

            TaxVendorListId = "";
            TaxVendorFullName = "";

            SalesTaxes.Clear();
            Items.Clear();
        }

        /// <summary>
        /// Display name of the item, e.g. in a listbox
        /// </summary>
        public override string ToString()
        {
            // Falls back to Name when FullName is blank. For example, FullName "" and Name
            // "Widget" display "Widget".
            if (string.IsNullOrWhiteSpace(FullName))
            {
                return Name;
            }

            return FullName;
        }
    }
}
