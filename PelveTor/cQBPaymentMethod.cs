/*
 * Holds one payment method entry: id, creation and modification times, edit sequence, name, active
 * flag and type.
 */
using System;

namespace PelveTor
{
    public class cQBPaymentMethod
    {
        public string ListId;
        public DateTime Created; 
        public DateTime Modified; 
        public string EditSequence; 
        public string Name; 
        public bool IsActive; 
        public string PaymentMethodType;

        public cQBPaymentMethod()
        {
            this.Clear();
        }


        /// <summary>
        /// The constructor calls this, so every string field starts empty rather than null and
        /// IsActive starts false.
        /// </summary>
        public void Clear()
        {
            ListId = "";
            Created = DateTime.MinValue;
            Modified = DateTime.MinValue;
            EditSequence = "";
            Name = "";
            IsActive = false;
            PaymentMethodType = "";
        }
    }
}
