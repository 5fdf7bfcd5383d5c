using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Represents the properties of a version control system (VCS) design vault. Only a VCS design vault can be contacted by a workspace, where an external VCS is used to store versioned files and functions.
///
/// @see DXP::IVault
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsDesignVault
{
    #region MethodsVisible
    /// <summary>
    /// Commits the creation of the vault. This method can be used to create empty repository (vault).
    /// </summary>
    [DispId(1081)]
    string CommitCreation();
    
    /// <summary>
    /// Copies the selected vault to the target vault.
    /// </summary>
    [DispId(1082)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CopyTo(object argVault);
    
    /// <summary>
    /// Gets the name of the vault.
    /// </summary>
    [DispId(1083)]
    string GetName();
    
    /// <summary>
    /// Gets the status of the selected design data, which indicates that the design vault is active or not.
    /// </summary>
    [DispId(1084)]
    bool GetActivated();
    
    /// <summary>
    /// Gets the version control-system (VCS) provider for the design vault.
    /// </summary>
    [DispId(1085)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProvider();
    
    /// <summary>
    /// Gets the provider type of the design vault. The return value is one of the EDM_VCS_ProviderType enumeration parameters.
    /// </summary>
    [DispId(1086)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProviderType();
    
    /// <summary>
    /// Gets the kind of external repository address for the vault. A repository address contains repository settings, like the server address and connecting port for the VCS.
    /// </summary>
    [DispId(1087)]
    string GetRepositoryAddress();
    
    /// <summary>
    /// Imports the file names into the design vault.
    /// </summary>
    [DispId(1088)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string Import(object argVCSProject, string argPath, string argLocalPath, object argFileNames, string argComment);
    
    /// <summary>
    /// Initializes the vault with the specified versioned vault parameters.
    /// </summary>
    [DispId(1089)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Initialize(object argVCSProject, string argPath, string argLocalPath);
    
    /// <summary>
    /// Checks whether the vault and the specified vault are equal.
    /// </summary>
    [DispId(1090)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsEqual(object argVault);
    
    /// <summary>
    /// Loads the vault from the settings ini file.
    /// </summary>
    [DispId(1091)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool LoadFromIni(object argReader, string argSectionName, string argSuffix);
    
    /// <summary>
    /// Opens the vault properties dialog.
    /// </summary>
    [DispId(1092)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RunPropertiesForm(object argExistingNames, bool argCreateNew);
    
    /// <summary>
    /// Saves the current vault to a settings ini file.
    /// </summary>
    [DispId(1093)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SaveToIni(object argWriter, string argSectionName, string argSuffix);
    
    /// <summary>
    /// Sets the name of the vault.
    /// </summary>
    [DispId(1094)]
    void SetName(string argValue);
    
    /// <summary>
    /// Sets the vault status. The selection of the design vault is not available when the status is false.
    /// </summary>
    [DispId(1095)]
    void SetActivated(bool argValue);
    
    /// <summary>
    /// Sets the repository address of the design vault. A repository address can contain various repository settings (depends on the VCS).
    /// </summary>
    [DispId(1096)]
    void SetRepositoryAddress(string argValue);
    
    /// <summary>
    /// Gets the current working copy status of the design vault.
    /// </summary>
    [DispId(1097)]
    string Status();
    
    /// <summary>
    /// Gets the login user name for the VCS.
    /// </summary>
    [DispId(2294)]
    string GetUserName();
    
    /// <summary>
    /// Sets the login user name for the VCS.
    /// </summary>
    [DispId(2295)]
    void SetUserName(string argValue);
    
    /// <summary>
    /// Gets a password to access the VCS.
    /// </summary>
    [DispId(2296)]
    string GetPassword();
    
    /// <summary>
    /// Sets a password necessary to access the VCS.
    /// </summary>
    [DispId(2297)]
    void SetPassword(string argValue);
    
    /// <summary>
    /// Gets the default working copy for the design vault.
    /// </summary>
    [DispId(2298)]
    string GetDefaultWorkingCopy();
    
    /// <summary>
    /// Sets the default working copy for the vault.
    /// </summary>
    [DispId(2299)]
    void SetDefaultWorkingCopy(string argValue);
    
    /// <summary>
    /// Gets the kind of the creation repository.
    /// </summary>
    [DispId(2300)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetCreateKindKind();
    
    /// <summary>
    /// Sets the kind of the creation repository.
    /// </summary>
    [DispId(2301)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetCreateKindKind(int argValue);
    
    /// <summary>
    /// Gets the repository address only.
    /// </summary>
    [DispId(2302)]
    string GetRepositoryAddressOnly();
    
    /// <summary>
    /// Gets the type reference to the used repository. The information determines whether the repository is internal or external.
    /// </summary>
    [DispId(2303)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetRepositoryType();
    
    /// <summary>
    /// Sets the kind of used repository.
    /// </summary>
    [DispId(2304)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetRepositoryType(int argValue);
    
    /// <summary>
    /// Gets the unique managed design vault ID.
    /// </summary>
    [DispId(2305)]
    string GetManagedRepositoryGUID();
    
    /// <summary>
    /// Sets the unique managed design vault ID.
    /// </summary>
    [DispId(2306)]
    void SetManagedRepositoryGUID(string argValue);
    #endregion
}
