using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Contains info about single ACL item - a person some subject has been shared with.
    /// Also contains some information about the person itslef (Name and Surname)
    /// </summary>
    [DataContract]
    public class DTOSubjectShare
    {
        /// <summary>
        /// Identity of the party the subject is shared with.
        /// </summary>
        [DataMember]
        public string Trustee;
        /// <summary>
        /// Kind of trustee in Trustee.
        /// </summary>
        [DataMember]
        public TrusteeType TrusteeType;
        /// <summary>
        /// Subject the entry belongs to.
        /// </summary>
        [DataMember]
        public string SubjectId;
        /// <summary>
        /// First name of the person.
        /// </summary>
        [DataMember]
        public string FirstName;
        /// <summary>
        /// Last name of the person.
        /// </summary>
        [DataMember]
        public string LastName;
        /// <summary>
        /// Rights granted, as flags.
        /// </summary>
        [DataMember]
        public AccessRight AccessRights;
        /// <summary>
        /// Expiry as a long, unlike the DateTime ExpiresAt in DTOAcl and DTOSubject, so convert
        /// between them explicitly.
        /// </summary>
        [DataMember]
        public long ExpiresAt;

        /// <summary>
        /// Card type of the person.
        /// </summary>
        [DataMember]
        public string CardType;

        /// <summary>
        /// Card number of the person.
        /// </summary>
        [DataMember]
        public string CardNumber;
        /// <summary>
        /// Owner, access list entry or pending invite.
        /// </summary>
        [DataMember]
        public SubjectShareType ShareType;
    }
}
