namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A notification the collaboration service answers a push with: the channel it goes to and its message.
    /// </summary>
    public class NotificationData
    {
        public string ChannelName { get; set; }
        public NotificationMessage Message { get; set; }
    }
}
