/*
 * Typed wrappers for version control project work: revision lookups, pull, push and resolve with
 * keep-mine file lists, local conflict queries, checkout with optional history, and an extended
 * update. Typed arguments such as IVcsFileNames lists, the design vault and the resolver callback
 * are widened to object before the call. Untyped results are narrowed back with as, and integer
 * results are returned as the interface gives them.
 */
namespace DXP;

public static class IVcsProject6Helper
{
    extension(IVcsProject6 vcsproject6Intf)
    {
        public IVcsRevisionInfo? GetBaseRevision(string argFileName)
        {
            return vcsproject6Intf.Internal_GetBaseRevision(argFileName) as IVcsRevisionInfo;
        }

        public int PullWithMergeKeepMine(IVcsFileNames argFilenamesToKeepMine)
        {
            object i = argFilenamesToKeepMine;
            return vcsproject6Intf.PullWithMergeKeepMine(i);
        }

        // The two lists reach the interface in the order received, files to resolve first and the
        // keep-mine list second, so callers must keep that order.
        public int ResolveWithMergeKeepMine(IVcsFileNames argFileNames, IVcsFileNames argFilenamesToKeepMine)
        {
            object i = argFileNames;
            object j = argFilenamesToKeepMine;
            return vcsproject6Intf.ResolveWithMergeKeepMine(i, j);
        }

        public int PushWithMergeKeepMine(IVcsFileNames argFilenamesToKeepMine)
        {
            object i = argFilenamesToKeepMine;
            return vcsproject6Intf.PushWithMergeKeepMine(i);
        }

        // The parameter is nullable, so a null resolver reaches the interface unchanged as a null
        // object.
        public void SetConflictResolverCallback(IVCSResolveConflictCallback? argResolverCallback)
        {
            object i = argResolverCallback;
            vcsproject6Intf.SetConflictResolverCallback(i);
        }

        // Passes the design vault as object, forwards the three paths and the load-history flag,
        // and returns the interface's string result directly.
        public string CheckoutProjectWithOptionalHistory(IVcsDesignVault argDesignVault, string argPath, string argLocalPath, string argRelPath, bool argNeedLoadHistory)
        {
            object i = argDesignVault;
            return vcsproject6Intf.CheckoutProjectWithOptionalHistory(i, argPath, argLocalPath, argRelPath, argNeedLoadHistory);
        }

        public int ResolveLocalConflicts(IVcsFileNames argFileNames)
        {
            object i = argFileNames;
            return vcsproject6Intf.ResolveLocalConflicts(i);
        }

        public IVcsFileNames? GetLocalConflicts()
        {
            return vcsproject6Intf.Internal_GetLocalConflicts() as IVcsFileNames;
        }

        public int UpdateEx(IVcsFileNames argFileNames, bool argForce, bool argRefreshAfterUpdate)
        {
            object i = argFileNames;
            return vcsproject6Intf.UpdateEx(i, argForce, argRefreshAfterUpdate);
        }

        public IVcsFileNames? GetRenamedFiles()
        {
            return vcsproject6Intf.Internal_GetRenamedFiles() as IVcsFileNames;
        }

        // Returns the local conflicts as a list of records, cast to IVcsConflictDataList, where
        // GetLocalConflicts returns only the file names.
        public IVcsConflictDataList? GetLocalConflictsData()
        {
            return vcsproject6Intf.Internal_GetLocalConflictsData() as IVcsConflictDataList;
        }

        public IVcsRevisionInfo? GetRevisionFromRepo(string argFileName, string argRevision, bool argUseRemoteHistory)
        {
            return vcsproject6Intf.Internal_GetRevisionFromRepo(argFileName, argRevision, argUseRemoteHistory) as IVcsRevisionInfo;
        }

        public IVcsRevisionInfo? GetBaseRevisionFromRepo(string argFileName)
        {
            return vcsproject6Intf.Internal_GetBaseRevisionFromRepo(argFileName) as IVcsRevisionInfo;
        }
    }
}
