using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Represents a notification about a vault document which is released without a file.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultFileLessDocumentNotification : INotification
{
    #region MethodsVisible
    /// <summary>
    /// Enables access to the code of the notification.
    /// </summary>
    [DispId(2857)]
    int GetCode();
    
    /// <summary>
    /// Represents the GUID of the vault where the document resides.
    /// </summary>
    [DispId(2858)]
    string GetVaultGUID();
    
    /// <summary>
    /// Represents the HRID of the vault where the document resides.
    /// </summary>
    [DispId(2859)]
    string GetVaultHRID();
    
    /// <summary>
    /// Represents the GUID of the document revision.
    /// </summary>
    [DispId(2860)]
    string GetRevisionGUID();
    
    /// <summary>
    /// Represents the HRID of the document revision.
    /// </summary>
    [DispId(2861)]
    string GetRevisionHRID();
    
    /// <summary>
    /// Returns the title of the source document.
    /// </summary>
    [DispId(2862)]
    string GetDisplayName();
    
    /// <summary>
    /// Checks whether the document is locked or not.
    /// </summary>
    [DispId(2863)]
    bool GetLocked();
    
    /// <summary>
    /// Represents original file name for released files.
    /// </summary>
    [DispId(2864)]
    string GetFileName();
    #endregion
}
