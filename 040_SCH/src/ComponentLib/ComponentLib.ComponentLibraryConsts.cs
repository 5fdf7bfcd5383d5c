/*
 * Holds one shared GUID string constant, kept in braced registry form.
 */
namespace ComponentLib
{
  public static class ComponentLibraryConsts
  {
    public const string FolderWillBeCreatedGUID = "{692D27C4-47E9-4558-8F83-AA573822D446}";
  }
}
