/*
 * Runs the DFM validator against a board object that records the profile it is asked to check and
 * answers with a prepared list of violations. The constructor registers that board under the
 * document path in the PCB server and builds the typed-entity provider from hand-written type
 * metadata. The test then creates rules and a profile with that provider, attaches exported rule
 * handles to the board's violations, and passes the module, project document and design-data
 * provider to AmfDfmValidator. The nested host objects form a chain the validator walks: board to
 * report to each violation to its points, and board to outline to rectangle. One adapter factory
 * exports the rules for the board and imports the checked profile back, and it is disposed only
 * when the test ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CSharpPlugin;
using DXP;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Melnotro.ActiveManufacturing.Plugin.PcbIntegration;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Sdk;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Data.XLibraries.Tests;
using PcbHost;
using Xunit;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    /// <summary>
    /// The DFM check: the fab profile goes to the board's manufacturing DRC, and each violation the board reports
    /// comes back with its rule's name and the rule's and the board's values.
    /// </summary>
    public class DfmTests : IDisposable
    {
        /// <summary>
        /// Ids checked through Violation.IsSupported, which answers true only for the ids a
        /// violation was built with; the width violation lists the first two and the ratio
        /// violation only the third.
        /// </summary>
        private const string TwoPoints = "{50189E80-D676-47DC-8F9C-FCCC3068D4D7}";
        private const string SingleLayer = "{E8F26EA7-9D20-45F0-BED4-3588E58942FF}";
        private const string StringValue = "{6A64F22A-0DD0-48CC-863D-7ED35091F5A8}";

        /// <summary>
        /// The client serves this PCB server, which maps board paths to host objects; the
        /// constructor puts the DRC board into it.
        /// </summary>
        private readonly TestClient client = new TestClient { Pcb = new TestPcbServer() };
        private readonly DrcBoard board = new DrcBoard();
        /// <summary>
        /// The test exports the rules and imports the checked profile through this one factory.
        /// </summary>
        private readonly XLibSdkAdapterFactory adapters = new XLibSdkAdapterFactory();
        private readonly IStrongTypeProvider strongTypes;

        public DfmTests()
        {
            // Keyed by the same path as the project document built in the test, so the PCB
            // server's lookup, which ignores case, returns this board.
            client.Pcb.Boards["/designs/Board.PcbDoc"] = board;
            // Gives the code under test a non-null SynchronizationContext.Current; the base
            // context posts continuations to the thread pool.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            // Builds a property whose type is stored as the default serializer's string for the
            // CLR type, which is the form LibraryTypeMetadataProvider receives here.
            PropertyDto Property(string name, Type type) => new PropertyDto { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type) };
            // Metadata for the five types the test touches: an abstract rule base, two rule types
            // deriving from it with Min and Max (dimensional for width, text for aspect ratio),
            // the fab profile whose Rules is a collection of entity references, and check options
            // with no properties.
            var types = new[]
            {
                new TypeDto { Id = AmfDfmRuleBase.EntityTypeId, TypeName = "AmfDfmRuleBase", IsAbstract = true, Properties = new PropertyDto[0] },
                // The rules' display names (here fixed per type).
                new TypeDto { Id = AmfDfmWidthRule.EntityTypeId, BaseTypeId = AmfDfmRuleBase.EntityTypeId, TypeName = "AmfDfmWidthRule",
                    DisplayNameFormat = "Min Width: Signal layers", Properties = new[] { Property("Min", typeof(DimValue)), Property("Max", typeof(DimValue)) } },
                new TypeDto { Id = AmfDfmHoleAspectRatioRule.EntityTypeId, BaseTypeId = AmfDfmRuleBase.EntityTypeId, TypeName = "AmfDfmHoleAspectRatioRule",
                    DisplayNameFormat = "Aspect Ratio", Properties = new[] { Property("Min", typeof(string)), Property("Max", typeof(string)) } },
                new TypeDto { Id = AmfFabProfile.EntityTypeId, TypeName = "AmfFabProfile", Properties = new[]
                {
                    new PropertyDto { Name = "Rules", Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(typeof(EntityReference)), IsCollection = true }
                } },
                new TypeDto { Id = AmfDfmCheckOptions.EntityTypeId, TypeName = "AmfDfmCheckOptions", Properties = new PropertyDto[0] }
            };
            // Every entity the test creates comes from this provider, so its types resolve against
            // the metadata above.
            strongTypes = MelnotroActiveManufacturingLibrary.StrongTypeProviderFactory.GetStrongTypeProvider(new LibraryTypeMetadataProvider(types), null);
        }

        public void Dispose()
        {
            adapters.Dispose();
            // Clears the host globals that the plug-in factory sets, so the next test starts with
            // a fresh module.
            DXP.GlobalVars.CleanUp();
        }

        [Fact]
        public async Task The_boards_violations_of_the_profile_come_back_with_rule_name_layer_target_and_actual_value()
        {
            // Width minimum 5 mil; no maximum is set, and the last assertion of the test depends
            // on that.
            var width = strongTypes.CreateEntity<AmfDfmWidthRule>();
            width.Min = new LengthValue(5, LengthUnit.Mil);
            var ratio = strongTypes.CreateEntity<AmfDfmHoleAspectRatioRule>();
            ratio.Min = "8:1";
            var profile = strongTypes.CreateEntity<AmfFabProfile>();
            profile.Rules.Add(new EntityReference<IAmfDfmRuleBase>(width));
            profile.Rules.Add(new EntityReference<IAmfDfmRuleBase>(ratio));
            // A 3 mil track between two points 30000 units (3 mil) apart on layer Top; a hole ratio of 10:1.
            board.Violations.Add(new Violation(adapters.ExportObject<IEntity, EDP.IXLibEntity>(width), TwoPoints, SingleLayer) { Layer = "Top", From = (1000, 1000), To = (1000, 31000) });
            // The ratio violation supports only the string-value id and has no layer, so the
            // expected result has a null layer and the text "10:1" as its actual value.
            board.Violations.Add(new Violation(adapters.ExportObject<IEntity, EDP.IXLibEntity>(ratio), StringValue) { Text = "10:1" });

            var module = (AmfDxpModule)new PluginFactory().InvokePluginFactory((IClient)client.Proxy);
            // The path and the "PCB" kind match the board registered in the constructor.
            var projectDocument = new AmfProjectDocument(new DocumentInfo((IServerDocument)new TestServerDocument("/designs/Board.PcbDoc", "PCB").Proxy));
            var designData = new AmfDesignDataProvider(module, projectDocument, null, null);
            try
            {
                // The validator receives the same strongTypes and adapter factory that the test
                // used to build and export the rules.
                var validator = new AmfDfmValidator(module, projectDocument, designData, new LibraryProvider(strongTypes), adapters);
                var violations = await validator.Validate(profile, strongTypes.CreateEntity<AmfDfmCheckOptions>());

                // The board keeps the object it was handed, and importing it through the same
                // adapters must give the very profile instance passed to Validate.
                Assert.Same(profile, adapters.ImportObject<EDP.IXLibEntity, IEntity>((EDP.IXLibEntity)board.CheckedProfile));
                Assert.Equal(2, violations.Count);
                // Results follow the board's violation order. The expected name is the width
                // type's DisplayNameFormat up to its colon, and the layer is the violation's
                // Layer.
                Assert.Equal(("Min Width", "Top"), (violations[0].Name, violations[0].LayerName));
                Assert.Equal(new LengthValue(5, LengthUnit.Mil), violations[0].TargetValue);
                // The actual width is the distance between the violation's points: 31000 - 1000 =
                // 30000 host units, and at 10000 per mil that is 3 mil; the board reports imperial
                // display units.
                Assert.Equal(new LengthValue(3, LengthUnit.Mil), violations[0].ActualValue);
                Assert.Equal(("Aspect Ratio", null, "8:1", "10:1"), (violations[1].Name, violations[1].LayerName, violations[1].TargetValue, violations[1].ActualValue));
                // A width rule without a maximum gets the outline's longer side (4000 x 2500 mil).
                Assert.Equal(new LengthValue(4000, LengthUnit.Mil), width.Max);
            }
            finally
            {
                designData.Dispose();
            }
        }

        /// <summary>
        /// Supplies the validator's library: each Get returns an already completed task with a new
        /// TestLibrary over the test's strongTypes, and LibraryChanged is never raised.
        /// </summary>
        internal sealed class LibraryProvider : IMelnotroAmfLibraryProvider
        {
            private readonly IStrongTypeProvider strongTypes;
            public LibraryProvider(IStrongTypeProvider strongTypes) { this.strongTypes = strongTypes; }
            public event EventHandler LibraryChanged;
            public Task<IAmfLibrary> Get() => Task.FromResult<IAmfLibrary>(new TestLibrary(strongTypes));
        }

        /// <summary>A manufacturing library of which the DFM check uses the typed entities only.</summary>
        private sealed class TestLibrary : IAmfLibrary
        {
            /// <summary>
            /// Only StrongTypeProvider has a value; every other member throws
            /// NotSupportedException, so the test fails if the validator calls one of them.
            /// </summary>
            public TestLibrary(IStrongTypeProvider strongTypes) { StrongTypeProvider = strongTypes; }
            public IStrongTypeProvider StrongTypeProvider { get; }
            public IXLibraryProvider Library => throw new NotSupportedException();
            public List<IEntity> ConvertToStrongTyped(IEnumerable<EntityDto> entities, bool skipUnknownType = false) => throw new NotSupportedException();
            public List<TEntity> ConvertToStrongTyped<TEntity>(IEnumerable<EntityDto> entities, bool skipUnknownType = false) where TEntity : IEntity => throw new NotSupportedException();
            public IEnumerable<IEntity> GetAllEntities() => throw new NotSupportedException();
            public IEnumerable<IEntity> GetEntitiesOfType(Guid typeId) => throw new NotSupportedException();
            public IEntity GetEntity(Guid entityId) => throw new NotSupportedException();
            public EntityReference GetEntityReference(Guid entityId) => throw new NotSupportedException();
            public IReadOnlyList<IAmfTemplate> GetTemplates() => throw new NotSupportedException();
            public IReadOnlyList<IAmfFabProfile> GetFabProfiles() => throw new NotSupportedException();
        }

        /// <summary>
        /// Declares both the board interface and the manufacturing-DRC interface. It reports
        /// imperial display units and a fixed outline. Internal_RunDRC records the profile it is
        /// given, ignores the options and returns a report over the live Violations list.
        /// </summary>
        private sealed class DrcBoard : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(PCB.IPCB_Board), typeof(PCB.IPCB_XLibManufacturingDRCProvider) };
            public List<Violation> Violations { get; } = new List<Violation>();
            public object CheckedProfile { get; private set; }
            public int Internal_GetState_DisplayUnit() => (int)PCB.TUnit.eImperial;
            public object Internal_GetState_BoardOutline() => new Outline();
            public object Internal_RunDRC(object profile, object options) { CheckedProfile = profile; return new Report(Violations); }
        }

        /// <summary>
        /// Serves violations by count and index from the board's own list, not a copy, so it
        /// reflects the list as it stands when read; an index outside 0..count-1 makes List throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private sealed class Report : HostObject
        {
            private readonly List<Violation> violations;
            public Report(List<Violation> violations) { this.violations = violations; }
            protected override Type[] Interfaces => new[] { typeof(PCB.IPCB_XLibManufacturingViolationReport) };
            public int GetCount() => violations.Count;
            public object Internal_GetViolations(int index) => violations[index];
        }

        /// <summary>
        /// Every instance declares all four violation interfaces, and IsSupported tells which of
        /// them hold data; rule is the handle exported from the test's rule entity.
        /// </summary>
        private sealed class Violation : HostObject
        {
            private readonly object rule;
            private readonly string[] supported;
            public Violation(object rule, params string[] supported) { this.rule = rule; this.supported = supported; }
            protected override Type[] Interfaces => new[] { typeof(PCB.IPCB_XLibManufacturingViolation), typeof(PCB.IPCB_XLibManufacturingViolation_TwoPoints),
                typeof(PCB.IPCB_XLibManufacturingViolation_SingleLayer), typeof(PCB.IPCB_XLibManufacturingViolation_StringValue) };
            public string Layer { get; set; }
            public string Text { get; set; }
            public (int X, int Y) From { get; set; }
            public (int X, int Y) To { get; set; }
            public object Internal_GetDFMRule() => rule;
            public bool IsSupported(string guid) => supported.Contains(guid);
            public string GetLayerName() => Layer;
            public string GetActualValue() => Text;
            /// <summary>
            /// Each call builds a new Point proxy from the current From or To tuple.
            /// </summary>
            public PCB.ICoordPoint Internal_GetPoint1() => (PCB.ICoordPoint)new Point(From).Proxy;
            public PCB.ICoordPoint Internal_GetPoint2() => (PCB.ICoordPoint)new Point(To).Proxy;
        }

        private sealed class Point : HostObject
        {
            private readonly (int X, int Y) at;
            public Point((int X, int Y) at) { this.at = at; }
            protected override Type[] Interfaces => new[] { typeof(PCB.ICoordPoint) };
            public int GetX() => at.X;
            public int GetY() => at.Y;
        }

        /// <summary>A 4000 x 2500 mil outline (host units: 10000 per mil).</summary>
        private sealed class Outline : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(PCB.IPCB_BoardOutline) };
            /// <summary>
            /// Each call returns a new rectangle with the same corners.
            /// </summary>
            public object Internal_BoundingRectangle() => new Rect();
        }

        private sealed class Rect : HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(PCB.ICoordRect) };
            /// <summary>
            /// Every accessor form gives the corners (0, 0) and (40000000, 25000000), so the box is
            /// the same whichever form is read: 40000000 / 10000 = 4000 mil wide and 25000000 /
            /// 10000 = 2500 mil tall.
            /// </summary>
            public int GetLeft() => 0; public int GetBottom() => 0; public int GetRight() => 40000000; public int GetTop() => 25000000;
            public int GetX1() => 0; public int GetY1() => 0; public int GetX2() => 40000000; public int GetY2() => 25000000;
            public int GetLx() => 0; public int GetLy() => 0; public int GetHx() => 40000000; public int GetHy() => 25000000;
            public object GetLocation1() => new Point((0, 0)); public object GetLocation2() => new Point((40000000, 25000000));
            public object GetBottomLeft() => new Point((0, 0)); public object GetTopRight() => new Point((40000000, 25000000));
        }
    }
}
