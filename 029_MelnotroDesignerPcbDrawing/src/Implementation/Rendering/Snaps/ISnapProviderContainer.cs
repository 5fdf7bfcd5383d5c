/*
 * Keyed registry of snap providers: providers are added with SnapProviderMetadata, then tested
 * for, fetched and removed by string key.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface ISnapProviderContainer
    {
        bool ContainsSnapProvider(string key);

        ISnapProvider GetSnapProvider(string key);

        void AddSnapProvider(string key, ISnapProvider provider, SnapProviderMetadata data);

        void RemoveSnapProvider(string key);
    }
}
