/*
 * Checks the wrappers handed to the host. A last-revision record reports its status as a bit mask.
 * A conflict list accepts any object but returns only records. A file name list supports
 * appending, inserting by position and case-sensitive search.
 */
using DXP;
using Xunit;

namespace Melnotro.Vcs.Common.Classes.Tests
{
    public class StatusAndListTests
    {
        [Fact]
        public void Last_revision_record_reports_its_current_status_as_a_mask()
        {
            var info = new LastRevisionsInfo { FilePath = "a.SchDoc" };
            // With no Status set, the mask is 0.
            info.Internal_GetVCSStatus().GetData(out int none, out _, out _, out _, out _, out _, out _, out _);
            Assert.Equal(0, none);

            info.Status = new TVCSStatusSet(TVCSStatus.vcsLocked);
            info.Internal_GetVCSStatus().GetData(out int locked, out _, out _, out _, out _, out _, out _, out _);
            // vcsLocked alone sets bit 1: 0b10 = 2.
            Assert.Equal(0b10, locked);
            // Unpacking the mask gives back exactly the one status that was set.
            Assert.True(SetHelper<TVCSStatus>.GetEnumSet(info.Internal_GetVCSStatus(), 15).SetEquals(new[] { TVCSStatus.vcsLocked }));
        }

        [Fact]
        public void Conflict_list_builds_records_from_the_hosts_change_kinds()
        {
            var list = new VcsConflictDataList();
            var record = (IVcsConflictData)list.Internal_AddNew("a.PcbDoc", (int)TFileModificationKind.fmkModified, (int)TFileModificationKind.fmkDeleted);
            // Add accepts any object and still counts it.
            list.Add("not a record");

            Assert.Equal(2, list.GetCount());
            Assert.Same(record, list.Internal_Get(0));
            // Internal_Get returns null for an entry that is not a conflict record.
            Assert.Null(list.Internal_Get(1));
            Assert.Equal("a.PcbDoc", record.GetFilePath());
            Assert.Equal((int)TFileModificationKind.fmkModified, record.Internal_GetOurFileModification());
            Assert.Equal((int)TFileModificationKind.fmkDeleted, record.Internal_GetTheirFileModification());
        }

        [Fact]
        public void File_name_list_appends_other_lists_and_inserts_by_position()
        {
            var list = Names.Of("a");
            list.AddStrings(Names.Of("b", "c"));
            // Position 0 inserts before "a".
            list.AddValue("first", 0);

            Assert.Equal(new[] { "first", "a", "b", "c" }, Names.Items(list));
            // IndexOf is case-sensitive, so "A" is not found.
            Assert.Equal(-1, list.IndexOf("A"));
            // SameText ignores case and treats null like an empty string.
            Assert.True(VcsUtils.SameText("A", "a") && VcsUtils.SameText(null, ""));
        }
    }
}
