/*
 * Common base for BSDL items, exposing a long and a short description plus the owning entity,
 * which is returned as an untyped object for callers to cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBSDLObject
    {
        [DispId(503427)]
        string GetDescription();

        [DispId(503428)]
        string GetShortDescription();

        [DispId(503429)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEntity();
    }
}
