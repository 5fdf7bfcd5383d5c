/*
 * Holds the installer's fixed text, command-line switch names and registry subkey paths as
 * constants, plus two enums for the wizard's mode and quiet-run results. Several UI strings
 * contain a {0} placeholder, so they need a format call before display.
 */
using System.IO;
using System.Linq;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    internal static class Consts
    {
        #region product info...
        public const string Product = "Melnotro CoDesigner PTC Creo Plugin"; 
        public const string TitleInstall = "WELCOME TO {0} INSTALLER";
        public const string DescrInstall = "This wizard will install {0} on your computer";
        public const string DescrUpdate = "This wizard will update {0} on your computer";
        public const string TitleUninstall = "{0} UNINSTALLER";
        public const string DescrUninstall = "This wizard will remove {0} from your computer";
        public const string SelectInstall = "Select Creo installations:";
        public const string SelectUninstall = "Select Melnotro Plugin installations:";

        #endregion
       

        #region texts...
        public const string TextClose = "CLOSE";
        public const string TextCancel = "CANCEL";
        public const string TextCompleted = "Completed!";
        public const string TextInstall = "INSTALL";
        public const string TextUpdate = "UPDATE";
        public const string TextUninstall = "REMOVE";
        public const string TextError = "Error";
        public const string TextWarning = "Warning";
        public const string ErrorAddInstallationPath = "Please select path to {0} file in Creo installation.";
        public const string ErrorAddInstallationVersion = "Please select Creo version.";
        public const string ErrorNoCreoInstallation = "Path is not Creo installation or already added.";
        public const string ErrorOldVersion = "A newer version of this software is already installed.";
        public const string ErrorAdNoInstallation = "Melnotro plugin installation not found.";
        /// <summary>
        /// The verbatim string keeps the backslashes literal, and the bracketed Date Code parts are
        /// plain text shown to the user, not format placeholders.
        /// </summary>
        public const string AddlInstallationDescription = @"Please specify path to '[Date Code]\Common Files\[Date Code]\text' folder in your Creo installation.";
        #endregion
     
        #region parameters...

        /// <summary>
        /// Each quiet-mode option has a long and a short spelling, so both names in a pair stand
        /// for the same switch.
        /// </summary>
        public const string QuietParam = "-quiet";
        public const string QuietShortParam = "-q";
        public const string QuietVersionParam = "-creo-version";
        public const string QuietVersionShortParam = "-cv";
        public const string QuietPathParam = "-creo-path";
        public const string QuietPathShortParam = "-cp";

        public const string UninstallParam = "-uninstall";
       
        #endregion
        /// <summary>
        /// Both paths are subkeys with no hive prefix, and each doubled backslash escapes to a
        /// single separator.
        /// </summary>
        public const string UninstallRegKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        public const string MelnotroRegKey = "SOFTWARE\\Melnotro\\Builds";
    }

    #region install props...
    /// <summary>
    /// Install, Update and Uninstall match the TextInstall, TextUpdate and TextUninstall button
    /// captions above.
    /// </summary>
    internal enum InstallationMode
    {
        Install,
        Update,
        Uninstall
    }

    /// <summary>
    /// The explicit values stay fixed if members are reordered, so they can serve as process exit
    /// codes; zero means success and each nonzero value names a failure.
    /// </summary>
    internal enum QuietExitCode
    {
        Success = 0,
        InvalidArguments = 1,
        InvalidCreoTarget = 2,
        RegistrationFailed = 3,
        UnexpectedInternalError = 4
    }

    #endregion
}
