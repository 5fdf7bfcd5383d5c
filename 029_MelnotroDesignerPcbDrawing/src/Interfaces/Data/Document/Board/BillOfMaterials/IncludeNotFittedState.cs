/*
 * Filters which components a BOM includes by fitted state, with Description attributes supplying
 * labels; there is no declared default, so the zero value is Fitted.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
public enum IncludeNotFittedState
{    
    [Description("Fitted")]
    Fitted,
    [Description("All")]
    All,    
    [Description("Not Fitted")]
    NotFitted,
    [Description("Replaced")]
    Replaced,
}
