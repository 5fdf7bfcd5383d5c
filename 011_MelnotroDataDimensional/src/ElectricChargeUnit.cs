/*
 * Lists coulomb units whose values are prefix powers of ten, from Femtocoulomb at -15 up to
 * Teracoulomb at 12.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricChargeUnit

public enum ElectricChargeUnit : int
{
    Coulomb = 0,

    Millicoulomb = -3,

    Microcoulomb = -6,

    Nanocoulomb = -9,

    Picocoulomb = -12,

    Femtocoulomb = -15,

    Kilocoulomb = 3,

    Megacoulomb = 6,

    Gigacoulomb = 9,

    Teracoulomb = 12,
}
#endregion ElectricChargeUnit
