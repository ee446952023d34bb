namespace FendaNex
{
    /// <summary>
    /// The outcome of a call the screens act on: its status and the message to show.
    /// </summary>
    public class UIReply
    {
        public eUIReplyStatus status;
        public string description;

        public UIReply()
        {
            status = eUIReplyStatus.failed;
            description = "";
        }

        public UIReply(eUIReplyStatus status, string description)
        {
            this.status = status;
            this.description = description ?? "";
        }
    }
}
