using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides functions that are necessary to acquire vault document folders and item revisions from other companies vault.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultAcquisitionServer
{
    #region MethodsHidden
    /// <summary>
    /// Opens the Vault project acquisition dialog.
    /// 
    /// Opens the dialog with preconfigured document item revisions. These document revisions will be taken from the specified vault.
    /// </summary>
    [DispId(4034)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RunAcquisitionDialog(string argVaultGUID, object argRevisionGUIDs);
    
    /// <summary>
    /// Runs the acquisition dialog with documents folders as a parameter.
    /// </summary>
    [DispId(4035)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RunAcquisitionDialogForFolders(string argVaultGUID, object argFolderGUIDs);
    
    /// <summary>
    /// Gets the transport set of supported acquistion content types.
    /// 
    /// This transport set will be used as the content type filter of the Vault Explorer when the user wants to acquire new item revisions from other vaults.
    /// 
    /// This set also represents the content types of the objects which are possible to be acquired. If other document types are returned, the Vault Explorer will not accept these documents. The only exception is the root document of the BSV assembly structure. It acquisition is allowed even for not a supported content type.
    /// 
    /// @see DXP::ITransportSet
    /// </summary>
    [DispId(4036)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AcquirableContentTypes();
    
    /// <summary>
    /// Acquire documents and document folders from some vault into another vault.
    /// </summary>
    [DispId(4680)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_RunAcquisition(string argSourceVaultGUID, string argTargetVaultGUID, object argRevisionGUIDs);
    #endregion
}
