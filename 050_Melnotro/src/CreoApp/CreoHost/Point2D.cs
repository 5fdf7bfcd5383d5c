/*
 * Plain 2D and 3D point holders with per-axis tolerance comparison. Point2D adds a three-point
 * orientation test, and Point3D adds vector arithmetic whose operators and methods each return a
 * new point, leaving the operands unchanged.
 */
using System;

namespace CreoApp.CreoHost
{
	public class Point2D
	{
		public Point2D(double x, double y)
		{
			this.X = x;
			this.Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		/// <summary>
		/// Takes the cross product of (second - first) and (pointToCheck - first): positive gives
		/// true, negative gives false, and zero (collinear or coincident points) gives null. E.g.
		/// first (0,0), second (1,0), check (0,1) gives 1*1 - 0*0 = 1, so true.
		/// </summary>
		public static bool? IsClockWise(Point2D firstPoint,Point2D secondPoint,Point2D pointToCheck)
		{
			double x1 = secondPoint.X - firstPoint.X;
			double y1 = secondPoint.Y - firstPoint.Y;
			double x2 = pointToCheck.X - firstPoint.X;
			double y2 = pointToCheck.Y - firstPoint.Y;
			double cross = x1 * y2 - y1 * x2;
			if (cross > 0)
			{
				return true;
			}
			if (cross < 0)
			{
				return false;
			}
			return null;
		}

		/// <summary>
		/// Compares with strict less-than on each axis, so a difference exactly equal to epsilon
		/// counts as unequal. This overload does not replace object.Equals.
		/// </summary>
		public bool Equals(Point2D other,double epsilon)
		{
			double diffX = Math.Abs(X - other.X);
			double diffY = Math.Abs(Y - other.Y);
			return diffX < epsilon && diffY < epsilon;
		}
	}

	public class Point3D
	{
		public Point3D(double x, double y, double z)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		public static Point3D operator + (Point3D p1,Point3D p2)
		{
			return new Point3D(p1.X + p2.X, p1.Y + p2.Y, p1.Z + p2.Z);
		}

		public static Point3D operator -(Point3D p1, Point3D p2)
		{
			return new Point3D(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
		}

		public bool Equals(Point3D other, double epsilon)
		{
			double diffX = Math.Abs(X - other.X);
			double diffY = Math.Abs(Y - other.Y);
			double diffZ = Math.Abs(Z - other.Z);
			return diffX < epsilon && diffY < epsilon && diffZ < epsilon;
		}


		/// <summary>
		/// Same tolerance rule as Equals, but Z is ignored.
		/// </summary>
		public bool EqualsByXY(Point3D other, double epsilon)
		{
			double diffX = Math.Abs(X - other.X);
			double diffY = Math.Abs(Y - other.Y);
			return diffX < epsilon && diffY < epsilon;
		}

		public Point3D Mult(double koef)
		{
			return new Point3D(this.X * koef, this.Y * koef, this.Z * koef);
		}

		public Point3D Div(double koef)
		{
			return new Point3D(this.X / koef, this.Y / koef, this.Z / koef);
		}
	}
}
