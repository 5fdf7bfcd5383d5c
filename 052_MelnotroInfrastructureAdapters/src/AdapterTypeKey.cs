/*
 * Registry key naming an adapter's source type, target type and kind, matched by field-wise struct
 * equality.
 */
namespace Melnotro.Infrastructure.Adapters;

public struct AdapterTypeKey(Type sourceType, Type targetType, AdapterKind adapterKind)
{
    public Type SourceType = sourceType;
    public Type TargetType = targetType;
    public AdapterKind AdapterKind = adapterKind;
}
