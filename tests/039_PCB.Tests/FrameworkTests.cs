/*
 * Checks several host framework helpers: conversion between units and internal coordinates, how a
 * raw lifecycle number maps to a status, prefix matching on notification names, index access in
 * the wide-string dictionary, and cleanup of ownership lock files.
 */
using System;
using System.IO;
using SCH;
using Xunit;

namespace PCB.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void MilsAndMillimetresTurnIntoInternalCoordinatesAndBack()
        {
            // One mil is 10000 units, so 2.5 mil gives 25000. Since 0.0635 mm is 2.5 mil, it also
            // gives 25000. One millimetre is about 39.37008 mil, or 393700.79 units, which is
            // rounded to 393701.
            Assert.Equal(25000, EDP.Utils.MilsToCoord(2.5));
            Assert.Equal(2.5, EDP.Utils.CoordToMils(25000));
            Assert.Equal(25000, EDP.Utils.MMsToCoord(0.0635));
            // The result is compared to 10 decimal places because it is a floating-point result.
            Assert.Equal(0.0635, EDP.Utils.CoordToMMs(25000), 10);
            Assert.Equal(393701, EDP.Utils.MMsToCoord(1.0));
            Assert.Equal(-10000, EDP.Utils.MilsToCoord(-1.0));
        }

        /// <summary>
        /// Only the raw status changes from one choice to the next; every other argument is filler.
        /// </summary>
        static PartChoice3 Choice(int? rawStatus) =>
            new PartChoice3("g", "ig", "src", "srcg", "id", "mpn", "maker", "desc", rawStatus, "as given", "",
                new string[0], new string[0], 0, TActionPartChoice.apcNone);

        [Fact]
        public void RawLifecycleNumberBecomesTypedStatusAndUnknownNumbersReadAsUnknown()
        {
            // Raw value 2 becomes the typed Production status, but the status name is the text
            // passed in, not a name derived from the number.
            PartChoice3 production = Choice(2);
            Assert.Equal((int)TSupplierLifecycleStatusID.eLifecycleStatus_Production, production.Internal_GetLifeCycleStatusID());
            Assert.Equal("Production", production.GetLifeCycleStatus());
            Assert.Equal("as given", production.GetLifeCycleStatusName());

            // A missing number and an out-of-range number both read as "Unknown".
            Assert.Equal("Unknown", Choice(null).GetLifeCycleStatus());
            Assert.Equal("Unknown", Choice(99).GetLifeCycleStatus());
        }

        [Fact]
        public void ANotificationNameIsSplitAtTheDotAfterThePrefix()
        {
            Assert.True(DXP.Utils.NotificationStartsFrom("melnotro.dxp.comments.select", "melnotro.dxp.comments"));
            // The prefix has to be followed by a dot, so "commentsx" does not match; the cut
            // returns what follows the prefix and the dot.
            Assert.False(DXP.Utils.NotificationStartsFrom("melnotro.dxp.commentsx", "melnotro.dxp.comments"));
            Assert.Equal("select", DXP.Utils.CutNotificationLeft("melnotro.dxp.comments.select", "melnotro.dxp.comments"));
        }

        [Fact]
        public void PutReplacesTheItemAtItsIndex()
        {
            var list = new DXP.EDMS_DictionaryWideString();
            list.Internal_NewPair("a", "1", out _);
            object c = list.Internal_NewPair("c", "3", out _);
            var b = new DXP.EDMS_PairWideString("b", "2");
            // Put replaces the item in place, so the count stays 2 and the item at index 1 is
            // unchanged.
            list.Put(0, b);
            Assert.Equal(2, list.GetCount());
            Assert.Same(b, list.Get(0));
            Assert.Same(c, list.Get(1));
        }

        [Fact]
        public void ANewPairIsReadBackAtTheIndexItWasGiven()
        {
            var dictionary = new DXP.EDMS_DictionaryWideString();
            dictionary.Internal_NewPair("a", "1", out _);
            object pair = dictionary.Internal_NewPair("b", "2", out int index);
            Assert.Same(pair, dictionary.Internal_GetPair(index));
        }

        [Fact]
        public void ALiveLockFileIsKept_ALeftOverOneIsCleaned()
        {
            string data = Path.Combine(Path.GetTempPath(), "Board" + Guid.NewGuid().ToString("N") + ".PcbDoc");
            string lockFile = DXP.Utils.GetOwnershipFileName(data);
            File.WriteAllLines(lockFile, new[] { "Filename=Board.PcbDoc", "ComputerName=BENCH-07", "UserName=bob", "ProcessID=4242" });
            try
            {
                // While this handle is open, the lock file counts as live and has to survive the
                // cleanup; once the handle is disposed, the same call removes the file.
                using (new FileStream(lockFile, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    DXP.Utils.FileOwnershipCleanDanglingOwnershipFile(data);
                    Assert.True(File.Exists(lockFile));
                }
                DXP.Utils.FileOwnershipCleanDanglingOwnershipFile(data);
                Assert.False(File.Exists(lockFile));
            }
            finally
            {
                // File.Delete does not throw when the file is already gone, so this runs safely
                // after the successful path too.
                File.Delete(lockFile);
            }
        }
    }
}
