/*
 * Manages by name the physical documents behind a logical document. It offers a count with indexed
 * reads, clear, add and remove, and control over which document is active, including stepping to
 * the next or previous one and switching back to the logical document.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILogicalDocument
{
    [DispId(508585)]
    int GetPhysicalDocumentCount();
    /// <summary>
    /// Despite the plural name, this returns one document name for the given index, which is meant
    /// to be read against GetPhysicalDocumentCount.
    /// </summary>
    [DispId(508586)]
    string GetPhysicalDocuments(
		[In] int argIndex);
    [DispId(508587)]
    void ClearPhysicalDocuments();
    [DispId(508588)]
    void AddPhysicalDocument(
		[In] string argDocumentName);
    [DispId(508589)]
    void RemovePhysicalDocument(
		[In] string argDocumentName);
    [DispId(508590)]
    void SetActivePhysicalDocument(
		[In] string argDocumentName);
    [DispId(508591)]
    string GetActivePhysicalDocument();
    [DispId(508592)]
    void SetNextPhysicalDocumentAsActive();
    [DispId(508593)]
    void SetPreviousPhysicalDocumentAsActive();
    [DispId(508594)]
    void SetLogicalDocumentAsActive();
}
