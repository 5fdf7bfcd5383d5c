/*
 * Stores the per-layer primitive geometry of a board, with a last-update timestamp taken from the
 * source document. On load, the timestamp is not kept on the object but handed to the environment
 * through AddUpdateDate. LastUpdate is marked ObsoleteV19 but is still written and read.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Linq;
using System;
using System.ComponentModel;

using PCB;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "BoardLayersGeometryInformation")]
    internal class BoardLayersGeometryInformationData : DrawingDocumentObjectBaseData
    {
        [DataMember]
        public BoardLayerPrimitivesGeometryData[] LayersGeometry { get; set; }

        [DataMember]
        [ObsoleteV19]
        public DateTime LastUpdate { get; set; }

        public static BoardLayersGeometryInformationData FromObject(BoardLayersGeometryInformation obj, IFillDataEnvironment environment)
        {
            // A null LayersGeometry is saved as null. A missing board LastUpdate is saved as
            // DateTime.MinValue, so the field always holds a value.
            var result = new BoardLayersGeometryInformationData
            {
                LayersGeometry = obj.LayersGeometry == null ? null :
                                 obj.LayersGeometry.Select(BoardLayerPrimitivesGeometryData.FromObject).ToArray(),
                LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? DateTime.MinValue
            };

            return result;
        }

        public BoardLayersGeometryInformation ToObject(IFillObjectEnvironment environment)
        {
            var result = new BoardLayersGeometryInformation
            {
                LayersGeometry = LayersGeometry?.Select(x => x.ToObject()).ToArray()
            };

            // This is the only use of LastUpdate on load: the environment receives the date, even
            // when it is DateTime.MinValue.
            environment.AddUpdateDate(LastUpdate);
            return result;
        }
    }
}
