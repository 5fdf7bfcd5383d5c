/*
 * Classifies a core: 0 is none, 1 to 3 are processor kinds, 4 and 5 are memory kinds, 6 is an
 * instrument and 7 is a clock manager.
 */
namespace SCH
{
public enum TNexusCoreKind
{
eNexusCoreKind_None = 0,
eNexusCoreKind_Processor_OCDS = 1,
eNexusCoreKind_Processor_Standard = 2,
eNexusCoreKind_Processor_Hard = 3,
eNexusCoreKind_Memory_Program = 4,
eNexusCoreKind_Memory_Data = 5,
eNexusCoreKind_Instrument = 6,
eNexusCoreKind_ClockManager = 7,
}
}
