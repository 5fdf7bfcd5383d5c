using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PtcCreo.InstallUI;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The installer started through its Main: the quiet install as a program of its own (its mode comes
/// from its command line), the uninstall as the wizard in this process, driven through its controls.
/// Mono's machine registry is kept in the test's folder (MONO_REGISTRY_PATH); as under Mono, the
/// plug-in is installed into the current folder.
/// </summary>
public class InstallerStartTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "creo-installer-" + Guid.NewGuid().ToString("N"));
    private readonly string textPath;

    public InstallerStartTests()
    {
        textPath = Path.Combine(root, "creo", "Common Files", "text");
        Directory.CreateDirectory(textPath);
        File.WriteAllLines(ConfigPath, new[] { "display_units mm" });
    }

    public void Dispose()
    {
        // Mono with MONO_IOMAP cannot reach the installed folders whose names hold a backslash.
        Process.Start("rm", "-rf \"" + root + "\"").WaitForExit();
    }

    private string ConfigPath => Path.Combine(textPath, "config.pro");

    /// <summary>
    /// Runs the installer with its plug-in file set beside it (empty files) in the test's folder.
    /// </summary>
    private void InstallQuietly(string registry)
    {
        string program = Path.Combine(root, "program");
        Directory.CreateDirectory(program);
        string exe = Path.Combine(program, "Melnotro.Designer.PtcCreo.InstallUI.exe");
        File.Copy(typeof(InstallationManager).Assembly.Location, exe);
        foreach (var name in new CreoVersionList().All.SelectMany(v => v.GetFiles().Values).Where(l => l != null).SelectMany(l => l).Distinct())
        {
            File.WriteAllBytes(Path.Combine(program, name), new byte[0]);
        }

        var start = new ProcessStartInfo("mono", "\"" + exe + "\" -quiet -creo-version 12.4 -creo-path \"" + textPath + "\"")
        {
            UseShellExecute = false,
            RedirectStandardError = true,
            WorkingDirectory = root,
        };
        start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
        // Mono's file copy maps the backslashes of the version's folder names, which its folder creation keeps.
        start.EnvironmentVariables.Remove("MONO_IOMAP");
        using (var process = Process.Start(start))
        {
            string error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            Assert.True(process.ExitCode == 0, "exit code " + process.ExitCode + ": " + error);
        }
    }

    private string InstalledDatFile => Path.Combine(root, "Melnotro CoDesigner PTC Creo Plugin", "12.4", "Melnotro.dat");

    [Fact]
    public void QuietInstall_CopiesThePluginAndRegistersItInCreosConfig()
    {
        InstallQuietly(Path.Combine(root, "registry"));

        Assert.Equal(new[] { "display_units mm", "PROTKDAT \"" + Path.Combine("Melnotro CoDesigner PTC Creo Plugin", "12.4", "Melnotro.dat") + "\"" }, File.ReadAllLines(ConfigPath));
        Assert.Contains("EXEC_FILE", File.ReadAllText(InstalledDatFile));
        Assert.True(File.Exists(Path.Combine(root, "Melnotro CoDesigner PTC Creo Plugin", "uninstall.exe")));
        string entry = File.ReadAllText(Path.Combine(root, "registry", "LocalMachine", "software", "melnotro", "builds", "melnotro codesigner ptc creo plugin", "values.xml"));
        Assert.Contains("&quot;" + Path.Combine("Melnotro CoDesigner PTC Creo Plugin", "uninstall.exe") + "&quot; -uninstall", entry);
    }

    [Fact]
    public void Uninstall_TheWizardRemovesTheAddedInstallationsRegistration()
    {
        // This process reads the same registry as the installer it starts.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
        InstallQuietly(Path.Combine(root, "registry"));
        string directory = Environment.CurrentDirectory;
        // Mono has no program-files folder: the plug-in went to the installer's current folder.
        Environment.CurrentDirectory = root;
        try
        {
            Application.Idle += OnIdle;
            // The plug-in file set is not beside this process's copy of the installer: it uninstalls.
            Assert.Equal(0, Program.Main());
        }
        finally
        {
            Application.Idle -= OnIdle;
            Environment.CurrentDirectory = directory;
        }

        Assert.True(clicked);
        Assert.Equal(new[] { "display_units mm" }, File.ReadAllLines(ConfigPath));
        Assert.False(File.Exists(InstalledDatFile));
        using (var builds = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melnotro\Builds"))
        {
            Assert.Null(builds.OpenSubKey("Melnotro CoDesigner PTC Creo Plugin"));
        }
    }

    private bool clicked;

    /// <summary>
    /// Closes each message box (under Mono the uninstaller's self-removal batch cannot start, and its
    /// error is shown), and once the wizard shows, adds the Creo text folder, ticks it,
    /// clicks REMOVE and then the closing button.
    /// </summary>
    private void OnIdle(object sender, EventArgs e)
    {
        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
        {
            box.Close();
        }
        var wizard = Application.OpenForms.OfType<InstallerForm>().FirstOrDefault();
        if (wizard == null || !wizard.Visible || clicked)
        {
            return;
        }
        clicked = true;
        T Find<T>(string name) where T : Control => (T)wizard.Controls.Find(name, true).Single();

        Assert.Equal(Consts.TextUninstall, Find<Button>("action").Text);
        Find<TextBox>("addPath").Text = textPath;
        var versions = Find<ComboBox>("addVersion");
        versions.SelectedItem = versions.Items.Cast<CreoVersion>().Single(v => v.Version == "12.4");
        Find<Button>("add").PerformClick();
        var installations = Find<CheckedListBox>("installations");
        installations.SetItemChecked(installations.Items.Count - 1, true);
        Find<Button>("action").PerformClick();
        Find<Button>("close").PerformClick();
    }
}
