/*
 * Adds to IInterfaceList an int-indexed hidden accessor that returns one part identifier as an
 * untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartIdentifierList : IInterfaceList
    {
        [DispId(515205)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartIdentifier(int argI);
    }
}
