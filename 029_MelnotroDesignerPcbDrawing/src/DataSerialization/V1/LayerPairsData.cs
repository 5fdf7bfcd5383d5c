/*
 * Converts drill layer pairs between the document object and a versioned data record. Writing
 * always stamps Version 3 and fills both the older fields and the V3 fields. Reading chooses
 * fields by the stored Version and returns null when either layer id is missing. Layer stacks are
 * written both as names and as ids, and they are read from one list or the other depending on the
 * version.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Kernel;

using PCB;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class LayerPairsDataExtensions
{
	public static LayerPairsData ToLayerPairsData(this LayerPair obj, IEnumerable<BoardLayerStack> stacks)
	{
		// Names are taken only from stacks whose Id the pair lists. Ids with no matching stack are
		// missing from this list but kept in LayerStackGuids.
		IEnumerable<string> stackNames = from s in stacks.Where((BoardLayerStack s) => obj.LayerStackIds.Contains(s.Id))
			select s.Name;
		// For backdrill pairs the older LowLayer/HightLayer fields hold the ids swapped. For
		// example, a backdrill pair with low 5 and high 2 writes LowLayer 2 and HightLayer 5,
		// while LowLayerV3 and HightLayerV3 keep 5 and 2.
		return new LayerPairsData
		{
			Version = 3,
			LowLayer = ((obj.Kind == TDrillLayerPairType.Backdrill) ? obj.HighLayerId : obj.LowLayerId),
			HightLayer = ((obj.Kind == TDrillLayerPairType.Backdrill) ? obj.LowLayerId : obj.HighLayerId),
			LowLayerV3 = obj.LowLayerId,
			HightLayerV3 = obj.HighLayerId,
			IsBackDrill = (obj.Kind == TDrillLayerPairType.Backdrill),
			Kind = obj.Kind.ToDataV2(),
			LayerStackIds = stackNames,
			LayerStackGuids = obj.LayerStackIds.ToArray()
		};
	}

	public static LayerPair ToObject(this LayerPairsData data, BoardLayer[] stack, string[] stackIds)
	{
		int? lowLayerId;
		int? highLayerId;
		switch (data.Version)
		{
		// Version 0 stored layer types rather than ids, so each value is cast to LayerType and
		// looked up in the given stack.
		case 0:
			lowLayerId = stack.GetLayerId((LayerType)data.LowLayer);
			highLayerId = stack.GetLayerId((LayerType)data.HightLayer);
			break;
		case 1:
		case 2:
			lowLayerId = data.LowLayer;
			highLayerId = data.HightLayer;
			break;
		default:
			lowLayerId = data.LowLayerV3;
			highLayerId = data.HightLayerV3;
			break;
		}
		// A pair whose layers cannot be resolved is dropped by returning null, so callers must
		// handle a null result.
		if (!lowLayerId.HasValue || !highLayerId.HasValue)
		{
			return null;
		}
		// From version 2 on, stack ids come from LayerStackGuids, and before that from
		// LayerStackIds. If the chosen list is null, the caller's stackIds are used instead.
		string[] layerStackIds = ((data.Version >= 2) ? ((data.LayerStackGuids != null) ? data.LayerStackGuids.ToArray() : stackIds.ToArray()) : ((data.LayerStackIds != null) ? data.LayerStackIds.ToArray() : stackIds.ToArray()));
		TDrillLayerPairType tDrillLayerPairType = data.Kind.ToObject<TDrillLayerPairType>();
		// When Kind decodes to Regular but the IsBackDrill flag is set, the pair is read as a
		// backdrill, so data that marked backdrills only by the flag keeps its meaning.
		if (tDrillLayerPairType == TDrillLayerPairType.Regular && data.IsBackDrill)
		{
			tDrillLayerPairType = TDrillLayerPairType.Backdrill;
		}
		return new LayerPair(lowLayerId.Value, highLayerId.Value, tDrillLayerPairType, layerStackIds);
	}
}

[DataContract(Name = "LayerPairsData")]
internal class LayerPairsData
{
	[DataMember]
	public int Version
	{
		get;
		set;
	}

	[DataMember]
	[ObsoleteV19]
	public int LowLayer
	{
		get;
		set;
	}

	[DataMember]
	[ObsoleteV19]
	public int HightLayer
	{
		get;
		set;
	}

	[DataMember]
	public int LowLayerV3
	{
		get;
		set;
	}

	[DataMember]
	public int HightLayerV3
	{
		get;
		set;
	}

	[DataMember]
	[ObsoleteV19]
	public bool IsBackDrill
	{
		get;
		set;
	}

	[DataMember]
	public int Kind
	{
		get;
		set;
	}

	[DataMember]
	[ObsoleteV18]
	public IEnumerable<string> LayerStackIds
	{
		get;
		set;
	}

	[DataMember]
	public IEnumerable<string> LayerStackGuids
	{
		get;
		set;
	}
}
