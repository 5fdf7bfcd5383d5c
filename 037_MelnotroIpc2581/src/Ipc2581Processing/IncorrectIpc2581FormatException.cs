/*
 * Lets callers raise and catch input errors from the IPC-2581 processing separately, while keeping
 * the standard Exception constructors.
 */
using System;

namespace Melnotro.Ipc2581.Ipc2581Processing
{
    public class IncorrectIPC2581FormatException : Exception
    {
        public IncorrectIPC2581FormatException()
        {
        }

        public IncorrectIPC2581FormatException(string message) :
            base(message)
        {
        }

        public IncorrectIPC2581FormatException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
