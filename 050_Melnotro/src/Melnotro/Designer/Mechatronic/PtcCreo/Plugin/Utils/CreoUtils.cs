using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils
{
    public static class CreoUtils
    {
        /// <summary>
        /// Matches two or more dot-separated number groups, for example "12.4.2" in a folder name.
        /// </summary>
        private static readonly string VersionPattern = @"\d+(\.\d+)+";

        /// <summary>
        /// New harness feature is implemented since Creo V12.4.2.
        /// Add migration, if any other API/behavior updated.
        /// </summary>
        public static readonly Version CreoNewHarnessVersion = new Version(12, 4, 2);

        /// <summary>
        /// Reads the version from the name of the parent folder of PRO_DIRECTORY; every failure is
        /// logged and gives null, never an exception.
        /// </summary>
        public static Version GetCreoVersion(IErrorHandlingService errorHandlingService)
        {
            try
            {
                string proDirectory = Environment.GetEnvironmentVariable("PRO_DIRECTORY");
                if (string.IsNullOrWhiteSpace(proDirectory))
                {
                    errorHandlingService.Logger.Error("PRO_DIRECTORY environment variable not found.");
                    return null;
                }

                // GetParent returns null for a root path, so the name is null and is handled
                // below.
                string installationFolderName = Directory.GetParent(proDirectory)?.Name;
                if (string.IsNullOrWhiteSpace(installationFolderName))
                {
                    errorHandlingService.Logger.Error("Cannot determine Creo installation folder.");
                    return null;
                }

                Match versionMatch = Regex.Match(installationFolderName, VersionPattern);
                if (!versionMatch.Success)
                {
                    errorHandlingService.Logger.Error(
                        $"Cannot parse Creo version from folder name: {installationFolderName}");
                    return null;
                }

                // Version.Parse throws on a component too large for Int32; the catch below turns
                // that into null.
                return Version.Parse(versionMatch.Value);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(ex, "Failed to determine Creo version.");
                return null;
            }
        }

        /// <summary>
        /// The geometry a connection point is placed with in the model (the model's transform from board to
        /// Creo units, which places the point's location); null without a model or a point name.
        /// </summary>
        public static Design.GeometryTransformService GetGeometry(CreoApp.CreoHost.ProModel model, string connectionPointId)
        {
            return model == null || string.IsNullOrEmpty(connectionPointId) ? null : new Design.GeometryTransformService(model);
        }
    }
}
