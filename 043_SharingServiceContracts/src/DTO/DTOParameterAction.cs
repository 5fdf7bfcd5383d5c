using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Parameter action type
    /// </summary>
    [DataContract]
    public enum DTOParameterAction
    {
        /// <summary>
        /// Nothing has to be done (used by subscribers of this service as initial state)
        /// </summary>
        [EnumMember] None = 0,

        /// <summary>
        /// Add new parameter
        /// </summary>
        [EnumMember] Add = 1,

        /// <summary>
        /// Update existing parameter
        /// </summary>
        [EnumMember] Update = 2,

        /// <summary>
        /// Remove existing parameter
        /// </summary>
        [EnumMember] Remove = 3
    }
}
