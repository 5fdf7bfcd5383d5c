using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Push notification type.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfPushNotificationType
    {
        /// <summary>
        /// An object was added to manager.
        /// </summary>
        [EnumMember]
        ObjectAdded,

        /// <summary>
        /// An object was deleted from manager.
        /// </summary>
        [EnumMember]
        ObjectDeleted,

        /// <summary>
        /// An object was modified on manager.
        /// </summary>
        [EnumMember]
        ObjectModified
    }
}
