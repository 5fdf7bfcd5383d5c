/*
 * Converts a LayerStackLogic to and from LayerStackLogicData. ToData flattens the table, columns,
 * hidden layers and patterns into arrays. ToObject sets the simple members directly, then replays
 * the patterns through SetPatternData and each cell through SetTableValue. Null input gives null
 * in both directions.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class LayerStackLogicDataExtension
    {
        public static LayerStackLogicData ToData(this LayerStackLogic obj, IFillDataEnvironment environment)
        {
            if (obj is null) return null;

            // ToArray materializes every sequence, so the stored data does not depend on lazy
            // queries over the live logic object.
            var item = new LayerStackLogicData
            {
                TableLayerValues = obj.LayerTableValues
                    .Select(i => new Tuple<StackLayerBoardLayerData, IEnumerable<Tuple<int, string>>>(i.Item1.ToData()! , i.Item2.Select(l => Tuple.Create(l.Item1, l.Item2)).ToArray()))
                    .ToArray(),
                ColumnNames = obj.ColumnNames.ToArray(),
                ShowedColumns = obj.ShowedColumns.ToArray(),
                HidedLayers = obj.HidedBoardLayers?.Select(i => i.ToData()!).ToArray() ?? Enumerable.Empty<StackLayerBoardLayerData>(),
                TotalName = obj.TotalName,
                TotalValue = obj.TotalValue,
                Patterns = obj.Patterns
                    .Select(i => new Tuple<GoalTypeData, int, PatternDataData>(i.Item1.ToData(), i.Item2.ToDataV2(), i.Item3.ToData()))
                    .ToArray(),
                PatternsV2 = obj.Patterns
                    .Select(i => new Tuple<int, int, PatternDataData>(i.Item1.ToDataV2(), i.Item2.ToDataV2(), i.Item3.ToData()))
                    .ToArray()
            };
            return item;
        }

        public static LayerStackLogic? ToObject(this LayerStackLogicData data, IFillObjectEnvironment environment)
        {
            // A null data object yields a null logic, matching ToData's handling of null.
            if (data is null) return null;

            var item = new LayerStackLogic
            {
                ColumnNames = data.ColumnNames.ToArray(),
                ShowedColumns = data.ShowedColumns.ToArray(),
                HidedBoardLayers = data.HidedLayers?.Select(i => i.ToObject()!).ToArray() ?? Enumerable.Empty<BoardLayer>(),
                TotalValue = data.TotalValue,
                TotalName = data.TotalName
            };

            // When PatternsV2 is absent, the patterns are taken from Patterns instead, whose first
            // element is the GoalTypeData form.
            if (data.PatternsV2 is not null)
            {
                foreach (var (colorKey, diKey, patternData) in data.PatternsV2)
                {
                    item.SetPatternData(colorKey.ToObject<GoalType>(), diKey.ToObject<DielectricType>(), patternData.ToObj()!);
                }
            }
            else
            {
                foreach (var (colorKey, diKey, patternData) in data.Patterns)
                {
                    item.SetPatternData(colorKey.ToObject(), diKey.ToObject<DielectricType>(), patternData.ToObj()!);
                }
            }

            // Each row's layer is converted once and then reused for every cell in that row.
            foreach (var valueSet in data.TableLayerValues)
            {
                var layer = valueSet.Item1.ToObject();
                foreach (var (column, value) in valueSet.Item2)
                {
                    item.SetTableValue(layer, column, value);
                }
            }

            return item;
        }
    }
}
