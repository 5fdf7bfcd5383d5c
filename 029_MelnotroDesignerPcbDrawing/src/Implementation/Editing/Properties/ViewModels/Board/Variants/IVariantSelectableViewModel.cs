/*
 * Contract exposing a sequence of Variant objects next to a settable Variant string.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Variants
{
    public interface IVariantSelectableViewModel
    {
        IEnumerable<Variant> SourceVariants { get; }

        string Variant { get; set; }
    }
}
