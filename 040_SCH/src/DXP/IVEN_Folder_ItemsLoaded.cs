using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides information about the item revisions loaded to be displayed by Vault Explorer.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVEN_Folder_ItemsLoaded : IVaultExplorerNotification
{
    #region MethodsVisible
    /// <summary>
    /// Retrieves the total item revisions loaded in the folder which is REALIZED(Displayed) by the Vault Explorer.
    /// </summary>
    [DispId(3714)]
    int GetTotalItemsCount();

    /// <summary>
    /// Retrieves the item revisions loaded in the current page of folder which is REALIZED(Displayed) by the Vault Explorer.
    /// </summary>
    [DispId(3715)]
    int GetCurrentPageItemsCount();

    /// <summary>
    /// Retrieves the index of current page of folder which is REALIZED(Displayed) by the Vault explorer.
    /// </summary>
    [DispId(3716)]
    int GetCurrentPage();
    #endregion
}
