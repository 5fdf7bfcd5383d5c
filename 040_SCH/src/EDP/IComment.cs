/*
 * Read-only late-bound view of a comment: its id, the id of its thread, and its text.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComment
    {
        [DispId(525385)] string GetId();
        [DispId(525458)] string GetThreadId();
        [DispId(525399)] string GetText();
    }
}
