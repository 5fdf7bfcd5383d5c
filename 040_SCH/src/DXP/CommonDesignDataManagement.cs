/*
 * Declares more IDispatch-bound COM interfaces: undo and redo command names, read-only
 * version-control settings and repository details, a conflict-resolution callback, and
 * notifications. The two notification interfaces extend IVaultExplorerNotification and are handed
 * to IVEN_Broadcaster.BroadcastNotification as untyped objects. Members bind by DispId, so the
 * numbers must match the server.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{

#pragma warning disable // Disable all warnings
/// <summary>
/// IUndoRedoSupport interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUndoRedoSupport {
        [DispId(1854)]
        string GetCommandName_Undo();
        [DispId(1855)]
        string GetCommandName_Redo();

    }

/// <summary>
/// IVCSAddFilesSettings interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVCSAddFilesSettings {
        /// <summary>
        /// This interface has only getters, so from this side the settings are read-only.
        /// </summary>
        [DispId(1033)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLocalProject();
        [DispId(1035)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCommonSourcePath();
        [DispId(1037)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRepositoryPath();
        [DispId(1039)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetModulePath();
        [DispId(1041)]
        bool GetKeepCheckedOut();
        [DispId(1043)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetComment();
        [DispId(1045)]
        bool GetHaveOtherDrives();

    }

/// <summary>
/// IVCSRepository interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVCSRepository {
        [DispId(3147)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGUID();
        [DispId(3148)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        [DispId(3149)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPath();
        /// <summary>
        /// Provider and kind come back as raw ints hidden from completion; no enum mapping is
        /// declared here.
        /// </summary>
        [DispId(3150)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetProvider();
        [DispId(3151)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetKind();
        [DispId(3152)]
        bool GetAccessable();

    }

/// <summary>
/// IVCSResolveConflictCallback interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVCSResolveConflictCallback {
        /// <summary>
        /// The resolver returns a raw int for each file path; its meaning is not defined by this
        /// interface.
        /// </summary>
        [DispId(6376)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_ResolveForFile([MarshalAs(UnmanagedType.BStr)] string argFilePath);
        [DispId(6412)]
        bool HaveAutoResolvedFile();

    }

/// <summary>
/// IVEN_AddFolderListToForceRefresh interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVEN_AddFolderListToForceRefresh : IVaultExplorerNotification {
        /// <summary>
        /// The folder list is passed as an untyped object, and the bool result reports the server's
        /// outcome.
        /// </summary>
        [DispId(3727)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool AddFoldersToList(object argFoldersList);

    }

/// <summary>
/// IVEN_AddNavigationWayPoint interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVEN_AddNavigationWayPoint : IVaultExplorerNotification {
        [DispId(3720)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFolderGUID();
        [DispId(3721)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetItemGUID();
        [DispId(3722)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRevisionGUID();
        /// <summary>
        /// Page index and page size are plain ints, and no range is enforced on this side.
        /// </summary>
        [DispId(3723)]
        int GetPageInFolder();
        [DispId(3724)]
        int GetPageSize();
        [DispId(3725)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDescription();
        [DispId(3726)]
        bool GetFiltered();

    }

/// <summary>
/// IVEN_Broadcaster interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVEN_Broadcaster {
        /// <summary>
        /// The notification is passed as object, so any notification interface can be sent, and
        /// type checks happen only in the server.
        /// </summary>
        [DispId(3496)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BroadcastNotification(object argNotification);

    }

#pragma warning restore // Restore all warnings
}
