// Plain stand-in for the NX program's .NET API: the value types of points, vectors and orientation matrices
// (NXOpen.Point3d, Vector3d, Matrix3x3) and NXOpen.VectorArithmetic.Vector3 with the arithmetic the add-in uses.
using System;

namespace NXOpen
{
    public struct Point3d
    {
        public double X;
        public double Y;
        public double Z;

        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public struct Vector3d
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public struct Point2d
    {
        public double X;
        public double Y;

        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>Orientation: the rows are the X, Y and Z axes.</summary>
    public struct Matrix3x3
    {
        public double Xx, Xy, Xz;
        public double Yx, Yy, Yz;
        public double Zx, Zy, Zz;

        public static Matrix3x3 Identity => new Matrix3x3 { Xx = 1, Yy = 1, Zz = 1 };

        /// <summary>Maps a point given in this frame's axes to absolute coordinates (no translation).</summary>
        internal Point3d Apply(Point3d p) => new Point3d(
            p.X * Xx + p.Y * Yx + p.Z * Zx,
            p.X * Xy + p.Y * Yy + p.Z * Zy,
            p.X * Xz + p.Y * Yz + p.Z * Zz);

        internal static Matrix3x3 Multiply(Matrix3x3 a, Matrix3x3 b) => new Matrix3x3
        {
            Xx = a.Xx * b.Xx + a.Xy * b.Yx + a.Xz * b.Zx,
            Xy = a.Xx * b.Xy + a.Xy * b.Yy + a.Xz * b.Zy,
            Xz = a.Xx * b.Xz + a.Xy * b.Yz + a.Xz * b.Zz,
            Yx = a.Yx * b.Xx + a.Yy * b.Yx + a.Yz * b.Zx,
            Yy = a.Yx * b.Xy + a.Yy * b.Yy + a.Yz * b.Zy,
            Yz = a.Yx * b.Xz + a.Yy * b.Yz + a.Yz * b.Zz,
            Zx = a.Zx * b.Xx + a.Zy * b.Yx + a.Zz * b.Zx,
            Zy = a.Zx * b.Xy + a.Zy * b.Yy + a.Zz * b.Zy,
            Zz = a.Zx * b.Xz + a.Zy * b.Yz + a.Zz * b.Zz,
        };
    }
}

namespace NXOpen.VectorArithmetic
{
    public class Vector3
    {
        public double x;
        public double y;
        public double z;

        public Vector3(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double Dot(Vector3 other) => x * other.x + y * other.y + z * other.z;

        public Vector3 Cross(Vector3 other) => new Vector3(y * other.z - z * other.y, z * other.x - x * other.z, x * other.y - y * other.x);

        public double Norm() => Math.Sqrt(Dot(this));

        public void Normalize()
        {
            var n = Norm();
            if (n > 0)
            {
                x /= n;
                y /= n;
                z /= n;
            }
        }

        public static Vector3 operator *(Vector3 v, double factor) => new Vector3(v.x * factor, v.y * factor, v.z * factor);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }
}
