using System;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>The Creo add-in's harness wire units.</summary>
    public class WireUnitsTests
    {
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
