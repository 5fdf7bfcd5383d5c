/*
 * Lists harness length units from millimeter at 0 to foot at 4.
 */
namespace SCH
{
public enum THarnessLengthUnit
{
eMillimeter = 0,
eCentimeter = 1,
eMeter = 2,
eInch = 3,
eFoot = 4,
}
}
