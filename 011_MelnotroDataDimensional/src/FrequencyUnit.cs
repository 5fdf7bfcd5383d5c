/*
 * Lists hertz units; each value is the prefix's power of ten, such as Millihertz at -3 and
 * Gigahertz at 9.
 */
namespace Melnotro.Data.Dimensional;

#region FrequencyUnit

public enum FrequencyUnit : int
{
    Hertz = 0,

    Millihertz = -3,

    Microhertz = -6,

    Nanohertz = -9,

    Picohertz = -12,

    Femtohertz = -15,

    Kilohertz = 3,

    Megahertz = 6,

    Gigahertz = 9,

    Terahertz = 12,
}
#endregion FrequencyUnit
