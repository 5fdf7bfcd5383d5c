/*
 * Converts between the board's integer coordinate units and Creo model units, and between Creo's
 * flat 16-value transforms, DoubleMatrix and BodyTransformation. The constructor reads the model's
 * length unit once and fixes a pair of scale factors that the instance conversions and point
 * builders multiply by, while the static helpers query the model's unit on every call. Transforms
 * are treated as row-major 4x4 matrices applied to row vectors, so a point maps as x' = x*m[0] +
 * y*m[4] + m[12].
 */
using System;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;

using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using Point3D = CreoApp.CreoHost.Point3D;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class GeometryTransformService
    {
        private readonly string unitItemName;
        /// <summary>
        /// scale is board units per model unit, and reversedScale is its inverse.
        /// </summary>
        private readonly double scale;
        private readonly double reversedScale;

        private const double BasicScale = 10000000;
        private const double ReverseBasicScale = 0.0000001;

        private const string InchUnitName = "in";
        private const string CentimeterUnitName = "cm";
        private const string MillimeterUnitName = "mm";
        private const string MeterUnitName = "m";
        private const string FootUnitName = "ft";

        /// <summary>
        /// Built afresh on every access from zero rotation, zero translation and unit scale, so
        /// callers may modify the returned array.
        /// </summary>
        public static double[] EmptyCreoTransform => GetCreoTransform(0, 0, 0, 0, 0, 0);



        public static double[] GetCreoTransform(double rotationX, double rotationY, double rotationZ, double translateX, double translateY, double translateZ, double scaleX = 1, double scaleY = 1, double scaleZ = 1)
        {
            return ConvertDoubleMatrixToCreoTransform(
                MathUtilities.GetTransformationMatrix(rotationX, rotationY, rotationZ, translateX, translateY, translateZ, scaleX, scaleY, scaleZ));
        }

        /// <summary>
        /// Copies the upper 3x4 block row by row and forces the fourth column to 0,0,0,1, so dm's
        /// own fourth column is not carried over. The translation ends up in elements 12 to 14.
        /// </summary>
        public static double[] ConvertDoubleMatrixToCreoTransform(DoubleMatrix dm)
        {
            return new[]
                   {
                       dm[0, 0], dm[0, 1], dm[0, 2], 0,
                       dm[1, 0], dm[1, 1], dm[1, 2], 0,
                       dm[2, 0], dm[2, 1], dm[2, 2], 0,
                       dm[3, 0], dm[3, 1], dm[3, 2], 1,
                   };
        }

        /// <summary>
        /// Reverses the layout above, starting from identity, so elements 3, 7, 11 and 15 of the
        /// input are ignored and the fourth column is always 0,0,0,1.
        /// </summary>
        public static DoubleMatrix  ConvertCreoTransformToDoubleMatrix(double[] matrix)
        {
            var v = matrix.ToArray();
            var dm = DoubleMatrix.Identity(4);
            dm[0, 0] = v[0]; dm[0, 1] = v[1]; dm[0, 2] = v[2];
            dm[1, 0] = v[4]; dm[1, 1] = v[5]; dm[1, 2] = v[6];
            dm[2, 0] = v[8]; dm[2, 1] = v[9]; dm[2, 2] = v[10];
            dm[3, 0] = v[12]; dm[3, 1] = v[13]; dm[3, 2] = v[14];
            return dm;
        }

        public static BodyTransformation ConvertCreoTransformToTransformation(double[] matrix)
        {
            return BodyTransformation.FromTransformationMatrix(ConvertCreoTransformToDoubleMatrix(matrix));
        }

        public static double[] ConvertTransformationToCreoTransform(BodyTransformation transformation)
        {
            return ConvertDoubleMatrixToCreoTransform(transformation.TransformationMatrix);
        }

        /// <summary>
        /// Each scale is the length of one of the first three rows of the position. A pure rotation
        /// gives 1, and the same rotation with row 0 doubled gives scaleX = 2.
        /// </summary>
        public static void GetScalesFromAssemblyComponent(ProAssemblyComponent assemblyComponent, out double scaleX, out double scaleY, out double scaleZ)
        {
            var m = assemblyComponent.Position;
            scaleX = Math.Sqrt(Math.Pow(m[0], 2) + Math.Pow(m[1], 2) + Math.Pow(m[2], 2));
            scaleY = Math.Sqrt(Math.Pow(m[4], 2) + Math.Pow(m[5], 2) + Math.Pow(m[6], 2));
            scaleZ = Math.Sqrt(Math.Pow(m[8], 2) + Math.Pow(m[9], 2) + Math.Pow(m[10], 2));
        }

        public static void GetScalesFromAssemblyComponent(ICreoComponentProxy component, out double scaleX, out double scaleY, out double scaleZ)
        {
            var transformation = BodyTransformation.FromTransformationMatrix(component.Transformation);            
            scaleX = transformation.ScaleX;
            scaleY = transformation.ScaleY;
            scaleZ = transformation.ScaleZ;
        }

        /// <summary>
        /// Works on a copy and multiplies only the three rotation rows, so the translation in
        /// elements 12 to 14 is left unscaled. The input needs at least 11 elements.
        /// </summary>
        public static double[] ScaleCreoTransform(double[] creoTransform, double scaleX, double scaleY, double scaleZ)
        {
            var result = creoTransform.ToArray();
            result[0] = result[0] * scaleX;
            result[1] = result[1] * scaleX;
            result[2] = result[2] * scaleX;

            result[4] = result[4] * scaleY;
            result[5] = result[5] * scaleY;
            result[6] = result[6] * scaleY;

            result[8] = result[8] * scaleZ;
            result[9] = result[9] * scaleZ;
            result[10] = result[10] * scaleZ;

            return result;
        }

        /// <summary>
        /// Returns false with a null result when the name is null or empty, when the model is null
        /// or yields no part, or when no matching feature carries a coordinate-system item.
        /// </summary>
        public static bool TryConvertComponentPositionByCoordinateSystem(double[] position, ProModel model, string csysName, bool convertDefaultToCustom, out double[] result)
        {
            result = null;
            
            if (string.IsNullOrEmpty(csysName))
                return false;
            
            var part = model?.AsPart();
            if (part is null)
                return false;
            
            var inspector = new AssemblyInspector(part);
            // Takes the first feature whose name matches exactly, and the first CSYS geometry item
            // under it.
            var csys = inspector.GetFeatures().ToList().FirstOrDefault(f => f.ModelItemName == csysName)?.GetGeometryItems(ProType.PRO_CSYS)?.FirstOrDefault();
            if (csys is null)
                return false;

            var componentTransformation = ConvertCreoTransformToTransformation(position);
            var csysTransformation = ConvertCreoTransformToTransformation(csys.GeometryData.CsysData.GetCreoTransform());
            // With convertDefaultToCustom set, the position is combined with the coordinate
            // system's own transform; otherwise it is combined with the inverse, which undoes that
            // mapping.
            var convertTransformation = componentTransformation * (convertDefaultToCustom ? csysTransformation : csysTransformation.Inversed);
            result = ConvertTransformationToCreoTransform(convertTransformation);

            return true;
        }

        private ProModel Model { get; }

        public GeometryTransformService(ProModel model)
        {
            Model = model;
            // The unit name is cached here and fixes the scale pair once. A later change is not
            // picked up by the scalar conversions, while ModelUnitName and the epsilon properties
            // re-read the unit each time.
            var unitItem = ProUnitSystem.GetModelUnitSystem(model).GetUnit(ProUnitSystem.ProUnitType.LENGTH);
            unitItemName = unitItem.UnitItemName;
            switch (unitItemName)
            {
                case InchUnitName:
                    scale = BasicScale;
                    reversedScale = ReverseBasicScale;
                    break;
                case MillimeterUnitName:
                    // 1 / 0.0254 is mils per millimetre (about 39.37). Times 10,000 board units
                    // per mil, that gives about 393,700.8 units per mm and 2.54e-6 mm per unit.
                    scale = 1.0 / 0.0254 * 10000;
                    reversedScale = 0.0254 / 10000;
                    break;
                case CentimeterUnitName:
                    scale = 1.0 / 0.0254 * 100000;
                    reversedScale = 0.0254 / 100000;
                    break;
                case MeterUnitName:
                    scale = 1.0 / 0.0254 * 10000000;
                    reversedScale = 0.0254 / 10000000;
                    break;
                case FootUnitName:
                    scale = 12 * BasicScale;
                    reversedScale = ReverseBasicScale / 12.0;
                    break;
                // Any other unit name matches no case, so both factors stay at zero and every
                // instance conversion yields zero.
                default:
                    break;
            }
        }

        public string ModelUnitName => GetModelUnitName(Model);

        public static string GetModelUnitName(ProModel model)
        {
            return ProUnitSystem.GetModelUnitSystem(model).GetUnit(ProUnitSystem.ProUnitType.LENGTH).UnitItemName;
        }

        /// <summary>
        /// Multiplies an inch value into the model's length unit, so 0.1 becomes 2.54 in a
        /// millimetre model. An unrecognised unit name leaves the value as inches.
        /// </summary>
        public static double InchesToModelUnits(ProModel model, double value)
        {
            var res = value;
            switch (GetModelUnitName(model))
            {
                case MillimeterUnitName:
                    res *= 25.4;
                    break;
                case CentimeterUnitName:
                    res *= 2.54;
                    break;
                case MeterUnitName:
                    res *= 0.0254;
                    break;
                case FootUnitName:
                    res *= 1 / 12.0;
                    break;
                case InchUnitName:
                default:
                    break;
            }
            return res;
        }

        public static double GetGeometryEpsilon(ProModel model)
        {
            return InchesToModelUnits(model, GeometryUtil.GeometryEpsilon);
        }
        public static double GetNormalEpsilon(ProModel model)
        {
            return InchesToModelUnits(model, GeometryUtil.NormalEpsilon);
        }
        
        public double GeometryEpsilon => GetGeometryEpsilon(Model);
        public double NormalEpsilon => GetNormalEpsilon(Model);
        
        public double InchesToModelUnits(double value)
        {
            return InchesToModelUnits(Model, value);
        }

        /// <summary>
        /// Despite the name, the value is in mils (thousandths of an inch, 10,000 board units each), as the harness
        /// pin spacings that call it are: 100 (mil) in a mm model gives 2.54, in an inch model 0.1.
        /// </summary>
        public double InchToCreo(double v) => v * 10000 * reversedScale;
        /// <summary>
        /// Reverses InchToCreo, so it also yields mils: 2.54 in a millimetre model gives 2.54 *
        /// 393,700.8 / 10,000 = 100.
        /// </summary>
        public double CreoToInch(double v) => v * scale / 10000;

        public double AdToCreo(int v) => AdToCreo((double)v);

        /// <summary>
        /// Metric results are rounded half away from zero to 5, 6 or 8 decimals for mm, cm and m;
        /// for example, 1,000,000 units in a mm model becomes 2.54. Inch and foot results are not
        /// rounded.
        /// </summary>
        public double AdToCreo(double v)
        {
            var value = v * reversedScale;
            switch (unitItemName)
            {
                case MillimeterUnitName: return Math.Round(value, 5, MidpointRounding.AwayFromZero);
                case CentimeterUnitName: return Math.Round(value, 6, MidpointRounding.AwayFromZero);
                case MeterUnitName: return Math.Round(value, 8, MidpointRounding.AwayFromZero);
                default: return value;
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException once the scaled value leaves the int range,
        /// which is about 5,454 mm in a millimetre model. CreoToAdLong covers larger values.
        /// </summary>
        public int CreoToAd(double v) => Convert.ToInt32(Math.Round(v * scale, MidpointRounding.AwayFromZero));

        public long CreoToAdLong(double v) => Convert.ToInt64(Math.Round(v * scale, MidpointRounding.AwayFromZero));

        /// <summary>
        /// Scales every element of the matrix, without the rounding the scalar overload applies.
        /// </summary>
        public DoubleMatrix AdToCreo(DoubleMatrix v) => v * reversedScale;

        /// <summary>
        /// Applies only the XY part of the transform as a row vector. A null matrix returns the
        /// point's own coordinates.
        /// </summary>
        public void MakeDoubleCoords(Point2D creoPoint, double[] matrix, out double x, out double y)
        {
            x = creoPoint.X;
            y = creoPoint.Y;

            if (matrix != null)
            {
                double x2 = creoPoint.X * matrix[0] + creoPoint.Y * matrix[4] + matrix[12];
                double y2 = creoPoint.X * matrix[1] + creoPoint.Y * matrix[5] + matrix[13];

                x = x2;
                y = y2;
            }
        }

        /// <summary>
        /// The matrix is applied in model units before the result is rounded to board units, and Z
        /// is always set to 0.
        /// </summary>
        public BoardPoint MakeBoardPoint(Point2D creoPoint, double[] matrix)
        {
            if (matrix != null)
            {
                var x = creoPoint.X * matrix[0] + creoPoint.Y * matrix[4] + matrix[12];
                var y = creoPoint.X * matrix[1] + creoPoint.Y * matrix[5] + matrix[13];
                return new BoardPoint(CreoToAd(x), CreoToAd(y), 0);
            }
            return new BoardPoint(CreoToAd(creoPoint.X), CreoToAd(creoPoint.Y), 0);
        }

        /// <summary>
        /// Here the matrix is applied to board coordinates before conversion, so its translation
        /// must be in board units, unlike in MakeBoardPoint.
        /// </summary>
        public Point2D MakeCreoPoint(BoardPoint point, double[] matrix)
        {
            if (matrix != null)
            {
                var x = point.X * matrix[0] + point.Y * matrix[4] + matrix[12];
                var y = point.X * matrix[1] + point.Y * matrix[5] + matrix[13];
                return new Point2D(AdToCreo(x), AdToCreo(y));
            }
            return new Point2D(AdToCreo(point.X), AdToCreo(point.Y));
        }

        /// <summary>
        /// Z is copied unchanged and the matrix's Z row and column are ignored. A null matrix
        /// yields a copy of the point.
        /// </summary>
        public Point3D TransformPointXY(Point3D creoPoint, double[] matrix)
        {
            if (matrix == null)
                return new Point3D(creoPoint.X, creoPoint.Y, creoPoint.Z);

            var x = creoPoint.X * matrix[0] + creoPoint.Y * matrix[4] + matrix[12];
            var y = creoPoint.X * matrix[1] + creoPoint.Y * matrix[5] + matrix[13];
            return new Point3D(x, y, creoPoint.Z);
        }

        public BoardPoint MakeBoardPoint(Point3D creoPoint, double[] matrix)
        {
            if (matrix != null)
            {
                var x = creoPoint.X * matrix[0] + creoPoint.Y * matrix[4] + matrix[12];
                var y = creoPoint.X * matrix[1] + creoPoint.Y * matrix[5] + matrix[13];
                return new BoardPoint(CreoToAd(x), CreoToAd(y), 0);
            }
            return new BoardPoint(CreoToAd(creoPoint.X), CreoToAd(creoPoint.Y), 0);
        }

        /// <summary>
        /// Converts X and Y only, with no transform; Z is discarded.
        /// </summary>
        public BoardPoint MakeBoardPoint(Point3D creoPoint)
        {
            return new BoardPoint(CreoToAd(creoPoint.X), CreoToAd(creoPoint.Y), 0);
        }
    }
}
