/*
 * Turns a source object into an adapter for a requested target type, and keeps each adapter in a
 * cache of weak references keyed by source object and target type. The public export and import
 * calls refuse use after Dispose, choose an adapter kind, and go through GetAdapter. GetAdapter
 * returns a live cached adapter, or asks the resolver for an adapter type and builds it by
 * reflection in CreateAdapter. Cleanup drops entries whose adapters were collected. It runs when
 * forced, when the cache outgrows a size mark, or when a time mark passes, and both marks move
 * forward after each pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Melnotro.Infrastructure.Adapters;
public class AdapterFactory : IAdapterFactory
{
    /// <summary>
    /// Chooses the adapter type for a source, target and kind; when it finds none, CreateAdapter
    /// throws.
    /// </summary>
    private readonly IAdapterResolver adapterResolver;

    /// <summary>
    /// Values are weak, so the cache alone does not keep an adapter alive. Each key, though, holds
    /// its source object strongly until Cleanup removes the entry or Dispose clears the map. The
    /// map is also the lock object for every cache access.
    /// </summary>
    private readonly Dictionary<AdapterInstanceKey, WeakReference<IAdapter>> adapterInstances = [];

    // adjust these constants with your needs

    // current limit for amount of cached adapters instances
    private static readonly int CleanupSizeThreshold = 1000;
    // current limit for duration of idle cached adapter instances
    private static readonly TimeSpan CleanupTimeThreshold = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Entry count at or above which an unforced Cleanup call does its pass; after a pass it
    /// becomes the surviving count plus CleanupSizeThreshold.
    /// </summary>
    private int nextCleanupSize;
    /// <summary>
    /// Local clock time after which Cleanup does its pass whatever the entry count.
    /// </summary>
    private DateTime nextCleanupTime;
    /// <summary>
    /// Set by Dispose; once it is true, every public member except Dispose throws
    /// ObjectDisposedException.
    /// </summary>
    private bool isDisposed;

    public AdapterFactory(IAdapterResolver adapterResolver)
    {
        this.adapterResolver = adapterResolver ?? throw new ArgumentNullException(nameof(adapterResolver));

        this.nextCleanupSize = CleanupSizeThreshold;
        this.nextCleanupTime = DateTime.Now.Add(CleanupTimeThreshold);
    }

    public void Dispose()
    {
        // Releasing adapterInstances is necessary to release all references to the source objects
        // otherwise __ComObject could survive in the server app even if client app is terminated
        lock (this.adapterInstances) {
            this.adapterInstances.Clear();
        }
        this.isDisposed = true;
    }

    public IAdapter? GetExportAdapter(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        // A target interface marked with InterfaceType IDispatch gets the ExportDispatch kind, so
        // the resolver can pick adapters built for late-bound COM callers. Any other target,
        // including one without the attribute, gets Export.
        var adapterKind = targetType.GetCustomAttribute<InterfaceTypeAttribute>()?.Value == ComInterfaceType.InterfaceIsIDispatch ?
            AdapterKind.ExportDispatch :
            AdapterKind.Export;
        return GetAdapter(source, sourceType, targetType, adapterKind, adapterResolutionContext);
    }

    public object? ExportObject(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        var adapter = GetExportAdapter(source, sourceType, targetType, adapterResolutionContext);
        return adapter?.TargetObject;
    }

    public TTarget? ExportObject<TSource, TTarget>(TSource source, object? adapterResolutionContext = null)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        var adapter = GetExportAdapter(source, typeof(TSource), typeof(TTarget), adapterResolutionContext);
        // Resolution uses the static TSource rather than the runtime type of source, and the cast
        // throws if the adapter's target object is not a TTarget.
        return adapter == null ? default : (TTarget)adapter.TargetObject;
    }

    public IAdapter? GetImportAdapter(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        return GetAdapter(source, sourceType, targetType, AdapterKind.Import, adapterResolutionContext);
    }

    public object? ImportObject(object source, Type sourceType, Type targetType, object? adapterResolutionContext = null)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        var adapter = GetImportAdapter(source, sourceType, targetType, adapterResolutionContext);
        return adapter?.TargetObject;
    }

    public TTarget? ImportObject<TSource, TTarget>(TSource source, object? adapterResolutionContext = null)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        var adapter = GetImportAdapter(source, typeof(TSource), typeof(TTarget), adapterResolutionContext);
        return adapter == null ? default : (TTarget)adapter.TargetObject;
    }

    public void Cleanup(bool forceCleanup = false)
    {
        if (this.isDisposed) {
            throw new ObjectDisposedException(GetType().FullName);
        }
        lock (this.adapterInstances) {
            // Without force, the pass is skipped while the count is below the size mark and the
            // time mark has not passed. Example: with the mark at 1000 and 999 entries, nothing
            // happens until the 1000th entry arrives or the time mark passes.
            if (!forceCleanup && this.adapterInstances.Count < this.nextCleanupSize && DateTime.Now < this.nextCleanupTime) {
                return;
            }
            // Dead keys are gathered into a list first, because removing from a Dictionary while
            // enumerating it throws.
            var deadWeakRefs = this.adapterInstances
                .Where(kv => !kv.Value.TryGetTarget(out _))
                .Select(kv => kv.Key)
                .ToList();
            foreach (var key in deadWeakRefs) {
                this.adapterInstances.Remove(key);
            }
            // Example: 1500 entries with 600 dead leaves 900, so the next size mark is 1900, and a
            // cache full of live adapters does not trigger a pass on every call.
            this.nextCleanupSize = this.adapterInstances.Count + CleanupSizeThreshold;
            this.nextCleanupTime = DateTime.Now.Add(CleanupTimeThreshold);
        }
    }

    /// <summary>
    /// Compared by default struct equality, field by field, so a hit needs an equal source object
    /// (by its own Equals) and the same target type; the adapter kind is not part of the key.
    /// </summary>
    private struct AdapterInstanceKey(object sourceObject, Type targetType)
    {
        public object SourceObject = sourceObject;

        public Type TargetType = targetType;
    }

    private IAdapter? GetAdapter(object source, Type sourceType, Type targetType, AdapterKind adapterKind, object? adapterResolutionContext)
    {
        // A null source yields no adapter and is never cached.
        if (source == null) {
            return null;
        }
        lock (this.adapterInstances) {
            var key = new AdapterInstanceKey(source, targetType);
            if (
                this.adapterInstances.TryGetValue(key, out var weakRef) &&
                weakRef.TryGetTarget(out var instanceAdapter)
            ) {
                // Cleanup takes the monitor again while it is already held here, which the same
                // thread is allowed to do.
                Cleanup();
                return instanceAdapter;
            }
        }

        // Creation runs outside the lock, so two threads that miss on the same key can each build
        // an adapter, and the later store replaces the earlier one in the cache.
        var newAdapter = CreateAdapter(source, sourceType, targetType, adapterKind, adapterResolutionContext);
        if (newAdapter != null) {
            lock (this.adapterInstances) {
                this.adapterInstances[new AdapterInstanceKey(source, targetType)] = new WeakReference<IAdapter>(newAdapter);
            }
        }

        // cleanup dead weak refs, if any and if due
        Cleanup();

        return newAdapter;
    }

    private IAdapter CreateAdapter(object source, Type sourceType, Type targetType, AdapterKind adapterKind, object? adapterResolutionContext)
    {
        // A null from the resolver becomes an exception, not a null result, so GetAdapter returns
        // null only for a null source.
        var resolvedAdapterType = this.adapterResolver.ResolveAdapter(source, sourceType, targetType, adapterKind, adapterResolutionContext);
        if (resolvedAdapterType == null) {
            throw new Exception($"Adapter not found for {sourceType.Name} -> {targetType.Name}");
        }

        IAdapter? adapter = null;

        // GetConstructors returns public constructors only, so an adapter type needs a public
        // constructor of an accepted shape. The first parameter count that matches, tried in the
        // order six, five, three, wins, and Activator then picks the constructor by argument
        // types.
        var ctors = resolvedAdapterType.GetConstructors();
        if (ctors.Any(x => x.GetParameters().Length == 6)) {
            adapter = (IAdapter)Activator.CreateInstance(resolvedAdapterType, source, sourceType, targetType, adapterKind, this, adapterResolutionContext)!;
        }
        else if (ctors.Any(x => x.GetParameters().Length == 5)) {
            adapter = (IAdapter)Activator.CreateInstance(resolvedAdapterType, source, sourceType, targetType, this, adapterResolutionContext)!;
        }
        else if (ctors.Any(x => x.GetParameters().Length == 3)) {
            adapter = (IAdapter)Activator.CreateInstance(resolvedAdapterType, source, this, adapterResolutionContext)!;
        }
        else {
            throw new Exception("Can not find appropriate constructor to create adapter " + resolvedAdapterType.FullName);
        }
        return adapter;
    }
}
