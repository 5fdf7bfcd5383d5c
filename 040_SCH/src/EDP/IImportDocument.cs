/*
 * Declares a single call that imports a named file in a given format string and reports the
 * outcome as a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IImportDocument
{
    [DispId(508214)]
    bool FileImport(
		[In] string argFileName,
		[In] string argFormat);
}
