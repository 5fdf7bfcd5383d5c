// Plain stand-in for the NX program's .NET API: sheet-metal tab and bend features (NXOpen.Features.SheetMetal)
// with their builders, and raster images on planes (NXOpen.Display). Tabs keep their thickness and its side (a tab's
// body has its two sides), bends their angle, radius and direction; bending moves no geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen.Features.SheetMetal
{
    public class SheetmetalManager
    {
        private readonly BasePart part;

        internal SheetmetalManager(BasePart part)
        {
            this.part = part;
        }

        public TabBuilder CreateTabFeatureBuilder(Feature tab) => new TabBuilder(part, tab as Tab);

        public BendBuilder CreateBendFeatureBuilder(Feature bend) => new BendBuilder(part, bend as Bend);
    }

    public class BendOptions
    {
        public enum BendReliefTypeOptions { None, Square, Round }

        public Expression BendRadius { get; } = Expression.Number(0);

        public Expression NeutralFactor { get; } = Expression.Number(0.33);

        public bool UseGlobalNeutralFactor { get; set; } = true;

        public BendReliefTypeOptions BendReliefType { get; set; }
    }
}

namespace NXOpen.Features
{
    using NXOpen.Features.SheetMetal;

    public class Tab : BodyFeature
    {
        internal Tab() : base("TAB") { }

        internal double Thickness { get; set; }

        internal TabBuilder.ThicknessSideOptions ThicknessSide { get; set; }

        /// <summary>The sheet's two sides: offsets along its profile's normal, the thickness centred on the profile or
        /// wholly on its forward or reverse side; none for a profile that encloses no area.</summary>
        internal (Vector3d, double, double)? Sides(IEnumerable<Edge> profile)
        {
            var n = Normal(profile);
            var length = Math.Sqrt(n.X * n.X + n.Y * n.Y + n.Z * n.Z);
            var start = ThicknessSide == TabBuilder.ThicknessSideOptions.Centered ? -Thickness / 2
                : ThicknessSide == TabBuilder.ThicknessSideOptions.Forward ? 0 : -Thickness;
            return length < 1e-12 ? null : (new Vector3d(n.X / length, n.Y / length, n.Z / length), start, start + Thickness);
        }

        /// <summary>A profile's normal, not normalised: the sum of its edges' start-by-end cross products (twice its
        /// area long for a closed profile).</summary>
        internal static Vector3d Normal(IEnumerable<Edge> profile) => profile.Aggregate(new Vector3d(), (v, e) => new Vector3d(
            v.X + e.Start.Y * e.End.Z - e.Start.Z * e.End.Y, v.Y + e.Start.Z * e.End.X - e.Start.X * e.End.Z,
            v.Z + e.Start.X * e.End.Y - e.Start.Y * e.End.X));
    }

    public class Bend : BodyFeature
    {
        internal Bend() : base("BEND") { }

        internal double Angle { get; set; }

        internal double Radius { get; set; }

        internal BendBuilder.BendDirectionOptions Direction { get; set; }

        internal BendBuilder.FixedSideOptions FixedSide { get; set; }
    }
}

namespace NXOpen.Features.SheetMetal
{
    public class TabBuilder : FeatureBuilder
    {
        public enum ThicknessSideOptions { Centered, Forward, Reverse }

        internal TabBuilder(BasePart part, Tab edited) : base(part, edited)
        {
            if (edited != null)
            {
                Thickness.Value = edited.Thickness;
                ThicknessSide = edited.ThicknessSide;
            }
        }

        public ApplicationContext ApplicationContext { get; private set; }

        public void SetApplicationContext(ApplicationContext context) => ApplicationContext = context;

        public Section Section { get; set; }

        public Sketch Sketch { get; set; }

        public Expression Thickness { get; } = Expression.Number(0);

        public ThicknessSideOptions ThicknessSide { get; set; }

        public bool IsSecondary { get; set; }

        protected override Feature Build(Feature existing)
        {
            var tab = existing as Tab ?? new Tab();
            if (existing == null && (Section == null || !Section.IsValid()))
            {
                throw new NXException(1400002, "The tab has no section");
            }
            tab.Thickness = Thickness.Value;
            tab.ThicknessSide = ThicknessSide;
            tab.OwningPart = Part;
            if (Section != null)
            {
                var curves = Section.Curves().ToArray();
                tab.SetParents(ParentsOf(curves).Concat(Section.rules.OfType<CurveFeatureRule>().SelectMany(r => r.Features)));
                tab.MakeBody(curves, false);
            }
            return tab;
        }
    }

    public class BendBuilder : FeatureBuilder
    {
        public enum FixedSideOptions { GeometryStart, GeometryEnd }

