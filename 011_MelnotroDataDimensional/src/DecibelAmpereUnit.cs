/*
 * Holds one decibel-ampere unit, DecibelAmpere, valued zero as the enum default.
 */
namespace Melnotro.Data.Dimensional;

#region DecibelAmpereUnit
public enum DecibelAmpereUnit : int
{
    DecibelAmpere = 0,
}
#endregion DecibelAmpereUnit
