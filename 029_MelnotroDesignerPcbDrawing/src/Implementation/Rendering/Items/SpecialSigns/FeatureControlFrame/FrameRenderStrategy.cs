/*
 * Lays out and draws the box of a feature control frame: an optional composite symbol cell on the
 * left, followed by one row strategy per document row stacked vertically. UpdateTextSize must run
 * before either UpdatePosition overload, because positioning reads FrameSize,
 * FeatureSymbolFrameWidth and the row sizes. Positioning sets the bottom-left corner, then lets
 * each row place itself against this instance. Draw paints the symbol cell, then the rows, handing
 * each row its predecessor. The strategy also reports which row contains a point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame
{
  internal class FrameRenderStrategy : IRowLocator
  {
    /// <summary>
    /// Index-aligned with the document rows and reused across updates; each renderer keeps the row
    /// index it was created with.
    /// </summary>
    private readonly List<RowRenderStrategy> rowRenderers = new();
    private readonly ITextCachingService textCachingService;
    private string symbol;
    private Size symbolTextSize;
    private FontStyle y14FontStyle;
    private Point featureSymbolPosition;

    internal Point FrameBottomLeftCorner { get; private set; }
    internal Size FrameSize { get; private set; }
    internal int RowsCount { get; private set; }
    internal double RowsMaxTextHeight { get; private set; }
    internal bool IsCompositeFeature { get; private set; }
    internal double FeatureSymbolFrameWidth { get; private set; }

    public FrameRenderStrategy(ITextCachingService textCachingService)
    {
      this.textCachingService = textCachingService;
    }

    internal Rect Bounds => new(FrameBottomLeftCorner, FrameSize);

    internal void UpdateRowRenderersList(FeatureControlFrameDocumentItem target)
    {
      // Existing renderers are kept, and the list grows or shrinks only at the tail. With 3
      // renderers and 5 rows, indices 3 and 4 are added; with 2 rows, the renderer at index 2 is
      // removed.
      if (target.Rows.Count > rowRenderers.Count)
      {
        for (int i = rowRenderers.Count; i < target.Rows.Count; i++)
          rowRenderers.Add(new RowRenderStrategy(textCachingService, i));
      }
      else if (target.Rows.Count < rowRenderers.Count)
        rowRenderers.RemoveRange(target.Rows.Count, rowRenderers.Count - target.Rows.Count);

      RowsCount = rowRenderers.Count;
    }

    internal void UpdateTextSize(FeatureControlFrameDocumentItem target)
    {
      UpdateRowRenderersList(target);
      IsCompositeFeature = target.CompositeFeature;
      if (IsCompositeFeature)
      {
        // Only composite features get the left symbol cell. Its width is the symbol's text width
        // plus its height, so a symbol 8 wide and 10 high yields 18.
        symbol = target.Symbol.GetY14ControlFrameSymbol().ToString();
        var systemFontStyle = target.UseDocumentFontForText ? target.Document.DocumentOptions.FontStyle : target.Font;
        y14FontStyle = FontExtensions.CreateY14FontStyle(systemFontStyle.Size);
        symbolTextSize = FontExtensions.GetTextSize(symbol, textCachingService, y14FontStyle);
        FeatureSymbolFrameWidth = symbolTextSize.Width + symbolTextSize.Height;
      }
      else
      {
        symbolTextSize = new Size();
        FeatureSymbolFrameWidth = 0;
      }

      // The running maximum starts at the symbol height, which is 0 when not composite, and then
      // takes in each row's text height in order.
      RowsMaxTextHeight = symbolTextSize.Height;
      for (int i = 0; i < target.Rows.Count; i++)
      {
        rowRenderers[i].UpdateTextSizes(this, target.Rows[i]);
        RowsMaxTextHeight = Math.Max(RowsMaxTextHeight, rowRenderers[i].TextHeight);
      }

      double allRowsHeight = 0;
      foreach (var rowRenderer in rowRenderers)
        allRowsHeight += rowRenderer.RowSize.Height;

      // Frame height is the sum of the row heights, but never less than the symbol height, so a
      // composite frame with no rows still gets the symbol's height.
      allRowsHeight = Helper.Max(symbolTextSize.Height, allRowsHeight);

      // Frame width is the symbol cell plus the widest row.
      FrameSize = new Size(FeatureSymbolFrameWidth + Helper.Max(0, rowRenderers.Select(r => r.RowSize.Width).ToArray()), allRowsHeight);
    }

    internal void UpdatePosition(LeaderRenderStrategyBase leaderRenderStrategy)
    {
      Vector cornerShiftingVector;
      // Sets where the corner sits relative to the leader's connection point. Left puts the point
      // at the middle of the left edge, and Right at the right end of the middle rows. Top and
      // Bottom put it on the top or bottom edge, at the first or last row's right end, capped at
      // half the frame width. With symbol 18, first row 60 and frame width 100, Top uses min(78,
      // 50) = 50.
      switch (leaderRenderStrategy.ConnectionSide)
      {
        case LeaderConnectionSide.Left:
          cornerShiftingVector = new Vector(0, -FrameSize.Height / 2);
          break;
        case LeaderConnectionSide.Right:
          cornerShiftingVector = new Vector(-ConnectionWidth, -FrameSize.Height / 2);
          break;
        case LeaderConnectionSide.Top:
          {
            var actualFrameConnectionWidth = rowRenderers?.Count > 0 ? FeatureSymbolFrameWidth + rowRenderers[0].RowSize.Width : FeatureSymbolFrameWidth;
            var connectionWidth = Math.Min(actualFrameConnectionWidth, FrameSize.Width / 2);
            cornerShiftingVector = new Vector(-connectionWidth, -FrameSize.Height);
            break;
          }
        case LeaderConnectionSide.Bottom:
          {
            var actualFrameConnectionWidth = rowRenderers?.Count > 0 ? FeatureSymbolFrameWidth + rowRenderers[rowRenderers.Count - 1].RowSize.Width : FeatureSymbolFrameWidth;
            var connectionWidth = Math.Min(actualFrameConnectionWidth, FrameSize.Width / 2);
            cornerShiftingVector = new Vector(-connectionWidth, 0);
            break;
          }
        default:
          throw new ArgumentOutOfRangeException();
      }

      FrameBottomLeftCorner = leaderRenderStrategy.ConnectionPoint + cornerShiftingVector;
      UpdatePosition();
    }

    /// <summary>
    /// Symbol cell width plus the middle row's width; an even count takes the wider of the two
    /// middle rows, so 4 rows compare indices 1 and 2 and 3 rows use index 1.
    /// </summary>
    public double ConnectionWidth
    {
      get
      {
        var result = FeatureSymbolFrameWidth;
        if (rowRenderers.Count == 0)
          return result;

        if (rowRenderers.Count % 2 == 0)
          result += Math.Max(rowRenderers[rowRenderers.Count / 2 - 1].RowSize.Width, rowRenderers[rowRenderers.Count / 2].RowSize.Width);
        else
          result += rowRenderers[rowRenderers.Count / 2].RowSize.Width;
        return result;
      }
    }

    internal void UpdatePosition(Point freePoint)
    {
      // Free placement uses the point directly as the bottom-left corner, with no connection-side
      // offset.
      FrameBottomLeftCorner = freePoint;
      UpdatePosition();
    }

    private void UpdatePosition()
    {
      foreach (var r in rowRenderers)
        r.UpdatePositions(this);

      if (IsCompositeFeature)
      {
        // The symbol is inset by half its height and centred vertically. With the corner at (0,0),
        // frame height 30 and symbol height 10, it lands at (5,20).
        featureSymbolPosition = new Point(FrameBottomLeftCorner.X + symbolTextSize.Height / 2,
          FrameBottomLeftCorner.Y + (FrameSize.Height + symbolTextSize.Height) / 2);
      }
    }

    internal void Draw(PageCoordsAdapterDrawingContextWrapper context, FeatureControlFrameDocumentItem target)
    {
      DrawFeatureSymbolFrame(context, target.SymbolLineStyle, target.TextColor);
      // The first row gets no predecessor. The loop below is bounded by the document row count,
      // which UpdateTextSize aligned with the renderer list.
      if (rowRenderers.Count > 0)
        rowRenderers[0].Draw(context, target.Rows[0], null, target.SymbolLineStyle);

      for (var i = 1; i < target.Rows.Count; i++)
        rowRenderers[i].Draw(context, target.Rows[i], rowRenderers[i - 1], target.SymbolLineStyle);
    }

    internal void DrawFeatureSymbolFrame(PageCoordsAdapterDrawingContextWrapper context, LineStyle targetSymbolLineStyle, System.Windows.Media.Color textColor)
    {
      if (IsCompositeFeature)
      {
        // Despite its name, bottomRight is the corner opposite FrameBottomLeftCorner, offset by
        // the symbol cell width and the full frame height.
        var bottomRight = FrameBottomLeftCorner;
        bottomRight.Offset(FeatureSymbolFrameWidth, FrameSize.Height);
        context.DrawRectangle(new Rect(FrameBottomLeftCorner, bottomRight), targetSymbolLineStyle);
        context.DrawText(symbol ?? string.Empty, featureSymbolPosition, y14FontStyle, textColor, HorizontalAlignment.Left, VerticalAlignment.Top);
        context.DrawRectangle(new Rect(FrameBottomLeftCorner, bottomRight), RenderingDefaults.TransparentLineStyle, RenderingDefaults.TransparentFill);
      }
      else
      {
        // Without a composite symbol, only the frame's left edge is drawn, as a round-capped
        // vertical line of the frame height.
        context.DrawLine(FrameBottomLeftCorner, FrameBottomLeftCorner.ShiftY(FrameSize.Height), targetSymbolLineStyle, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round);
      }
    }

    /// <summary>
    /// Returns the RowIndex of the first row whose bounds contain the point, or -1 when none do.
    /// </summary>
    public int GetRowIndexByPoint(Point point)
    {
      foreach (var r in rowRenderers)
      {
        if (r.Bounds.Contains(point))
          return r.RowIndex;
      }

      return -1;
    }
  }
}
