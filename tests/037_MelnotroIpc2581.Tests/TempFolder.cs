using System;
using System.IO;

// The plug-in keeps host handles and export settings in statics, as in the host: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Melnotro.Ipc2581.Tests
{
    public static class TempFolder
    {
        public static string Create()
        {
            string path = Path.Combine(Path.GetTempPath(), "ipc2581-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
