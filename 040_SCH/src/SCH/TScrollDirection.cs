/*
 * Lists 18 scroll actions numbered 0 to 17, all in pairs. Each even value is left, up or top, and
 * the next odd value is right, down or bottom.
 */
namespace SCH
{
public enum TScrollDirection
{
eChartLeft = 0,
eChartRight = 1,
eCursorLeft = 2,
eCursorRight = 3,
eWaveUp = 4,
eWaveDown = 5,
eVertTop = 6,
eVertBottom = 7,
eHorzTop = 8,
eHorzBottom = 9,
eHorzLineUp = 10,
eHorzLineDown = 11,
eVertLineUp = 12,
eVertLineDown = 13,
eHorzPageUp = 14,
eHorzPageDown = 15,
eVertPageUp = 16,
eVertPageDown = 17,
}
}
