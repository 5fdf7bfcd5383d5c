/*
 * Converts a wiring diagram between WiringDiagramInformation and its stored form by splitting its
 * list of document geometries. The first geometry goes into the flat GeometryOperations, Bounds
 * and SourceDocumentName fields, and each later one goes into the HarnessGeometryInformation
 * array. ToObject rebuilds the first geometry from the flat fields and then appends the array
 * entries, so list order survives the round trip.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class WiringDiagramData
    {
        [ObsoleteV24]
        [DataMember]
        public GeometryOperationData[] GeometryOperations { get; set; }
        
        [ObsoleteV24]
        [DataMember]
        public RectData Bounds { get; set; }
        
        [ObsoleteV24]
        [DataMember]
        public string SourceDocumentName { get; set; }

        [DataMember]
        public HarnessGeometryInformationData[] HarnessGeometryInformation { get; set; }

        /// <summary>
        /// Requires at least one document geometry because index 0 is read. With three geometries,
        /// index 0 fills the flat fields and an array of length two holds indexes 1 and 2.
        /// </summary>
        public static WiringDiagramData ToData(WiringDiagramInformation obj, IFillDataEnvironment environment)
        {
            WiringDiagramData data = new WiringDiagramData()
            {
                GeometryOperations = GeometryOperationData
                    .GeometryOperationsToData(obj.DocumentGeometries[0].GeometryOperations, environment)
                    .ToArray(),
                Bounds = RectData.FromObject(obj.DocumentGeometries[0].Bounds),
                SourceDocumentName = obj.DocumentGeometries[0].SourceDocumentName,
                HarnessGeometryInformation = new HarnessGeometryInformationData[obj.DocumentGeometries.Count - 1]
            };

            for (int i = 1; i < obj.DocumentGeometries.Count; i++)
            {
                data.HarnessGeometryInformation[i - 1] =
                    HarnessGeometryInformationData.ToData(obj.DocumentGeometries[i], environment);
            }

            return data;
        }

        public WiringDiagramInformation ToObject(IFillObjectEnvironment environment)
        {
            WiringDiagramInformation obj = new WiringDiagramInformation();

            // Without flat GeometryOperations no geometry is built from the flat fields, so the
            // first array entry becomes the first geometry; a missing Bounds falls back to
            // InternalBounds.
            if (GeometryOperations != null)
            {
                HarnessGeometryInformation geometryInformation = new HarnessGeometryInformation()
                {
                    GeometryOperations = GeometryOperationData.GeometryOperationsToObject(GeometryOperations, environment),
                    SourceDocumentName = SourceDocumentName
                };

                geometryInformation.Bounds = Bounds?.ToObject() ?? geometryInformation.InternalBounds;

                obj.AddDocumentGeometry(geometryInformation);
            }

            if (HarnessGeometryInformation != null)
            {
                foreach (var geometryInformation in HarnessGeometryInformation)
                {
                    obj.AddDocumentGeometry(geometryInformation.ToObject(environment));
                }
            }
            
            return obj;
        }
    }
}
