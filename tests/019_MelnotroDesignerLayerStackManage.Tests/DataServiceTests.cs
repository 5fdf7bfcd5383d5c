/*
 * Runs LayerStackDataService over the |key=value| text that StackText builds, through in-memory
 * ASCII streams. It checks that values survive a load and save, that lengths are written in the
 * display unit, that a stack without substacks gets a default substack, and that changing a
 * dielectric's type resets its values.
 */
using System.IO;
using System.Linq;
using System.Text;
using Melnotro.Designer.LayerStackManager.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Xunit;

namespace Melnotro.Designer.LayerStackManager.Tests
{
    public class DataServiceTests
    {
        private static MasterLayerStack Load(string text)
        {
            return new LayerStackDataService().LoadFromDesigner(new MemoryStream(Encoding.ASCII.GetBytes(text)));
        }

        /// <summary>
        /// ToArray reads the whole buffer whatever the stream position is, so the stream does not
        /// need to be rewound after saving.
        /// </summary>
        private static string Save(MasterLayerStack stack)
        {
            var stream = new MemoryStream();
            new LayerStackDataService().SaveForDesigner(stack, stream);
            return Encoding.ASCII.GetString(stream.ToArray());
        }

        [Fact]
        public void SaveForDesigner_WritesBackEveryValueThatWasLoaded()
        {
            var input = StackText.Parse(StackText.TwoLayerBoard());
            // Both sides are parsed into key/value maps, so only the values are compared, not the
            // order of keys.
            var output = StackText.Parse(Save(Load(StackText.TwoLayerBoard())));

            // PCBFILENAME is only read.
            foreach (var pair in input.Where(x => x.Key != "PCBFILENAME"))
                Assert.True(output.TryGetValue(pair.Key, out var value) && value == pair.Value, pair.Key + "=" + pair.Value + " came back as " + value);
            // Host layers keep their id, the others their TYPE.
            Assert.False(output.ContainsKey("LAYER_V8_2TYPE"));
            // In the two-layer board, index 2 is Top Layer (it has a LAYERID) and index 3 is the
            // core (it has a TYPE).
            Assert.False(output.ContainsKey("LAYER_V8_3LAYERID"));
        }

        [Fact]
        public void SaveForDesigner_WritesLengthsInTheDisplayUnit()
        {
            // Only the DISPLAYUNIT entry changes; the core is still given as 0.8mm in the text.
            var stack = Load(StackText.TwoLayerBoard().Replace("|DISPLAYUNIT=0|", "|DISPLAYUNIT=1|"));
            // Worked number: 0.8 mm / 0.0254 mm per mil = 31.496 mil.
            var output = StackText.Parse(Save(stack));

            // 0.8 mm read on an imperial stack is written back as mils.
            Assert.Equal("31.496mil", output["LAYER_V8_3DIELHEIGHT"]);
        }

        [Fact]
        public void LoadFromDesigner_StackWithoutSubstacks_EditsTheMasterStackWithAllLayersOn()
        {
            // Drops every substack key and every per-layer CONTEXT key, leaving layers that belong
            // to no substack.
            var text = string.Join("|", StackText.TwoLayerBoard().Split('|').Where(x => !x.StartsWith("LAYERSUBSTACK") && !x.Contains("CONTEXT")));
            var stack = Load(text);

            Assert.True(stack.MasterStackEditingMode);
            Assert.Single(stack.Substacks);
            Assert.All(stack.EditableLayers, layer => Assert.True(stack.Substacks[0].GetLayerContext(layer).IsEnabled));
            // The substack made up on load is not written back, so the saved text has no substack
            // id.
            Assert.DoesNotContain("LAYERSUBSTACK_V8_0ID", Save(stack));
        }

        [Fact]
        public void DielectricType_NewTypeReplacesThicknessAndConstantWithItsDefaults()
        {
            // Index 3 is the 0.8 mm FR-4 core, loaded with DIELTYPE=1 and DIELCONST=4.8.
            var core = (DielectricLayer)Load(StackText.TwoLayerBoard()).Layers[3];

            core.DielectricType = DielectricType.Prepreg;

            // The prepreg defaults, 0.127 mm (compared in internal coordinates) and a constant of
            // 4.2, replace the 0.8 mm and 4.8 that were loaded.
            Assert.Equal(QuantitiesUtility.MmsToCoord(0.127), core.Thickness);
            Assert.Equal(4.2, core.DielectricConstant);
        }
    }
}
