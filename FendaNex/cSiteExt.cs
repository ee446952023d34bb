/*
 * Extends cSite with a company record that Clear resets to null along with every base field.
 */
using VeldeDex;

namespace FendaNex
{
    public class cSiteExt : cSite
    {
        public PelviRia.CompanyRecordData companyrecord;
        public cSiteExt()
        {
            this.Clear();
        }
        public new void Clear()
        {
            base.Clear();
            companyrecord = null;
        }
    }
}
