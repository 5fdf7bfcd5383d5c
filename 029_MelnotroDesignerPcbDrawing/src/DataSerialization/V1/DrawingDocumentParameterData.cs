using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
	/// <summary>
	/// Serialized form of one document parameter. Version is the application version from which a
	/// reader may take the parameter; parameters without one are readable by every version.
	/// </summary>
	[DataContract]
	class DrawingDocumentParameterData
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public bool IsSystem { get; set; }

		[DataMember]
		public Version Version { get; set; }

		/// <summary>
		/// No parameter needs a newer reader, so Version stays null.
		/// </summary>
		public static DrawingDocumentParameterData FromObject(DrawingDocumentParameter obj)
		{
			return new DrawingDocumentParameterData
			{
				Name = obj.Name,
				Value = obj.Value,
				IsSystem = obj.IsSystem,
			};
		}

		/// <summary>
		/// A parameter of the source PCB document.
		/// </summary>
		public DrawingDocumentParameter ToPCBParam()
		{
			return new DrawingDocumentParameter
			{
				Name = Name,
				Value = Value,
				IsSystem = IsSystem,
				IsSourceDocumentParameter = true,
			};
		}
	}
}
