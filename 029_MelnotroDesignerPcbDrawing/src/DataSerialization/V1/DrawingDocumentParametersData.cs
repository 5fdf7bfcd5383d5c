/*
 * Converts the document parameter set to and from a serializable contract. Saved parameters are
 * split by whether they carry a version, and versioned ones are filtered on load.
 */
using System.Linq;
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class DrawingDocumentParametersData
	{
		[DataMember]
		public DrawingDocumentParameterData[] PCBParameters
		{
			get;
			set;
		}

		[DataMember]
		public DrawingDocumentParameterData[] PCBParametersV2
		{
			get;
			set;
		}

		[ObsoleteV18]
		[DataMember]
		public DrawingDocumentParameterData[] ProjectParameters
		{
			get;
			set;
		}

		[DataMember]
		public DateTime LastUpdate
		{
			get;
			set;
		}

		/// <summary>
		/// Each source parameter is converted once, then routed by Version: null goes to
		/// PCBParameters and any other value to PCBParametersV2. For example, two unversioned and
		/// one versioned parameter give arrays of two and one. ProjectParameters come from the
		/// separate argument, not from obj.
		/// </summary>
		public static DrawingDocumentParametersData FromObject(DocumentParameters obj, System.Collections.Generic.IEnumerable<DrawingDocumentParameter> projectParameters)
		{
			var tmp = obj.SourceDocumentParameters.Select(p => DrawingDocumentParameterData.FromObject(p)).ToArray();

			return new DrawingDocumentParametersData
			{
				PCBParameters = tmp.Where(data => data.Version == null).ToArray(),
				PCBParametersV2 = tmp.Where(data => data.Version != null).ToArray(),
				ProjectParameters = projectParameters.Select(x => DrawingDocumentParameterData.FromObject(x)).ToArray(),
				LastUpdate = obj.LastUpdate
			};
		}

		public DocumentParameters ToObject()
		{
			return new DocumentParameters
			{
				SourceDocumentParameters = PCBParameters.Select(data => data.ToPCBParam()).Concat(
				EnumHelper.GetSafe(PCBParametersV2).Where(data => data.Version <= AppVersion.Current).Select(data => data.ToPCBParam())).ToList(),
				LastUpdate = LastUpdate,
			};
		}
	}
}
