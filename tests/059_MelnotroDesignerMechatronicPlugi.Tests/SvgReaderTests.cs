using System;
using System.IO;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The line reader the SVG model reads a layer file through (SVGModel.cs's internal CustomSVGReader, made by
    /// reflection): the decimal-comma fix on path lines.
    /// </summary>
    public class SvgReaderTests
    {
        private static string[] ReadLines(string text)
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, text);
                var type = typeof(SVGModelFactory).Assembly.GetType("Melnotro.Designer.Mechatronic.Plugin.CustomSVGReader", true);
                using (var reader = (StreamReader)Activator.CreateInstance(type, file))
                    return new[] { reader.ReadLine(), reader.ReadLine(), reader.ReadLine() };
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void A_path_whose_coordinates_are_separated_by_commas_keeps_them()
        {
            var lines = ReadLines("<svg>\r\n<path d=\"M10.5,20 L30,40.25 Z\"/>\r\n</svg>\r\n");
            Assert.Equal("<path d=\"M10.5,20 L30,40.25 Z\"/>", lines[1]);

            // A path written with decimal commas still reads with points.
            Assert.Equal("<path d=\"M 10.5 20.25\"/>", ReadLines("<svg>\r\n<path d=\"M 10,5 20,25\"/>\r\n</svg>\r\n")[1]);
        }
    }
}
