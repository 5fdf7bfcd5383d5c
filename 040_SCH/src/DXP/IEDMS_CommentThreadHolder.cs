/*
 * Declares a dispatch-only COM contract that returns a project identifier, a thread identifier and
 * thread data, all as strings.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_CommentThreadHolder
{
    [DispId(2282)]
    string GetManagedProjectGUID();

    [DispId(2283)]
    string GetCommentThreadGUID();

    [DispId(2284)]
    string GetCommentThreadData();
}
}
