/*
 * Converts between boxed numbers and UIntPtr, choosing 32- or 64-bit arithmetic from the pointer
 * size of the running process.
 */
using System;

namespace EDP
{
    /// <summary>
    /// Static class UIntPtrHelper
    /// </summary>
    public static class UIntPtrHelper
    {
        /// <summary>FromObject</summary>
        /// <param name="value">object</param>
        /// <returns>UIntPtr</returns>
        public static UIntPtr FromObject(object value)
        {
            if (UIntPtr.Size == 4)
            {
                // Convert.ToUInt32 throws OverflowException on a negative number, so a negative
                // int is reinterpreted bit for bit instead: -1 gives 4294967295.
                if (value is int && (Int32)value < 0)
				{
					return (UIntPtr)(UInt32)(Int32)value;
				}
                else
                {
                    return (UIntPtr)Convert.ToUInt32(value);
                }
            }
            else
            {
                // A negative int is sign-extended, so -1 gives 18446744073709551615; negative
                // values of other types still reach Convert and throw.
                if (value is int && (Int32)value < 0)
                {
                    return (UIntPtr)(UInt64)(Int64)(Int32)value;
                }
                else
                {
                    return (UIntPtr)Convert.ToUInt64(value);
                }
            }
        }
        /// <summary>ToObject</summary>
        /// <param name="value">UIntPtr</param>
        /// <returns>object</returns>
        public static object ToObject(UIntPtr value)
        {
            // Boxes a uint on 32-bit and a ulong on 64-bit, so unboxing must use the matching
            // type.
            if (IntPtr.Size == 4)
            {
                return value.ToUInt32();
            }
            else
            {
                return value.ToUInt64();
            }
        }
    }
}
