/*
 * Starts a comparison of a local project against a specific or the last revision; both hidden
 * calls take a callback object and return an untyped result.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPWorkspaceHelper
{
    [DispId(6136)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CompareLocalProjectWithSpecificRevision(string argProjectPath, int argRevisionType, string argRevisionID, int argDocumentType, bool argShowPrepareDialog, object argCallback);

    /// <summary>
    /// Matches the specific-revision call minus argRevisionID; revision and document types pass as
    /// raw ints.
    /// </summary>
    [DispId(6135)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CompareLocalProjectWithLastRevision(string argProjectPath, int argRevisionType, int argDocumentType, bool argShowPrepareDialog, object argCallback);
}
