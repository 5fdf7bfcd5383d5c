/*
 * Draws a harness shield either plain (0) or with a connection (1).
 */
namespace SCH
{
public enum THarnessShieldStyle
{
eShield = 0,
eShieldWithConnection = 1,
}
}
