/*
 * Pairs a vendor account's full name with its id; Clear resets both to empty strings.
 */
using System;

namespace PelveTor
{
    public class VendorAccountRef
    {
        public String fullname;
        public string id;
        public VendorAccountRef()
        {
            Clear();
        }
        public void Clear()
        {
            fullname = "";
            id = "";
        }
    }
}
