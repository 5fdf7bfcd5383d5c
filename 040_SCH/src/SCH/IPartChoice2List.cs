/*
 * Adds to the DXP IInterfaceList an int-indexed hidden accessor that returns one part choice as an
 * untyped object for the caller to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice2List : IInterfaceList
    {
        [DispId(513718)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoice(int argI);
    }
}
