/*
 * Lists candela units valued by prefix power of ten; Candela, at zero, is the enum default.
 */
namespace Melnotro.Data.Dimensional;

#region LuminousIntensityUnit

public enum LuminousIntensityUnit : int
{
    Candela = 0,

    Millicandela = -3,

    Microcandela = -6,

    Nanocandela = -9,

    Picocandela = -12,

    Femtocandela = -15,

    Kilocandela = 3,

    Megacandela = 6,

    Gigacandela = 9,

    Teracandela = 12,
}
#endregion LuminousIntensity
