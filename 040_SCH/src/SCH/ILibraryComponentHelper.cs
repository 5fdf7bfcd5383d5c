/*
 * Returns a library component's identifier kind by casting the integer the interface reports to
 * the EDP kind type.
 */
using DXP;
using EDP;

namespace SCH;

public static class ILibraryComponentHelper
{
    public static EDP.TLibIdentifierKind Get_LibIdentifierKind(this ILibraryComponent librarycomponentIntf)
    {
        return (EDP.TLibIdentifierKind)librarycomponentIntf.Internal_Get_LibIdentifierKind();
    }
}
