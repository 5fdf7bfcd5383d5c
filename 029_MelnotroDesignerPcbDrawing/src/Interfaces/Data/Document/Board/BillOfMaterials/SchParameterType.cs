/*
 * Four parameter value types, implicitly numbered 0 to 3 and matching SchParameterTypeData in
 * order.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials
{
    public enum SchParameterType
    {
        EParameterTypeString,
        EParameterTypeBoolean,
        EParameterTypeInteger,
        EParameterTypeFloat,
    }
}
