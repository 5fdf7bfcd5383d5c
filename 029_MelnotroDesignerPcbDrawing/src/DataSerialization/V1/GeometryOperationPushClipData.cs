/*
 * Serializable form of an operation that pushes a clip rectangle. The rectangle is its only field
 * of its own, and ToObject rebuilds the operation from that rectangle alone.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationPushClipData : GeometryOperationData
	{
		public GeometryOperationPushClipData()
		{
		}

		public GeometryOperationPushClipData(GeometryOperationPushClip obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			Rect = RectData.FromObject(obj.Rect);
		}

		[DataMember]
		public RectData Rect
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			return new GeometryOperationPushClip
			{
				Rect = Rect.ToObject()
			};
		}
	}
}
