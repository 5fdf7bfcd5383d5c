/*
 * Holds a single GUID string constant for the component-type tag family.
 */
namespace DXP.EDMS;

public static class TagFamilyGuid
{
    public const string ComponentType = "4D9E8D0B-5C9B-43FD-8668-DD6BDD97C109";
}
