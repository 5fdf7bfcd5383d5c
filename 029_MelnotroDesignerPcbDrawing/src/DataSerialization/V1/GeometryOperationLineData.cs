/*
 * Serializable form of a polyline operation. Each point becomes PointData on write and a point
 * again on read, keeping order and count, while shared style values go through the base class.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationLineData : GeometryOperationData
	{
		public GeometryOperationLineData()
		{
		}

		public GeometryOperationLineData(GeometryOperationLines obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			Points = obj.Points.Select(x => PointData.FromObject(x)).ToArray();
		}

		[DataMember]
		public PointData[] Points
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			var res = new GeometryOperationLines
			{
				Points = Points.Select(x => x.ToObject(false)).ToArray()
			};
			// Pen, fill, pattern and snap values are restored from the base data through the
			// environment.
			FillBaseValues(res, environment);
			return res;
		}
	}
}
