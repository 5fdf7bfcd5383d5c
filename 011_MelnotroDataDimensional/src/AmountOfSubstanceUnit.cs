/*
 * Lists mole-based units whose values follow each prefix's power of ten, from Femtomol at -15 to
 * Teramol at 12.
 */
namespace Melnotro.Data.Dimensional;

#region AmountOfSubstanceUnit

public enum AmountOfSubstanceUnit : int
{
    Mol = 0,

    Millimol = -3,

    Micromol = -6,

    Nanomol = -9,

    Picomol = -12,

    Femtomol = -15,

    Kilomol = 3,

    Megamol = 6,

    Gigamol = 9,

    Teramol = 12,
}
#endregion AmountOfSubstanceUnit
