/*
 * Maps a snap primitive to and from its serialized record. Snap type and designation travel as
 * ints, the arc goes through DrawingSnapPrimitiveArcDataExtensions, and point arrays are converted
 * element by element. PointsZ is cloned, so the record and the object do not share one array. Null
 * input gives null in both directions.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class DrawingSnapPrimitiveDataExtensions
{
	public static DrawingSnapPrimitiveData ToData(this DrawingSnapPrimitive obj)
	{
		if (obj == null) return null;
		return new()
		{
			SnapType = obj.SnapType.ToDataV2(),
			SnapDesignation = obj.SnapDesignation.ToDataV2(),
			Arc = DrawingSnapPrimitiveArcDataExtensions.ToData(obj.Arc),
			Points = obj.Points?.Select(x => x.ToData()).ToArray(),
			PointsZ = (double[])obj.PointsZ?.Clone(),
			GroupId = obj.GroupId,
			ItemId = obj.ItemId
		};
	}

	public static DrawingSnapPrimitive ToObject(this DrawingSnapPrimitiveData data)
	{
		if (data == null) return null;
		var obj = new DrawingSnapPrimitive()
		{
			SnapType = data.SnapType.ToObject<DrawingSnapType>(),
			SnapDesignation = data.SnapDesignation.ToObject<DrawingSnapDesignation>(),
			Arc = DrawingSnapPrimitiveArcDataExtensions.ToObject(data.Arc),
			Points = data.Points?.Select(x => x.ToObject()).ToArray(),
			PointsZ = (double[])data.PointsZ?.Clone(),
			GroupId = data.GroupId,
			ItemId = data.ItemId
		};

		// Records without depth values still load with one Z per point, all zero: three points and
		// no PointsZ give {0, 0, 0}. A stored PointsZ is kept as is, even if its length differs
		// from Points.
		if (obj.Points != null && obj.PointsZ==null)
		{
			obj.PointsZ = obj.Points.Select(p => 0.0).ToArray();
		}

		return obj;
	}
}

[DataContract]
internal class DrawingSnapPrimitiveData
{
	[DataMember] public int SnapType { get; set; }
	[DataMember] public int SnapDesignation { get; set; }
	[DataMember] public DrawingSnapPrimitiveArcData Arc { get; set; }
	[DataMember] public PointData[] Points { get; set; }
	[DataMember] public double[] PointsZ { get; set; }
	[DataMember] public string GroupId { get; set; }
	[DataMember] public string ItemId { get; set; }
}
