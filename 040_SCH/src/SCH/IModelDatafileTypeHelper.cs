/*
 * Returns the IModelType of an IModelDatafileType by narrowing the result of Internal_ModelType
 * with an as cast, so a mismatch gives null.
 */
namespace SCH
{
  public static class IModelDatafileTypeHelper
  {
    public static IModelType ModelType(this IModelDatafileType modeldatafiletypeIntf)
    {
      IModelType _ModelType;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _ModelType = modeldatafiletypeIntf.Internal_ModelType() as IModelType;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _ModelType;
    }
  } // of IModelDatafileTypeHelper

} // of namespace SCH
