/*
 * Renders a stack image through the host entry point on an STA thread and checks that it is a PNG
 * of the requested height whose layers appear in stack order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Melnotro.Designer.LayerStackManager.Hosting;
using Xunit;

namespace Melnotro.Designer.LayerStackManager.Tests
{
    public class ImageTests
    {
        [Fact]
        public void GetLayerStackImage_ReturnsPngOfGivenHeightShowingTheLayers()
        {
            int status = 0;
            byte[] image = null;
            StackText.OnUiThread(() => status = new LayerStackManagerHost().GetLayerStackImage(StackText.TwoLayerBoard(), 300, out image));

            Assert.Equal(1, status);
            // These are the first four bytes of the PNG signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image.Take(4).ToArray());
            using (var bitmap = new Bitmap(new MemoryStream(image)))
            {
                Assert.Equal(300, bitmap.Height);
                // Top to bottom through a pad of the copper layers: overlay, mask, copper, core,
                // copper, mask, overlay, in the colours the appearance service gives them.
                var names = new Dictionary<int, string>
                {
                    { Color.LightGreen.ToArgb(), "overlay" }, { ColorTranslator.FromHtml("#69AD69").ToArgb(), "mask" },
                    { Color.Orange.ToArgb(), "copper" }, { ColorTranslator.FromHtml("#F0F06B").ToArgb(), "core" },
                };
                // Samples column x = 45 from top to bottom and keeps only pixels whose colour is
                // one of the four layer colours, so borders and other pixels drop out.
                var column = Enumerable.Range(0, bitmap.Height).Select(y => bitmap.GetPixel(45, y).ToArgb())
                    .Where(names.ContainsKey).Select(c => names[c]).ToList();
                // Collapses runs of the same colour into one band. Example: overlay, overlay,
                // mask, mask, copper becomes overlay, mask, copper.
                var bands = column.Where((c, i) => i == 0 || column[i - 1] != c).ToArray();
                Assert.Equal(new[] { "overlay", "mask", "copper", "core", "copper", "mask", "overlay" }, bands);
            }
        }
    }
}
