using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Retrieves the information from a merge conflict. The vault Workspace uses this interface to display a merge conflict dialog. It is queried by the versioning server.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsConflictData
{
    #region MethodsVisible
    /// <summary>
    /// Gets the path to the local file.
    /// </summary>    
    [DispId(6519)]
    string GetFilePath();
    
    /// <summary>
    /// Sets the file path.
    /// </summary>
    [DispId(6524)]
    void SetFilePath(string argValue);

    /// <summary>
    /// Gets our file's modification. The value returned is an EDM_VCS_FileModification value.
    /// </summary>
    [DispId(6526)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetOurFileModification();
    
    /// <summary>
    /// Sets our file's modification.
    /// </summary>
    [DispId(6521)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetOurFileModification(int argValue);
    
    /// <summary>
    /// Gets their file's modification. The value returned is an EDM_VCS_FileModification value.
    /// </summary>
    [DispId(6517)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetTheirFileModification();
    
    /// <summary>
    /// Sets their file's modification.
    /// </summary>
    [DispId(6529)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetTheirFileModification(int argValue);
    
    /// <summary>
    /// Gets the ancestor file path.
    /// </summary>
    [DispId(6531)]
    string GetAncestorFilePath();
    
    /// <summary>
    /// Sets the ancestor file path.
    /// </summary>
    [DispId(6533)]
    void SetAncestorFilePath(string argValue);
    
    /// <summary>
    /// Gets our file path.
    /// </summary>
    [DispId(6534)]
    string GetOurFilePath();
    
    /// <summary>
    /// Sets our file path.
    /// </summary>
    [DispId(6532)]
    void SetOurFilePath(string argValue);
    
    /// <summary>
    /// Gets their file path.
    /// </summary>
    [DispId(6530)]
    string GetTheirFilePath();
    
    /// <summary>
    /// Sets their file path.
    /// </summary>
    [DispId(6535)]
    void SetTheirFilePath(string argValue);
    #endregion
}
