namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
    /// <summary>
    /// Result of an operation, for reporting to the user.
    /// </summary>
    public enum OperationStatus
    {
        /// <summary>
        /// Operation was successfully completed.
        /// </summary>
        Success,
        /// <summary>
        /// Operation was successfully completed but one or more errors occured.
        /// </summary>
        SuccessWithWarnings,
        /// <summary>
        /// Operation failed.
        /// </summary>
        Failed,
        /// <summary>
        /// Operation wasn't carried out.
        /// </summary>
        NotDone
    }
}
