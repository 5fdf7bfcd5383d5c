/*
 * Holds a line as a start point plus a direction vector whose length is the line's length; the end
 * point and the length are derived on each read.
 */
#region

using System.Windows;

#endregion

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
	internal struct LineRenderInfo
	{
		internal LineRenderInfo(Point start, Vector direction)
		{
			StartPoint = start;
			Direction = direction;
		}

		internal Vector Direction { get; }

		internal Point StartPoint { get; }

		internal Point EndPoint => StartPoint + Direction;

		internal double Length => Direction.Length;
	}
}
