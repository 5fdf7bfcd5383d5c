using System;
using System.IO;
using DxpUtils = DXP.Utils;
using Xunit;

namespace Melnotro.CommentViewer.Tests
{
    /// <summary>The framework's (039's DXP.Utils) notification-name and lock-file helpers the plug-in runs on.</summary>
    public class DxpUtilsTests
    {
        [Fact]
        public void ANotificationNameIsSplitAtTheDotAfterThePrefix()
        {
            Assert.True(DxpUtils.NotificationStartsFrom("melnotro.dxp.comments.select", "melnotro.dxp.comments"));
            Assert.False(DxpUtils.NotificationStartsFrom("melnotro.dxp.commentsx", "melnotro.dxp.comments"));
            Assert.Equal("select", DxpUtils.CutNotificationLeft("melnotro.dxp.comments.select", "melnotro.dxp.comments"));
        }

        [Fact]
        public void ALiveLockFileIsKept_ALeftOverOneIsCleaned()
        {
            string data = Path.Combine(Path.GetTempPath(), "Board" + Guid.NewGuid().ToString("N") + ".PcbDoc");
            string lockFile = DxpUtils.GetOwnershipFileName(data);
            File.WriteAllLines(lockFile, new[] { "Filename=Board.PcbDoc", "ComputerName=BENCH-07", "UserName=bob", "ProcessID=4242" });
            try
            {
                using (new FileStream(lockFile, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    DxpUtils.FileOwnershipCleanDanglingOwnershipFile(data);
                    Assert.True(File.Exists(lockFile));
                }
                DxpUtils.FileOwnershipCleanDanglingOwnershipFile(data);
                Assert.False(File.Exists(lockFile));
            }
            finally
            {
                File.Delete(lockFile);
            }
        }
    }
}
