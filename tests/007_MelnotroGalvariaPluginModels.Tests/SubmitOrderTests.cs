/*
 * Tests order submission against a test workspace server and git project. The repository commits
 * and pushes the project's documents, sends an assembly request with the commit id of the most
 * recently committed document, and then orders that assembly. The version-control object answers
 * revision times per path and builds each revision string from the path, so the commit id sent
 * shows which document was chosen. The server is published through a global, so each test
 * unpublishes it in finally. The panel test drives the same flow through the view model's commands
 * and then refreshes the order list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using DXP;
using EdmsHost;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Plugin.Models;
using Melnotro.Galvaria.UI.Infrastructure.ViewModels;
using Melnotro.Galvaria.UI.ViewModels;
using PcbHost;
using Xunit;

namespace Melnotro.Galvaria.Plugin.Tests
{
    public class SubmitOrderTests
    {
        /// <summary>The workspace server with its version control: commits and pushes record what they got.</summary>
        private sealed class TestServer : HostObject
        {
            public TestServer(TestVcs vcs) { Vcs = vcs; }
            public TestVcs Vcs { get; }
            protected override Type[] Interfaces => new[] { typeof(IEDMS_DXPServerManager) };
            public bool IsConnected() => true;
            public string GetSessionID() => "edms-session";
            public object Internal_GetVCSManager() => Vcs;
        }

        private sealed class TestVcs : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(IVcsManager), typeof(IVcsFileNamesFactory) };
            /// <summary>
            /// Holds a commit time per document path; a path not listed gets time 0, which yields
            /// no revisions.
            /// </summary>
            public Dictionary<string, double> CommitTimes { get; } = new Dictionary<string, double>();
            public object Internal_GetVcsFileNamesFactory() => this;
            public object Internal_GetEmptyList() => new TestFileNames();
            public void Refresh(object documents) { }
            public object Internal_GetRevisions(object project, string path) => new TestRevisions(path, CommitTimes.TryGetValue(path, out var t) ? t : 0);
            /// <summary>
            /// Every status is an empty set.
            /// </summary>
            public ITransportSet Internal_GetStatus(object project, string path) => new TransportSet(new GenericSet());
            /// <summary>
            /// The schematic's revision string starts with a different token from every other
            /// document's, followed by a space and the path, so the commit id the order sends shows
            /// whose revision was used.
            /// </summary>
            public string GetVcsRevisionString(object revisions, ITransportSet status) =>
                (HostObject.From<TestRevisions>(revisions).Path.EndsWith(".SchDoc") ? "c0ffee12" : "0ld5ha") + " " + HostObject.From<TestRevisions>(revisions).Path;
        }

        private sealed class TestFileNames : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(IVcsFileNames) };
            public List<string> Names { get; } = new List<string>();
            public void Add(string name) => Names.Add(name);
        }

        private sealed class TestRevisions : HostObject
        {
            private readonly double time;
            public TestRevisions(string path, double time) { Path = path; this.time = time; }
            public string Path { get; }
            protected override Type[] Interfaces => new[] { typeof(IVcsRevisions) };
            /// <summary>
            /// A time of zero counts as no revision; any other time gives exactly one.
            /// </summary>
            public int GetCount() => time > 0 ? 1 : 0;
            /// <summary>
            /// The index is not checked; every call returns a revision with the same time.
            /// </summary>
            public object Internal_GetItems(int index) => new TestRevision(time);
        }

        private sealed class TestRevision : HostObject
        {
            private readonly double time;
            public TestRevision(double time) { this.time = time; }
            protected override Type[] Interfaces => new[] { typeof(IVcsRevisionInfo) };
            public double GetDateTime() => time;
        }

        private sealed class TestGitProject : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(IVcsProject), typeof(IGitVcsProject) };
            /// <summary>
            /// Each commit's file names are copied to an array when the commit is made, so later
            /// changes to the list do not alter the record.
            /// </summary>
            public List<(string[] Files, string Comment)> Commits { get; } = new List<(string[], string)>();
            public int Pushes { get; private set; }
            public int Commit(object fileNames, string comment)
            {
                Commits.Add((HostObject.From<TestFileNames>(fileNames).Names.ToArray(), comment));
                return 0;
            }
            public int Push() { Pushes++; return 0; }
        }

        /// <summary>
        /// A signed-in client with a git project of a board and a schematic open, the workspace server published,
        /// and the quote service answering the order's steps.
        /// </summary>
        private static TestProject ProjectUnderGit(TestQuoteService service, TestGitProject git)
        {
            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":\"token-order\"}");
            service.Answer("manCreateAssembly", "{\"manCreateAssembly\":{\"assembly\":{\"id\":\"ASM-1\"}}}");
            service.Answer("manCreateOrder", "{\"manCreateOrder\":{\"order\":{\"id\":\"ORD-1\"}}}");
            var client = TestSetup.SignedInClient(service, "gsid-order");
            var project = new TestProject("/designs/demo/demo.PrjPcb");
            project.Add("/designs/demo/demo.PcbDoc", "PCB");
            project.Add("/designs/demo/demo.SchDoc", "SCH");
            // The repository commits and pushes through this git proxy.
            project.VcsProject = git.Proxy;
            client.Workspace = new TestWorkspace();
            client.Workspace.Projects.Add(project);
            var vcs = new TestVcs();
            // The schematic gets the later of the two times, so its revision is the latest commit.
            vcs.CommitTimes["/designs/demo/demo.PcbDoc"] = 46000.5;
            vcs.CommitTimes["/designs/demo/demo.SchDoc"] = 46000.7;
            // Published globally, so every test that uses this helper must publish null
            // afterwards, or later tests would see this server.
            EdmsInterface.Publish(new TestServer(vcs).Proxy);
            return project;
        }

        [Fact]
        public async Task QuotedProjectIsCommittedPushedAndOrderedWithTheLatestCommit()
        {
            using var service = new TestQuoteService();
            var git = new TestGitProject();
            var project = ProjectUnderGit(service, git);
            try
            {
                var info = new ProjectInfo { ProjectPath = project.Path, RapidQuoteRequestId = "RQ-7", BoardCount = 25, ManagedProjectGUID = "P-GUID" };

                await Bootstrapper.Build().Resolve<IRepository>().SubmitOrder(info);

                var commit = git.Commits.Single();
                // The single commit holds the project file first, then the documents in the order
                // they were added.
                Assert.Equal(new[] { project.Path, "/designs/demo/demo.PcbDoc", "/designs/demo/demo.SchDoc" }, commit.Files);
                Assert.Equal("Galvaria commit", commit.Comment);
                Assert.Equal(1, git.Pushes);
                var assembly = service.Requests.Single(r => r.Field == "manCreateAssembly").Body["variables"];
                Assert.Equal("RQ-7", (string)assembly["quoteRequestId"]);
                // This is the first token of the schematic's revision string, because the
                // schematic has the later commit time; the board would give the other token.
                Assert.Equal("c0ffee12", (string)assembly["commitId"]);
                var order = service.Requests.Single(r => r.Field == "manCreateOrder").Body["variables"];
                // The order refers to the assembly id from the manCreateAssembly answer.
                Assert.Equal("ASM-1", (string)order["assemblyId"]);
                Assert.Equal(25, (int)order["boardQuantity"]);
            }
            finally
            {
                // Unpublishes the server even when an assertion fails, so it does not leak into
                // later tests.
                EdmsInterface.Publish(null);
            }
        }
    
        /// <summary>The project panel's Order button, then its Refresh button, as the panel's view binds them.</summary>
        [Fact]
        public async Task PanelOrdersTheProjectThenListsItsOrders()
        {
            using var service = new TestQuoteService();
            var git = new TestGitProject();
            var project = ProjectUnderGit(service, git);
            // Answered before ordering, so the list loaded after submitting holds A-1.
            service.Answer("manListProjectOrders", "{\"manListProjectOrders\":[{\"reference\":\"A-1\",\"status\":\"PLACED\"}]}");
            try
            {
                var viewModel = (ProjectViewModel)Bootstrapper.Build().Resolve<IProjectViewModel>();
                viewModel.SetProjectInfo(new ProjectInfo { ProjectPath = project.Path, RapidQuoteRequestId = "RQ-7", BoardCount = 5, ManagedProjectGUID = "P-GUID" });

                viewModel.SubmitOrderCommand.Execute(null);
                // Completion is awaited so the assertions run after the command's asynchronous
                // work has finished.
                await viewModel.SubmitOrderCommand.Completion;

                Assert.Equal(1, git.Pushes);
                Assert.Equal(5, (int)service.Requests.Single(r => r.Field == "manCreateOrder").Body["variables"]["boardQuantity"]);
                // Submitting also reloads the orders: the list holds A-1 without a refresh.
                Assert.Equal(new[] { "A-1" }, viewModel.Orders.Select(o => o.OrderNumber));

                // The new answer replaces the earlier one for the next list request.
                service.Answer("manListProjectOrders", @"{""manListProjectOrders"":[{""reference"":""A-1"",""status"":""SHIPPING""},
                    {""reference"":""A-2"",""createdAt"":""2026-03-04T10:00:00Z"",""status"":""QUOTING""}]}");
                viewModel.LoadOrdersCommand.Execute(null);
                await viewModel.LoadOrdersCommand.Completion;

                // A-2 has a creation time and A-1 has none, and newest-first order puts A-2 first;
                // SHIPPING maps to Delivery.
                Assert.Equal(new[] { "A-2", "A-1" }, viewModel.Orders.Select(o => o.OrderNumber));
                Assert.Equal(ManufacturingStage.Delivery, viewModel.Orders[1].Stage);
            }
            finally
            {
                EdmsInterface.Publish(null);
            }
        }
    }
}
