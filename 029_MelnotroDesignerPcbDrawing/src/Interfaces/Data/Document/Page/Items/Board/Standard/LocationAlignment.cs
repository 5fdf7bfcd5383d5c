/*
 * Keeps a resized element anchored on its page. CalcAlign picks which edge to hold, flipping an
 * alignment whose edge already lies off the page. Align then shifts the location by the size
 * change toward that edge. Finally it resets a coordinate to zero if the new box falls entirely
 * off the page.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard
{
	public static class LocationAlignment
	{
		/// <summary>
		/// Center alignments pass through unchanged, and with no page size the stored alignments
		/// are returned as they are.
		/// </summary>
		private static void CalcAlign(ILocation location, Vector oldSize, Size? pageSize, out VerticalAlignment valign, out HorizontalAlignment halign)
		{
			valign = location.VerticalAlignment;
			halign = location.HorizontalAlignment;
			Point location2 = location.Location;
			if (pageSize.HasValue)
			{
				if (valign == VerticalAlignment.Bottom)
				{
					if (location2.Y < 0.0)
					{
						valign = VerticalAlignment.Top;
					}
				}
				else if (valign == VerticalAlignment.Top && location2.Y + oldSize.Y > pageSize.Value.Height)
				{
					valign = VerticalAlignment.Bottom;
				}
				if (halign == HorizontalAlignment.Right)
				{
					if (location2.X + oldSize.X > pageSize.Value.Width)
					{
						halign = HorizontalAlignment.Left;
					}
				}
				else if (halign == HorizontalAlignment.Left && location2.X < 0.0)
				{
					halign = HorizontalAlignment.Right;
				}
			}
		}

		public static void Align(ILocation location, Vector oldSize, Vector newSize, Size? pageSize)
		{
			// Acts only when the size changed by at least one unit and neither size is degenerate.
			if ((oldSize - newSize).LengthSquared >= 1.0 && oldSize.LengthSquared >= 1.0 && newSize.LengthSquared >= 1.0)
			{
				CalcAlign(location, oldSize, pageSize, out var valign, out var halign);
				Point point = location.Location;
				if (valign != VerticalAlignment.Bottom)
				{
					double heightChange = oldSize.Y - newSize.Y;
					if (System.Math.Abs(heightChange) > 1.0)
					{
						// Uses the original alignment, so a centered item moves by half. Example:
						// with Top, a height going from 20 to 14 gives +6, while Center gives +3.
						heightChange = ((location.VerticalAlignment != VerticalAlignment.Center) ? heightChange : (heightChange / 2.0));
						point = new Point(point.X, point.Y + heightChange);
					}
				}
				if (halign != HorizontalAlignment.Left)
				{
					double widthChange = oldSize.X - newSize.X;
					if (System.Math.Abs(widthChange) > 1.0)
					{
						widthChange = ((location.HorizontalAlignment != HorizontalAlignment.Center) ? widthChange : (widthChange / 2.0));
						point = new Point(point.X + widthChange, point.Y);
					}
				}
				if (pageSize.HasValue)
				{
					// Only a box wholly outside the page on this axis is reset; a partial overlap
					// is kept.
					if (point.Y + newSize.Y < 0.0 || point.Y > pageSize.Value.Height)
					{
						point.Y = 0.0;
					}
					if (point.X + newSize.X < 0.0 || point.X > pageSize.Value.Width)
					{
						point.X = 0.0;
					}
				}
				location.Location = point;
			}
		}
	}
}
