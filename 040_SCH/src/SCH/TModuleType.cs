/*
 * Lists module types from 0 to 15. eModuleType_None is the last value, 15, not 0, so
 * default(TModuleType) is eModuleType_RAM_SinglePortBlock and an unset field does not read as
 * none.
 */
namespace SCH
{
public enum TModuleType
{
eModuleType_RAM_SinglePortBlock = 0,
eModuleType_RAM_SinglePortDistributed = 1,
eModuleType_ROM_SinglePortBlock = 2,
eModuleType_RAM_DualPortBlock = 3,
eModuleType_RAM_DualPortDistributed = 4,
eModuleType_ROM_DualPortBlock = 5,
eModuleType_ClockManager = 6,
eModuleType_AsynchronousFIFO = 7,
eModuleType_ADD = 8,
eModuleType_SUB = 9,
eModuleType_ALU = 10,
eModuleType_MUL = 11,
eModuleType_CMP = 12,
eModuleType_LVDSIN = 13,
eModuleType_LVDSOUT = 14,
eModuleType_None = 15,
}
}
