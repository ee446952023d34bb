/*
 * Carries a send-session form's outcome: a success flag, the delivery method, email, cc and phone
 * recipients, format flags, and the SMS and email texts.
 */
using System.Windows.Forms;
using VeldeDex;

namespace FendaNex
{
    public class ShowSendSessionFormResult
    {
        public bool success;
        public SendSessionDeliveryMethod DeliveryMethod;
        public string email;
        public string cc_email;
        public string phone;
        public bool send_html;
        public bool UseLocalEmailClient;

        public string SMSMessage;
        public string EmailMessage;

        public ShowSendSessionFormResult()
        {
            Clear();
        }

        /// <summary>
        /// Resets strings to empty rather than null, flags to false and the method to None; the
        /// constructor calls it, so new instances start in this state.
        /// </summary>
        public void Clear()
        {
            success = false;
            DeliveryMethod = SendSessionDeliveryMethod.None;
            email = "";
            cc_email = "";
            phone = "";
            send_html = false;
            UseLocalEmailClient = false;
            SMSMessage = "";
            EmailMessage = "";
        }
    }
}
