/*
 * Holds the serialized form of a board's layer stack information: layer stacks, holes, layer
 * pairs, transmission line structure, a version number and a last-update time. Older member shapes
 * (LayerStack tuples, Holes, LayerPairs) sit beside newer ones, and Version tells the reader which
 * ones to use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using JetBrains.Annotations;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "LayerStackInformation")]
    internal class LayerStackInformationData : DrawingDocumentObjectBaseData
    {
        [DataMember]
        public IEnumerable<BoardLayerStackData> BoardLayerStackData { get; set; }

        [ObsoleteV18, CanBeNull]
        [DataMember]
        public IEnumerable<Tuple<string, IEnumerable<StackLayerBoardLayerData>>> LayerStack { get; set; }

        [ObsoleteV16, CanBeNull]
        [DataMember]
        public IEnumerable<DrawingBoardHoleData> Holes { get; set; }

        [DataMember]
        public IEnumerable<LayerStackBoardHoleData> HolesDatas { get; set; }

        [DataMember, ObsoleteV16]
        public IEnumerable<Tuple<int, int>> LayerPairs { get; set; }

        [DataMember]
        public IEnumerable<LayerPairsData> LayerPairsData { get; set; }

        /// <summary>
        /// ToData writes 2. ToObject reads stacks from LayerStack for 0 and 1, and reads integer
        /// LayerPairs only for 0.
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public TransmissionLineStructureData TransmissionLineStructure { get; set; }

        [DataMember]
        [ObsoleteV19]
        public DateTime LastUpdate { get; set; }
    }
}
