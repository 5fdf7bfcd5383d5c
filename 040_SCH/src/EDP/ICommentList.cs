/*
 * Late-bound, read-only list of comments: a count plus a hidden getter that returns each comment
 * by index as an untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentList
    {
        [DispId(525447)] int GetCount();
        [DispId(525492)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetComment(int argIndex);
    }
}
