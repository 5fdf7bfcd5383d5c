
/*
 * Typed access to a data folder's indexed files and subfolders. Getters pass the index to
 * Internal_GetFile or Internal_GetFolder and as-cast the entry, returning null for a missing or
 * mismatched one. Setters and adders upcast the record so each call binds to the folder's own
 * object-accepting member. Indexes are passed unchanged, so range rules belong to the folder.
 */
namespace DXP;

public static class IULB_DataFolderHelper
{
    public static DXP.IULB_DataFile? GetFile(this DXP.IULB_DataFolder ulb_datafolderIntf, int argIndex)
    {
        return ulb_datafolderIntf.Internal_GetFile(argIndex) as DXP.IULB_DataFile;
    }
    public static void SetFile(this DXP.IULB_DataFolder ulb_datafolderIntf, int argIndex, DXP.IULB_DataFile argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_datafolderIntf.SetFile(argIndex, _argRecord);
    }
    public static void AddFile(this DXP.IULB_DataFolder ulb_datafolderIntf, DXP.IULB_DataFile argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_datafolderIntf.AddFile(_argRecord);
    }
    /// <summary>
    /// Returns the same folder type, so a tree of folders can be walked by calling GetFolder again
    /// on each result.
    /// </summary>
    public static DXP.IULB_DataFolder? GetFolder(this DXP.IULB_DataFolder ulb_datafolderIntf, int argIndex)
    {
        return ulb_datafolderIntf.Internal_GetFolder(argIndex) as DXP.IULB_DataFolder;
    }
    public static void SetFolder(this DXP.IULB_DataFolder ulb_datafolderIntf, int argIndex, DXP.IULB_DataFolder argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_datafolderIntf.SetFolder(argIndex, _argRecord);
    }
    public static void AddFolder(this DXP.IULB_DataFolder ulb_datafolderIntf, DXP.IULB_DataFolder argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_datafolderIntf.AddFolder(_argRecord);
    }
}
