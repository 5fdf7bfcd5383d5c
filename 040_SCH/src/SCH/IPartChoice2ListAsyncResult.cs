/*
 * Combines the async catalog result with a hidden getter for the part choice list, returned as an
 * untyped object under DispId 515232.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice2ListAsyncResult : IPartCatalog2AsyncResult, IPartCatalog2Result
    {
        [DispId(515232)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoiceList();
    }
}
