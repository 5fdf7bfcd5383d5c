/*
 * Adds to IInterfaceList an int-indexed hidden accessor that returns one component identifier as
 * an untyped object for the caller to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoiceComponentIDList : IInterfaceList
    {
        [DispId(526477)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentID(int argI);
    }
}
