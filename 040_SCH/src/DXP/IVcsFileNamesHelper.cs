/*
 * Forwards another IVcsFileNames list to AddStrings on the receiver, widening it to object first.
 */
namespace DXP;

public static class IVcsFileNamesHelper
{
    public static void AddStrings(this IVcsFileNames vcsfilenamesIntf, IVcsFileNames argFileNames)
    {
        object COMArgFileNames = argFileNames;
        vcsfilenamesIntf.AddStrings(COMArgFileNames);
        return;
    }
} // IVcsFileNamesHelper
