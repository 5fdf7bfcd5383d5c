/*
 * Typed wrappers over IVcsDesignVault cover copying and comparing vaults, setting one up against a
 * project and paths, and importing files. They also persist settings through options readers and
 * writers and provide get/set pairs for the create kind and repository type. Interface arguments
 * are widened to object, enum values cross as ints and come back through unchecked casts, and
 * interface results are narrowed with as, so a mismatch yields null. No state is held here.
 */
using System;

namespace DXP;

public static class IVcsDesignVaultHelper
{
    public static void CopyTo(this IVcsDesignVault vcsdesignvaultIntf, IVcsDesignVault argVault)
    {
        object COMArgVault = argVault;
        vcsdesignvaultIntf.CopyTo(COMArgVault);
        return;
    }

    public static IVcsProvider GetProvider(this IVcsDesignVault vcsdesignvaultIntf)
    {
        return vcsdesignvaultIntf.Internal_GetProvider() as IVcsProvider;
    }

    public static TProviderType GetProviderType(this IVcsDesignVault vcsdesignvaultIntf)
    {
        return (TProviderType)vcsdesignvaultIntf.Internal_GetProviderType();
    }

    public static string Import(this IVcsDesignVault vcsdesignvaultIntf, IVcsProject argVCSProject, string argPath, string argLocalPath, IVcsFileNames argFileNames, string argComment)
    {
        // Project and file names are widened to object while the three strings go through
        // unchanged; the string the vault returns is handed back as is.
        object COMArgVCSProject = argVCSProject;
        object COMArgFileNames = argFileNames;
        return vcsdesignvaultIntf.Import(COMArgVCSProject, argPath, argLocalPath, COMArgFileNames, argComment);
    }

    public static void Initialize(this IVcsDesignVault vcsdesignvaultIntf, IVcsProject argVCSProject, string argPath, string argLocalPath)
    {
        object COMArgVCSProject = argVCSProject;
        vcsdesignvaultIntf.Initialize(COMArgVCSProject, argPath, argLocalPath);
        return;
    }

    public static bool IsEqual(this IVcsDesignVault vcsdesignvaultIntf, IVcsDesignVault argVault)
    {
        // Comparison is done entirely by the vault; this wrapper only widens the other vault to
        // object.
        object COMArgVault = argVault;
        return vcsdesignvaultIntf.IsEqual(COMArgVault);
    }

    public static bool LoadFromIni(this IVcsDesignVault vcsdesignvaultIntf, IOptionsReader argReader, string argSectionName, string argSuffix)
    {
        // LoadFromIni and SaveToIni take the same section name and suffix pair, with an
        // IOptionsReader here and an IOptionsWriter there.
        object COMArgReader = argReader;
        return vcsdesignvaultIntf.LoadFromIni(COMArgReader, argSectionName, argSuffix);
    }

    public static bool RunPropertiesForm(this IVcsDesignVault vcsdesignvaultIntf, IVcsFileNames argExistingNames, bool argCreateNew)
    {
        object COMArgExistingNames = argExistingNames;
        return vcsdesignvaultIntf.RunPropertiesForm(COMArgExistingNames, argCreateNew);
    }

    public static void SaveToIni(this IVcsDesignVault vcsdesignvaultIntf, IOptionsWriter argWriter, string argSectionName, string argSuffix)
    {
        object COMArgWriter = argWriter;
        vcsdesignvaultIntf.SaveToIni(COMArgWriter, argSectionName, argSuffix);
        return;
    }

    public static TCreateKind GetCreateKindKind(this IVcsDesignVault vcsdesignvaultIntf)
    {
        // The int from the vault is cast to TCreateKind with no check that it is a defined member.
        return (TCreateKind)vcsdesignvaultIntf.Internal_GetCreateKindKind();
    }

    public static void SetCreateKindKind(this IVcsDesignVault vcsdesignvaultIntf, TCreateKind argValue)
    {
        int COMArgValue = (int)argValue;
        vcsdesignvaultIntf.SetCreateKindKind(COMArgValue);
        return;
    }

    public static TRepositoryType GetRepositoryType(this IVcsDesignVault vcsdesignvaultIntf)
    {
        return (TRepositoryType)vcsdesignvaultIntf.Internal_GetRepositoryType();
    }

    public static void SetRepositoryType(this IVcsDesignVault vcsdesignvaultIntf, TRepositoryType argValue)
    {
        int COMArgValue = (int)argValue;
        vcsdesignvaultIntf.SetRepositoryType(COMArgValue);
        return;
    }
} // IVcsDesignVaultHelper
