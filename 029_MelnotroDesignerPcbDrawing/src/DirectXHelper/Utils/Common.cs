using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DirectXHelper.Utils {
	/// <summary>
	/// Common helper funcs and other operations staff
	/// </summary>
	public static class Common {
		public const double DoubleEpsilonWenDirectXEnabled = 0.000001;


		public static void TrySetCursor(FrameworkElement frameworkElement, Cursor cursor) {
			if ( frameworkElement == null ) {
				return;
			}
			frameworkElement.Cursor = cursor;
		}

		/// <summary>
		/// Finds a Parent of a given item on the visual tree.
		/// </summary>
		/// <typeparam name="T">The type of the queried item.</typeparam>
		/// <param name="child">A direct or indirect child of the
		/// queried item.</param>
		/// <returns>The first parent item that matches the submitted
		/// type parameter. If not matching item can be found, a null
		/// reference is being returned.</returns>
		public static T FindParent<T>( FrameworkElement child) where T: FrameworkElement {
			// A hidden element yields null even when a matching parent exists.
			if ( !child.IsVisible ) {
				return null;
			}
			FrameworkElement current = child;
			while ( current != null ) {
				if ( current is T ) {
					return current as T;
				}
				var parentDO = current.Parent;
				if ( parentDO == null ) {
					return null;
				}
				// A logical parent that is not a FrameworkElement ends the walk with null.
				current = parentDO as FrameworkElement;
			}
			return null;
		}

		public static bool IsPointsEqual(Point p1, Point p2, double epsilon = 0.0000001) {
			return (Math.Abs(p1.X - p2.X) < epsilon) && (Math.Abs(p1.Y - p2.Y) < epsilon);
		}



		/// <summary>
		/// Helps to combine 2 floats UVs. WGSLFrontEndIR generates UVs in format:
		///    trunc(uvc.x * 32768.0) + uvc.y
		/// To get original x and y percents we need to apply inverse operation.
		/// </summary>
		public static float UVToFloat(SharpDX.Mathematics.Interop.RawVector2 uv) {
			// Packing example: uv (3, 0.25) gives 3*32768 + 0.25 = 98304.25. Only an integer X and
			// a Y in [0, 1) round-trip through FloatToUV.
			return (uv.X * 32768.0f) + uv.Y;
		}
		/// <summary>
		/// Applied inverse operation and returns 2 floats UVs
		/// </summary>
		public static SharpDX.Mathematics.Interop.RawVector2 FloatToUV(float fUV) {
			// Truncate gives X*32768 back and the remainder is Y; e.g. 98304.25 splits into 98304
			// / 32768 = 3 and 0.25. Float precision drops Y digits as X grows.
			float xInt = (float)Math.Truncate(fUV);
			float y = fUV - xInt;
			float x = xInt / 32768.0f;

			return new SharpDX.Mathematics.Interop.RawVector2(x, y);
		}

		/// <summary>
		/// Scales the shapes
		/// </summary>
		public static void ScalePositions(SharpDX.Mathematics.Interop.RawVector4[] list, float scaleX, float scaleY) {
			for ( int i = 0; i < list.Length; i++ ) {
				SharpDX.Mathematics.Interop.RawVector4 v = list[i];
				list[i] = new SharpDX.Mathematics.Interop.RawVector4(
					v.X * scaleX,
					v.Y * scaleY,
					v.Z, v.W); ;
			}
		}
		/// <summary>
		/// Scales the shapes
		/// </summary>
		public static void ScalePositions(SharpDX.Mathematics.Interop.RawVector4[] list, float scale) {
			ScalePositions(list, scale, scale);
		}

		/// <summary>
		/// Moves the shapes
		/// </summary>
		public static void MovePositions(SharpDX.Mathematics.Interop.RawVector4[] list, float offsetX, float offsetY) {
			for ( int i = 0; i < list.Length; i++ ) {
				SharpDX.Mathematics.Interop.RawVector4 v = list[i];
				list[i] = new SharpDX.Mathematics.Interop.RawVector4(
					v.X + offsetX,
					v.Y + offsetY,
					v.Z, v.W); ;
			}
		}

		/// <summary>
		/// Normalizes list to have specified width saving aspect ration
		/// </summary>
		public static List<Point> NormalizeMesh(List<Point> list, double neededWidth) {
			List<Point> result = new List<Point>(list.Count);
			double minX = Double.MaxValue, minY = Double.MaxValue;
			double maxX = Double.MinValue, maxY = Double.MinValue;
			foreach ( Point p in list ) {
				minX = Math.Min(minX, p.X);
				maxX = Math.Max(maxX, p.X);
				minY = Math.Min(minY, p.Y);
				maxY = Math.Max(maxY, p.Y);
			}

			double width = maxX - minX;
			// Only width drives the scale, keeping the aspect ratio; e.g. width 4 to neededWidth 2
			// halves both axes. Points all on one vertical line give width 0 and non-finite
			// results.
			double multiple = neededWidth / width;
			foreach ( Point p in list ) {
				double x = p.X;
				double y = p.Y;

				result.Add(new Point(multiple * (x - minX), multiple * (y - minY)));
			}
			return result;
		}
	}
}
