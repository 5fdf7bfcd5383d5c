/*
 * Lists angle units: Radian at zero, which is the default, and Degree at 100.
 */
namespace Melnotro.Data.Dimensional;

#region AngleUnit

public enum AngleUnit : int
{
    Radian = 0,

    Degree = 100,
}
#endregion AngleUnit
