/*
 * Decides once, in its static constructor, what the installer will do. It reads the command line
 * and any existing installation, then exposes the result as read-only state: mode, forced and
 * quiet flags, installation path, error and the installation list. The interactive wizard calls
 * Process with a chosen path. A command-line run calls ProcessQuiet instead, which validates
 * -quiet/-creo-version/-creo-path, selects exactly one installation and maps failures to exit
 * codes. Both paths end in Execute. Execute refuses to run when the constructor recorded an error
 * and checks that Creo and other installer windows are closed. It then installs or updates files
 * and registers each selected Creo config, or unregisters them and removes files.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    static class InstallationManager
    {
        /// <summary>
        /// True only when the constructor left Error empty. Execute throws instead of working while
        /// it is false.
        /// </summary>
        public static readonly bool Ready;
        public static readonly string Error;
        public static readonly InstallationMode Mode;
        /// <summary>
        /// Set only for the exact forms "&lt;exe&gt; -u" and "&lt;exe&gt; -i &lt;path&gt;", and
        /// never in quiet mode. It makes every installation report itself selected and replaces the
        /// wizard's window title in the duplicate-instance check.
        /// </summary>
        public static readonly bool Forced;
        public static readonly string ForcedPath;
        public static readonly bool Quiet;
        public static readonly CreoInstallationList Installations;
        public static readonly CreoVersionList Versions;
        /// <summary>
        /// Starts as the location found at startup and is replaced by the validated user path when
        /// Install mode runs.
        /// </summary>
        public static string InstallationPath { get; private set; }
        /// <summary>
        /// Null both when no quiet switch was given and when parsing failed. ProcessQuiet tells
        /// these two cases apart through Quiet.
        /// </summary>
        private static readonly QuietModeArguments quietArguments;

        static InstallationManager()
        {
            string path = "";
            string version = "";
            InstallationPath = "";
            Versions = new CreoVersionList();
            // Element 0 is the executable path, so every argument check starts at index 1.
            var args = Environment.GetCommandLineArgs();

            QuietModeArguments parsedQuietArguments = null;
            // A parse error is stored in Error rather than thrown, because an exception escaping a
            // static constructor would make the whole class unusable. Ready then ends up false.
            try
            {
                parsedQuietArguments = ParseQuietArguments(args);
            }
            catch (QuietModeException ex)
            {
                Error = ex.Message;
            }

            quietArguments = parsedQuietArguments;
            // Quiet depends only on a quiet switch being present, not on parsing succeeding. A
            // malformed quiet command line therefore still takes the quiet path and reports its
            // error there.
            Quiet = ContainsQuietArguments(args);
            // The forced forms are exact and case-sensitive. "-u" must be the only argument, and
            // "-i" must be followed by exactly one path. For example, "setup -i D:\Plugin" gives
            // ForcedPath "D:\Plugin", while "setup -i D:\Plugin X" is not forced.
            bool forceuninstall = args.Length == 2 && args[1] == "-u";
            bool forceinstall = args.Length == 3 && args[1] == "-i";

            Forced = !Quiet && (forceuninstall || forceinstall);
            ForcedPath = "";
            if (forceinstall)
            {
                ForcedPath = args[2];
            }

            // find plugin installation
            bool found = InstallationUtils.TryFindPreferredPluginInstallation(out path, out version);
            if (!found && forceuninstall)
            {
                // look for plugin in same folder (for uninstall)
                found = InstallationUtils.TryFindCurrentPluginInstallation(out path, out version);
            }

            // detect mode
            if (!Quiet && (forceuninstall || !Versions.FilesExist(InstallationUtils.SourcePath) ||
                           (args.Length > 1 && "-uninstall".Equals(args[1], StringComparison.OrdinalIgnoreCase))))
            {
                // default unintall
                InstallationPath = path;
                Mode = InstallationMode.Uninstall;
                if (!found)
                {
                    Error = "Melnotro plugin installation not found.";
                }
            }
            else
            {
                // other modes
                if (found)
                {
                    // path found - update or install?
                    InstallationPath = path;
                    Mode = InstallationMode.Update;
                    if (!InstallationUtils.CheckVersion(version))
                    {
                        Error = "A newer version of this software is already installed.";
                    }
                }
                else
                {
                    Mode = InstallationMode.Install;
                }
            }

            // create list
            Installations = new CreoInstallationList(Mode);

            // load installations
            Ready = string.IsNullOrEmpty(Error);
            if (Ready)
            {
                Installations.Load(Versions, InstallationPath);
            }
        }

        /// <summary>
        /// Interactive entry point. Any failure, including Execute's own validation errors, is
        /// shown in a message box and reported as false instead of propagating.
        /// </summary>
        public static bool Process(string path)
        {
            try
            {
                Execute(path, false);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.Message,
                    "Error",
                    MessageBoxButtons.OK
                );
                return false;
            }
        }

        /// <summary>
        /// Returns a process exit code: 0 on success, 1 when not in quiet mode, the exception's
        /// QuietExitCode for expected failures and 4 for any other exception.
        /// </summary>
        public static int ProcessQuiet()
        {
            if (!Quiet)
            {
                return 1;
            }

            try
            {
                // Quiet is set but parsing failed, so the message stored by the constructor is
                // reused.
                if (quietArguments == null)
                {
                    throw new QuietModeException(Error ?? "Invalid quiet-mode arguments.", QuietExitCode.InvalidArguments);
                }

                PrepareQuietInstallation();
                // In Install mode the registry lookup has already failed once in the constructor,
                // so GetPreferredInstallationPath normally resolves to GetDefaultPath. Update
                // keeps the path found at startup.
                Execute(Mode == InstallationMode.Install ? InstallationUtils.GetPreferredInstallationPath() : InstallationPath, true);
                return 0;
            }
            catch (QuietModeException ex)
            {
                WriteQuietError(ex.Message);
                return (int)ex.ExitCode;
            }
            catch (Exception ex)
            {
                WriteQuietError(ex.Message);
                return 4;
            }
        }

        /// <summary>
        /// Points the installation's Creo config at the dat file in that version's plugin folder
        /// under InstallationPath, e.g. root C:\P with version 7.0 gives C:\P\7.0\ plus
        /// DatFileName.
        /// </summary>
        private static void RegisterPluginInCreo(CreoInstallation installation, bool silent)
        {
            string datFilePath = CreoVersion.GetDatFilePath(
                InstallationUtils.GetPluginInstallationPath(InstallationPath, installation.Version)
            );
            if (!InstallationUtils.RegisterPlugin(
                    installation.TextPath,
                    datFilePath
                ))
            {
                // Plugin regisration failed - We can critical stop or add dat file for manual install
                if (silent)
                {
                    throw new QuietModeException(
                        string.Format("Can not register plugin in Creo {0}.", installation.DateCode),
                        QuietExitCode.RegistrationFailed
                    );
                }

                string reg = InstallationUtils.CreateManualRegistration(
                    datFilePath,
                    installation.Version.Id
                );

                MessageBox.Show(
                    string.Format("Can not register plugin in Creo {0}. Please use \"{1}\" file to add plugin manually.", installation.DateCode, reg),
                    "Warning",
                    MessageBoxButtons.OK
                );
            }
        }

        /// <summary>
        /// Rejects empty paths and drive roots. For a folder that does not exist yet, it proves the
        /// folder can be created by creating and then deleting it. An existing folder passes
        /// without further checks.
        /// </summary>
        private static bool ValidatePath(ref string path, out string error)
        {
            error = null;

            if (string.IsNullOrEmpty(path))
            {
                error = string.Format("Path can not be empty.");
                return false;
            }

            // can not install into root path
            if (path.Equals(Path.GetPathRoot(path)))
            {
                error = string.Format("Path is wrong ({0})", path);
                return false;
            }

            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    // The probe folder is removed again. The real folders are created later,
                    // during copying, by Directory.CreateDirectory in CopyFiles.
                    Directory.Delete(path);
                }
                catch 
                {
                    error = string.Format("Can not create path {0}.", path); ;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resolves the command-line version and Creo folder into one CreoInstallation, adding it
        /// as a manual entry when it is not already listed. It then makes that entry the only
        /// selected one, so Execute acts on it alone.
        /// </summary>
        private static void PrepareQuietInstallation()
        {
            var version = Versions.FindByCliValue(quietArguments.CreoVersion);
            if (version == null)
            {
                throw new QuietModeException(
                    string.Format("Unsupported Creo version: {0}.", quietArguments.CreoVersion),
                    QuietExitCode.InvalidCreoTarget
                );
            }

            // creoPath must be a folder that holds config.pro. That trimmed folder string is what
            // FindInstallation compares with TextPath.
            string creoPath = quietArguments.CreoPath.Trim();
            if (!File.Exists(Path.Combine(creoPath, "config.pro")))
            {
                throw new QuietModeException(
                    string.Format("Please select path to {0} file in Creo installation.", "config.pro"),
                    QuietExitCode.InvalidCreoTarget
                );
            }

            // Looking up first lets an entry that was already detected be reused rather than added
            // again. After AddManual succeeds, the second lookup fetches the entry it created.
            var installation = FindInstallation(version, creoPath);
            if (installation == null)
            {
                if (!Installations.AddManual(version, creoPath))
                {
                    throw new QuietModeException(
                        "Path is not Creo installation or already added.",
                        QuietExitCode.InvalidCreoTarget
                    );
                }
                installation = FindInstallation(version, creoPath);
            }

            // Covers the case where AddManual succeeds but no entry matches both Id and path.
            if (installation == null)
            {
                throw new QuietModeException(
                    "Path is not Creo installation or already added.",
                    QuietExitCode.InvalidCreoTarget
                );
            }

            // Every entry is cleared so that only the target stays selected. Under Forced the
            // getter would ignore these assignments, but Forced is never set in quiet mode.
            foreach (var item in Installations.All)
            {
                item.Selected = false;
            }

            installation.Selected = true;
        }

        /// <summary>
        /// Matches on version Id and config path, both case-insensitively. Returns null when no
        /// entry matches.
        /// </summary>
        private static CreoInstallation FindInstallation(CreoVersion version, string textPath)
        {
            return Installations.All.FirstOrDefault(item =>
                item.Version.Id.Equals(version.Id, StringComparison.OrdinalIgnoreCase)
                && item.TextPath.Equals(textPath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Scans the arguments after the executable. It returns null when no quiet-related switch
        /// appears. Otherwise it returns the parsed version and path, or throws QuietModeException.
        /// Unknown arguments before the first quiet switch are ignored, and any unknown argument
        /// after it is an error. For example, "setup -q -cv 7.0 -cp C:\Creo" parses to version
        /// "7.0" and path "C:\Creo", while "setup -q -cv 7.0" fails with a missing -creo-path.
        /// </summary>
        private static QuietModeArguments ParseQuietArguments(string[] args)
        {
            bool quietRequested = false;
            var parsed = new QuietModeArguments();
            bool quietSwitchSeen = false;
            bool creoVersionSeen = false;
            bool creoPathSeen = false;
            bool switchConflict = false;

            for (int index = 1; index < args.Length; index++)
            {
                string arg = args[index];

                if (Matches(arg, "-quiet", "-q"))
                {
                    quietRequested = true;
                    if (quietSwitchSeen)
                    {
                        throw new QuietModeException("Duplicate -quiet switch.", QuietExitCode.InvalidArguments);
                    }
                    quietSwitchSeen = true;
                    continue;
                }

                if (Matches(arg, "-creo-version", "-cv"))
                {
                    quietRequested = true;
                    if (creoVersionSeen)
                    {
                        throw new QuietModeException("Duplicate -creo-version argument.", QuietExitCode.InvalidArguments);
                    }

                    parsed.CreoVersion = ReadQuietValue(args, ref index, "-creo-version");
                    creoVersionSeen = true;
                    continue;
                }

                if (Matches(arg, "-creo-path", "-cp"))
                {
                    quietRequested = true;
                    if (creoPathSeen)
                    {
                        throw new QuietModeException("Duplicate -creo-path argument.", QuietExitCode.InvalidArguments);
                    }

                    parsed.CreoPath = ReadQuietValue(args, ref index, "-creo-path");
                    creoPathSeen = true;
                    continue;
                }

                // These switches are recorded rather than rejected here, because they are valid in
                // non-quiet runs. The conflict matters only once quiet mode is confirmed.
                if ("-i".Equals(arg, StringComparison.OrdinalIgnoreCase) ||
                    "-u".Equals(arg, StringComparison.OrdinalIgnoreCase) ||
                    "-uninstall".Equals(arg, StringComparison.OrdinalIgnoreCase))
                {
                    switchConflict = true;
                    continue;
                }

                if (quietRequested)
                {
                    throw new QuietModeException(string.Format("Unknown argument: {0}.", arg), QuietExitCode.InvalidArguments);
                }
            }

            if (!quietRequested)
            {
                return null;
            }

            // Checks run in this order, so "setup -cv 7.0 -i" reports the missing -quiet switch
            // before the conflict.
            if (!quietSwitchSeen)
            {
                throw new QuietModeException("Missing -quiet switch.", QuietExitCode.InvalidArguments);
            }

            if (switchConflict)
            {
                throw new QuietModeException("Quiet mode cannot be combined with existing install or uninstall switches.", QuietExitCode.InvalidArguments);
            }

            if (!creoVersionSeen)
            {
                throw new QuietModeException("Missing value for -creo-version.", QuietExitCode.InvalidArguments);
            }

            if (!creoPathSeen)
            {
                throw new QuietModeException("Missing value for -creo-path.", QuietExitCode.InvalidArguments);
            }

            return parsed;
        }

        /// <summary>
        /// Consumes the next argument as the value by advancing index, which makes the caller's
        /// loop skip it. A missing next argument, or one starting with "-" such as "-cp -q", is an
        /// error, so a value can never begin with "-".
        /// </summary>
        private static string ReadQuietValue(string[] args, ref int index, string parameterName)
        {
            if (index + 1 >= args.Length)
            {
                throw new QuietModeException(string.Format("Missing value for {0}.", parameterName), QuietExitCode.InvalidArguments);
            }

            index++;
            string value = args[index];
            if (IsSwitch(value))
            {
                throw new QuietModeException(string.Format("Missing value for {0}.", parameterName), QuietExitCode.InvalidArguments);
            }

            return value;
        }

        private static bool IsSwitch(string value)
        {
            return value.StartsWith("-", StringComparison.OrdinalIgnoreCase);
        }

        private static bool Matches(string value, string longName, string shortName)
        {
            return longName.Equals(value, StringComparison.OrdinalIgnoreCase) ||
                   shortName.Equals(value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the same switch names as the parser but performs no validation, so Quiet is true
        /// even for input the parser rejected.
        /// </summary>
        private static bool ContainsQuietArguments(IEnumerable<string> args)
        {
            return args.Skip(1).Any(arg =>
                Matches(arg, "-quiet", "-q") ||
                Matches(arg, "-creo-version", "-cv") ||
                Matches(arg, "-creo-path", "-cp"));
        }

        /// <summary>
        /// Swallows any failure while writing to stderr, so reporting an error never replaces the
        /// exit code being returned.
        /// </summary>
        private static void WriteQuietError(string message)
        {
            try
            {
                Console.Error.WriteLine(message);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by both entry points. silent selects QuietModeException, with its exit codes, for
        /// quiet runs and plain exceptions for the wizard.
        /// </summary>
        private static void Execute(string path, bool silent)
        {
            if (!Ready)
            {
                if (Forced && !silent)
                {
                    throw new Exception(Error);
                }

                throw silent
                    ? new QuietModeException(Error, QuietExitCode.RegistrationFailed)
                    : new Exception(Error);
            }

            // The wizard's own title is read from its form: Mono reports "null" as every process's
            // main window title.
            Processes.Check(
                (Forced || silent) ? "Melnotro plugin installer" : Application.OpenForms[0].Text
            );
            // Install validates and adopts the chosen path, while Update keeps the path found at
            // startup.
            switch (Mode)
            {
                case InstallationMode.Install:
                    {
                        string validationError;
                        if (!ValidatePath(ref path, out validationError))
                        {
                            throw silent
                                ? new QuietModeException(validationError, QuietExitCode.RegistrationFailed)
                                : new Exception(validationError);
                        }
                        InstallationPath = path;
                        ExecuteInstallOrUpdate(silent);
                    }
                    break;
                case InstallationMode.Update:
                    {
                        ExecuteInstallOrUpdate(silent);
                    }
                    break;
                case InstallationMode.Uninstall:
                    {
                        // Each selected Creo config is cleared first. Files are removed
                        // afterwards, and only in the full-uninstall case.
                        Installations.Selected.ForEach(i =>
                        {
                            InstallationUtils.UnregisterPlugin(i.TextPath);
                        });

                        // only delete path if we are uninstalling all versions
                        if (Installations.All.Where(i => i.Linked).All(i => i.Selected))
                        {
                            Versions.All.ForEach(v =>
                            {
                                InstallationUtils.RemoveVersion(InstallationPath, v);
                            });

                            // Deletes the root metadata files and the registry entry, then starts
                            // the script that removes the uninstaller and the root folder.
                            InstallationUtils.RemoveInstallation(InstallationPath);
                        }
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Order matters here. Each selected version's files and dat file are written before any
        /// Creo config is pointed at them. The registry metadata and installation list are written
        /// last, after every registration succeeded or fell back to the manual dat file.
        /// </summary>
        private static void ExecuteInstallOrUpdate(bool silent)
        {
            Installations.SelectedVersions.ForEach(v =>
            {
                InstallationUtils.InstallVersion(InstallationPath, v);
            });

            Installations.Selected.ForEach(i =>
            {
                RegisterPluginInCreo(i, silent);
            });

            // Failure here throws after the files are copied and the configs are registered, so
            // Save is skipped.
            if (!InstallationUtils.RegisterInstallationBuildKey(InstallationPath))
            {
                throw silent
                    ? new QuietModeException("Failed to register installation metadata.", QuietExitCode.RegistrationFailed)
                    : new Exception("Failed to register installation metadata.");
            }

            Installations.Save(InstallationPath);
        }

        /// <summary>
        /// Holds the raw values of -creo-path and -creo-version. Both are set whenever
        /// ParseQuietArguments returns a non-null result.
        /// </summary>
        private sealed class QuietModeArguments
        {
            public string CreoPath { get; set; }
            public string CreoVersion { get; set; }
        }

        /// <summary>
        /// Carries the exit code that ProcessQuiet returns. It is private, so only this class
        /// raises it.
        /// </summary>
        private sealed class QuietModeException : Exception
        {
            public QuietModeException(string message, QuietExitCode exitCode)
                : base(message)
            {
                ExitCode = exitCode;
            }

            public QuietExitCode ExitCode { get; private set; }
        }
    }
}
