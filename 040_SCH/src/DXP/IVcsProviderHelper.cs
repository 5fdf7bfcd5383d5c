/*
 * Typed wrappers over IVcsProvider cover project and design vault creation, repository listing,
 * and file operations such as commit, add, delete, revert and resolve. Methods that take an
 * IVcsFileNames widen it to object, and strings and flags pass through unchanged. Interface
 * results are narrowed with as, so a mismatch yields null.
 */
namespace DXP;

public static class IVcsProviderHelper
{
    public static IOptionsPage GetOptionPage(this IVcsProvider vcsproviderIntf)
    {
        return vcsproviderIntf.Internal_GetOptionPage() as IOptionsPage;
    }

    public static IVcsProject CreateProject(this IVcsProvider vcsproviderIntf)
    {
        return vcsproviderIntf.Internal_CreateProject() as IVcsProject;
    }

    public static IVcsFileNames ListRepository(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argPath, bool argRecursive)
    {
        // Address, path and recursion flag go through as given; the listing comes back as
        // IVcsFileNames, or null if the raw result lacks it.
        return vcsproviderIntf.Internal_ListRepository(argRepositoryAddress, argPath, argRecursive) as IVcsFileNames;
    }

    public static string Commit(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argLocalDirectory, string argComment, IVcsFileNames argFileNames)
    {
        object COMArgFileNames = argFileNames;
        return vcsproviderIntf.Commit(argRepositoryAddress, argLocalDirectory, argComment, COMArgFileNames);
    }

    public static int Resolve(this IVcsProvider vcsproviderIntf, string argLocalDirectory, IVcsFileNames argFileNames)
    {
        // Unlike the other file operations, Resolve returns the provider's int rather than a
        // string, passed back unchanged.
        object COMArgFileNames = argFileNames;
        return vcsproviderIntf.Resolve(argLocalDirectory, COMArgFileNames);
    }

    public static string AddFiles(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argLocalDirectory, string argComment, IVcsFileNames argLocalFilePaths, bool argCommit)
    {
        // The argCommit flag is forwarded with the paths, so whether adding also commits is
        // decided by the provider.
        object COMArgLocalFilePaths = argLocalFilePaths;
        return vcsproviderIntf.AddFiles(argRepositoryAddress, argLocalDirectory, argComment, COMArgLocalFilePaths, argCommit);
    }

    public static string DeleteInRepository(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, string argComment, IVcsFileNames argRepositoryPaths)
    {
        // DeleteInRepository takes repository paths plus a comment, while Delete below takes local
        // paths and no comment; both return the provider's string.
        object COMArgRepositoryPaths = argRepositoryPaths;
        return vcsproviderIntf.DeleteInRepository(argRepositoryAddress, argComment, COMArgRepositoryPaths);
    }

    public static string Delete(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, IVcsFileNames argLocalPaths)
    {
        object COMArgLocalPaths = argLocalPaths;
        return vcsproviderIntf.Delete(argRepositoryAddress, COMArgLocalPaths);
    }

    public static string Revert(this IVcsProvider vcsproviderIntf, string argRepositoryAddress, IVcsFileNames argLocalPaths)
    {
        object COMArgLocalPaths = argLocalPaths;
        return vcsproviderIntf.Revert(argRepositoryAddress, COMArgLocalPaths);
    }

    public static void LoadDesignVaultsFromIni(this IVcsProvider vcsproviderIntf, IOptionsReader argReader, string argSectionName)
    {
        object COMArgReader = argReader;
        vcsproviderIntf.LoadDesignVaultsFromIni(COMArgReader, argSectionName);
        return;
    }

    public static IVcsDesignVault CreateDesignVault(this IVcsProvider vcsproviderIntf)
    {
        // CreateDesignVault and AddRegisteredDesignVault take no arguments and differ only in the
        // provider member they call. GetRegisteredDesignVault then reads by int index, and
        // DesignVaultForFolder reads by directory string.
        return vcsproviderIntf.Internal_CreateDesignVault() as IVcsDesignVault;
    }

    public static IVcsDesignVault AddRegisteredDesignVault(this IVcsProvider vcsproviderIntf)
    {
        return vcsproviderIntf.Internal_AddRegisteredDesignVault() as IVcsDesignVault;
    }

    public static IVcsDesignVault GetRegisteredDesignVault(this IVcsProvider vcsproviderIntf, int argI)
    {
        return vcsproviderIntf.Internal_GetRegisteredDesignVault(argI) as IVcsDesignVault;
    }

    public static IVcsDesignVault DesignVaultForFolder(this IVcsProvider vcsproviderIntf, string argDirectory)
    {
        return vcsproviderIntf.Internal_DesignVaultForFolder(argDirectory) as IVcsDesignVault;
    }
} // IVcsProviderHelper
