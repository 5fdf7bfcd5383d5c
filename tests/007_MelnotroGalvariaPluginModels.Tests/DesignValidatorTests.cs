/*
 * Checks how the repository reports a project's violations when a test PCB host runs the board's
 * design-rule check. Project registers a test PCB server whose one board is found only by its own
 * path. It keeps that board in a static field so a test can narrow the board's traces and holes
 * after setup. The board's rule list records a broken rule whenever a limit it is given exceeds
 * the board's measurement, and its report hands those rule kinds back by index. Tests compare only
 * the ordered violation descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using DXP;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Models;
using Melnotro.Galvaria.Plugin.Models.ProjectDesignData;
using PCB;
using PcbHost;
using Xunit;

namespace Melnotro.Galvaria.Plugin.Tests
{
    public class DesignValidatorTests
    {
        /// <summary>The PCB server with one board; the board's manufacturing DRC reports nothing.</summary>
        private sealed class TestPcbServer : HostObject
        {
            private readonly TestBoard board;
            public TestPcbServer(TestBoard board) { this.board = board; }
            protected override Type[] Interfaces => new[] { typeof(IPCB_ServerInterface), typeof(IServerModule) };
            /// <summary>
            /// Any other path returns null, so the second test's switch to another board document
            /// leaves the repository with no board.
            /// </summary>
            public object Internal_GetPCBBoardByPath(string path) => path == board.Path ? board : null;
            /// <summary>
            /// Loading uses the same lookup, so an unknown path stays null whether the board is
            /// fetched or loaded.
            /// </summary>
            public object Internal_LoadPCBBoardByPath(string path) => Internal_GetPCBBoardByPath(path);
            public object Internal_LayerSet() => new TestLayerSet();
            /// <summary>
            /// The requested kind is ignored: every rule comes back as a new hole-size rule, so
            /// only its minimum limit matters.
            /// </summary>
            public object Internal_PCBRuleFactory(int kind) => new TestHoleRule();
        }

        private sealed class TestLayerSet : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(IPCB_LayerSetUtils), typeof(IPCB_LayerSet) };
            /// <summary>
            /// Both calls return this same object, so chained layer-set calls work; no layers are
            /// tracked.
            /// </summary>
            public object Internal_CreateLayerSet() => this;
            public object Internal_IncludeSignalLayers() => this;
        }

        private sealed class TestHoleRule : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(IPCB_Rule), typeof(IPCB_MaxMinHoleSizeConstraint) };
            public int MinLimit { get; private set; }
            public void SetState_MinLimit(int value) => MinLimit = value;
            /// <summary>
            /// The maximum is accepted and dropped, because TestRules compares holes against the
            /// minimum only.
            /// </summary>
            public void SetState_MaxLimit(int value) { }
        }

        /// <summary>A board with its narrowest trace and smallest hole; its DRC checks the rules given to it.</summary>
        private sealed class TestBoard : HostObject
        {
            public TestBoard(string path) { Path = path; }
            public string Path { get; }
            /// <summary>
            /// Both start at int.MaxValue, so no trace or hole rule can break until a test lowers
            /// them.
            /// </summary>
            public int NarrowestTrace { get; set; } = int.MaxValue;
            public int SmallestHole { get; set; } = int.MaxValue;
            protected override Type[] Interfaces => new[] { typeof(IPCB_Board), typeof(IPCB_ManufacturingDRCProvider) };
            public string GetState_FileName() => Path;
            public object Internal_CreateRuleList() => new TestRules(this);
            /// <summary>
            /// The rules arrive as a host proxy, and From unwraps them back to the TestRules this
            /// board created, so the check sees every limit added to it.
            /// </summary>
            public object Internal_RunDRC(object rules) => HostObject.From<TestRules>(rules).Run();
        }

        private sealed class TestRules : HostObject
        {
            private readonly TestBoard board;
            /// <summary>
            /// The report built by Run keeps this same list reference, not a copy.
            /// </summary>
            private readonly List<TPCB_ManufacturingRuleKind> broken = new List<TPCB_ManufacturingRuleKind>();
            public TestRules(TestBoard board) { this.board = board; }
            protected override Type[] Interfaces => new[] { typeof(IPCB_ManufactruingRuleList) };
            public void AddManufacturingRule(int kind, object layers, int value)
            {
                // Only conflicting-copper rules are compared, and they are compared against the
                // narrowest trace; other kinds are ignored. With the first test's 2.5 mil trace,
                // any larger limit records one entry, which that test expects to come back as "Min
                // trace width".
                if ((TPCB_ManufacturingRuleKind)kind == TPCB_ManufacturingRuleKind.ConflictingCopper && board.NarrowestTrace < value)
                    broken.Add(TPCB_ManufacturingRuleKind.ConflictingCopper);
            }
            public void AddPCBRule(object rule)
            {
                // A hole smaller than the rule's minimum records a hole-size entry, so the first
                // test's 3 mil hole gives "Min hole size".
                if (board.SmallestHole < HostObject.From<TestHoleRule>(rule).MinLimit)
                    broken.Add(TPCB_ManufacturingRuleKind.HoleSize);
            }
            public TestReport Run() => new TestReport(broken);
        }

        private sealed class TestReport : HostObject
        {
            private readonly List<TPCB_ManufacturingRuleKind> kinds;
            public TestReport(List<TPCB_ManufacturingRuleKind> kinds) { this.kinds = kinds; }
            protected override Type[] Interfaces => new[] { typeof(IPCB_ManufacturingViolationReport) };
            public int GetCount() => kinds.Count;
            /// <summary>
            /// The index must lie in 0..GetCount()-1; the list throws for any other index.
            /// </summary>
            public object Internal_GetViolations(int index) => new TestViolation(kinds[index]);
        }

        private sealed class TestViolation : HostObject
        {
            private readonly TPCB_ManufacturingRuleKind kind;
            public TestViolation(TPCB_ManufacturingRuleKind kind) { this.kind = kind; }
            protected override Type[] Interfaces => new[] { typeof(IPCB_ManufacturingViolation) };
            public int Internal_GetRuleKind() => (int)kind;
        }

        /// <summary>
        /// Static so a test can adjust the board that Project creates. Each Project call replaces
        /// it, and the assembly runs its tests one at a time.
        /// </summary>
        private static TestBoard board;

        private static ProjectInfo Project(TestClient client)
        {
            const string pcb = "/designs/demo/demo.PcbDoc";
            var project = new TestProject("/designs/demo/demo.PrjPcb");
            project.Add(pcb, "PCB");
            // Each call makes a new workspace, so projects from earlier tests are not visible.
            client.Workspace = new TestWorkspace();
            client.Workspace.Projects.Add(project);
            board = new TestBoard(pcb);
            // The server is registered under the "PCB" module name, and the board is looked up
            // through that module.
            client.Modules["PCB"] = new TestPcbServer(board).Proxy;
            PCB.GlobalVars.CleanUp();
            return new ProjectInfo { PCBBoardDocumentPath = pcb, ProjectPath = project.Path };
        }

        /// <summary>
        /// Only the values the limits depend on vary here; height, thickness, pitch, copper weight
        /// and placements stay fixed. Width is in board coordinates, so callers convert millimetres
        /// with MMsToCoord.
        /// </summary>
        private static ProjectDesignData Design(int copperLayers, int widthCoord, string surfaceFinish, ISet<TManufacturingViaOption> vias, int bomLines)
        {
            return new ProjectDesignData
            {
                PCBSpecs = new PCBSpecsData { CopperLayerCount = copperLayers, Width = widthCoord, Height = EDP.Utils.MMsToCoord(100), BoardThickness = EDP.Utils.MMsToCoord(1.6), MinComponentPitch = EDP.Utils.MMsToCoord(0.5) },
                Layers = new ILayerInfoData[]
                {
                    new LayerInfoData { Type = LayerType.Signal, CopperWeight = "1oz" },
                    new LayerInfoData { Type = LayerType.SolderMask, Process = surfaceFinish }
                },
                HolesData = new HolesData { ViaOptions = vias },
                BOMSpecs = new BOMSpecsData { BOMLineCount = bomLines },
                Assembly = new AssemblyData { TotalPlacements = 10 }
            };
        }

        private static async Task<string[]> Violations(ProjectInfo project)
        {
            var repository = Bootstrapper.Build().Resolve<IRepository>();
            // Only the descriptions are kept, in the order the repository returns them.
            return (await repository.GetProjectViolations(project)).Select(v => v.Description).ToArray();
        }

        [Fact]
        public async Task DesignOutsideTheFabLimitsGetsAViolationPerBrokenLimit()
        {
            using var service = new TestQuoteService();
            var client = TestSetup.SignedInClient(service);
            var project = Project(client);
            // Each argument breaks one limit: three copper layers, a 500 mm wide board, HASL
            // finish, blind vias and 250 BOM lines.
            project.ProjectDesignData = Design(3, EDP.Utils.MMsToCoord(500), "HASL", new HashSet<TManufacturingViaOption> { TManufacturingViaOption.BlindVia }, 250);
            board.NarrowestTrace = EDP.Utils.MilsToCoord(2.5);
            board.SmallestHole = EDP.Utils.MilsToCoord(3);

            var violations = await Violations(project);

            // Assert.Equal compares in order: the design-data limits come first, then the two
            // board-check results, then the BOM limit.
            Assert.Equal(new[] { "Copper layer count", "Max board width", "Surface finish", "Blind vias", "Min trace width", "Min hole size", "Max unique components" }, violations);
        }

        [Fact]
        public async Task DesignInsideTheFabLimitsOrWithoutBoardHasNoViolations()
        {
            using var service = new TestQuoteService();
            var client = TestSetup.SignedInClient(service);
            var project = Project(client);
            // Four layers, a 100 mm width, ENIG, no vias and 20 BOM lines stay inside every limit,
            // and the board keeps its int.MaxValue trace and hole.
            project.ProjectDesignData = Design(4, EDP.Utils.MMsToCoord(100), "ENIG", new HashSet<TManufacturingViaOption>(), 20);

            Assert.Empty(await Violations(project));

            // No board on the server matches this path. The design below breaks the layer, width,
            // finish and BOM limits, yet the expected result is empty, so nothing is reported when
            // the board cannot be found.
            project.PCBBoardDocumentPath = "/designs/other/other.PcbDoc";
            project.ProjectDesignData = Design(3, EDP.Utils.MMsToCoord(500), "HASL", new HashSet<TManufacturingViaOption>(), 250);
            Assert.Empty(await Violations(project));
        }
    }
}
