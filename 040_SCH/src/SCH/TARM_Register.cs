/*
 * Identifies ARM registers and their banked copies by integer index, using every value from 0 to
 * 46 exactly once.
 */
namespace SCH
{
public enum TARM_Register
{
eARM_Register_R0 = 0,
eARM_Register_R1 = 1,
eARM_Register_R2 = 2,
eARM_Register_R3 = 3,
eARM_Register_R4 = 4,
eARM_Register_R5 = 5,
eARM_Register_R6 = 6,
eARM_Register_R7 = 7,
eARM_Register_R8 = 8,
eARM_Register_R9 = 9,
eARM_Register_R10 = 10,
eARM_Register_R11 = 11,
eARM_Register_R12 = 12,
eARM_Register_R13 = 13,
eARM_Register_R14 = 14,
eARM_Register_R15 = 15,
/// <summary>
/// Values 0 to 15 equal the register number in each name, so casting an index r in that range gives
/// R&lt;r&gt;. CPSR, SPSR, TBIT and LC follow at 16 to 19.
/// </summary>
eARM_Register_CPSR = 16,
eARM_Register_SPSR = 17,
eARM_Register_TBIT = 18,
eARM_Register_LC = 19,
/// <summary>
/// From 20 on, the copies are grouped by the suffix of their names: USR at 20 to 26, SVC at 27 to
/// 29, ABT at 30 to 32, UND at 33 to 35, IRQ at 36 to 38 and FIQ at 39 to 46.
/// </summary>
eARM_Register_R8_USR = 20,
eARM_Register_R9_USR = 21,
eARM_Register_R10_USR = 22,
eARM_Register_R11_USR = 23,
eARM_Register_R12_USR = 24,
eARM_Register_R13_USR = 25,
eARM_Register_R14_USR = 26,
eARM_Register_R13_SVC = 27,
eARM_Register_R14_SVC = 28,
eARM_Register_SPSR_SVC = 29,
eARM_Register_R13_ABT = 30,
eARM_Register_R14_ABT = 31,
eARM_Register_SPSR_ABT = 32,
eARM_Register_R13_UND = 33,
eARM_Register_R14_UND = 34,
eARM_Register_SPSR_UND = 35,
eARM_Register_R13_IRQ = 36,
eARM_Register_R14_IRQ = 37,
eARM_Register_SPSR_IRQ = 38,
eARM_Register_R8_FIQ = 39,
eARM_Register_R9_FIQ = 40,
eARM_Register_R10_FIQ = 41,
eARM_Register_R11_FIQ = 42,
eARM_Register_R12_FIQ = 43,
eARM_Register_R13_FIQ = 44,
eARM_Register_R14_FIQ = 45,
eARM_Register_SPSR_FIQ = 46,
}
}
