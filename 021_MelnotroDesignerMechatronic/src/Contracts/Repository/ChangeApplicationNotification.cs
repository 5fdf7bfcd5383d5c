// Notification sent on a project's channel when a revision's changes were applied (048's pull dialog and 059's pull
// view send it after PutApplyChanges; 044's server activities read it back with StringUtilities.TryDeserialize).
// No part declared it; written from those callers.
namespace Melnotro.Designer.Mechatronic.Contracts.Repository
{
    public class ChangeApplicationNotification
    {
        /// <summary>The application record PutApplyChanges made.</summary>
        public string ChangeApplicationGuid { get; set; }

        /// <summary>The revision (collaboration) whose changes were applied.</summary>
        public string CollaborationGuid { get; set; }

        public string ProjectGuid { get; set; }

        /// <summary>The notification as the JSON text a NotificationMessage carries.</summary>
        public string Serialize()
        {
            return StringUtilities.Serialize(this);
        }
    }
}
