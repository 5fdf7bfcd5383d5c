/*
 * Late-bound entry point whose single member returns the comment service as an untyped object,
 * which callers cast before use.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentServerModule
    {
        [DispId(525483)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetCommentService();
    }
}
