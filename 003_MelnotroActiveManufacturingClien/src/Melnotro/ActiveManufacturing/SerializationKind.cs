/*
 * Four serialization choices, numbered 0 to 3 in declaration order.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum SerializationKind
    {
        DataContract,
        Xml,
        Binary,
        JsonDataContract
    }
}
