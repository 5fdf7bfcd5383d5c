/*
 * Internal enums classifying documents and projects, each with Unknown as its zero default value.
 */
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    internal enum AmfDocumentKind
    {
        Unknown,
        Pcb
    }

    internal enum AmfProjectKind
    {
        Unknown,
        Pcb,
        FreeDocuments
    }

}
