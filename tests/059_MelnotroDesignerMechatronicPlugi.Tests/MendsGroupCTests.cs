using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Moq;
using NLog;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// Issue 73, group C: the project history when the server fails or gains revisions before a load-more, and hidden
    /// components whose stored chunks are incomplete.
    /// </summary>
    public class MendsGroupCTests
    {
        private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
        private readonly ServerConnectionData connection = new ServerConnectionData();
        private readonly ProjectData project = new ProjectData { ID = "P1" };
        private readonly ServerActivitiesData history;

        public MendsGroupCTests()
        {
            var serverConnection = new Mock<IPluginServerConnectionService>();
            serverConnection.SetupGet(c => c.Connection).Returns(connection);
            var container = new CompositionContainer();
            container.ComposeExportedValue(repository.Object);
            container.ComposeExportedValue(serverConnection.Object);
            container.ComposeExportedValue(new Mock<INotificationService>().Object);
            var composition = new Mock<IComponentCompositionService>();
            composition.Setup(c => c.SatisfyImportsOnce(It.IsAny<object>())).Callback<object>(o => container.SatisfyImportsOnce(AttributedModelServices.CreatePart(o)));
            history = new ServerActivitiesData(composition.Object);
        }

        private static IEnumerable<DesignRevisionData> Revisions(int first, int count) =>
            Enumerable.Range(first, count).Select(i => new DesignRevisionData { ID = "R" + i, Domain = RepositoryDomain.Mechanical });

        [Fact]
        public void Opening_a_project_reports_failure_when_the_repository_cannot_be_read()
        {
            repository.Setup(r => r.GetRevisionCount(connection, project, null)).Throws(new TimeoutException("connection dropped"));

            Assert.False(history.OnProjectChanged(project).Result);
        }

        [Fact]
        public void Loading_more_after_new_revisions_appeared_brings_the_new_ones_and_the_next_older_page()
        {
            repository.SetupSequence(r => r.GetRevisionCount(connection, project, null)).Returns(25).Returns(28);
            repository.Setup(r => r.GetRevisions(connection, project, null, It.IsAny<int>(), It.IsAny<int>()))
                      .Returns<ServerConnectionData, ProjectData, RepositoryDomain?, int, int>((c, p, d, offset, count) => Revisions(offset, count));
            Assert.True(history.OnProjectChanged(project).Result);

            history.OnLoadMoreMessages();

            var watch = Stopwatch.StartNew();
            while (!history.History.Any(r => r.ID == "R14") && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            Assert.Equal(Enumerable.Range(5, 23).Reverse().Select(i => "R" + i), history.History.Select(r => r.ID));
        }

        private class Part : Dictionary<string, string> { }

        private class Component : SerializedComponent<object>
        {
            public override int Height => 0;
        }

        private class Storage : SerializedComponentStorage<Part, object, Component>
        {
            public Storage(Part part, IErrorHandlingService errors) : base(part, errors) { }

            protected override int ChunkSize => 40;

            protected override string GetProperty(Part part, string groupName, string name) =>
                part.TryGetValue(groupName + "/" + name, out var value) ? value : null;

            protected override void SetProperty(Part part, string groupName, string name, string value) =>
                part[groupName + "/" + name] = value;
        }

        [Fact]
        public void Hidden_components_with_a_missing_chunk_mark_the_storage_corrupted()
        {
            var errors = new Mock<IErrorHandlingService>();
            errors.SetupGet(e => e.Logger).Returns(LogManager.GetLogger("tests"));
            // Two chunks were saved; the second is gone.
            var part = new Part { ["MelnotroSerializedComponentsGroup/MelnotroSerComp_0"] = "2 [{\"Designator\":\"R1\"}," };

            var storage = new Storage(part, errors.Object);

            Assert.True(storage.IsStorageCorrupted);
            Assert.Empty(storage.GetSerializedComponents());
        }
    }
}
