using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Serialization
{
	/// <summary>
	/// Serialization kind.
	/// </summary>
	/// <seealso cref="Melnotro.Infrastructure.Serialization.SerializationConstants" />
	[DataContract(Namespace = SerializationConstants.ContractNamespace)]
	public enum SerializationKind
	{
		/// <summary>
		/// Serialization using an instance of <see cref="DataContractSerializer"/>.
		/// </summary>
		[EnumMember]
		DataContract,
		/// <summary>
		/// Serialization using an instance of <see cref="XmlSerializer"/>.
		/// </summary>
		[EnumMember]
		Xml,
		/// <summary>
		/// Serialization using an instance of <see cref="System.Runtime.Serialization.Formatters.Binary.BinaryFormatter"/>.
		/// </summary>
		[EnumMember]
		Binary,
		/// <summary>
		/// Serialization using an instance of <see cref="DataContractJsonSerializer"/>.
		/// </summary>
		[EnumMember]
		JsonDataContract,
	}
}
