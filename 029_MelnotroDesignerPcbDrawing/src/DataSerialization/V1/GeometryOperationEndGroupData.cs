/*
 * Serialized form of an end-of-group geometry operation, holding only the base-class fields and
 * producing no operation object when read back.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class GeometryOperationEndGroupData : GeometryOperationData
    {
        public GeometryOperationEndGroupData() : base()
        { }

        public GeometryOperationEndGroupData(GeometryOperationGroup obj, IFillDataEnvironment environment) : base(obj, environment)
        { }

        /// <summary>
        /// Returns null, so loading this record yields no operation.
        /// </summary>
        public override GeometryOperation ToObject(IFillObjectEnvironment environment) => null;
    }
}
