/*
 * Picks a paint color mode, from full color at 0 to monochrome background at 3.
 */
namespace SCH
{
public enum TPaintColorMode
{
ePaintColorMode_FullColor = 0,
ePaintColorMode_GrayScale = 1,
ePaintColorMode_Monochrome = 2,
ePaintColorMode_MonochromeBackground = 3,
}
}
