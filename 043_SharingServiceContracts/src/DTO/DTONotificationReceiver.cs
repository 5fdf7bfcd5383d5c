/*
 * Identifies one notification recipient by a required user id, with an optional user name.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Info of recepient for notification.
    /// </summary>
    [DataContract]
    public class DTONotificationReceiver
    {
        /// <summary>
        /// Required, so deserialization fails when it is absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UserId { get; set; }

        [DataMember(IsRequired = false)]
        public string UserName { get; set; }
    }
}
