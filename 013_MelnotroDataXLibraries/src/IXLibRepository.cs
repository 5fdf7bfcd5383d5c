using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Read access to one item set of a library.
    /// </summary>
    public interface IXLibReadOnlyRepository<TKey, TItem> : IReadOnlyRepository<TKey, TItem>
    {
    }

    /// <summary>
    /// Read and write access to one item set of a library.
    /// </summary>
    public interface IXLibRepository<TKey, TItem> : IRepository<TKey, TItem>, IXLibReadOnlyRepository<TKey, TItem>
    {
    }
}
