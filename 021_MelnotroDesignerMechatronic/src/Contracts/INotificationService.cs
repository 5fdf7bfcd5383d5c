using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Parameterless callback raised when a project changes.
    /// </summary>
    public delegate void ProjectChangedHandler();

    /// <summary>
    /// Provides means for sending text messages to a build server and (optionally) notify
    /// provided notification subscribers (a GUID of the subscrbing notification receiver).
    /// </summary>
    public interface INotificationService
    {
        /// <summary>
        /// Older notification event; NewNotificationEx carries extended arguments.
        /// </summary>
        event EventHandler<NewNotificationEventArgs> OnNewNotificationHandler;

        /// <summary>
        /// Triggered whenever a new notification is received.
        /// </summary>
        event EventHandler<NewNotificationEventExArgs> NewNotificationEx;

        /// <summary>
        /// Designed exclusively as a way for external platform systems to provide a progress indication
        /// during "slow" operations (such as resource updates) via the notification service.
        /// The text messages, however, can prove useful even during general ("fast") sync operations
        /// and provide an additional layer of context information that the Collaboration Manager's
        /// design communication service can benefit from.
        /// </summary>
        void SendNotification(NotificationMessage message);

        /// <summary>
        /// Designed exclusively as a way for external platform systems to provide a progress indication
        /// during "slow" operations (such as resource updates) via the notification service.
        /// The text messages, however, can prove useful even during general ("fast") sync operations
        /// and provide an additional layer of context information that the Collaboration Manager's
        /// design communication service can benefit from.
        /// </summary>
        void SendNotification(string argProjectGuid, string message);
        /// <summary>
        /// Subscription is per project GUID; pair each Subscribe with Unsubscribe for the same
        /// GUID.
        /// </summary>
        void Subscribe(string argProjectGuid);
        void Unsubscribe(string argProjectGuid);

        /// <summary>
        /// Raises the notification event for the project locally, as if its change had come from the server.
        /// </summary>
        void MockChangeNotificationInternal(string argProjectGuid);
    }
}
