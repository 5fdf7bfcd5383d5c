/*
 * Order item variant for PCB fabrication, adding source and fabrication item revisions, subject
 * and package identifiers and URLs, a 3D preview address and a panel flag.
 */
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfOrderItemPcbFabDto : AmfOrderItemDto
    {
		/// <summary>
		/// SrcItemId and FabItemId each pair an item id with a revision id; a null one is left out
		/// of the output.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public AmfVaultItemIdDto SrcItemId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public AmfVaultItemIdDto FabItemId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string SubjectId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string PackageId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string PackageUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string PackageDownloadUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string PackageFileName { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Pcb3DPreviewUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IsPanel { get; set; }
	}
}
