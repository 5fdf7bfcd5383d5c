/*
 * Supplies one shared value of magnitude 1 for each luminance unit, from femtocandela to
 * teracandela per square metre. Each field pairs 1 with its LuminanceUnit member, so the magnitude
 * is the same across all of them and only the unit differs.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with luminance values
/// </summary>
public static class Luminance
{
    /// <summary>
    /// This is the base unit. The prefixed fields below differ from it only in the unit member
    /// passed alongside the same magnitude 1.
    /// </summary>
    public static readonly LuminanceValue CandelaPerSquareMetre
        = new(1, LuminanceUnit.CandelaPerSquareMetre);
    
    public static readonly LuminanceValue MillicandelaPerSquareMetre
        = new(1, LuminanceUnit.MillicandelaPerSquareMetre);
    
    public static readonly LuminanceValue MicrocandelaPerSquareMetre
        = new(1, LuminanceUnit.MicrocandelaPerSquareMetre);
    
    public static readonly LuminanceValue NanocandelaPerSquareMetre
        = new(1, LuminanceUnit.NanocandelaPerSquareMetre);
    
    public static readonly LuminanceValue PicocandelaPerSquareMetre
        = new(1, LuminanceUnit.PicocandelaPerSquareMetre);
    
    public static readonly LuminanceValue FemtocandelaPerSquareMetre
        = new(1, LuminanceUnit.FemtocandelaPerSquareMetre);
    
    /// <summary>
    /// The multiplying prefixes follow the dividing ones. Field order has no effect on any value.
    /// </summary>
    public static readonly LuminanceValue KilocandelaPerSquareMetre
        = new(1, LuminanceUnit.KilocandelaPerSquareMetre);
    
    public static readonly LuminanceValue MegacandelaPerSquareMetre
        = new(1, LuminanceUnit.MegacandelaPerSquareMetre);
    
    public static readonly LuminanceValue GigacandelaPerSquareMetre
        = new(1, LuminanceUnit.GigacandelaPerSquareMetre);
    
    public static readonly LuminanceValue TeracandelaPerSquareMetre
        = new(1, LuminanceUnit.TeracandelaPerSquareMetre);
}
