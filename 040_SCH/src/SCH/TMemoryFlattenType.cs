/*
 * Classifies flattened memory entries, and mfUnknown at 0 is the default.
 */
namespace SCH
{
public enum TMemoryFlattenType
{
mfUnknown = 0,
mfArchitectural = 1,
mfPhysicalMemory = 2,
mfMemory = 3,
mfReservedArea = 4,
mfSection = 5,
mfPeripheral = 6,
}
}
