/*
 * Serializable form of a multi-polygon operation, kept as a jagged array with one inner point
 * array per polygon.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationPolygonsData : GeometryOperationData
	{
		public GeometryOperationPolygonsData()
		{
		}

		public GeometryOperationPolygonsData(GeometryOperationPolygons obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			// The outer array is sized first and each polygon is converted separately, so two
			// polygons of three and four points become PointData[2][] with inner lengths 3 and 4.
			Points = new PointData[obj.Points.Length][];
			for (int i = 0; i < Points.Length; i++)
				Points[i] = obj.Points[i].Select(x => PointData.FromObject(x)).ToArray();
		}

		[DataMember]
		public PointData[][] Points
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			var res = new GeometryOperationPolygons
			{
				Points = new Point[Points.Length][]
			};
			// Reading mirrors that layout, producing one Point array per stored polygon.
			for (int i = 0; i < Points.Length; i++)
				res.Points[i] = Points[i].Select(x => x.ToObject(false)).ToArray();
			FillBaseValues(res, environment);
			return res;
		}
	}
}
