/*
 * Imports a schematic image as a picture item on the current page. The bounding rectangle is
 * converted to page units, and the bitmap is rasterized at a size scaled to the sheet. The
 * schematic object paints itself into that bitmap through a GDI device context.
 */
using System;
using System.Drawing;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

public class SchImageImporter : SchPrimitiveImporter
{
	public override void Import(DrawingDocument document, SCH.ISch_GraphicalObject schObject)
	{
		if (!(schObject is SCH.ISch_Image schImage)) return;
		var page = document.CurrentPage;
		var rect = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.BoundingRectangle(schImage));

		// Размеры могут быть чрезмерными
		var ratio = Math.Min(page.SheetProperties.Size.Width / rect.Width, page.SheetProperties.Size.Height / rect.Height);
		ratio = Math.Min(ratio, 4);
		var bitmap = GetBitmap(schImage, (int)(rect.Width * ratio), (int)(rect.Height * ratio));

        var picture = new PictureDocumentItem(document)
        {
			Location = SchCoordsConverter.ToInternal(SCH.ISch_GraphicalObjectHelper.GetState_Location(schImage)),
			Rect = rect,
			Bitmap = bitmap,
        };
        page.Items.Add(picture);
	}

	private Bitmap GetBitmap(SCH.ISch_Image schImage, int width, int height)
	{
		Bitmap result = new Bitmap(width, height);
		using (Graphics graphics = Graphics.FromImage(result))
		{
			// The device context must be released in finally before the Graphics is disposed;
			// DrawToHDC fills the whole bitmap from (0,0).
			IntPtr hdc = graphics.GetHdc();
			try
			{
				SCH.ISch_ImageHelper.DrawToHDC(schImage, (uint)hdc, 0, 0, result.Width, result.Height, SCH.TPaintColorMode.ePaintColorMode_FullColor);
			}
			finally
			{
				graphics.ReleaseHdc(hdc);
			}
		}
		return result;
	}
}
