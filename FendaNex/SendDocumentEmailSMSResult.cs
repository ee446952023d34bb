/*
 * A CallResults subclass that adds no members and keeps the inherited success flag and error text.
 */
namespace FendaNex
{
    public class SendDocumentEmailSMSResult : CallResults
    {
    }
}
