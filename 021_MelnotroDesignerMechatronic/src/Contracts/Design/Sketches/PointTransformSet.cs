using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Sketches
{
	/// <summary>
	/// List of changes affecting single point in sketch
	/// </summary>
	public class PointTransformSet
	{
		/// <summary>
		/// Region where connection point is located
		/// </summary>
		public string RegionName { get; set; }
		/// <summary>
		/// Changes to nodes with single point (filets and chamfers)
		/// </summary>
		public ISketchChangesApplicator SketchChangesApplicator { get; set; }

		/// <summary>
		/// Changes to a point.
		/// </summary>
		public List<PointBasedTransform> Transforms { get; set; }

		/// <summary>
		/// Initial feature which is in the center of modifications
		/// </summary>
		public object SketchFeature { get; set; }

		/// <summary>
		/// Source commponent of a feature
		/// </summary>
		public object SketchPart { get; set; }
	}

	/// <summary>
	/// Changes to a point.
	/// </summary>
	public abstract class PointBasedTransform
	{
		/// <summary>
		/// Location of attachment
		/// </summary>
		public BoardPoint Point { get; set; }

		/// <summary>
		/// Name of point
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Native part from which point is transformed
		/// </summary>
		public object OriginalFeature { get; set; }
	}

	/// <summary>
	/// Filet operation information
	/// </summary>
	public class FiletTransform : PointBasedTransform
	{
		/// <summary>
		/// Radius of the filet in placed units
		/// </summary>
		public int Radius { get; set; }
	}

	/// <summary>
	/// Chamfer operation information
	/// </summary>
	public class ChamferTransform : PointBasedTransform
	{
		/// <summary>
		/// Distance on one side in placed units
		/// </summary>
		public int Distance { get; set; }
		/// <summary>
		/// Distance on another side if filled  in placed units
		/// </summary>
		public int? DistanceTwo { get; set; }
	}
}
