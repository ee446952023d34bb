/*
 * Holds a sales tax code record: its list id, creation and modification times, edit sequence,
 * name, description and active and taxable flags. Clear, run by the constructor, resets the
 * strings to empty, the dates to DateTime.MinValue and the flags to false.
 */
using System;

namespace PelveTor
{
    public class cQBSalesTaxCode
    {
        public string ListId;
        public DateTime Created;
        public DateTime Modified;
        public string EditSequence;
        public string Name;
        public bool IsActive;
        public bool IsTaxable;
        public string Description;
        public cQBSalesTaxCode()
        {
            Clear();
        }

        public void Clear()
        {
            ListId = "";
            Created = DateTime.MinValue;
            Modified = DateTime.MinValue;
            EditSequence = "";
            Name = "";
            IsActive = false;
            IsTaxable = false;
            Description = "";
        }
    }
}
