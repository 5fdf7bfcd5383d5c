/*
 * Declares a late-bound 3D model item whose only member returns a path string, under the dispatch
 * id just after IA3DModelDocument.SetItems.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    // ----------------------------------------------------------------------
    // INTERFACE: IA3DModelItem
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IA3DModelItem
    {
        [DispId(0x00000b80)]
        string
            GetPath();
    }
}
