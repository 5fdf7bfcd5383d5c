/*
 * Declares a late-bound COM interface with two lookups, each returning a PCB library path as a
 * string. One takes vault and revision GUIDs, and the other takes a source library name, a
 * database table name and a design item ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISCH_HarnessDocumentInterface
    {
        [DispId(0x809b0)]
        string GetManagedComponentPCBLibraryPath(string argVaultGUID, string argRevisionGUID);
        [DispId(0x809b1)]
        string GetLocalComponentPCBLibraryPath(string argSourceLibraryName, string argDatabaseTableName, string argDesignItemID);
    }
}
