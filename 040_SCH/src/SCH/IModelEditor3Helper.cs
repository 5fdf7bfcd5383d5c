/*
 * Passes a schematic model and its component to IModelEditor3.EditModel_ReadOnly as plain objects,
 * sends the TModelEditContext as its numeric value, and returns the editor's bool unchanged.
 */
namespace SCH
{
  public static class IModelEditor3Helper
  {
    public static bool EditModel_ReadOnly(this IModelEditor3 modeleditor3Intf, ISch_Implementation argSchModel, ISch_Component argSchComp, TModelEditContext argContext)
    {
      object _argSchModel = (object) argSchModel;
      object _argSchComp = (object) argSchComp;
      int _argContext = (int) argContext;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      return modeleditor3Intf.EditModel_ReadOnly(_argSchModel, _argSchComp, _argContext);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }
  } // of IModelEditor3Helper

} // of namespace SCH
