/*
 * Base for export adapters: it checks and stores the source object, its declared types, the
 * factory and the resolution context. It exposes them through explicit IAdapter members that
 * report the Export kind. Subclasses supply the target through TargetObjectImpl, which is read
 * again on every TargetObject access.
 */
namespace Melnotro.Infrastructure.Adapters;

public abstract class ExportAdapterBase<TSource, TTarget> : IAdapter<TSource, TTarget>, IDxpSupportService
{
    /// <summary>
    /// Takes the declared types from the generic parameters; the other constructor lets a subclass
    /// pass the source and target types separately.
    /// </summary>
    protected ExportAdapterBase(TSource sourceObject, IAdapterFactory adapterFactory, object? resolutionContext = null) :
        this(sourceObject, typeof(TSource), typeof(TTarget), adapterFactory, resolutionContext)
    {
    }

    protected ExportAdapterBase(TSource sourceObject, Type sourceType, Type targetType, IAdapterFactory adapterFactory, object? resolutionContext = null)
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

    protected abstract TTarget TargetObjectImpl { get; }

    /// <summary>
    /// Here the name SupportService always matches. Any other name matches when the runtime type
    /// implements an interface whose simple name equals it with or without a leading I, so Shape
    /// matches IShape and namespaces are ignored.
    /// </summary>
    protected virtual bool SupportsServiceImpl(string serviceName)
    {
        if (serviceName == "SupportService") {
            return true;
        }

        var prefixedServiceName = "I" + serviceName;
        return GetType().GetInterfaces().Any(x => x.Name == prefixedServiceName || x.Name == serviceName);
    }

    bool IDxpSupportService.SupportsService(string argServiceName)
    {
        return SupportsServiceImpl(argServiceName);
    }

    AdapterKind IAdapter.AdapterKind => AdapterKind.Export;

    Type IAdapter.SourceType => SourceType;

    Type IAdapter.TargetType => TargetType;

    object IAdapter.SourceObject => SourceObject!;

    object? IAdapter.TargetObject => TargetObject;

    IAdapterFactory IAdapter.AdapterFactory => AdapterFactory;

    object? IAdapter.ResolutionContext => ResolutionContext;

    TTarget? IAdapter<TSource, TTarget>.TargetObject => TargetObject;
}
