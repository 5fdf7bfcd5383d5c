/*
 * Reads a font specification by id from the schematic server's font manager and builds a FontStyle
 * from it, carrying over the family name and size and setting the underline, bold, strike-out and
 * italic decoration flags from the returned booleans.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Import.Sch {
	public class SchFontImporter {
		public FontStyle ImportFontById(int fontId) {
			ISch_FontManager fontManager = GlobalVars.SchServer.GetState_FontManager();
			int fontSize = 0;
			int fontOrientation = 0;
			bool underline = false;
			bool italic = false;
			bool bold = false;
			bool strikeOut = false;
			string fontFamilyName = string.Empty;
			// The locals need initial values because ref arguments must be definitely assigned.
			// The orientation this returns is not carried into the FontStyle.
			fontManager.GetFontSpec(fontId, ref fontSize, ref fontOrientation, ref underline, ref italic, ref bold, ref strikeOut, ref fontFamilyName);
			FontStyle fontStyle = new FontStyle {
				FamilyName = fontFamilyName,
				Size = fontSize,
			};
			fontStyle.SetDecorationFlag(FontDecorationFlags.Underline, underline);
			fontStyle.SetDecorationFlag(FontDecorationFlags.Bold, bold);
			fontStyle.SetDecorationFlag(FontDecorationFlags.StrikeOut, strikeOut);
			fontStyle.SetDecorationFlag(FontDecorationFlags.Italic, italic);
			return fontStyle;
		}
	}
}
