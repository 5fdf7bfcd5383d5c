using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>
    /// Marshalling constants named in the interface declarations' [MarshalAs] attributes.
    /// VARIANT_BOOL: the host passes booleans as COM VARIANT_BOOL (-1 true, 0 false).
    /// </summary>
    public static class Globals
    {
        public const UnmanagedType VARIANT_BOOL = UnmanagedType.VariantBool;
    }
}
