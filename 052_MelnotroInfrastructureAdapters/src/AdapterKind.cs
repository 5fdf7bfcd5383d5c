/*
 * Names the kinds of adapter a resolver can be asked for.
 */
namespace Melnotro.Infrastructure.Adapters;

public enum AdapterKind
{
    Export,
    ExportDispatch,
    Import,
    Passthrough
}
