
/*
 * Converts between the TULB_ReleasedFileType enum and the int that the list takes and returns.
 */
namespace DXP;

public static class IULB_DataFoldersListHelper
{
    public static void Add(this DXP.IULB_DataFoldersList ulb_datafolderslistIntf, DXP.TULB_ReleasedFileType argFileType, string argSourceDirectory)
    {
        // The enum is passed as its underlying integer value.
        int _argFileType = (int)argFileType;
        ulb_datafolderslistIntf.Add(_argFileType, argSourceDirectory);
    }
    public static DXP.TULB_ReleasedFileType GetFileType(this DXP.IULB_DataFoldersList ulb_datafolderslistIntf, int argi)
    {
        // Casting an int to an enum never checks that a named member exists, so an unlisted value
        // is returned unchanged.
        return ((DXP.TULB_ReleasedFileType)ulb_datafolderslistIntf.Internal_GetFileType(argi));
    }
}
