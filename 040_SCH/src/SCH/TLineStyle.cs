/*
 * Lists line styles: solid (0, the default), dashed, dotted and dash-dotted.
 */
namespace SCH
{
public enum TLineStyle
{
eLineStyleSolid = 0,
eLineStyleDashed = 1,
eLineStyleDotted = 2,
eLineStyleDashDotted = 3,
}
}
