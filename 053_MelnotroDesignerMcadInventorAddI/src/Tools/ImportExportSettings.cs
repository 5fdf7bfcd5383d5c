/*
 * Works out the folders used for imported, exported, converted and downloaded files. By default
 * these sit beside the assembly file, or under a folder the user configured. Every method creates
 * its folder on disk before returning the path, so callers can write into it straight away.
 */
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using System;
using System.IO;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tools
{
    /// <summary>
    /// Static class that determine import/export settings etc.
    /// </summary>
    public static class ImportExportSettings
    {
        private static string origSuffix = "Orig";

        private static string GetImportExportFolderPath(Inventor.AssemblyDocument asmDoc, string suffix)
        {
            // Example: an assembly at C:\Work\Board.iam with the suffix Expt gives C:\Work\Expt.
            string importExportPath = Path.Combine(Path.GetDirectoryName(asmDoc.FullFileName), suffix);

            // CreateDirectory does nothing when the folder already exists, so repeated calls are
            // harmless.
            Directory.CreateDirectory(importExportPath);

            return importExportPath;
        }

        public static string GetCopperFolderPath(Inventor.AssemblyDocument asmDoc)
        {
            return GetImportExportFolderPath(asmDoc, "ConvertedComponents");
        }

        public static string GetImportFolderPath(Inventor.AssemblyDocument asmDoc)
        {
            return GetImportExportFolderPath(asmDoc, origSuffix);
        }

        public static string GetExportFolderPath(Inventor.AssemblyDocument asmDoc)
        {
            return GetImportExportFolderPath(asmDoc, "Expt");
        }

        public static string GetImportedComponentPartsFolderPath(Inventor.AssemblyDocument asmDoc)
        {
            // An empty user setting falls back to the same ConvertedComponents folder that
            // GetCopperFolderPath returns.
            if (string.IsNullOrEmpty(Settings.Default.ImportedComponentsPath))
            {
                return GetImportExportFolderPath(asmDoc, "ConvertedComponents");
            }
            // Environment variables in the setting, such as %USERPROFILE%, are expanded before
            // use.
            string origPartsPath = Environment.ExpandEnvironmentVariables(Settings.Default.ImportedComponentsPath);
            Directory.CreateDirectory(origPartsPath);
            return origPartsPath;
        }

        public static string GetDownloadedModelsFolderPath(Inventor.AssemblyDocument asmDoc)
        {
            // Downloaded models go into an Orig subfolder of the component folder, the same suffix
            // GetImportFolderPath uses beside the assembly.
            string origPartsPath = Path.Combine(GetImportedComponentPartsFolderPath(asmDoc), origSuffix);
            Directory.CreateDirectory(origPartsPath);
            return origPartsPath;
        }
    }
}
