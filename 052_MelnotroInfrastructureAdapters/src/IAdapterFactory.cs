using System;

namespace Melnotro.Infrastructure.Adapters;

/// <summary>
/// Disposing clears the adapter cache, and after that every member throws ObjectDisposedException.
/// </summary>
public interface IAdapterFactory : IDisposable
{
    // use GetExportAdapter and ExportObject interchangeably, just API requirements nothing else
    IAdapter? GetExportAdapter(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null);
    /// <summary>
    /// Returns the adapter's target object, or null for a null source. It throws when no adapter
    /// type resolves.
    /// </summary>
    object? ExportObject(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null);
    TTarget? ExportObject<TSource, TTarget>(TSource source, object? adapterResolutionContext = null);

    // use GetImportAdapter and ImportObject interchangeably, just API requirements nothing else
    IAdapter? GetImportAdapter(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null);
    /// <summary>
    /// Returns the adapter's target object, or null for a null source. It throws when no adapter
    /// type resolves.
    /// </summary>
    object? ImportObject(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null);
    TTarget? ImportObject<TSource, TTarget>(TSource source, object? adapterResolutionContext = null);
}
