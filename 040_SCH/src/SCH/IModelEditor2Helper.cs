/*
 * Typed entry points for IModelEditor2 that pass a DXP.IExternalForm down as a plain object,
 * either with a parameter string to Config or with a PCB primitive to DrawModel_FromPCBPrimitive.
 */
namespace SCH
{
  public static class IModelEditor2Helper
  {
    public static void Config(this IModelEditor2 modeleditor2Intf, DXP.IExternalForm argExternalForm, string argParameters)
    {
      object _argExternalForm = (object) argExternalForm;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      modeleditor2Intf.Config(_argExternalForm, argParameters);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    public static void DrawModel_FromPCBPrimitive(this IModelEditor2 modeleditor2Intf, DXP.IExternalForm argExternalForm, object argPCBPrimitive)
    {
      object _argExternalForm = (object) argExternalForm;
      // argPCBPrimitive is already typed as object, so it passes through as given and no type
      // check happens here.
      object _argPCBPrimitive = (object) argPCBPrimitive;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      modeleditor2Intf.DrawModel_FromPCBPrimitive(_argExternalForm, _argPCBPrimitive);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }
  } // of IModelEditor2Helper

} // of namespace SCH
