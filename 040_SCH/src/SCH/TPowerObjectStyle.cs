/*
 * Lists power object styles numbered 0 to 10, with the four GOST styles at 7 to 10 after the first
 * seven.
 */
namespace SCH
{
public enum TPowerObjectStyle
{
ePowerCircle = 0,
ePowerArrow = 1,
ePowerBar = 2,
ePowerWave = 3,
ePowerGndPower = 4,
ePowerGndSignal = 5,
ePowerGndEarth = 6,
eGOSTPowerArrow = 7,
eGOSTPowerGndPower = 8,
eGOSTPowerGndEarth = 9,
eGOSTPowerBar = 10,
}
}
