/*
 * Lets a caller push an integer current value into a BSDL item through late-bound dispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBSDLValueHolder
    {
        [DispId(509024)]
        void SetCurrentValue(int argValue);
    }
}
