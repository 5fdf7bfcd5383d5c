/*
 * Registry keyed by content-type string: Add stores an untyped generator object under a content
 * type, and Internal_Get returns the entry for a type as object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeneratorRegistry
    {
        [DispId(4006)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_Get(string argContentType);
        [DispId(4007)][EditorBrowsable(EditorBrowsableState.Never)] void Add(string argContentType, object argGenerator);
    }

}
