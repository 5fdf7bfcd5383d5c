/*
 * Sets horizontal alignment: centre is 0 and so the default, left is 1 and right is 2.
 */
namespace SCH
{
public enum THorizontalAlign
{
eHorizontalCentreAlign = 0,
eLeftAlign = 1,
eRightAlign = 2,
}
}
