/*
 * Turns a set of 2D outlines into a triangle list using LibTessDotNet. Every figure's points
 * become one contour at Z 0, the even-odd rule decides which areas are filled, and the resulting
 * vertices and triangle indexes are copied back into plain arrays.
 */
using System.Collections.Generic;
using System.Windows;
using DirectXHelper.BoardRendering;

namespace DirectXHelper.Meshes;

public static class TriangulatorGLU
{
	public static void Triangulate(List<FigureInfo> figures, out Point[] resultPoints, out uint[] resultIndexes)
	{
		LibTessDotNet.Double.Tess tess = new LibTessDotNet.Double.Tess();

		foreach (FigureInfo fi in figures)
		{
			LibTessDotNet.Double.ContourVertex[] vertices = new LibTessDotNet.Double.ContourVertex[fi.Points.Count];
			for (int i = 0; i < vertices.Length; i++)
			{
				Point p = fi.Points[i];
				vertices[i] = new LibTessDotNet.Double.ContourVertex()
				{
					Position = new LibTessDotNet.Double.Vec3()
					{
						X = p.X,
						Y = p.Y,
						Z = 0.0
					}
				};
			}
			tess.AddContour(vertices);
		}
		
		// Even-odd makes a contour inside another one a hole; a polygon size of 3 yields
		// triangles.
		tess.Tessellate(
			LibTessDotNet.Double.WindingRule.EvenOdd,
			LibTessDotNet.Double.ElementType.Polygons, 
			3	
			);

		resultIndexes = new uint[tess.ElementCount * 3];
		for (uint i = 0; i < tess.ElementCount; i++)
		{
			int idx = (int)i * 3;
			resultIndexes[idx] = (uint)tess.Elements[idx];
			resultIndexes[idx + 1] = (uint)tess.Elements[idx + 1];
			resultIndexes[idx + 2] = (uint)tess.Elements[idx + 2];
		}
		// Indexes refer to the tessellator's vertex list, which can differ from the input points.
		int count = tess.VertexCount;
		resultPoints = new Point[count];
		for (int i = 0; i < count; i++)
		{
				LibTessDotNet.Double.Vec3 pos = tess.Vertices[i].Position;
				resultPoints[i] = new Point(pos.X, pos.Y);
		}
	}
}
