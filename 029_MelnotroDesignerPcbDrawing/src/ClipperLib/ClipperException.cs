/*
 * Exception type that carries a plain message string.
 */
using System;

namespace ClipperLib
{
    class ClipperException : Exception
    {
        public ClipperException(string description) : base(description) {}
    }
} // ClipperLib
