/*
 * Extends the base catalog result with a hidden getter that returns the part choice list as an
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
    public interface IPartChoice2ListResult : IPartCatalog2Result
    {
        [DispId(513719)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoiceList();
    }
}
