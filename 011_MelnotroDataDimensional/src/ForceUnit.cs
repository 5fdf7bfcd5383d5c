/*
 * Lists newton units valued by prefix power of ten, from Femtonewton at -15 through Teranewton at
 * 12.
 */
namespace Melnotro.Data.Dimensional;

#region ForceUnit

public enum ForceUnit : int
{
    Newton = 0,

    Millinewton = -3,

    Micronewton = -6,

    Nanonewton = -9,

    Piconewton = -12,

    Femtonewton = -15,

    Kilonewton = 3,

    Meganewton = 6,

    Giganewton = 9,

    Teranewton = 12,
}
#endregion Force
