/*
 * Exception that carries only a message, optionally with its inner exception, both passed straight
 * to the base Exception.
 */
using System;

namespace Melnotro.Designer.Mechatronic
{
    public class InformationMessageException : Exception
    {
        public InformationMessageException(string message)
            : base(message)
        {
        }

        public InformationMessageException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
