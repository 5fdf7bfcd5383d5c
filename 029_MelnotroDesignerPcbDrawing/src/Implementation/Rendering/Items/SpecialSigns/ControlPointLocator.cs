using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
	/// <summary>
	/// Locates control point, situated on the item at a specified point on screen if any
	/// </summary>
	internal class ControlPointLocator : IControlPointLocator
	{
		/// <summary>
		/// The control point query handler
		/// </summary>
		private readonly Func<Point, int?> controlPointLocator;

		/// <summary>
		/// Dedicated ctor
		/// </summary>
		/// <param name="controlPointLocator">The initializing control point query handler</param>
		public ControlPointLocator(Func<Point, int?> controlPointLocator)
		{
			this.controlPointLocator = controlPointLocator;
		}

		/// <see cref="IControlPointLocator.TryFindControlPoint"/>
		public int? TryFindControlPoint(Point point)
		{
			// A null handler yields null, meaning no control point under the given point.
			return controlPointLocator?.Invoke(point);
		}
	}
}
