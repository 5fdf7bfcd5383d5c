/*
 * Describes one supported Creo release as a version string plus the datecodes it supports, which
 * together form Id. Subclasses supply the rest of the version's behaviour. GetFiles groups source
 * file names by destination subfolder, and GetFileMap renames files on copy. Subclasses also write
 * the dat file into the plugin folder and locate the registry key, root path and config text path
 * for a datecode. InstallationUtils drives these members when it copies, deletes and registers a
 * version, and InstallationManager uses Id to match installations.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    abstract class CreoVersion
    {
        public const string DatFileName = "Melnotro.dat";

        public const string AllDatecodes = "(all datecodes)";
        public const string NoneDatecodes = "<any datecodes>";

        public const string Version20 = "2.0";
        public const string Version30 = "3.0";
        public const string Version40 = "4.0";
        public const string Version50 = "5.0";
        public const string Version60 = "6.0";
        public const string Version70 = "7.0";
        public const string Version80 = "8.0";
        public const string Version90 = "9.0";
        public const string Version100 = "10.0";
        public const string Version110 = "11.0";
        public const string Version124 = "12.4";
        public const string Version134 = "13.4";

        public readonly string Version;
        public readonly string SupportedDateCodes;

        /// <summary>
        /// Id joins the two values with a space, e.g. version "7.0" and datecodes "(all datecodes)"
        /// give "7.0 (all datecodes)". FindInstallation compares it case-insensitively, and
        /// CreateManualRegistration builds a file name from it.
        /// </summary>
        public string Id => $"{Version} {SupportedDateCodes}";

        /// <summary>
        /// A list of runtime file names shared with subclasses. This class only declares the names
        /// and copies nothing itself.
        /// </summary>
        protected static readonly string[] AuthRuntimeBinFiles = {
            "Melnotro.Designer.PtcCreo.Collaboration.dll.config",
            "Melnotro.Identity.Authentication.dll",
            "Melnotro.Rest.Http.dll",
            "IdentityModel.dll",
            "JsonConverter.Abstractions.dll",
            "JsonConverter.Newtonsoft.Json.dll",
            "Microsoft.Bcl.AsyncInterfaces.dll",
            "Microsoft.Extensions.DependencyInjection.Abstractions.dll",
            "Microsoft.IdentityModel.Abstractions.dll",
            "Microsoft.IdentityModel.JsonWebTokens.dll",
            "Microsoft.IdentityModel.Logging.dll",
            "Microsoft.IdentityModel.Protocols.dll",
            "Microsoft.IdentityModel.Protocols.OpenIdConnect.dll",
            "Microsoft.IdentityModel.Tokens.dll",
            "System.Buffers.dll",
            "System.IdentityModel.Tokens.Jwt.dll",
            "System.Memory.dll",
            "System.Numerics.Vectors.dll",
            "System.Runtime.CompilerServices.Unsafe.dll",
            "System.Text.Encodings.Web.dll",
            "System.Text.Json.dll",
            "System.Threading.Tasks.Extensions.dll",
            "System.ValueTuple.dll",
        };

        /// <summary>
        /// The dat file sits directly in the per-version plugin folder, e.g.
        /// "&lt;root&gt;\7.0\Melnotro.dat".
        /// </summary>
        public static string GetDatFilePath(string path)
        {
            return System.IO.Path.Combine(path, DatFileName);
        }

        /// <summary>
        /// Only subclasses construct versions. Both values are read-only afterwards, so Id never
        /// changes for an instance.
        /// </summary>
        protected CreoVersion(string version, string datecodes)
        {
            Version = version;
            SupportedDateCodes = datecodes;
        }

        /// <summary>
        /// Writes the version's dat file into the given per-version plugin folder. InstallVersion
        /// calls it only after that version's files have been copied there.
        /// </summary>
        public abstract string CreateDatFile(string path);

        /// <summary>
        /// Each key is a subfolder of the version folder, and each value lists the file names
        /// copied into it. A null list still makes CopyFiles create the folder.
        /// </summary>
        public abstract Dictionary<string, List<string>> GetFiles();

        /// <summary>
        /// Maps a source file name to the name it gets at the destination. Names not in the map
        /// keep their name in both CopyFiles and DeleteFiles.
        /// </summary>
        public abstract Dictionary<string, string> GetFileMap();

        public abstract string GetRegistryKey(string datecode);

        public abstract string GetRootPath(string parametricPath);
        public abstract string GetTextPath(string datecode, bool regex = false);
    }
}
