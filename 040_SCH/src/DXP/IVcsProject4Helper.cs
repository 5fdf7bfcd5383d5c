/*
 * Four ways to get last revisions: for one file directly, from a cache, from the repository, or
 * for a whole file name list. Each passes the remote-history flag unchanged. Each narrows the
 * untyped result to IVcsRevisionInfo or IVcsRevisions, giving null on a mismatch.
 */
namespace DXP;

public static class IVcsProject4Helper
{
    extension(IVcsProject4 vcsproject4Intf)
    {
        public IVcsRevisionInfo? GetLastRevision(string argFileName, bool argUseRemoteHistory)
        {
            return vcsproject4Intf.Internal_GetLastRevision(argFileName, argUseRemoteHistory) as IVcsRevisionInfo;
        }

        public IVcsRevisionInfo? GetLastRevisionFromCache(string argFileName, bool argUseRemoteHistory)
        {
            return vcsproject4Intf.Internal_GetLastRevisionFromCache(argFileName, argUseRemoteHistory) as IVcsRevisionInfo;
        }

        public IVcsRevisions? GetLastRevisions(IVcsFileNames argFileNames, bool argUseRemoteHistory)
        {
            object i = argFileNames;
            return vcsproject4Intf.Internal_GetLastRevisions(i, argUseRemoteHistory) as IVcsRevisions;
        }

        public IVcsRevisionInfo? GetLastRevisionFromRepo(string argFileName, bool argUseRemoteHistory)
        {
            return vcsproject4Intf.Internal_GetLastRevisionFromRepo(argFileName, argUseRemoteHistory) as IVcsRevisionInfo;
        }
    }
}
