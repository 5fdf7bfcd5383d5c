using System.IO;
using System.Windows.Media.Imaging;

namespace PdfSharp.Drawing
{
    /// <summary>
    /// The WPF-to-PDFsharp conversions the PDF export was written with. The WPF build of the PDF library
    /// converted WPF points, rectangles, sizes and bitmap sources itself; the served PDFsharp build does not.
    /// </summary>
    public static class WpfToPdfSharp
    {
        public static XPoint ToXPoint(this System.Windows.Point point) => new XPoint(point.X, point.Y);

        public static XSize ToXSize(this System.Windows.Size size) => new XSize(size.Width, size.Height);

        public static XRect ToXRect(this System.Windows.Rect rect) => new XRect(rect.X, rect.Y, rect.Width, rect.Height);

        public static XSweepDirection ToXSweepDirection(this System.Windows.Media.SweepDirection direction) =>
            direction == System.Windows.Media.SweepDirection.Clockwise ? XSweepDirection.Clockwise : XSweepDirection.Counterclockwise;

        /// <summary>The bitmap as a PNG image; the image keeps the stream it reads from.</summary>
        public static XImage ToXImage(this BitmapSource source)
        {
            var stream = new MemoryStream();
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            encoder.Save(stream);
            stream.Position = 0;
            return XImage.FromStream(stream);
        }

        /// <summary>
        /// Puts back a transform read earlier from Transform: the current one is undone and the saved one
        /// applied, as the served build's Transform cannot be assigned.
        /// </summary>
        public static void SetTransform(this XGraphics graphics, XMatrix transform)
        {
            var undo = graphics.Transform;
            undo.Invert();
            graphics.MultiplyTransform(transform * undo, XMatrixOrder.Prepend);
        }
    }
}

namespace PdfSharp.Pdf
{
    /// <summary>The document calls of the PDF library build the export was written for.</summary>
    public static class PdfDocumentExtensions
    {
        /// <summary>Writes the document's indirect object number index (0-based) to a file, as its PDF text.</summary>
        public static void SaveRefObject(this PdfSharp.Pdf.PdfDocument document, string fileName, int index)
        {
            System.IO.File.WriteAllText(fileName, document.Internals.AllObjects[index].ToString(), System.Text.Encoding.GetEncoding(28591));
        }
    }
}
