/*
 * Extensions on occurrences and component proxies. They check whether an occurrence's part passes
 * the PartDocumentExtensions test, read and write a boolean marker stored as text, and apply a
 * named appearance color.
 */
using System.Linq;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using DrawingColor = System.Drawing.Color;

namespace Melnotro.Designer.Mcad.InventorAddIn.Extensions
{
  public static class ComponentOccurrenceExtensions
  {
    private const string DefaultAppearanceAssetType = "Generic";

    public static bool GetIsUses3dModelFromAdLibrary(this ComponentOccurrence occurrence)
    {
      var partDocument = occurrence.Definition.Document as PartDocument;

      return partDocument is not null && partDocument.GetIsUses3dModelFromAdLibrary();
    }

    /// <summary>
    /// True only when the stored text equals bool.TrueString ("True"). A missing or any other value
    /// gives false, and this matches what the setter writes.
    /// </summary>
    public static bool GetIsMarkedAsAssociatedByCCID(this IInventorComponentProxy occurrence)
    {
      return occurrence.GetComponentTypeParameter(ParamsStorage.ComponentParameterIsMarkedAsAssociatedByCCID) == bool.TrueString;
    }

    public static void SetIsMarkedAsAssociatedByCCID(this IInventorComponentProxy component, bool value)
    {
      component.SetComponentTypeParameter(ParamsStorage.ComponentParameterIsMarkedAsAssociatedByCCID, value.ToString());
    }

    /// <summary>
    /// Reuses the appearance asset with this display name or creates one, then overwrites its color
    /// and transparency, so every occurrence sharing that asset changes too. Transparency is 1 -
    /// opacity: an opacity of 0.25 stores 0.75.
    /// </summary>
    public static void SetColor(this ComponentOccurrence component, DrawingColor color, string assetName, double opacity = 1)
    {
      var assemblyDocument = component.Parent.Document as AssemblyDocument;
      var asset = assemblyDocument.AppearanceAssets.OfType<Asset>().FirstOrDefault(a => a.DisplayName == assetName);
      if (asset is null)
      {
        asset = assemblyDocument.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, DefaultAppearanceAssetType, $"{assetName}Color", assetName);
      }

      var invColor = (component.Application as Inventor.Application).TransientObjects.CreateColor(
        color.R, color.G, color.B, color.A / 255.0);

      (asset["generic_diffuse"] as ColorAssetValue).Value = invColor;
      (asset["generic_transparency"] as FloatAssetValue).Value = 1.0 - opacity;

      component.Appearance = asset;
    }
  }
}
