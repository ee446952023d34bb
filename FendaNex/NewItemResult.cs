/*
 * Holds three string identifiers for a newly added item, all starting empty.
 */
namespace FendaNex
{
    public class NewItemResult
    {
        public string ItemId;
        public string AccountId;
        public string AccountFullName;

        public NewItemResult()
        {
            ItemId = "";
            AccountId = "";
            AccountFullName = "";
        }
    }
}
