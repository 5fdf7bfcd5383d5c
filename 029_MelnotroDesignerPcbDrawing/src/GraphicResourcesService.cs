/*
 * Creates WPF brushes, pens and typefaces and PdfSharp brushes, pens and fonts from colour,
 * thickness, dash and fill-pattern settings, caching most of them so equal settings return the
 * same instance. Each cache is a dictionary keyed by a value struct whose Equals and GetHashCode
 * compare every setting, so a separately built key with the same values finds the earlier entry.
 * WPF objects are frozen before being cached, and pens and hatch brushes get their solid parts by
 * calling GetBrush again. The PDF path converts point sizes through the imported measurement units
 * service, so that import must be satisfied before any PDF pen or font is requested. The FillStyle
 * and LineStyle overloads unpack those settings objects into the parameterised methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IGraphicResourcesService))]
    public class GraphicResourcesService : IGraphicResourcesService
    {
        /// <summary>
        /// Caches for WPF objects; nothing in this class removes entries, so each distinct setting
        /// combination stays alive for the service's lifetime.
        /// </summary>
        Dictionary<BrushKey, Brush> brushes;
        Dictionary<PenKey, Pen> pens;

        /// <summary>
        /// Kept apart from the WPF caches because here the same key types map to PdfSharp objects.
        /// </summary>
        Dictionary<BrushKey, XBrush> pdfBrushes;
        Dictionary<PenKey, XPen> pdfPens;

        Dictionary<FontStyle, Typeface> typefaces;
        Dictionary<FontStyle, XFont> pdfFonts;

        /// <summary>
        /// Supplies the point-to-PDF conversion used for PDF pen thickness and font size; it is set
        /// by MEF composition, not by the constructor.
        /// </summary>
        [Import]
        IMeasurementUnitsService measurementUnitsService;

        public GraphicResourcesService()
        {
            brushes = new Dictionary<BrushKey, Brush>();
            pens = new Dictionary<PenKey, Pen>();

            pdfBrushes = new Dictionary<BrushKey, XBrush>();
            pdfPens = new Dictionary<PenKey, XPen>();

            typefaces = new Dictionary<FontStyle, Typeface>();
            pdfFonts = new Dictionary<FontStyle, XFont>();
        }

        /// <summary>
        /// Cache key for both WPF and PDF pens; DashPattern is an array, so equality compares its
        /// elements rather than only the reference.
        /// </summary>
        struct PenKey
        {
            public System.Windows.Media.Color Color;
            public double Thickness;
            public double[] DashPattern;
            
            public PenLineCap StartLineCap;
            public PenLineCap EndLineCap;

            public override bool Equals(object other)
            {
                var otherKey = (PenKey)other;
                if (other == null) return false;

                if (Color != otherKey.Color ||
                    Thickness != otherKey.Thickness ||
                    StartLineCap != otherKey.StartLineCap ||
                    EndLineCap != otherKey.EndLineCap)
                    return false;

                // The same reference, including both null, counts as equal; otherwise both must be
                // non-null with the same sequence, so { 2, 1 } matches a fresh { 2, 1 } while null
                // and an empty array do not match.
                if (DashPattern != otherKey.DashPattern)           
                {
                    if (DashPattern == null || otherKey.DashPattern == null ||
                        !DashPattern.SequenceEqual(otherKey.DashPattern))
                        return false;
                }              

                return true;
            }

            public override int GetHashCode()
            {
                // XOR keeps equal keys on equal hashes; the dash length and each element are
                // folded in so different patterns usually land in different buckets.
                var hash = Color.GetHashCode() ^ Thickness.GetHashCode() ^ StartLineCap.GetHashCode() ^ EndLineCap.GetHashCode();
                if (DashPattern != null)
                {
                    hash ^= DashPattern.Length.GetHashCode();
                    foreach (var item in DashPattern)
                    {
                        hash ^= item.GetHashCode();
                    }
                }

                return hash;
            }
        }

        /// <summary>
        /// Brush cache key; back colour, spacing, thickness and rotation are part of it even for
        /// solid brushes, so the same colour requested with a different back colour gets its own
        /// entry.
        /// </summary>
        struct BrushKey
        {
            public System.Windows.Media.Color Color;
            public System.Windows.Media.Color HatchBackColor;
            public FillPattern Pattern;
            public double HatchSpacing;
            public double HatchLineThickness;
            public double Rotation;

            public override bool Equals(object other)
            {
                if (other == null) return false;
                var otherKey = (BrushKey)other;

                return Color == otherKey.Color &&
                       HatchBackColor == otherKey.HatchBackColor &&
                       Pattern == otherKey.Pattern &&
                       HatchSpacing == otherKey.HatchSpacing &&
                       Rotation == otherKey.Rotation &&
                       HatchLineThickness == otherKey.HatchLineThickness;
            }

            public override int GetHashCode()
            {
                return Color.GetHashCode() ^ HatchBackColor.GetHashCode() ^ Pattern.GetHashCode() ^
                       Rotation.GetHashCode() ^ HatchSpacing.GetHashCode() ^ HatchLineThickness.GetHashCode();
            }
        }

        /// <summary>
        /// Solid brush shortcut; the default hatch back colour only affects the cache key here.
        /// </summary>
        public System.Windows.Media.Brush GetBrush(System.Windows.Media.Color color)
        {
            return GetBrush(color, RenderingDefaults.DefaultBrushHatchBackColor);
        }

        public Brush GetBrush(System.Windows.Media.Color color, 
            System.Windows.Media.Color hatchBackColor, 
            FillPattern pattern = FillPattern.Solid,
            double hatchSpacing = 5,
            double hatchLineThickness = 0.3779527559055118,
            double rotation = 0)
        {
            Brush brush;

            var key = new BrushKey
            {
                Color = color,
                HatchBackColor = hatchBackColor,
                Pattern = pattern,
                HatchSpacing = hatchSpacing,
                HatchLineThickness = hatchLineThickness,
                Rotation = rotation
            };

            if (brushes.TryGetValue(key, out brush))
                return brush;

            // A solid fill needs no tile.
            if (pattern == FillPattern.Solid)
            {
                brush = new SolidColorBrush(color);
            }
            else
            {
                // One tile is a hatchSpacing square with the vertical hatch line through its
                // centre, e.g. spacing 5 puts it at x = 2.5 from y = 0 to 5.
                var path = new GeometryGroup();
                var halfThickness = hatchLineThickness / 2;

                path.Children.Add(new LineGeometry(new Point(hatchSpacing * 0.5, 0), new Point(hatchSpacing * 0.5, hatchSpacing)));            

                // Ansi37 adds a horizontal line offset by half the line thickness so the whole
                // stroke lies inside the tile's top edge instead of half of it being cut off at y
                // = 0; with spacing 5 and the default thickness it runs at y ≈ 0.189.
                if (pattern == FillPattern.Ansi37)
                {
                    path.Children.Add(new LineGeometry(new Point(0, halfThickness), new Point(hatchSpacing, halfThickness)));                    
                }

                // The stroke brush comes from this same cache as a solid brush, so hatch and plain
                // fills of one colour share it; flat caps keep the line ends from running past the
                // tile.
                var pen = new Pen(GetBrush(color, System.Windows.Media.Colors.Transparent), hatchLineThickness) { StartLineCap = PenLineCap.Flat, EndLineCap = PenLineCap.Flat };
                pen.Freeze();
                
                // Background square, drawn first and so beneath the hatch line, filled with
                // hatchBackColor.
                var backGround = new GeometryGroup();
                backGround.Children.Add(new RectangleGeometry(new Rect(0, 0, hatchSpacing, hatchSpacing)));

                var hatchDrawing = new GeometryDrawing(null, pen, path);
                var backDrawing = new GeometryDrawing(GetBrush(hatchBackColor, System.Windows.Media.Colors.Transparent), null, backGround);

                var drawingGroup = new DrawingGroup();
                drawingGroup.Children.Add(backDrawing);
                drawingGroup.Children.Add(hatchDrawing);

                // Absolute viewbox and viewport equal to the tile size make one tile cover
                // hatchSpacing units without stretching, and TileMode.Tile repeats it. The -135 -
                // rotation transform turns the vertical line diagonal: rotation 0 turns tiles by
                // -135 degrees, rotation 45 by -180.
                var brush1 = new DrawingBrush
                {
                    Drawing = drawingGroup,
                    Viewport = new Rect(0, 0, hatchSpacing, hatchSpacing),
                    Viewbox = new Rect(0, 0, hatchSpacing, hatchSpacing),
                    ViewboxUnits = BrushMappingMode.Absolute,
                    ViewportUnits = BrushMappingMode.Absolute,
                    TileMode = TileMode.Tile,
                    Transform = new RotateTransform(-135 - rotation)
                };                

                brush = brush1;
            }

            // Freezing makes the shared instance immutable, so one cached object can be handed to
            // many callers and, as WPF allows for frozen Freezables, used across threads.
            brush.Freeze();
            brushes.Add(key, brush);
            return brush;
        }

        /// <summary>
        /// The solid stroke brush is taken from GetBrush with a transparent back colour, so pens
        /// and brushes of one colour share it.
        /// </summary>
        public Pen GetPen(System.Windows.Media.Color color, double thickness, double[] dashPattern = null, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round)
        {
            Pen pen;

            var key = new PenKey
            {
                Color = color,
                Thickness = thickness,
                DashPattern = dashPattern,
                StartLineCap = startLineCap,
                EndLineCap = endLineCap
            };

            if (pens.TryGetValue(key, out pen))
                return pen;

            // Flat dash caps and miter limit 10 are fixed and not part of the key, so callers
            // cannot vary them.
            pen = new Pen(GetBrush(color, System.Windows.Media.Colors.Transparent), thickness) { StartLineCap = startLineCap, EndLineCap = endLineCap, 
                DashCap = PenLineCap.Flat, MiterLimit = 10 };

            // Null means a solid line; otherwise the dash array goes to DashStyle with offset 0.
            if (dashPattern != null)
                pen.DashStyle = new DashStyle(dashPattern, 0);

            pen.Freeze();
            pens.Add(key, pen);
            return pen;
        }

        /// <summary>
        /// PDF counterpart of GetPen with one cap for both ends; the key stores that cap twice so
        /// it can reuse PenKey while living in its own dictionary. Thickness arrives in points and
        /// is converted to PDF units before the XPen is built.
        /// </summary>
        public XPen GetPdfPen(System.Windows.Media.Color color, double thickness, double[] dashPattern = null, PenLineCap lineCap = PenLineCap.Round)
        {
            XPen pen;

            var key = new PenKey
            {
                Color = color,
                Thickness = thickness,
                DashPattern = dashPattern,
                StartLineCap = lineCap,
                EndLineCap = lineCap
            };

            if (pdfPens.TryGetValue(key, out pen))
                return pen;

            // Alpha is carried over, so translucent WPF colours stay translucent in the PDF.
            pen = new XPen(XColor.FromArgb(color.A, color.R, color.G, color.B), measurementUnitsService.PointsToPdf(thickness));

            XLineCap pdfLineCap;

            switch (lineCap)
            {
                case PenLineCap.Flat:
                    pdfLineCap = XLineCap.Flat;
                    break;
                case PenLineCap.Round:
                    pdfLineCap = XLineCap.Round;
                    break;
                case PenLineCap.Square:
                    pdfLineCap = XLineCap.Square;
                    break;
                case PenLineCap.Triangle:
                    //XPdfForm and PdfSharp pdf don't create triangular caps
                    pdfLineCap = XLineCap.Flat;                                                                             
                    break;
                // Any other cap value throws before anything is cached.
                default: throw new Exception();
            }

            // A custom dash style needs the pattern set; with a null pattern the pen stays solid.
            if (dashPattern != null)
            {
                pen.DashStyle = XDashStyle.Custom;
                pen.DashPattern = dashPattern;
            }

            pen.LineCap = pdfLineCap;
            pen.MiterLimit = 10;
            pdfPens.Add(key, pen);
            return pen;
        }

        /// <summary>
        /// Only the two hatch patterns are mapped, Ansi31 to the default hatch mode and Ansi37 to
        /// forward diagonal; any other value, Solid included, throws.
        /// </summary>
        private XHatchMode FillPatternToHatchMode(FillPattern fillPattern)
        {
            switch (fillPattern)
            {
                case FillPattern.Ansi31: return XHatchMode.Default;
                case FillPattern.Ansi37: return XHatchMode.ForwardDiagonal;
                default: throw new Exception();
            }
        }

        public XBrush GetPdfBrush(System.Windows.Media.Color color)
        {
            return GetPdfBrush(color, RenderingDefaults.DefaultBrushHatchBackColor);
        }
        
        /// <summary>
        /// Gets PDF brush
        /// </summary>
        /// <param name="hatchSpacing">In PDF units</param>
        public XBrush GetPdfBrush(System.Windows.Media.Color color, 
            System.Windows.Media.Color hatchBackColor,
            FillPattern pattern = FillPattern.Solid,
            double hatchSpacing = 5,
            double hatchLineThickness = 0.3779527559055118,
            double rotation = 0)
        {
            XBrush brush;

            var key = new BrushKey
            {
                Color = color,
                HatchBackColor = hatchBackColor,
                Pattern = pattern,
                Rotation = rotation,
                HatchSpacing = hatchSpacing,
                HatchLineThickness = hatchLineThickness
            };

            if (pdfBrushes.TryGetValue(key, out brush))
                return brush;

            if (pattern == FillPattern.Solid)
            {
                // A fully transparent solid fill returns null and is not cached, so callers must
                // treat null as no fill, and each such request builds the key and checks again.
                if (color.A == 0)
                    return null;
                brush = new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B));
            }
            else
                brush = new XHatchBrush(hatchSpacing, hatchLineThickness,
                       XColor.FromArgb(color.A, color.R, color.G, color.B),
                       XColor.FromArgb(hatchBackColor.A, hatchBackColor.R, hatchBackColor.G, hatchBackColor.B),
                       FillPatternToHatchMode(pattern), rotation);

            // A pattern other than Solid, Ansi31 or Ansi37 throws in FillPatternToHatchMode before
            // reaching this point.
            pdfBrushes.Add(key, brush);
            return brush;
        }

        #region Implementation of IGraphicResourcesService

        /// <summary>
        /// A null style yields a null pen; caps default to round.
        /// </summary>
        public Pen GetPen(LineStyle lineStyle)
        {
            if (lineStyle == null) return null;

            return GetPen(lineStyle.Color, lineStyle.Thickness, lineStyle.DashPattern);
        }

        /// <summary>
        /// Same mapping for PDF, using the default round cap.
        /// </summary>
        public XPen GetPdfPen(LineStyle lineStyle)
        {
            return GetPdfPen(lineStyle.Color, lineStyle.Thickness, lineStyle.DashPattern);
        }

        /// <summary>
        /// HatchSpacingScale is passed straight through as the tile size in WPF units.
        /// </summary>
        public Brush GetBrush(FillStyle fillStyle)
        {
            if (fillStyle == null) return null;

            return GetBrush(fillStyle.Color, fillStyle.HatchBackColor, fillStyle.Pattern, 
                fillStyle.HatchSpacingScale, fillStyle.HatchLineThickness, fillStyle.Rotation);
        }

        /// <summary>
        /// Spacing and line thickness are divided by scale, e.g. spacing 5 and thickness 0.4 at
        /// scale 2 become 2.5 and 0.2; colours and rotation are unchanged.
        /// </summary>
        public XBrush GetPdfBrush(FillStyle fillStyle, double scale = 1)
        {
            if (fillStyle == null) return null;

            return GetPdfBrush(fillStyle.Color, fillStyle.HatchBackColor, fillStyle.Pattern, 
                fillStyle.HatchSpacingScale / scale, fillStyle.HatchLineThickness / scale, fillStyle.Rotation);
        }

        static FontFamily fallbackFontFamily = new FontFamily("Arial");

        /// <summary>
        /// Italic and bold flags choose the style and weight, stretch is always normal, and neither
        /// the size nor the other decorations shape the Typeface.
        /// </summary>
        public Typeface GetTypeface(FontStyle fontStyle)
        {
            Typeface typeface;

            // The lookup uses the caller's FontStyle, while the stored key is a clone.
            if (typefaces.TryGetValue(fontStyle, out typeface))
                return typeface;

            typeface = new Typeface(new FontFamily(fontStyle.FamilyName),
                fontStyle.Decorations.HasFlag(FontDecorationFlags.Italic) ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal,
                fontStyle.Decorations.HasFlag(FontDecorationFlags.Bold) ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal,
                System.Windows.FontStretches.Normal
                );

            //here we need a copy of the key as it was passed in
            typefaces.Add(fontStyle.Clone(), typeface);
            return typeface;
        }

        /// <summary>
        /// Starts from Regular and ORs in each set flag, e.g. Bold | Underline gives Bold |
        /// Underline, and no flags give Regular.
        /// </summary>
        private XFontStyle GetPdfFontStyle(FontDecorationFlags flags)
        {
            var style = XFontStyle.Regular;
            if (flags.HasFlag(FontDecorationFlags.Italic))
                style |= XFontStyle.Italic;
            if (flags.HasFlag(FontDecorationFlags.Bold))
                style |= XFontStyle.Bold;
            if (flags.HasFlag(FontDecorationFlags.Underline))
                style |= XFontStyle.Underline;
            if (flags.HasFlag(FontDecorationFlags.StrikeOut))
                style |= XFontStyle.Strikeout;
            return style;
        }

        /// <summary>
        /// Not cached: a new XFont is built on every call.
        /// </summary>
        public XFont GetPdfFont(FontStyle fontStyle)
        {
            // The PDF font resolver is installed before the XFont is constructed, so font lookup
            // can go through it.
            PdfFontResolver.EnsureInstalled();
            // Size is converted from points to PDF units; text uses Unicode encoding with default
            // embedding.
            return new XFont(fontStyle.FamilyName, measurementUnitsService.PointsToPdf(fontStyle.Size), 
                GetPdfFontStyle(fontStyle.Decorations),
                new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Default));
        }

        #endregion
    }
}