        public enum BendLocationOptions { OuterMoldLine, InnerMoldLine, ActualMaterialsBend, ExtendMaterial }

        public enum BendDirectionOptions { Up, Down, Forward = 0, Reverse = 1 }

        private string angle = "90";

        internal BendBuilder(BasePart part, Bend edited) : base(part, edited)
        {
            if (edited != null)
            {
                angle = edited.Angle.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                BendOptions.BendRadius.Value = edited.Radius;
                Direction = edited.Direction;
                FixedSide = edited.FixedSide;
            }
        }

        public ApplicationContext ApplicationContext { get; private set; }

        public void SetApplicationContext(ApplicationContext context) => ApplicationContext = context;

        public BendOptions BendOptions { get; } = new BendOptions();

        public Section Section { get; set; }

        public BendLocationOptions BendLocation { get; set; }

        public bool ExtendProfile { get; set; }

        public BendDirectionOptions Direction { get; set; }

        public FixedSideOptions FixedSide { get; set; }

        public Face TargetFace { get; set; }

        public void SetBendAngle(string value) => angle = value;

        public Expression GetBendAngle()
        {
            var e = Expression.Number(0);
            e.SetFormula(angle);
            return e;
        }

        /// <summary>
        /// TargetFace, BendLocation and ExtendProfile are ignored here; NX uses them to place the
        /// bend.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            var bend = existing as Bend ?? new Bend();
            // Only a plain number parses here, anything else throws FormatException; NX takes the
            // angle as an expression formula.
            bend.Angle = double.Parse(angle, System.Globalization.CultureInfo.InvariantCulture);
            bend.Radius = BendOptions.BendRadius.Value;
            bend.Direction = Direction;
            bend.FixedSide = FixedSide;
            bend.OwningPart = Part;
            if (Section != null)
            {
                bend.SetParents(ParentsOf(Section.Curves()));
            }
            return bend;
        }
    }
}

namespace NXOpen.Display
{
    /// <summary>A picture placed on a plane by its four corners.</summary>
    public class RasterImage : Features.Feature
    {
        internal RasterImage() : base("RASTER_IMAGE") { }

        public string ImageFile { get; internal set; }

        public Point3d[] Corners { get; internal set; } = new Point3d[0];

        internal ImageBaseBuilder.TransparencyColorFrom Transparency { get; set; }
    }

    public abstract class ImageBaseBuilder : Features.FeatureBuilder
    {
        public enum TransparencyColorFrom { None, White, Black, Position1, Position2, Position3, Position4 }

        public enum ImageColorModes { Color, Grayscale }

        protected ImageBaseBuilder(BasePart part, Features.Feature edited) : base(part, edited) { }

        public TransparencyColorFrom TransparencyColorOption { get; set; }

        public ImageColorModes ColorMode { get; set; }
    }

    public class RasterImageBuilder : ImageBaseBuilder
    {
        private Point3d[] corners;

        internal RasterImageBuilder(BasePart part, RasterImage edited) : base(part, edited)
        {
            if (edited != null)
            {
                ImageFile = edited.ImageFile;
                corners = edited.Corners;
                TransparencyColorOption = edited.Transparency;
            }
        }

        public NXObject Target { get; set; }

        public string ImageFile { get; set; }

        public double[] TransparentPixelColor { get; private set; }

        public void SetTransparentPixelColor(double[] color) => TransparentPixelColor = color;

        public void SetCornerPoints(Point3d corner1, Point3d corner2, Point3d corner3, Point3d corner4) => corners = new[] { corner1, corner2, corner3, corner4 };

        /// <summary>
        /// Target, TransparentPixelColor and ColorMode are not used in this stub, though NX applies
        /// them to the image.
        /// </summary>
        protected override Features.Feature Build(Features.Feature existing)
        {
            if (corners == null || string.IsNullOrEmpty(ImageFile))
            {
                throw new NXException(1500001, "The image needs a file and its corners");
            }
            var image = existing as RasterImage ?? new RasterImage();
            image.ImageFile = ImageFile;
            image.Corners = corners;
            image.Transparency = TransparencyColorOption;
            image.OwningPart = Part;
            return image;
        }
    }

    public class ImageCollection : IEnumerable<RasterImage>
    {
        private readonly BasePart part;

        internal ImageCollection(BasePart part)
        {
            this.part = part;
        }

        public IEnumerator<RasterImage> GetEnumerator() => part.Objects.OfType<RasterImage>().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public RasterImageBuilder CreateRasterImageBuilder(RasterImage image) => new RasterImageBuilder(part, image);
    }
}
