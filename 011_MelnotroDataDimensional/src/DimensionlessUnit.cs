/*
 * Holds one dimensionless unit, General, valued zero and so the default.
 */
namespace Melnotro.Data.Dimensional;

#region DimensionlessUnit

public enum DimensionlessUnit : int
{
    General = 0,
}
#endregion DimensionlessUnit
