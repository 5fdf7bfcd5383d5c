using System;
using EDP;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    /// <summary>
    /// Item types as the host's published enumeration numbers them: each kind is the host member of
    /// the same name with the "ddi" prefix; kinds the host does not publish are unknown to it.
    /// </summary>
    public static class DrawingDocumentItemTypeHelper
    {
        public static TDrawingDocumentItemType ToSDKDrawingDocumentItemType(DrawingDocumentItemType itemType)
        {
            return Enum.TryParse("ddi" + itemType, out TDrawingDocumentItemType sdkType)
                ? sdkType
                : TDrawingDocumentItemType.ddiUnknown;
        }
    }
}
