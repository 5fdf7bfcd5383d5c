/*
 * Serializable form of an image drawing operation. It stores the encoded bitmap, the source and
 * destination rectangles and the alpha, and decodes the bytes again when the operation is rebuilt.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationImageData : GeometryOperationData
	{
		public GeometryOperationImageData()
		{
		}

		public GeometryOperationImageData(GeometryOperationImage obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			// The bitmap keeps its own raw format when it has one and falls back to PNG otherwise.
			Bitmap = obj.Bitmap.BitmapToArray(obj.Bitmap?.RawFormat ?? System.Drawing.Imaging.ImageFormat.Png);
			Source = RectData.FromObject(obj.Source);
			Dest = RectData.FromObject(obj.Dest);
			Alpha = obj.Alpha;
		}

		[DataMember]
		public byte[] Bitmap
		{
			get;
			set;
		}

		[DataMember]
		public RectData Source
		{
			get;
			set;
		}

		[DataMember]
		public RectData Dest
		{
			get;
			set;
		}

		[DataMember]
		public double Alpha
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			// The stream produced while decoding the bytes is kept as OriginalStream next to the
			// bitmap.
			System.IO.MemoryStream stream;
			return new GeometryOperationImage
			{
				Source = Source.ToObject(),
				Dest = Dest.ToObject(),
				Alpha = Alpha,
				Bitmap = Bitmap.ArrayToBitmap(out stream),
				OriginalStream = stream
			};
		}
	}
}
