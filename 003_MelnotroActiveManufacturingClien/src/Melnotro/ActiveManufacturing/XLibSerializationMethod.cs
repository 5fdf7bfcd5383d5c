/*
 * Three serialization choices whose names and values match the first three members of
 * SerializationKind.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum XLibSerializationMethod
    {
        DataContract,
        Xml,
        Binary
    }
}
