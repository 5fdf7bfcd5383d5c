/*
 * Serializable form of a rounded rectangle. It stores the rectangle and the Radius as a size, with
 * shared style values handled by the base class.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationRoundedRectangleData : GeometryOperationData
	{
		public GeometryOperationRoundedRectangleData()
		{
		}

		public GeometryOperationRoundedRectangleData(GeometryOperationRoundedRectangle obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			Rect = RectData.FromObject(obj.Rect);
			Radius = SizeData.FromObject(obj.Radius);
		}

		[DataMember]
		public RectData Rect
		{
			get;
			set;
		}

		[DataMember]
		public SizeData Radius
		{
			get;
			set;
		}

		/// <summary>
		/// Rect and Radius are converted back first, then pen, fill, pattern and snap values are
		/// resolved through the environment.
		/// </summary>
		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			var res = new GeometryOperationRoundedRectangle
			{
				Rect = Rect.ToObject(),
				Radius = Radius.ToObject()
			};
			FillBaseValues(res, environment);
			return res;
		}
	}
}
