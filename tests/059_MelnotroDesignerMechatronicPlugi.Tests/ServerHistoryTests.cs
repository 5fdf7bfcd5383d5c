/*
 * Tests ServerActivitiesData against mocked repository, connection and notification services. The
 * constructor puts the mocks into a CompositionContainer and hands ServerActivitiesData a
 * composition mock whose SatisfyImportsOnce forwards to that container, so the history's imports
 * are filled with the mocks. The paging cases use a page of 10: a count of 25 loads offset 15,
 * count 10, and a later count of 28 fetches the 3 revisions from offset 25. Revisions builds the
 * IDs the server would send, oldest first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The signed-in view's project history (ServerActivitiesData): revisions come from the repository a page at a
    /// time, newest first; a check for new messages puts the revisions added since in front; a change-application
    /// notification is handed on instead.
    /// </summary>
    public class ServerHistoryTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with fresh mocks and a
        /// fresh history.
        /// </summary>
        private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
        private readonly Mock<INotificationService> notifications = new Mock<INotificationService>();
        /// <summary>
        /// The same connection and project objects are passed to the repository setups, so those
        /// setups match only calls made with these instances.
        /// </summary>
        private readonly ServerConnectionData connection = new ServerConnectionData();
        private readonly ProjectData project = new ProjectData { ID = "P1" };
        private readonly ServerActivitiesData history;

        public ServerHistoryTests()
        {
            var serverConnection = new Mock<IPluginServerConnectionService>();
            serverConnection.SetupGet(c => c.Connection).Returns(connection);
            var container = new CompositionContainer();
            container.ComposeExportedValue(repository.Object);
            container.ComposeExportedValue(serverConnection.Object);
            container.ComposeExportedValue(notifications.Object);
            var composition = new Mock<IComponentCompositionService>();
            // AttributedModelServices.CreatePart wraps the object as an attributed part, so the
            // container can fill its [Import] members from the exported mocks.
            composition.Setup(c => c.SatisfyImportsOnce(It.IsAny<object>())).Callback<object>(o => container.SatisfyImportsOnce(AttributedModelServices.CreatePart(o)));
            history = new ServerActivitiesData(composition.Object);
        }

        /// <summary>Revisions "R{first}".."R{first+count-1}", oldest first as the server sends them.</summary>
        private static IEnumerable<DesignRevisionData> Revisions(int first, int count) =>
            Enumerable.Range(first, count).Select(i => new DesignRevisionData { ID = "R" + i, Domain = RepositoryDomain.Mechanical });

        [Fact]
        public void Opening_a_project_loads_the_newest_page_and_new_revisions_go_in_front()
        {
            // The first count call returns 25, used when the project opens, and the second returns
            // 28, used by the check for new messages.
            repository.SetupSequence(r => r.GetRevisionCount(connection, project, null)).Returns(25).Returns(28);
            // With 25 revisions and a page of 10, the newest page is offset 15, count 10, that is
            // R15 to R24.
            repository.Setup(r => r.GetRevisions(connection, project, null, 15, 10)).Returns(Revisions(15, 10));
            // 28 minus the 25 already known leaves 3 new revisions from offset 25: R25, R26 and
            // R27.
            repository.Setup(r => r.GetRevisions(connection, project, null, 25, 3)).Returns(Revisions(25, 3));

            Assert.True(history.OnProjectChanged(project).Result);
            // The page is shown newest first, R24 down to R15.
            Assert.Equal(Enumerable.Range(15, 10).Reverse().Select(i => "R" + i), history.History.Select(r => r.ID));
            // Revisions R0 to R14 are still on the server, so more can be loaded.
            Assert.True(history.CanLoadMore);
            Assert.Equal("R24", history.LastEcadRevision.ID);

            Assert.True(history.OnCheckNewMessagesAsync().Result);
            // The three new revisions go in front of R24, newest first.
            Assert.Equal(new[] { "R27", "R26", "R25", "R24" }, history.History.Take(4).Select(r => r.ID));
            // 10 loaded plus 3 new gives 13.
            Assert.Equal(13, history.History.Count());
        }

        [Fact]
        public void A_change_application_notification_is_handed_on_without_reloading()
        {
            ChangeApplicationNotification received = null;
            history.IncomingChangeApplication += (s, n) => received = n;
            // The message is for project P1, and its JSON body carries the change-application
            // GUID.
            var message = NotificationMessage.CreateNotificationMessage("P1", "{\"ChangeApplicationGuid\":\"CA-7\"}");

            // Raising the mock's event reaches the handler that ServerActivitiesData subscribed
            // while its imports were filled.
            notifications.Raise(n => n.NewNotificationEx += null, new NewNotificationEventExArgs("applied", message));

            Assert.Equal("CA-7", received?.ChangeApplicationGuid);
            // No revision count was read, so the notification did not reload the history.
            repository.Verify(r => r.GetRevisionCount(It.IsAny<ServerConnectionData>(), It.IsAny<ProjectData>(), It.IsAny<RepositoryDomain?>()), Times.Never);
        }

        [Fact]
        public void Opening_a_project_reports_failure_when_the_repository_cannot_be_read()
        {
            repository.Setup(r => r.GetRevisionCount(connection, project, null)).Throws(new TimeoutException("connection dropped"));

            // The repository's exception does not come out through Result; the task completes with
            // false instead.
            Assert.False(history.OnProjectChanged(project).Result);
        }

        [Fact]
        public void Loading_more_after_new_revisions_appeared_brings_the_new_ones_and_the_next_older_page()
        {
            repository.SetupSequence(r => r.GetRevisionCount(connection, project, null)).Returns(25).Returns(28);
            // Every page request returns the revisions at its offset and count, so the test
            // follows whatever paging the history asks for.
            repository.Setup(r => r.GetRevisions(connection, project, null, It.IsAny<int>(), It.IsAny<int>()))
                      .Returns<ServerConnectionData, ProjectData, RepositoryDomain?, int, int>((c, p, d, offset, count) => Revisions(offset, count));
            Assert.True(history.OnProjectChanged(project).Result);

            // The load runs in the background; WaitUntil polls for up to 5000 ms until R14, the
            // newest revision of the older page, appears.
            history.OnLoadMoreMessages();

            AutoTestCommunicationTests.WaitUntil(() => history.History.Any(r => r.ID == "R14"), 5000);
            // 23 revisions, R27 down to R5: the 3 new ones R25 to R27 found by the second count
            // (28), the first page R15 to R24, and the next older page R5 to R14.
            Assert.Equal(Enumerable.Range(5, 23).Reverse().Select(i => "R" + i), history.History.Select(r => r.ID));
        }
    }
}
