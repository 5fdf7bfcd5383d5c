namespace DXP
{
    /// <summary>
    /// Document notification codes that ServerDocumnet broadcasts on the "melnotro.dxp.document"
    /// channel. Values as in 009's copy of ServerDocumnet and NotificationCode.DocumentNotificationCode.
    /// </summary>
    public static class TNotification
    {
        public const int NOTIFICATION_DocumentFileNameChanged = 4;
        public const int NOTIFICATION_DocumentDirtyChanged = 11;
        public const int NOTIFICATION_DocumentLockStateChanged = 300;
    }
}
