/*
 * Holds a single GUID string constant for the data-sheet link type.
 */
namespace DXP.EDMS;

public static class LinkTypeGuid
{
    public const string DataSheet = "3F4AE0F7-CE34-4626-B5AE-C87D2E3AE56D";
}
