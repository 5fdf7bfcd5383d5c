/*
 * Encodes memory units as band plus prefix step (3, 6, 9, 12): bits 0, bytes 100, binary-prefixed
 * bits 200, binary-prefixed bytes 300, so Mebibyte is 306.
 */
namespace Melnotro.Data.Dimensional
{
    public enum MemoryCapacityUnit
    {
        Bit = 0,
        Byte = 100,
        Kibibit = 203,
        Mebibit = 206,
        Gibibit = 209,
        Tebibit = 212,
        Kibibyte = 303,
        Mebibyte = 306,
        Gibibyte = 309,
        Tebibyte = 312,
        Kilobit = 3,
        Megabit = 6,
        Gigabit = 9,
        Terabit = 12,
        Kilobyte = 103,
        Megabyte = 106,
        Gigabyte = 109,
        Terabyte = 112,
    }
}
