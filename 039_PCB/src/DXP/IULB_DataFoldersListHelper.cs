/*
 * Converts between TULB_ReleasedFileType and the int that IULB_DataFoldersList uses for file
 * types, in both directions.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_DataFoldersListHelper
  {
    public static void Add(this IULB_DataFoldersList ulb_datafolderslistIntf, TULB_ReleasedFileType argFileType, string argSourceDirectory)
    {
      // The enum crosses over as its underlying int value.
      int objargFileType = (int) argFileType;

      ulb_datafolderslistIntf.Add(objargFileType, argSourceDirectory);
    }

    public static TULB_ReleasedFileType GetFileType(this IULB_DataFoldersList ulb_datafolderslistIntf, int argi)
    {
      int retInt_GetFileType = ulb_datafolderslistIntf.Internal_GetFileType(argi);

      // Enum casts are unchecked, so an int with no named member, say 99, comes back as
      // (TULB_ReleasedFileType)99 rather than failing.
      return (TULB_ReleasedFileType) retInt_GetFileType;
    }
  }
}
