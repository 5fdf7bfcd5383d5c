namespace Melnotro.Infrastructure.Interactivity.Confirmation
{
    /// <summary>
    /// Specifies identifiers to indicate the return value of a dialog box. 
    /// </summary>
    public enum DialogProcessResult
    {
        /// <summary>
        /// Cancel is the first member and so the default, meaning an unset result reads as Cancel.
        /// </summary>
        Cancel,

        OK,

        Yes,

        No,

        Ignore,

        Accept,
    }
}
