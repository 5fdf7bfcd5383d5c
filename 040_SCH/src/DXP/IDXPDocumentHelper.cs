/*
 * Returns a document's project as IDXPProject, or null when the raw result is another type.
 */
namespace DXP;

public static class IDXPDocumentHelper
{
    public static IDXPProject DM_Project(this IDXPDocument dxpdocumentIntf)
    {
        return dxpdocumentIntf.Internal_DM_Project() as IDXPProject;
    }
}
