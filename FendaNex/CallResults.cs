/*
 * A call's outcome: a success flag and error text, set to failed by default.
 */
namespace FendaNex
{
    public class CallResults
    {
        public bool success = false;
        public string errorMsg = "";
    }
}
