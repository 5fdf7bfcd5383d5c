/*
 * Declares a dispatch-only COM contract that describes an options set: its names, its host server,
 * and which documents or projects it applies to.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentOptionsSet
{
    [DispId(251)]
    string GetSetName();

    [DispId(252)]
    string GetHostServer();

    [DispId(253)]
    string GetSortName();

    [DispId(254)]
    bool IsAllDocuments();

    [DispId(255)]
    bool IsAllProjects();

    /// <summary>
    /// Unlike the two all-or-nothing checks above, this tests a single document kind passed in as a
    /// string.
    /// </summary>
    [DispId(256)]
    bool IsForDocumentKind(string argKind);
}
}
