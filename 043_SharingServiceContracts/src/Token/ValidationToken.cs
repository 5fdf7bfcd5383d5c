using SharingService.Contracts.DTO;
using System.Runtime.Serialization;

namespace SharingService.Contracts.Token
{
    /// <summary>
    /// Request arguments for toke validation.(Token for subjects)
    /// </summary>
    [DataContract(Namespace = SharingConstants.ContractNamespace)]
    public class ValidationToken
    {
        /// <summary>
        /// Gets or sets the value of token.
        /// </summary>
        [DataMember]
        public string Token { get; set; }

         /// <summary>
        /// Gets or sets the ids of subjects of validating token.
        /// </summary>
        [DataMember]
        public string[] IdOfObjects { get; set; }

        /// <summary>
        /// Gets or sets minimal access right of validating token.
        /// </summary>
        [DataMember(IsRequired = false)]
        public AccessRight? AccessRight { get; set; }
    }
}
