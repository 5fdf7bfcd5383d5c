/*
 * Typed access to Git project data. Ignored files come back cast to IVcsFileNames. The renaming
 * lookup passes its boolean result and both out values straight through from the interface member.
 */
namespace DXP;

public static class IGitVcsProjectHelper
{
    extension(IGitVcsProject gitvcsprojectIntf)
    {
        public IVcsFileNames? GetIgnoredFiles()
        {
            return gitvcsprojectIntf.Internal_GetIgnoredFiles() as IVcsFileNames;
        }

        public bool FindLastRenamingRevision(string argCurrentFileName, bool argUseRemoteHistory, out IVcsRevisionInfo? argVcsRevisionInfo, out string argOldFileName)
        {
            return gitvcsprojectIntf.FindLastRenamingRevision(argCurrentFileName, argUseRemoteHistory, out argVcsRevisionInfo, out argOldFileName);
        }
    }
}
