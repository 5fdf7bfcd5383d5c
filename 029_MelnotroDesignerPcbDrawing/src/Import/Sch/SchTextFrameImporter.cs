/*
 * Converts a schematic text frame into a TextDocumentItem on the document's current page. It
 * copies the location, bounds, text, font, text colour, clipping and horizontal alignment, while
 * vertical alignment is always set to top. Objects that are not text frames are ignored.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using DXP;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Import.Sch {
	public class SchTextFrameImporter : SchPrimitiveImporter {
		private readonly SchFontImporter fontImporter = new SchFontImporter();

		public override void Import(DrawingDocument document, ISch_GraphicalObject schObject) {
			if (schObject is not ISch_TextFrame image) {
				return;
			}
			FillStyle fillStyle;
			// An opaque frame fills with its area colour, and a transparent one uses a clone of
			// the default transparent fill instead of the shared instance.
			if (image.GetState_Transparent() == false) {
				fillStyle = new FillStyle {
					Color = SchColorConverter.ToInternal(image.GetState_AreaColor())
				};
			} else {
				fillStyle = RenderingDefaults.TransparentFill.Clone();
			}
			TextDocumentItem item = new TextDocumentItem(document) {
				Location = SchCoordsConverter.ToInternal(image.GetState_Location()),
				Rect = SchCoordsConverter.ToInternal(image.BoundingRectangle()),
				Text = image.GetState_Text(),
				Font = fontImporter.ImportFontById(image.GetState_FontId()),
				Color = SchColorConverter.ToInternal(image.GetState_TextColor()),
				ClipToBounds = image.GetState_ClipToRect(),
				HorizontalAlignment = SchAlignmentConverter.ToInternal(image.GetState_Alignment()),
				VerticalAlignment = VerticalAlignment.Top,
				FillStyle = fillStyle,
			};
			document.CurrentPage.Items.Add(item);
		}
	}
}
