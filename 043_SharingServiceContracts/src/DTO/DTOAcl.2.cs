using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Defines user access rights for the specified subject.
    /// </summary>
    [DataContract]
    public class DTOAcl
    {
        /// <summary>
        /// Identifier of the user, group or organization receiving access; how it is read depends
        /// on TrusteeType.
        /// </summary>
        [DataMember]
        public string Trustee;

        /// <summary>
        /// Selects how Trustee is interpreted; ttPublic is value zero, so it is what an unset field
        /// serializes as.
        /// </summary>
        [DataMember]
        public TrusteeType TrusteeType;
      
        /// <summary>
        /// Subject the access entry applies to, so one GrantAccess or RevokeAccess call can touch
        /// several subjects.
        /// </summary>
        [DataMember]
        public string SubjectId;

        /// <summary>
        /// Flags value; combine Read, Update, Create and Delete, or use ReadWrite or Full.
        /// </summary>
        [DataMember]
        public AccessRight AccessRight;

        /// <summary>
        /// If greater than zero defines access restriction - the period of time after which the access will be revoked
        /// automatically
        /// </summary>
        [DataMember]
        public DateTime ExpiresAt;
    }
}
