// Plain stand-in for the NX program's .NET API: the user-function layer (NXOpen.UF), reached through
// UFSession.GetUFSession(). Its calls take object tags and answer from the in-memory objects of the stand-in:
// hole parameters (as their expressions' text, "diameter=3.2"), feature booleans and errors, bounding boxes of bodies
// from their face edges, curve evaluation, display suppression and the colour table. The Teamcenter manager (Ugmgr) is not active: its calls fail.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen.UF
{
    public static class UFConstants
    {
        public const int UF_DISP_SUPPRESS_DISPLAY = 1;
        public const int UF_DISP_UNSUPPRESS_DISPLAY = 0;
    }

    public class UFSession
    {
        private static UFSession theSession;

        public static UFSession GetUFSession() => theSession ?? (theSession = new UFSession());

        internal static void Reset() => theSession = null;

        public UFDisp Disp { get; } = new UFDisp();

        public UFModl Modl { get; } = new UFModl();

        public UFCurve Curve { get; } = new UFCurve();

        public UFUgmgr Ugmgr { get; } = new UFUgmgr();

        public UFPart Part { get; } = new UFPart();

        public UFPs Ps { get; } = new UFPs();

        public UFUf UF { get; } = new UFUf();

        public UFMtx4 Mtx4 { get; } = new UFMtx4();

        public UFVec2 Vec2 { get; } = new UFVec2();

        public UFVec3 Vec3 { get; } = new UFVec3();

        internal static T Find<T>(Tag tag) where T : TaggedObject
        {
            if (!(TaggedObject.Find(tag) is T obj))
            {
                throw new NXException(3520016, $"Tag {(uint)tag} is not a {typeof(T).Name}");
            }
            return obj;
        }
    }

    public class UFUf
    {
        /// <summary>Whether the program runs with Teamcenter; the stand-in never does.</summary>
        public void IsUgmanagerActive(out bool isActive) => isActive = false;
    }

    public class UFDisp
    {
        /// <summary>
        /// Every entry starts black with a numbered name, unlike NX's colour table, which holds a
        /// real palette.
        /// </summary>
        private readonly List<Tuple<string, double[]>> colors = Enumerable.Range(0, 216).Select(i => Tuple.Create("Color" + i, new double[] { 0, 0, 0 })).ToList();

        public int DisplayState { get; private set; }

        public int Regenerations { get; private set; }

        /// <summary>
        /// This and RegenerateDisplay only record the state and count calls. Nothing is ever
        /// suppressed or redrawn here.
        /// </summary>
        public void SetDisplay(int state) => DisplayState = state;

        public void RegenerateDisplay() => Regenerations++;

        public void AskColorCount(out int count) => count = colors.Count;

        public void SetColor(int colorNum, int model, string name, double[] values)
        {
            if (colorNum < 0 || colorNum >= colors.Count)
            {
                throw new NXException(1100027, "Colour number out of range");
            }
            colors[colorNum] = Tuple.Create(name, values.ToArray());
        }

        public void AskColor(int colorNum, int model, out string name, double[] values)
        {
            name = colors[colorNum].Item1;
            Array.Copy(colors[colorNum].Item2, values, Math.Min(values.Length, 3));
        }

        /// <summary>
        /// This does nothing here. In NX it loads the colour table into the display.
        /// </summary>
        public void LoadColorTable() { }

        /// <summary>The table colour nearest (in RGB) to the given one.</summary>
        public void AskClosestColor(int model, double[] values, int method, out int colorNum)
        {
            // The model and method arguments are ignored and squared RGB distance decides. OrderBy
            // is stable, so the lowest colour number wins a tie.
            colorNum = Enumerable.Range(0, colors.Count)
                .OrderBy(i => Enumerable.Range(0, 3).Sum(k => (colors[i].Item2[k] - values[k]) * (colors[i].Item2[k] - values[k])))
                .First();
        }
    }

    public class UFModl
    {
        /// <summary>The package of a hole feature (or the package itself).</summary>
        private static Features.HolePackage PackageOf(Tag feature)
        {
            var f = UFSession.Find<Features.Feature>(feature);
            return f as Features.HolePackage ?? (f as Features.HoleFeature)?.Package ?? throw new NXException(675010, "Not a hole feature");
        }

        public void AskSimpleHoleParms(Tag feature, int edit, out string diameter, out string depth, out string tipAngle, out int throughFlag)
        {
            var hole = PackageOf(feature);
            diameter = E("diameter", hole.Diameter);
            depth = E("depth", hole.Depth);
            tipAngle = E("tip_angle", 0);
            throughFlag = hole.Depth == 0 ? 1 : 0;
        }

        public void AskCBoreHoleParms(Tag feature, int edit, out string counterboreDiameter, out string diameter, out string counterboreDepth, out string depth, out string tipAngle, out int throughFlag)
        {
            var hole = PackageOf(feature);
            counterboreDiameter = E("counterbore_diameter", hole.CounterDiameter);
            diameter = E("diameter", hole.Diameter);
            counterboreDepth = E("counterbore_depth", hole.CounterDepth);
            depth = E("depth", hole.Depth);
            tipAngle = E("tip_angle", 0);
            throughFlag = hole.Depth == 0 ? 1 : 0;
        }

        public void AskCSunkHoleParms(Tag feature, int edit, out string countersinkDiameter, out string diameter, out string depth, out string countersinkAngle, out string tipAngle, out int throughFlag)
        {
            var hole = PackageOf(feature);
            countersinkDiameter = E("countersink_diameter", hole.CounterDiameter);
            diameter = E("diameter", hole.Diameter);
            countersinkAngle = E("countersink_angle", hole.CounterAngle);
            depth = E("depth", hole.Depth);
            tipAngle = E("tip_angle", 0);
            throughFlag = hole.Depth == 0 ? 1 : 0;
        }

        /// <summary>A hole parameter as NX answers it: the text of its expression, "name=value".</summary>
        private static string E(string name, double v) => name + "=" + v.ToString("R", System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Min x, y, z then max x, y, z of the body's edges (of its two caps, not its profile, for an extrude).</summary>
        public void AskBoundingBox(Tag obj, double[] box)
        {
            var body = UFSession.Find<Body>(obj);
            var capsOnly = body.OwningFeature is Features.Extrude extrude && extrude.Parameters != null;
            // Only edge endpoints are taken here, so a curved edge adds nothing beyond its ends.
            // NX bounds the whole body.
            var points = body.GetFaces().Skip(capsOnly ? 1 : 0).SelectMany(f => f.GetEdges()).SelectMany(e => new[] { e.Start, e.End }).ToList();
            if (points.Count == 0)
            {
                throw new NXException(615001, "The body has no geometry");
            }
            box[0] = points.Min(p => p.X);
            box[1] = points.Min(p => p.Y);
            box[2] = points.Min(p => p.Z);
            box[3] = points.Max(p => p.X);
            box[4] = points.Max(p => p.Y);
            box[5] = points.Max(p => p.Z);
        }

        public int AskCurveClosed(Tag curve)
        {
            var c = UFSession.Find<Curve>(curve);
            return c is Arc arc && arc.IsClosed ? 1 : Edge.Distance(c.StartPoint, c.EndPoint) < 1e-9 ? 1 : 0;
        }

        /// <summary>The distance between two points given by coordinates (objects are not used by the stand-in).</summary>
        public void AskMinimumDist(Tag object1, Tag object2, int guess1Given, double[] guess1, int guess2Given, double[] guess2, out double minDistance, double[] point1, double[] point2)
        {
            if (object1 != Tag.Null || object2 != Tag.Null)
            {
                throw new NXException(615002, "The stand-in measures between given points only");
            }
            // point1 and point2 are left as given and the guess flags are ignored. NX fills in the
            // two closest points.
            minDistance = Math.Sqrt(Enumerable.Range(0, 3).Sum(i => (guess1[i] - guess2[i]) * (guess1[i] - guess2[i])));
        }

        public void AskMinimumDist(int object1, int object2, int guess1Given, double[] guess1, int guess2Given, double[] guess2, out double minDistance, double[] point1, double[] point2)
            => AskMinimumDist((Tag)object1, (Tag)object2, guess1Given, guess1, guess2Given, guess2, out minDistance, point1, point2);

        public void AskFeatureBoolean(Tag feature, out FeatureSigns sign)
        {
            var f = UFSession.Find<Features.Feature>(feature);
            var type = (f as Features.Extrude)?.Parameters?.Boolean ?? GeometricUtilities.BooleanOperation.BooleanType.Create;
            switch (type)
            {
                case GeometricUtilities.BooleanOperation.BooleanType.Subtract: sign = FeatureSigns.Subtract; break;
                case GeometricUtilities.BooleanOperation.BooleanType.Unite: sign = FeatureSigns.Positive; break;
                case GeometricUtilities.BooleanOperation.BooleanType.Intersect: sign = FeatureSigns.Unite; break;
                default: sign = FeatureSigns.Nullsign; break;
            }
        }

        public void AskFeatError(Tag feature, out int status, out string[] messages)
        {
            var f = UFSession.Find<Features.Feature>(feature);
            status = f.Error == null ? 0 : 1;
            messages = f.Error == null ? new string[0] : new[] { f.Error };
        }

        public void AskFeatTolerance(Tag feature, out bool hasTolerance, out double tolerance)
        {
            var f = UFSession.Find<Features.Feature>(feature);
            tolerance = f.Tolerance;
            hasTolerance = f.Tolerance > 0;
        }

        /// <summary>
        /// This call, AskFaceParm2 and AskFaceUvMinmax always throw here. In NX they return the
        /// face's u,v parameters.
        /// </summary>
        public void AskFaceParm(Tag face, double[] point, double[] parameter, double[] facePoint) => throw new NXException(615003, "Face parameters need the modeller");

        public void AskFaceParm2(Tag face, double[] point, double[] parameter, double[] facePoint) => throw new NXException(615003, "Face parameters need the modeller");

        public void AskFaceUvMinmax(Tag face, double[] uvMinMax) => throw new NXException(615003, "Face parameters need the modeller");
    }

    public enum FeatureSigns { Nullsign, Positive, Negative, Unite, Subtract, Intersect }

    public class UFCurve
    {
        /// <summary>The point of the curve at the parameter: an angle for arcs, a fraction of the length otherwise.</summary>
        public void EvaluateCurve(Tag curve, double parameter, int derivatives, double[] point)
        {
            var c = UFSession.Find<Curve>(curve);
            Point3d p;
            if (c is Arc arc)
            {
                var span = arc.EndAngle - arc.StartAngle;
                p = ((Curve)arc).PointAtFraction(span == 0 ? 0 : (parameter - arc.StartAngle) / span);
            }
            else
            {
                p = c.PointAtFraction(parameter);
            }
            // The derivatives count is ignored and only the position is written. NX can append
            // derivatives after the point.
            point[0] = p.X;
            point[1] = p.Y;
            point[2] = p.Z;
        }
    }

    public class UFPart
    {
        private readonly Dictionary<Tag, List<string>> histories = new Dictionary<Tag, List<string>>();

        public void CreateHistoryList(out IntPtr historyList) => historyList = IntPtr.Zero;

        /// <summary>
        /// This only checks that the tag is a part and writes nothing to the list. AskNumHistories
        /// then gives 1 for any part, however often it was saved, whereas NX counts the part's
        /// history entries.
        /// </summary>
        public void AskPartHistory(Tag part, IntPtr historyList) => UFSession.Find<BasePart>(part);

        /// <summary>Each save of a part is one history entry.</summary>
        public void AskNumHistories(IntPtr historyList, out int count) => count = 1;

        public bool IsModified(Tag part) => UFSession.Find<BasePart>(part).IsModified;
    }

    public class UFPs
    {
        /// <summary>Parasolid export needs the modeller; the stand-in writes the body names only.</summary>
        public void ExportData(Tag[] bodies, string fileName)
        {
            System.IO.File.WriteAllLines(fileName, bodies.Select(b => UFSession.Find<Body>(b).JournalIdentifier));
        }
    }

    /// <summary>Teamcenter manager calls; without Teamcenter each one fails, as the program's do.</summary>
    public class UFUgmgr
    {
        public enum ObjectType { Folder, Part, PartRevision, Component, Other }

        private static NXException NotActive() => new NXException(3900001, "Teamcenter is not active in this session");

        public void AskRootFolder(ref Tag rootFolder) => throw NotActive();

        public void AskFolderName(Tag folder, out string name) => throw NotActive();

        public void ListFolderContents(Tag folder, out int count, out Tag[] contents) => throw NotActive();

        public void AskObjectType(Tag obj, ref ObjectType type) => throw NotActive();

        public void AskPartNameDesc(Tag part, ref string name, ref string description) => throw NotActive();

        public void AskPartNumber(Tag part, out string number) => throw NotActive();

        public void AskPartRevisionId(Tag revision, out string id) => throw NotActive();

        public void AskPartTag(string partNumber, ref Tag part) => throw NotActive();

        public void ListPartRevisions(Tag part, out int count, out Tag[] revisions) => throw NotActive();

        public void EncodePartFilename(string partNumber, string revision, string fileType, string fileName, out string encoded) => throw NotActive();
    }

    /// <summary>4x4 transforms as 16 doubles, row-major, rotation in the upper 3x3 and translation in the last column.</summary>
    public class UFMtx4
    {
        /// <summary>The transform taking coordinates in the first system to the second (origins and X/Y axes given).</summary>
        public void CsysToCsys(double[] fromOrigin, double[] fromX, double[] fromY, double[] toOrigin, double[] toX, double[] toY, double[] matrix)
        {
            double[][] Frame(double[] x, double[] y)
            {
                var z = new[] { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] };
                return new[] { x, y, z };
            }
            var f = Frame(fromX, fromY);
            var t = Frame(toX, toY);
            // R = T^T * F (rows of F are the from axes), translation = to origin - R * from origin.
            var r = new double[3, 3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    r[i, j] = t[0][i] * f[0][j] + t[1][i] * f[1][j] + t[2][i] * f[2][j];
                }
            }
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    matrix[i * 4 + j] = r[i, j];
                }
                matrix[i * 4 + 3] = toOrigin[i] - (r[i, 0] * fromOrigin[0] + r[i, 1] * fromOrigin[1] + r[i, 2] * fromOrigin[2]);
            }
            matrix[12] = matrix[13] = matrix[14] = 0;
            matrix[15] = 1;
        }

        public void AskRotation(double[] matrix, double[] rotation)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    rotation[i * 3 + j] = matrix[i * 4 + j];
                }
            }
        }

        public void AskTranslation(double[] matrix, double[] translation)
        {
            for (int i = 0; i < 3; i++)
            {
                translation[i] = matrix[i * 4 + 3];
            }
        }
    }

    public class UFVec2
    {
        public void Dot(double[] a, double[] b, out double dot) => dot = a[0] * b[0] + a[1] * b[1];

        public void Mag(double[] vector, out double magnitude) => magnitude = Math.Sqrt(vector[0] * vector[0] + vector[1] * vector[1]);

        public void Unitize(double[] vector, double tolerance, out double magnitude, double[] unitVector)
        {
            Mag(vector, out magnitude);
            if (magnitude < tolerance)
            {
                throw new NXException(800001, "The vector is too short to unitize");
            }
            var m = magnitude;
            unitVector[0] = vector[0] / m;
            unitVector[1] = vector[1] / m;
        }
    }

    public class UFVec3
    {
        public void Cross(double[] a, double[] b, double[] result)
        {
            var x = a[1] * b[2] - a[2] * b[1];
            var y = a[2] * b[0] - a[0] * b[2];
            var z = a[0] * b[1] - a[1] * b[0];
            result[0] = x;
            result[1] = y;
            result[2] = z;
        }

        /// <summary>The angle from a to b in radians, positive when a x b points along the reference vector.</summary>
        public void AngleBetween(double[] a, double[] b, double[] reference, out double angle)
        {
            var c = new double[3];
            Cross(a, b, c);
            var sin = Math.Sqrt(c[0] * c[0] + c[1] * c[1] + c[2] * c[2]);
            var cos = a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
            angle = Math.Atan2(sin, cos);
            if (c[0] * reference[0] + c[1] * reference[1] + c[2] * reference[2] < 0)
            {
                angle = 2 * Math.PI - angle;
            }
        }
    }
}
