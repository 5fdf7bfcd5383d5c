/*
 * Converts a layer stack hole between the document object and its data-contract record. The hole
 * carries geometry items, tolerances, pad shapes, end layers and via settings. Enum values are
 * stored as ints, many through ToDataV2 and ToObject<T>. The hole type is written twice, once
 * through the older converter and once as HoleTypeV2. A backdrill's parent is stored as an index
 * obtained from a caller-supplied function rather than as a reference. ToObject does not read
 * ParentIndex back, so the parent link is not restored here.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Kernel;

using PCB;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class LayerStackBoardHoleDataExtensions
{
	/// <summary>
	/// toIndexFunc is called only for a backdrill hole that has a parent; every other hole gets
	/// ParentIndex -1. Geometry must be non-null, because Select is called on it directly.
	/// </summary>
	public static LayerStackBoardHoleData ToData(this LayerStackBoardHole obj, Func<LayerStackBoardHole, int> toIndexFunc)
	{
		return new LayerStackBoardHoleData
		{
			Designator = obj.Designator,
			CenterPoint = PointData.FromObject(obj.CenterPoint),
			Geometry = obj.Geometry.Select((BoardPrimitiveGeometryItem x) => BoardPrimitiveGeometryItemData.FromObject(x)).ToArray(),
			HoleType = DrawingBoardHoleTypeDataConverter.FromObject(obj.HoleType),
			HoleTypeV2 = obj.HoleType.ToDataV2(),
			Rotation = obj.Rotation,
			HoleSize = obj.HoleSize,
			PlusTolerance = obj.PlusTolerance,
			PlusToleranceDefined = obj.PlusToleranceDefined,
			MinusTolerance = obj.MinusTolerance,
			MinusToleranceDefined = obj.MinusToleranceDefined,
			StateHoleType = (int)obj.StateHoleType,
			Lenght = obj.Lenght,
			Plated = obj.Plated,
			TopShape = (int)obj.TopShape,
			BottomShape = (int)obj.BottomShape,
			TopLayerId = obj.TopLayerId,
			BottomLayerId = obj.BottomLayerId,
			TopLayerName = obj.TopLayerName,
			BottomLayerName = obj.BottomLayerName,
			Template = obj.Template,
			Description = obj.Description,
			IsBackdrill = obj.IsBackdrill,
			ParentIndex = ((obj.IsBackdrill && obj.Parent != null) ? toIndexFunc(obj.Parent) : (-1)),
			ViaType = obj.ViaType.ToDataV2(),
			PreferredDrillSymbolCode = obj.PreferredDrillSymbolCode,
			Angle = obj.Angle,
			Depth = obj.Depth,
			CounterHoleDirection = obj.CounterHoleDirection.ToDataV2(),
			ViaStructureType = obj.ViaStructureType.ToDataV2(),
			ViaStructureSide = obj.ViaStructureSide.ToDataV2()
		};
	}

	public static LayerStackBoardHole ToObject(this LayerStackBoardHoleData data)
	{
		// HoleType is decoded from HoleTypeV2, with the value from the obsolete HoleType field
		// given as the default argument. Plated is forced to false for any backdrill hole,
		// whatever the stored flag says.
		LayerStackBoardHole obj = new LayerStackBoardHole
		{
			Designator = data.Designator,
			CenterPoint = data.CenterPoint.ToObject(false),
			Geometry = data.Geometry.Select((BoardPrimitiveGeometryItemData x) => x.ToObject()).ToArray(),
			HoleType = data.HoleTypeV2.ToObject<DrawingBoardHoleType>(DrawingBoardHoleTypeDataConverter.ToObject(data.HoleType)),
			Rotation = data.Rotation,
			HoleSize = data.HoleSize,
			PlusTolerance = data.PlusTolerance,
			PlusToleranceDefined = data.PlusToleranceDefined,
			MinusTolerance = data.MinusTolerance,
			MinusToleranceDefined = data.MinusToleranceDefined,
			StateHoleType = (TExtendedHoleType)data.StateHoleType,
			Lenght = data.Lenght,
			Plated = (!data.IsBackdrill && data.Plated),
			TopShape = (TShape)data.TopShape,
			BottomShape = (TShape)data.BottomShape,
			TopLayerId = data.TopLayerId,
			BottomLayerId = data.BottomLayerId,
			TopLayerName = data.TopLayerName,
			BottomLayerName = data.BottomLayerName,
			Template = data.Template,
			Description = data.Description,
			IsBackdrill = data.IsBackdrill,
			ViaType = data.ViaType.ToObject<TViaType>(),
			PreferredDrillSymbolCode = data.PreferredDrillSymbolCode,
			Angle = data.Angle,
			Depth = data.Depth,
			CounterHoleDirection = data.CounterHoleDirection.ToObject<CounterHoleDirection>(),
			ViaStructureType = data.ViaStructureType.ToObject<TViaStructureType>(),
			ViaStructureSide = data.ViaStructureSide.ToObject<TViaStructureFeatureSide>()
		};
		// A ViaType that decodes to InvalidVia is replaced based on the backdrill flag. For
		// example, a record with InvalidVia and IsBackdrill false comes back as Thru, and one with
		// IsBackdrill true comes back as BackdrillHole.
		if (obj.ViaType == TViaType.InvalidVia)
		{
			if (obj.IsBackdrill)
			{
				obj.ViaType = TViaType.BackdrillHole;
			}
			else
			{
				obj.ViaType = TViaType.Thru;
			}
		}
		return obj;
	}
}

/// <summary>
/// All members are plain values, strings or other data records, and enums are held as ints so the
/// contract serializer can write them directly.
/// </summary>
[DataContract(Name = "LayerStackHole")]
internal class LayerStackBoardHoleData
{
	[DataMember]
	public BoardPrimitiveGeometryItemData[] Geometry
	{
		get;
		set;
	}

	/// <summary>
	/// Still written by ToData alongside HoleTypeV2, and used on read only as the default value
	/// passed when decoding HoleTypeV2.
	/// </summary>
	[DataMember]
	[ObsoleteV19]
	public DrawingBoardHoleTypeData HoleType
	{
		get;
		set;
	}

	/// <summary>
	/// Nullable, so a null value is passed to ToObject&lt;DrawingBoardHoleType&gt; along with the
	/// default taken from HoleType.
	/// </summary>
	[DataMember]
	public int? HoleTypeV2
	{
		get;
		set;
	}

	[DataMember]
	public string PrimitiveName
	{
		get;
		set;
	}

	[DataMember]
	public PointData CenterPoint
	{
		get;
		set;
	}

	[DataMember]
	public string Designator
	{
		get;
		set;
	}

	[DataMember]
	public double Rotation
	{
		get;
		set;
	}

	[DataMember]
	public double HoleSize
	{
		get;
		set;
	}

	[DataMember]
	public double PlusTolerance
	{
		get;
		set;
	}

	[DataMember]
	public bool PlusToleranceDefined
	{
		get;
		set;
	}

	[DataMember]
	public double MinusTolerance
	{
		get;
		set;
	}

	[DataMember]
	public bool MinusToleranceDefined
	{
		get;
		set;
	}

	[DataMember]
	public int StateHoleType
	{
		get;
		set;
	}

	[DataMember]
	public double Lenght
	{
		get;
		set;
	}

	[DataMember]
	public bool Plated
	{
		get;
		set;
	}

	[DataMember]
	public int TopShape
	{
		get;
		set;
	}

	[DataMember]
	public int BottomShape
	{
		get;
		set;
	}

	[DataMember]
	public int TopLayerId
	{
		get;
		set;
	}

	[DataMember]
	public int BottomLayerId
	{
		get;
		set;
	}

	[DataMember]
	public string TopLayerName
	{
		get;
		set;
	}

	[DataMember]
	public string BottomLayerName
	{
		get;
		set;
	}

	[DataMember]
	public string Template
	{
		get;
		set;
	}

	[DataMember]
	public string Description
	{
		get;
		set;
	}

	[DataMember]
	public bool IsBackdrill
	{
		get;
		set;
	}

	/// <summary>
	/// Holds the index returned by toIndexFunc for a backdrill with a parent, and -1 otherwise.
	/// </summary>
	[DataMember]
	public int ParentIndex
	{
		get;
		set;
	}

	/// <summary>
	/// Stored through ToDataV2. On read, a value that decodes to InvalidVia is replaced in
	/// ToObject.
	/// </summary>
	[DataMember]
	public int ViaType
	{
		get;
		set;
	}

	[DataMember]
	public int? PreferredDrillSymbolCode
	{
		get;
		set;
	}

	[DataMember]
	public double Angle
	{
		get;
		set;
	}

	[DataMember]
	public double Depth
	{
		get;
		set;
	}

	[DataMember]
	public int CounterHoleDirection
	{
		get;
		set;
	}

	[DataMember]
	public int ViaStructureType
	{
		get;
		set;
	}

	[DataMember]
	public int ViaStructureSide
	{
		get;
		set;
	}
}
