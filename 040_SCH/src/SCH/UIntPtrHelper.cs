/*
 * Converts between boxed integers and nuint, choosing 32- or 64-bit handling from the pointer
 * size; PrintParams uses it for its device-context handle.
 */
using System;

namespace SCH
{
    public static class UIntPtrHelper
    {
        public static nuint FromObject(object value)
        {
            if(UIntPtr.Size == 4)
            {
                // Negative ints keep their bit pattern, so -2 becomes 0xFFFFFFFE, where
                // Convert.ToUInt32 would throw an overflow.
                if(value is int && ((int)value) < 0) return (uint)((int)value);
                return Convert.ToUInt32(value);
            }
            else
            {
                if(value is int && ((int)value) < 0) return (nuint)((long)((int)value));
                return (nuint)Convert.ToUInt64(value);
            }
        }

        public static object ToObject(nuint value)
        {
            if(System.IntPtr.Size == 4) return (uint) value;
            return (ulong) value;
        }
    }
}
