/*
 * Declares a dispatch-only COM contract that reads one comment: its timestamps, author
 * identifiers, text and thread id.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_Comment
{
    /// <summary>
    /// Timestamps come back as double, so callers must convert them to dates themselves.
    /// </summary>
    [DispId(2626)]
    double GetCREATEDAT();

    [DispId(2627)]
    string GetCreatedByGUID();

    [DispId(2628)]
    string GetGUID();

    [DispId(2629)]
    double GetLastModifiedAt();

    [DispId(2630)]
    string GetLastModifiedBy();

    /// <summary>
    /// This is a separate member with its own id from GetLastModifiedAt at 2629, even though both
    /// return doubles.
    /// </summary>
    [DispId(2631)]
    double GetMODIFIEDAT();

    [DispId(2632)]
    string GetModifiedByGUID();

    [DispId(2633)]
    string GetText();

    [DispId(2634)]
    string GetTHREADID();
}
}
