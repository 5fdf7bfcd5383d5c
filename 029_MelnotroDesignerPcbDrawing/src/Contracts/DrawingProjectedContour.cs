namespace Melnotro.Designer.PcbDrawing.Contracts
{
	/// <summary>
	/// Adds a depth offset along the view axis and a section flag to a plain contour.
	/// </summary>
	public class DrawingProjectedContour: DrawingContour
	{
		/// <summary>
		/// Gets or sets the offset along the parent class's viewing axis.
		/// </summary>
		public double OffsetAlongViewAxis { get; set; }

		/// <summary>
		/// Gets or sets whether markers should be rendered as section view projections.
		/// </summary>
		public bool IsSection { get; set; }
	}
}
