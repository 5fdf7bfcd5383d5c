/*
 * Installs a versioned client-side adapter package into a subfolder of a storage directory and
 * returns that folder's path. An existing install is reused only when its JSON manifest matches
 * the requested version and signature and every listed file still has its recorded SHA-1 hash.
 * Otherwise the folder is rebuilt from a zip, taken from a supplied stream or downloaded, whose
 * SHA-256 hex must equal the signature, and a new manifest is written. Named mutexes mark folders
 * in use, and cleanup deletes other version folders whose mutex cannot be opened.
 */
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing.Services
{
    public static class ClientSideAdapterPackageHelper
    {
        class PackageManifest
        {
            public string Version { get; set; }
            public string Signature { get; set; }
            public FileManifest[] Files { get; set; }
        }

        class FileManifest
        {
            public string Path { get; set; }
            public string Hash { get; set; }
        }

        /// <summary>
        /// Keeps a reference to each mutex made by MarkPackageInUse, so its handle stays open and
        /// IsPackageInUse sees the folder as in use.
        /// </summary>
        private static readonly List<Mutex> lockedPackages = new List<Mutex>();

        public static async Task<string> EnsureAdapterPackage(AmfClientSideAdapterPackageInfoDto clientSideAdapterPackageInfo, string storagePath, Stream packageContentOverride = null)
        {
            // The version becomes a folder name; a version such as ..\x resolves outside
            // storagePath and is rejected by the next check.
            var packagePath = Path.GetFullPath(Path.Combine(storagePath, clientSideAdapterPackageInfo.Version));
            if (!IsInsideDirectory(packagePath, storagePath))
                throw new Exception("Client adapter package version is invalid");
            // The package is marked in use before it is checked or extracted, so cleanup by this or
            // a concurrent call for another version never deletes it.
            MarkPackageInUse(packagePath);
            var manifestPath = Path.Combine(packagePath, "manifest.xml");

            PackageManifest manifest = null;
            // An unreadable or malformed manifest is swallowed and leaves manifest null, which
            // forces a reinstall below.
            try
            {
                if (File.Exists(manifestPath))
                {
                    manifest = JsonConvert.DeserializeObject<PackageManifest>(File.ReadAllText(manifestPath));
                }
            }
            catch { }

            bool isCorrect = false;
            // A manifest for another version or signature counts as missing; a matching one is
            // still checked file by file.
            if (manifest != null && manifest.Version == clientSideAdapterPackageInfo.Version && manifest.Signature == clientSideAdapterPackageInfo.Signature)
            {
                isCorrect = true;
                var sha1 = SHA1.Create();
                // Only listed files are checked, so extra files do not fail the check; the
                // manifest itself is never listed because it is written after the file scan.
                foreach (var file in manifest.Files)
                {
                    var filePath = Path.Combine(packagePath, file.Path);

                    if (!File.Exists(filePath))
                    {
                        isCorrect = false;
                        break;
                    }

                    using (var fs = File.OpenRead(filePath))
                    {
                        var hash = sha1.ComputeHash(fs).ToHexString();
                        if (hash != file.Hash)
                        {
                            isCorrect = false;
                            break;
                        }
                    }
                }
            }

            if (!isCorrect)
            {
                manifest = null;

                try
                {
                    // A stale or partial install is removed first; a failed delete is ignored
                    // here.
                    if (Directory.Exists(packagePath))
                        Directory.Delete(packagePath, true);
                }
                catch { }

                if (!Directory.Exists(packagePath))
                    Directory.CreateDirectory(packagePath);

                // The zip goes to a temporary file so it can be hashed in full before anything is
                // extracted.
                var packageZipFile = Path.GetTempFileName();

                try
                {
                    // A supplied stream replaces the download but must still pass the signature
                    // check.
                    if (packageContentOverride != null)
                    {
                        using (var fs = File.Create(packageZipFile))
                            await packageContentOverride.CopyToAsync(fs);
                    }
                    else
                    {
                        using (var wc = new System.Net.WebClient())
                            await wc.DownloadFileTaskAsync(new Uri(clientSideAdapterPackageInfo.DownloadUrl), packageZipFile);
                    }

                    var sha256 = SHA256.Create();
                    using (var fs = File.OpenRead(packageZipFile))
                    {
                        var downloadHash = sha256.ComputeHash(fs).ToHexString();
                        // Signature is compared as an exact string with the hex SHA-256 of the
                        // zip; a mismatch throws before extraction, leaving no manifest, so the
                        // next call rebuilds the folder.
                        if (downloadHash != clientSideAdapterPackageInfo.Signature)
                            throw new Exception("Client adapter package is corrupted or invalid");
                    }

                    ZipFile.ExtractToDirectory(packageZipFile, packagePath);

                    var manifestFiles = new List<FileManifest>();
                    var sha1 = SHA1.Create();
                    foreach (var file in Directory.GetFiles(packagePath, "*.*", System.IO.SearchOption.AllDirectories))
                    {
                        using (var fs = File.OpenRead(file))
                        {
                            var hashBytes = sha1.ComputeHash(fs);
                            // Paths are stored relative to the package folder, e.g.
                            // C:\pkgs\1.2\lib\a.dll becomes lib\a.dll, which the verification loop
                            // joins back onto packagePath.
                            manifestFiles.Add(new FileManifest()
                            {
                                Path = file.Substring(packagePath.Length + 1),
                                Hash = hashBytes.ToHexString()
                            });
                        }
                    }

                    manifest = new PackageManifest()
                    {
                        Version = clientSideAdapterPackageInfo.Version,
                        Signature = clientSideAdapterPackageInfo.Signature,
                        Files = manifestFiles.ToArray()
                    };

                    File.WriteAllText(manifestPath, JsonConvert.SerializeObject(manifest));
                    isCorrect = true;
                }
                finally
                {
                    // The temporary zip is deleted whether installation succeeds or throws; any
                    // exception still reaches the caller.
                    File.Delete(packageZipFile);
                }
            }

            // Runs after both the reuse and rebuild paths, removing other version folders not
            // marked in use.
            CleanupPackageStorage(storagePath);

            return packagePath;
        }

        private static bool IsInsideDirectory(string path, string baseDirectory)
        {
            // An empty base means the current directory; a separator is appended so a base of
            // C:\pkgs does not match C:\pkgs2\1.2.
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? Directory.GetCurrentDirectory() : baseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // Requiring a longer path rejects the base itself, e.g. an empty version that resolves
            // to storagePath; the prefix test ignores case.
            return path.Length > basePath.Length && path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private static void CleanupPackageStorage(string storagePath)
        {
            // Only subdirectories are considered; a folder that cannot be deleted is skipped
            // silently.
            foreach (var packageDir in Directory.EnumerateDirectories(storagePath))
            {
                try
                {
                    if (!IsPackageInUse(packageDir))
                        Directory.Delete(packageDir, true);
                }
                catch { }
            }
        }

        private static void MarkPackageInUse(string packagePath)
        {
            // Creates or opens a mutex named for the folder; while any handle to it stays open,
            // IsPackageInUse reports the folder in use.
            lockedPackages.Add(new Mutex(true, GetPackageMutexName(packagePath)));
        }

        private static bool IsPackageInUse(string packagePath)
        {
            Mutex mtx;
            // Succeeds when any process, this one included, still holds a handle to the folder's
            // mutex.
            return Mutex.TryOpenExisting(GetPackageMutexName(packagePath), out mtx);
        }

        /// <summary>
        /// Backslashes become colons because a backslash in a mutex name separates a namespace
        /// prefix such as Global\.
        /// </summary>
        private static string GetPackageMutexName(string packagePath) => $"AMFClientSidePackage:{packagePath.Replace('\\', ':')}";
    }
}
