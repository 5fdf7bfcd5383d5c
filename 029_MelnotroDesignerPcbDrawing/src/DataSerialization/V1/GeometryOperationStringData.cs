/*
 * Serializable form of a text drawing operation. Besides location, text and rotation it stores the
 * font as an id, the same way the base class stores pen and fill.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class GeometryOperationStringData : GeometryOperationData
	{
		public GeometryOperationStringData()
		{
		}

		public GeometryOperationStringData(GeometryOperationString obj, IFillDataEnvironment environment)
			: base(obj, environment)
		{
			Location = PointData.FromObject(obj.Location);
			Text = obj.Text;
			// The font id comes from the environment's font provider and is turned back into a
			// style by GetFontStyle on read, so reading needs an environment that knows the same
			// ids.
			FontId = environment.FontStyleIdProvider.GetResourceId(obj.Font);
			Rotation = obj.Rotation;
		}

		[DataMember]
		public PointData Location
		{
			get;
			set;
		}

		[DataMember]
		public string Text
		{
			get;
			set;
		}

		[DataMember]
		public int FontId
		{
			get;
			set;
		}

		[DataMember]
		public double Rotation
		{
			get;
			set;
		}

		public override GeometryOperation ToObject(IFillObjectEnvironment environment)
		{
			var res = new GeometryOperationString
			{
				Location = Location.ToObject(false),
				Text = Text,
				Font = environment.GetFontStyle(FontId),
				Rotation = Rotation
			};
			FillBaseValues(res, environment);
			return res;
		}
	}
}
