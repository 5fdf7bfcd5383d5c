namespace Melnotro.Data.XLibraries.Caching
{
    /// <summary>
    /// Where cached copies of remote libraries are kept.
    /// </summary>
    public interface IXLibCacheOptions
    {
        string LocalCachePath { get; }
    }
}
