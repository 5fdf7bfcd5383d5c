/*
 * Serializable begin marker for a group in the flattened operation list. It carries only the
 * designator, and ToObject builds an empty group that the reader in GeometryOperationData fills
 * with operations.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationBeginGroupData : GeometryOperationData
	{
		public GeometryOperationBeginGroupData()
		{
		}

		public GeometryOperationBeginGroupData(GeometryOperationGroup obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			Designator = obj.Designator;
		}

		[DataMember]
		public string Designator
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			return new GeometryOperationGroup()
			{ Designator = Designator };
		}
	}
}
