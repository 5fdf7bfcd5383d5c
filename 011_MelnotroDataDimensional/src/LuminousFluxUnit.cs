/*
 * Lists lumen units valued by prefix power of ten, from Femtolumen at -15 up to Teralumen at 12.
 */
namespace Melnotro.Data.Dimensional;

#region LuminousFluxUnit

public enum LuminousFluxUnit : int
{
    Lumen = 0,

    Millilumen = -3,

    Microlumen = -6,

    Nanolumen = -9,

    Picolumen = -12,

    Femtolumen = -15,

    Kilolumen = 3,

    Megalumen = 6,

    Gigalumen = 9,

    Teralumen = 12,
}
#endregion LuminousFlux
