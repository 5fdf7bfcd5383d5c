/*
 * Works out the folders an NX assembly uses for converted, downloaded, imported and exported
 * parts, and exposes the unit and Teamcenter settings. Teamcenter mode is asked of the NX UF
 * session once and then cached, and it steers every path method. In that mode folders go under the
 * user temp directory; otherwise they go beside the assembly file. A configured component path
 * from Settings is trimmed, checked with ValidatePath, and replaced by a per-assembly folder when
 * it is empty or invalid.
 */
using System;
using System.IO;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mechatronic.Utils;
using NXOpen;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public static class ImportExportSettings
    {
        /// <summary>
        /// Null until IsTeamCenterMode first runs; after that it holds the session's answer for all
        /// later reads.
        /// </summary>
        private static bool? isTeamCenter;

        #region Definition of folder hierarchy
        /// <summary>
        /// Converted file's sub folder name.
        /// </summary>
        private const string ConvertedComponents = "ConvertedComponents";
        /// <summary>
        /// Downloaded model's sub folder name.
        /// </summary>
        private static string origSuffix = "Orig";

        #endregion
        public static bool IsTeamCenterMode
        {
            get
            {
                if (isTeamCenter.HasValue)
                    return isTeamCenter.Value;

                UFSession ufsession = UFSession.GetUFSession();
                ufsession.UF.IsUgmanagerActive(out bool isUGManager);
                isTeamCenter = isUGManager;
                return isUGManager;
            }
        }

        public static string TeamCenterAssemblyTemplateName => LocalSettingsUtils.NXTeamCenterAssemblyTemplate;
        public static string TeamCenterModelTemplateName => LocalSettingsUtils.NXTeamCenterModelTemplate;

        public static string TeamCenterPath => Path.Combine(Path.GetTempPath(), "Melnotro", "NX");
        public static string TeamCenterMelnotroComponentsFolder => "Melnotro_Components";

        private static string GetImportExportFolderPath(Part asmDoc, string suffix)
        {
            if (asmDoc == null)
                return null;

            string altiumfolderpath;
            if (IsTeamCenterMode)
            {
                var directoryName = asmDoc.FullPath.Replace('/', '_');
                string folderpath = Path.Combine(TeamCenterPath, directoryName, suffix);           
                Directory.CreateDirectory(folderpath);
                return folderpath;
            }
            else
            {
                var assemblyPath = Path.GetDirectoryName(asmDoc.FullPath);
                altiumfolderpath = Path.GetFileNameWithoutExtension(asmDoc.FullPath) + "-EDM";
                var folderpath = Path.Combine(assemblyPath, altiumfolderpath, suffix);
                Directory.CreateDirectory(folderpath);
                return folderpath;
            }
        }
        /// <summary>
        /// Turns a non-blank path into a full path. The four listed exception kinds are logged and
        /// give false with an empty result; blank input returns false without a log.
        /// </summary>
        private static bool ValidatePath(string path, out string result)
        {
            result = string.Empty;
            if (string.IsNullOrWhiteSpace(path))
                return false;
            bool retVal = false;
            try
            {
                result = Path.GetFullPath(path);
                retVal = true;
            }
            catch (ArgumentException ex)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error("Path argument not valid: " + ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error("Security path exception: " + ex.Message);
            }
            catch (NotSupportedException ex)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error("Path not supported: " + ex.Message);
            }
            catch (PathTooLongException ex)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error("Path is too long: " + ex.Message);
            }

            return retVal;
        }
        public static string GetCopperFolderPath(Part asmDoc)
        {
            return GetImportExportFolderPath(asmDoc, ConvertedComponents);
        }

        /// <summary>
        /// Uses the per-assembly Orig folder in Teamcenter mode or when no folder is configured,
        /// and also, after logging, when the configured folder fails ValidatePath. Otherwise it
        /// creates and returns Orig under the trimmed configured folder.
        /// </summary>
        public static string GetDownloadedModelsFolderPath(Part asmDoc)
        {
            var folderPath = Settings.Default.ImportedComponentsPath == null ? "" : Settings.Default.ImportedComponentsPath.Trim();
            if (IsTeamCenterMode || string.IsNullOrEmpty(folderPath))
            {
                return GetImportExportFolderPath(asmDoc, origSuffix);
            }
            if(!ValidatePath(folderPath, out var validPath))
            {
                MechatronicAddIn.ErrorHandlingService.LogError(string.Format(Properties.LocalizedStrings.MessageFolderIsNotValid, folderPath));
                return GetImportExportFolderPath(asmDoc, origSuffix);
            }
            var fullPath = Path.Combine(folderPath, origSuffix);
            Directory.CreateDirectory(fullPath);
            return fullPath;
        }
        
        public static string GetImportFolderPath(Part asmDoc)
        {
            return GetImportExportFolderPath(asmDoc, origSuffix);
        }

        /// <summary>
        /// Exported parts go to an 'Expt' subfolder of the same per-assembly root.
        /// </summary>
        public static string GetExportedPartsFolderPath(Part asmDoc)
        {
            return GetImportExportFolderPath(asmDoc, "Expt");
        }
        
        /// <summary>
        /// A value starting with ':' is the Teamcenter-style location built by
        /// GetImportedComponentPartsFolderPath, so it is not local. Any other non-blank value
        /// counts as local only if that directory exists at the time of the call.
        /// </summary>
        private static bool IsComponentsLocalPath ()
        {
            var folderPath = Settings.Default.ImportedComponentsPath;
            if (string.IsNullOrWhiteSpace(folderPath))
                return false;
            if (folderPath.StartsWith(':'.ToString()))
                return false;
            return Directory.Exists(folderPath);
        }

        public static bool IsTeamcenterModeWithTeamcenterComponents => IsTeamCenterMode && !IsComponentsLocalPath();

        public static bool IsTeamcenterModeWithLocalComponents => IsTeamCenterMode && IsComponentsLocalPath();

        /// <summary>
        /// In Teamcenter mode with no configured folder, the result is ':&lt;parts
        /// root&gt;:Melnotro_Components'; with a configured folder, the trimmed setting is returned
        /// as is and is not created. Outside Teamcenter, an empty or invalid setting falls back to
        /// the assembly's ConvertedComponents folder, which is null when asmDoc is null; a valid
        /// setting is created and returned.
        /// </summary>
        public static string GetImportedComponentPartsFolderPath(Part asmDoc = null)
        {
            string folderPath = Settings.Default.ImportedComponentsPath == null ? "" : Settings.Default.ImportedComponentsPath.Trim();
            if (IsTeamCenterMode)
            {
                if (string.IsNullOrEmpty(folderPath))
                    return ":" + TeamCenterFileExtensions.TeamCenterPartsRootFolderName + ":" + TeamCenterMelnotroComponentsFolder;
            }
            else
            {
                if (string.IsNullOrEmpty(folderPath) || !ValidatePath(folderPath, out var path))
                {
                    return GetImportExportFolderPath(asmDoc, ConvertedComponents);
                }
            }
            if (!IsTeamCenterMode)
            {
                Directory.CreateDirectory(folderPath);
            }
            return folderPath;
        }

        public static bool IsMetricUnitsSystem()
        {
            return Settings.Default.EnableMetricUnitsSystem;
        }
    }
}
