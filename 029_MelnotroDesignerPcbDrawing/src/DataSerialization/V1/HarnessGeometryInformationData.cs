/*
 * Converts harness geometry (its geometry operations, bounds and source document name) to a
 * serializable record and back. Operations go through GeometryOperationData with the environment
 * in both directions. On load, stored bounds are used when present; otherwise they are taken from
 * the rebuilt object's InternalBounds.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class HarnessGeometryInformationData
    {
        [DataMember]
        public GeometryOperationData[] GeometryOperations { get; set; }
        
        [DataMember]
        public RectData Bounds { get; set; }
        
        [DataMember]
        public string SourceDocumentName { get; set; }

        public static HarnessGeometryInformationData ToData(HarnessGeometryInformation obj, IFillDataEnvironment environment)
        {
            return new HarnessGeometryInformationData()
            {
                GeometryOperations = GeometryOperationData.GeometryOperationsToData(obj.GeometryOperations, environment).ToArray(),
                Bounds = RectData.FromObject(obj.Bounds),
                SourceDocumentName = obj.SourceDocumentName
            };
        }

        public HarnessGeometryInformation ToObject(IFillObjectEnvironment environment)
        {
            // Operations are converted first because the constructor takes them along with the
            // source document name.
            var result = new HarnessGeometryInformation(GeometryOperationData.GeometryOperationsToObject(GeometryOperations, environment), SourceDocumentName);

            if (Bounds != null)
            {
                result.Bounds = Bounds.ToObject();
            }
            else
            {
                // A record without Bounds takes them from InternalBounds, so this method never
                // leaves Bounds unset.
                result.Bounds = result.InternalBounds; 
            }

            return result;
        }
    }
}
