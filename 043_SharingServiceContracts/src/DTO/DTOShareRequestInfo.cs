/*
 * One requested reshare in DTOCreateShareRequest.RequestedReshares, naming a user and the access
 * right asked for.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Metadata of share request.
    /// </summary>
    [DataContract]
    public class DTOShareRequestInfo
    {
        [DataMember(IsRequired = false)]
        public string UserGuid { get; set; }

        [DataMember(IsRequired = false)]
        public string UserName { get; set; }

        /// <summary>
        /// Not nullable, so when omitted it deserializes as the enum's default value.
        /// </summary>
        [DataMember(IsRequired = false)]
        public AccessRight AccessRight { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }
    }
}
