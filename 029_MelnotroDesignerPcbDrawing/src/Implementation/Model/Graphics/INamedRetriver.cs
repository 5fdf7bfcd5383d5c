/*
 * Read-only string indexer; "out T" lets it stand in for a base type.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface INamedRetriver<out T>
    {
        T this[string name] { get; }
    }
}
