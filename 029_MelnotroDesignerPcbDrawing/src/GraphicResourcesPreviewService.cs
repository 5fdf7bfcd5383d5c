/*
 * Renders small preview images of fill styles, line thicknesses, arrow styles, dash patterns and
 * full line styles into a GDI+ Graphics. Each public Draw…Preview method builds a key from its
 * style and target rectangle. On a miss it passes a drawing lambda to DrawToGdiBitmap, which runs
 * it against a WPF DrawingVisual and rasterizes the result into a GDI+ bitmap. That bitmap is
 * stored in the method's own dictionary and then blitted unscaled into the bounds. The five
 * dictionaries keep every rendered bitmap until Dispose releases the GDI+ bitmaps and empties
 * them.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Point = System.Windows.Point;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IGraphicResourcesPreviewService))]
    public class GraphicResourcesPreviewService : IGraphicResourcesPreviewService, IDisposable
    {
        [Import]
        private IComponentCompositionService componentCompositionService;
        [Import]
        private IMeasurementUnitsService measurementUnitsService;
        [Import]
        private IArrowDrawingService arrowDrawingService;
        [Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// A plain array key would compare by reference; this hash XORs element hashes so equal
        /// content hashes alike. Equality compares the pattern arrays element by element.
        /// </summary>
        private class DashPatternKey : Tuple<double[], Rectangle>
        {
            public DashPatternKey(double[] array, Rectangle rect)
                : base(array, rect)
            {
            }
            /// <summary>
            /// Two keys match when their rectangles are equal and the helper finds the dash arrays
            /// equal in sequence. The hash below ignores order, so {1, 2} and {2, 1} share a bucket
            /// but are still told apart here.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is DashPatternKey other && Item2.Equals(other.Item2)
                    && Implementation.Extensions.Helper.SequenceEqual(Item1, other.Item1);
            }
            /// <summary>
            /// XOR cancels pairs of equal values, so {3, 3} hashes like an empty pattern and leaves
            /// only the rectangle's hash. A null pattern fails the type test and also falls back to
            /// the rectangle's hash alone.
            /// </summary>
            public override int GetHashCode()
            {
                if (Item1 is double[] array)
                {
                    var hash = array.Aggregate(0, (sum, val) => sum ^= val.GetHashCode());
                    return hash ^ Item2.GetHashCode();
                }
                return Item2.GetHashCode();
            }
        }

        /// <summary>
        /// Pairs the GDI+ bitmap with the WPF bitmap whose back buffer supplies its pixels. Keeping
        /// the WriteableBitmap referenced here keeps that buffer reachable for as long as the GDI+
        /// bitmap is cached.
        /// </summary>
        private class BitmapCacheData
        {
            public BitmapCacheData(Bitmap gdiBitmap, WriteableBitmap wpfBitmap)
            {
                GdiBitmap = gdiBitmap;
                WpfBitmap = wpfBitmap;
            }

            public Bitmap GdiBitmap { get; private set; }

            public WriteableBitmap WpfBitmap { get; private set; }
        }

        /// <summary>
        /// Each cache is keyed by the style plus the full target Rectangle, location included. The
        /// same style drawn at another position or size is rendered and stored again. No entry is
        /// removed before Dispose.
        /// </summary>
        private Dictionary<Tuple<ArrowStyle, Rectangle>, BitmapCacheData> arrowStylePreviewCache = new Dictionary<Tuple<ArrowStyle, Rectangle>, BitmapCacheData>();

        private Dictionary<Tuple<FillStyle, Rectangle>, BitmapCacheData> fillStylePreviewCache = new Dictionary<Tuple<FillStyle, Rectangle>, BitmapCacheData>();

        private Dictionary<Tuple<double, Rectangle>, BitmapCacheData> lineThicknessPreviewCache = new Dictionary<Tuple<double, Rectangle>, BitmapCacheData>();

        private Dictionary<DashPatternKey, BitmapCacheData> lineDashPatternPreviewCache = new Dictionary<DashPatternKey, BitmapCacheData>();

        private Dictionary<Tuple<LineStyle, Rectangle>, BitmapCacheData> lineStylePreviewCache = new Dictionary<Tuple<LineStyle, Rectangle>, BitmapCacheData>();

        public void Dispose()
        {
            Dispose(true);
        }
         
        /// <summary>
        /// Only the GDI+ bitmaps are disposed; the WPF bitmaps are dropped by clearing the
        /// dictionaries. A call with disposing false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                foreach(var bitmap in arrowStylePreviewCache.Values)
                {
                    bitmap.GdiBitmap.Dispose();
                }
                arrowStylePreviewCache.Clear();

                foreach(var bitmap in fillStylePreviewCache.Values)
                {
                    bitmap.GdiBitmap.Dispose();
                }
                fillStylePreviewCache.Clear();

                foreach(var bitmap in lineThicknessPreviewCache.Values)
                {
                    bitmap.GdiBitmap.Dispose();
                }
                lineThicknessPreviewCache.Clear();

                foreach(var bitmap in lineDashPatternPreviewCache.Values)
                {
                    bitmap.GdiBitmap.Dispose();
                }
                lineDashPatternPreviewCache.Clear();

                foreach(var bitmap in lineStylePreviewCache.Values)
                {
                    bitmap.GdiBitmap.Dispose();
                }
                lineStylePreviewCache.Clear();
            }
        }

        /// <summary>
        /// Runs drawingAction against a WPF drawing context over a fresh DrawingVisual. The using
        /// block closes the context before Render, so the recorded content is complete when it is
        /// rasterized. The visual is rendered at 96 DPI into a bounds.Width × bounds.Height bitmap,
        /// so one unit maps to one pixel and the action draws in local coordinates from (0, 0).
        /// </summary>
        private BitmapCacheData DrawToGdiBitmap(Rectangle bounds, Action<DrawingContextWrapper> drawingAction)
        {
            var visual = new DrawingVisual();
            using (var rc = visual.RenderOpen())
            {
                var wrapper = DrawingContextWrapper.Create(new WpfDrawingContext(rc, componentCompositionService));
                drawingAction(wrapper);
            }

            var renderTargetBitmap = new RenderTargetBitmap(bounds.Width, bounds.Height, 96, 96, PixelFormats.Default);
            renderTargetBitmap.Render(visual);

            // The rendered pixels go into a WriteableBitmap that is left locked. The GDI+ Bitmap
            // is constructed over its BackBuffer pointer and stride as premultiplied 32-bit ARGB,
            // so GDI+ reads that memory directly rather than a copy.
            var writeableBitmap = new WriteableBitmap(renderTargetBitmap);
            writeableBitmap.Lock();
            return new BitmapCacheData(new System.Drawing.Bitmap(writeableBitmap.PixelWidth, writeableBitmap.PixelHeight, writeableBitmap.BackBufferStride, PixelFormat.Format32bppPArgb, writeableBitmap.BackBuffer), writeableBitmap);
        }

        public void DrawFillStylePreview(FillStyle style, Graphics graphics, Rectangle bounds)
        {
            var key = new Tuple<FillStyle, Rectangle>(style, bounds);
            if (!fillStylePreviewCache.TryGetValue(key, out var bitmapData))
            {
                // A rectangle covering the whole bitmap, passed a null line style and the fill
                // under preview.
                fillStylePreviewCache.Add(key, DrawToGdiBitmap(bounds, wrapper => wrapper.DrawRectangle(new Rect(0, 0, bounds.Width, bounds.Height), null, style)));
            }
            // Whether cached or freshly rendered, the image is read back from the dictionary and
            // drawn at bounds without scaling, clipped to the rectangle.
            graphics.DrawImageUnscaledAndClipped(fillStylePreviewCache[key].GdiBitmap, bounds);
        }

        public void DrawLineThicknessPreview(double lineThickness, Graphics graphics, Rectangle bounds)
        {
            var key = new Tuple<double, Rectangle>(lineThickness, bounds);
            if (!lineThicknessPreviewCache.TryGetValue(key, out var bitmapData))
            {
                // bounds.Height is an int, so the division truncates before widening to double: a
                // height of 15 puts the line at y = 7.
                double vertOffset = bounds.Height / 2;
                lineThicknessPreviewCache.Add(key, DrawToGdiBitmap(bounds, wrapper => wrapper.DrawLine(new Point(0, vertOffset), new Point(bounds.Width, vertOffset), 
                        new LineStyle() { Color = System.Windows.Media.Colors.Black, Thickness = lineThickness}, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round)));
            }
            graphics.DrawImageUnscaledAndClipped(lineThicknessPreviewCache[key].GdiBitmap, bounds);
        }

        public void DrawArrowStylePreview(ArrowStyle style, Graphics graphics, Rectangle bounds)
        {
            // The key holds no DPI, so a cached image keeps the scaling of the Graphics it was
            // first rendered for.
            var key = new Tuple<ArrowStyle, Rectangle>(style, bounds);
            if(!arrowStylePreviewCache.TryGetValue(key, out var bitmapData))
            {
                double vertOffset = bounds.Height / 2;
                arrowStylePreviewCache.Add(key, DrawToGdiBitmap(bounds, wrapper =>
                {
                    var start = new Point(0, vertOffset);
                    // The shaft stops style.Length short of the right edge, measured before the
                    // padding and DPI scaling below.
                    var end = new Point(bounds.Width - style.Length, vertOffset);
                    // Working on a clone leaves the caller's style unchanged. Width and length are
                    // padded by one, then scaled by the Graphics DPI over 96: a width of 4 at 144
                    // DPI becomes (4 + 1) × 1.5 = 7.5.
                    var arrowStyle = style.Clone();
                    arrowStyle.Width += 1;
                    arrowStyle.Width *= graphics.DpiY / 96;
                    arrowStyle.Length += 1;
                    arrowStyle.Length *= graphics.DpiX / 96;
                    // A head wider than the preview is high is shrunk to the bounds height,
                    // keeping its length-to-width ratio and setting FullLength to the new length.
                    // Example: width 30 and length 45 in a 20-pixel-high box become width 20 and
                    // length 30.
                    if (arrowStyle.Width > bounds.Height)
                    {
                        var ratio = arrowStyle.Length / arrowStyle.Width;
                        arrowStyle.Width = bounds.Height;
                        arrowStyle.Length = arrowStyle.FullLength = arrowStyle.Width * ratio;
                    }
                    // Shaft and head are drawn with the same adjusted style and a black 0.1 mm
                    // outline converted to points.
                    arrowDrawingService.DrawArrowLine(wrapper, arrowStyle, start, end,
                                        new LineStyle() { Color = System.Windows.Media.Colors.Black, Thickness = measurementUnitsService.MmsToPoints(0.1)});
                    arrowDrawingService.DrawArrowHead(wrapper, arrowStyle, start, end,
                                        new LineStyle() { Color = System.Windows.Media.Colors.Black, Thickness = measurementUnitsService.MmsToPoints(0.1)});
                }));
            }
            graphics.DrawImageUnscaledAndClipped(arrowStylePreviewCache[key].GdiBitmap, bounds);
        }

        public void DrawLineDashPatternPreview(double[] dashPattern, Graphics graphics, Rectangle bounds)
        {
            // DashPatternKey compares the array's contents, so a new array holding the same values
            // reuses the cached image.
            var key = new DashPatternKey(dashPattern, bounds);
            if (!lineDashPatternPreviewCache.TryGetValue(key, out var bitmapData))
            {
                double vertOffset = bounds.Height / 2;
                // The pattern is drawn as a black 0.5 mm line with round caps across the full
                // width, at the truncated mid-height.
                lineDashPatternPreviewCache.Add(key, DrawToGdiBitmap(bounds, wrapper => wrapper.DrawLine(new Point(0, vertOffset), new Point(bounds.Width, vertOffset),
                        new LineStyle() { 
                            Color = System.Windows.Media.Colors.Black, 
                            Thickness = measurementUnitsService.MmsToPoints(0.5), 
                            DashPattern = dashPattern }, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round)));
            }
            graphics.DrawImageUnscaledAndClipped(lineDashPatternPreviewCache[key].GdiBitmap, bounds);
        }

        public void DrawLineStylePreview(LineStyle lineStyle, LineStyleSettings lineStyleSettings, Graphics graphics, Rectangle bounds)
        {
            // The key leaves out lineStyleSettings, so the preset names in the label come from the
            // settings passed when the image was first rendered.
            var key = new Tuple<LineStyle, Rectangle>(lineStyle, bounds);
            if (!lineStylePreviewCache.TryGetValue(key, out var bitmapData))
            {
                double vertOffset = bounds.Height / 2;
                lineStylePreviewCache.Add(key, DrawToGdiBitmap(bounds, wrapper =>
                {
                    var customStyleText = "Custom";
                    string customText = null;
                    // Preset ids that are set but not found in the settings behave like unset
                    // ones. With either preset found, the label reads (dash, thickness), with
                    // "Custom" for the missing side. With neither found, it reads (Custom).
                    var dashPatternPreset = lineStyle.DashPatternPresetId.HasValue ? lineStyleSettings.DashPatternPresets.FirstOrDefault(p => p.Id == lineStyle.DashPatternPresetId.Value) : null;
                    var thicknessPreset = lineStyle.ThicknessPresetId.HasValue ? lineStyleSettings.ThicknessPresets.FirstOrDefault(p => p.Id == lineStyle.ThicknessPresetId.Value) : null;
                    if(dashPatternPreset != null || thicknessPreset != null)
                    {
                        customText = $"({(dashPatternPreset != null ? dashPatternPreset.ToString() : customStyleText)}, {(thicknessPreset != null ? thicknessPreset.ToString() : customStyleText)})";
                    }
                    else
                    {
                        customText = $"({customStyleText})";
                    }
                    // Size 10 is scaled by the Graphics vertical DPI over 96 to match the 96-DPI
                    // render target: at 144 DPI the size is 15.
                    var font = new FontStyle()
                    {
                        FamilyName = "Segoe UI",
                        Size = 10 * graphics.DpiY / 96
                    };
                    var formattedText = textCachingService.GetFormattedText(customText, font, Colors.Black, HorizontalAlignment.Left, null, null);
                    const int padding = 10;
                    double xPoint = 0;
                    // The label is right-aligned, or starts at 0 when it is wider than the bounds:
                    // bounds 100 wide and text 40 wide give x = 60.
                    if(formattedText.Width > bounds.Width)
                    {
                        xPoint = 0;
                    }
                    else
                    {
                        xPoint = bounds.Width - formattedText.Width;
                    }
                    // The y passed is H − (H − h) / 2 = (H + h) / 2 with top alignment: bounds 20
                    // high and text 14 high give y = 17.
                    wrapper.DrawText(customText, new Point(xPoint, bounds.Height - (bounds.Height - formattedText.Height) / 2), font, Colors.Black, HorizontalAlignment.Left, VerticalAlignment.Top);
                    // The sample line is drawn only when the label leaves room. It is inset by
                    // half the thickness at each end so the round caps stay inside, and it stops
                    // 10 pixels before the label. Example: thickness 2 and x = 60 give a line from
                    // 1 to 49.
                    if(formattedText.Width < bounds.Width)
                    {
                        wrapper.DrawLine(new Point(lineStyle.Thickness / 2, vertOffset), new Point(xPoint - padding - lineStyle.Thickness / 2, vertOffset), lineStyle, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round);
                    }
                }));
            }
            graphics.DrawImageUnscaledAndClipped(lineStylePreviewCache[key].GdiBitmap, bounds);
        }
    }
}
