using System;
using System.Windows.Forms;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    static class Program
    {
        /// <summary>
        /// With a quiet switch the installer runs unattended and exits with its QuietExitCode;
        /// otherwise it shows the wizard.
        /// </summary>
        [STAThread]
        internal static int Main()
        {
            if (InstallationManager.Quiet)
            {
                return InstallationManager.ProcessQuiet();
            }

            Application.EnableVisualStyles();
            Application.Run(new InstallerForm());
            return 0;
        }
    }
}
