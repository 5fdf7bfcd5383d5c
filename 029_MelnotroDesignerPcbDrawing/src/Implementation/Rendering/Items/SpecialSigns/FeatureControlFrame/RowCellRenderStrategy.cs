/*
 * Measures and draws one cell of a frame row: an optional Y14 dimension symbol, the main text and
 * an optional Y14 modifier symbol, laid left to right. The constructor measures all three once and
 * stores their x offsets, so Draw only shifts positions. A cell whose three parts are all blank or
 * whitespace is marked not drawable and gets zero size and zero width.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame
{
  internal struct RowCellRenderStrategy
  {
    private readonly string mainText;
    private readonly string dimensionSymbolText;
    private readonly string modifierSymbolText;
    private readonly double mainTextShiftX;
    private readonly double modifierSymbolTextShiftX;
    private readonly bool canDraw;

    public Size TextSize { get; set; }
    public bool CanDraw => canDraw;

    public RowCellRenderStrategy(ITextCachingService textCachingService, string text, FontStyle fontStyle, FontStyle y14FontStyle,
      Modifier modifier, DimensionSymbol rowDimensionSymbol = DimensionSymbol.None)
    {
      mainText = text;
      modifierSymbolText = modifier.GetY14ModifierSymbol();
      dimensionSymbolText = rowDimensionSymbol.GetY14DimensionSymbol();
      // The cell is drawable when any of the three parts has visible text.
      canDraw = !string.IsNullOrWhiteSpace(dimensionSymbolText) || !string.IsNullOrWhiteSpace(mainText) || !string.IsNullOrWhiteSpace(modifierSymbolText);
      if (!canDraw)
      {
        mainTextShiftX = 0;
        modifierSymbolTextShiftX = 0;
        TextSize = new Size();
        return;
      }

      var dimensionSymbolSize = FontExtensions.GetTextSize(dimensionSymbolText, textCachingService, y14FontStyle);

      var mainTextSize = FontExtensions.GetTextSize(mainText, textCachingService, fontStyle);
      // Main text starts after the dimension symbol, and the modifier after both. With a dimension
      // width of 6 and a main width of 20, the offsets are 6 and 26, and the total width is 26
      // plus the modifier width.
      mainTextShiftX = dimensionSymbolSize.Width;

      var modifierSymbolSize = FontExtensions.GetTextSize(modifierSymbolText, textCachingService, y14FontStyle);
      modifierSymbolTextShiftX = mainTextShiftX + mainTextSize.Width;

      var totalWidth = mainTextSize.Width + dimensionSymbolSize.Width + modifierSymbolSize.Width;

      // The cell height is the tallest of the three parts, so mixed fonts share one row height.
      var height = Helper.Max(mainTextSize.Height, dimensionSymbolSize.Height, modifierSymbolSize.Height);

      TextSize = new Size(totalWidth, height);
    }

    internal void Draw(PageCoordsAdapterDrawingContextWrapper context, Point textPosition, FontStyle fontStyle,
      FontStyle y14FontStyle, System.Windows.Media.Color textColor)
    {
      // Every part is drawn top-aligned, so the given position is shifted by the cell height and
      // marks the opposite edge of the cell.
      textPosition = textPosition.ShiftY(TextSize.Height);
      if (!string.IsNullOrWhiteSpace(dimensionSymbolText))
      {
        context.DrawText(dimensionSymbolText, textPosition, y14FontStyle, textColor, HorizontalAlignment.Left, VerticalAlignment.Top);
      }


      if (!string.IsNullOrWhiteSpace(mainText))
      {
        context.DrawText(mainText, textPosition.ShiftX(mainTextShiftX), fontStyle, textColor, HorizontalAlignment.Left, VerticalAlignment.Top);
      }

      if (!string.IsNullOrWhiteSpace(modifierSymbolText))
      {
        context.DrawText(modifierSymbolText, textPosition.ShiftX(modifierSymbolTextShiftX), y14FontStyle, textColor,
          HorizontalAlignment.Left, VerticalAlignment.Top);
      }
    }

    /// <summary>
    /// A drawable cell has the margin on both sides; text width 26 with margin 3 gives 32, and a
    /// blank cell gives 0 whatever the margin.
    /// </summary>
    public double GetCellWidth(double marginX)
    {
      if (!canDraw)
        return 0;
      return TextSize.Width + marginX * 2;
    }
  }
}
