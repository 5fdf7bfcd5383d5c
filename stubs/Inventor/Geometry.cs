// Stand-in for the Inventor program's transient geometry: points, vectors and matrices in 2D and 3D (the program's
// internal length unit is the centimetre), the TransientGeometry factory, and range boxes.
using System;

namespace Inventor
{
    public partial class Point
    {
        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point Copy() => new Point(X, Y, Z);

        public double DistanceTo(Point p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y) + (Z - p.Z) * (Z - p.Z));

        public void TransformBy(Matrix m)
        {
            var x = m.Cell[1, 1] * X + m.Cell[1, 2] * Y + m.Cell[1, 3] * Z + m.Cell[1, 4];
            var y = m.Cell[2, 1] * X + m.Cell[2, 2] * Y + m.Cell[2, 3] * Z + m.Cell[2, 4];
            var z = m.Cell[3, 1] * X + m.Cell[3, 2] * Y + m.Cell[3, 3] * Z + m.Cell[3, 4];
            X = x;
            Y = y;
            Z = z;
        }
    }

    public partial class Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        public Point2d Copy() => new Point2d(X, Y);

        public double DistanceTo(Point2d p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y));

        public bool IsEqualTo(Point2d p, double tolerance = 1e-8) => DistanceTo(p) <= tolerance;

        public void TransformBy(Matrix2d m)
        {
            var x = m.Cell[1, 1] * X + m.Cell[1, 2] * Y + m.Cell[1, 3];
            var y = m.Cell[2, 1] * X + m.Cell[2, 2] * Y + m.Cell[2, 3];
            X = x;
            Y = y;
        }

        public void TranslateBy(Vector2d v)
        {
            X += v.X;
            Y += v.Y;
        }

        public Vector2d VectorTo(Point2d p) => new Vector2d(p.X - X, p.Y - Y);
    }

    public partial class Vector2d
    {
        public Vector2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Length => Math.Sqrt(X * X + Y * Y);

        public UnitVector2d AsUnitVector() => new UnitVector2d(X / Length, Y / Length);

        public void Normalize()
        {
            var l = Length;
            X /= l;
            Y /= l;
        }

        public void ScaleBy(double factor)
        {
            X *= factor;
            Y *= factor;
        }
    }

    public partial class UnitVector2d
    {
        public UnitVector2d(double x, double y)
        {
            var l = Math.Sqrt(x * x + y * y);
            X = x / l;
            Y = y / l;
        }

        public double X { get; }
        public double Y { get; }

        public Vector2d AsVector() => new Vector2d(X, Y);
    }

    public partial class Vector
    {
        public Vector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public partial class UnitVector : Vector
    {
        public UnitVector(double x, double y, double z) : base(x, y, z)
        {
            var l = Math.Sqrt(x * x + y * y + z * z);
            X = x / l;
            Y = y / l;
            Z = z / l;
        }
    }

    /// <summary>A 4x4 homogeneous transformation; Cell[row, column] counts from 1.</summary>
    public partial class Matrix
    {
        private readonly double[,] cells = new double[4, 4];

        public Matrix()
        {
            for (var i = 0; i < 4; i++)
            {
                cells[i, i] = 1;
            }
            Cell = new MatrixCells(cells);
        }

        public MatrixCells Cell { get; }

        public Vector Translation
        {
            get { return new Vector(cells[0, 3], cells[1, 3], cells[2, 3]); }
            set
            {
                cells[0, 3] = value.X;
                cells[1, 3] = value.Y;
                cells[2, 3] = value.Z;
            }
        }

        public Matrix Copy()
        {
            var m = new Matrix();
            Array.Copy(cells, m.cells, 16);
            return m;
        }

        /// <summary>This = this * other (the other transformation is applied first).</summary>
        public void TransformBy(Matrix other)
        {
            var r = new double[4, 4];
            for (var i = 0; i < 4; i++)
            for (var j = 0; j < 4; j++)
            for (var k = 0; k < 4; k++)
            {
                r[i, j] += cells[i, k] * other.cells[k, j];
            }
            Array.Copy(r, cells, 16);
        }

        public void SetTranslation(Vector v) => Translation = v;
    }

    /// <summary>A 3x3 homogeneous 2D transformation; Cell[row, column] counts from 1.</summary>
    public partial class Matrix2d
    {
        private readonly double[,] cells = new double[3, 3];

        public Matrix2d()
        {
            for (var i = 0; i < 3; i++)
            {
                cells[i, i] = 1;
            }
            Cell = new MatrixCells(cells);
        }

        public MatrixCells Cell { get; }
    }

    public partial class Box
    {
        public Box(Point min, Point max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point MinPoint { get; }
        public Point MaxPoint { get; }
    }

    public partial class Plane
    {
        public Plane(Point rootPoint, UnitVector normal)
        {
            RootPoint = rootPoint;
            Normal = normal;
        }

        public Point RootPoint { get; }
        public UnitVector Normal { get; }
    }

    public partial class TransientGeometry
    {
        public Point CreatePoint(double x = 0, double y = 0, double z = 0) => new Point(x, y, z);

        public Point2d CreatePoint2d(double x = 0, double y = 0) => new Point2d(x, y);

        public Vector CreateVector(double x = 0, double y = 0, double z = 0) => new Vector(x, y, z);

        public Vector2d CreateVector2d(double x = 0, double y = 0) => new Vector2d(x, y);

        public UnitVector2d CreateUnitVector2d(double x = 1, double y = 0) => new UnitVector2d(x, y);

        public Matrix CreateMatrix() => new Matrix();

        public Matrix2d CreateMatrix2d() => new Matrix2d();
    }
}
