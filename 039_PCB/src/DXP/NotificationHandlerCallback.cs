namespace DXP
{
    /// <summary>
    /// Callback that NotificationHandler hands each host notification to (null when the host
    /// object is not an INotification).
    /// </summary>
    public delegate void NotificationHandlerCallback(INotification argNotification);
}
