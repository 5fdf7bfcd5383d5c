/*
 * Converts arc snap geometry between the runtime DrawingSnapPrimitiveArc and its serializable
 * record, copying the center, start, end and middle points plus the radius; each direction returns
 * null for null input. The two methods are plain static methods, not extension methods, so callers
 * name the class explicitly, as DrawingSnapPrimitiveData does.
 */
using System.Runtime.Serialization;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class DrawingSnapPrimitiveArcDataExtensions
{
	public static DrawingSnapPrimitiveArcData ToData(DrawingSnapPrimitiveArc obj)
	{
		if (obj == null) return null;
		return new DrawingSnapPrimitiveArcData()
		{
			Center = obj.Center.ToData(),
			StartPoint = obj.StartPoint.ToData(),
			EndPoint = obj.EndPoint.ToData(),
			MiddlePoint = obj.MiddlePoint.ToData(),
			Radius = obj.Radius
		};
	}

	public static DrawingSnapPrimitiveArc ToObject(DrawingSnapPrimitiveArcData data)
	{
		if (data == null) return null;
		return new()
		{
			Center = data.Center.ToObject(),
			StartPoint = data.StartPoint.ToObject(),
			EndPoint = data.EndPoint.ToObject(),
			MiddlePoint = data.MiddlePoint.ToObject(),
			Radius = data.Radius
		};
	}
}

[DataContract]
internal class DrawingSnapPrimitiveArcData
{
	[DataMember] public PointData Center { get; set; }
	[DataMember] public PointData StartPoint { get; set; }
	[DataMember] public PointData EndPoint { get; set; }
	[DataMember] public PointData MiddlePoint { get; set; }
	[DataMember] public double Radius { get; set; }
}
