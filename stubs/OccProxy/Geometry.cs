// Stand-in for OccProxy's points, vectors, transforms and planes (OpenCascade gp_* wrappers), written from 029's calls.
using System;
using System.Windows.Media.Media3D;

namespace OccProxy
{
    public class Point3D : IDisposable
    {
        private readonly double x, y, z;

        public Point3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double X() => x;
        public double Y() => y;
        public double Z() => z;

        internal System.Windows.Media.Media3D.Point3D ToMedia() => new System.Windows.Media.Media3D.Point3D(x, y, z);

        internal static Point3D FromMedia(System.Windows.Media.Media3D.Point3D p) => new Point3D(p.X, p.Y, p.Z);

        public void Dispose()
        {
        }
    }

    public class Vec3D : IDisposable
    {
        private readonly double x, y, z;

        public Vec3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double X() => x;
        public double Y() => y;
        public double Z() => z;

        internal Vector3D ToMedia() => new Vector3D(x, y, z);

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Affine 3D transform; Multiply appends the other transform (this * other, other applied first as in gp_Trsf).
    /// </summary>
    public class Transform : IDisposable
    {
        internal Matrix3D Matrix = Matrix3D.Identity;

        public void SetRotate(Point3D center, Vec3D axis, double angleRadians)
        {
            var rotation = new RotateTransform3D(new AxisAngleRotation3D(axis.ToMedia(), angleRadians * 180 / Math.PI), center.ToMedia());
            Matrix = rotation.Value;
        }

        public void SetMirrorByPlane(Point3D origin, Vec3D normal)
        {
            var n = normal.ToMedia();
            n.Normalize();
            var o = origin.ToMedia();
            var m = new Matrix3D(
                1 - 2 * n.X * n.X, -2 * n.X * n.Y, -2 * n.X * n.Z, 0,
                -2 * n.Y * n.X, 1 - 2 * n.Y * n.Y, -2 * n.Y * n.Z, 0,
                -2 * n.Z * n.X, -2 * n.Z * n.Y, 1 - 2 * n.Z * n.Z, 0,
                0, 0, 0, 1);
            var d = 2 * Vector3D.DotProduct((Vector3D)o, n);
            m.OffsetX = d * n.X;
            m.OffsetY = d * n.Y;
            m.OffsetZ = d * n.Z;
            Matrix = m;
        }

        public void SetTranslate(Vec3D offset)
        {
            var m = Matrix3D.Identity;
            m.Translate(offset.ToMedia());
            Matrix = m;
        }

        public void Multiply(Transform other)
        {
            // Media3D multiplies row vectors: other first, then this.
            Matrix = other.Matrix * Matrix;
        }

        internal Point3D Apply(Point3D p) => Point3D.FromMedia(Matrix.Transform(p.ToMedia()));

        internal Vec3D Apply(Vec3D v)
        {
            var r = Matrix.Transform(v.ToMedia());
            return new Vec3D(r.X, r.Y, r.Z);
        }

        public void Dispose()
        {
        }
    }

    public class GeomPlane : IDisposable
    {
        public GeomPlane(Point3D location, Vec3D normal)
        {
            Location = location;
            Normal = normal;
        }

        public Point3D Location { get; }

        public Vec3D Normal { get; }

        /// <summary>Signed distance of a point from the plane, along the normal.</summary>
        internal double Distance(Point3D p)
        {
            var n = Normal.ToMedia();
            n.Normalize();
            return Vector3D.DotProduct(p.ToMedia() - Location.ToMedia(), n);
        }

        /// <summary>The plane moved by the transform: its point and normal transformed.</summary>
        public GeomPlane Transformed(Transform transform) => new GeomPlane(transform.Apply(Location), transform.Apply(Normal));

        public bool IsCoplanar(GeomPlane other)
        {
            var a = Normal.ToMedia();
            var b = other.Normal.ToMedia();
            a.Normalize();
            b.Normalize();
            return Math.Abs(Math.Abs(Vector3D.DotProduct(a, b)) - 1) < 1e-9 && Math.Abs(Distance(other.Location)) < 1e-7;
        }

        public void Dispose()
        {
        }
    }

    public class Circle3D : IDisposable
    {
        private readonly Point3D center;
        /// <summary>
        /// Holds only a center and a radius, so a circle here has no axis of its own; an
        /// OpenCascade circle carries its axis, which sets the plane it lies in.
        /// </summary>
        private readonly double radius;

        public Circle3D(Point3D center, double radius)
        {
            this.center = center;
            this.radius = radius;
        }

        public Point3D Center() => center;

        public double Radius() => radius;

        public void Dispose()
        {
        }
    }

    public class BoundBox : IDisposable
    {
        private double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
        private double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;

        internal void Add(Point3D p)
        {
            minX = Math.Min(minX, p.X()); minY = Math.Min(minY, p.Y()); minZ = Math.Min(minZ, p.Z());
            maxX = Math.Max(maxX, p.X()); maxY = Math.Max(maxY, p.Y()); maxZ = Math.Max(maxZ, p.Z());
        }

        public bool IsVoid() => minX > maxX;
        /// <summary>
        /// On a void box the minima stay at double.MaxValue and the maxima at double.MinValue here,
        /// whereas OpenCascade's Bnd_Box raises an error when the bounds of a void box are read.
        /// </summary>
        public double MinX() => minX;
        public double MinY() => minY;
        public double MinZ() => minZ;
        public double MaxX() => maxX;
        public double MaxY() => maxY;
        public double MaxZ() => maxZ;

        public void Dispose()
        {
        }
    }
}
