/*
 * Measures, lays out and draws one row of a feature control frame: an optional symbol cell, a
 * tolerance cell and up to three datum cells, each with a vertical divider on its right.
 * UpdateTextSizes must run first. It builds the cell renderers and fixes the text height, margins
 * and RowSize. UpdatePositions then uses RowSize and the frame renderer to place the row and its
 * cells. Draw uses those positions, and it also takes the row above so that borders shared with
 * that row are not drawn twice.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Primitives;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame;

internal class RowRenderStrategy
{
    private readonly ITextCachingService textCachingService;

    private RowCellRenderStrategy toleranceRenderer;
    private RowCellRenderStrategy datum1Renderer;
    private RowCellRenderStrategy datum2Renderer;
    private RowCellRenderStrategy datum3Renderer;

    private Point leftBottomCorner;
    private Point tolerancePosition;
    private Point datum1Position;
    private Point datum2Position;
    private Point datum3Position;
    private Vector cellTextShift;

    private Size compositeFeatureSymbolTextSize;
    private string? compositeFeatureSymbol;
    private Point compositeFeatureSymbolPosition;

    internal double TextMarginY { get; private set; }

    internal double TextHeight { get; private set; }

    internal Size RowSize { get; private set; }
        
    internal int RowIndex { get; }

    private const double DefaultRowWidth = 5d;
    private double textMarginX;
    private FontStyle font;
    private FontStyle y14Font;

    public Rect Bounds => new(leftBottomCorner, RowSize);

    internal RowRenderStrategy(ITextCachingService textCachingService, int rowIndex)
    {
        this.textCachingService = textCachingService;
        RowIndex = rowIndex;
    }

    /// <summary>
    /// Picks the document font or the item's own font, derives the Y14 symbol font, and rebuilds
    /// all four cell renderers from the row's current values.
    /// </summary>
    internal void UpdateTextSizes(FrameRenderStrategy frameRenderer, FeatureControlFrameRow row)
    {
        font = row.Parent.UseDocumentFontForText
            ? row.Parent.Document.DocumentOptions.FontStyle
            : row.Parent.Font;

        y14Font = font.Size.CreateY14FontStyle();

        // The symbol cell is measured only when the frame is not composite; otherwise it has no
        // text and zero size, so it adds no width.
        if (!frameRenderer.IsCompositeFeature)
        {
            compositeFeatureSymbol = row.Symbol.GetY14ControlFrameSymbol().ToString();
            compositeFeatureSymbolTextSize = compositeFeatureSymbol.GetTextSize(textCachingService, y14Font);
        }
        else
        {
            compositeFeatureSymbol = null;
            compositeFeatureSymbolTextSize = new Size();
        }

        toleranceRenderer = new RowCellRenderStrategy(
            textCachingService,
            row.Tolerance,
            font,
            y14Font,
            row.ToleranceModifier,
            row.DimensionSymbol);
        datum1Renderer = new RowCellRenderStrategy(textCachingService, row.Datum1, font, y14Font, row.Datum1Modifier, DimensionSymbol.None);
        datum2Renderer = new RowCellRenderStrategy(textCachingService, row.Datum2, font, y14Font, row.Datum2Modifier, DimensionSymbol.None);
        datum3Renderer = new RowCellRenderStrategy(textCachingService, row.Datum3, font, y14Font, row.Datum3Modifier, DimensionSymbol.None);

        // The height is at least that of a sample letter and of a sample symbol, so rows with
        // empty cells keep a normal height.
        TextHeight = Helper.Max(
            compositeFeatureSymbolTextSize.Height,
            toleranceRenderer.TextSize.Height,
            datum1Renderer.TextSize.Height,
            datum2Renderer.TextSize.Height,
            datum3Renderer.TextSize.Height,
            "A".GetTextSize(textCachingService, font).Height,
            ControlFrameSymbol.Perpendicularity.GetY14ControlFrameSymbol().ToString()
                .GetTextSize(textCachingService, y14Font).Height);

        // Example: TextHeight 4 gives a horizontal margin of 2, a vertical margin of 1 and a row
        // height of 4 + 2·1 = 6.
        textMarginX = TextHeight / 2;
        TextMarginY = TextHeight / 4;

        var rowHeight = TextHeight + TextMarginY * 2;
        // Each cell reports its own width from the horizontal margin.
        var rowWidth = toleranceRenderer.GetCellWidth(textMarginX) +
                       datum1Renderer.GetCellWidth(textMarginX) +
                       datum2Renderer.GetCellWidth(textMarginX) +
                       datum3Renderer.GetCellWidth(textMarginX);

        if (!frameRenderer.IsCompositeFeature)
        {
            rowWidth += compositeFeatureSymbolTextSize.Width + textMarginX * 2;
        }

        // Keeps a row with nothing measurable from collapsing below the default width.
        rowWidth = Math.Max(rowWidth, DefaultRowWidth);

        RowSize = new Size(rowWidth, rowHeight);
    }

    /// <summary>
    /// Relies on RowSize from UpdateTextSizes and on the frame renderer's bottom-left corner, row
    /// count and symbol frame width.
    /// </summary>
    internal void UpdatePositions(FrameRenderStrategy frameRenderer)
    {
        cellTextShift = new Vector(textMarginX, TextMarginY);

        leftBottomCorner = frameRenderer.FrameBottomLeftCorner;
        // In a composite frame, rows start to the right of the shared symbol frame. Vertically,
        // row index 0 of 3 rows with height 6 is offset by (3 − 0 − 1)·6 = 12, so lower indices
        // get larger Y offsets.
        leftBottomCorner.Offset(frameRenderer.IsCompositeFeature ? frameRenderer.FeatureSymbolFrameWidth : 0,
            (frameRenderer.RowsCount - RowIndex - 1) * RowSize.Height);

        var spaceNearText = textMarginX * 2;

        tolerancePosition = leftBottomCorner;

        if (!frameRenderer.IsCompositeFeature)
        {
            compositeFeatureSymbolPosition = leftBottomCorner.ShiftY(compositeFeatureSymbolTextSize.Height);
            tolerancePosition.Offset(compositeFeatureSymbolTextSize.Width + spaceNearText, 0);
        }

        // Positions accumulate over the cells that can be drawn. Example: tolerance width 3 and
        // margin 2 put datum 1 at +3 + 4 = 7. If datum 1 cannot be drawn, datum 2 also sits at +7.
        double tolerenceWidth = toleranceRenderer.CanDraw ? toleranceRenderer.TextSize.Width + spaceNearText : 0;
        datum1Position = tolerancePosition.ShiftX(tolerenceWidth);
        double datum1Width = datum1Renderer.CanDraw
            ? tolerenceWidth + datum1Renderer.TextSize.Width + spaceNearText
            : tolerenceWidth;
        datum2Position = tolerancePosition.ShiftX(datum1Width);
        double datum2Width = datum2Renderer.CanDraw
            ? datum1Width + datum2Renderer.TextSize.Width + spaceNearText
            : datum1Width;
        datum3Position = tolerancePosition.ShiftX(datum2Width);
    }

    /// <summary>
    /// Must be called after UpdatePositions. previousRow is the row drawn just before this one and
    /// is null for the first row.
    /// </summary>
    internal void Draw(
        PageCoordsAdapterDrawingContextWrapper context,
        FeatureControlFrameRow row,
        RowRenderStrategy? previousRow,
        LineStyle borderLineStyle)
    {
        // The first row draws its full top border. A later row draws only the part of its top edge
        // that extends past the narrower previous row, whose bottom line already covers the rest.
        if (previousRow == null)
        {
            context.DrawLine(
                leftBottomCorner.ShiftY(RowSize.Height),
                leftBottomCorner + new Vector(RowSize.Width, RowSize.Height),
                borderLineStyle,
                PenLineCap.Round,
                PenLineCap.Round);
        }
        else if (previousRow.RowSize.Width < RowSize.Width)
        {
            context.DrawLine(
                leftBottomCorner + new Vector(previousRow.RowSize.Width, RowSize.Height),
                leftBottomCorner + new Vector(RowSize.Width, RowSize.Height),
                borderLineStyle,
                PenLineCap.Round,
                PenLineCap.Round);
        }

        // The non-short-circuit | makes every cell attempt run and draw its divider. If any
        // attempt returns false, an extra vertical line closes the row at its right edge.
        if (!TryDrawSymbol(context, compositeFeatureSymbolPosition, borderLineStyle, row) |
            !TryDrawCell(context, toleranceRenderer, tolerancePosition, borderLineStyle, row) |
            !TryDrawCell(context, datum1Renderer, datum1Position, borderLineStyle, row) |
            !TryDrawCell(context, datum2Renderer, datum2Position, borderLineStyle, row) |
            !TryDrawCell(context, datum3Renderer, datum3Position, borderLineStyle, row))
        {
            var x = leftBottomCorner.X + RowSize.Width;
            context.DrawLine(
                new Point(x, leftBottomCorner.Y),
                new Point(x, leftBottomCorner.Y + RowSize.Height),
                borderLineStyle,
                PenLineCap.Round,
                PenLineCap.Round);
        }

        // The bottom border spans the full row width.
        context.DrawLine(
            leftBottomCorner,
            leftBottomCorner.ShiftX(RowSize.Width),
            borderLineStyle,
            PenLineCap.Round,
            PenLineCap.Round);

        // Only the currently selected row of a selected item gets the selection style; every other
        // row gets a transparent rectangle over the same bounds.
        if (row.Parent.Selected && row.Parent.SelectedRow?.Index == row.Index)
        {
            context.DrawRectangle(Bounds, RenderingDefaults.SelectedItemLineStyle, RenderingDefaults.SelectedItemFillStyle);
        }
        else
        {
            context.DrawRectangle(Bounds, RenderingDefaults.TransparentLineStyle, RenderingDefaults.TransparentFill);
        }
    }

    /// <summary>
    /// Returns false without drawing when the parent item is composite. Otherwise it draws the
    /// symbol text inset by the margins and a divider after the symbol width plus both margins.
    /// </summary>
    private bool TryDrawSymbol(PageCoordsAdapterDrawingContextWrapper context, Point cellLeftBottomCorner, LineStyle borderLineStyle, FeatureControlFrameRow row)
    {
        if (row.Parent.CompositeFeature)
        {
            return false;
        }

        context.DrawText(compositeFeatureSymbol!, cellLeftBottomCorner + cellTextShift, y14Font,
            row.Parent.TextColor);
        var x = cellLeftBottomCorner.X + textMarginX * 2 + compositeFeatureSymbolTextSize.Width;
        context.DrawLine(
            new Point(x, leftBottomCorner.Y),
            new Point(x, leftBottomCorner.Y + RowSize.Height),
            borderLineStyle,
            PenLineCap.Round,
            PenLineCap.Round);

        return true;
    }

    /// <summary>
    /// Returns false for a cell that cannot be drawn, so it adds neither text nor divider.
    /// Otherwise it draws the cell text inset by the margins and a full-height divider just after
    /// the text and its two margins.
    /// </summary>
    internal bool TryDrawCell(PageCoordsAdapterDrawingContextWrapper context, RowCellRenderStrategy cellRenderer, Point cellLeftBottomCorner, LineStyle borderLineStyle, FeatureControlFrameRow row)
    {
        if (!cellRenderer.CanDraw)
        {
            return false;
        }

        cellRenderer.Draw(context, cellLeftBottomCorner + cellTextShift, font, y14Font, row.Parent.TextColor);
        var x = cellLeftBottomCorner.X + textMarginX * 2 + cellRenderer.TextSize.Width;
        context.DrawLine(
            new Point(x, leftBottomCorner.Y),
            new Point(x, leftBottomCorner.Y + RowSize.Height),
            borderLineStyle,
            PenLineCap.Round,
            PenLineCap.Round);

        return true;
    }
}
