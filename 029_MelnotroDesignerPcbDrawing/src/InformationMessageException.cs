using System;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// A failure whose message is meant for the user as it stands (a board that is not available, a file
    /// that cannot be read); callers show the message instead of an error report.
    /// </summary>
    public class InformationMessageException : Exception
    {
        public InformationMessageException(string message) : base(message)
        {
        }

        public InformationMessageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
