/*
 * Extension methods on IVcsProvider let callers work with IVcsFileNames, IVcsProject,
 * IVcsDesignVault and IOptionsPage instead of untyped objects. Commands such as Commit, AddFiles,
 * Delete and Revert upcast the file-name list to object and return the provider's string or int
 * result unchanged. Factories and lookups call the matching Internal_ member and downcast with as,
 * giving null on a mismatched result. Each method is a single forwarding call with no state kept
 * between calls.
 */
using System;

namespace DXP
{
    // TVcsProviderHelper is a static class with all the methods with special marshalling 
    // in the IVcsProvider interface
    public static class IVcsProviderHelper
    {

        // TVcsProviderHelper - IVcsProvider methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static DXP.IOptionsPage GetOptionPage(this IVcsProvider vcsproviderIntf)
        {
            // The options page comes back through as, so null if the object is not an
            // IOptionsPage.
            object Result = (Object)vcsproviderIntf.Internal_GetOptionPage();
            return Result as DXP.IOptionsPage;
        }

        public static DXP.IVcsProject CreateProject(this IVcsProvider vcsproviderIntf)
        {
            // The new project is only downcast here; nothing in the helper sets it up.
            object Result = (Object)vcsproviderIntf.Internal_CreateProject();
            return Result as DXP.IVcsProject;
        }

        public static DXP.IVcsFileNames ListRepository(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argPath, bool argRecursive)
        {
            // Address, path and the recursive flag go through unchanged, and the listing returns
            // as IVcsFileNames or null.
            object Result = (Object)vcsproviderIntf.Internal_ListRepository(argRepositoryAddress, argPath, argRecursive);
            return Result as DXP.IVcsFileNames;
        }

        public static string Commit(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argLocalDirectory, string argComment, DXP.IVcsFileNames argFileNames)
        {
            object LocalArgFileNames = (DXP.IVcsFileNames)argFileNames;
            // Only the file-name list needs conversion; the three strings go in by position and
            // the string result is returned unconverted.
            string Result = (string)vcsproviderIntf.Commit(argRepositoryAddress, argLocalDirectory, argComment, LocalArgFileNames);
            return Result;

        }

        public static int Resolve(this IVcsProvider vcsproviderIntf, string argLocalDirectory, DXP.IVcsFileNames argFileNames)
        {
            object LocalArgFileNames = (DXP.IVcsFileNames)argFileNames;
            // Resolve's result is cast straight to int; the helper gives the number no meaning of
            // its own.
            int Result = (int)vcsproviderIntf.Resolve(argLocalDirectory, LocalArgFileNames);
            return Result;

        }

        public static string AddFiles(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argLocalDirectory, string argComment, DXP.IVcsFileNames argLocalFilePaths, bool argCommit)
        {
            object LocalArgLocalFilePaths = (DXP.IVcsFileNames)argLocalFilePaths;
            // argCommit is forwarded as is; the helper does not call Commit itself when the flag
            // is true.
            string Result = (string)vcsproviderIntf.AddFiles(argRepositoryAddress, argLocalDirectory, argComment, LocalArgLocalFilePaths, argCommit);
            return Result;

        }

        public static string DeleteInRepository(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argComment, DXP.IVcsFileNames argRepositoryPaths)
        {
            object LocalArgRepositoryPaths = (DXP.IVcsFileNames)argRepositoryPaths;
            // DeleteInRepository takes a comment and repository paths, while Delete below takes
            // local paths and no comment.
            string Result = (string)vcsproviderIntf.DeleteInRepository(argRepositoryAddress, argComment, LocalArgRepositoryPaths);
            return Result;

        }

        public static string Delete(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, DXP.IVcsFileNames argLocalPaths)
        {
            object LocalArgLocalPaths = (DXP.IVcsFileNames)argLocalPaths;
            string Result = (string)vcsproviderIntf.Delete(argRepositoryAddress, LocalArgLocalPaths);
            return Result;

        }

        public static string Revert(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, DXP.IVcsFileNames argLocalPaths)
        {
            object LocalArgLocalPaths = (DXP.IVcsFileNames)argLocalPaths;
            // Same shape as Delete: the local paths are upcast and the string result comes back
            // unchanged.
            string Result = (string)vcsproviderIntf.Revert(argRepositoryAddress, LocalArgLocalPaths);
            return Result;

        }

        public static void LoadDesignVaultsFromIni(this IVcsProvider vcsproviderIntf, DXP.IOptionsReader argReader, string argSectionName)
        {
            object LocalArgReader = (DXP.IOptionsReader)argReader;
            // The reader is upcast and the section name forwarded, with no result returned.
            vcsproviderIntf.LoadDesignVaultsFromIni(LocalArgReader, argSectionName);

        }

        public static DXP.IVcsDesignVault CreateDesignVault(this IVcsProvider vcsproviderIntf)
        {
            // CreateDesignVault and AddRegisteredDesignVault below both only downcast the returned
            // vault; the helper registers nothing itself.
            object Result = (Object)vcsproviderIntf.Internal_CreateDesignVault();
            return Result as DXP.IVcsDesignVault;
        }

        public static DXP.IVcsDesignVault AddRegisteredDesignVault(this IVcsProvider vcsproviderIntf)
        {
            object Result = (Object)vcsproviderIntf.Internal_AddRegisteredDesignVault();
            return Result as DXP.IVcsDesignVault;
        }

        public static DXP.IVcsDesignVault GetRegisteredDesignVault(this IVcsProvider vcsproviderIntf, int argI)
        {
            // argI is forwarded without a bounds check.
            object Result = (Object)vcsproviderIntf.Internal_GetRegisteredDesignVault(argI);
            return Result as DXP.IVcsDesignVault;
        }

        public static DXP.IVcsDesignVault DesignVaultForFolder(this IVcsProvider vcsproviderIntf, string argDirectory)
        {
            // The directory string is passed unchanged, and null comes back when the result is not
            // an IVcsDesignVault.
            object Result = (Object)vcsproviderIntf.Internal_DesignVaultForFolder(argDirectory);
            return Result as DXP.IVcsDesignVault;
        }

    }

}
