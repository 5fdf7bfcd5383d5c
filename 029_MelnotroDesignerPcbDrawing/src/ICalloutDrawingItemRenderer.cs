using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renderer of a callout: the callout it draws and the texts of its tags.
    /// </summary>
    internal interface ICalloutDrawingItemRenderer : IDrawingItemRenderer
    {
        CalloutDocumentItem Callout { get; }

        List<string> GetTagTexts();
    }
}
