/*
 * Unit tests for helpers in the contracts library: enum descriptions, project display types,
 * harness parameter cleaning with units and defaults, JSON round trips, splitting a leading number
 * from its unit, footprint-update matching between component types, and queries over logged
 * errors. Errors is a list-backed double for IErrorHandlingService, so the extension queries run
 * over entries that the test adds directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using NLog;
using Xunit;

public class RulesTests
{
    public enum Side
    {
        /// <summary>
        /// Only Top carries a Description, so Bottom exercises the fallback to the member name.
        /// </summary>
        [Description("Top side")]
        Top,
        Bottom
    }

    [Fact]
    public void EnumDescriptionFallsBackToName()
    {
        Assert.Equal("Top side", DataFormattingUtility.GetDescriptionForEnum(Side.Top));
        Assert.Equal("Bottom", DataFormattingUtility.GetDescriptionForEnum(Side.Bottom));
    }

    [Fact]
    public void ProjectDisplayTypeComesFromLocalizedStrings()
    {
        // With MultiboardAssemblyProjectyId set, "Multi-board" is shown even though the type is a
        // harness. Type compares case-insensitively, and an unset Type shows as PCB.
        Assert.Equal("Multi-board", new DocumentProjectData { Type = "HarnessDesign", MultiboardAssemblyProjectyId = "m1" }.DisplayType);
        Assert.Equal("Harness", new DocumentProjectData { Type = "harnessdesign" }.DisplayType);
        Assert.Equal("PCB", new DocumentProjectData().DisplayType);
    }

    [Fact]
    public void HarnessParametersGetUnitsAndDefaults()
    {
        var wire = new Wire { Designator = "W1" };
        // Bare numbers take the unit from UNITS, so "2" becomes "2inch". The mass per length joins
        // MASS_UNITS with that length unit, giving "5g/inch".
        wire.Parameters["THICKNESS"] = "2";
        wire.Parameters["UNITS"] = "inch";
        wire.Parameters["MIN_BEND_RADIUS"] = "abc";
        wire.Parameters["MASS_PER_UNIT_LENGTH"] = "5";
        wire.Parameters["MASS_UNITS"] = "g";

        // ToList enumerates the whole result before the parameters are read back.
        var warnings = new ParametersCleaner(wire).Clean().ToList();

        Assert.Equal("2inch", wire.Parameters["THICKNESS"]);
        Assert.Equal("1mm", wire.Parameters["MIN_BEND_RADIUS"]);
        Assert.Equal("5g/inch", wire.Parameters["MASS_PER_UNIT_LENGTH"]);
        // UNITS is consumed during cleaning and afterwards reads back as null through the indexer.
        Assert.Null(wire.Parameters["UNITS"]);
        // Only the unreadable "abc" warns; it is replaced by the 1mm default.
        Assert.Equal(new[] { "The Min. Bending Radius value of W1 is not readable; the default value is used." }, warnings);
    }

    [Fact]
    public void CableThicknessKeepsItsOwnUnitAndMissingMassIsLeftOut()
    {
        var cable = new Cable { Designator = "C1" };
        // "1,5 cm" is normalized to "1.5cm", so the comma decimal is accepted and the value's own
        // unit is kept. With no UNITS given, "4" gets mm.
        cable.Parameters["THICKNESS"] = "1,5 cm";
        cable.Parameters["MIN_BEND_RADIUS"] = "4";

        var warnings = new ParametersCleaner(cable).Clean().ToList();

        Assert.Equal("1.5cm", cable.Parameters["THICKNESS"]);
        Assert.Equal("4mm", cable.Parameters["MIN_BEND_RADIUS"]);
        // Exactly one warning comes back, and the absent mass is not filled with a default.
        Assert.Single(warnings);
        Assert.Null(cable.Parameters["MASS_PER_UNIT_LENGTH"]);
    }

    [Fact]
    public void PinReadsBackWithOneEntryPort()
    {
        var pin = new Pin { ID = "1", CS = "GND" };

        // Only ID and CS are set, yet after the JSON round trip Parameters must hold exactly one
        // entry.
        var read = JsonConvertWrapper.DeserializeObject<Pin>(JsonConvertWrapper.SerializeObject(pin));

        Assert.Equal("GND", read.CS);
        Assert.Single(read.Parameters);
    }

    [Theory]
    [InlineData("12.5 mm", 12.5, "mm")]
    [InlineData("3", 3, "")]
    [InlineData("kg", 0, "kg")]
    [InlineData(null, 0, "")]
    public void LeadingNumberIsSplitFromUnit(string text, double number, string rest)
    {
        var split = StringUtilities.SeparateStartingDecimalFromRest(text);
        Assert.Equal(number, split.Item1);
        Assert.Equal(rest, split.Item2);
    }

    [Fact]
    public void SerializedMessagesReadBack()
    {
        ProjectData parsed;
        // Malformed text returns false rather than throwing.
        Assert.False(StringUtilities.TryDeserialize("not json", out parsed));
        Assert.True(StringUtilities.TryDeserialize(StringUtilities.Serialize(new HistoryItem { Name = "n", Count = 2 }), out HistoryItem item));
        Assert.Equal("n", item.Name);
        Assert.Equal(2, item.Count);
    }

    /// <summary>
    /// A plain settable type, used only for the serialize-then-deserialize round trip.
    /// </summary>
    public class HistoryItem
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    [Fact]
    public void FootprintUpdateIsSameItemWithOtherRevision()
    {
        var first = new BoardComponentType { Id = "a", ItemGuid = "I1", RevisionGuid = "R1" };
        // Item GUIDs match ignoring case ("I1" against "i1"), and the differing revisions mark an
        // update.
        var second = new BoardComponentType { Id = "b", ItemGuid = "i1", RevisionGuid = "R2" };
        Assert.True(BoardComponentTypeUtils.IsFootprintUpdateRelation(first, second, null));

        // "r1" equals "R1" ignoring case, so an unchanged revision is not an update.
        second.RevisionGuid = "r1";
        Assert.False(BoardComponentTypeUtils.IsFootprintUpdateRelation(first, second, null));
    }

    [Fact]
    public void FootprintUpdateFromLibraryIdsWithoutGuids()
    {
        string lib = Guid.NewGuid().ToString(), item = Guid.NewGuid().ToString();
        // Ids of the form library|item|revision with the same library and item count as an update
        // even with no GUIDs set.
        var first = new BoardComponentType { Id = lib + "|" + item + "|" + Guid.NewGuid() };
        var second = new BoardComponentType { Id = lib + "|" + item + "|" + Guid.NewGuid() };
        Assert.True(BoardComponentTypeUtils.IsFootprintUpdateRelation(first, second, null));

        // A local PCB library component is not matched, and neither is an Id without the
        // three-part form.
        second.IsFromLocalPcbLibrary = true;
        Assert.False(BoardComponentTypeUtils.IsFootprintUpdateRelation(first, second, null));
        Assert.False(BoardComponentTypeUtils.IsFootprintUpdateRelation(first, new BoardComponentType { Id = "R_0805" }, null));
    }

    /// <summary>
    /// Records only level, type and message; designator, id and details are dropped.
    /// </summary>
    private class Errors : IErrorHandlingService
    {
        public List<LogEntry> Entries = new List<LogEntry>();
        public Logger Logger => LogManager.GetLogger("test");
        public string UserAgent => "test";
        public IEnumerable<LogEntry> WarningsAndErrors => Entries;
        public void LogError(string message, Exception exception = null, LogEntry.LogType type = LogEntry.LogType.Unclassified,
            LogEntry.Status status = LogEntry.Status.Error, string objectDesignator = null, string objectId = null, string details = null)
            => Entries.Add(new LogEntry { Level = status, Type = type, Message = message });
        public void LogWarning(string message, LogEntry.LogType type = LogEntry.LogType.Unclassified,
            string objectDesignator = null, string objectId = null, string details = null)
            => Entries.Add(new LogEntry { Level = LogEntry.Status.Warning, Type = type, Message = message });
        public void ClearLog() => Entries.Clear();
    }

    [Fact]
    public void ErrorLogIsQueriedByLevelAndKind()
    {
        var errors = new Errors();
        errors.Entries.Add(new LogEntry { Level = LogEntry.Status.Warning, Type = LogEntry.LogType.MicroSegment, Message = "seg" });
        // A Warning entry counts for HasWarnings but not for HasErrorOrExceptions.
        Assert.True(errors.HasWarnings());
        Assert.False(errors.HasErrorOrExceptions());
        Assert.True(errors.TryToGetMicroSegmentMessages(out var messages));
        Assert.Equal(new[] { "seg" }, messages);
        // With no entry of that type, the lookup returns null.
        Assert.Null(errors.TryToGetSyncCopperAndViasExistingWithSettingsOptionMessages());

        // An Exception-level entry counts as an error, and the lookup then returns that entry
        // itself.
        errors.Entries.Add(new LogEntry { Level = LogEntry.Status.Exception, Type = LogEntry.LogType.ViasExistsWithSettingOff });
        Assert.True(errors.HasErrorOrExceptions());
        Assert.Equal(LogEntry.LogType.ViasExistsWithSettingOff, errors.TryToGetSyncCopperAndViasExistingWithSettingsOptionMessages().Type);
    }
}
