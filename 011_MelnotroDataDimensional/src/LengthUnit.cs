/*
 * Lists length units: metric members use the prefix power of ten, with Decimetre at -1 and
 * Centimetre at -2, while Microinch through Mile run from 99 to 103.
 */
namespace Melnotro.Data.Dimensional;

#region LengthUnit

public enum LengthUnit : int
{
    Metre = 0,

    Decimetre = -1,

    Centimetre = -2,


    Megametre = 6,

    Gigametre = 9,

    Terametre = 12,


    Microinch = 99,

    Mil = 100,


    Inch = 101,

    Foot = 102,

    Mile = 103,


    Millimetre = -3,

    Micrometre = -6,

    Nanometre = -9,

    Picometre = -12,

    Femtometre = -15,


    Kilometre = 3,
}
#endregion Length
