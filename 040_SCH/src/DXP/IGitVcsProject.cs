/*
 * Extends the version-control project contract with Git-style ahead and behind counts, push,
 * reset, merge-base and current-revision queries, and a fetch-failure flag. Push, Push2 and Reset
 * report their outcomes as integers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGitVcsProject : IVcsProject
    {
        [DispId(4790)] int GetAheadCount();
        [DispId(4791)] int GetBehindCount();
        [DispId(4792)] int Push();
        [DispId(5493)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetIgnoredFiles();
        [DispId(6551)] int Reset(string argToRevision, bool argHard);
        [DispId(6552)] string GetMergeBaseRevision();
        /// <summary>
        /// Takes a revision string, which the parameter name marks as the one to revert to if the
        /// push is rejected.
        /// </summary>
        [DispId(6553)] int Push2(string argRevisionToRevertIfRejected);
        [DispId(6554)] string GetCurrentRevision();
        [DispId(6566)] bool GetLocalRepoNeedsUpdate();
        /// <summary>
        /// Returns success as a bool, and hands back both the revision info and the old file name
        /// through out parameters.
        /// </summary>
        [DispId(6768)][EditorBrowsable(EditorBrowsableState.Never)] bool FindLastRenamingRevision(string argCurrentFileName, bool argUseRemoteHistory, out IVcsRevisionInfo argVcsRevisionInfo, out string argOldFileName);
        [DispId(6842)] bool IsFetchUnsuccess();

    }
}
