using SharingService.Contracts.DTO;
using System.Runtime.Serialization;

namespace SharingService.Contracts.Token
{
    /// <summary>
    /// Request arguments for creation token.
    /// </summary>
    [DataContract(Namespace = SharingConstants.ContractNamespace)]
    public class CreateTokenForSubject
    {
        /// <summary>
        /// Gets or sets the id of tenat to which are associated subject.
        /// </summary>
        [DataMember]
        public string TenatId { get; set; }

        /// <summary>
        /// Gets or sets the ids of subject of creating token.
        /// </summary>
        [DataMember]
        public string SubjectId { get; set; }

        /// <summary>
        /// Gets or sets minimal access right of creating token.
        /// </summary>
        [DataMember(IsRequired = false)]
        public AccessRight? AccessRight { get; set; }
    }

}
