/*
 * Adds a typed index getter to IExternalFiles.
 */
namespace DXP
{
    public static class IExternalFilesHelper
    {
      public static IExternalFileInfo GetFileInfo(this IExternalFiles externalfilesIntf, int argIndex)
      {
        // The as cast yields null, not an exception, when the result isn't that interface.
        return externalfilesIntf.Internal_GetFileInfo(argIndex) as IExternalFileInfo;
      }
    }
}
