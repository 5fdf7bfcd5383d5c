/*
 * Tests the plug-in's registration in a config.pro kept in a temporary text folder, which each
 * test instance creates and deletes on dispose. RegisterPlugin adds a PROTKDAT line for the dat
 * file or replaces in place an existing one for a file of the same name, matching the keyword in
 * any case; UnregisterPlugin removes only that line, and both leave a missing config.pro missing.
 * The expected lines show the dat path quoted when it holds a space and bare when it does not.
 * Further tests cover manual installations, the saved installation list, the generated dat file,
 * version lookup from command-line values and the installed-version check.
 */
using System;
using System.IO;
using System.Linq;
using Melnotro.Designer.PtcCreo.InstallUI;
using Xunit;

public class CreoRegistrationTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance; xUnit creates an instance per test, so no two tests share a folder.
    /// </summary>
    private readonly string textPath = Path.Combine(Path.GetTempPath(), "creo-text-" + Guid.NewGuid().ToString("N"));

    public CreoRegistrationTests()
    {
        Directory.CreateDirectory(textPath);
    }

    public void Dispose()
    {
        // Recursive, so files the tests wrote are removed with the folder.
        Directory.Delete(textPath, true);
    }

    private string ConfigPath => Path.Combine(textPath, "config.pro");

    [Fact]
    public void RegisterThenUnregisterEditsOnlyThePluginLine()
    {
        // The foreign PROTKDAT line names other.dat and must survive both registering and
        // unregistering.
        File.WriteAllLines(ConfigPath, new[] { "display_units mm", "PROTKDAT C:\\Other\\other.dat" });
        var dat = Path.Combine("C:\\Program Files\\Melnotro\\12.4", "Melnotro.dat");

        Assert.True(InstallationUtils.RegisterPlugin(textPath, dat));
        var registered = File.ReadAllLines(ConfigPath);
        // The new line is appended after the existing ones, quoted because its path contains
        // "Program Files".
        Assert.Equal(new[] { "display_units mm", "PROTKDAT C:\\Other\\other.dat", "PROTKDAT \"" + dat + "\"" }, registered);

        InstallationUtils.UnregisterPlugin(textPath);
        Assert.Equal(new[] { "display_units mm", "PROTKDAT C:\\Other\\other.dat" }, File.ReadAllLines(ConfigPath));
    }

    [Fact]
    public void RegisterReplacesAnEarlierRegistrationInPlace()
    {
        // The lower-case keyword line for a file of the same name is rewritten in first position
        // with an upper-case keyword, and the unrelated line stays second.
        File.WriteAllLines(ConfigPath, new[] { "protkdat C:\\old\\Melnotro.dat", "mapkey x" });

        Assert.True(InstallationUtils.RegisterPlugin(textPath, "D:\\new\\Melnotro.dat"));

        Assert.Equal(new[] { "PROTKDAT D:\\new\\Melnotro.dat", "mapkey x" }, File.ReadAllLines(ConfigPath));
    }

    [Fact]
    public void RegisterFailsWithoutConfigFile()
    {
        // Without config.pro registering reports false, and unregistering does not create the
        // file.
        Assert.False(InstallationUtils.RegisterPlugin(textPath, "D:\\new\\Melnotro.dat"));
        InstallationUtils.UnregisterPlugin(textPath);
        Assert.False(File.Exists(ConfigPath));
    }

    [Fact]
    public void ManualInstallationNeedsConfigAndIsAddedOnce()
    {
        var version = new CreoVersionList().FindByCliValue("12.4");
        var list = new CreoInstallationList(InstallationMode.Install);

        // Fails while the folder has no config.pro.
        Assert.False(list.AddManual(version, textPath));

        File.WriteAllLines(ConfigPath, new[] { "PROTKDAT C:\\x\\Melnotro.dat" });
        Assert.True(list.AddManual(version, textPath));
        // A second installation for the same text folder is refused even with another version, so
        // the list holds exactly one.
        Assert.False(list.AddManual(new CreoVersionList().FindByCliValue("13.4"), textPath));

        var installation = list.All.Single();
        Assert.True(installation.Linked);
        Assert.True(installation.Manual);
        Assert.Equal(textPath, installation.TextPath);
    }

    [Fact]
    public void SaveWritesVersionIdAndTextPath()
    {
        File.WriteAllLines(ConfigPath, new string[0]);
        var version = new CreoVersionList().FindByCliValue("12.4");
        var list = new CreoInstallationList(InstallationMode.Install);
        list.AddManual(version, textPath);

        list.Save(textPath);

        // The saved line is the version Id followed by ">" and the path; the Id "12.4 <any
        // datecodes>" ends in ">" itself, which gives the doubled ">>".
        Assert.Equal(new[] { "12.4 <any datecodes>>" + textPath }, File.ReadAllLines(Path.Combine(textPath, CreoInstallationList.FileName)));
        // Here config.pro holds no lines at all, and Linked reads false.
        Assert.False(list.All.Single().Linked);
    }

    [Fact]
    public void DatFilePointsCreoAtTheRenamedHostLibrary()
    {
        // Returns the path of the dat file it wrote into the given folder.
        var datFile = new CreoV124().CreateDatFile(textPath);

        var lines = File.ReadAllLines(datFile);
        Assert.Equal(Path.Combine(textPath, "Melnotro.dat"), datFile);
        // EXEC_FILE is followed by five spaces and the library's path under the folder's bin
        // subfolder.
        Assert.Contains("EXEC_FILE     " + Path.Combine(textPath, @"bin\Melnotro.Designer.PtcCreo.HostLib.dll"), lines);
        Assert.Equal("END", lines.Last());
    }
}

public class CreoVersionTests
{
    [Theory]
    [InlineData("12.4", "12.4 <any datecodes>")]
    [InlineData(" 13.4 ", "13.4 <any datecodes>")]
    [InlineData("4.0 (all datecodes)", "4.0 (all datecodes)")]
    public void CliValueFindsVersion(string value, string id)
    {
        // The second case shows surrounding spaces are trimmed before matching.
        Assert.Equal(id, new CreoVersionList().FindByCliValue(value).Id);
    }

    [Theory]
    [InlineData("")]
    [InlineData("3.0")]
    public void UnknownCliValueFindsNothing(string value)
    {
        // An empty value and a version the list does not know both give null rather than throwing.
        Assert.Null(new CreoVersionList().FindByCliValue(value));
    }

    [Fact]
    public void OlderOrUnreadableInstalledVersionAllowsUpdate()
    {
        // True means an update is allowed: the installed version is older, or its text cannot be
        // read as a version; a newer installed version gives false.
        Assert.True(InstallationUtils.CheckVersion("0.9"));
        Assert.True(InstallationUtils.CheckVersion("not a version"));
        Assert.False(InstallationUtils.CheckVersion("99.0.0.0"));
    }
}
