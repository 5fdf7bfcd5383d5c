namespace Melnotro.Infrastructure.Interactivity.Confirmation
{
    /// <summary>
    /// Specifies identifiers to indicate the return value of a confirmation. 
    /// </summary>
    public enum ConfirmationResult
    {
        /// <summary>
        /// Canceled is the first member, so an unset result counts as not confirmed.
        /// </summary>
        Canceled,

        Confirmed,
    }
}
