using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using CreoStandIn;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>Cases of issue 73's mends of the Creo add-in (group F).</summary>
    public class MendsGroupFTests
    {
        // The copper layers carry no opacity: the plated-hole copper part is coloured opaque (transparency 0), not
        // invisible. The pull is BoardPullTests' plated-hole pull, run through that class's helpers.
        [Fact]
        public void Copper_without_an_opacity_is_opaque()
        {
            var pull = new BoardPullTests();
            object Call(string name, params object[] args) =>
                typeof(BoardPullTests).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pull, args);
            int Mm(double mm) => (int)Call("Mm", mm);
            var container = (CompositionContainer)typeof(BoardPullTests).GetField("container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pull);
            var board = (BoardDesignData)Call("Board50x40", new[] { new BoardHole { Designator = "H1", OriginalDesignator = "H1", UniqueID = "HU1", Diameter = Mm(1), IsPlated = true,
                Location = new BoardPoint(Mm(10), Mm(15), 0) } }, new[] { new BoardCopperLayer("Top Solder", 37, Mm(0.02), ""), new BoardCopperLayer("Bottom Solder", 38, Mm(0.02), "") });
            Mock.Get(container.GetExportedValue<IServerConnectionService>()).Setup(c => c.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry")).Returns(true);
            CreoApp.CreoHost.CreoHostingService.NewAssembly("OPAQUE050").Display();
            var pulled = (IDesignData)Call("Pulled", board);

            Call("Apply", "OPAQUE050", pulled, container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(pulled, (BoardDesignData)Call("Board", 0, 0, false)), true, true);

            var interlayer = CreoSession.Features("OPAQUE050").Single(f => f.Item3.StartsWith("Interlayer")).Item3;
            var part = CreoSession.Features(interlayer).Single(f => f.Item3.StartsWith("Interlayer0")).Item3;
            Assert.Equal(0, CreoSession.SurfaceTransparency(part, CreoSession.Features(part).Single(f => f.Item2 == 917).Item1));
        }

        // A wire with a thickness but no minimum bend radius: separating its units gives the thickness its number and
        // the wire the UNITS parameter, instead of throwing and aborting the harness pull.
        [Fact]
        public void Units_of_a_wire_without_a_bend_radius_are_separated()
        {
            var wire = new Wire { Designator = "W1" };
            wire.Parameters.Add(Tuple.Create("THICKNESS", "1.2mm"));
            var helper = typeof(PartsLibrary).Assembly.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness.ParameterHelper");

            ((System.Collections.Generic.IEnumerable<string>)helper.GetMethod("SeparateUnitsFromValues", new[] { typeof(Wire) }).Invoke(null, new object[] { wire })).ToList();

            Assert.Equal(("1.2", "mm"), (wire.Parameters["THICKNESS"], wire.Parameters["UNITS"]));
        }
    }
}
