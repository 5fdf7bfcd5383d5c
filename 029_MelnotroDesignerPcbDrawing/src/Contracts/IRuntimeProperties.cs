/*
 * Typed get and set of values keyed by name.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal interface IRuntimeProperties
    {
        T Get<T>(string name);
        void Set<T>(string name, T value);
    }
}
