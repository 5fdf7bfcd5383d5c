using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Represents the interface of the notification observers. These objects observe a notification in a Vault that there is a document which was sent to a file.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultFileLessReleaseNotification : INotification
{
    #region MethodsVisible
    /// <summary>
    /// Represents the GUID of the target revision which holds the released file.
    /// </summary>
    [DispId(2908)]
    string GetTargetRevisionGUID();
    
    /// <summary>
    /// GUID of a vault containing a resulting file with external source document content.
    /// </summary>
    [DispId(2909)]
    string GetTargetVaultGUID();
    
    /// <summary>
    /// Represents the GUID of a source document as a content provider for an external file.
    /// </summary>
    [DispId(2910)]
    string GetOriginalRevisionGUID();
    
    /// <summary>
    /// GUID of a vault containing the source document.
    /// </summary>
    [DispId(2911)]
    string GetOriginalVaultGUID();
    
    /// <summary>
    /// Represents original file name for released files.
    /// </summary>
    [DispId(2912)]
    string GetFileName();
    #endregion
}
