/*
 * Reads the identifier kind as an int and casts it to EDP.TLibIdentifierKind, with no check that
 * the value is defined.
 */
namespace SCH
{
    public static class ILibraryComponentHelper
    {

        public static EDP.TLibIdentifierKind Get_LibIdentifierKind(this ILibraryComponent librarycomponentIntf)
        {
            int result = librarycomponentIntf.Internal_Get_LibIdentifierKind();
            return (EDP.TLibIdentifierKind)(result);
        }// Get_LibIdentifierKind()
    }
}
