/*
 * Picks how a data value is shown; eNone is 7, so the zero value, and the default, is eReal.
 */
namespace SCH
{
public enum TDataType
{
eReal = 0,
eImaginary = 1,
eMagnitude = 2,
eMagnitudeInDecibels = 3,
ePhaseInDegrees = 4,
ePhaseInRadians = 5,
eGroupDelay = 6,
eNone = 7,
}
}
