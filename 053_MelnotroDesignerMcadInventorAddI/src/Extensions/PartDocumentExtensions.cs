/*
 * Reports true for a part document only when its ComponentTypeParameterIdOnServer parameter holds
 * a non-empty string.
 */
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;

namespace Melnotro.Designer.Mcad.InventorAddIn.Extensions
{
  public static class PartDocumentExtensions
  {
    public static bool GetIsUses3dModelFromAdLibrary(this PartDocument partDocument)
    {
      return !string.IsNullOrEmpty(partDocument.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer));
    }
  }
}
