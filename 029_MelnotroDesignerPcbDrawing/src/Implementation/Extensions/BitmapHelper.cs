/*
 * Converts between System.Drawing bitmaps and encoded image bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class BitmapHelper
{
    public static byte[] BitmapToArray(Bitmap? bitmap, ImageFormat format)
    {
        if (bitmap == null)
        {
            return [];
        }

        ImageFormat gdiFormat = format;

        // A format with no installed GDI+ encoder falls back to PNG, so the returned bytes may not
        // be in the requested format.
        if (!ImageCodecInfo.GetImageEncoders().Any(x => x.FormatID.Equals(gdiFormat.Guid)))
        {
            gdiFormat = ImageFormat.Png;
        }

        using var m = new MemoryStream();

        bitmap.Save(m, gdiFormat);

        return m.ToArray();
    }

    /// <summary>
    /// The bitmap reads from the returned stream, which the caller owns and must keep open while
    /// the bitmap is in use.
    /// </summary>
    public static Bitmap? ArrayToBitmap(byte[]? array, out MemoryStream? stream)
    {
        stream = null;

        if (array == null || array.Length == 0)
        {
            return null;
        }

        stream = new MemoryStream(array);

        return new Bitmap(stream);

    }
}
