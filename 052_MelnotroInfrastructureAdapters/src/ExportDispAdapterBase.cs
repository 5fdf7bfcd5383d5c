/*
 * Untyped counterpart of the export base, for adapters exposed to COM through IDispatch. The class
 * interface is AutoDispatch, so late-bound callers reach its public members. The IAdapter members
 * report ExportDispatch, the kind the factory requests for IDispatch targets. Subclasses return
 * the target from TargetObjectImpl.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Melnotro.Infrastructure.Adapters;
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public abstract class ExportDispAdapterBase : IDxpDispSupportService, IAdapter
{
    /// <summary>
    /// This five-argument shape fits the factory's five-argument construction path when a subclass
    /// exposes a public constructor with the same parameters.
    /// </summary>
    protected ExportDispAdapterBase(object sourceObject, Type sourceType, Type targetType, IAdapterFactory adapterFactory, object? resolutionContext = null)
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
    protected object SourceObject { get; }
    protected object TargetObject => TargetObjectImpl;
    protected IAdapterFactory AdapterFactory { get; }
    protected object? ResolutionContext { get; }

    protected abstract object TargetObjectImpl { get; }

    protected virtual bool SupportsServiceImpl(string serviceName)
    {
        if (serviceName == "SupportService") {
            return true;
        }

        var prefixedServiceName = "I" + serviceName;
        return GetType().GetInterfaces().Any(x => x.Name == prefixedServiceName || x.Name == serviceName);
    }

    /// <summary>
    /// Public, with a fixed dispatch id, so callers that know the id can invoke it directly. When
    /// an object of this class is an import source, the service probes from FindDispatch land here
    /// as well.
    /// </summary>
    [DispId(1023)]
    public bool SupportsService(string argServiceName)
    {
        return SupportsServiceImpl(argServiceName);
    }

    AdapterKind IAdapter.AdapterKind => AdapterKind.ExportDispatch;

    Type IAdapter.SourceType => SourceType;

    Type IAdapter.TargetType => TargetType;

    object IAdapter.SourceObject => SourceObject!;

    object? IAdapter.TargetObject => TargetObject;

    IAdapterFactory IAdapter.AdapterFactory => AdapterFactory;

    object? IAdapter.ResolutionContext => ResolutionContext;
}
