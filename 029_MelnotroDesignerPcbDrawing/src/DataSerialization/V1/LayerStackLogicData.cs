/*
 * Describes how the logic of a layer stack table is stored: cell text per layer and column number,
 * column names, visible columns, hidden layers, a total name and value, and fill patterns.
 * Patterns and PatternsV2 hold the same entries, with the first key in two encodings; reading
 * prefers PatternsV2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = nameof(LayerStackLogic))]
    internal class LayerStackLogicData
    {
        /// <summary>
        /// Each tuple pairs one layer with its list of (column number, cell text) entries.
        /// </summary>
        [DataMember]
        public IEnumerable<Tuple<StackLayerBoardLayerData, IEnumerable<Tuple<int, string>>>> TableLayerValues { get; set; }

        [DataMember]
        public IEnumerable<KeyValuePair<int, string>> ColumnNames { get; set; }

        [DataMember]
        public IEnumerable<int> ShowedColumns { get; set; }

        [DataMember]
        public IEnumerable<StackLayerBoardLayerData> HidedLayers { get; set; }

        [DataMember]
        public string TotalName { get; set; }

        [DataMember]
        public string TotalValue { get; set; }

        [DataMember]
        public IEnumerable<Tuple<GoalTypeData, int, PatternDataData>> Patterns { get; set; }

        [DataMember]
        public IEnumerable<Tuple<int, int, PatternDataData>> PatternsV2 { get; set; }

    }
}
