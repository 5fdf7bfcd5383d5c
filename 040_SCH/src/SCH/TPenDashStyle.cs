/*
 * Lists pen dash styles, from solid at 0 to custom at 5.
 */
namespace SCH
{
public enum TPenDashStyle
{
pdsSolid = 0,
pdsDash = 1,
pdsDot = 2,
pdsDashDot = 3,
pdsDashDotDot = 4,
pdsCustom = 5,
}
}
