using System;
using System.Threading;
using System.Threading.Tasks;
using CSharpPlugin;
using DXP;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Melnotro.ActiveManufacturing.Plugin.PcbIntegration;
using Melnotro.Data.Dimensional;
using Xunit;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    /// <summary>
    /// The document's side of the quoting session: the board's units and changes, and the DFM violations shown on it.
    /// </summary>
    public class DesignDataTests : IDisposable
    {
        private readonly TestClient client = new TestClient { Pcb = new TestPcbServer() };
        private readonly TestBoard board = new TestBoard();
        private readonly TestServerDocument document = new TestServerDocument("/designs/Board.PcbDoc", "PCB");
        private readonly AmfDxpModule module;
        private readonly AmfProjectDocument projectDocument;

        public DesignDataTests()
        {
            client.Pcb.Boards["/designs/Board.PcbDoc"] = board;
            // Host calls are made on the thread that made the module: here any thread may make them.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            module = (AmfDxpModule)new PluginFactory().InvokePluginFactory((IClient)client.Proxy);
            projectDocument = new AmfProjectDocument(new DocumentInfo((IServerDocument)document.Proxy));
        }

        public void Dispose() => DXP.GlobalVars.CleanUp();

        private static async Task<bool> Within(TimeSpan time, Func<bool> condition)
        {
            for (var waited = TimeSpan.Zero; waited < time && !condition(); waited += TimeSpan.FromMilliseconds(100))
                await Task.Delay(100);
            return condition();
        }

        [Fact]
        public async Task Lengths_follow_the_boards_unit_and_edits_and_unit_changes_of_the_board_are_reported()
        {
            var provider = new AmfDesignDataProvider(module, projectDocument, null, null);
            try
            {
                int dataChanges = 0, unitChanges = 0;
                provider.PcbDesignDataChanged += (s, e) => dataChanges++;
                provider.UnitPreferencesChanged += (s, e) => unitChanges++;

                var length = provider.GetUnitPreferences().UnitPreferences[Dimension.Length];
                Assert.Equal((DimUnitId)LengthUnit.Mil, length.DimUnitId);
                Assert.Equal(3, length.AutoPrecisions[UnitSystem.Imperial].Decimals);
                // The first check (after a second) takes the document as changed, since none was seen before.
                Assert.True(await Within(TimeSpan.FromSeconds(3), () => dataChanges == 1));
                dataChanges = 0;

                // Edits made inside an ignore scope (the DFM check's own) are taken as seen.
                using (provider.BeginIgnoreDocumentChangesScope())
                {
                    document.ModifiedDate += 1;
                    await Task.Delay(1500);
                }
                Assert.False(await Within(TimeSpan.FromSeconds(1.5), () => dataChanges > 0));

                document.ModifiedDate += 1;
                board.DisplayUnit = PCB.TUnit.eMetric;
                Assert.True(await Within(TimeSpan.FromSeconds(3), () => dataChanges == 1 && unitChanges == 1));
                Assert.Equal((DimUnitId)LengthUnit.Millimetre, provider.GetUnitPreferences().UnitPreferences[Dimension.Length].DimUnitId);
            }
            finally
            {
                provider.Dispose();
            }
        }

        [Fact]
        public void A_dfm_violation_is_highlighted_on_the_documents_board_and_only_the_validators_violations_can_be()
        {
            var violation = new TestViolation();
            var visualizer = new AmfDfmViolationVisualizer(module, projectDocument);

            visualizer.Visualize(new DfmRuleViolationDto { SourceViolation = (PCB.IPCB_XLibManufacturingViolation)violation.Proxy, Name = "Min Width" }, true);

            var highlighted = Assert.Single(board.Highlighted);
            Assert.Same(violation, PcbHost.HostObject.From<TestViolation>(highlighted.Violation));
            Assert.True(highlighted.Zoom);
            Assert.Throws<ArgumentException>(() => visualizer.Visualize(new OtherViolation(), false));
        }

        private sealed class OtherViolation : Melnotro.ActiveManufacturing.Dfm.IAmfDfmRuleViolation
        {
            public string Name => "";
            public string Description => "";
            public string LayerName => "";
            public object TargetValue => null;
            public object ActualValue => null;
        }
    }
}
