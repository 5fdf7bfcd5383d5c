/*
 * Late-bound, read-only list of comment threads: a count plus a hidden getter that returns each
 * thread by index as an untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentThreadList
    {
        [DispId(525471)] int GetCount();
        [DispId(525497)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetThread(int argIndex);
    }
}
