/*
 * Signals a cancellation the user chose; because it derives from OperationCanceledException,
 * handlers for that type also catch it.
 */
using System;

namespace Melnotro.Infrastructure
{
    public class OperationCanceledByUserException : OperationCanceledException
    {
        public OperationCanceledByUserException()
        { }

        public OperationCanceledByUserException(String message)
            : base(message)
        { }

        public OperationCanceledByUserException(String message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
