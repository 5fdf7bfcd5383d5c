/*
 * Describes a named data source: its library reference and whether it is read-only.
 */
namespace Melnotro.Data.XLibraries.DataSource
{
    public interface ISourceDefinition
    {
        string Name { get; }

        IXLibraryReference LibraryReference { get; }

        bool IsReadOnly { get; }
    }
}
