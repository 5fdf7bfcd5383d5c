/*
 * Holds one angular velocity unit, RadianPerSecond, which is also the enum's default value.
 */
namespace Melnotro.Data.Dimensional;

#region AngularVelocityUnit

public enum AngularVelocityUnit : int
{
    RadianPerSecond = 0,
}
#endregion AngularVelocityUnit
