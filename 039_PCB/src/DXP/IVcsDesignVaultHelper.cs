/*
 * Extension methods on IVcsDesignVault pass vault, project, file-name and options reader or writer
 * interfaces to the vault as object. They also map integer-coded kinds back to the TProviderType,
 * TCreateKind and TRepositoryType enums. Each method makes a single forwarding call and converts
 * only the arguments or result that need it; strings and bools pass straight through. The helper
 * keeps no state and enforces no call order.
 */
using System;

namespace DXP
{
    // TVcsDesignVaultHelper is a static class with all the methods with special marshalling 
    // in the IVcsDesignVault interface
    public static class IVcsDesignVaultHelper
    {

        // TVcsDesignVaultHelper - IVcsDesignVault methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static void CopyTo(this IVcsDesignVault vcsdesignvaultIntf, DXP.IVcsDesignVault argVault)
        {
            // The target vault is upcast to object, and a null target is forwarded as null.
            object LocalArgVault = (DXP.IVcsDesignVault)argVault;
            vcsdesignvaultIntf.CopyTo(LocalArgVault);

        }

        public static DXP.IVcsProvider GetProvider(this IVcsDesignVault vcsdesignvaultIntf)
        {
            // A returned object that is not an IVcsProvider becomes null through as.
            object Result = (Object)vcsdesignvaultIntf.Internal_GetProvider();
            return Result as DXP.IVcsProvider;
        }

        public static DXP.TProviderType GetProviderType(this IVcsDesignVault vcsdesignvaultIntf)
        {
            // No range check: an integer outside TProviderType's members comes back as an unnamed
            // enum value.
            int this_ = (int)vcsdesignvaultIntf.Internal_GetProviderType();
            return (DXP.TProviderType)this_;
        }

        public static string Import(this IVcsDesignVault vcsdesignvaultIntf, DXP.IVcsProject argVCSProject, string argPath, string argLocalPath, DXP.IVcsFileNames argFileNames, string argComment)
        {
            // Project and file-name list are both upcast. The path, local path and comment strings
            // are forwarded by position, and the string result is returned as is.
            object LocalArgVCSProject = (DXP.IVcsProject)argVCSProject;
            object LocalArgFileNames = (DXP.IVcsFileNames)argFileNames;
            string Result = (string)vcsdesignvaultIntf.Import(LocalArgVCSProject, argPath, argLocalPath, LocalArgFileNames, argComment);
            return Result;

        }

        public static void Initialize(this IVcsDesignVault vcsdesignvaultIntf, DXP.IVcsProject argVCSProject, string argPath, string argLocalPath)
        {
            // Only the project needs conversion; both paths pass through unchanged.
            object LocalArgVCSProject = (DXP.IVcsProject)argVCSProject;
            vcsdesignvaultIntf.Initialize(LocalArgVCSProject, argPath, argLocalPath);

        }

        public static bool IsEqual(this IVcsDesignVault vcsdesignvaultIntf, DXP.IVcsDesignVault argVault)
        {
            object LocalArgVault = (DXP.IVcsDesignVault)argVault;
            // The comparison happens entirely behind the interface; this helper does no reference
            // check of its own.
            bool Result = (bool)vcsdesignvaultIntf.IsEqual(LocalArgVault);
            return Result;

        }

        public static bool LoadFromIni(this IVcsDesignVault vcsdesignvaultIntf, DXP.IOptionsReader argReader, string argSectionName, string argSuffix)
        {
            // The reader is upcast, section name and suffix travel unchanged, and the bool result
            // comes straight back.
            object LocalArgReader = (DXP.IOptionsReader)argReader;
            bool Result = (bool)vcsdesignvaultIntf.LoadFromIni(LocalArgReader, argSectionName, argSuffix);
            return Result;

        }

        public static bool RunPropertiesForm(this IVcsDesignVault vcsdesignvaultIntf, DXP.IVcsFileNames argExistingNames, bool argCreateNew)
        {
            // The existing names are upcast, while the argCreateNew flag and the bool result pass
            // through.
            object LocalArgExistingNames = (DXP.IVcsFileNames)argExistingNames;
            bool Result = (bool)vcsdesignvaultIntf.RunPropertiesForm(LocalArgExistingNames, argCreateNew);
            return Result;

        }

        public static void SaveToIni(this IVcsDesignVault vcsdesignvaultIntf, DXP.IOptionsWriter argWriter, string argSectionName, string argSuffix)
        {
            // Mirrors LoadFromIni with a writer and the same section name and suffix parameters.
            object LocalArgWriter = (DXP.IOptionsWriter)argWriter;
            vcsdesignvaultIntf.SaveToIni(LocalArgWriter, argSectionName, argSuffix);

        }

        public static DXP.TCreateKind GetCreateKindKind(this IVcsDesignVault vcsdesignvaultIntf)
        {
            // Unchecked int-to-enum conversion, so an unknown integer becomes an unnamed
            // TCreateKind value.
            int this_ = (int)vcsdesignvaultIntf.Internal_GetCreateKindKind();
            return (DXP.TCreateKind)this_;
        }

        public static void SetCreateKindKind(this IVcsDesignVault vcsdesignvaultIntf, DXP.TCreateKind argValue)
        {
            int LocalArgValue = (int)argValue;
            vcsdesignvaultIntf.SetCreateKindKind(LocalArgValue);

        }

        public static DXP.TRepositoryType GetRepositoryType(this IVcsDesignVault vcsdesignvaultIntf)
        {
            // Same unchecked conversion into TRepositoryType; the setter below sends the enum back
            // as its integer.
            int this_ = (int)vcsdesignvaultIntf.Internal_GetRepositoryType();
            return (DXP.TRepositoryType)this_;
        }

        public static void SetRepositoryType(this IVcsDesignVault vcsdesignvaultIntf, DXP.TRepositoryType argValue)
        {
            int LocalArgValue = (int)argValue;
            vcsdesignvaultIntf.SetRepositoryType(LocalArgValue);

        }

    }

}
