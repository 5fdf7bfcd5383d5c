/*
 * Uses Moq partial mocks of the abstract provider and project classes, with CallBase set so that
 * public members run their own code and only the protected hooks are replaced. The tests check
 * that public calls forward to those hooks, how unsupported steps report failure, how statuses are
 * packed into integers for the host, how last revisions are listed per file, and that Export
 * copies a file into a target folder.
 */
using System;
using System.IO;
using DXP;
using Moq;
using Moq.Protected;
using Xunit;

namespace Melnotro.Vcs.Common.Classes.Tests
{
    public class ProviderProjectTests
    {
        [Fact]
        public void Provider_forwards_host_calls_and_reports_unsupported_steps_as_failures()
        {
            // CallBase makes members not set up below run the class's own code where it has any.
            var mock = new Mock<AbstractVcsProvider> { CallBase = true };
            IVcsFileNames committed = null;
            // The setup matches only these three strings, with any file list, null included.
            mock.Protected().Setup<string>("CommitImpl", "svn://a", @"C:\Work", "msg", ItExpr.IsAny<IVcsFileNames>())
                .Callback((string a, string d, string c, IVcsFileNames f) => committed = f).Returns("");
            AbstractVcsProvider provider = mock.Object;

            var files = Names.Of("a.SchDoc");
            // Commit returns whatever CommitImpl returns, here "".
            Assert.Equal("", provider.Commit("svn://a", @"C:\Work", "msg", files));
            Assert.Same(files, committed);
            // An argument that is not a list reaches CommitImpl as null, so committed is reset.
            provider.Commit("svn://a", @"C:\Work", "msg", "not a list");
            Assert.Null(committed);

            Assert.True(provider.SupportsService("VcsProvider") && provider.SupportsService("VcsProvider2") && provider.SupportsService("SupportService"));
            Assert.False(provider.SupportsService("VcsProject"));
            // CheckOut is not provided by this provider and reports the non-specific error code.
            Assert.Equal(SCCErrorCode.SCCENONSPECIFICERROR, provider.CheckOut("svn://a", "/", @"C:\Work"));
            // AddFiles reports the missing step as the text "NOT IMPLEMENTED" rather than as an
            // error code.
            Assert.Equal("NOT IMPLEMENTED", provider.AddFiles("svn://a", @"C:\Work", "msg", files, true));
        }

        [Fact]
        public void Project_hands_statuses_to_the_host_as_a_bit_mask()
        {
            var mock = new Mock<AbstractVcsProject> { CallBase = true };
            mock.Protected().Setup<TVCSStatusSet>("GetStatus", "a.SchDoc", ItExpr.IsAny<IVcsBackgroundThread>())
                .Returns(new TVCSStatusSet(TVCSStatus.vcsControlled, TVCSStatus.vcsByMe));

            // The status set is unpacked into eight integers, and only the first two are checked.
            mock.Object.Internal_GetStatus("a.SchDoc", null).GetData(out int d0, out int d1, out _, out _, out _, out _, out _, out _);

            // The two statuses set bits 0 and 2 of the first word, giving 0b101 = 5, and the
            // second word stays 0.
            Assert.Equal(0b101, d0);
            Assert.Equal(0, d1);
            Assert.True(mock.Object.SupportsService("VcsProject5"));
        }

        [Fact]
        public void Project_gives_one_last_revision_per_file_in_order()
        {
            var mock = new Mock<AbstractVcsProject> { CallBase = true };
            // The hook is set up only for remote = true; "b" has no cached revision and gets null.
            mock.Protected().Setup<IVcsRevisionInfo>("GetLastRevisionFromCacheImpl", ItExpr.IsAny<string>(), true)
                .Returns((string f, bool remote) => f == "b" ? null : new VcsRevisionInfo("r-" + f, "alice", "", new DateTime(2020, 1, 1), false, ""));

            var revisions = (IVcsRevisions)mock.Object.Internal_GetLastRevisions(Names.Of("a", "b", "c"), true);

            Assert.Equal(3, revisions.GetCount());
            Assert.Equal("r-a", ((IVcsRevisionInfo)revisions.Internal_GetItems(0)).GetRevision());
            // A file without a revision keeps its slot as null, so positions still match the input
            // order.
            Assert.Null(revisions.Internal_GetItems(1));
            Assert.Equal("r-c", ((IVcsRevisionInfo)revisions.Internal_GetItems(2)).GetRevision());
            // A null file list gives an empty result rather than an exception.
            Assert.Equal(0, ((IVcsRevisions)mock.Object.Internal_GetLastRevisions(null, true)).GetCount());
        }

        [Fact]
        public void Project_commits_with_time_and_author_and_exports_by_copying()
        {
            var mock = new Mock<AbstractVcsProject> { CallBase = true };
            // The hook matches only a one-file list with these exact ticks, author and message,
            // and returns SCCOK.
            mock.Protected().Setup<int>("CommitExImpl", ItExpr.Is<IVcsFileNames>(f => f.GetCount() == 1), 637000000000000000L, "alice", "msg")
                .Returns(SCCErrorCode.SCCOK);
            Assert.Equal(SCCErrorCode.SCCOK, mock.Object.CommitEx(Names.Of("a"), 637000000000000000L, "alice", "msg"));

            string root = Path.Combine(Path.GetTempPath(), "vcs056-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(root);
                string source = Path.Combine(root, "a.SchDoc");
                File.WriteAllText(source, "v1");
                // Neither "out" nor "deep" exists yet, so Export must create them.
                string target = Path.Combine(root, "out", "deep");

                // An empty string means success.
                Assert.Equal("", mock.Object.Export(source, target));
                File.WriteAllText(source, "v2");
                // Exporting again overwrites the earlier copy, as the v2 content shows.
                Assert.Equal("", mock.Object.Export(source, target));
                Assert.Equal("v2", File.ReadAllText(Path.Combine(target, "a.SchDoc")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
