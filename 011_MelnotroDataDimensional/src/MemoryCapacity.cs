/*
 * Defines shared magnitude-1 values for memory capacity units. It covers bits and bytes with both
 * binary prefixes (kibi through tera) and decimal prefixes (kilo through tera). Each value is
 * created once by the static initializer and keeps its count at 1, so only the unit member tells,
 * for example, a kibibit from a kilobit.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with memory capacity values
/// </summary>
public static class MemoryCapacity
{
    public static readonly MemoryCapacityValue Bit
        = new(1, MemoryCapacityUnit.Bit);
    
    public static readonly MemoryCapacityValue Byte
        = new(1, MemoryCapacityUnit.Byte);
    
    /// <summary>
    /// The binary-prefix units start here. By the IEC convention a kibibit is 1024 bits, but this
    /// field applies none of that and stores 1.
    /// </summary>
    public static readonly MemoryCapacityValue Kibibit
        = new(1, MemoryCapacityUnit.Kibibit);
    
    public static readonly MemoryCapacityValue Mebibit
        = new(1, MemoryCapacityUnit.Mebibit);
    
    public static readonly MemoryCapacityValue Gibibit
        = new(1, MemoryCapacityUnit.Gibibit);
    
    public static readonly MemoryCapacityValue Tebibit
        = new(1, MemoryCapacityUnit.Tebibit);
    
    public static readonly MemoryCapacityValue Kibibyte
        = new(1, MemoryCapacityUnit.Kibibyte);
    
    public static readonly MemoryCapacityValue Mebibyte
        = new(1, MemoryCapacityUnit.Mebibyte);
    
    public static readonly MemoryCapacityValue Gibibyte
        = new(1, MemoryCapacityUnit.Gibibyte);
    
    public static readonly MemoryCapacityValue Tebibyte
        = new(1, MemoryCapacityUnit.Tebibyte);
    
    /// <summary>
    /// The decimal-prefix units start here. By the SI prefix a Kilobit is 1000 bits, which makes it
    /// distinct from Kibibit above, even though both hold magnitude 1.
    /// </summary>
    public static readonly MemoryCapacityValue Kilobit
        = new(1, MemoryCapacityUnit.Kilobit);
    
    public static readonly MemoryCapacityValue Megabit
        = new(1, MemoryCapacityUnit.Megabit);
    
    public static readonly MemoryCapacityValue Gigabit
        = new(1, MemoryCapacityUnit.Gigabit);
    
    public static readonly MemoryCapacityValue Terabit
        = new(1, MemoryCapacityUnit.Terabit);
    
    public static readonly MemoryCapacityValue Kilobyte
        = new(1, MemoryCapacityUnit.Kilobyte);
    
    public static readonly MemoryCapacityValue Megabyte
        = new(1, MemoryCapacityUnit.Megabyte);
    
    public static readonly MemoryCapacityValue Gigabyte
        = new(1, MemoryCapacityUnit.Gigabyte);
    
    public static readonly MemoryCapacityValue Terabyte
        = new(1, MemoryCapacityUnit.Terabyte);
}
