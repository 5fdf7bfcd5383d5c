/*
 * Converts layer stack information between its runtime object and its serialized data, in both
 * directions. Holes are written with cross-references by array index and rebuilt in two passes, so
 * backdrill parents point at the rebuilt objects. Reading branches on the stored Version: old
 * versions rebuild stacks and layer pairs from the legacy members, and newer ones use their
 * dedicated data lists. GetLayerId resolves a layer type against a stack for the oldest layer-pair
 * format.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Document;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Document.Board.Serialization.V1;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.TransmissionLines;

using JetBrains.Annotations;

using Tuple = System.Tuple;
using TDrillLayerPairType = PCB.TDrillLayerPairType;

using BoardLayer = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.BoardLayer;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class LayerStackInformationDataExtensions
    {
        public static LayerStackBoardHoleData[] GetRelatedDrawingBoardHoleData(this IEnumerable<LayerStackBoardHole> holes)
        {
            var holesArray = holes.ToArray();
            // Maps each hole to its position in the array; a hole that occurs twice makes
            // ToDictionary throw.
            var holeDictionary = holesArray.Select((hole, i) => Tuple.Create(hole, i)).ToDictionary(tuple => tuple.Item1, tuple => tuple.Item2);
            // The lookup lets each hole's data name other holes by index; it throws for a hole
            // outside this array.
            return holesArray.Select(hole => hole.ToData(boardHole => holeDictionary[boardHole])).ToArray();
        }

        public static LayerStackBoardHole[] GetRelatedDrawingBoardHoles([CanBeNull] this IEnumerable<LayerStackBoardHoleData> boardHolesData)
        {
            if (boardHolesData == null)
                return null;

            var holesDataArray = boardHolesData.ToArray();
            var holesArray = holesDataArray.Select(data => data.ToObject()).ToArray();

            // A second pass is needed because a parent may come later in the array than its
            // backdrill. Parent is set only for backdrills whose ParentIndex is in range, so -1 or
            // a stale index leaves it unset.
            for (var i = 0; i < holesArray.Length; i++)
            {
                var holeData = holesDataArray[i];
                var hole = holesArray[i];
                var parentIndex = holeData.ParentIndex;
                if (holeData.IsBackdrill && parentIndex >= 0 && parentIndex < holesArray.Length)
                {
                    hole.Parent = holesArray[parentIndex];
                }
            }

            return holesArray;
        }

        public static LayerStackInformationData ToData(this LayerStackInformation obj, IFillDataEnvironment environment)
        {
            var result = new LayerStackInformationData
            {
                Version = 2,
                LayerStack = obj.Stacks.Values.Select(s => new Tuple<string, IEnumerable<StackLayerBoardLayerData>>(s.Name, s.Stack.HavingOne(l => l.Id).Select(l => l.ToData()))),
                BoardLayerStackData = obj.Stacks.Values.Select(s => s.ToData()),
                HolesDatas = obj.Holes.GetRelatedDrawingBoardHoleData(),
                LayerPairsData = obj.LayerPairs?.Select(i => i.ToLayerPairsData(obj.Stacks.Values)).ToArray() ?? Enumerable.Empty<LayerPairsData>(),
                TransmissionLineStructure = TransmissionLineStructureData.FromObject(obj.TransmissionLines, environment),
                LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? DateTime.MinValue
            };
            return result;
        }

        public static LayerStackInformation ToObject(this LayerStackInformationData data, IFillObjectEnvironment environment)
        {
            var boardLayerStacks = data.LayerStack.Select(i => new Tuple<string, BoardLayer[]>(i.Item1, i.Item2.Select(l => l.ToObject()).ToArray())).ToArray();
            // The first stack is the master stack that layer pairs are resolved against; with no
            // stacks an empty array is used.
            var masterStack = boardLayerStacks.Length > 0 ? boardLayerStacks[0].Item2 : new BoardLayer[0];
            var stackIds = boardLayerStacks.Select(tuple => tuple.Item1).ToArray();

            BoardLayerStack[] layerStacks;
            List<LayerPair> layerPairs;
            LayerStackBoardHole[] holes;

            switch (data.Version)
            {
                case 0:
                case 1:
                    var index = 0;
                    var nameCounter = new Dictionary<string, int>();
                    layerStacks = new BoardLayerStack[boardLayerStacks.Length];
                    foreach (var item in boardLayerStacks)
                    {
                        // Duplicate stack names get a numeric suffix to form unique ids: names
                        // Main, Main, Alt, Main give ids Main, Main_1, Alt, Main_2, while each
                        // name stays as stored. When TryGetValue fails, count is 0, so a first
                        // occurrence keeps the plain name.
                        int count;
                        if (nameCounter.TryGetValue(item.Item1, out count))
                        {
                            nameCounter[item.Item1] = ++count;
                        }
                        else
                        {
                            nameCounter.Add(item.Item1, 0);
                        }
                        var stackId = count == 0 ? item.Item1 : $"{item.Item1}_{count}";
                        layerStacks[index++] = new BoardLayerStack(stackId, item.Item1, false, item.Item2, null);
                    }
                    break;
                default:
                    layerStacks = data.BoardLayerStackData.Select(d => d.ToObject()).ToArray();
                    break;
            }
            // Version 0 stored pairs as layer type numbers. Each is looked up in the master stack,
            // and a pair with a missing layer is dropped. The rest get the default drill pair type
            // and every stack id.
            if (data.Version == 0)
            {
                layerPairs = new List<LayerPair>();
                if (data.LayerPairs != null)
                {
                    foreach (var pair in data.LayerPairs)
                    {
                        var first = GetLayerId(masterStack, (LayerType)pair.Item1);
                        var second = GetLayerId(masterStack, (LayerType)pair.Item2);
                        if (first != null && second != null)
                        {
                            layerPairs.Add(new LayerPair(first.Value, second.Value, default(TDrillLayerPairType), stackIds));
                        }
                    }
                }
            }
            else
            {
                // Null results are filtered out.
                layerPairs = data.LayerPairsData.Select(d => d.ToObject(masterStack, stackIds)).Where(p => p != null).ToList();
            }

            // Newer hole data wins: the legacy Holes list is read only when HolesDatas is null,
            // and holes stays null when both are null.
            holes = data.HolesDatas.GetRelatedDrawingBoardHoles() ?? data.Holes?.Select(holeData => holeData.ToLayerStackBoardHole(type => (int)type)).ToArray();

            var result = new LayerStackInformation(layerStacks, holes, layerPairs.ToArray())
            {
                TransmissionLines = data.TransmissionLineStructure?.ToObject(environment)
            };
            // The stored time is reported to the environment; ToData writes DateTime.MinValue when
            // the board has no update time.
            environment.AddUpdateDate(data.LastUpdate);
            return result;
        }

        /// <summary>
        /// Returns the Id of the first layer of the given type, or null when the stack has none.
        /// </summary>
        public static int? GetLayerId(this IEnumerable<BoardLayer> stack, LayerType layerType)
        {
            return stack.FirstOrDefault(layer => layer.LayerType == layerType)?.Id;
        }
    }
}
