using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Extends Version Control Server (VCS) based project commands with multi-check-in and multi-check-out functionality. This interface is accessible from the current workspace object.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsBasedProjectCommands
{
    #region MethodsHidden
    /// <summary>
    /// Adds the specified project to a vault without a UI.
    /// </summary>    
    [DispId(2307)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddProjectToVCSNoUI(object argVCSProject, object argDesignVault, object argFileNames, string argProject, string argProjectVCSPath, string argComment);
    
    /// <summary>
    /// Adds all the documents of a folder, recursively to a vault without a UI.
    /// </summary>    
    [DispId(2308)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddProjectFolderToVCS(object argVCSProject, object argDesignVault, string argProjectFileName, string argProjectVCSPath);
    
    /// <summary>
    /// Multi-Checkouts the project without a UI.
    /// </summary>
    [DispId(2309)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CheckoutProjectNoUI(object argDesignVault, string argLocalPath, string argVCSPath, string argRelPath, int argRevisionID);
    
    /// <summary>
    /// Multi-Checkin (commit) the project. If the user does not select a single file, all files within the folder (including child folders) are checked in.
    /// </summary>
    [DispId(2310)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CommitProject(object argVCSProject, string argProject);
    
    /// <summary>
    /// Gets the number of registered VCS providers.
    /// </summary>
    [DispId(2311)]
    int GetVcsProvidersCount();
    
    /// <summary>
    /// Gets the VCS provider with the specified index.
    /// </summary>
    [DispId(2312)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVcsProvider(int argIndex, out bool argEnabled);
    
    /// <summary>
    /// Adds the specified VCS repository. Usually you call this function before calling CommitProject or other Multi-Checkin (commit), or checkin even in the background.
    /// </summary>
    [DispId(2313)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddVCSRepository(string argRepositoryName, string argRepositoryPath, string argManagedRepositoryGUID, string argWorkingCopyDir, int argProviderType, int argCreateKind, int argRepositoryType);
    
    /// <summary>
    /// Gets the design vault by GUID.
    /// </summary>
    [DispId(2314)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDesignVaultByGUID(string argRepositoryGUID);
    
    /// <summary>
    /// Gets the vault information from the vault with the specified path.
    /// </summary>
    [DispId(2557)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool SelectRepositoryPath(object argDesignVault, ref string argProjectVCSPath);
    
    /// <summary>
    /// Gets the design vault by the specified repository path.
    /// </summary>
    [DispId(3137)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDesignVaultByPath(string argRepositoryPath);
    #endregion
}
