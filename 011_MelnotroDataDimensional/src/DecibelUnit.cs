/*
 * Holds one decibel unit, Decibel, valued zero and so the enum default.
 */
namespace Melnotro.Data.Dimensional;

#region DecibelUnit
public enum DecibelUnit : int
{
    Decibel = 0,
}
#endregion DecibelUnit
