/*
 * Loads SVG files into ISVGModel instances and renders them to image files. For a board layer
 * decal, the source is chosen by file extension: a PNG is copied as is, an SVG is recolored with
 * the layer's color and rendered at the decal resolution, and any other file is converted without
 * recoloring. CustomSVGReader is a StreamReader whose ReadLine turns comma decimal separators into
 * points on lines that begin with "<path".
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin.Server.RestApi;
using SharpVectors.Converters;
using SharpVectors.Renderers;
using SharpVectors.Renderers.Wpf;

namespace Melnotro.Designer.Mechatronic.Plugin
{
    public static class SVGModelFactory
    {
        public static ISVGModel LoadSVGModel(string fileName, bool splitIntersectsBounds, IErrorHandlingService errorHandlingService)
        {
            // Creates a new model on every call. splitIntersectsBounds is passed straight through
            // to SVGModel.
            return new SVGModel(fileName, splitIntersectsBounds, errorHandlingService);
        }

        public static void ConvertToImage(string fromFilePath, string toFilePath, int pixelsPerInchResolution, bool splitIntersectsBounds, IErrorHandlingService errorHandlingService)
        {
            // Loads the file and saves it as an image with no color change.
            var svgModel = new SVGModel(fromFilePath, splitIntersectsBounds, errorHandlingService);
            svgModel.SaveAsImage(toFilePath, pixelsPerInchResolution, errorHandlingService);
        }

        public static void ConvertLayerModelSvgToPng(Board3dBodyModelData model, BoardCopperLayer layer, string resultFilePath, bool splitIntersectsBounds, IErrorHandlingService errorHandlingService)
        {
            var fromFilePath = model.ModelFilePath;
            // A missing source path gives an InformationMessageException that names the model, or
            // "unknown" when there is no display name.
            if (string.IsNullOrEmpty(fromFilePath))
                throw new InformationMessageException("Failed to create decal for '" + (model.ModelDisplayName ?? "unknown") + "' layer due to decal file is missing");
            if (string.IsNullOrEmpty(resultFilePath))
                throw new ArgumentException("resultFilePath");
            // The extension is lowercased, so ".SVG" and ".Png" take the same branches as their
            // lowercase forms.
            var ext = System.IO.Path.GetExtension(fromFilePath).ToLower();
            if (ext == ".png")
                File.Copy(fromFilePath, resultFilePath);
            else if (ext == ".svg")
            {
                var svgModel = LoadSVGModel(fromFilePath, splitIntersectsBounds, errorHandlingService);
                var color = layer.GetColorForModel(model, errorHandlingService);
                // The layer's color replaces the fill before rendering, so each layer's decal gets
                // its own color.
                svgModel.UpdateFillColor(color.R, color.G, color.B, color.A);
                svgModel.SaveAsImage(resultFilePath, DesignConstants.DecalPixelsPerInchResolution, errorHandlingService);
            }
            else
                ConvertToImage(fromFilePath, resultFilePath, DesignConstants.DecalPixelsPerInchResolution, splitIntersectsBounds, errorHandlingService);
        }
    }

    /// <summary>
    /// Reads SVG text line by line and turns digit-comma-digit into digit-dot-digit on lines
    /// starting with "&lt;path" that hold no decimal point, e.g. "1,5" becomes "1.5", so comma
    /// decimal separators parse as numbers.
    /// </summary>
    internal class CustomSVGReader : StreamReader
    {


        public CustomSVGReader(string filePath) : base(filePath)
        {
        }

        public override string ReadLine()
        {

            // Characters are read one at a time so that \r, \n and \r\n can each end a line.
            int current = Read();

            // At end of stream, null is returned, in the same way as StreamReader.ReadLine.
            if (current == -1)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();

            while (true)
            {

                // terminators;
                // only \r\n, \r, \n are recognized as terminators.
                if (current == '\r' || current == '\n')
                {
                    // also recognize \r\n
                    if (current == '\r' && '\n' == Peek())
                    {
                        // The \n after a \r is consumed here, so a \r\n pair counts as one
                        // terminator and yields no empty line.
                        Read();
                    }
                    string line = sb.ToString();
                    // Only lines that begin exactly with "<path" are changed; indented path
                    // elements keep their commas, and so does a line that writes its decimals
                    // with points, where commas only separate numbers.
                    if (line.StartsWith("<path") && !Regex.IsMatch(line, @"\.\d"))
                    {
                        // For example, a line of <path d="M1,5 2,5"/> becomes <path d="M1.5
                        // 2.5"/>, because each digit-comma-digit match keeps both digits and
                        // replaces the comma with a point.
                        var pattern = @"(\d),(\d)";
                        return Regex.Replace(line, pattern, "$1.$2");
                    }
                    return line;
                }

                sb.Append((char)current);
                current = Read();
                // A last line with no terminator is returned here without the path rewrite.
                if (current == -1)
                {
                    return sb.ToString();
                }
            }
        }
    }
}
