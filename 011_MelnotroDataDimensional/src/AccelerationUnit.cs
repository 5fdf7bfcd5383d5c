/*
 * Lists acceleration units; MetrePerSecond2, valued zero, is the enum's default.
 */
namespace Melnotro.Data.Dimensional;

#region AccelerationUnit

public enum AccelerationUnit : int
{
    MetrePerSecond2 = 0,

    GravityAcceleration = 100,
}
#endregion AccelerationUnit
