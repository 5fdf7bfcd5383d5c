/*
 * Four parameter value types numbered implicitly 0 to 3, in the same order as SchParameterType.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public enum SchParameterTypeData
    {
        EParameterTypeString,
        EParameterTypeBoolean,
        EParameterTypeInteger,
        EParameterTypeFloat,
    }
}
