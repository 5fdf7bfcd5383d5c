/*
 * Base for import adapters: it checks and stores the source object, its declared types, the
 * factory and the resolution context. It exposes them through explicit IAdapter members that
 * report the Import kind. Unlike the export bases, it answers no service-name queries.
 */
using System;

namespace Melnotro.Infrastructure.Adapters;

public abstract class ImportAdapterBase<TSource, TTarget> : IAdapter<TSource, TTarget>
{
    protected ImportAdapterBase(TSource sourceObject, IAdapterFactory adapterFactory, object? resolutionContext = null) :
        this(sourceObject, typeof(TSource), typeof(TTarget), adapterFactory, resolutionContext)
    {
    }


    /// <summary>
    /// Null arguments other than the context throw; the factory never reaches here with a null
    /// source, because GetAdapter returns early for one.
    /// </summary>
    protected ImportAdapterBase(TSource sourceObject, Type sourceType, Type targetType, IAdapterFactory adapterFactory, object? resolutionContext = null)
    {
        if (sourceObject is null) {
            throw new ArgumentNullException(nameof(sourceObject));
        }
        if (sourceType is null) {
            throw new ArgumentNullException(nameof(sourceType));
        }
        if (targetType is null) {
            throw new ArgumentNullException(nameof(targetType));
        }
        if (adapterFactory is null) {
            throw new ArgumentNullException(nameof(adapterFactory));
        }

        this.SourceType = sourceType;
        this.TargetType = targetType;
        this.SourceObject = sourceObject;
        this.AdapterFactory = adapterFactory;
        this.ResolutionContext = resolutionContext;
    }

    protected bool IsExportAdapter => false;

    protected Type SourceType { get; }
    protected Type TargetType { get; }
    protected TSource SourceObject { get; }
    protected TTarget TargetObject => TargetObjectImpl;
    protected IAdapterFactory AdapterFactory { get; }
    protected object? ResolutionContext { get; }

    /// <summary>
    /// Read on every TargetObject access, including through the factory's ImportObject, so a
    /// subclass that builds a new object here hands out a new one each time.
    /// </summary>
    protected abstract TTarget TargetObjectImpl { get; }

    AdapterKind IAdapter.AdapterKind => AdapterKind.Import;

    Type IAdapter.SourceType => SourceType;

    Type IAdapter.TargetType => TargetType;

    object? IAdapter.SourceObject => SourceObject;

    object? IAdapter.TargetObject => TargetObject;

    IAdapterFactory IAdapter.AdapterFactory => AdapterFactory;

    object? IAdapter.ResolutionContext => ResolutionContext;

    TTarget? IAdapter<TSource, TTarget>.TargetObject => TargetObject;
}
