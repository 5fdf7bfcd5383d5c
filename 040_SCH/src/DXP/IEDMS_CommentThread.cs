/*
 * Declares a dispatch-only COM contract that reads a comment thread. It exposes creation and
 * modification stamps and authors, a status int, data and entity strings, and the thread's
 * comments by index.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_CommentThread
{
    [DispId(2351)]
    string GetTHREADID();

    [DispId(2352)]
    double GetCREATEDAT();

    [DispId(2353)]
    string GetCreatedBy();

    [DispId(2354)]
    double GetMODIFIEDAT();

    [DispId(2355)]
    string GetModifiedBy();

    [DispId(2356)]
    double GetLastModifiedAt();

    [DispId(2357)]
    string GetLastModifiedBy();

    /// <summary>
    /// Use this count to bound the indexes passed to Internal_GetComment.
    /// </summary>
    [DispId(2358)]
    int GetCommentsCount();

    /// <summary>
    /// Returns one comment as an untyped object, and the caller has to cast it.
    /// </summary>
    [DispId(2359)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetComment(int argIndex);

    [DispId(2360)]
    string GetData();

    [DispId(2361)]
    string GetENTITYID();

    [DispId(2501)]
    int GetStatus();
}
}
