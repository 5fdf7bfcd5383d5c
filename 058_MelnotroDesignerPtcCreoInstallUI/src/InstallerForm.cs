/*
 * A Windows Forms wizard page built entirely in code, with no designer file, that reads its mode,
 * installation list, version list and paths from InstallationManager's static state once, in the
 * constructor. The checked list and each CreoInstallation's Selected flag are kept in step through
 * the ItemCheck handler, so re-listing after a manual add keeps earlier ticks. The action button
 * hands the install path text to InstallationManager.Process, and after one success the button is
 * disabled so the run cannot repeat.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    /// <summary>
    /// The installer's wizard: one page for the mode InstallationManager fixed at start-up. It lists
    /// the Creo installations to tick (for uninstall, the plugin installations), adds one by its text
    /// folder and version, shows the install path, and runs InstallationManager.Process on the
    /// INSTALL/UPDATE/REMOVE button.
    /// </summary>
    internal class InstallerForm : Form
    {
        /// <summary>
        /// DisplayMember shows each CreoInstallation by its Title property, and CheckOnClick ticks
        /// an item on the first click rather than after a select-then-click.
        /// </summary>
        private readonly CheckedListBox installations = new CheckedListBox { Name = "installations", Bounds = new Rectangle(12, 92, 570, 120), CheckOnClick = true, DisplayMember = "Title" };
        private readonly TextBox addPath = new TextBox { Name = "addPath", Bounds = new Rectangle(12, 258, 320, 23) };
        /// <summary>
        /// DropDownList blocks typed text, so SelectedItem is either one of the listed CreoVersion
        /// objects or null, which AddInstallation relies on.
        /// </summary>
        private readonly ComboBox addVersion = new ComboBox { Name = "addVersion", Bounds = new Rectangle(338, 258, 180, 23), DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Id" };
        private readonly Button add = new Button { Name = "add", Bounds = new Rectangle(524, 257, 58, 25), Text = "ADD" };
        private readonly TextBox installPath = new TextBox { Name = "installPath", Bounds = new Rectangle(12, 316, 570, 23) };
        private readonly Label status = new Label { Name = "status", Bounds = new Rectangle(12, 348, 570, 20) };
        private readonly Button action = new Button { Name = "action", Bounds = new Rectangle(396, 382, 90, 27) };
        private readonly Button close = new Button { Name = "close", Bounds = new Rectangle(492, 382, 90, 27), Text = Consts.TextCancel };

        public InstallerForm()
        {
            var mode = InstallationManager.Mode;
            // The title forced and quiet runs look for to find an open wizard.
            Text = "Melnotro plugin installer";
            ClientSize = new Size(594, 421);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            var title = new Label
            {
                Bounds = new Rectangle(12, 12, 570, 24),
                Font = new Font(Font.FontFamily, 12, FontStyle.Bold),
                Text = string.Format(mode == InstallationMode.Uninstall ? Consts.TitleUninstall : Consts.TitleInstall, Consts.Product)
            };
            var description = new Label
            {
                Bounds = new Rectangle(12, 42, 570, 20),
                Text = string.Format(
                    mode == InstallationMode.Install ? Consts.DescrInstall :
                    mode == InstallationMode.Update ? Consts.DescrUpdate : Consts.DescrUninstall,
                    Consts.Product)
            };
            var select = new Label
            {
                Bounds = new Rectangle(12, 72, 570, 18),
                Text = mode == InstallationMode.Uninstall ? Consts.SelectUninstall : Consts.SelectInstall
            };
            var addDescription = new Label { Bounds = new Rectangle(12, 220, 570, 34), Text = Consts.AddlInstallationDescription };
            var pathLabel = new Label { Bounds = new Rectangle(12, 296, 570, 18), Text = "Installation folder:" };

            addVersion.Items.AddRange(InstallationManager.Versions.All.ToArray());
            // Updates and uninstalls work on the registered folder; only a new install takes the typed one.
            installPath.ReadOnly = mode != InstallationMode.Install;
            // Precedence is forced path, then the registered installation path, then the preferred
            // default; for example, with no forced path and a registered folder, the registered
            // folder is shown.
            installPath.Text = !string.IsNullOrEmpty(InstallationManager.ForcedPath) ? InstallationManager.ForcedPath
                : !string.IsNullOrEmpty(InstallationManager.InstallationPath) ? InstallationManager.InstallationPath
                : InstallationUtils.GetPreferredInstallationPath();
            action.Text = mode == InstallationMode.Install ? Consts.TextInstall
                : mode == InstallationMode.Update ? Consts.TextUpdate : Consts.TextUninstall;
            // When the manager did not get ready, its error is visible from the start, before any
            // button is pressed.
            status.Text = InstallationManager.Ready ? "" : InstallationManager.Error;

            // ItemCheck fires before the box changes its own state, so e.NewValue, not the list's
            // current check state, is the value copied to Selected.
            installations.ItemCheck += (s, e) => ((CreoInstallation)installations.Items[e.Index]).Selected = e.NewValue == CheckState.Checked;
            add.Click += (s, e) => AddInstallation();
            action.Click += (s, e) => Run();
            close.Click += (s, e) => Close();

            Controls.AddRange(new Control[] { title, description, select, installations, addDescription, addPath, addVersion, add, pathLabel, installPath, status, action, close });
            ShowInstallations();
        }

        private void ShowInstallations()
        {
            // Items are rebuilt from the manager's list, and each tick is restored from Selected,
            // so the list never holds its own selection state.
            installations.Items.Clear();
            foreach (var installation in InstallationManager.Installations.All)
            {
                installations.Items.Add(installation, installation.Selected);
            }
        }

        /// <summary>
        /// The same checks as the quiet mode's: a version, a config.pro in the folder, and a folder
        /// not listed yet.
        /// </summary>
        private void AddInstallation()
        {
            // The as-cast gives null when nothing is chosen, which the first check catches.
            var version = addVersion.SelectedItem as CreoVersion;
            string path = addPath.Text.Trim();
            string error = null;
            if (version == null)
            {
                error = Consts.ErrorAddInstallationVersion;
            }
            else if (!File.Exists(Path.Combine(path, CreoConfig.ConfigFileName)))
            {
                error = string.Format(Consts.ErrorAddInstallationPath, CreoConfig.ConfigFileName);
            }
            else if (!InstallationManager.Installations.AddManual(version, path))
            {
                error = Consts.ErrorNoCreoInstallation;
            }

            if (error != null)
            {
                MessageBox.Show(error, Consts.TextError, MessageBoxButtons.OK);
                return;
            }
            // Clearing the path and re-listing shows the new installation at once and readies the
            // box for another entry.
            addPath.Text = "";
            ShowInstallations();
        }

        private void Run()
        {
            if (!InstallationManager.Process(installPath.Text))
            {
                // A failed run only shows the generic error text; the action button stays enabled
                // so the user can change the selection or path and try again.
                status.Text = Consts.TextError;
                return;
            }
            status.Text = Consts.TextCompleted;
            // After success the action is disabled and Cancel becomes Close, leaving closing the
            // wizard as the only step left.
            action.Enabled = false;
            close.Text = Consts.TextClose;
        }
    }
}
