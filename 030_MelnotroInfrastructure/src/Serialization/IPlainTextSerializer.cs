namespace Melnotro.Infrastructure.Serialization
{
	/// <summary>
	/// A plain text serializer.
	/// </summary>
	public interface IPlainTextSerializer
	{
		/// <summary>
		/// Serializes the specified object.
		/// </summary>
		/// <param name="data">The object.</param>
		/// <returns>String text.</returns>
		string Serialize(object data);

		/// <summary>
		/// Deserializes the specified object from text.
		/// </summary>
		/// <param name="text">The text to deserialize.</param>
		/// <returns>Deserialized object.</returns>
		object Deserialize(string text);
	}
}
