namespace Melnotro.Infrastructure.Interactivity.Confirmation
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Specifies icons to display on the message box.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Information is the default icon when none is chosen.
        /// </summary>
        Information,

        Warning,

        Error,
    }
}
