/*
 * Carries the outcome of applying a pay source: a success flag, status text, the total and balance
 * as strings, and surcharge and convenience fee error flags.
 */
using System;
using System.Windows.Forms;


namespace FendaNex
{
    public class UsePaySourceResults
    {
        public Boolean success;
        public string Status;
        public string colTotalAmount;
        public string colBalance;
        public bool surcharge_error;
        public bool conveniencefee_error;

        public UsePaySourceResults()
        {
            Clear();
        }


        /// <summary>
        /// Run by the constructor; strings reset to empty rather than null.
        /// </summary>
        public void Clear()
        {
            success = false;
            Status = "";
            colTotalAmount = "";
            colBalance = "";
            surcharge_error = false;
            conveniencefee_error = false;
        }
    }
}
