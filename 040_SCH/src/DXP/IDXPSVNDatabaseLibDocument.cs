/*
 * Reads a database library document's file name, library search path and repository URL.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPSVNDatabaseLibDocument
{
    [DispId(685)]
    string GetFileName();

    [DispId(686)]
    string GetLibrarySearchPath();

    [DispId(687)]
    string GetRepositoryURL();
}
