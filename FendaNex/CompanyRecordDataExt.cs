/*
 * Extends the base company record with a list of site numbers. The copy constructor takes the
 * identifying fields from an existing base record, and ClearExt resets both the base fields and
 * the list.
 */
using System.Collections.Generic;

namespace FendaNex
{
    public class CompanyRecordDataExt : PelviRia.CompanyRecordData
    {
        public List<int> Sites;    // list of sites with no companyid that may or may not be copied to companyid
        public CompanyRecordDataExt() : base()
        {
            Sites = new List<int>();
            Sites.Clear();
        }
        // copy constructor
        public CompanyRecordDataExt(PelviRia.CompanyRecordData source) : base()
        {
            Sites = new List<int>();
            // Only the seven fields below are copied from source; Sites starts empty and is not
            // filled from it.
            this.id = source.id;
            this.domain = source.domain;
            this.clientid = source.clientid;
            this.siteid = source.siteid;
            this.RealmId = source.RealmId;
            this.CompanyName = source.CompanyName;
            this.CompanyFileName = source.CompanyFileName;
            Sites.Clear();
        }

        public void ClearExt()
        {
            // The base Clear does not know about Sites, so the list has to be emptied here as
            // well.
            base.Clear();
            Sites.Clear();
        }
    }
}
