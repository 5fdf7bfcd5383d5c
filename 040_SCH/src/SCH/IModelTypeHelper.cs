/*
 * Returns the IModelEditor of an IModelType by narrowing the result of Internal_Editor; a result
 * of any other type becomes null.
 */
namespace SCH
{
  public static class IModelTypeHelper
  {
    public static IModelEditor Editor(this IModelType modeltypeIntf)
    {
      IModelEditor _Editor;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _Editor = modeltypeIntf.Internal_Editor() as IModelEditor;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _Editor;
    }
  } // of IModelTypeHelper

} // of namespace SCH
