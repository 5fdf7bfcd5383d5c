/*
 * Converts a board layer stack between its document object and a data-contract record. ToData
 * copies the id, name and flex flag, maps each stack layer, and maps each named region's polygon
 * segments into data form. ToObject reverses each of these mappings and builds a new
 * BoardLayerStack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class BoardLayerStackDataExtensions
{
	public static BoardLayerStackData ToData(this BoardLayerStack obj)
	{
		// Stack and Regions are left as lazy LINQ queries over obj. They are only run when the
		// serializer enumerates them, so changes made to obj before then appear in the output.
		return new BoardLayerStackData
		{
			Id = obj.Id,
			Name = obj.Name,
			IsFlex = obj.IsFlex,
			Stack = obj.Stack.Select((Interfaces.Data.Document.Board.LayerStack.BoardLayer l) => l.ToData()),
			Regions = obj.Regions.Select((Tuple<string, DrawingPolySegment[]> p) => new Tuple<string, IEnumerable<DrawingPolySegmentData>>(p.Item1, p.Item2.Select(DrawingPolySegmentData.FromObject)))
		};
	}

	public static BoardLayerStack ToObject(this BoardLayerStackData data)
	{
		// Unlike ToData, every sequence here is materialized with ToArray, so the rebuilt stack no
		// longer depends on the data record. A null Stack or Regions makes Select throw.
		return new BoardLayerStack(data.Id, data.Name, data.IsFlex, data.Stack.Select((StackLayerBoardLayerData l) => l.ToObject()).ToArray(), data.Regions.Select((Tuple<string, IEnumerable<DrawingPolySegmentData>> p) => new Tuple<string, DrawingPolySegment[]>(p.Item1, p.Item2.Select((DrawingPolySegmentData r) => r.ToObject()).ToArray())).ToArray());
	}
}

[DataContract(Name = "BoardLayerStack")]
internal class BoardLayerStackData
{
	[DataMember]
	public string Id
	{
		get;
		set;
	}

	[DataMember]
	public string Name
	{
		get;
		set;
	}

	[DataMember]
	public bool IsFlex
	{
		get;
		set;
	}

	[DataMember]
	public IEnumerable<StackLayerBoardLayerData> Stack
	{
		get;
		set;
	}

	/// <summary>
	/// Each region is a pair of a string key and that region's outline segments.
	/// </summary>
	[DataMember]
	public IEnumerable<Tuple<string, IEnumerable<DrawingPolySegmentData>>> Regions
	{
		get;
		set;
	}
}
