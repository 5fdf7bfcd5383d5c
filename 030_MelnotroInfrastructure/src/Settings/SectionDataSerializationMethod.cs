using System.Runtime.Serialization;
using Melnotro.Infrastructure.Serialization;

namespace Melnotro.Infrastructure.Settings
{
	/// <summary>
	/// An alias for <see cref="Melnotro.Infrastructure.Serialization.SerializationKind"/> used in settings sections. Includes items <c>DataContract</c>, <c>Xml</c> and <c>Binary</c>.
	/// </summary>
	public enum SectionDataSerializationMethod
	{
		/// <summary>
		/// Serialize section data using a <see cref="DataContractSerializer"/>.
		/// </summary>
		DataContract = SerializationKind.DataContract,
		/// <summary>
		/// Serialize section data using an <see cref="XmlSerializer"/>.
		/// </summary>
		Xml = SerializationKind.Xml,
		/// <summary>
		/// Serialize section data using an <see cref="System.Runtime.Serialization.Formatters.Binary.BinaryFormatter"/>.
		/// </summary>
		Binary = SerializationKind.Binary,
	}
}
