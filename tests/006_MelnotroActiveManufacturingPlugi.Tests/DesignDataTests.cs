/*
 * Tests the plug-in's design-data provider and DFM violation visualizer against test doubles of
 * the host: a client whose PCB server holds one board under the document's path, a server
 * document, and a module made by the plug-in factory. The first test polls the provider until its
 * change events fire, and the second checks highlighting on the board. The third reads a sample
 * board through a real host client and checks the board info, layer stack, drill aspect ratio and
 * component counts built from it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CSharpPlugin;
using DXP;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Melnotro.ActiveManufacturing.Plugin.PcbIntegration;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries.Sdk;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Data.XLibraries.Tests;
using PcbHost;
using Xunit;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    /// <summary>
    /// The document's side of the quoting session: the board's units and changes, and the DFM violations shown on it.
    /// </summary>
    public class DesignDataTests : IDisposable
    {
        /// <summary>
        /// The board is found by the document path, so the path registered in the constructor must
        /// match the server document's path.
        /// </summary>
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

        /// <summary>
        /// Clears DXP's global variables, since each test builds a new module through the plug-in
        /// factory.
        /// </summary>
        public void Dispose() => DXP.GlobalVars.CleanUp();

        /// <summary>
        /// Polls the condition every 100 ms until it holds or the time is up, then checks it once
        /// more, so a change at the deadline still counts; 3 seconds allows up to 30 waits.
        /// </summary>
        private static async Task<bool> Within(TimeSpan time, Func<bool> condition)
        {
            for (var waited = TimeSpan.Zero; waited < time && !condition(); waited += TimeSpan.FromMilliseconds(100))
                await Task.Delay(100);
            return condition();
        }

        [Fact]
        public async Task Lengths_follow_the_boards_unit_and_edits_and_unit_changes_of_the_board_are_reported()
        {
            // No library provider or SDK adapter factory is given, because this test uses only
            // unit preferences and change events.
            var provider = new AmfDesignDataProvider(module, projectDocument, null, null);
            try
            {
                int dataChanges = 0, unitChanges = 0;
                provider.PcbDesignDataChanged += (s, e) => dataChanges++;
                provider.UnitPreferencesChanged += (s, e) => unitChanges++;

                // Mils with 3 imperial decimals follow the test board's starting display unit; the
                // later switch to metric changes this to millimetres.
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
                    // Waiting 1.5 seconds inside the scope lets at least one check run while the
                    // edit is ignored.
                    await Task.Delay(1500);
                }
                // No event within 1.5 s after the scope ends shows that the ignored edit was
                // recorded as seen rather than held back.
                Assert.False(await Within(TimeSpan.FromSeconds(1.5), () => dataChanges > 0));

                document.ModifiedDate += 1;
                board.DisplayUnit = PCB.TUnit.eMetric;
                // One date bump and one unit switch must give exactly one event of each kind, with
                // the unit change reported apart from the data change.
                Assert.True(await Within(TimeSpan.FromSeconds(3), () => dataChanges == 1 && unitChanges == 1));
                Assert.Equal((DimUnitId)LengthUnit.Millimetre, provider.GetUnitPreferences().UnitPreferences[Dimension.Length].DimUnitId);
            }
            finally
            {
                // Disposed in finally so that the provider's checking stops even when an assertion
                // fails.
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
            // HostObject.From maps the object the board received back to the test violation, so
            // the SourceViolation proxy reached the board as given; Zoom records the true passed
            // to Visualize.
            Assert.Same(violation, PcbHost.HostObject.From<TestViolation>(highlighted.Violation));
            Assert.True(highlighted.Zoom);
            // An IAmfDfmRuleViolation that is not a DfmRuleViolationDto is rejected with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => visualizer.Visualize(new OtherViolation(), false));
        }

        /// <summary>The manufacturing library's types the board data is made of, with the host's layer-stack types.</summary>
        private static IStrongTypeProvider BoardDataTypes()
        {
            // Each property type is written as the string the default value serializer gives for
            // the CLR type; a collection property names the entity type of its items through
            // ExtensibleTypeId.
            PropertyDto Property(string name, Type type, bool collection = false, Guid? typeId = null) => new PropertyDto
                { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type), IsCollection = collection, ExtensibleTypeId = typeId };
            TypeDto Type(Guid id, Guid baseId, string name, params PropertyDto[] properties) =>
                new TypeDto { Id = id, BaseTypeId = baseId, TypeName = name, Properties = properties };
            // The base ids build the layer-stack hierarchy: Signal and Plane derive from Foil,
            // SolderMask and Isolation from Dielectric, Core and Prepreg from Isolation, Foil and
            // Dielectric from Physical, and Overlay, PasteMask and Physical from AbstractLayer.
            var types = new[]
            {
                Type(AmfPcbInfo.EntityTypeId, Guid.Empty, "AmfPcbInfo", Property("Name", typeof(string)), Property("Width", typeof(LengthValue)),
                    Property("Height", typeof(LengthValue)), Property("Thickness", typeof(LengthValue)), Property("IsRigidFlex", typeof(bool)),
                    Property("ElectricalLayersCount", typeof(int)), Property("Layers", typeof(EntityReference), true, AmfPcbLayer.EntityTypeId)),
                Type(AmfPcbLayer.EntityTypeId, Guid.Empty, "AmfPcbLayer", Property("Name", typeof(string)), Property("LayerType", typeof(EAmfPcbLayerType)),
                    Property("MaterialName", typeof(string)), Property("Thickness", typeof(LengthValue))),
                Type(AmfPcbComponentsInfo.EntityTypeId, Guid.Empty, "AmfPcbComponentsInfo", new[] { "ComponentsCount", "PadsCount", "UniquePartNumbersCount",
                    "UniqueFootprintsCount", "SMTComponentsCount", "SMTPadsCount", "BGAComponentsCount" }.Select(x => Property(x, typeof(int)))
                    .Concat(new[] { Property("SMTDoubleSide", typeof(bool)), Property("BGADoubleSide", typeof(bool)) }).ToArray()),
                Type(AmfDesignSpecItemBase.EntityTypeId, Guid.Empty, "AmfDesignSpecItemBase"),
                Type(AmfDesignSpecAspectRatio.EntityTypeId, AmfDesignSpecItemBase.EntityTypeId, "AmfDesignSpecAspectRatio", Property("Min", typeof(string)), Property("Max", typeof(string))),
                Type(AbstractLayer.EntityTypeId, Guid.Empty, "AbstractLayer"),
                Type(OverlayLayer.EntityTypeId, AbstractLayer.EntityTypeId, "OverlayLayer"),
                Type(PasteMask.EntityTypeId, AbstractLayer.EntityTypeId, "PasteMask"),
                Type(PhysicalLayer.EntityTypeId, AbstractLayer.EntityTypeId, "PhysicalLayer", Property("Thickness", typeof(LengthValue)), Property("Material", typeof(string))),
                Type(FoilLayer.EntityTypeId, PhysicalLayer.EntityTypeId, "FoilLayer"),
                Type(SignalLayer.EntityTypeId, FoilLayer.EntityTypeId, "SignalLayer"),
                Type(PlaneLayer.EntityTypeId, FoilLayer.EntityTypeId, "PlaneLayer"),
                Type(DielectricLayer.EntityTypeId, PhysicalLayer.EntityTypeId, "DielectricLayer"),
                Type(SolderMaskLayer.EntityTypeId, DielectricLayer.EntityTypeId, "SolderMaskLayer"),
                Type(IsolationLayer.EntityTypeId, DielectricLayer.EntityTypeId, "IsolationLayer"),
                Type(CoreLayer.EntityTypeId, IsolationLayer.EntityTypeId, "CoreLayer"),
                Type(PrepregLayer.EntityTypeId, IsolationLayer.EntityTypeId, "PrepregLayer"),
            };
            // The manufacturing library's strong type factory turns this in-memory metadata into
            // the provider that the design-data code builds entities with.
            return MelnotroActiveManufacturingLibrary.StrongTypeProviderFactory.GetStrongTypeProvider(new LibraryTypeMetadataProvider(types), null);
        }

        [DispatcherInvokeFact]
        public async Task The_design_data_of_a_quote_is_read_from_the_boards_manufacturing_info_layer_stack_and_components()
        {
            var board = BoardFile.Read(Path.Combine(Path.GetDirectoryName(typeof(DesignDataTests).Assembly.Location), "samples", "board.txt"));
            using (var window = new System.Windows.Forms.Form())
            using (var host = new PcbHost.Client(board, new string[0], window))
            {
                var pcbModule = (AmfDxpModule)new PluginFactory().InvokePluginFactory((IClient)host.Proxy);
                var boardDocument = new AmfProjectDocument(new DocumentInfo((IServerDocument)new TestServerDocument(board.Get<string>("FileName"), "PCB").Proxy));
                // DfmTests.LibraryProvider serves the in-memory types from BoardDataTypes.
                var provider = new AmfDesignDataProvider(pcbModule, boardDocument, new DfmTests.LibraryProvider(BoardDataTypes()), new XLibSdkAdapterFactory());
                try
                {
                    var data = await provider.GetPcbDesignData();

                    var info = data.DesignData.OfType<IAmfPcbInfo>().Single();
                    Assert.Equal(("demo", false), (data.DesignName, info.IsRigidFlex));
                    Assert.Equal((2000.0, 1500.0), (info.Width.ConvertTo(LengthUnit.Mil).Value, info.Height.ConvertTo(LengthUnit.Mil).Value));
                    // The stack's overlay, mask, copper and dielectric layers in order; paste layers are no part of it.
                    var layers = data.DesignData.OfType<IAmfPcbLayer>().ToList();
                    Assert.Equal(new[] { "Top Overlay Silkscreen", "Top Solder Soldermask", "Top Layer Foil", "Core Core", "GND Plane Foil", "Prepreg Prepreg",
                        "Bottom Layer Foil", "Bottom Solder Soldermask", "Bottom Overlay Silkscreen" }, layers.Select(x => x.Name + " " + x.LayerType));
                    // The board info's Layers references point at the same layer entities, in
                    // stack order.
                    Assert.Equal(layers.Select(x => x.Id), info.Layers.Select(x => x.Id));
                    // Material names differ by layer kind: an empty string for the overlay, and
                    // null for the copper foil.
                    Assert.Equal(new[] { "", "Solder Resist", null, "FR-4" }, layers.Take(4).Select(x => x.MaterialName));
                    // Three electrical layers: the three Foil layers, Top Layer, GND Plane and
                    // Bottom Layer.
                    Assert.Equal(3, info.ElectricalLayersCount);
                    // The total comes back as a double through a unit conversion, so it is
                    // compared to 6 decimal places.
                    Assert.Equal(61.0, info.Thickness.ConvertTo(LengthUnit.Mil).Value, 6);
                    // The drill pair's plated holes: the 35 mil header pads and the 12 mil via through 60.2 mil of copper and cores.
                    var ratio = data.DesignData.OfType<IAmfDesignSpecAspectRatio>().Single();
                    // Each ratio is the plated depth over the hole size: 60.2 / 35 = 1.72 for the
                    // header pads as the minimum, and 60.2 / 12 = 5.0167, shown as 5.02, for the
                    // via as the maximum.
                    Assert.Equal(("1.72:1", "5.02:1"), (ratio.Min, ratio.Max));
                    // U1 (SMT, top), J1 (through hole), R1 (SMT, bottom).
                    var components = data.DesignData.OfType<IAmfPcbComponentsInfo>().Single();
                    // Twelve pads in all; ten of them are SMT pads on U1 and R1, which leaves two
                    // on J1.
                    Assert.Equal((3, 12, 3, 3), (components.ComponentsCount, components.PadsCount, components.UniquePartNumbersCount, components.UniqueFootprintsCount));
                    // SMTDoubleSide is true because the two SMT parts sit on opposite sides, U1 on
                    // top and R1 on the bottom; no part is a BGA.
                    Assert.Equal((2, 10, true, 0), (components.SMTComponentsCount, components.SMTPadsCount, components.SMTDoubleSide, components.BGAComponentsCount));
                    // The DTO list holds one entry for each design entity, with the same ids in
                    // the same order.
                    Assert.Equal(data.DesignData.Select(x => x.Id), data.DesignDataDto.Select(x => x.Id));
                }
                finally
                {
                    provider.Dispose();
                }
            }
        }

        /// <summary>
        /// A fact that runs the board data's collection, which goes through WindowsBase's generic
        /// Dispatcher.Invoke&lt;TResult&gt;(Func&lt;TResult&gt;, DispatcherPriority). Mono's WindowsBase has no such
        /// method, so there it is reported as skipped; under .NET Framework it runs.
        /// </summary>
        public sealed class DispatcherInvokeFactAttribute : FactAttribute
        {
            public DispatcherInvokeFactAttribute()
            {
                // Only the presence of some generic method named Invoke is checked, not its
                // parameters; when none exists, setting Skip makes xUnit report the test as
                // skipped.
                if (!typeof(System.Windows.Threading.Dispatcher).GetMethods().Any(m => m.Name == "Invoke" && m.IsGenericMethodDefinition))
                    Skip = "this runtime's Dispatcher has no Invoke<TResult>(Func<TResult>, DispatcherPriority)";
            }
        }

        /// <summary>
        /// Implements the DFM violation interface without being a DfmRuleViolationDto, which is the
        /// case the visualizer test expects to be rejected.
        /// </summary>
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
