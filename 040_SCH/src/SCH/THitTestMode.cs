/*
 * Sets whether hit tests consider all objects (0) or only accessible ones (1).
 */
namespace SCH
{
public enum THitTestMode
{
eHitTest_AllObjects = 0,
eHitTest_OnlyAccessible = 1,
}
}
