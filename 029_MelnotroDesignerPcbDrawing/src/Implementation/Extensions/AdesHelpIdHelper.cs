/*
 * Turns a nullable drawing item type into a help sub-item key: a type listed in the map gets its
 * mapped string, any other type gets its enum name, and null gives null.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
  using System.Collections.Generic;
  using Melnotro.Designer.PcbDrawing.Contracts;

  public static class AdesHelpIdHelper
  {
    private static readonly Dictionary<DrawingDocumentItemType, string> ItemTypeToHelpItemTypeMap = new Dictionary<DrawingDocumentItemType, string>
    {
      { DrawingDocumentItemType.DrillTable, "DrillTable" },
    };

    public static string GetSubItemKeyByItemType(DrawingDocumentItemType? itemType)
    {
      if (itemType.HasValue && ItemTypeToHelpItemTypeMap.ContainsKey(itemType.Value))
      {
        return ItemTypeToHelpItemTypeMap[itemType.Value];
      }
      return itemType?.ToString();
    }
  }
}
