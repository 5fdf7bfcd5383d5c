namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Not marked as a data contract, unlike the other enums here; it travels inside
    /// DTOSubjectRepresentation.Availability. Undefined is 0 and is the default.
    /// </summary>
    public enum DTOSubjectRepresentationAvailability
    {
        /// <summary>
        /// Default, subject not available
        /// </summary>
        Undefined,

        /// <summary>
        /// Subject not available
        /// </summary>
        Unavailable,

        /// <summary>
        /// Subject not available but the conversion is in progress
        /// </summary>
        Pending,
        
        /// <summary>
        /// Subject available
        /// </summary>
        Available,

        /// <summary>
        /// Subject not available, conversion or transmission failed. Retry available.
        /// </summary>
        Faulted
    }
}
