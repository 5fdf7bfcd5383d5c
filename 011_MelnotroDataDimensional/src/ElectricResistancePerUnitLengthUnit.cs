/*
 * Lists resistance per length: per-metre members carry the prefix power of ten and per-inch
 * members 100 plus it, so MilliohmPerInch is 97 and TeraohmPerInch is 112.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricResistancePerUnitLengthUnit

public enum ElectricResistancePerUnitLengthUnit : int
{
    OhmPerMetre = 0,

    OhmPerInch = 100,

    MilliohmPerMetre = -3,

    MicroohmPerMetre = -6,


    MilliohmPerInch = 97,

    MicroohmPerInch = 94,

    NanoohmPerInch = 91,

    PicoohmPerInch = 88,

    FemtoohmPerInch = 85,


    KiloohmPerInch = 103,

    MegaohmPerInch = 106,

    GigaohmPerInch = 109,

    TeraohmPerInch = 112,
}

#endregion ElectricResistancePerUnitLengthUnit
