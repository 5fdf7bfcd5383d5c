/*
 * The test writes a lock file for a board path that is never created. The file names this machine,
 * user and process. The test holds the file open with write access while sharing read access. It
 * then checks that the ownership query can still read the file and reports the current process as
 * the owner rather than another.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PCB.Tests
{
    public class OwnershipFileTests
    {
        [Fact]
        public void ALockFileHeldByItsOwnerIsReadAndThisProcessIsTheOwner()
        {
            string data = Path.Combine(Path.GetTempPath(), "Board" + Guid.NewGuid().ToString("N") + ".PcbDoc");
            // The lock file's name is derived from the data path, so only the lock file exists on
            // disk.
            string lockFile = DXP.Utils.GetOwnershipFileName(data);
            File.WriteAllLines(lockFile, new[] { "Filename=Board.PcbDoc", "ComputerName=" + Environment.MachineName,
                "UserName=" + Environment.UserName, "ProcessID=" + Process.GetCurrentProcess().Id });
            try
            {
                // Held the way FileOwnershipRegisterAcquisition holds it while the document is open.
                using (new FileStream(lockFile, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    // The computer and user out values are filled even when the answer is "not
                    // owned by another".
                    Assert.False(DXP.Utils.FileOwnershipIsOwnedByOther(data, out string computer, out string user));
                    Assert.Equal(Environment.MachineName, computer);
                    Assert.Equal(Environment.UserName, user);
                }
            }
            finally
            {
                // The delete runs after the using block has closed the stream, and it also runs
                // when an assertion fails.
                File.Delete(lockFile);
            }
        }
    }
}
