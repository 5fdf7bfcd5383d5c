/*
 * Drives the release of a project configuration to a vault and its snapshotting in version
 * control, as a dispatch interface over IConfigurationReleaseManager. Actions such as
 * DM_VaultCommitRelease, DM_VCSCommitSnapshot and DM_VCSCheckOutSnapshot return nothing. Their
 * outcome is available only through the matching bool queries DM_VaultCommitSuccess,
 * DM_VCSCommitSuccess and DM_VCSCheckoutSucess, so each action is followed by its query. A
 * release-mode flag is read and written through DM_GetInReleaseMode and DM_SetInReleaseMode.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IVaultConfigurationReleaseManager : IConfigurationReleaseManager
    {
        [DispId(501381)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DM_Reload(object argProject, object argConfiguration);

        /// <summary>
        /// DM_Reload_1 takes a configuration name instead of a configuration object and has its own
        /// DispId, because dispatch calls cannot overload one name by signature.
        /// </summary>
        [DispId(501382)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DM_Reload_1(object argProject, string argConfigurationName);

        [DispId(501383)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_CurrentProject();

        [DispId(501384)]
        bool DM_CanRelease(bool argFindDependencies);

        [DispId(501385)]
        bool DM_VaultIsReleasing();

        [DispId(501386)]
        bool DM_VCSHasReleased();

        [DispId(501387)]
        bool DM_VaultHasReleased();

        [DispId(501388)]
        void DM_VaultCommitRelease();

        [DispId(501389)]
        void DM_VCSCommitSnapshot();

        [DispId(501390)]
        bool DM_VCSCommitSuccess();

        [DispId(501391)]
        void DM_VCSCheckOutSnapshot(bool argIncludeAllDependancies);

        [DispId(501392)]
        bool DM_VCSCheckoutSucess();

        /// <summary>
        /// Both file arguments and the int result cross the dispatch boundary untyped, so their
        /// shape is whatever the host defines for this DispId.
        /// </summary>
        [DispId(501393)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int DM_VCSProjectStatus(object argFilesToCommit, object argFilesToUpdate);

        [DispId(501394)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DM_VCSShowDialog(object argFilesToCommit, object argFilesToUpdate);

        [DispId(501395)]
        bool DM_VaultCommitSuccess();

        [DispId(501396)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_VaultGetCurrent();

        [DispId(501397)]
        void DM_WaitForDocumentsCommited();

        [DispId(501398)]
        bool DM_GetInReleaseMode();

        [DispId(501399)]
        void DM_SetInReleaseMode(bool argValue);
    }
}
