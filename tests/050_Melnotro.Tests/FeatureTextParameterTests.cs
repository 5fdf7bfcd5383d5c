using System.Linq;
using CreoApp.CreoHost;
using CreoStandIn;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>The add-in's own code on the stand-in Creo session (stubs/CreoHost).</summary>
    public class FeatureTextParameterTests
    {
        [Fact]
        public void A_shorter_long_text_saved_over_a_longer_one_reads_back_alone()
        {
            var part = AddInTests.Open("LONG_TEXT_PART", ProModel.MdlType.PRO_PART);
            int id = CreoSession.AddFeature("LONG_TEXT_PART", 2, (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF, "AREA");
            // Finds the feature by the id that AddFeature returned.
            var feature = new AssemblyInspector(part).GetFeatures().Single(f => f.ModelItemId == id);
            // DocumentProperties is looked up by name in the add-in assembly, and its static
            // methods are invoked with a null target.
            var properties = typeof(PartsLibrary).Assembly.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.DocumentProperties");
            // The exact overloads are chosen by their parameter types.
            var set = properties.GetMethod("SetLongStringProperty", new[] { typeof(ProModelitem), typeof(string), typeof(string) });
            var get = properties.GetMethod("GetLongStringProperty", new[] { typeof(ProModelitem), typeof(string) });

            set.Invoke(null, new object[] { feature, "MelnotroMCAD_Note", new string('a', 200) });
            set.Invoke(null, new object[] { feature, "MelnotroMCAD_Note", "short" });

            Assert.Equal("short", get.Invoke(null, new object[] { feature, "MelnotroMCAD_Note" }));
        }
    }
}
