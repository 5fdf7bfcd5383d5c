/*
 * Draws a bitmap in one of two ways. In normal rendering it draws the bitmap into Dest on a layer
 * of its own. In snap rendering it outlines only the bitmap's non-transparent area, so snapping
 * follows the visible pixels rather than the full image rectangle. That area is found once by
 * shrinking a pixel box from the left, top, right and bottom in turn. The box is then scaled from
 * bitmap pixels to Dest coordinates and cached.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

public class GeometryOperationImage : GeometryOperation
{
    public MemoryStream OriginalStream { get; set; }
    public Bitmap Bitmap { get; set; }
    public Rect Source { get; set; }
    public Rect Dest { get; set; }

    public double Alpha { get; set; }

    public GeometryOperationImage() : base(GeometryOperationType.Image)
    {
    }
    
    
    /// <summary>
    /// Scans columns from x1 rightwards and moves x1 to the first column holding a pixel with
    /// nonzero alpha. If no such pixel is found, the box is left unchanged.
    /// </summary>
    private void CheckLeft(ref int x1, ref int y1, ref int x2, ref int y2)
    {
        for (int i = x1; i < x2; i++)
        {
            for (int y = y1; y < y2; y++)
            {
                if (this.Bitmap.GetPixel(i, y).A > 0)
                {
                    x1 = i;
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// Scans rows downwards within the column range narrowed so far and moves y1 to the first row
    /// with a visible pixel.
    /// </summary>
    private void CheckTop(ref int x1, ref int y1, ref int x2, ref int y2)
    {
        for (int i = y1; i < y2; i++)
        {
            for (int x = x1; x < x2; x++)
            {
                if (this.Bitmap.GetPixel(x, i).A > 0)
                {
                    y1 = i;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Scans columns leftwards from x2, stopping before x1, and moves x2 to the last column with a
    /// visible pixel.
    /// </summary>
    private void CheckRight(ref int x1, ref int y1, ref int x2, ref int y2)
    {
        for (int i = x2; i > x1; i--)
        {
            for (int y = y1; y < y2; y++)
            {
                if (this.Bitmap.GetPixel(i, y).A > 0)
                {
                    x2 = i;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Scans rows upwards from y2, stopping before y1, and moves y2 to the last row with a visible
    /// pixel.
    /// </summary>
    private void CheckBottom(ref int x1, ref int y1, ref int x2, ref int y2)
    {
        for (int i = y2; i > y1; i--)
        {
            for (int x = x1; x < x2; x++)
            {
                if (this.Bitmap.GetPixel(x, i).A > 0)
                {
                    y2 = i;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Holds the visible area in Dest coordinates, or Rect.Empty when no visible box was found. It
    /// is never reset, so replacing Bitmap or Dest later keeps the old value.
    /// </summary>
    private Rect? visibleRect;

    private void EnsureSnapRect()
    {
        if (visibleRect == null)
        {
            int x1 = 0;
            int y1 = 0;
            int x2 = this.Bitmap.Width - 1;
            int y2 = this.Bitmap.Height - 1;
            CheckLeft(ref x1, ref y1, ref x2, ref y2);
            CheckTop(ref x1, ref y1, ref x2, ref y2);
            CheckRight(ref x1, ref y1, ref x2, ref y2);
            CheckBottom(ref x1, ref y1, ref x2, ref y2);
            // A box that has collapsed to a single row or column counts as empty. Example: a
            // 100x50 bitmap drawn into a 200x100 Dest at (10,20), with visible columns 10 to 60
            // and rows 5 to 45, gives a scale of 2 and a rectangle at (30,30) sized 100x80.
            if (x2 > x1 && y2 > y1)
            {
                double xScale = this.Dest.Width / this.Bitmap.Width;
                double yScale = this.Dest.Height / this.Bitmap.Height;


                visibleRect = new Rect(this.Dest.Left + x1 * xScale, this.Dest.Top + y1 * yScale, (x2 - x1) * xScale, (y2 - y1) * yScale);
            }
            else
            {
                visibleRect = Rect.Empty;
            }
        }
    }

    public override void ApplyToWrapper(DrawingContextWrapper wrapper)
    {
        if (this.Bitmap != null)
        {
            // In snap mode the image itself is not drawn. Only the outline is drawn, with the
            // designation mode set so the wrapper records it under SnapDesignation. The finally
            // block resets the mode to None even if a draw throws.
            if (wrapper.IsSnap)
            {
                EnsureSnapRect();
                if (!visibleRect.Value.IsEmpty)
                {
                    wrapper.SetDesignationMode(this.SnapDesignation);
                    try
                    {
                        var snapStyle = RenderingDefaults.PageBorderLineStyle;
                        wrapper.DrawLine(visibleRect.Value.TopLeft, visibleRect.Value.BottomLeft, snapStyle, PenLineCap.Round, PenLineCap.Round);
                        wrapper.DrawLine(visibleRect.Value.BottomLeft, visibleRect.Value.BottomRight, snapStyle, PenLineCap.Round, PenLineCap.Round);
                        wrapper.DrawLine(visibleRect.Value.BottomRight, visibleRect.Value.TopRight, snapStyle, PenLineCap.Round, PenLineCap.Round);
                        wrapper.DrawLine(visibleRect.Value.TopRight, visibleRect.Value.TopLeft, snapStyle, PenLineCap.Round, PenLineCap.Round);
                    }
                    finally
                    {
                        wrapper.SetDesignationMode(DrawingSnapDesignation.None);
                    }
                }
            }
            else
            {
                const uint LayerMarginBetweenLayersInMainImage = 1;
                // Raises the layer by one before drawing, so the bitmap sits above what came
                // before. Raising it again afterwards makes later drawing land above the image.
                wrapper.SetLayer(wrapper.CurrentLayer() + LayerMarginBetweenLayersInMainImage, false);

                // DrawBitmap can hand back a disposable through this reference, and it is disposed
                // right after the call.
                IDisposable underlyingStream = null;
                wrapper.DrawBitmap(this.Dest, this.Bitmap, ref underlyingStream);
                underlyingStream?.Dispose();

                wrapper.SetLayer(wrapper.CurrentLayer() + LayerMarginBetweenLayersInMainImage, false);
            }
        }
    }

    /// <summary>
    /// Uses the full Dest rectangle, not the visible pixel area used for snapping.
    /// </summary>
    protected override Rect CalcBounds()
    {
        return this.Dest;
    }

    public override void Dispose()
    {
        // Clearing Bitmap means a later ApplyToWrapper call draws nothing.
        this.Bitmap?.Dispose();
        this.Bitmap = null;

        this.OriginalStream?.Dispose();
        this.OriginalStream = null;
    }
}
