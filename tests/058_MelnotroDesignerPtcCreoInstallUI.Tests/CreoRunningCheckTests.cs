/*
 * Checks that Processes.Check throws "Please close Creo Software." while a process named xtop
 * runs, and passes once that process has been killed and has exited. Each test gets its own
 * temporary folder, which Dispose deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using Melnotro.Designer.PtcCreo.InstallUI;
using Xunit;

public class CreoRunningCheckTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "creo-processes-" + Guid.NewGuid().ToString("N"));

    public CreoRunningCheckTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// The wizard's check fails while Creo runs; once Creo is closed, the next check passes.
    /// </summary>
    [Fact]
    public void Check_PassesOnceCreoIsClosed()
    {
        // A stand-in Creo: a process named as Creo's.
        string xtop = Path.Combine(folder, "xtop");
        File.Copy("/bin/sleep", xtop);
        // The copied file needs its execute bit, and WaitForExit makes sure chmod has finished
        // before the file is started.
        Process.Start("chmod", "+x \"" + xtop + "\"").WaitForExit();

        // The argument 60 keeps the process alive for 60 seconds, well past the first check.
        using (var creo = Process.Start(new ProcessStartInfo(xtop, "60") { UseShellExecute = false }))
        {
            try
            {
                var error = Assert.Throws<Exception>(() => Processes.Check("Melnotro plugin installer"));
                Assert.Equal("Please close Creo Software.", error.Message);
            }
            finally
            {
                // Killing and waiting in finally means the process is gone before the second
                // check, even if the assertions fail.
                creo.Kill();
                creo.WaitForExit();
            }
        }

        Processes.Check("Melnotro plugin installer");
    }
}
