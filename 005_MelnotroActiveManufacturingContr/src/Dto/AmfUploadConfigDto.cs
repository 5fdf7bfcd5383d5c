/*
 * Data contract describing an upload target: a type, an endpoint, a bucket and key prefix, and an
 * access key id with its secret.
 */
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfUploadConfigDto
    {
		[DataMember(EmitDefaultValue = false)]
		public string Type { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Endpoint { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Bucket { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Prefix { get; set; }

		/// <summary>
		/// Both key members are plain strings and are written whenever they are non-null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string AccessKeyId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string AccessKeySecret { get; set; }
	}
}
