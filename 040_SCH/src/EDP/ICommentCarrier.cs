/*
 * Late-bound interface holding a command executor. It is read through the hidden
 * Internal_GetCommandExecutor and replaced through SetCommandExecutor, both using untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentCarrier
    {
        [DispId(525479)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetCommandExecutor();
        [DispId(525457)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetCommandExecutor(object argValue);
    }
}
