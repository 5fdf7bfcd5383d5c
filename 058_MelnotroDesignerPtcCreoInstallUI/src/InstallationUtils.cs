/*
 * Does the file-system and registry work behind installation. At startup it locates the
 * installer's own folder and version. It finds an existing install through the HKLM build key or
 * the installer's folder, copies or deletes each version's files in that version's own subfolder,
 * and sets or clears the dat path in Creo configs. After an install it copies the uninstaller,
 * icon and version file into the root and writes a registry entry that the next run reads back.
 * RemoveInstallation undoes these steps, and its last step runs a batch script that retries
 * deleting the uninstaller until the file is released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using System.Diagnostics;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    static class InstallationUtils
    {
        /// <summary>
        /// These names are used for both the installer folder and the install root.
        /// RemoveInstallationFiles deletes the same names.
        /// </summary>
        private const string IconFileName = "icon.ico";
        private const string VersionFileName = "version";
        private const string UninstallFileName = "uninstall.exe";

        public static readonly string SourcePath;
        public static readonly string AssemblyPath;
        /// <summary>
        /// Version of the running installer, read from the version file beside it.
        /// </summary>
        public static readonly Version Version;

        static InstallationUtils()
        {
            // CodeBase is a file URI. Its Path part is unescaped, e.g. "%20" becomes a space, to
            // get a usable file path.
            var uri_builder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            AssemblyPath = Uri.UnescapeDataString(uri_builder.Path);
            SourcePath = Path.GetDirectoryName(AssemblyPath);
            Version = LoadVersion(SourcePath);
        }
      
        public static Version LoadVersion(string path)
        {
            string veStr = "1.0.0.0";
            path = Path.Combine(path, VersionFileName);

            if (File.Exists(path))
            {
                foreach (string line in File.ReadLines(path))
                {
                    if (string.IsNullOrEmpty(line))
                        continue;

                    veStr = line.Replace('"', ' ').Trim();
                    break;
                }
            }

            if (!Version.TryParse(veStr, out var ver))
            {
                return new Version(1, 0, 0, 0);
            }
            return ver;
        }

        public static bool CheckVersion(string vesionstr)
        {
            // Version.CompareTo returns -1 when this installer is older. An equal or older
            // installed version passes, and so does a string that does not parse. For example,
            // installer 2.0 against installed 2.1 fails.
            return !Version.TryParse(vesionstr, out var ver) || Version.CompareTo(ver) != -1;
        }

        public static string GetPluginInstallationPath(string rootpath, CreoVersion version)
        {
            // Each Creo version gets a subfolder named after its version string, e.g. root C:\P
            // with version 7.0 gives C:\P\7.0.
            return Path.Combine(rootpath, version.Version);
        }

        public static string GetDefaultPath()
        {
            var basepath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // Falls back to ProgramFiles when no x86 folder is reported.
            if (string.IsNullOrWhiteSpace(basepath))
                basepath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            return Path.Combine(basepath, "Melnotro CoDesigner PTC Creo Plugin");
        }

        public static bool TryFindPreferredPluginInstallation(out string path, out string version)
        {
            return FindPluginInstallation(out path, out version, "SOFTWARE\\Melnotro\\Builds");
        }

        /// <summary>
        /// Treats the installer's own folder as an installation, or its parent when the folder is
        /// named "register". The candidate counts only if it holds a register folder,
        /// installations.dat or the uninstaller.
        /// </summary>
        public static bool TryFindCurrentPluginInstallation(out string path, out string version)
        {
            path = null;
            version = null;

            if (string.IsNullOrEmpty(SourcePath) || !Directory.Exists(SourcePath))
                return false;

            var sourceDirectory = new DirectoryInfo(SourcePath);
            string candidatePath = sourceDirectory.Name.Equals("register", StringComparison.OrdinalIgnoreCase) &&
                                   sourceDirectory.Parent != null
                ? sourceDirectory.Parent.FullName
                : SourcePath;

            if (!Directory.Exists(candidatePath))
                return false;

            // For example, an installer run from C:\P\register checks C:\P for C:\P\register,
            // installations.dat or uninstall.exe, and C:\P\register itself satisfies the first
            // test.
            if (!(
                    Directory.Exists(Path.Combine(candidatePath, "register")) ||
                    File.Exists(Path.Combine(candidatePath, "installations.dat")) ||
                    File.Exists(Path.Combine(candidatePath, UninstallFileName)))
               )
                return false;

            path = candidatePath;
            version = LoadVersion(candidatePath).ToString();
            return true;
        }

        public static string GetPreferredInstallationPath()
        {
            return TryFindPreferredPluginInstallation(out string path, out _)
                ? path
                : GetDefaultPath();
        }

        public static void InstallVersion(string path, CreoVersion version)
        {
            // Files go to <root>\<version>, and the dat file is written there only after every
            // file has been copied.
            path = GetPluginInstallationPath(path, version);
            CopyFiles(version, SourcePath, path);
            // create dat
            version.CreateDatFile(path);
        }

        /// <summary>
        /// Deletes that version's mapped files and dat file and then the emptied folders, using the
        /// same layout that InstallVersion used.
        /// </summary>
        public static void RemoveVersion(string path, CreoVersion version)
        {
            path = GetPluginInstallationPath(path, version);
            DeleteFiles(version, path);
        }

        /// <summary>
        /// Returns false, leaving the config untouched, when it cannot be loaded. Otherwise it sets
        /// the dat path and saves the config back to the same file.
        /// </summary>
        public static bool RegisterPlugin(string creoConfigPath, string datFilePath)
        {
            var config = new CreoConfig();
            if (!config.Load(creoConfigPath))
            {
                return false;
            }
            config.DatFilePath = datFilePath;
            config.Save(creoConfigPath);
            return true;
        }

        /// <summary>
        /// Clearing means setting an empty dat path. A config that cannot be loaded is skipped
        /// without error, so uninstall continues.
        /// </summary>
        public static void UnregisterPlugin(string creoConfigPath)
        {
            var config = new CreoConfig();
            if (!config.Load(creoConfigPath))
            {
                return;
            }
            config.DatFilePath = "";
            config.Save(creoConfigPath);
        }

        /// <summary>
        /// Copies the dat file into the user's Documents folder under a name built from the version
        /// Id and returns the location to show the user. If the copy fails, the original dat path
        /// is returned instead.
        /// </summary>
        public static string CreateManualRegistration(string datFilePath, string id)
        {
            string name = $"MelnotroMCAD_{id}.dat";
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name);
            string reg = $@"MyDocuments\{name}";

            try
            {
                File.Copy(datFilePath, path, true);
            }
            catch
            {
                // fully path if can not copy
                reg = datFilePath;
            }
            return reg;
        }
        
        /// <summary>
        /// The root files are copied before the registry entry is written, so DisplayIcon and
        /// UninstallString point at files that exist. Any exception, such as lacking rights to
        /// HKLM, is reported as false.
        /// </summary>
        public static bool RegisterInstallationBuildKey(string path)
        {
            try
            {
                PrepareInstallationFiles(path);
                return RegisterInstallation(path, $@"SOFTWARE\Melnotro\Builds");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes only the three root metadata files. File.Delete does not fail on a missing file,
        /// so a partial install is handled.
        /// </summary>
        public static void RemoveInstallationFiles(string path)
        {
            if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
            {
                File.Delete(Path.Combine(path, IconFileName));
                File.Delete(Path.Combine(path, VersionFileName));
                File.Delete(Path.Combine(path, "installations.dat"));
            }
        }

        /// <summary>
        /// A missing parent key returns early and a failed delete is ignored, so uninstall
        /// continues either way.
        /// </summary>
        public static void UnregisterInstallation(string path, string regKey)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey, true))
            {
                if (key == null)
                {
                    return;
                }

                try
                {
                    key.DeleteSubKey("Melnotro CoDesigner PTC Creo Plugin");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A running executable cannot delete itself, so a hidden temp batch file does it. The
        /// script loops on deleting the uninstaller until the file is released, then changes to the
        /// temp folder and removes the install folder. rmdir without /s succeeds only on an empty
        /// folder. Finally the script deletes itself via %0. When path is missing, the installer's
        /// own folder is used instead.
        /// </summary>
        public static void RemoveSelf(string path)
        {
            path = !string.IsNullOrEmpty(path) && Directory.Exists(path) ? path : SourcePath;
            string os = Path.Combine(path, UninstallFileName);
            if (!File.Exists(os))
                return;

            var sBat = new List<string>
            {
                "@echo off",
                ":dele",
                $"del \"{os}\"",
                $"if Exist \"{os}\" GOTO dele",
                $"cd \"{Path.GetTempPath()}\"",
                $"rmdir \"{path}\"",
                "del %0"
            };

            // A random file name keeps separate runs from overwriting each other's script.
            var batFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bat");
            File.WriteAllLines(batFilePath, sBat);

            // start your batch file
            var process = new Process
            {
                StartInfo =
                {
                    FileName = batFilePath,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = true,
                }
            };
            process.Start();
        }

        /// <summary>
        /// Metadata files and the registry entry go first. The self-deleting script starts last
        /// because it waits for the uninstaller file to be released.
        /// </summary>
        public static void RemoveInstallation(string path)
        {
            RemoveInstallationFiles(path);
            UnregisterInstallation(path, $@"SOFTWARE\Melnotro\Builds");
            RemoveSelf(path);
        }

        /// <summary>
        /// Reads InstallLocation and ApplicationVersion from the plugin's entry under HKLM. A
        /// missing key, a missing value (GetValue returns null and ToString throws, which is
        /// caught) or a blank location all return false.
        /// </summary>
        public static bool FindPluginInstallation(out string path, out string version, string regKey)
        {
            path = null;
            version = null;

            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey, false))
                {
                    if (key == null)
                        return false;

                    using (RegistryKey eKey = key.OpenSubKey("Melnotro CoDesigner PTC Creo Plugin", false))
                    {
                        if (eKey == null) // not found
                            return false;

                        path = eKey.GetValue("InstallLocation").ToString();
                        version = eKey.GetValue("ApplicationVersion").ToString();

                        return !string.IsNullOrWhiteSpace(path);
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The running executable becomes the uninstaller in the root. The icon and version file
        /// are copied only if they exist beside it.
        /// </summary>
        private static void PrepareInstallationFiles(string path)
        {
            SafeReplace(AssemblyPath, Path.Combine(path, UninstallFileName));
            SafeReplace(Path.Combine(SourcePath, IconFileName), Path.Combine(path, IconFileName));
            SafeReplace(Path.Combine(SourcePath, VersionFileName), Path.Combine(path, VersionFileName));
        }

        /// <summary>
        /// Creates or opens the plugin's entry under the given key and writes display, version and
        /// location values. InstallLocation and ApplicationVersion are what FindPluginInstallation
        /// reads back. UninstallString quotes the uninstaller path and appends
        /// Consts.UninstallParam.
        /// </summary>
        private static bool RegisterInstallation(string path, string regKey)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(regKey))
            {
                if (key == null)
                    return false;

                RegistryKey eKey = null;
                
                try
                {
                    // Opened writable first, so a reinstall overwrites the existing values in
                    // place.
                    eKey = key.OpenSubKey("Melnotro CoDesigner PTC Creo Plugin", true) ??
                           key.CreateSubKey("Melnotro CoDesigner PTC Creo Plugin");
                    if (eKey == null)
                        return false;

                    eKey.SetValue("DisplayName", "Melnotro CoDesigner PTC Creo Plugin");
                    eKey.SetValue("ApplicationVersion", Version.ToString());
                    eKey.SetValue("Publisher", "Melnotro Limited");
                    eKey.SetValue("DisplayIcon", Path.Combine(path, IconFileName));
                    eKey.SetValue("DisplayVersion", Version.ToString());
                    eKey.SetValue("URLInfoAbout", "http://www.melnotro.example/");
                    eKey.SetValue("InstallLocation", path);
                    eKey.SetValue("UninstallString", $"\"{Path.Combine(path, UninstallFileName)}\" {Consts.UninstallParam}");

                    return true;
                }
                finally
                {
                    // eKey is closed explicitly because only the parent key is inside a using
                    // block.
                    if (eKey != null)
                        eKey.Close();
                }
            }
        }

        /// <summary>
        /// Missing sources are skipped silently, and existing targets are overwritten.
        /// </summary>
        private static void SafeReplace(string sourcepath, string destpath)
        {
            if (File.Exists(sourcepath))
                File.Copy(sourcepath, destpath, true);
        }

        /// <summary>
        /// For each subfolder key, creates the folder even when it has no files, then copies each
        /// listed file from the installer folder under its mapped name. For example, a map entry
        /// a.dll -&gt; b.dll copies &lt;src&gt;\a.dll to &lt;dest&gt;\&lt;key&gt;\b.dll. A missing
        /// source file throws and stops the install, leaving already copied files in place.
        /// </summary>
        private static void CopyFiles(CreoVersion version, string sourcepath, string destpath)
        {
            var dic = version.GetFiles();
            var files = version.GetFileMap();

            foreach (var kv in dic)
            {
                string path = Path.Combine(destpath, kv.Key);
                Directory.CreateDirectory(path);

                if (kv.Value == null)
                    continue;

                foreach (string name in kv.Value)
                {
                    string srcname = Path.Combine(sourcepath, name);
                    if (File.Exists(srcname))
                    {
                        string dstname = files.ContainsKey(name) ? files[name] : name;
                        File.Copy(srcname, Path.Combine(path, dstname), true);
                    }
                    else
                    {
                        throw new Exception($"File not found: {name}");
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors CopyFiles by deleting each mapped destination name, then the dat file, then the
        /// subfolders and the version folder itself. It returns false on any exception or on any
        /// folder that cannot be removed.
        /// </summary>
        private static bool DeleteFiles(CreoVersion version, string path)
        {
            try
            {
                bool result = true;
                var dic = version.GetFiles();
                var files = version.GetFileMap();
                var paths = new List<string>();

                foreach (var kv in dic)
                {
                    string fullpath = Path.Combine(path, kv.Key);
                    if (kv.Value != null)
                    {
                        foreach (string name in kv.Value)
                        {
                            string srcname = files.ContainsKey(name) ? files[name] : name;
                            srcname = Path.Combine(fullpath, srcname);
                            File.Delete(srcname);
                        }
                    }

                    // Lower-cased so that sorting ignores case. Windows paths are
                    // case-insensitive, so deleting by these names still works.
                    paths.Add(fullpath.ToLower());
                }

                paths.Add(path.ToLower());
                File.Delete(CreoVersion.GetDatFilePath(path));

                // sort for safe delete order
                paths.Sort();
                // Taking items from the end of the sorted list removes children before parents,
                // because a parent path is a prefix of its subfolders and sorts before them. For
                // example, "c:\p\7.0\bin" is removed before "c:\p\7.0".
                while (paths.Count > 0)
                {
                    string last_path = paths.Last();
                    // Once one folder fails, && short-circuits, so the remaining folders are only
                    // dropped from the list and not deleted.
                    result = result && DeleteFolder(last_path);
                    paths.Remove(last_path);
                }
                return result;
            }
            catch
            {
                return false;
            }
        }

        private static bool DeleteFolder(string path)
        {
            // Drive roots are refused. Directory.Delete without recursion removes only empty
            // folders, so a folder with leftover files makes this return false.
            if (path.Equals(Path.GetPathRoot(path)))
            {
                return false; // we can not delete disk, drive
            }
            try
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
