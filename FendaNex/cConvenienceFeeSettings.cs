/*
 * Splits a flag string into seven single-character flags, one per payment kind, in fixed positions
 * 0 to 6 (credit card through crypto). The constructor and later callers both go through
 * Update_Flags.
 */
namespace FendaNex
{
    public class cConvenienceFeeSettings
    {
        public string CreditCard = "N";
        public string ElectronicCheck = "N";
        public string PaperCheck = "N";
        public string PINDebit = "N";
        public string Gift = "N";
        public string Cash = "N";
        public string Crypto = "N";

        public cConvenienceFeeSettings(string settings="")
        {
            this.Update_Flags(settings);
        }
        public void Update_Flags(string settings)
        {
            // Example: a six-long "YNNNYN" becomes "YNNNYNN". Null, empty or any other length
            // under seven becomes all "N". Characters past the seventh are ignored.
            if(string.IsNullOrEmpty(settings) || settings.Length < 7)
            {
                if(settings != null && settings.Length ==6)
                {
                    settings = settings + "N";
                }
                else
                {
                    settings = "NNNNNNN";
                }
            }
            this.CreditCard = settings.Substring(0,1);
            this.ElectronicCheck = settings.Substring(1,1);
            this.PaperCheck = settings.Substring(2,1);
            this.PINDebit = settings.Substring(3,1);
            this.Gift = settings.Substring(4,1);
            this.Cash = settings.Substring(5,1);
            this.Crypto = settings.Substring(6, 1);
        }
    }
}
