/*
 * Maps one primitive geometry item, made of arcs, unis, polygons and counter holes, to and from a
 * serializable record. Each element goes through its own data type's FromObject or ToObject.
 */
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "PrimitiveItem")]
internal class BoardPrimitiveGeometryItemData
{
	[DataMember]
	public BoardGeometryArcData[] Arcs
	{
		get;
		set;
	}

	[DataMember]
	public BoardGeometryUniData[] Unis
	{
		get;
		set;
	}

	[DataMember]
	public BoardGeometryPolygonData[] Polygons
	{
		get;
		set;
	}

	/// <summary>
	/// This is the only list allowed to be null, so data without counter holes round-trips as null
	/// rather than as an empty array.
	/// </summary>
	[DataMember]
	public BoardGeometryCounterHoleData[] CounterHoles
	{
		get;
		set;
	}

	public static BoardPrimitiveGeometryItemData FromObject(BoardPrimitiveGeometryItem obj)
	{
		// Arcs, Unis and Polygons must be non-null or Select throws. CounterHoles uses ?., so a
		// null list stays null.
		return new BoardPrimitiveGeometryItemData
		{
			Arcs = obj.Arcs.Select((BoardGeometryArc x) => BoardGeometryArcData.FromObject(x)).ToArray(),
			Unis = obj.Unis.Select((BoardGeometryUni x) => BoardGeometryUniData.FromObject(x)).ToArray(),
			Polygons = obj.Polygons.Select((BoardGeometryPolygon x) => BoardGeometryPolygonData.FromObject(x)).ToArray(),
			CounterHoles = obj.CounterHoles?.Select((BoardGeometryCounterHole x) => BoardGeometryCounterHoleData.FromObject(x)).ToArray()
		};
	}

	/// <summary>
	/// Mirrors FromObject with the same null rule: CounterHoles may be absent in stored data and is
	/// carried through as null.
	/// </summary>
	public BoardPrimitiveGeometryItem ToObject()
	{
		return new BoardPrimitiveGeometryItem
		{
			Arcs = Arcs.Select((BoardGeometryArcData x) => x.ToObject()).ToArray(),
			Unis = Unis.Select((BoardGeometryUniData x) => x.ToObject()).ToArray(),
			Polygons = Polygons.Select((BoardGeometryPolygonData x) => x.ToObject()).ToArray(),
			CounterHoles = CounterHoles?.Select((BoardGeometryCounterHoleData x) => x.ToObject()).ToArray()
		};
	}
}
