/*
 * Serializable form of an arc drawing operation. The rectangle and both angles are copied across
 * unchanged, and the shared pen, fill, pattern and snap values go through the base class.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationArcData : GeometryOperationData
	{
		public GeometryOperationArcData()
		{
		}

		public GeometryOperationArcData(GeometryOperationArc obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			Rect = RectData.FromObject(obj.Rect);
			StartAngle = obj.StartAngle;
			SweepAngle = obj.SweepAngle;
		}

		[DataMember]
		public RectData Rect
		{
			get;
			set;
		}

		[DataMember]
		public double StartAngle
		{
			get;
			set;
		}

		[DataMember]
		public double SweepAngle
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			var res = new GeometryOperationArc
			{
				Rect = Rect.ToObject(),
				StartAngle = StartAngle,
				SweepAngle = SweepAngle
			};
			// Base values are applied after the arc's own fields, resolving pen and fill ids
			// through the environment.
			FillBaseValues(res, environment);
			return res;
		}
	}
}
