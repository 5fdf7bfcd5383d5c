/*
 * Serialized form of a pop-clip geometry operation that stores only base-class fields and rebuilds
 * a new GeometryOperationPopClip when read back.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class GeometryOperationPopClipData: GeometryOperationData
    {
        public GeometryOperationPopClipData() : base()
        { }

        public GeometryOperationPopClipData(GeometryOperationPopClip obj, IFillDataEnvironment environment) : base(obj, environment)
        { }

        /// <summary>
        /// Builds the operation with no data taken from this record or from the environment.
        /// </summary>
        public override GeometryOperation ToObject(IFillObjectEnvironment environment) => new GeometryOperationPopClip();
    }
}
