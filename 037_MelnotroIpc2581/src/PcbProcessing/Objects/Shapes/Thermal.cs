using System;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	/// <summary>
	/// Thermal relief pad shape: a ring of outer/inner diameter cut by SpokeCount spokes of width
	/// SpokeGap, the first at SpokeStartAngle degrees. Centered on the pad origin.
	/// </summary>
	public class Thermal : Shape, IPadShape, IStandard
	{
		public Thermal(ThermalShape shape, InternalMeasure outerDiameter, InternalMeasure innerDiameter,
			int spokeCount, InternalMeasure spokeGap, double spokeStartAngle)
		{
			Shape = shape;
			OuterDiameter = outerDiameter;
			InnerDiameter = innerDiameter;
			SpokeCount = spokeCount;
			SpokeGap = spokeGap;
			SpokeStartAngle = spokeStartAngle;
		}

		public ThermalShape Shape { get; private set; }

		public InternalMeasure OuterDiameter { get; private set; }

		public InternalMeasure InnerDiameter { get; private set; }

		public int SpokeCount { get; private set; }

		public InternalMeasure SpokeGap { get; private set; }

		public double SpokeStartAngle { get; private set; }

		public override BoardPoint BasePoint
		{
			get { return new BoardPoint(new InternalMeasure(0), new InternalMeasure(0)); }
		}

		public override InternalMeasure OutlineWidth
		{
			get { return new InternalMeasure(0); }
		}

		public override Rectangle BoundingBox
		{
			get
			{
				var radius = new InternalMeasure(Math.Abs(OuterDiameter.MelnotroInternalValue) / 2);
				return new Rectangle(-radius, -radius, radius, radius, new InternalMeasure(0));
			}
		}

		/// <summary>
		/// Example: a round thermal 80/60 with 4 spokes of 10 gives "THERMAL_ROUND_80_60_4_10_-45".
		/// </summary>
		public string Name
		{
			get
			{
				return string.Format("THERMAL_{0}_{1}_{2}_{3}_{4}_{5}", Shape.ToString().ToUpper(),
					OuterDiameter.MelnotroInternalValue, InnerDiameter.MelnotroInternalValue, SpokeCount,
					SpokeGap.MelnotroInternalValue, SpokeStartAngle);
			}
		}
	}
}
