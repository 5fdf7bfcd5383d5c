/*
 * Lists gram-force units by prefix power of ten, with PoundForce set apart at 100.
 */
namespace Melnotro.Data.Dimensional;

#region GravitationalForceUnit

public enum GravitationalForceUnit : int
{
    GramForce = 0,

    PoundForce = 100,

    MilligramForce = -3,

    KilogramForce = 3,
}
#endregion GravitationalForce
