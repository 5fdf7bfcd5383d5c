/*
 * Lists the kinds of trustee an access entry can name; explicit values 0 to 5 keep the serialized
 * numbers fixed even if members are reordered.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Possible subject access trustees
    /// </summary>
    [DataContract]
    public enum TrusteeType
    {
        [EnumMember]
        ttPublic = 0,
        [EnumMember]
        ttUser = 1,
        [EnumMember]
        ttGroup = 2,
        [EnumMember]
        ttOrganization = 3,
        [EnumMember]
        ttOwner = 4,
        [EnumMember]
        ttCollaborator = 5
    }
}
