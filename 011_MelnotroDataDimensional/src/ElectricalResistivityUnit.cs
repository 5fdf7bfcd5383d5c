/*
 * Lists two resistivity units, OhmMetre at zero and OhmCentimetre at -102.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricalResistivityUnit

public enum ElectricalResistivityUnit : int
{
    OhmMetre = 0,

    OhmCentimetre = -102,

}

#endregion ElectricalResistivity
