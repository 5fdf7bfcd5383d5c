/*
 * Placeholder operation with no fields of its own; rebuilding it gives null rather than an
 * operation.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationUnknownData : GeometryOperationData
	{
		public GeometryOperationUnknownData()
		{
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			return null;
		}
	}
}
